/*
 * Reacts to a power-mode change by checking each interrogation row's stored power against the new
 * range and refreshing the grid and ITable. It mirrors several control states into dataSetSDX
 * tables and passes other control events on to cv, cw, cx, cy or cz when they are set. Three
 * BackgroundWorkers are driven here: backRateData reruns once for any request made while it was
 * busy, through pendinggetratedata, and the burst one-shot wait chains into a fixed 500 ms
 * counters wait, both timed by the shared StartStandBy stopwatch. Tail turns an address into
 * CountryString and TailString: it finds the matching CountryStruct entry, seeds TailString with
 * that entry's prefix, and hands the address bits outside the entry's mask to a per-country
 * decoder that appends the rest and returns a status that Tail passes back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;
using CylaLor;

namespace CYVIDOR
{   
    public partial class TPGEXPDRSDX : UserControl
    {
        #region "Power Mode Selection"
        /// <summary>
        /// Does nothing while LoadingPage is true. Otherwise it first pushes the new power mode
        /// into its bound column. Then, only for the double and ELMR interrogation test modes, it
        /// sets the power range, reads its limits and walks the rows of that mode's table. The once
        /// flag records whether a row at index 0 had its power moved into range, which decides
        /// whether the first interrogator's InterrogationPower entry is refreshed afterwards.
        /// </summary>
        private void cboPMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            short i = 0, interrOffset = 0;
            double interrPwrcoerced = 0, interrPwr = 0;
            bool once = false;
            double powermin=0, powermax=0;

            if (LoadingPage == false)
            {

                // The selection is written back only when table 0 has rows; AcceptChanges right
                // after commits it so the row carries no pending change state.
                if (dataSetSDX.Tables[0].Rows.Count > 0)
                {
                    cboPMode.DataBindings["SelectedItem"].WriteValue();
                    dataSetSDX.AcceptChanges();
				}
				if (cboTestMode.SelectedIndex == (int)eXPDRSDEPrimaryType.DoubleInterrogation || cboTestMode.SelectedIndex == (int)eXPDRSDEPrimaryType.ELMRInterrogation)
			    {
                    // Passes the current test-mode and power-mode indices, falling back to
                    // SingleInterrogation and 0 when a combo has no selection (SelectedIndex -1).
                    SetPowerRange((cboTestMode.SelectedItem != null && cboTestMode.SelectedIndex >= 0) ? cboTestMode.SelectedIndex : (int)eXPDRSDEPrimaryType.SingleInterrogation, (cboPMode.SelectedItem != null && cboPMode.SelectedIndex >= 0) ? cboPMode.SelectedIndex : 0);
					GetInterrPowerModeRange(ref powermin, ref powermax);
					switch (cboTestMode.SelectedIndex)
				    {
						case (int)eXPDRSDEPrimaryType.DoubleInterrogation:
							
							foreach (DataRow row in dataSetSDX.Tables[(int)eSDXSQLTable.DBLInterrTABLE1].Rows)
							{
								// In the double-interrogation table the offset is read from column
								// 12 as is, and an unparsable value gives 0; only rows whose
								// offset is 0 can trigger SetInterferencePower.
								i = (Int16.TryParse(row[12].ToString(), out interrOffset) ? interrOffset : (Int16)0);
				                // Despite its name, interrPwrcoerced holds the stored power
				                // (powermin when the cell does not parse) and interrPwr receives
				                // the coerced value. When the two differ for an offset-0 row, the
				                // new value is applied and once is set; SetPowerDevRange is called
				                // for every row either way.
				                interrPwrcoerced = (Double.TryParse(row[(int)eSQLDBLInterrFM.Power].ToString(), out interrPwr) ? interrPwr : powermin);
                                interrPwr = mytools.ApplyCoerceToInterval(interrPwrcoerced, powermin, powermax);
				                if (interrPwrcoerced != interrPwr && i == 0)
				                {
									SetInterferencePower(interrPwr);
									once = true;
				                }
				                SetPowerDevRange(cboTestMode.SelectedIndex, row, interrPwr);
							}
							PopulateDBLInterrGrid();
					        if (ITable.Count > 0)
					        {
                                // Column 0 of each interrogator row holds the interrogation type
                                // text. A row in MODE_S_ONLY_ALL_CALL mode has two ITable entries,
                                // one for Mode_S and one for ELMR, found by RowIndex and Mode; any
                                // other mode passes the eSDX2000Tables value itself as the index.
                                byte interrogationmode = mytools.GetXPDRInterrogationType(dataSetSDX.Tables[(int)eSDXSQLTable.DBLInterrTABLE1].Rows[(int)eSDX2000Tables.FirstInterrogator][0].ToString());
		                           
                                if (interrogationmode == (byte)eINTERROGATOR_MODE.MODE_S_ONLY_ALL_CALL)
						        {
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == (int)eSDX2000LMR.Mode_S), eXPDRSDXEditableFields.ShowPowerMode, false, GetSingleDoubleInterrSchema(dataSetSDX.Tables[(int)eSDXSQLTable.DBLInterrTABLE1].Rows[(int)eSDX2000Tables.FirstInterrogator], (int)eSDX2000LMR.Mode_S));
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == (int)eSDX2000LMR.ELMR), eXPDRSDXEditableFields.ShowPowerMode, false, GetSingleDoubleInterrSchema(dataSetSDX.Tables[(int)eSDXSQLTable.DBLInterrTABLE1].Rows[(int)eSDX2000Tables.FirstInterrogator], (int)eSDX2000LMR.ELMR));
								}
								else
								{
                                    UpdateITable((int)eSDX2000Tables.FirstInterrogator, eXPDRSDXEditableFields.ShowPowerMode, false, GetSingleDoubleInterrSchema(dataSetSDX.Tables[(int)eSDXSQLTable.DBLInterrTABLE1].Rows[(int)eSDX2000Tables.FirstInterrogator]));
		                        }
								interrogationmode = mytools.GetXPDRInterrogationType(dataSetSDX.Tables[(int)eSDXSQLTable.DBLInterrTABLE1].Rows[(int)eSDX2000Tables.SecondInterrogator][0].ToString());
                                if (interrogationmode == (byte)eINTERROGATOR_MODE.MODE_S_ONLY_ALL_CALL)
						        {
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == 1 && it.Mode == (int)eSDX2000LMR.Mode_S), eXPDRSDXEditableFields.ShowPowerMode, false, GetSingleDoubleInterrSchema(dataSetSDX.Tables[(int)eSDXSQLTable.DBLInterrTABLE1].Rows[(int)eSDX2000Tables.SecondInterrogator], (int)eSDX2000LMR.Mode_S));
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == 1 && it.Mode == (int)eSDX2000LMR.ELMR), eXPDRSDXEditableFields.ShowPowerMode, false, GetSingleDoubleInterrSchema(dataSetSDX.Tables[(int)eSDXSQLTable.DBLInterrTABLE1].Rows[(int)eSDX2000Tables.SecondInterrogator], (int)eSDX2000LMR.ELMR));
								}
								else
								{
                                    UpdateITable((int)eSDX2000Tables.SecondInterrogator, eXPDRSDXEditableFields.ShowPowerMode, false, GetSingleDoubleInterrSchema(dataSetSDX.Tables[(int)eSDXSQLTable.DBLInterrTABLE1].Rows[(int)eSDX2000Tables.SecondInterrogator]));
								}
								// The first interrogator's InterrogationPower entry is refreshed
								// only when some offset-0 row had its power coerced, again split
								// into Mode_S and ELMR entries for MODE_S_ONLY_ALL_CALL.
								if (once == true)
								{
                                    interrogationmode = mytools.GetXPDRInterrogationType(dataSetSDX.Tables[(int)eSDXSQLTable.DBLInterrTABLE1].Rows[(int)eSDX2000Tables.FirstInterrogator][0].ToString());
                                    if (interrogationmode == (byte)eINTERROGATOR_MODE.MODE_S_ONLY_ALL_CALL)
							        {
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == (int)eSDX2000LMR.Mode_S), eXPDRSDXEditableFields.InterrogationPower, false, GetSingleDoubleInterrSchema(dataSetSDX.Tables[(int)eSDXSQLTable.DBLInterrTABLE1].Rows[(int)eSDX2000Tables.FirstInterrogator], (int)eSDX2000LMR.Mode_S));
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == (int)eSDX2000LMR.ELMR), eXPDRSDXEditableFields.InterrogationPower, false, GetSingleDoubleInterrSchema(dataSetSDX.Tables[(int)eSDXSQLTable.DBLInterrTABLE1].Rows[(int)eSDX2000Tables.FirstInterrogator], (int)eSDX2000LMR.ELMR));
                                    }
									else
									{
                                        UpdateITable((int)eSDX2000Tables.FirstInterrogator, eXPDRSDXEditableFields.InterrogationPower, false, GetSingleDoubleInterrSchema(dataSetSDX.Tables[(int)eSDXSQLTable.DBLInterrTABLE1].Rows[(int)eSDX2000Tables.FirstInterrogator]));
								    }
							    }
								UpdateITable((int)eSDX2000Tables.FirstInterrogator, eXPDRSDXEditableFields.ActualPower, true, GetSingleDoubleInterrSchema(dataSetSDX.Tables[(int)eSDXSQLTable.DBLInterrTABLE1].Rows[(int)eSDX2000Tables.FirstInterrogator]));
						    }
							break;
						case (int)eXPDRSDEPrimaryType.ELMRInterrogation:
							foreach (DataRow row in dataSetSDX.Tables[(int)eSDXSQLTable.InterrTABLE1].Rows)
							{
								// ELMR rows store a one-based offset, so i is offset minus one:
								// offset 1 gives 0 and offset 3 gives 2. An unparsable offset
								// takes the other branch, which assigns 0 to interrOffset and
								// yields i = 0, so that row is handled as the first one.
								i = (Int16.TryParse(row[(int)eSDXSQLInterrTABLE1.Offset].ToString(), out interrOffset) ? (short)(interrOffset-1) : interrOffset = 0);
								interrPwrcoerced = (Double.TryParse(row[(int)eSQLInterrFM.Power].ToString(), out interrPwr) ? interrPwr : powermin);
                                interrPwr = mytools.ApplyCoerceToInterval(interrPwrcoerced, powermin, powermax);
				                if (interrPwrcoerced != interrPwr && i == 0)
				                {
									SetInterferencePower(interrPwr);
					                once = true;
				                }
			                    SetPowerDevRange(cboTestMode.SelectedIndex, row, interrPwr);
							}
							PopulateInterrTableGrid();
    				        if (ITable.Count > 0)
	    			        {
		    			        // The offset is decoded again per row, and i picks the ITable
		    			        // entry whose RowIndex matches; FindIndex runs the lambda before i
		    			        // changes, so each lookup sees the current row's index.
		    			        foreach (DataRow row in dataSetSDX.Tables[(int)eSDXSQLTable.InterrTABLE1].Rows)
			    		        {
				    		        i = (Int16.TryParse(row[(int)eSDXSQLInterrTABLE1.Offset].ToString(), out interrOffset) ? (Int16)(interrOffset-1) : interrOffset = 0);
					    		    UpdateITable(ITable.FindIndex(it => it.RowIndex == i), eXPDRSDXEditableFields.ShowPowerMode, false, GetSingleITableSchema(row));
						        }
							    if (once == true)
							    {
								    UpdateITable((int)eSDX2000Tables.FirstInterrogator, eXPDRSDXEditableFields.InterrogationPower, false, GetSingleITableSchema(dataSetSDX.Tables[(int)eSDXSQLTable.InterrTABLE1].Rows[(int)eSDX2000Tables.FirstInterrogator]));
								}
								UpdateITable((int)eSDX2000Tables.FirstInterrogator, eXPDRSDXEditableFields.ActualPower, true, GetSingleITableSchema(dataSetSDX.Tables[(int)eSDXSQLTable.InterrTABLE1].Rows[(int)eSDX2000Tables.FirstInterrogator]));
						    }
							break;
					}
                }
            }
		}

		#endregion
		
        /// <summary>
        /// Marking the key press handled keeps typed characters from being processed by the combo.
        /// </summary>
        private void cbo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Mirrors the Load button's enabled state into the Load column of the dialog table's first
        /// row each time it changes.
        /// </summary>
        private void cmdLoad_EnabledChanged(object sender, EventArgs e)
        {
            dataSetSDX.Tables[(int)eSDXSQLTable.DialogTABLE1].Rows[(int)eSDX2000Tables.FirstInterrogator][(int)eSQLDialog.Load] = cmdLoad.Enabled;
        }

        #region "Delegates Handling"
        /// <summary>
        /// The pending flag is set before the busy check. If the worker is idle, the flag is
        /// cleared and the run starts at once. If it is busy, the flag stays set and the completion
        /// handler starts one more run, so several calls during one run collapse into a single
        /// rerun. With no worker, the flag stays set and nothing runs.
        /// </summary>
        public void BeginDoGetRateDate()
        {
            pendinggetratedata = true;
            if (backRateData != null && backRateData.IsBusy == false)
            {
                pendinggetratedata = false;
                backRateData.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Only requests cancellation and leaves pendinggetratedata as it is, so a request made
        /// during the run still restarts the worker when it completes.
        /// </summary>
        public void StopDoGetRateDate()
        {
            if (backRateData != null && backRateData.IsBusy == true)
            {
                backRateData.CancelAsync();
            }
        }
        #endregion

        #region "Background work Controlling"
        /// <summary>
        /// Runs on a worker thread and passes the worker's own sender and DoWorkEventArgs to cv, so
        /// cancellation state and the result travel through the same arguments.
        /// </summary>
        private void backRateData_DoWork(object sender, DoWorkEventArgs e)
        {
            if (cv != null)
            {
                cv(sender, e);
            }
        }

        /// <summary>
        /// Restarts the worker once if BeginDoGetRateDate was called while it was busy; clearing
        /// the flag first keeps each later completion from restarting it again. This also runs
        /// after a cancelled run.
        /// </summary>
        private void backRateData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (pendinggetratedata == true)
            {
                pendinggetratedata = false;
                backRateData.RunWorkerAsync();
            }
        }
        #endregion

        #region "Delegates Handling"
        /// <summary>
        /// Ignored while a wait is already running. The burst switch becomes an indicator so it
        /// cannot be toggled during the wait. StartStandBy is reset and started before
        /// RunWorkerAsync, so the delay in milliseconds counts from this call.
        /// </summary>
        public void BeginDoWaitBurstOneShot(int delay)
        {
            if (backBurstOneShot != null && backBurstOneShot.IsBusy == false)
            {
                swhBurst.InteractionMode = BooleanInteractionMode.Indicator;
                StartStandBy.Reset();
                StartStandBy.Start();
                backBurstOneShot.RunWorkerAsync(delay);
            }
        }

        #endregion        
        
        #region "Background Burst OneShot Controlling"
        /// <summary>
        /// Polls every 5 ms until StartStandBy has passed the delay in e.Argument or cancellation
        /// is requested; with a delay of 100, the loop ends at the first check after more than 100
        /// ms. Setting e.Cancel both ends the loop and marks the run cancelled.
        /// </summary>
        private void backBurstOneShot_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;

            while (StartStandBy.ElapsedMilliseconds <= (int)e.Argument && e.Cancel == false)
            {
                if (bw.CancellationPending)
                {
                    e.Cancel = true;
                }
                else
                {
                    System.Threading.Thread.Sleep(5);
                }
            }
        }

        /// <summary>
        /// Runs whether the wait finished or was cancelled: it stops the stopwatch, gives the burst
        /// switch back to the user and switches it off. When IsOneShotBurst holds, the counters
        /// wait follows; it resets the same StartStandBy, which has just been stopped here.
        /// </summary>
        private void backBurstOneShot_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StartStandBy.Stop();
            swhBurst.InteractionMode=BooleanInteractionMode.SwitchWhenPressed;
            swhBurst.Value=false;

            if (IsOneShotBurst()==true)
            {
                BeginDoWaitBurstOneShotCounters();
            }

        }

        #endregion

        #region "Delegates Handling"
        /// <summary>
        /// Same pattern as the one-shot wait, with a fixed 500 ms delay and no switch change; it is
        /// skipped while the counters worker is busy.
        /// </summary>
        public void BeginDoWaitBurstOneShotCounters()
        {
            if (backBurstOneShotCounters != null && backBurstOneShotCounters.IsBusy == false)
            {
                StartStandBy.Reset();
                StartStandBy.Start();
                backBurstOneShotCounters.RunWorkerAsync(500);
			}
        }

        #endregion

        #region "Background Burst OneShot Counters Controlling"
        /// <summary>
        /// Same polling loop as the one-shot wait, with the 500 ms limit taken from e.Argument.
        /// </summary>
        private void backBurstOneShotCounters_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;

            while (StartStandBy.ElapsedMilliseconds <= (int)e.Argument && e.Cancel == false)
            {
                if (bw.CancellationPending)
                {
                    e.Cancel = true;
                }
                else
                {
                    System.Threading.Thread.Sleep(5);
                }
            }
        }

        /// <summary>
        /// Sets NoOneShotBurstRunning even when the wait was cancelled, so the flag is raised at
        /// the end of every counters run.
        /// </summary>
        private void backBurstOneShotCounters_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            NoOneShotBurstRunning = true;            
        }
        #endregion

        private void cmdDefault_EnabledChanged(object sender, EventArgs e)
        {
            // Mirrors the Default button's enabled state into the Unload column of the dialog
            // table's first row.
            dataSetSDX.Tables[(int)eSDXSQLTable.DialogTABLE1].Rows[(int)eSDX2000Tables.FirstInterrogator][(int)eSQLDialog.Unload] = cmdDefault.Enabled;
        }

        private void numSuppresionPerc_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (cw != null)
            {
                cw(sender, e);
            }
        }

        private void numSuppresionPerc_VisibleChanged(object sender, EventArgs e)
        {
            // Stores the control's visibility, a bool, in the SuppressionPercentage column of row
            // 0 of the misc table.
            dataSetSDX.Tables[(int)eSDXSQLTable.MiscTABLE1].Rows[0][(int)eSQLMiscTable1.SuppressionPercentage] = numSuppresionPerc.Visible;
        }

        /// <summary>
        /// genpowerbottomcoerce takes the new value only when cx is set, and before cx runs, so cx
        /// sees it already updated.
        /// </summary>
        private void numPwrBottom_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (cx != null)
            {
                genpowerbottomcoerce = numPwrBottom.Value;
                cx(sender, e);
            }
        }

        /// <summary>
        /// Compares the table's stored flag with the box. A difference is treated as a user click:
        /// the value is written through the binding and committed, and actionEvent becomes ByUser.
        /// Equal values are treated as a programmatic change. While loading, actionEvent is left
        /// unchanged, and cy is still called whenever it is set.
        /// </summary>
        private void chkScopeTrigger_CheckedChanged(object sender, EventArgs e)
        {
            if (cy != null)
            {
                if (LoadingPage == false)
                {
                    if (Convert.ToBoolean(dataSetSDX.Tables[(int)eSDXSQLTable.AntennaTABLE1].Rows[(int)eSDX2000Tables.FirstInterrogator][(int)eSQLAntennaTable.ScopeTrigger].ToString()) != chkScopeTrigger.Checked)
                    {
                        actionEvent = eActionEvent.ByUser;
                        chkScopeTrigger.DataBindings["Checked"].WriteValue();
                        dataSetSDX.AcceptChanges();
                    }
                    else
                    {
                        actionEvent = eActionEvent.Programatic;
                    }
                }
                cy(sender, e);
            }
		}

        private void numInterrTriggerOffset_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (cz != null)
            {
                cz(sender, e);
            }
        }

		/// <summary>
		/// 0 and 0xffffff are rejected with return 1. An entry matches when the address masked with
		/// its Mask equals its Address, and CountryStruct is searched from the last entry down, so
		/// when several entries match, the one listed last wins. CountryName is indexed in parallel
		/// with CountryStruct. The method returns 2 for a match without a decoder, 3 for no match,
		/// and otherwise the decoder's result.
		/// </summary>
		public int Tail( uint modes_addr )
		{
			int check;
			int loc = 0;


			if(modes_addr == 0 || modes_addr == 0xffffff)
			{
				TailString = "*";
				CountryString = "(Invalid)";
				return(1);
			}

			for( check = CountryStruct.Count-1; check >= 0; check-- )
			{
				if((CountryStruct[check].Mask & modes_addr) == CountryStruct[check].Address)
					break;
			}

			if(check >= 0)
			{
				CountryString = CountryName[check];
				TailString = CountryStruct[check].TailPrefix;

				if(CountryStruct[check].Function != null)
				{
					
				// Decoders receive only the bits outside the entry's Mask: with a Mask of 0xFFF000
				// they would see the low 12 bits. A Function name that equals none of these
				// strings leaves TailString as the bare prefix and returns 0.
				if(string.Compare(CountryStruct[check].Function,"tail_france")==0)
						loc = this.tail_france(modes_addr & ~CountryStruct[check].Mask);
					else if(string.Compare(CountryStruct[check].Function,"tail_germany")==0)
					{
						loc = this.tail_germany(modes_addr & ~CountryStruct[check].Mask);
					}

					else if(string.Compare(CountryStruct[check].Function,"tail_belgium")==0)
							loc = this.tail_belgium(modes_addr & ~CountryStruct[check].Mask);
						else if(string.Compare(CountryStruct[check].Function,"tail_denmark")==0)
							loc = this.tail_denmark(modes_addr & ~CountryStruct[check].Mask);
						else if(string.Compare(CountryStruct[check].Function,"tail_poland")==0)
							loc = this.tail_poland(modes_addr & ~CountryStruct[check].Mask);
						else if(string.Compare(CountryStruct[check].Function,"tail_sweden")==0)
							loc = this.tail_sweden(modes_addr & ~CountryStruct[check].Mask);
						else if(string.Compare(CountryStruct[check].Function,"tail_swiss")==0)
							loc = this.tail_swiss(modes_addr & ~CountryStruct[check].Mask);
						else if(string.Compare(CountryStruct[check].Function,"tail_s_korea")==0)
							loc = this.tail_s_korea(modes_addr & ~CountryStruct[check].Mask);
						else if(string.Compare(CountryStruct[check].Function,"tail_australia")==0)
							loc = this.tail_australia(modes_addr & ~CountryStruct[check].Mask);
						else if(string.Compare(CountryStruct[check].Function,"tail_usa")==0)
							loc = this.tail_usa(modes_addr & ~CountryStruct[check].Mask);
						else if(string.Compare(CountryStruct[check].Function,"tail_canada")==0)
							loc = this.tail_canada(modes_addr & ~CountryStruct[check].Mask);
			
				}
				else
				{
					TailString = "?";
					return(2);
				}
			}
			else
			{
				TailString = "?";
				CountryString = "Reserved";
				return(3);
			}
			return loc;
		}

		/*
		 * Tail numbers for France.
		 * The first letter comes from bits 15..17 of the address,
		 * the following three letters from three 5-bit fields.
		 */

		public int tail_france(uint ModesAddr )
		{
			byte byte_part;
			int loc = 0;

			string PatternString= "****";

			// Values 1, 5, 6 and 7 in bits 15..17 have no letter and end with "****" and 1. The
			// three 5-bit fields are zero-based, with 0 to 25 giving A to Z; 26 to 31 give '*' and
			// set the result to 1, but decoding goes on. Example: 0x10039 holds 2, then 0, 1 and
			// 25, giving "GABZ".
			byte_part = (byte)((ModesAddr >> 15) & 0x7);

			switch(byte_part)
			{
				case 0:
					TailString = TailString + 'B';
					break;
				case 2:
					TailString = TailString + 'G';
					break;
				case 3:
					TailString = TailString + 'H';
					break;
				case 4:
					TailString = TailString + 'O';
					break;
				default:
					TailString = TailString + PatternString;
					return(1);
			}



			byte_part = (byte)((ModesAddr >> 10) & 0x1F);

			if(byte_part <= 25)
				TailString =TailString+(char)('A' + byte_part);
			else
			{
				loc = 1;
				TailString = TailString + '*';
			}


			byte_part = (byte)((ModesAddr >> 5) & 0x1F);

			if (byte_part <= 25)
				TailString = TailString + (char)('A' + byte_part);
			else
			{
				loc = 1;
				TailString = TailString + '*';
			}

			byte_part = (byte)(ModesAddr & 0x1F);

			if (byte_part <= 25)
				TailString = TailString + (char)('A' + byte_part);
			else
			{
				loc = 1;
				TailString = TailString + '*';
			}

			return loc;
		}
			
		/*
		 * Tail numbers of Germany (D+) are the same as for the old codes.
		 * They are thus converted the old way.
		 * The basic formula: tailnumber = oldcode + 1;
		 *
		 */

		public int tail_germany(uint ModesAddr)
		{
			byte sector;
			uint workaddr;
			int loc=0;

			// Each sector spans 0x4000 addresses, and sectors 0 to 15 are handled below.
			sector = (byte)(ModesAddr >> 14); /* address sectors defined by top 3 */
					/* bits of address */

			switch( sector ) {
				case 0:		/* N-registrations */

					// In sector 0, workaddr equals ModesAddr. Bit 13 picks B or A, then the low 13
					// bits less one count in base 26 with 676 per first letter from 'P': 0x2001
					// gives 'B', then 1 - 1 = 0, so "BPAA". A zero low part, or a first-letter
					// value above 10, adds asterisks and returns 1.
					workaddr = ModesAddr - ((uint)sector << 14);

					if( (workaddr & 0x1FFF) == 0 ) {
						TailString = TailString + "****";
						return(1);
					}

					if( workaddr >= 0x2000 )
						TailString = TailString + 'B';
					else
						TailString = TailString + 'A';
					
					workaddr &= 0x1FFF;	/* lose code bit */
					
					workaddr--;	/* tail numbers are old code + 1 */
					
					sector = (byte)(workaddr / (26 * 26)); /* gives a consonant */

					if( sector > 10 ) {
						TailString = TailString + "***";
						return(1);
					}

					TailString = TailString +(char)('P' + sector);
					workaddr = workaddr - (sector * (26u * 26u));

					sector = (byte)(workaddr / (26));

					TailString = TailString + (char)('A'+sector);

					workaddr = workaddr - (sector * 26u);
					TailString = TailString +(char)('A' + workaddr);

					break;
	
				case 1:
				case 2:		/* B- and A- registrations */
					// Sectors 1 and 2 give first letters A and B. Bits 10..13 and the two 5-bit
					// fields are one-based letters; a zero, or a 5-bit value above 26, gives '*'
					// and result 1, but the other letters are still added.
					TailString = TailString +(char)('A' + (sector - 1));

					sector = (byte)((ModesAddr >> 10) & 0xF);

					if( sector == 0 ) {
						TailString = TailString + "*";
						loc = 1;
					} else {
						TailString = TailString + (char)('A' + (sector - 1));
					}

					sector = (byte)((ModesAddr >> 5) & 0x1F);
					if((sector > 26) || (sector == 0)) {
						TailString = TailString + "*";
						loc = 1;
					} else {	
						TailString = TailString + (char)('A' + (sector - 1));
					}


					sector = (byte)(ModesAddr & 0x1F);
					if( (sector > 26) || (sector == 0)) {
						TailString =TailString + "*";
						loc = 1;
					} else
						TailString =TailString + (char)('A' + (sector - 1));

					break;

				case 10:	/* Not allocated yet (Nov 98) */
				case 13:
				case 14:
					// Sectors 10, 13 and 14 add their letter (J, M or N), then "???", and return
					// 2.
					TailString = TailString + (char)('A' + (sector - 1));
					TailString = TailString + "???";
					return(2);

				case 15:

					// In sector 15 this range returns 1 without appending anything.
					if(ModesAddr >= 0x3e9e8 && ModesAddr <= 0x3efff) {
						return(1);
					}

					// At 0x3f000 and above, "XX" is followed by a one-based letter from the low 12
					// bits divided by 26, and another from the low byte left after subtracting
					// that multiple of 26.
					if(ModesAddr >= 0x3f000) { /* These were assigned in error */
						TailString =TailString + "XX";
						workaddr = (ModesAddr & 0xFFF) / 26; /* presence of consonant and number encoded nonstd. */

						if( (workaddr > 26) || (workaddr == 0) ) {
							TailString = TailString +"**";
							return(1);
						}

						TailString = TailString + (char)('A' - 1 + workaddr);

						ModesAddr -= workaddr * 26;
						if( ModesAddr == 0 ) {
							TailString = TailString + "*";
							return(1);
						} else
							TailString =TailString +  (char)('A' - 1 + (byte)(ModesAddr & 0xFF));

						break;
					}

					// Below 0x3e9e8, sector 15 subtracts 0xC000 twice and then uses the same
					// base-26 split as the default case.
					ModesAddr -= 0xC000;
					if((sector == 11) || (sector == 12))
						ModesAddr -= 0x4000;

					workaddr = ModesAddr - 0xC000;

					sector = (byte)(workaddr / (26 * 26 * 26)); /* gives a consonant */

					if( sector > 8 ) {
						TailString = TailString + "****";
						return(1);
					}

					TailString = TailString + GermanyNew1st[sector];
					workaddr = workaddr - (sector * (26u * 26u * 26u));

					sector = (byte)(workaddr / (26 * 26));

					TailString = TailString + (char)('A'+sector);

					workaddr = workaddr - (sector * (26u * 26u));

					sector = (byte)(workaddr / (26));

					TailString = TailString + (char)('A'+sector);

					workaddr = workaddr - (sector * 26u);
					TailString = TailString + (char)('A' + workaddr);

					break;

				default:	/* Not allocated yet (Mar 02) */
					
					// Sectors 11 and 12 are moved down by 0x4000 so they follow sector 9 directly,
					// and 0xC000 is subtracted so sector 3 starts at 0. The count then splits into
					// a GermanyNew1st index (17576 each, 0 to 8) and three base-26 letters: 0xC000
					// + 17603 gives index 1, and 17603 - 17576 = 27 gives "ABB".
					if(sector == 11 || sector == 12)
						ModesAddr -= 0x4000;

					workaddr = ModesAddr - 0xC000;

					sector = (byte)(workaddr / (26 * 26 * 26)); /* gives a consonant */

					if( sector > 8 ) {
						TailString = TailString + "****";
						return(1);
					}

					TailString = TailString + GermanyNew1st[sector];
					workaddr = workaddr - (sector * (26u * 26u * 26u));

					sector = (byte)(workaddr / (26 * 26));

					TailString = TailString + (char)('A' + sector);

					workaddr = workaddr - (sector * (26u * 26u));

					sector = (byte)(workaddr / (26));

					TailString = TailString + (char)('A' + sector);

					workaddr = workaddr - (sector * 26u);
					TailString= TailString + (char)('A' + workaddr);
					break;
			}
			return(loc);
		}

		/*
		 * Tail numbers for Belgium: three letters, one for each
		 * 5-bit field of the address.
		 */
		public int tail_belgium(uint ModesAddr)
		{
			byte Sector;
			int loc = 0;
			// Each field is one-based: 1 to 26 map to A to Z, while 0 and 27 to 31 give '*' and
			// result 1. Example: 1114 = 1<<10 | 2<<5 | 26 gives "ABZ".
			Sector = (byte)((ModesAddr >> 10) & 0x1F);

			if (Sector > 26 || Sector == 0)
			{
				loc = 1;
				TailString = TailString + '*';
			}
			else
				TailString = TailString + (char)('A' + Sector - 1);

			Sector = (byte)((ModesAddr >> 5) & 0x1F);

			if (Sector > 26 || Sector == 0)
			{
				loc = 1;
				TailString = TailString + '*';
			}
			else
				TailString = TailString +(char)('A' + Sector - 1);

			Sector = (byte)((ModesAddr) & 0x1F);

			if (Sector > 26 || Sector == 0)
			{
				loc = 1;
				TailString = TailString + '*';
			}
			else
				TailString = TailString +(char)('A' + Sector - 1);

			return loc;
		}

		/*
		 * Tail numbers for denmark have letters only.
		 */

		public int tail_denmark(uint ModesAddr)
		{
			byte Sector;
			int loc = 0;
			// Loop keeps the prefix length. An invalid field adds nothing but sets loc, and at the
			// end any letters already added are cut off and replaced by "***", so the result holds
			// three letters or none.
			int Loop = TailString.Length;
			
			Sector = (byte)((ModesAddr >> 10) & 0x1F);
			if (Sector > 26 || Sector == 0)
			{
				loc = 1;
			}
			else
				TailString = TailString +(char)('A' + Sector - 1);

			Sector = (byte)((ModesAddr >> 5) & 0x1F);
			if (Sector > 26 || Sector == 0)
			{
				loc = 1;
			}
			else
				TailString = TailString + (char)('A' + Sector - 1);

			Sector = (byte)((ModesAddr) & 0x1F);
			if (Sector > 26 || Sector == 0)
			{
				loc = 1;
			}
			else
				TailString = TailString + (char)('A' + Sector - 1);

			if(loc == 1)
				TailString = TailString.Substring(0, Loop) + "***";
			
			return loc;
		}



		/*
		 * Tail numbers for poland.
		 * Bits 12..14 give the first letter, bits 5..9 the second
		 * and the last five bits the third.
		 */
		public int tail_poland(uint ModesAddr)
		{
			byte Sector;
			int loc = 0;
			int Pos;
			string WarningStr = "***";

			// Pos keeps the prefix length. The first field decodes only 1, to 'L', and the second
			// only 1, 2, 9, 10 and 11; other values give '?' without changing the result, and bits
			// 10 and 11 are not read. An invalid last field replaces everything appended with
			// "***". Example: 4163 = 1<<12 | 2<<5 | 3 gives "LPC".
			Pos = TailString.Length;
			
			Sector = (byte)((ModesAddr >> 12) & 7);
			switch(Sector)
			{
				case 1:
					TailString = TailString + 'L';
					break;
				case 2:
				case 4:
				default:
					TailString = TailString + '?';
					break;
			}

			Sector = (byte)((ModesAddr >> 5) & 0x1F);

			switch(Sector)
			{
				case 1:
					TailString = TailString + 'O';
					break;
				case 2:
					TailString = TailString + 'P';
					break;
				case 9:
					TailString = TailString + 'L';
					break;
				case 10:
					TailString = TailString + 'K';
					break;
				case 11:
					TailString = TailString + 'M';
					break;
				default:
					TailString = TailString + '?';
					break;
			}
			
			Sector = (byte)((ModesAddr) & 0x1F);
			if(Sector > 26 || Sector == 0)
			{
				loc = 1;
				TailString = TailString.Substring(0, Pos)+WarningStr;
			}
			else
				TailString = TailString + (char)('A' + Sector - 1);
			return(loc);
		}
			
		/*
		 * Tail numbers for sweden follow a pure sequence.
         * The address sweden uses is restricted between 0x421 and 0x6b3a.
		 */

		public int tail_sweden(uint ModesAddr)
		{
			int x, z;
			int i, j;
			long l;
			string WarningStr = "***";
			int Pos;

			Pos = TailString.Length;

			// The loop counts the offset from 0x421 down one at a time, stepping i through A to Z.
			// Each rollover of i consumes 6 extra counts and each rollover of x a further 192, so
			// those offsets have no letters. Offsets 0 to 25 give "AAA" to "AAZ", offsets 26 to 31
			// return 1 with "***", and offset 32 gives "ABA".
			j = x = z = i = 0;

			
			if(ModesAddr < 0x421 || ModesAddr > 0x6b3a)
			{
				TailString = TailString + WarningStr;
				return(1);
			}

			for( l = ModesAddr - 0x421; l > 0 && j== 0; l-- ) {
				if( i < 25 )
					i++;
				else {
					if(l <= 6)
					{
						TailString = TailString.Substring(0, Pos) + WarningStr;
						return(1);
					}

					l -= 6;			/* l = remaining mode A code */
					i = 0;
					
					if( x < 25 ) x++;
					else {
						if(l <= 192)
						{
							TailString = TailString.Substring(0, Pos) + WarningStr;
							return(1);
						}
						l -= 192;		
						x = 0;
						
						if( z < 25 ) 
							z++;
						else {		
							z = 0;
							l = 1;

							j = 1;
							/* Force loop exit */
						}
					}
				}
			}
			TailString = TailString + (char)(z + 0x41);
			TailString = TailString + (char)(x + 0x41);
			TailString = TailString + (char)(i + 0x41);

			if(j == 1)
				TailString = TailString.Substring(0, Pos) + WarningStr;
			
			return(j);
		}
			
		/*
		 * Tail numbers for switzerland follow a pure sequence.
         * Addresses above 0x4B44A7 are rejected.
		 */


		public int tail_swiss(uint ModesAddr)
		{
			int check, x, z, i;
			long l;
			int Pos;

			string WarningStr = "***";

			Pos = TailString.Length;

			// Accepted addresses use only their low 19 bits as a count, decoded as a plain base-26
			// number with x as the first letter, z the middle and i the last: a count of 27 gives
			// "ABB". A rejected address, or a count past "ZZZ", leaves check at 1, and the letters
			// added are replaced by "***".
			l = z = x = i = check = 0;
 

			if(ModesAddr > 0x4B44A7 || ModesAddr == 0)
			{
				check = 1;
			}

			for( l = ModesAddr & 0x7FFFF; l > 0 && check == 0; l-- ) 
			{
				if( i < 25 )
					i++;
				else 
				{

					i = 0;
					
					if( z < 25 ) z++;
					else 
					{

						z = 0;
						
						if( x < 25 ) 
							x++;
						else 
						{		
							x = 0;
							l = 1;

							check = 1;
							/* Force loop exit */
						}
					}
				}
			}

			TailString = TailString + (char)(x + 0x41);
			TailString = TailString + (char)(z + 0x41);
			TailString = TailString + (char)(i + 0x41);

			if(check == 1)
				TailString = TailString.Substring(0, Pos) + WarningStr;
			
			return(check);
		}

		/*
		 * Tail numbers for south korea are hexadecimal digits
		 * taken from the address fields.
		 */

		public int tail_s_korea(uint ModesAddr)
		{
			byte Sector;
			int loc = 0;

			// Bits 11..14, 4..7 and 0..3 give uppercase hex digits and bits 8..10 a digit from 0
			// to 7, so 15028 = 7<<11 | 2<<8 | 0xB<<4 | 4 gives "72B4". The result is always 0.
			Sector = (byte)((ModesAddr >> 11) & 0xF);

			if(Sector > 9)
				TailString = TailString + (char)('A' + (Sector - 10));
			else
				TailString = TailString + (char)('0' + Sector);

			Sector = (byte)((ModesAddr >> 8) & 0x7);
			TailString = TailString + (char)('0' + Sector);
			
			Sector = (byte)((ModesAddr >> 4) & 0xF);

			if(Sector > 9)
				TailString = TailString + (char)('A' + (Sector - 10));
			else
				TailString = TailString + (char)('0' + Sector);

			Sector = (byte)((ModesAddr) & 0xF);

			if(Sector > 9)
				TailString = TailString + (char)('A' + (char) Sector - 10);
			else
				TailString = TailString + (char)('0' + Sector);
		
			return(loc);

		}

		/*
		 * Australia.
		 * Three characters in base 36: letters first, then digits.
		 */

		public int tail_australia(uint ModesAddr)
		{
			ushort Sector;
			uint  sector;

			// Values up to 46655 (36 cubed less one) give three base-36 characters, with 0 to 25
			// as A to Z and 26 to 35 as 0 to 9: 2268 = 1*1296 + 27*36 + 0 gives "B1A". Larger
			// values add '?' and return 1.
			if(ModesAddr >= 46656)
			{
				TailString = TailString + '?';
				return(1);
			}
			
			sector=ModesAddr;

			Sector = (ushort)(sector / (36 * 36));

			if(Sector > 25)
				TailString = TailString + (char)('0' + (Sector - 26));
			else
				TailString = TailString + (char)('A' + Sector);

			sector = sector - (Sector * 36u * 36u);
			
			Sector = (ushort)(sector / (36));

			if(Sector > 25)
				TailString = TailString + (char)('0' + (Sector - 26));
			else
				TailString = TailString + (char)('A' + Sector);

			sector = sector - (Sector * 36u);

			Sector = (ushort)(sector);

			if(Sector > 25)
				TailString = TailString + (char)('0' + (Sector - 26));
			else
				TailString = TailString + (char)('A' + Sector);
			return(0);
		}

		/*
		 * Tail numbers for the USA (FAA N-numbers, N1 to N99999 with up to two letters).
		 * The address less one counts through nine blocks of 101711, one per first digit; inside
		 * each block the number alone comes first, then its 600 letter suffixes, then the blocks
		 * of the next digit (10111, 951, then 35 for the last digit: one letter or a fifth digit).
		 * Letters I and O are not used.
		 */

		private const string UsaLetters = "ABCDEFGHJKLMNPQRSTUVWXYZ";

		public int tail_usa(uint ModesAddr)
		{
			uint[] blocks = { 101711, 10111, 951, 35 };
			uint rest;

			if(ModesAddr == 0 || ModesAddr > 9 * 101711)
			{
				TailString = TailString + '*';
				return(1);
			}

			// rest is the zero-based position, up to 915398. At each level, rest 0 ends the
			// number, 1 to 600 selects a letter suffix (rest - 1 divided by 25 gives the first
			// letter, and a nonzero remainder less one gives the second), and higher values skip
			// the 601 slots to pick the next digit. Traces: address 1 gives "1", 2 gives "1A", 3
			// gives "1AA" and 602 gives "10".
			rest = ModesAddr - 1;
			TailString = TailString + (char)('1' + rest / blocks[0]);
			rest = rest % blocks[0];

			for(int digit = 1; digit < blocks.Length; digit++)
			{
				if(rest == 0)
					return(0);
				if(rest <= 600)
				{
					rest = rest - 1;
					TailString = TailString + UsaLetters[(int)(rest / 25)];
					if(rest % 25 != 0)
						TailString = TailString + UsaLetters[(int)(rest % 25) - 1];
					return(0);
				}
				rest = rest - 601;
				TailString = TailString + (char)('0' + rest / blocks[digit]);
				rest = rest % blocks[digit];
			}

			// Last digit's block of 35: the digits alone, one letter, or a fifth digit.
			if(rest > 0 && rest <= 24)
				TailString = TailString + UsaLetters[(int)rest - 1];
			else if(rest > 24)
				TailString = TailString + (char)('0' + (rest - 25));
			return(0);
		}

		/*
		 * Tail numbers for Canada: the address less one counts through the series C-F, C-G and
		 * C-I, 26*26*26 registrations each, three letters after the series letter.
		 */

		public int tail_canada(uint ModesAddr)
		{
			uint rest;

			if(ModesAddr == 0 || ModesAddr > 3 * 26 * 26 * 26)
			{
				TailString = TailString + '*';
				return(1);
			}

			// rest / 17576 picks F, G or I, and the remainder gives three base-26 letters: address
			// 1 gives "FAAA" and 17577 gives "GAAA". Address 0 and values above 52728 add '*' and
			// return 1.
			rest = ModesAddr - 1;
			TailString = TailString + "FGI"[(int)(rest / (26 * 26 * 26))];
			rest = rest % (26 * 26 * 26);
			TailString = TailString + (char)('A' + rest / (26 * 26));
			TailString = TailString + (char)('A' + (rest / 26) % 26);
			TailString = TailString + (char)('A' + rest % 26);
			return(0);
		}
    }
}
