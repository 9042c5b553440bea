/*
 * Handles comma-separated ASCII commands that rebuild or edit the per-interval rows of an
 * intruder's Broadcast and DF16 reply tables in the current scenario. Each handler first makes
 * sure the static or dynamic intruder count control reaches the requested intruder number. Unless
 * the selected scenario type is MLAT or RR_TCAS_RAs_MTL, it then looks up the intruder's record
 * and either regenerates rows in 0.1-wide steps from its start and stop values or edits one field
 * of one interval row. Errors go to ShowErrorIndicator, and every handler signals doScenarioMember
 * in its finally block, whatever the outcome.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data;
using System.ServiceModel;
using System.ServiceProcess;
using System.Security.Principal;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using TPGEMessage;
using TPGEUtilities;
using AlvaLor;


namespace PelsaDex
{
	/// <summary>
	/// Used for the touch screen interface.
	/// </summary>
	public partial class frmTMain : System.Windows.Forms.Form
	{
		#region Broadcast Screens

		#region Define Functions

		/// <summary>
		/// Updates the Broadcast grid intervals for a static member.
		/// </summary>
		/// Data = INumber,N
		private void Scenario_StaticBroadcastNIntervals(byte[] data)
		{
			// The payload is split on commas with no trimming: dp[0] is the intruder number and
			// dp[1] the requested interval count. A missing element throws
			// IndexOutOfRangeException, which the catch below reports.
			string[] dp = System.Text.Encoding.ASCII.GetString(data).Split(',');
			uint address = 0;
			// dblBeginRange is only the TryParse target, reused for both start and stop. Its value
			// before parsing is never read.
			double dblBeginRange = 0;
			
			// Set for MLAT and RR_TCAS_RAs_MTL. For those types the handler does no table work and
			// only signals doScenarioMember.
			bool isBeaconDevSelected = false;

			try 
			{
				// Convert.ToInt16 throws on non-numeric text or on values outside the Int16 range
				// (above 32767). Both are caught and shown as an error rather than propagated.
				int inum = System.Convert.ToInt16(dp[0]);
				// Raises the matching count control so it is at least inum. With Value 2 and inum
				// 5, 2 - 5 = -3, and adding 3 leaves Value at 5. A Value already at or above inum
				// is unchanged. Q1090_RX23 uses its own static control instead of numStatic.
				switch (scenarioTypeSelected) 
				{
					case eScenarioType.Q1090_RX23:
						if ( (currentScenario.numStatQ1090RX1.Value - inum) < 0 ) 
							currentScenario.numStatQ1090RX1.Value += Math.Abs(currentScenario.numStatQ1090RX1.Value - inum);
						break;
					case eScenarioType.MLAT:
					case eScenarioType.RR_TCAS_RAs_MTL:
						isBeaconDevSelected = true;
						break;
					default:
						if ( (currentScenario.numStatic.Value - inum) < 0 ) 
							currentScenario.numStatic.Value += Math.Abs(currentScenario.numStatic.Value - inum);
						break;
				}
                // Everything inside this block runs only for scenario types other than MLAT and
                // RR_TCAS_RAs_MTL.
                if (!isBeaconDevSelected)
                {
				// The requested number is passed through GetINumber and replaced by its result.
				// The returned value is what the record lookup, the row removal and every added
				// row use.
				inum = currentScenario.GetINumber(eIType.ntStaticIntruder, (short)inum, (short)inum, "");
				
				// Static handlers call GetIntruderRecord with 2. The returned row supplies the
				// start value (column 48), the stop value (column 49) and the address (column 3).
				DataRow namedrow = currentScenario.GetIntruderRecord(2,inum);
                // An empty or non-numeric column becomes 0 instead of throwing. A stop of 0 with a
                // positive start therefore gives a negative span, and no rows are generated.
                double start = (Double.TryParse(namedrow[48].ToString(), out dblBeginRange)) ? dblBeginRange : 0;
                double stop = (Double.TryParse(namedrow[49].ToString(), out dblBeginRange)) ? dblBeginRange : 0;

					// All Broadcast rows of this intruder are removed first, so the rows added
					// below replace the old interval set rather than appending to it.
					currentScenario.RemoveBroadcast("INumber = " + inum.ToString(),eIType.ntStaticIntruder);

					// CountMax is the smaller of the requested N and the number of whole 0.1 steps
					// between start and stop (the int cast truncates). For example, start 10.0 and
					// stop 10.5 give 5 steps, so N = 3 yields 3 and N = 8 yields 5. A stop below
					// start gives a negative count and an empty loop.
					int CountMax = (int)((stop - start) / .1) > System.Convert.ToInt32(dp[1]) ? System.Convert.ToInt32(dp[1]) : (int)((stop - start) / .1);
					double rangeBegin = start;
					double rangeLast = 0;

					// Each pass adds one contiguous 0.1-wide interval, numbered from 1 in the last
					// argument. With start 10.0 and CountMax 3, the rows cover 10.0–10.1,
					// 10.1–10.2 and 10.2–10.3, numbered 1, 2 and 3. Bounds build up by repeated
					// addition, so they carry ordinary floating-point rounding.
					for (int count = 0; count < CountMax; count++)
					{
						rangeLast = rangeBegin + .1;

						// The address is parsed from column 3 and passed in two argument
						// positions; text that is not an unsigned integer sends 0.
						// mytools.UDSBroadcast and the zero and true constants are the same for
						// every generated row.
						AddBroadcastScenarioTable(inum,(uint)(uint.TryParse(namedrow[3].ToString(), out address) ? (int)address : 0), "Static",true, 1, 0, mytools.UDSBroadcast, 0, 0, 0, 0, 0, 0, 0, (uint)(uint.TryParse(namedrow[3].ToString(), out address) ? (int)address : 0), rangeBegin, rangeLast, (short)(count + 1));
						rangeBegin = rangeLast;
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception ends the whole update here. Rows already removed or added before
				// the exception stay as they are.
				this.ShowErrorIndicator(this.txtMenuName, "Refresh Controls - Static Intruder Broadcast Intervals - " + ex.Message, "Update Failed", true);
			}
			finally
			{
				// Signalled in finally, so a thread waiting on doScenarioMember is released on
				// success, on failure, and when the beacon scenario types skip the work.
				doScenarioMember.Set();
			}
		}

		/// <summary>
		/// Updates the Broadcast grid intervals for a dynamic member.
		/// </summary>
		/// Data = INumber,N
		private void Scenario_DynamicBroadcastNIntervals(byte[] data)
		{
			// Same flow and INumber,N payload as the static handler above, applied to dynamic
			// intruders.
			string[] dp = System.Text.Encoding.ASCII.GetString(data).Split(',');
			uint address = 0;
			double dblBeginRange = 0;
			
			bool isBeaconDevSelected = false;
			
			try 
			{
				int inum = System.Convert.ToInt16(dp[0]);
				// Grows numDynQ1090RX1 for Q1090_RX23, or numDynamic otherwise, up to inum by the
				// same arithmetic as the static case.
				switch (scenarioTypeSelected) 
				{
					case eScenarioType.Q1090_RX23:
						if ( (currentScenario.numDynQ1090RX1.Value - inum) < 0 ) 
							currentScenario.numDynQ1090RX1.Value += Math.Abs(currentScenario.numDynQ1090RX1.Value - inum);
						break;
					case eScenarioType.MLAT:
					case eScenarioType.RR_TCAS_RAs_MTL:
						isBeaconDevSelected = true;
						break;
					default:
						if ( (currentScenario.numDynamic.Value - inum) < 0 ) 
							currentScenario.numDynamic.Value += Math.Abs(currentScenario.numDynamic.Value - inum);
						break;
				}

                if (!isBeaconDevSelected) 
                {
				inum = currentScenario.GetINumber(eIType.ntDynamicIntruder, (short)inum, (short)inum, "");
				
				// Dynamic records come from GetIntruderRecord(3, …). Start, stop and address are
				// read from columns 3, 4 and 5 instead of 48, 49 and 3.
				DataRow namedrow = currentScenario.GetIntruderRecord(3,inum);
						
					double start = (Double.TryParse(namedrow[3].ToString(), out dblBeginRange)) ? dblBeginRange : 0;
					double stop = (Double.TryParse(namedrow[4].ToString(), out dblBeginRange)) ? dblBeginRange : 0;
					
                    // Clears this dynamic intruder's Broadcast rows before regeneration, mirroring
                    // the static case.
                    currentScenario.RemoveBroadcast("INumber = " + inum.ToString(), eIType.ntDynamicIntruder);

					// Same bound as the static handler: the smaller of N and the whole 0.1 steps.
					// Start 0 and stop 0.25 give 2 steps, since the quotient is truncated.
					int CountMax = (int)((stop - start) / .1) > System.Convert.ToInt32(dp[1]) ? System.Convert.ToInt32(dp[1]) : (int)((stop - start) / .1);
					double rangeBegin = start;
					double rangeLast = 0;

					for (int count = 0; count < CountMax; count++)
					{
						rangeLast = rangeBegin + .1;

						// The address comes from column 5, and rows are labelled "Dynamic".
						AddBroadcastScenarioTable(inum,(uint)(uint.TryParse(namedrow[5].ToString(), out address) ? (int)address : 0), "Dynamic",true, 1, 0, mytools.UDSBroadcast, 0, 0, 0, 0, 0, 0, 0, (uint)(uint.TryParse(namedrow[5].ToString(), out address) ? (int)address : 0), rangeBegin, rangeLast, (short)(count + 1));
						rangeBegin = rangeLast;
					}
				}
			}
			catch (Exception ex)
			{
				// Reports the failure under the dynamic Broadcast interval caption. The table is
				// left however far the update got.
				this.ShowErrorIndicator(this.txtMenuName, "Refresh Controls - Dynamic Intruder Broadcast Intervals - " + ex.Message, "Update Failed", true);
			}
			finally
			{
				// Released in every outcome, as in the static handler.
				doScenarioMember.Set();
			}
		}


		/// <summary>
		/// Updates the Broadcast grid fields for a static member.
		/// </summary>
		/// Data = INumber,Field,N,Value
		private void Scenario_StaticBroadcastUpdateFields(byte[] data)
		{
			// The payload is INumber,Field,N,Value. dp[2] is always parsed. dp[1] and dp[3] are
			// read only once an interval row is found, and dp[3] only by the case that dp[1]
			// selects.
			string[] dp = System.Text.Encoding.ASCII.GetString(data).Split(',');
			int CountMax = 0;
			// uf, cc, fs and ri only receive SplitFrameMessage's ref outputs and are not read
			// afterwards in this method.
			byte uf = 0;
			byte cc = 0;
			string fs = "";
			uint ri = 0;
			byte bcount = 0;
			byte df = 0;
			string bin = "";
			uint address = 0;
			double dblBeginRange = 0;
			
			bool isBeaconDevSelected = false;
			// Records that the count control had to be raised. Only then are all intervals rebuilt
			// before the edit.
			bool vRangeMinFound = false;

			try 
			{
				int inum = System.Convert.ToInt16(dp[0]);
				// n is the target interval number. It also serves as the requested count when
				// intervals are rebuilt or appended.
				short n = System.Convert.ToInt16(dp[2]);
				// Same count growth as the interval handlers, except that a raise also sets
				// vRangeMinFound.
				switch (scenarioTypeSelected) 
				{
					case eScenarioType.Q1090_RX23:
						if ( (currentScenario.numStatQ1090RX1.Value - inum) < 0 )
						{
							currentScenario.numStatQ1090RX1.Value += Math.Abs(currentScenario.numStatQ1090RX1.Value - inum);
							vRangeMinFound = true;
						}
						break;
					case eScenarioType.MLAT:
					case eScenarioType.RR_TCAS_RAs_MTL:
						isBeaconDevSelected = true;
						break;
					default:
						if ( (currentScenario.numStatic.Value - inum) < 0 )
						{
							currentScenario.numStatic.Value += Math.Abs(currentScenario.numStatic.Value - inum);
							vRangeMinFound = true;
						}
						break;
				}

                if (!isBeaconDevSelected) 
                {
				inum = currentScenario.GetINumber(eIType.ntStaticIntruder, (short)inum, (short)inum, "");
				
				DataRow namedrow = currentScenario.GetIntruderRecord(2,inum);
						
					double start = (Double.TryParse(namedrow[48].ToString(), out dblBeginRange)) ? dblBeginRange : 0;
					double stop = (Double.TryParse(namedrow[49].ToString(), out dblBeginRange)) ? dblBeginRange : 0;

					// When the count was just raised, the Broadcast rows are rebuilt from scratch
					// with up to n intervals, as in Scenario_StaticBroadcastNIntervals (dp[2] is
					// parsed again as Int32). Row n then exists whenever n fits within the
					// start–stop span.
					if (vRangeMinFound)
					{
                    currentScenario.RemoveBroadcast("INumber = " + inum.ToString(), eIType.ntStaticIntruder);
						CountMax = (int)((stop - start) / .1) > System.Convert.ToInt32(dp[2]) ? System.Convert.ToInt32(dp[2]) : (int)((stop - start) / .1);
						double rangeBegin = start;
						double rangeLast = 0;

						for (int count = 0; count < CountMax; count++)
						{
							rangeLast = rangeBegin + .1;
							AddBroadcastScenarioTable(inum,(uint)(uint.TryParse(namedrow[3].ToString(), out address) ? (int)address : 0), "Static",true, 1, 0, mytools.UDSBroadcast, 0, 0, 0, 0, 0, 0, 0, (uint)(uint.TryParse(namedrow[3].ToString(), out address) ? (int)address : 0), rangeBegin, rangeLast, (short)(count + 1));
							rangeBegin = rangeLast;
						}
					}

                    // Looks up the row for this intruder and interval n. Only editrow[0] is ever
                    // changed, so any further matches stay untouched.
                    DataRow[] editrow = currentScenario.SelectBroadcasts("INumber = " + inum.ToString() + "AND NInterval = " + n.ToString(), "",eIType.ntStaticIntruder);
					
					// Interval n is missing: rows are appended, continuing after any existing
					// ones, and the lookup is repeated.
					if (editrow.Length <= 0)
					{
						short Min = 0;
						double firstST = 0 ;
						double secondST = 0;

                        // Sorted by NInterval descending, so dr[0] is the highest-numbered
                        // existing row of this intruder.
                        DataRow[] dr = currentScenario.SelectBroadcasts("INumber = " + inum.ToString(), "NInterval DESC",eIType.ntStaticIntruder);
						if (dr.Length > 0)
						{
							// The loop starts at the value in column 14 of that row and chains on
							// from its column 9 value, with CountMax set to n and no bound from
							// stop. With Min 3 and n 5, two 0.1-wide rows numbered 4 and 5 are
							// added.
							Min = System.Convert.ToInt16(dr[0][14].ToString());
							firstST = System.Convert.ToDouble(dr[0][9].ToString());
							CountMax = n;
						}
						else
						{
							// No rows exist: start at the record's start value and add up to the
							// smaller of n and the whole 0.1 steps, the same bound as the rebuild.
							CountMax = (int)((stop - start) / .1) > n ? n : (int)((stop - start) / .1);
							firstST = start;
						}

						for (int count = Min; count < CountMax; count++)
						{
							secondST = firstST + .1;
							AddBroadcastScenarioTable(inum,(uint)(uint.TryParse(namedrow[3].ToString(), out address) ? (int)address : 0), "Static",true, 1, 0, mytools.UDSBroadcast, 0, 0, 0, 0, 0, 0, 0, (uint)(uint.TryParse(namedrow[3].ToString(), out address) ? (int)address : 0), firstST, secondST, (short)(count + 1));
							firstST = secondST;
						}
                        // Re-queried so the edit below sees a newly added row. If n is still out
                        // of reach, editrow stays empty and nothing is edited.
                        editrow = currentScenario.SelectBroadcasts("INumber = " + inum.ToString() + "AND NInterval = " + n.ToString(), "",eIType.ntStaticIntruder);
					}
					
					if(editrow.Length > 0)
					{
						// dp[1] selects the edit. Convert.ToByte throws outside 0–255, and a code
						// with no case leaves the row unchanged. Convert.ToBoolean in code 2
						// accepts only "True" or "False" in any case, so "1" throws and is
						// reported.
						switch (System.Convert.ToByte(dp[1]))
						{
							case 0 :
								// BeginEdit and EndEdit bracket each change, so the row's edit is
								// committed at EndEdit.
								editrow[0].BeginEdit();
								editrow[0][8] = System.Convert.ToDouble(dp[3]);
								editrow[0].EndEdit();
								break;
							case 1 :
								editrow[0].BeginEdit();
								editrow[0][9] = System.Convert.ToDouble(dp[3]);
								editrow[0].EndEdit();
								break;
							case 2:
								editrow[0].BeginEdit();
								editrow[0][10] = System.Convert.ToBoolean(dp[3]);
								editrow[0].EndEdit();
								break;
							// Code 4 expands column 2 with GetBinFormat to the length in column 5
							// and overwrites the character at index 13 with dp[3]'s decimal text.
							// Only 0 or 1 keep the string length. Column 12 stores the raw value.
							case 4:
								byte toggleState = System.Convert.ToByte(dp[3]);
								bcount = System.Convert.ToByte(editrow[0][5].ToString());
								df = System.Convert.ToByte(editrow[0][4].ToString());
								bin = mytools.GetBinFormat(editrow[0][2].ToString(),bcount);
								bin = bin.Remove(13,1).Insert(13,toggleState.ToString());
								// SplitFrameMessage gets the hex form of the edited bits; whatever
								// bin holds after this ref call is what column 2 stores.
								mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)mytools.OwnModeSAA,df,bcount,mytools.GetHexFormat(bin),ref uf,ref cc,ref fs,ref ri,ref bin);
								editrow[0].BeginEdit();
								editrow[0][12] = System.Convert.ToInt16(dp[3]);
								editrow[0][2] = bin;
								editrow[0].EndEdit();
								break;
							// Code 3 does the same single-character edit at index 8 and stores the
							// raw value in column 11. The reversed case order has no effect in a
							// switch.
							case 3:
								byte toggleCA = System.Convert.ToByte(dp[3]);
								bcount = System.Convert.ToByte(editrow[0][5].ToString());
								df = System.Convert.ToByte(editrow[0][4].ToString());
								bin = mytools.GetBinFormat(editrow[0][2].ToString(),bcount);
								bin = bin.Remove(8,1).Insert(8,toggleCA.ToString());
								mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)mytools.OwnModeSAA,df,bcount,mytools.GetHexFormat(bin),ref uf,ref cc,ref fs,ref ri,ref bin);
								editrow[0].BeginEdit();
								editrow[0][11] = System.Convert.ToInt16(dp[3]);
								editrow[0][2] = bin;
								editrow[0].EndEdit();
								break;
							// Code 5 replaces the 56 characters starting at index 32 with dp[3],
							// left-padded with '0' to 14 characters and expanded to 56 by
							// GetBinFormat. The binary string must be at least 88 characters long,
							// or Remove throws.
							case 5:
								bcount = System.Convert.ToByte(editrow[0][5].ToString());
								df = System.Convert.ToByte(editrow[0][4].ToString());
								bin = mytools.GetBinFormat(editrow[0][2].ToString(),bcount);
								bin = bin.Remove(32,56).Insert(32,mytools.GetBinFormat(dp[3].PadLeft(14,'0'),56));
								mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)mytools.OwnModeSAA,df,bcount,mytools.GetHexFormat(bin),ref uf,ref cc,ref fs,ref ri,ref bin);
								editrow[0].BeginEdit();
								editrow[0][2] = bin;
								// Unlike codes 3 and 4, column 1 is also refreshed with the byte
								// form of the new binary string.
								editrow[0][1] = mytools.GetBytes(mytools.GetBinFormat(bin,bcount));
								editrow[0].EndEdit();
								break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Reports the failure. Rows rebuilt or appended before the exception are kept.
				this.ShowErrorIndicator(this.txtMenuName, "Refresh Controls - Static Broadcast Interval Update Fields - " + ex.Message, "Update Failed", true);
			}
			finally
			{
				// Released in every outcome, including the beacon types that skip the edit.
				doScenarioMember.Set();
			}
		}

		/// <summary>
		/// Updates the Broadcast grid fields for a dynamic member.
		/// </summary>
		/// Data = INumber,Field,N,Value
		private void Scenario_DynamicBroadcastUpdateFields(byte[] data)
		{
			// Dynamic counterpart of the field update, with the same payload and edit codes. It
			// uses the numDynQ1090RX1 or numDynamic control, GetIntruderRecord(3, …), columns 3, 4
			// and 5 for start, stop and address, and dynamic Broadcast rows.
			string[] dp = System.Text.Encoding.ASCII.GetString(data).Split(',');
			int CountMax = 0;
			byte uf = 0;
			byte cc = 0;
			string fs = "";
			uint ri = 0;
			byte bcount = 0;
			byte df = 0;
			uint address = 0;
			double dblBeginRange = 0;
			string bin = "";
			
			bool isBeaconDevSelected = false;
			// True only when this call raised the dynamic count control, which forces the full
			// rebuild below.
			bool vRangeMinFound = false;
			
			try 
			{
				int inum = System.Convert.ToInt16(dp[0]);
				short n = System.Convert.ToInt16(dp[2]);
				switch (scenarioTypeSelected) 
				{
					case eScenarioType.Q1090_RX23:
						if ( (currentScenario.numDynQ1090RX1.Value - inum) < 0 )
						{
							currentScenario.numDynQ1090RX1.Value += Math.Abs(currentScenario.numDynQ1090RX1.Value - inum);
							vRangeMinFound = true;
						}
						break;
					case eScenarioType.MLAT:
					case eScenarioType.RR_TCAS_RAs_MTL:
						isBeaconDevSelected = true;
						break;
					default:
						if ( (currentScenario.numDynamic.Value - inum) < 0 ) 
						{
							currentScenario.numDynamic.Value += Math.Abs(currentScenario.numDynamic.Value - inum);
							vRangeMinFound = true;
						}
						break;
				}

                if (!isBeaconDevSelected) 
                {
				inum = currentScenario.GetINumber(eIType.ntDynamicIntruder, (short)inum, (short)inum, "");
				
				DataRow namedrow = currentScenario.GetIntruderRecord(3,inum);
						
					double start = (Double.TryParse(namedrow[3].ToString(), out dblBeginRange)) ? dblBeginRange : 0;
					double stop = (Double.TryParse(namedrow[4].ToString(), out dblBeginRange)) ? dblBeginRange : 0;

					// Rebuild only when the dynamic count control was just raised; otherwise
					// existing rows are kept and only missing ones are appended.
					if (vRangeMinFound)
					{
                        currentScenario.RemoveBroadcast("INumber = " + inum.ToString(), eIType.ntDynamicIntruder);
						CountMax = (int)((stop - start) / .1) > System.Convert.ToInt32(dp[2]) ? System.Convert.ToInt32(dp[2]) : (int)((stop - start) / .1);
						double rangeBegin = start;
						double rangeLast = 0;

						for (int count = 0; count < CountMax; count++)
						{
							rangeLast = rangeBegin + .1;
							AddBroadcastScenarioTable(inum,(uint)(uint.TryParse(namedrow[5].ToString(), out address) ? (int)address : 0), "Dynamic",true, 1, 0, mytools.UDSBroadcast, 0, 0, 0, 0, 0, 0, 0, (uint)(uint.TryParse(namedrow[5].ToString(), out address) ? (int)address : 0), rangeBegin, rangeLast, (short)(count + 1));
							rangeBegin = rangeLast;
						}
					}

                    DataRow[] editrow = currentScenario.SelectBroadcasts("INumber = " + inum.ToString() + "AND NInterval = " + n.ToString(), "",eIType.ntDynamicIntruder);
					
					if (editrow.Length <= 0)
					{
						short Min = 0;
						double firstST = 0 ;
						double secondST = 0;

                        // The highest existing interval comes first. Columns 14 and 9 of that row
                        // seed the continuation, as in the static handler.
                        DataRow[] dr = currentScenario.SelectBroadcasts("INumber = " + inum.ToString(), "NInterval DESC",eIType.ntDynamicIntruder);
						if (dr.Length > 0)
						{
							Min = System.Convert.ToInt16(dr[0][14].ToString());
							firstST = System.Convert.ToDouble(dr[0][9].ToString());
							CountMax = n;
						}
						else
						{
							CountMax = (int)((stop - start) / .1) > n ? n : (int)((stop - start) / .1);
							firstST = start;
						}

						for (int count = Min; count < CountMax; count++)
						{
							secondST = firstST + .1;
							AddBroadcastScenarioTable(inum,(uint)(uint.TryParse(namedrow[5].ToString(), out address) ? (int)address : 0), "Dynamic",true, 1, 0, mytools.UDSBroadcast, 0, 0, 0, 0, 0, 0, 0, (uint)(uint.TryParse(namedrow[5].ToString(), out address) ? (int)address : 0), firstST, secondST, (short)(count + 1));
							firstST = secondST;
						}
                        editrow = currentScenario.SelectBroadcasts("INumber = " + inum.ToString() + "AND NInterval = " + n.ToString(), "",eIType.ntDynamicIntruder);
					}
					
					if(editrow.Length > 0)
					{
						// Same code map as the static version: 0, 1 and 2 set columns 8, 9 and 10;
						// 3 and 4 patch binary index 8 or 13; 5 replaces the 56-character block at
						// index 32.
						switch (System.Convert.ToByte(dp[1]))
						{
							case 0 :
								editrow[0].BeginEdit();
								editrow[0][8] = System.Convert.ToDouble(dp[3]);
								editrow[0].EndEdit();
								break;
							case 1 :
								editrow[0].BeginEdit();
								editrow[0][9] = System.Convert.ToDouble(dp[3]);
								editrow[0].EndEdit();
								break;
							case 2:
								editrow[0].BeginEdit();
								editrow[0][10] = System.Convert.ToBoolean(dp[3]);
								editrow[0].EndEdit();
								break;
							case 4:
								byte toggleState = System.Convert.ToByte(dp[3]);
								bcount = System.Convert.ToByte(editrow[0][5].ToString());
								df = System.Convert.ToByte(editrow[0][4].ToString());
								bin = mytools.GetBinFormat(editrow[0][2].ToString(),bcount);
								bin = bin.Remove(13,1).Insert(13,toggleState.ToString());
								mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)mytools.OwnModeSAA, df,bcount,mytools.GetHexFormat(bin),ref uf,ref cc,ref fs,ref ri,ref bin);
								editrow[0].BeginEdit();
								editrow[0][12] = System.Convert.ToInt16(dp[3]);
								editrow[0][2] = bin;
								editrow[0].EndEdit();
								break;
							case 3:
								byte toggleCA = System.Convert.ToByte(dp[3]);
								bcount = System.Convert.ToByte(editrow[0][5].ToString());
								df = System.Convert.ToByte(editrow[0][4].ToString());
								bin = mytools.GetBinFormat(editrow[0][2].ToString(),bcount);
								bin = bin.Remove(8,1).Insert(8,toggleCA.ToString());
								mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)mytools.OwnModeSAA, df,bcount,mytools.GetHexFormat(bin),ref uf,ref cc,ref fs,ref ri,ref bin);
								editrow[0].BeginEdit();
								editrow[0][11] = System.Convert.ToInt16(dp[3]);
								editrow[0][2] = bin;
								editrow[0].EndEdit();
								break;
							case 5:
								bcount = System.Convert.ToByte(editrow[0][5].ToString());
								df = System.Convert.ToByte(editrow[0][4].ToString());
								bin = mytools.GetBinFormat(editrow[0][2].ToString(),bcount);
								bin = bin.Remove(32,56).Insert(32,mytools.GetBinFormat(dp[3].PadLeft(14,'0'),56));
								mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)mytools.OwnModeSAA, df,bcount,mytools.GetHexFormat(bin),ref uf,ref cc,ref fs,ref ri,ref bin);
								editrow[0].BeginEdit();
								editrow[0][2] = bin;
								editrow[0][1] = mytools.GetBytes(mytools.GetBinFormat(bin,bcount));
								editrow[0].EndEdit();
								break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Reports under the dynamic Broadcast field caption.
				this.ShowErrorIndicator(this.txtMenuName, "Refresh Controls - Dynamic Broadcast Interval Update Fields - " + ex.Message, "Update Failed", true);
			}
			finally
			{
				// Released in every outcome.
				doScenarioMember.Set();
			}
		}

		#endregion

		#endregion

		#region DF16 Screens
	
		#region Define Functions

		/// <summary>
		/// Updates the Replies grid intervals for a static member.
		/// </summary>
		/// Data = INumber,N
		private void Scenario_StaticDF16NIntervals(byte[] data)
		{
			// DF16 reply version of the interval rebuild. Count handling, record lookup and
			// 0.1-step generation are identical, but rows go through RemoveDF16Reply and
			// AddDF16ReplyScenarioTable.
			string[] dp = System.Text.Encoding.ASCII.GetString(data).Split(',');
			uint address = 0;
			double dblBeginRange = 0;

			bool isBeaconDevSelected = false;
			
			try 
			{
				int inum = System.Convert.ToInt16(dp[0]);
				switch (scenarioTypeSelected) 
				{
					case eScenarioType.Q1090_RX23:
						if ( (currentScenario.numStatQ1090RX1.Value - inum) < 0 ) 
							currentScenario.numStatQ1090RX1.Value += Math.Abs(currentScenario.numStatQ1090RX1.Value - inum);
						break;
					case eScenarioType.MLAT:
					case eScenarioType.RR_TCAS_RAs_MTL:
						isBeaconDevSelected = true;
						break;
					default:
						if ( (currentScenario.numStatic.Value - inum) < 0 ) 
							currentScenario.numStatic.Value += Math.Abs(currentScenario.numStatic.Value - inum);
						break;
				}
                if (!isBeaconDevSelected) 
                {
				inum = currentScenario.GetINumber(eIType.ntStaticIntruder, (short)inum, (short)inum, "");
				
				DataRow namedrow = currentScenario.GetIntruderRecord(2,inum);
						
					double start = (Double.TryParse(namedrow[48].ToString(), out dblBeginRange)) ? dblBeginRange : 0;
					double stop = (Double.TryParse(namedrow[49].ToString(), out dblBeginRange)) ? dblBeginRange : 0;

					// Clears every DF16 reply row of this intruder before regeneration. Broadcast
					// rows are not touched.
					currentScenario.RemoveDF16Reply("INumber = " + inum.ToString(),eIType.ntStaticIntruder);

					int CountMax = (int)((stop - start) / .1) > System.Convert.ToInt32(dp[1]) ? System.Convert.ToInt32(dp[1]) : (int)((stop - start) / .1);
					double rangeBegin = start;
					double rangeLast = 0;

					for (int count = 0; count < CountMax; count++)
					{
						rangeLast = rangeBegin + .1;
						// DF16 rows take fewer arguments than Broadcast rows, use mytools.VDSDF16,
						// and pass the column 3 address only once.
						this.AddDF16ReplyScenarioTable(inum,(uint)(uint.TryParse(namedrow[3].ToString(), out address) ? (int)address : 0), "Static",true, 0, 0, mytools.VDSDF16, 0, 0, 0, 0, rangeBegin, rangeLast, (short)(count + 1));
						rangeBegin = rangeLast;
					}
				}
			}
			catch (Exception ex)
			{
				// Reports under the static DF16 interval caption.
				this.ShowErrorIndicator(this.txtMenuName, "Refresh Controls - Static Intruder DF16 Reply Intervals - " + ex.Message, "Update Failed", true);
			}
			finally
			{
				// Released in every outcome.
				doScenarioMember.Set();
			}
		}

		/// <summary>
		/// Updates the Replies grid intervals for a dynamic member.
		/// </summary>
		/// Data = INumber,N
		private void Scenario_DynamicDF16NIntervals(byte[] data)
		{
			// Dynamic DF16 rebuild: combines the dynamic record columns 3, 4 and 5 and
			// GetIntruderRecord(3, …) with the DF16 table calls.
			string[] dp = System.Text.Encoding.ASCII.GetString(data).Split(',');
			uint address = 0;
			double dblBeginRange = 0;
			
			bool isBeaconDevSelected = false;
			
			try 
			{
				int inum = System.Convert.ToInt16(dp[0]);
				switch (scenarioTypeSelected) 
				{
					case eScenarioType.Q1090_RX23:
						if ( (currentScenario.numDynQ1090RX1.Value - inum) < 0 ) 
							currentScenario.numDynQ1090RX1.Value += Math.Abs(currentScenario.numDynQ1090RX1.Value - inum);
						break;
					case eScenarioType.MLAT:
					case eScenarioType.RR_TCAS_RAs_MTL:
						isBeaconDevSelected = true;
						break;
					default:
						if ( (currentScenario.numDynamic.Value - inum) < 0 ) 
							currentScenario.numDynamic.Value += Math.Abs(currentScenario.numDynamic.Value - inum);
						break;
				}
                if (!isBeaconDevSelected) 
                {
				inum = currentScenario.GetINumber(eIType.ntDynamicIntruder, (short)inum, (short)inum, "");
				
				DataRow namedrow = currentScenario.GetIntruderRecord(3,inum);
						
					double start = (Double.TryParse(namedrow[3].ToString(), out dblBeginRange)) ? dblBeginRange : 0;
					double stop = (Double.TryParse(namedrow[4].ToString(), out dblBeginRange)) ? dblBeginRange : 0;

					// Removes only this dynamic intruder's DF16 reply rows.
					currentScenario.RemoveDF16Reply("INumber = " + inum.ToString(), eIType.ntDynamicIntruder);

					int CountMax = (int)((stop - start) / .1) > System.Convert.ToInt32(dp[1]) ? System.Convert.ToInt32(dp[1]) : (int)((stop - start) / .1);
					double rangeBegin = start;
					double rangeLast = 0;

					for (int count = 0; count < CountMax; count++)
					{
						rangeLast = rangeBegin + .1;
						// The address comes from column 5 of the dynamic record.
						this.AddDF16ReplyScenarioTable(inum,(uint)(uint.TryParse(namedrow[5].ToString(), out address) ? (int)address : 0), "Dynamic",true, 0, 0, mytools.VDSDF16, 0, 0, 0, 0, rangeBegin, rangeLast, (short)(count + 1));
						rangeBegin = rangeLast;
					}
				}
			}
			catch (Exception ex)
			{
				// Reports under the dynamic DF16 interval caption.
				this.ShowErrorIndicator(this.txtMenuName, "Refresh Controls - Dynamic Intruder DF16 Reply Intervals - " + ex.Message, "Update Failed", true);
			}
			finally
			{
				// Released in every outcome.
				doScenarioMember.Set();
			}
		}

		/// <summary>
		/// Updates the Replies grid fields for a static member.
		/// </summary>
		/// Data = INumber,Field,N,Value
		private void Scenario_StaticDF16UpdateFields(byte[] data)
		{
			// Static DF16 field update. It follows the same flow as
			// Scenario_StaticBroadcastUpdateFields, but against the DF16 reply table and with
			// fewer edit codes.
			string[] dp = System.Text.Encoding.ASCII.GetString(data).Split(',');
			int CountMax = 0;
			byte uf = 0;
			byte cc = 0;
			string fs = "";
			uint ri = 0;
			byte bcount = 0;
			byte df = 0;
			uint address = 0;
			double dblBeginRange = 0;
			string bin = "";
			
			bool isBeaconDevSelected = false;
			bool vRangeMinFound = false;

			try 
			{
				int inum = System.Convert.ToInt16(dp[0]);
				short n = System.Convert.ToInt16(dp[2]);
				switch (scenarioTypeSelected) 
				{
					case eScenarioType.Q1090_RX23:
						if ( (currentScenario.numStatQ1090RX1.Value - inum) < 0 ) 
						{
							currentScenario.numStatQ1090RX1.Value += Math.Abs(currentScenario.numStatQ1090RX1.Value - inum);
							vRangeMinFound = true;
						}
						break;
					case eScenarioType.MLAT:
					case eScenarioType.RR_TCAS_RAs_MTL:
						isBeaconDevSelected = true;
						break;
					default:
						if ( (currentScenario.numStatic.Value - inum) < 0 ) 
						{
							currentScenario.numStatic.Value += Math.Abs(currentScenario.numStatic.Value - inum);
							vRangeMinFound = true;
						}
						break;
				}

                if (!isBeaconDevSelected) 
                {
				inum = currentScenario.GetINumber(eIType.ntStaticIntruder, (short)inum, (short)inum, "");
				
				DataRow namedrow = currentScenario.GetIntruderRecord(2,inum);
						
					double start = (Double.TryParse(namedrow[48].ToString(), out dblBeginRange)) ? dblBeginRange : 0;
					double stop = (Double.TryParse(namedrow[49].ToString(), out dblBeginRange)) ? dblBeginRange : 0;

					// Rebuilds all DF16 intervals only when the static count control was just
					// raised.
					if (vRangeMinFound)
					{
                        currentScenario.RemoveDF16Reply("INumber = " + inum.ToString(), eIType.ntStaticIntruder);
						CountMax = (int)((stop - start) / .1) > System.Convert.ToInt32(dp[2]) ? System.Convert.ToInt32(dp[2]) : (int)((stop - start) / .1);
						double rangeBegin = start;
						double rangeLast = 0;

						for (int count = 0; count < CountMax; count++)
						{
							rangeLast = rangeBegin + .1;
							this.AddDF16ReplyScenarioTable(inum,(uint)(uint.TryParse(namedrow[3].ToString(), out address) ? (int)address : 0), "Static",true, 0, 0, mytools.VDSDF16, 0, 0, 0, 0, rangeBegin, rangeLast, (short)(count + 1));
							rangeBegin = rangeLast;
						}
					}

                    // Looks up DF16 interval n for this intruder; only the first match is edited.
                    DataRow[] editrow = currentScenario.SelectDF16Replies("INumber = " + inum.ToString() + "AND NInterval = " + n.ToString(), "",eIType.ntStaticIntruder);
					
					if (editrow.Length <= 0)
					{
						short Min = 0;
						double firstST = 0 ;
						double secondST = 0;

                        DataRow[] dr = currentScenario.SelectDF16Replies("INumber = " + inum.ToString(), "NInterval DESC",eIType.ntStaticIntruder);
						if (dr.Length > 0)
						{
							// For DF16 rows the continuation count comes from column 12 of the
							// highest-numbered row, not column 14 as for Broadcast rows. The start
							// value still comes from column 9.
							Min = System.Convert.ToInt16(dr[0][12].ToString());
							firstST = System.Convert.ToDouble(dr[0][9].ToString());
							CountMax = n;
						}
						else
						{
							CountMax = (int)((stop - start) / .1) > n ? n : (int)((stop - start) / .1);
							firstST = start;
						}

						for (int count = Min; count < CountMax; count++)
						{
							secondST = firstST + .1;
							this.AddDF16ReplyScenarioTable(inum,(uint)(uint.TryParse(namedrow[3].ToString(), out address) ? (int)address : 0), "Static",true, 0, 0, mytools.VDSDF16, 0, 0, 0, 0, firstST, secondST, (short)(count + 1));
							firstST = secondST;
						}
                        editrow = currentScenario.SelectDF16Replies("INumber = " + inum.ToString() + "AND NInterval = " + n.ToString(), "",eIType.ntStaticIntruder);
					}
					
					if(editrow.Length > 0)
					{
						// Only codes 0 to 3 exist here. Code 3 does the 56-character replacement
						// that is code 5 in the Broadcast handlers, and codes 4 or 5 leave the row
						// unchanged.
						switch (System.Convert.ToByte(dp[1]))
						{
							case 0 :
								editrow[0].BeginEdit();
								editrow[0][8] = System.Convert.ToDouble(dp[3]);
								editrow[0].EndEdit();
								break;
							case 1 :
								editrow[0].BeginEdit();
								editrow[0][9] = System.Convert.ToDouble(dp[3]);
								editrow[0].EndEdit();
								break;
							case 2:
								editrow[0].BeginEdit();
								editrow[0][10] = System.Convert.ToBoolean(dp[3]);
								editrow[0].EndEdit();
								break;
							case 3:
								bcount = System.Convert.ToByte(editrow[0][5].ToString());
								df = System.Convert.ToByte(editrow[0][4].ToString());
								bin = mytools.GetBinFormat(editrow[0][2].ToString(),bcount);
								// Needs the binary string to be at least 88 characters long, as in
								// the Broadcast case.
								bin = bin.Remove(32,56).Insert(32,mytools.GetBinFormat(dp[3].PadLeft(14,'0'),56));
								mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)mytools.OwnModeSAA,df,bcount,mytools.GetHexFormat(bin),ref uf,ref cc,ref fs,ref ri,ref bin);
								editrow[0].BeginEdit();
								editrow[0][2] = bin;
								editrow[0][1] = mytools.GetBytes(mytools.GetBinFormat(bin,bcount));
								editrow[0].EndEdit();
								break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Reports under the static DF16 field caption.
				this.ShowErrorIndicator(this.txtMenuName, "Refresh Controls - Static DF16 Reply Interval Update Fields - " + ex.Message, "Update Failed", true);
			}
			finally
			{
				// Released in every outcome.
				doScenarioMember.Set();
			}
		}

        #endregion

        #endregion
    }
}
