using System;
using System.Data;

namespace PelsaDex {
	public partial class frmTMain : System.Windows.Forms.Form {
		/// <summary>
		/// Handles a dynamic-target Aircraft Operational Status command of the form
		/// "target,field,interval,value". Only PELRIZA, PELRIZA_WithDatalinks and VortexX scenarios act
		/// on it; any other scenario type leaves the schedule untouched.
		/// </summary>
		private void Scenario_DynamicAOSUpdateFields(byte[] data) {
			// update new states in squitter intervals from run script based on intruder number, squitter name, squitter id and value

			string dataStrings = System.Text.Encoding.ASCII.GetString(data);

			// break out individual values
			string[] dataItems = dataStrings.Split(',');
			int iMin = 0;
			short maskID = 0;
			short maskIDS = 0;
			int interval = 0;
			double dblTry = 0;
			// Set only when a PELRIZA channel counter had to grow to reach the target number. A
			// grown counter means the existing intervals for this mask are discarded and rebuilt
			// further down.
			bool isChangedGL = false;
			bool DValid = true;
			string strPELRIZA = "";

			try {
				// The third field is the target interval number. It is also used as the cap on how
				// many intervals are generated when the schedule is rebuilt or extended.
				int value = System.Convert.ToInt16(dataItems[2]);
				int intrudNum = System.Convert.ToInt16(dataItems[0]);
				if (frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA || frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA_WithDatalinks || frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.VortexX) {
					// The action event stays isCreating while the channel counters may be raised.
					// It is switched to isEditing before any schedule rows are read or written.
					frmTMain.currentScenario.actionEvent = TPGEUtilities.eActionEvent.isCreating;
					if (frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA || frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA_WithDatalinks) {
						switch (frmTMain.currentScenario.ChannelGrouping) {
							case TPGEUtilities.ePelrizaTxChannels.RX1:
								// A negative difference means the target number lies past the
								// current count for this channel. Adding the absolute difference
								// sets the count exactly to the target number, for example a count
								// of 3 and target 5 gives 3 + 2 = 5.
								if (frmTMain.currentScenario.numDynQ1090RX1.Value - intrudNum < 0) {
									frmTMain.currentScenario.numDynQ1090RX1.Value += System.Math.Abs(frmTMain.currentScenario.numDynQ1090RX1.Value - intrudNum);
									isChangedGL = true;
								}
								break;
							case TPGEUtilities.ePelrizaTxChannels.RX2:
								if (frmTMain.currentScenario.numDynQ1090RX2.Value - intrudNum < 0) {
									frmTMain.currentScenario.numDynQ1090RX2.Value += System.Math.Abs(frmTMain.currentScenario.numDynQ1090RX2.Value - intrudNum);
									isChangedGL = true;
								}
								break;
							case TPGEUtilities.ePelrizaTxChannels.RX3:
								if (frmTMain.currentScenario.numDynQ1090RX3.Value - intrudNum < 0) {
									frmTMain.currentScenario.numDynQ1090RX3.Value += System.Math.Abs(frmTMain.currentScenario.numDynQ1090RX3.Value - intrudNum);
									isChangedGL = true;
								}
								break;
							case TPGEUtilities.ePelrizaTxChannels.RX4:
								if (frmTMain.currentScenario.numDynQ1090RX4.Value - intrudNum < 0) {
									frmTMain.currentScenario.numDynQ1090RX4.Value += System.Math.Abs(frmTMain.currentScenario.numDynQ1090RX4.Value - intrudNum);
									isChangedGL = true;
								}
								break;
						}

					}
					else {
						// VortexX never adds target slots. A target number above the defined
						// dynamic count is reported and the command is dropped.
						if (frmTMain.currentScenario.numDynamic.Value - intrudNum < 0) {
							DValid = false;
							frmTMain.currentScenario.actionEvent = TPGEUtilities.eActionEvent.isEditing;
							TTGInterface_Messages(DateTime.Now.ToString() + " - AOS Squitter Schedule. Invalid Intruder Number. The Dynamic Intruder Number " + intrudNum.ToString() + " must be previously defined.", false);
						}
					}

					if (DValid) {
						frmTMain.currentScenario.actionEvent = TPGEUtilities.eActionEvent.isEditing;
						// This first channel string only feeds GetINumber. Only plain PELRIZA uses
						// the grouping index here; PELRIZA_WithDatalinks and VortexX take channel
						// entry 0.
						strPELRIZA = (frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA) ? frmTMain.mytools.PELRIZAAllChannels[(byte)frmTMain.currentScenario.ChannelGrouping] : frmTMain.mytools.PELRIZAAllChannels[0];
						// The returned number replaces the script's target number, and every later
						// query and insert uses the returned value.
						intrudNum = frmTMain.currentScenario.GetINumber(AlvaLor.eIType.dynamic, (short)intrudNum, (short)intrudNum, strPELRIZA); // This will insert a dynamic intruder squitters table if needed

						DataRow selectedIntRecord = frmTMain.currentScenario.GetIntruderRecord(3, intrudNum); // get the inumber record

						// The channel string is recomputed after the record is loaded. Both PELRIZA
						// types use the grouping, while VortexX takes the channel stored in the
						// target record.
						strPELRIZA = (frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA || frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA_WithDatalinks) ? frmTMain.mytools.PELRIZAAllChannels[(byte)frmTMain.currentScenario.ChannelGrouping] : selectedIntRecord[38].ToString(); // updated for new PELRIZA Channel Grouping field

						// Only targets whose mode equals one of the first three scenario mode
						// strings get a schedule. Any other mode is reported as invalid.
						if (selectedIntRecord[1].ToString().CompareTo(frmTMain.mytools.AllIntruderModeScenario[0]) == 0 || selectedIntRecord[1].ToString().CompareTo(frmTMain.mytools.AllIntruderModeScenario[1]) == 0 || selectedIntRecord[1].ToString().CompareTo(frmTMain.mytools.AllIntruderModeScenario[2]) == 0) {
							// only the 3 Mode S intruder modes applies to Squitter Schedules
							double dtmS = double.TryParse(selectedIntRecord[3].ToString(), out dblTry)? dblTry : 0.0d ; // defines dynamic mode s intruder's start time in ms
							double dtmE = double.TryParse(selectedIntRecord[4].ToString(), out dblTry)? dblTry : 0.0d ; // defines dynamic mode s intruder's end time in ms
							// An unparsable signal level falls back to -20. Unparsable start and
							// end times fall back to 0.
							double lvlIntruder = double.TryParse(selectedIntRecord[13].ToString(), out dblTry) ? dblTry : -20.0d; // defines Dynamic Mode S Intruder's signal level in dBm
							DataRow[] squitter = frmTMain.currentScenario.SelectSquitters("INumber = " + intrudNum.ToString() + " And  Name LIKE '%AIRCRAFT OPERATIONAL STATUS%'", AlvaLor.eIType.dynamic);

							if (squitter.Length > 0) {
								// The mask comes from the first matching AOS squitter row. If
								// there is no such row, or its mask field does not parse, the
								// default AOS mask is used.
								maskIDS = short.TryParse(squitter[0][7].ToString(), out maskID) ? maskID : mytools.AOSMaskID;
							} else {
								maskIDS = mytools.AOSMaskID; // default AOS Squitter
							}

							// breakup the total dynamic interval to AOS Squitter Intervals

							if (isChangedGL == true) { // delete and recalc Squitter Intervals if Global Airborne Velocity Mismatch Interval update == true
								// All intervals for this target and mask are deleted before being
								// regenerated. Without this, the new interval numbers would
								// collide with the old rows.
								frmTMain.currentScenario.RemoveMSSchedule("INumber = " + intrudNum.ToString() + " AND MaskID = " + maskIDS, AlvaLor.eIType.dynamic); // Remove all dynamic intruder/name/mask intervals first so in case we need to add, we have empty space to work with					

								// add the intervals
								iMin = ((dtmE - dtmS) / 1) > System.Convert.ToInt32(dataItems[2]) ? System.Convert.ToInt32(dataItems[2]) : (int)((dtmE - dtmS) / 1); // Just in case the maximum number of AOS Squitters per second makes sense
								double prevInterStart = dtmS;
								// Each generated interval lasts 1 unit. Consecutive intervals are
								// separated by WptResolution.
								double prevInterEnd = prevInterStart + 1.0d;// minimun time interval...

								interval = 0;
								// All intervals except the last are fixed-length. When iMin is 0
								// or 1 the loop does not run and only the final interval is added,
								// numbered 1.
								for (interval = 0; interval < iMin - 1; interval++) {
									AddMSScheduleScenarioTable(intrudNum, maskIDS, "Dynamic", true, 1.0d, prevInterStart, prevInterEnd, (short)(interval + 1), lvlIntruder, strPELRIZA);
									prevInterStart = prevInterEnd + frmTMain.mytools.WptResolution;
									prevInterEnd = prevInterStart + 1.0d;
								}

								// The last interval always runs to the target end time, so it
								// absorbs whatever span remains after the fixed intervals.
								prevInterEnd = dtmE;
								AddMSScheduleScenarioTable(intrudNum, maskIDS, "Dynamic", true, 1.0d, prevInterStart, prevInterEnd, (short)(interval + 1), lvlIntruder, strPELRIZA);
							}

							// This filter has no space before "AND". After the number is appended
							// the text reads, for example, "INumber = 5AND NInterval = ...".
							DataRow[] dFoundRecords = frmTMain.currentScenario.SelectMSSchedule("INumber = " + intrudNum.ToString() + "AND NInterval = " + value.ToString() + " AND MaskID = " + maskIDS, "", AlvaLor.eIType.dynamic);
							if (dFoundRecords.Length <= 0) {
								// insert interval record in case the next interval after the original target creation moment               
								short eqInter = 0;
								double stime = 0;
								double etime = 0;

								// The rows are ordered by descending interval number, so the first
								// row is the highest existing interval. Its number and end time
								// are where filling continues.
								DataRow[] queryRowsDMS = frmTMain.currentScenario.SelectMSSchedule("INumber = " + intrudNum.ToString() + " AND MaskID = " + maskIDS, "NInterval DESC", AlvaLor.eIType.dynamic);
								if (queryRowsDMS.Length > 0) {
									eqInter = System.Convert.ToInt16(queryRowsDMS[0][2].ToString());
									stime = System.Convert.ToDouble(queryRowsDMS[0][4].ToString());
									// When rows already exist, generation runs up to the requested
									// interval number, with no cap from the span length.
									iMin = value;
								} else {
									// With no existing rows, the count is capped by the span
									// length exactly as in the full rebuild.
									iMin = ((dtmE - dtmS) / 1) > value ? value : (int)((dtmE - dtmS) / 1);
									stime = dtmS;
								}

								// If the last interval already reaches the end time, it is
								// shortened to 1 unit after its own start so that room is left for
								// new intervals. When no rows exist, this path indexes an empty
								// array and the exception lands in the catch block.
								if (stime >= dtmE) {
									stime = System.Convert.ToDouble(queryRowsDMS[0][3].ToString()) + 1;
									 if (stime < dtmE) {
									 queryRowsDMS[0].BeginEdit();
									 queryRowsDMS[0][4] = stime;
									 queryRowsDMS[0].EndEdit();
									 stime = stime + frmTMain.mytools.WptResolution;
								 }
								}


								 // Numbering continues from the highest existing interval. Each
								 // added interval is numbered one above the loop counter.
								 if (stime < dtmE) {
									 etime = stime + 1;
									 for (; eqInter < iMin - 1; eqInter++) {
										 // fill in the intervals needed based on equivalent intruder interval or the interval specified in the event. whatever gets there first
										 AddMSScheduleScenarioTable(intrudNum, maskIDS, "Dynamic", true, 1.0d, stime, etime, (short)(eqInter + 1), lvlIntruder, strPELRIZA);
										 stime = etime + frmTMain.mytools.WptResolution;
										 etime = stime + 1;
									 }

									 // As in the rebuild, the final added interval is stretched to
									 // the target end time.
									 etime = dtmE;
									 AddMSScheduleScenarioTable(intrudNum, maskIDS, "Dynamic", true, 1.0d, stime, etime, (short)(eqInter + 1), lvlIntruder, strPELRIZA);

									 // The query is run again so that the newly added interval can
									 // be edited below when its number was reached.
									 dFoundRecords = frmTMain.currentScenario.SelectMSSchedule("INumber = " + intrudNum.ToString() + "AND NInterval = " + value.ToString() + " AND MaskID = " + maskIDS, "", AlvaLor.eIType.dynamic);
								 } else {
									 // The span has no room left after the last interval, so
									 // nothing is added and the field update is skipped.
									 TTGInterface_Messages(DateTime.Now.ToString() + " " + "- Invalid Interval Defintion (out of range). Review the Aircraft Operational Status Mode S Squitter Intervals Definition for the Dynamic Target (" + strPELRIZA + " Target #" + dataItems[0] + ").", false);
								 }
							}


							// enter AOS squitter fields
							if (dFoundRecords.Length > 0) //valid intruder
							{ // update field value

								// The second field selects which column to write and the fourth
								// field holds the value. Field codes outside 0 to 4 change
								// nothing.
								switch (System.Convert.ToByte(dataItems[1])) {
									case 0:
										// Event Start Time perspective: First Word

										dFoundRecords[0].BeginEdit();
										dFoundRecords[0][3] = System.Convert.ToDouble(dataItems[3]); // Save and validate data...
										dFoundRecords[0].EndEdit();
										break;

									case 1:
										// Event End Time perspective: Field End Time

										dFoundRecords[0].BeginEdit();
										dFoundRecords[0][4] = System.Convert.ToDouble(dataItems[3]); // Save and validate data...
										dFoundRecords[0].EndEdit();
										break;

									case 2:
										// Airborne Status Perspective: Airborne Status

										dFoundRecords[0].BeginEdit();
										// Convert.ToBoolean accepts only "True" or "False" text,
										// ignoring case. Any other text throws and is reported
										// through the catch block.
										dFoundRecords[0][5] = System.Convert.ToBoolean(dataItems[3]); // Save and validate data...
										dFoundRecords[0].EndEdit();
										break;

									case 3:
										// The signal level and fluctuation fields are written only
										// for PELRIZA types. For VortexX these codes are accepted
										// and ignored.
										if (frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA || frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA_WithDatalinks) {
											// Intruder Signal Level Perspective: Signal Level									

											dFoundRecords[0].BeginEdit();
											dFoundRecords[0][7] = System.Convert.ToDouble(dataItems[3]); // Save and validate data...
											dFoundRecords[0].EndEdit();
										}
										break;

									case 4:
										if (frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA || frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA_WithDatalinks) {
											// Intruder Signal Level Fluctuation: Adsb Signal Level Fluctuation 

											dFoundRecords[0].BeginEdit();
											dFoundRecords[0][6] = System.Convert.ToDouble(dataItems[3]); // Save and validate data...
											dFoundRecords[0].EndEdit();
										}
										break;
								} // end switch
							}
						} else {
							TTGInterface_Messages(DateTime.Now.ToString() + " - AOS Squitter Schedule. Invalid Intruder Mode. Review the definition for the Dynamic Intruder Number " + intrudNum.ToString() + " (Intruder Mode).", false);
						}
					}
				}
			} catch (Exception ex) {
				// Any parse or lookup failure is shown on the menu indicator rather than being
				// rethrown.
				ShowErrorIndicator(this.txtMenuName, "Refresh Controls - Dynamic Target State and Status Schedule Interval Update Fields - " + ex.Message, "Update Failed", true);
			} finally {
				// The event is set on every exit path that reaches the try block, so a waiting
				// script runner is released even after a failure.
				frmTMain.doScenarioMember.Set();
			}
		}

		/// <summary>
		/// Handles a static-target AOS command of the form "target,field,value". A static target
		/// always has exactly one interval, numbered 1.
		/// </summary>
		private void Scenario_StaticAOSUpdateFields(byte[] data) {
			string dataStrings = System.Text.Encoding.ASCII.GetString(data);

			// break out individual values
			string[] dataItems = dataStrings.Split(',');

			// Static schedules use a single interval, and every query and insert targets interval
			// 1.
			short value = 1;
			short maskID = 0;
			short maskIDS = 0;
			
			double dblTry = 0;	
			bool isChangedGL = false;
			bool DValid = true;
			string strPELRIZA = "";

            try {
				int intrudNum = System.Convert.ToInt16(dataItems[0]);
				if (frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA || frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA_WithDatalinks || frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.VortexX) {
					frmTMain.currentScenario.actionEvent = TPGEUtilities.eActionEvent.isCreating;
	
					if (frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA || frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA_WithDatalinks) {
						switch (frmTMain.currentScenario.ChannelGrouping) {
							case TPGEUtilities.ePelrizaTxChannels.RX1:
								// A count that is too low for this channel is raised exactly to
								// the target number, and the existing interval is then replaced.
								if (frmTMain.currentScenario.numStatQ1090RX1.Value - intrudNum < 0) {
									frmTMain.currentScenario.numStatQ1090RX1.Value += System.Math.Abs(frmTMain.currentScenario.numStatQ1090RX1.Value - intrudNum);
									isChangedGL = true;
								}
								break;
							case TPGEUtilities.ePelrizaTxChannels.RX2:
								if (frmTMain.currentScenario.numStatQ1090RX2.Value - intrudNum < 0) {
									frmTMain.currentScenario.numStatQ1090RX2.Value += System.Math.Abs(frmTMain.currentScenario.numStatQ1090RX2.Value - intrudNum);
									isChangedGL = true;
								}
								break;
							case TPGEUtilities.ePelrizaTxChannels.RX3:
								if (frmTMain.currentScenario.numStatQ1090RX3.Value - intrudNum < 0) {
									frmTMain.currentScenario.numStatQ1090RX3.Value += System.Math.Abs(frmTMain.currentScenario.numStatQ1090RX3.Value - intrudNum);
									isChangedGL = true;
								}
								break;
							case TPGEUtilities.ePelrizaTxChannels.RX4:
								if (frmTMain.currentScenario.numStatQ1090RX4.Value - intrudNum < 0) {
									frmTMain.currentScenario.numStatQ1090RX4.Value += System.Math.Abs(frmTMain.currentScenario.numStatQ1090RX4.Value - intrudNum);
									isChangedGL = true;
								}
								break;
						}
					}
					else {
						// VortexX static targets must already exist; no slot is added for them.
						if (frmTMain.currentScenario.numStatic.Value - intrudNum < 0) {
							DValid = false;
							frmTMain.currentScenario.actionEvent = TPGEUtilities.eActionEvent.isEditing;
							TTGInterface_Messages(DateTime.Now.ToString() + " - AOS Squitter Schedule. Invalid Intruder Number. The Static Intruder Number " + intrudNum.ToString() + " must be previously defined.", false);
						}
					}

					if (DValid) {
						frmTMain.currentScenario.actionEvent = TPGEUtilities.eActionEvent.isEditing;
						strPELRIZA = (frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA) ? frmTMain.mytools.PELRIZAAllChannels[(byte)frmTMain.currentScenario.ChannelGrouping] : frmTMain.mytools.PELRIZAAllChannels[0];
						// This will insert a static intruder squitters table if needed
						intrudNum = frmTMain.currentScenario.GetINumber(AlvaLor.eIType.static_, (short)intrudNum, (short)intrudNum, strPELRIZA);
						DataRow selectedIntRecord = frmTMain.currentScenario.GetIntruderRecord(2, intrudNum); // get the inumber record

						// For VortexX, the channel string comes from the static record's channel
						// column. Static records use different column positions from dynamic ones.
						strPELRIZA = (frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA || frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA_WithDatalinks) ? frmTMain.mytools.PELRIZAAllChannels[(byte)frmTMain.currentScenario.ChannelGrouping] : selectedIntRecord[36].ToString(); // updated for new PELRIZA Channel Grouping field

						if (selectedIntRecord[1].ToString().CompareTo(frmTMain.mytools.AllIntruderModeScenario[0]) == 0 || selectedIntRecord[1].ToString().CompareTo(frmTMain.mytools.AllIntruderModeScenario[1]) == 0 || selectedIntRecord[1].ToString().CompareTo(frmTMain.mytools.AllIntruderModeScenario[2]) == 0) {
							// only the 3 Mode S intruder modes applies to Squitter Schedules
							double stm = double.TryParse(selectedIntRecord[48].ToString(), out dblTry)? dblTry : 0.0d;// defines static mode s intruder time
							double etm = double.TryParse(selectedIntRecord[49].ToString(), out dblTry)? dblTry : 0.0d; // defines static mode s intruder's end time in ms
							double lvlIntruder = double.TryParse(selectedIntRecord[11].ToString(), out dblTry)? dblTry : -20; // Static Mode S Intruder's signal level in dBm
							DataRow[] squitter = frmTMain.currentScenario.SelectSquitters("INumber = " + intrudNum.ToString() + " And  Name LIKE '%AIRCRAFT OPERATIONAL STATUS%'", AlvaLor.eIType.static_);

							if (squitter.Length > 0) {
								maskIDS = short.TryParse(squitter[0][7].ToString(), out maskID) ? maskID : mytools.AOSMaskID;
							} else {
								maskIDS = mytools.AOSMaskID; // default AOS Squitter
							}

							if (isChangedGL == true) {// delete and recalc Squitter Intervals if Global Airborne Velocity Mismatch Interval update == true
								// The single interval is deleted and then added again covering the
								// whole start-to-end span.
								frmTMain.currentScenario.RemoveMSSchedule("INumber = " + intrudNum.ToString() + " AND MaskID = " + maskIDS, AlvaLor.eIType.static_); // Remove all static intruder/name/mask intervals first so in case we need to add, we have empty space to work with					

								// add interval
								AddMSScheduleScenarioTable(intrudNum, maskIDS, "Static", true, 1.0d, stm, etm, value, lvlIntruder, strPELRIZA);
							}

							// This filter has the same missing space before "AND" as the dynamic
							// queries.
							DataRow[] dFoundRecords = frmTMain.currentScenario.SelectMSSchedule("INumber = " + intrudNum.ToString() + "AND NInterval = " + value.ToString() + " AND MaskID = " + maskIDS, "", AlvaLor.eIType.static_);
							if (dFoundRecords.Length <= 0) {
								// If interval 1 is missing it is created spanning the full target
								// time, then selected again so it can be edited.
								AddMSScheduleScenarioTable(intrudNum, maskIDS, "Static", true, 1.0d, stm, etm, value, lvlIntruder, strPELRIZA);
								dFoundRecords = frmTMain.currentScenario.SelectMSSchedule("INumber = " + intrudNum.ToString() + "AND NInterval = " + value.ToString() + " AND MaskID = " + maskIDS, "", AlvaLor.eIType.static_);
							}

							// enter AOS squitter fields
							if (dFoundRecords.Length > 0) //valid intruder
							{ // update field value
								// Static targets accept only codes 2 and 3. Timing codes 0 and 1
								// are ignored because the single interval always follows the
								// target's start and end.
								switch (System.Convert.ToByte(dataItems[1])) {
									case 2:
										// Airborne Status Perspective: Airborne Status

										dFoundRecords[0].BeginEdit();
										// For static targets the value is in the third field, not
										// the fourth.
										dFoundRecords[0][5] = System.Convert.ToBoolean(dataItems[2]); // Save and validate data...
										dFoundRecords[0].EndEdit();
										break;

									case 3:
										if (frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA || frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA_WithDatalinks) {
											// Intruder Signal Level Perspective: Signal Level

											dFoundRecords[0].BeginEdit();
											dFoundRecords[0][7] = System.Convert.ToDouble(dataItems[2]); // Save and validate data...
											dFoundRecords[0].EndEdit();
										}
										break;
								} // end switch
							}
						} else {
							TTGInterface_Messages(DateTime.Now.ToString() + " - AOS Squitter Schedule. Invalid Intruder Mode. Review the definition for the Static Intruder Number " + intrudNum.ToString() + " (Intruder Mode).", false);
						}
					}
				}
			} catch (Exception ex) {
				ShowErrorIndicator(this.txtMenuName, "Refresh Controls - Static Position Even Schedule Interval Update Fields - " + ex.Message, "Update Failed", true);
			} finally {
				frmTMain.doScenarioMember.Set();
			}
		}

		/// <summary>
		/// Handles a static-target Aircraft Status command. It matches the AOS handler except for
		/// the squitter name, the mask default and the message text.
		/// </summary>
		private void Scenario_StaticASUpdateFields(byte[] data) {
			string dataStrings = System.Text.Encoding.ASCII.GetString(data);

			// break out individual values
			string[] dataItems = dataStrings.Split(',');

			short value = 1;
			short maskID = 0;
			short maskIDS = 0;
			double dblTry = 0;
			bool isChangedGL = false;
			bool DValid = true;
			string strPELRIZA = "";

            try {
				int intrudNum = System.Convert.ToInt16(dataItems[0]);
				if (frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA || frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA_WithDatalinks || frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.VortexX) {
					frmTMain.currentScenario.actionEvent = TPGEUtilities.eActionEvent.isCreating;

					if (frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA || frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA_WithDatalinks) {
						switch (frmTMain.currentScenario.ChannelGrouping) {
							case TPGEUtilities.ePelrizaTxChannels.RX1:
								if (frmTMain.currentScenario.numStatQ1090RX1.Value - intrudNum < 0) {
									frmTMain.currentScenario.numStatQ1090RX1.Value += System.Math.Abs(frmTMain.currentScenario.numStatQ1090RX1.Value - intrudNum);
									isChangedGL = true;
								}
								break;
							case TPGEUtilities.ePelrizaTxChannels.RX2:
								if (frmTMain.currentScenario.numStatQ1090RX2.Value - intrudNum < 0) {
									frmTMain.currentScenario.numStatQ1090RX2.Value += System.Math.Abs(frmTMain.currentScenario.numStatQ1090RX2.Value - intrudNum);
									isChangedGL = true;
								}
								break;
							case TPGEUtilities.ePelrizaTxChannels.RX3:
								if (frmTMain.currentScenario.numStatQ1090RX3.Value - intrudNum < 0) {
									frmTMain.currentScenario.numStatQ1090RX3.Value += System.Math.Abs(frmTMain.currentScenario.numStatQ1090RX3.Value - intrudNum);
									isChangedGL = true;
								}
								break;
							case TPGEUtilities.ePelrizaTxChannels.RX4:
								if (frmTMain.currentScenario.numStatQ1090RX4.Value - intrudNum < 0) {
									frmTMain.currentScenario.numStatQ1090RX4.Value += System.Math.Abs(frmTMain.currentScenario.numStatQ1090RX4.Value - intrudNum);
									isChangedGL = true;
								}
								break;
						}
					}
					else {
						if (frmTMain.currentScenario.numStatic.Value - intrudNum < 0) {
							DValid = false;
							frmTMain.currentScenario.actionEvent = TPGEUtilities.eActionEvent.isEditing;
							TTGInterface_Messages(DateTime.Now.ToString() + " - Aircraft Status Squitter Schedule. Invalid Intruder Number. The Static Intruder Number " + intrudNum.ToString() + " must be previously defined.", false);
						}
					}

					if (DValid) {
						frmTMain.currentScenario.actionEvent = TPGEUtilities.eActionEvent.isEditing;
						strPELRIZA = (frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA) ? frmTMain.mytools.PELRIZAAllChannels[(byte)frmTMain.currentScenario.ChannelGrouping] : frmTMain.mytools.PELRIZAAllChannels[0];
						// This will insert a static intruder squitters table if needed
						intrudNum = frmTMain.currentScenario.GetINumber(AlvaLor.eIType.static_, (short)intrudNum, (short)intrudNum, strPELRIZA);
						DataRow selectedIntRecord = frmTMain.currentScenario.GetIntruderRecord(2, intrudNum); // get the inumber record

						strPELRIZA = (frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA || frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA_WithDatalinks) ? frmTMain.mytools.PELRIZAAllChannels[(byte)frmTMain.currentScenario.ChannelGrouping] : selectedIntRecord[36].ToString(); // updated for new PELRIZA Channel Grouping field

						if (selectedIntRecord[1].ToString().CompareTo(frmTMain.mytools.AllIntruderModeScenario[0]) == 0 || selectedIntRecord[1].ToString().CompareTo(frmTMain.mytools.AllIntruderModeScenario[1]) == 0 || selectedIntRecord[1].ToString().CompareTo(frmTMain.mytools.AllIntruderModeScenario[2]) == 0) {
							// only the 3 Mode S intruder modes applies to Squitter Schedules
							double stm = double.TryParse(selectedIntRecord[48].ToString(), out dblTry)? dblTry : 0.0d;// defines static mode s intruder time
							double etm = double.TryParse(selectedIntRecord[49].ToString(), out dblTry)? dblTry : 0.0d; // defines static mode s intruder's end time in ms
							double lvlIntruder = double.TryParse(selectedIntRecord[11].ToString(), out dblTry)? dblTry : -20; // Static Mode S Intruder's signal level in dBm

							// LIKE '%AIRCRAFT STATUS%' also matches names that merely contain that
							// text. The first matching row supplies the mask.
							DataRow[] squitter = frmTMain.currentScenario.SelectSquitters("INumber = " + intrudNum.ToString() + " And  Name LIKE '%AIRCRAFT STATUS%'", AlvaLor.eIType.static_);

							if (squitter.Length > 0) {
								// If the name match fails, or its mask does not parse, the
								// Aircraft Status default mask is used.
								maskIDS = short.TryParse(squitter[0][7].ToString(), out maskID)? maskID : mytools.ASEPSMaskID;
							} else {
								maskIDS = mytools.ASEPSMaskID; // default Aircraft Status Squitter
							}

							if (isChangedGL == true) {// delete and recalc Squitter Intervals if Global Airborne Velocity Mismatch Interval update == true
								frmTMain.currentScenario.RemoveMSSchedule("INumber = " + intrudNum.ToString() + " AND MaskID = " + maskIDS, AlvaLor.eIType.static_); // Remove all static intruder/name/mask intervals first so in case we need to add, we have empty space to work with					

								// add interval
								AddMSScheduleScenarioTable(intrudNum, maskIDS, "Static", true, 1.0d, stm, etm, value, lvlIntruder, strPELRIZA);
							}

							DataRow[] dFoundRecords = frmTMain.currentScenario.SelectMSSchedule("INumber = " + intrudNum.ToString() + "AND NInterval = " + value.ToString() + " AND MaskID = " + maskIDS, "", AlvaLor.eIType.static_);
							if (dFoundRecords.Length <= 0) {
								// The missing interval 1 is created on demand so the field write
								// below has a row to edit.
								AddMSScheduleScenarioTable(intrudNum, maskIDS, "Static", true, 1.0d, stm, etm, value, lvlIntruder, strPELRIZA);
								dFoundRecords = frmTMain.currentScenario.SelectMSSchedule("INumber = " + intrudNum.ToString() + "AND NInterval = " + value.ToString() + " AND MaskID = " + maskIDS, "", AlvaLor.eIType.static_);
							}

							// enter Aircraft Status squitter fields
							if (dFoundRecords.Length > 0) // valid intruder
							{ // update field value
								// Only codes 2 and 3 have any effect, and the value is taken from
								// the third field.
								switch (System.Convert.ToByte(dataItems[1])) {
									case 2:
										// Airborne Status Perspective: Airborne Status

										dFoundRecords[0].BeginEdit();
										dFoundRecords[0][5] = System.Convert.ToBoolean(dataItems[2]); // Save and validate data...
										dFoundRecords[0].EndEdit();
										break;

									case 3:
										if (frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA || frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA_WithDatalinks) {
											// Intruder Signal Level Perspective: Signal Level

											dFoundRecords[0].BeginEdit();
											dFoundRecords[0][7] = System.Convert.ToDouble(dataItems[2]); // Save and validate data...
											dFoundRecords[0].EndEdit();
										}
										break;
								} // end switch
							}
						} else {
							TTGInterface_Messages(DateTime.Now.ToString() + " - Aircraft Status Squitter Schedule. Invalid Intruder Mode. Review the definition for the Static Intruder Number " + intrudNum.ToString() + " (Intruder Mode).", false);
						}
					}
				}
			} catch (Exception ex) {
				ShowErrorIndicator(this.txtMenuName, "Refresh Controls - Static Aircraft Status Schedule Interval Update Fields - " + ex.Message, "Update Failed", true);
			} finally {
				frmTMain.doScenarioMember.Set();
			}
		}

		/// <summary>
		/// Rebuilds a dynamic target's Aircraft Status intervals from "target,count". It always
		/// deletes and regenerates, with no field edits.
		/// </summary>
		private void Scenario_DynamicASNIntervals(byte[] data) {
			// update new states in squitter intervals from run script based on intruder number, squitter name, squitter id and value

			string dataStrings = System.Text.Encoding.ASCII.GetString(data);
			
			// break out individual values
			string[] dataItems = dataStrings.Split(',');
			short maskID = 0;
			short maskIDS = 0;
			double dblTry = 0;
			string strPELRIZA = "";
			bool DValid = true;


			try {
				int intrudNum = System.Convert.ToInt16(dataItems[0]);
				if (frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA || frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA_WithDatalinks || frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.VortexX) {
					frmTMain.currentScenario.actionEvent = TPGEUtilities.eActionEvent.isCreating;

					if (frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA || frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA_WithDatalinks) {
						switch (frmTMain.currentScenario.ChannelGrouping) {
							case TPGEUtilities.ePelrizaTxChannels.RX1:
								// Here a raised channel count sets no flag, because this handler
								// rebuilds the intervals unconditionally.
								if (frmTMain.currentScenario.numDynQ1090RX1.Value - intrudNum < 0)
									frmTMain.currentScenario.numDynQ1090RX1.Value += System.Math.Abs(frmTMain.currentScenario.numDynQ1090RX1.Value - intrudNum);
								break;
							case TPGEUtilities.ePelrizaTxChannels.RX2:
								if (frmTMain.currentScenario.numDynQ1090RX2.Value - intrudNum < 0)
									frmTMain.currentScenario.numDynQ1090RX2.Value += System.Math.Abs(frmTMain.currentScenario.numDynQ1090RX2.Value - intrudNum);
								break;
							case TPGEUtilities.ePelrizaTxChannels.RX3:
								if (frmTMain.currentScenario.numDynQ1090RX3.Value - intrudNum < 0)
									frmTMain.currentScenario.numDynQ1090RX3.Value += System.Math.Abs(frmTMain.currentScenario.numDynQ1090RX3.Value - intrudNum);
								break;
							case TPGEUtilities.ePelrizaTxChannels.RX4:
								if (frmTMain.currentScenario.numDynQ1090RX4.Value - intrudNum < 0)
									frmTMain.currentScenario.numDynQ1090RX4.Value += System.Math.Abs(frmTMain.currentScenario.numDynQ1090RX4.Value - intrudNum);
								break;
						}
					}
					else {
						if (frmTMain.currentScenario.numDynamic.Value - intrudNum < 0) {
							DValid = false;
							frmTMain.currentScenario.actionEvent = TPGEUtilities.eActionEvent.isEditing;
							TTGInterface_Messages(DateTime.Now.ToString() + " - Aircraft Status Squitter Schedule. Invalid Intruder Number. The Dynamic Intruder Number " + intrudNum.ToString() + " must be previously defined.", false);
						}
					}

					if (DValid) {
						frmTMain.currentScenario.actionEvent = TPGEUtilities.eActionEvent.isEditing;
						strPELRIZA = (frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA) ? frmTMain.mytools.PELRIZAAllChannels[(byte)frmTMain.currentScenario.ChannelGrouping] : frmTMain.mytools.PELRIZAAllChannels[0];
						// This will insert a dynamic intruder squitters table if needed
						intrudNum = frmTMain.currentScenario.GetINumber(AlvaLor.eIType.dynamic, (short)intrudNum, (short)intrudNum, strPELRIZA);
						DataRow selectedIntRecord = frmTMain.currentScenario.GetIntruderRecord(3, intrudNum); // get the inumber record

						strPELRIZA = (frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA || frmTMain.scenarioTypeSelected == TPGEUtilities.eScenarioType.PELRIZA_WithDatalinks) ? frmTMain.mytools.PELRIZAAllChannels[(byte)frmTMain.currentScenario.ChannelGrouping] : selectedIntRecord[38].ToString(); // updated for new PELRIZA Channel Grouping field

						// Only mode strings 0 and 2 are accepted here. Mode 1, which the AOS
						// handlers accept, is reported as invalid.
						if (selectedIntRecord[1].ToString().CompareTo(frmTMain.mytools.AllIntruderModeScenario[0]) == 0 || selectedIntRecord[1].ToString().CompareTo(frmTMain.mytools.AllIntruderModeScenario[2]) == 0) {
							// only these Mode S intruder modes apply to Squitter Schedules
							double dtmS = double.TryParse(selectedIntRecord[3].ToString(), out dblTry) ? dblTry : 0.0d; // defines dynamic mode s intruder's start time in ms
							double dtmE = double.TryParse(selectedIntRecord[4].ToString(), out dblTry) ? dblTry : 0.0d; // defines dynamic mode s intruder's end time in ms
							double lvlIntruder = double.TryParse(selectedIntRecord[13].ToString(), out dblTry) ? dblTry : -20.0d; // defines Dynamic Mode S Intruder's signal level in dBm

							// LIKE '%AIRCRAFT STATUS%' can also match longer names; the first
							// match supplies the mask.
							DataRow[] squitter = frmTMain.currentScenario.SelectSquitters("INumber = " + intrudNum.ToString() + " And  Name LIKE '%AIRCRAFT STATUS%'", AlvaLor.eIType.dynamic);

							if (squitter.Length > 0) {
								maskIDS = short.TryParse(squitter[0][7].ToString(), out maskID) ? maskID : mytools.ASEPSMaskID;
							} else {
								maskIDS = mytools.ASEPSMaskID; // default Aircraft Status Squitter
							}

							// breakup the total dynamic interval to Aircraft Status Squitter Intervals
							// Remove all dynamic intruder/name/mask intervals first so in case we need to add, we have empty space to work with

							frmTMain.currentScenario.RemoveMSSchedule("INumber = " + intrudNum.ToString() + " AND MaskID = " + maskIDS, AlvaLor.eIType.dynamic);

							// add the intervals
							int iMin = ((dtmE - dtmS) / 1) > System.Convert.ToInt32(dataItems[1]) ? System.Convert.ToInt32(dataItems[1]) : (int)((dtmE - dtmS) / 1);  // Just in case the maximum number of Aircraft Status Squitters per second makes sense
							double prevInterStart = dtmS;
							double prevInterEnd = prevInterStart + 1.0d; // minimun time interval...

							int interval = 0;
							// Intervals are 1 unit long and separated by WptResolution. A count of
							// 0 or 1 still produces one interval.
							for (interval = 0; interval < iMin - 1; interval++) {
								AddMSScheduleScenarioTable(intrudNum, maskIDS, "Dynamic", true, 1.0d, prevInterStart, prevInterEnd, (short)(interval + 1), lvlIntruder, strPELRIZA);
								prevInterStart = prevInterEnd + frmTMain.mytools.WptResolution;
								prevInterEnd = prevInterStart + 1.0d;
							}

							// The final interval always ends at the target end time. If the fixed
							// intervals have already passed that time, its start comes after its
							// end.
							prevInterEnd = dtmE;
							AddMSScheduleScenarioTable(intrudNum, maskIDS, "Dynamic", true, 1.0d, prevInterStart, prevInterEnd, (short)(interval + 1), lvlIntruder, strPELRIZA);
						} else {
							TTGInterface_Messages(DateTime.Now.ToString() + " - Aircraft Status Squitter Schedule. Invalid Intruder Mode. Review the definition for the Dynamic Intruder Number " + intrudNum.ToString() + " (Intruder Mode).", false);
						}
					}
				}
			} catch (Exception ex) {
				ShowErrorIndicator(this.txtMenuName, "Refresh Controls - Dynamic Intruder Aircraft Status Schedule Intervals - " + ex.Message, "Update Failed", true);
			} finally {
				// The event is set here whether the rebuild succeeds or fails inside the try
				// block.
				doScenarioMember.Set();
			}
		}
	} // End frmTMain partial class
} // End PelsaDex namespace
