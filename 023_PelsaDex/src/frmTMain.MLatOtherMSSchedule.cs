/*
 * Keeps the schedule intervals shown in the MLat other-MS grid in step with scenario table 46, and
 * writes UAT ADS-B grid edits back into the intruder's message rows. PopulateOtherMSSCheduleTable
 * loads the rows of one INumber/MNumber pair into the grid, sorted by NInterval, and mirrors the
 * first row into the detail controls. The add and remove handlers change the grid rows, and the
 * start and stop handlers check each new time against the neighbouring intervals before writing it
 * to the grid. UpdateIntruderOtherMSSchedule deletes the pair's rows from table 46 and rebuilds
 * them from the grid, so grid edits reach the table through that call. All of these read the
 * single row of dataSetMSSchedule.Tables[0], whose column 12 supplies MNumber and whose columns 5
 * and 6 give the start and stop for new intervals, while row 0 of currentDataSet.Tables[0] mirrors
 * the add and remove button captions.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using AlvaLor;

namespace PelsaDex {

	public partial class frmTMain : Form{

		/// <summary>
		///  There are three variations for MSSchedule, All Call/Mode-S,HighDynamic and Otherships;
		///  Each of these instances has 5 entries, Add, Start Time, Stop Time, Rate and Power; to
		///  minimize efforts and avoid confusion, all three schedules instances will have the same
		///  variable names for the event handlers, but with different parameters.
		/// </summary>
		/// 
		/// Methods that update confirm that click and double-clicks over the software keys are completed
		/// and we must have all table contents updated;
		void UpdateIntruderOtherMSSchedule() {
			// Index of the scenario table that holds the schedule intervals;
			// PopulateOtherMSSCheduleTable reads the same table through the literal 46.
			const int measures = 46;
			DataRow drMeasures = null;
			// drShorts and drDoubles are the out targets shared by every TryParse below; each
			// TryParse overwrites them before they are used.
			short drShorts = 0;
			double drDoubles = 0;

			// Existing rows for this intruder and MNumber are deleted first and every grid row is
			// added back, so rows removed in the grid disappear from the table and the interval
			// numbers follow the grid's column 0.
			this.Cursor = Cursors.WaitCursor;
			// Get current INumber;
			short intruderNumber = currentScenario.GetINumber(
				eIType.POS_TYPE,
				(short)tcasIntruder.numIntruder.Value,
				(short)tcasIntruder.numIReference.Value,
				currentScenario.cboChannel.SelectedItem.ToString());

			// Remove specific OtherMSSchedule for that IntruderNumber;
			currentScenario.RemoveOtherMSSchedule("INumber = " + intruderNumber.ToString() + " AND MNumber = " +
				tpgeMLatOtherMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][12].ToString());

			// Populate the table with the list of Schedules from DataGridView;
			for (int c = 0; c < tpgeMLatOtherMSSchedule.dgdSchedule.Rows.Count; c++)
			{
				// Each grid row becomes one new row of table 46. Grid columns map as 0 number to
				// 2, 1 start to 3, 2 stop to 4, 3 enabled to 5, 5 rate to 6 and 4 power to 7, so
				// rate and power swap positions between grid and table.
				drMeasures = currentScenario.dataSetScenario.Tables[measures].NewRow();
				drMeasures[0] = (int)intruderNumber;
				// MNumber comes from column 12 of the page row; text that does not parse as a
				// short gives 0.
				drMeasures[1] = (short.TryParse(
					tpgeMLatOtherMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][12].ToString(),
					out drShorts ) ? drShorts : (short)0);
				drMeasures[2] = (short.TryParse(
					tpgeMLatOtherMSSchedule.dgdSchedule[0, c].Value.ToString(),
					out drShorts) ? drShorts : (short)0);
				// Times are parsed with the invariant culture, matching the F1 text the grid
				// holds, so "12.5" reads as 12.5 whatever the system locale; an unreadable start
				// gives 0.
				drMeasures[3] = (double.TryParse(
					tpgeMLatOtherMSSchedule.dgdSchedule[1, c].Value.ToString(),
					NumberStyles.Float, CultureInfo.InvariantCulture,
					out drDoubles) ? drDoubles : 0);
				// An unreadable stop time falls back to mytools.ScenarioRunTimeDuration instead of
				// 0.
				drMeasures[4] = (double.TryParse(
					tpgeMLatOtherMSSchedule.dgdSchedule[2, c].Value.ToString(),
					NumberStyles.Float, CultureInfo.InvariantCulture,
					out drDoubles) ? drDoubles : mytools.ScenarioRunTimeDuration);
				// Enabled is true when the cell text contains YES in any letter case, as in the
				// "Yes" written by the populate and add methods; "No", "True" or any other text
				// gives false.
				drMeasures[5] = (tpgeMLatOtherMSSchedule.dgdSchedule[3, c].Value.ToString().ToUpper().Contains("YES")? 1 : 0 ) == 1 ? true : false;
				// Rate is read from grid column 5 and defaults to 0.5 when it does not parse.
				drMeasures[6] = (double.TryParse(
					tpgeMLatOtherMSSchedule.dgdSchedule[5, c].Value.ToString(),
					NumberStyles.Float, CultureInfo.InvariantCulture,
					out drDoubles) ? drDoubles : 0.5);
				// Power is read from grid column 4 and defaults to -50 when it does not parse.
				drMeasures[7] = (double.TryParse(
					tpgeMLatOtherMSSchedule.dgdSchedule[4, c].Value.ToString(),
					NumberStyles.Float, CultureInfo.InvariantCulture,
					out drDoubles) ? drDoubles : -50d);

				currentScenario.dataSetScenario.Tables[measures].Rows.Add(drMeasures);
 			}

 			// Restores the hand cursor when touch controls are active, otherwise the default
 			// cursor.
 			this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
		}

		/// <summary>
		/// Rebuilds the grid from table 46 for the given INumber and MNumber, then shows the first
		/// interval in the detail controls and selects its row.
		/// </summary>
		private void PopulateOtherMSSCheduleTable(int inumber, short mnumber, double starttime, double stoptime) {
			
			// Page number must be from 0, so the active page is always a sum 1 of it;
			int active_page = 0;
			// One buffer sized to the grid's column count is refilled for every record; Rows.Add
			// copies the values into new cells, so later refills do not change rows already added.
			string[] row = new string[tpgeMLatOtherMSSchedule.dgdSchedule.Columns.Count];
			this.Cursor = Cursors.WaitCursor;

			// Just executing our query once for the table in question we don't need to rerun it;
			DataRow[] measures = currentScenario.dataSetScenario.Tables[46].Select(
				"INumber = " + inumber.ToString() + " AND MNumber = " + mnumber.ToString(),
				"NInterval ASC");

			// Clearing first keeps rows from a previously shown intruder out of the list.
			tpgeMLatOtherMSSchedule.dgdSchedule.Rows.Clear();
			for (int c = 0; c < measures.Length; c++)
			{
				// Unboxing casts such as (short) and (double) need the stored values to be exactly
				// those types, otherwise InvalidCastException is thrown.
				row[0] = Convert.ToString((short)measures[c][2]);
				// F1 with the invariant culture writes one decimal with a dot, e.g. 12.345 becomes
				// "12.3", the form the parsers in UpdateIntruderOtherMSSchedule and in the start
				// and stop handlers read back.
				row[1] = ((double)measures[c][3]).ToString("F1", CultureInfo.InvariantCulture); // "F1"
				row[2] = ((double)measures[c][4]).ToString("F1", CultureInfo.InvariantCulture); // "F1"
				// A boolean true converts to "True", which becomes "Yes"; false or any other value
				// shows "No".
				row[3] = Convert.ToString(measures[c][5]).ToUpper().Contains("TRUE") ? "Yes" : "No";
				// Data Table for Other MS table gets updated with MSSchedule overruns its global power from the DataGridView;
				row[4] = mytools.GetCorrectPower(Convert.ToDouble(tpgeMLatOtherMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][11]),
					Convert.ToDouble(tpgeMLatOtherMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][10]),
					Convert.ToDouble(measures[c][7])).ToString("F0", CultureInfo.InvariantCulture); // "F0"
				// Power in column 4 was passed through mytools.GetCorrectPower with columns 11 and
				// 10 of the page row and written with no decimals by F0; rate goes to column 5
				// with one decimal.
				row[5] = ((double)measures[c][6]).ToString("F1", CultureInfo.InvariantCulture); // "F1"

				tpgeMLatOtherMSSchedule.dgdSchedule.Rows.Add(row);
			}

			// The detail controls show the first interval, the same row selected below; with no
			// records they keep their previous values.
			if (measures.Length > 0)
			{
				tpgeMLatOtherMSSchedule.chkEnable.Checked = Convert.ToBoolean(measures[active_page][5]);
				tpgeMLatOtherMSSchedule.numStart.Value = Convert.ToDouble(measures[active_page][3].ToString());
				tpgeMLatOtherMSSchedule.numStop.Value = Convert.ToDouble(measures[active_page][4].ToString());
				tpgeMLatOtherMSSchedule.numRate.Value = Convert.ToDouble(measures[active_page][6].ToString());
				tpgeMLatOtherMSSchedule.numPowerSquitter.Value = Convert.ToDouble(measures[active_page][7].ToString());
			}

			// Selecting row 0 and making its column 3 cell current keeps CurrentRow on the
			// interval the detail controls show, which the start and stop handlers use to find
			// their neighbours.
			tpgeMLatOtherMSSchedule.dgdSchedule.ClearSelection();
			if (tpgeMLatOtherMSSchedule.dgdSchedule.Rows.Count > 0) {
				tpgeMLatOtherMSSchedule.dgdSchedule.Rows[active_page].Selected = true;
				tpgeMLatOtherMSSchedule.dgdSchedule.CurrentCell = tpgeMLatOtherMSSchedule.dgdSchedule.Rows[active_page].Cells[3];
            }

			tpgeMLatOtherMSSchedule.SetEnableControls(
				tpgeMLatOtherMSSchedule.dgdSchedule.Rows.Count > 0,
                tcasIntruder.cboType.SelectedItem.ToString(),
				false,
				true, true);

			this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
		}

		/// <summary>
		/// Data Grid addon has consistency check to verify the new schedule starts after the
		/// previous schedule stop time;
		/// <param name="power">Power from Schedule, which could be overruled by subsequent tiers power level settings;</param>
		/// </summary>
		private void AddOtherMSScheduleDataGrid(double power)
		{
			// Stays -1 until Rows.Add returns the index of the new row.
			int adding_at = -1;
			short tnumber = 1;
			double starttime = 0;
			string[] row = new string[tpgeMLatOtherMSSchedule.dgdSchedule.Columns.Count];

			currentScenario.GetINumber(
				eIType.POS_TYPE,
				(short)tcasIntruder.numIntruder.Value,
				(short)tcasIntruder.numIReference.Value,
				currentScenario.cboChannel.SelectedItem.ToString());

			// With rows present, the new interval starts 0.1 after the last row's stop, but only
			// when that stop is below column 6 of the page row; otherwise the user is told to fix
			// the last stop and nothing is added. Example: last stop 20.0 and column 6 at 60.0
			// give a new row from 20.1 to 60.0.
			if (tpgeMLatOtherMSSchedule.dgdSchedule.Rows.Count > 0)
			{
				if (Convert.ToDouble(tpgeMLatOtherMSSchedule.dgdSchedule.Rows[tpgeMLatOtherMSSchedule.dgdSchedule.Rows.Count - 1].Cells[2].Value.ToString(), CultureInfo.InvariantCulture) <
					Convert.ToDouble(tpgeMLatOtherMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][6].ToString())) {
					starttime = Convert.ToDouble(tpgeMLatOtherMSSchedule.dgdSchedule.Rows[tpgeMLatOtherMSSchedule.dgdSchedule.Rows.Count - 1].Cells[2].Value.ToString(), CultureInfo.InvariantCulture) + 0.1;
                }
				else
				{
					MessageBox.Show("Invalid Operation.\nReview the Stop Time field for the last schedule added.",
						AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				// Intervals are numbered from 1 in grid order, so two existing rows make this
				// number 3; an empty grid keeps 1.
				tnumber = (short)(tpgeMLatOtherMSSchedule.dgdSchedule.Rows.Count + 1);

			}
			else {
				// The first interval starts at the time in column 5 of the page row.
				starttime = Convert.ToDouble(tpgeMLatOtherMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][5].ToString());
			}
			row[0] = tnumber.ToString();
			row[1] = starttime.ToString("F1", CultureInfo.InvariantCulture);
			// Every new interval stops at column 6 of the page row and starts enabled with rate
			// 1.0.
			row[2] = Convert.ToDouble(tpgeMLatOtherMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][6].ToString()).ToString("F1", CultureInfo.InvariantCulture);
			row[3] = "Yes";
			row[5] = "1.0";
			// Power is whatever the caller passes; the add handler takes it from the intruder's
			// numPowerSquitter control.
			row[4] = power.ToString();
			adding_at = tpgeMLatOtherMSSchedule.dgdSchedule.Rows.Add(row);
			tpgeMLatOtherMSSchedule.dgdSchedule.ClearSelection();
			// The new row is selected and made current, and the detail controls are loaded with
			// the same values so that they edit this row.
			if (tpgeMLatOtherMSSchedule.dgdSchedule.Rows.Count > 0 && adding_at != -1)
			{
				tpgeMLatOtherMSSchedule.dgdSchedule.Rows[adding_at].Selected = true;
				tpgeMLatOtherMSSchedule.dgdSchedule.CurrentCell = tpgeMLatOtherMSSchedule.dgdSchedule.Rows[adding_at].Cells[3];
				tpgeMLatOtherMSSchedule.chkEnable.Checked = true;
				tpgeMLatOtherMSSchedule.numStart.Value = starttime;
				tpgeMLatOtherMSSchedule.numStop.Value = Convert.ToDouble(tpgeMLatOtherMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][6].ToString()); // Schedule ontime;
				tpgeMLatOtherMSSchedule.numRate.Value = 1; // Default of 1.0;
                tpgeMLatOtherMSSchedule.numPowerSquitter.Value = power;
			}
		}

		// Replicates the logic set on the all call;
		private void HandleEventOtherMSSchedAddOnTextChanged(object sender, EventArgs e)
		{
			Button b_add = (Button)sender;
			try
			{
				// The handler acts only when the caption contains "Adding"; it then sets the
				// caption back to "Add", which raises TextChanged again but fails this check, so
				// the work runs once per request.
				if (b_add.Text.ToString().Contains("Adding"))
				{
					this.Cursor = Cursors.WaitCursor;
					// When AddOtherMSScheduleDataGrid refuses the row it returns after its
					// message, so the enabling and caption reset below still run.
					AddOtherMSScheduleDataGrid(tcasIntruder.numPowerSquitter.Value);
					tpgeMLatOtherMSSchedule.SetEnableControls(
						true,
                        tcasIntruder.cboType.SelectedItem.ToString(),
						false,
						true, true);
					ThruCollectionForEnablingSoftKeys();
					this.Cursor = ActivatedTouchCtrls? Cursors.Hand : Cursors.Default;
					b_add.Text = "Add";
					// Column 0 of currentDataSet's first row mirrors the add caption, so it is
					// reset together with the button text.
					currentDataSet.Tables[0].Rows[0][0] = "Add";
				}
			}
			catch (Exception x)
			{
				// Any exception puts the caption, its dataset copy and the cursor back to their
				// idle state so another add can be requested.
				string e_msg = x.Message;
				b_add.Text = "Add";
				currentDataSet.Tables[0].Rows[0][0] = "Add";
				this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
			}
		}

		/// <summary>
		/// Removes the current grid row after confirmation and renumbers the rest; this method
		/// itself does not write table 46, which follows once UpdateIntruderOtherMSSchedule
		/// rebuilds it from the grid.
		/// </summary>
		void HandleEventOtherMSSchedRemoveOnTextChanged(object sender, EventArgs e)
		{
			Button b_remove = (Button)sender;
			try
			{
				if (b_remove.Text.ToString().Contains("Removing"))
				{
					// CurrentRow is read before the dialog; if no row is current, the resulting
					// exception lands in the catch block, which resets the caption.
					int remove = tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow.Index;
					DialogResult result;
					string message = "Are you sure want to remove the schedule selected?";
					result = MessageBox.Show(message, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (result == DialogResult.Yes)
					{
						tpgeMLatOtherMSSchedule.dgdSchedule.Rows.RemoveAt(remove);
						// Update Number Interval visually;
						for (int c = 0; c < tpgeMLatOtherMSSchedule.dgdSchedule.Rows.Count; c++)
						{
							// Renumbering from 1 keeps column 0 continuous, e.g. removing row 2 of
							// 3 turns numbers 1 and 3 into 1 and 2; this column is what
							// UpdateIntruderOtherMSSchedule stores as the interval number.
							tpgeMLatOtherMSSchedule.dgdSchedule[0, c].Value = ((short)(c + 1)).ToString();
						}

						b_remove.Text = "Remove";
						currentDataSet.Tables[0].Rows[0][1] = "Remove";

						// Unlike the add handler, the type string passed here is the literal
						// "Dynamic" rather than the intruder's type selection.
						tpgeMLatOtherMSSchedule.SetEnableControls(
							tpgeMLatOtherMSSchedule.dgdSchedule.Rows.Count > 0,
							"Dynamic",
							false,
							true, true);
						ThruCollectionForEnablingSoftKeys();
					}
					else {
						// Declining only resets the caption and its copy in column 1 of
						// currentDataSet's first row.
						b_remove.Text = "Remove";
						currentDataSet.Tables[0].Rows[0][1] = "Remove";
					}
				}
			}
			catch (Exception x) {
				string e_msg = x.Message;
				b_remove.Text = "Remove";
				currentDataSet.Tables[0].Rows[0][1] = "Remove";
			}
		}
		

        private void HandleEventOtherMSSchedEnableOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            // Tag is read as comma-separated text whose second part converts to Int16 and whose
            // third part is a name, e.g. "x,3,chkEnable"; a non-numeric second part makes
            // Convert.ToInt16 throw.
            string[] control_id = chk.Tag.ToString().Split(',');
            short ctrltag = Convert.ToInt16(control_id[1]);

            string ctrlname = control_id[2];
            // The write-back happens only for a non-negative tag number and a non-empty name, and
            // never while ChangingRow is true.
            if (ctrltag >= 0 && ctrlname.Length > 0 && !tpgeMLatOtherMSSchedule.ChangingRow)
            {
                // WriteValue pushes the Checked value to the bound source at once, and
                // AcceptChanges then marks every pending change in currentDataSet as unchanged.
                chk.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Same guarded write-back as the enable handler, for the power control's Value, with no
        /// check against the other intervals.
        /// </summary>
        private void HandleEventOtherMSSchedPowerSquitterOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit numEntry = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] control_id = numEntry.Tag.ToString().Split(',');
            short ctrltag = Convert.ToInt16(control_id[1]);

            string ctrlname = control_id[2];
            if (ctrltag >= 0 && ctrlname.Length > 0 && !tpgeMLatOtherMSSchedule.ChangingRow)
            {
                numEntry.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Same guarded write-back for the rate control's Value, again without comparing it to
        /// other intervals.
        /// </summary>
        private void HandleEventOtherMSSchedRateOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit numEntry = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] control_id = numEntry.Tag.ToString().Split(',');
            short ctrltag = Convert.ToInt16(control_id[1]);

            string ctrlname = control_id[2];
            if (ctrltag >= 0 && ctrlname.Length > 0 && !tpgeMLatOtherMSSchedule.ChangingRow)
            {
                numEntry.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }        
        }

        /// <summary>
        /// Accepts a new start only when it is below the current stop and inside the gap left by
        /// the neighbouring intervals, then copies it into grid column 1 and the binding; a
        /// rejected value is reported and the control is put back.
        /// </summary>
        private void HandleEventOtherMSSchedStartOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit numEntry = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] control_id = numEntry.Tag.ToString().Split(',');
            short ctrltag = Convert.ToInt16(control_id[1]);
            string ctrlname = control_id[2];

            double computedValue = 0;
            double prevValue = 0;
            bool flagUpdate = false;

            if (ctrltag >= 0 && ctrlname.Length > 0 && !tpgeMLatOtherMSSchedule.ChangingRow && tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow != null)
            {
                // Column 4 of the page row, the field the stop handler restores from grid column
                // 2, bounds the new start; a start equal to or above it fails.
                prevValue = Convert.ToDouble(tpgeMLatOtherMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][4]);
                // Validation from (new time)>(prev interval time) and (new time)<(stop time)
                if (numEntry.Value < prevValue)
                {
                    if (tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow.Index > 0)
                    {
                        // For a later row, computedValue and prevValue switch to the previous
                        // row's start and stop, and the new start must exceed both.
                        computedValue = Convert.ToDouble(tpgeMLatOtherMSSchedule.dgdSchedule[1, tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow.Index - 1].Value, CultureInfo.InvariantCulture);
                        prevValue = Convert.ToDouble(tpgeMLatOtherMSSchedule.dgdSchedule[2, tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow.Index - 1].Value, CultureInfo.InvariantCulture);
                        if (tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow.Index < tpgeMLatOtherMSSchedule.dgdSchedule.Rows.Count - 1)
                        {
                            // Current Row we are changing, next row is indexed + 1, unless this is a last item listed;
                            double nextStopValue = Convert.ToDouble(tpgeMLatOtherMSSchedule.dgdSchedule[1, tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow.Index + 1].Value, CultureInfo.InvariantCulture);
                            // nextStopValue holds the next row's start from column 1. Example:
                            // rows 0.0-10.0, 10.1-20.0, 20.1-30.0 with row 1 current and column 4
                            // at 20.0: 15.0 passes (above 10.0 and 0.0, below 20.1), while 9.0
                            // fails for not exceeding the previous stop 10.0.
                            if ((numEntry.Value > prevValue) && (numEntry.Value > computedValue) && (numEntry.Value < nextStopValue))
                            {
                                flagUpdate = true;
                            }

                        }
                        else if ((numEntry.Value > computedValue) && (numEntry.Value > prevValue))
                        {
                            flagUpdate = true;
                        }
                    }
                    else
                    {
                        // The first row has no predecessor, so any start below the stop passes.
                        flagUpdate = true;
                    }

                }
                if (flagUpdate)
                {
                    // The accepted start is stored in the grid as F1 invariant text, the form
                    // UpdateIntruderOtherMSSchedule parses back.
                    tpgeMLatOtherMSSchedule.dgdSchedule[1, tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow.Index].Value = numEntry.Value.ToString("F1", CultureInfo.InvariantCulture);
                    numEntry.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                else
                {
                    MessageBox.Show("Invalid Value.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // The control and column 3 of the page row are restored from grid column 1, so
                    // they agree with the last accepted start.
                    numEntry.Value = Convert.ToDouble(tpgeMLatOtherMSSchedule.dgdSchedule[1, tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture);
                    tpgeMLatOtherMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][3] = Convert.ToDouble(tpgeMLatOtherMSSchedule.dgdSchedule[1, tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture);
                    currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Accepts a new stop only when it is above the current start and fits between the previous
        /// interval and the next one, then copies it into grid column 2 and the binding; a rejected
        /// value is reported and the control is put back.
        /// </summary>
        private void HandleEventOtherMSSchedStopOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit numEntry = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] control_id = numEntry.Tag.ToString().Split(',');
            short ctrltag = Convert.ToInt16(control_id[1]);
            string ctrlname = control_id[2];

            double computedValue = 0;
            double prevValue = 0;
            bool flagUpdate = false;

            if (ctrltag >= 0 && ctrlname.Length > 0 && !tpgeMLatOtherMSSchedule.ChangingRow && tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow != null)
            {
                // Column 3 of the page row serves as the current start; a stop equal to or below
                // it fails.
                prevValue = Convert.ToDouble(tpgeMLatOtherMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][3]);
                if (numEntry.Value > prevValue)
                {
                    if (tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow.Index > 0)
                    {
                        // For a later row, computedValue is the previous stop and prevValue the
                        // previous start; nextIndexValue and nextStartValue below come from
                        // columns 1 and 2 of the next row, that is its start and its stop.
                        computedValue = Convert.ToDouble(tpgeMLatOtherMSSchedule.dgdSchedule[2, tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow.Index - 1].Value, CultureInfo.InvariantCulture);
                        prevValue = Convert.ToDouble(tpgeMLatOtherMSSchedule.dgdSchedule[1, tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow.Index - 1].Value, CultureInfo.InvariantCulture);
                        if (tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow.Index < tpgeMLatOtherMSSchedule.dgdSchedule.Rows.Count - 1)
                        {
                            double nextStartValue = Convert.ToDouble(tpgeMLatOtherMSSchedule.dgdSchedule[2, tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow.Index + 1].Value, CultureInfo.InvariantCulture);
                            double nextIndexValue = Convert.ToDouble(tpgeMLatOtherMSSchedule.dgdSchedule[1, tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow.Index + 1].Value, CultureInfo.InvariantCulture);
                            // Value must, be also less than the quantities of the next index;
                            if ((numEntry.Value < nextIndexValue) && (numEntry.Value > computedValue) && (numEntry.Value < nextStartValue))
                            {
                                // Example: rows 0.0-10.0, 10.1-20.0, 20.1-30.0 with row 1 current:
                                // 19.5 passes (below 20.1 and 30.0, above 10.0), while 25.0 fails
                                // for passing the next start 20.1.
                                flagUpdate = true;
                            }
                        }
                        else if (numEntry.Value > prevValue)
                        {
                            // The last row only needs to stop after the previous row's start
                            // besides the current start.
                            flagUpdate = true;
                        }
                    }
                    else
                    {
                        // If only 1 item is listed, we let it raise up; when more items exist, schedule stopping time must observe next interval StartTime;
                        if (tpgeMLatOtherMSSchedule.dgdSchedule.Rows.Count > 1)
                        {
                            double nextStartValue = Convert.ToDouble(tpgeMLatOtherMSSchedule.dgdSchedule[1, tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow.Index + 1].Value, CultureInfo.InvariantCulture);
                            // Example: a first row 0.0-10.0 followed by a row starting at 10.1
                            // accepts a stop of 10.0 but rejects 10.5.
                            if (numEntry.Value < nextStartValue)
                            {
                                flagUpdate = true;
                            }
                        }
                        else
                        {
                            flagUpdate = true;
                        }
                    }
                }
                if (flagUpdate)
                {
                    // The grid keeps the accepted stop with one decimal, e.g. 19.54 is stored as
                    // "19.5".
                    tpgeMLatOtherMSSchedule.dgdSchedule[2, tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow.Index].Value = numEntry.Value.ToString("F1", CultureInfo.InvariantCulture);
                    numEntry.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();
                }
                else
                {
                    MessageBox.Show("Invalid Value.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Rejection puts the control and column 4 of the page row back to the stop
                    // still held in grid column 2.
                    numEntry.Value = Convert.ToDouble(tpgeMLatOtherMSSchedule.dgdSchedule[2, tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture);
                    tpgeMLatOtherMSSchedule.dataSetMSSchedule.Tables[0].Rows[0][4] = Convert.ToDouble(tpgeMLatOtherMSSchedule.dgdSchedule[2, tpgeMLatOtherMSSchedule.dgdSchedule.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture);
                    currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Only casts the sender; entering a row changes nothing here.
        /// </summary>
        private void HandleEventOtherMSScheduleOnRowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgvSchedule = (DataGridView)sender;
        }

        /// <summary>
        /// A double-click in the grid takes no action.
        /// </summary>
        private void HandleEventOtherMSScheduleOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

		/// <summary>
		/// Matches the MLAT UAT ADSB uplink messages out of the intruder numbers, all three uplink messages are sharing the same user-control
		/// ( Enable, Rate, Timing Pattern (Xpdr Message) ). Those are the only ones items from the user-control which may change;
		/// </summary>
		private void UpdateMLatUATADSBMessage() {
			// The intruder type starts as ALL_TYPE and changes only when the combo text equals an
			// eIType name; with no selection or another name, ALL_TYPE is used.
			eIType intruderType = eIType.ALL_TYPE;
			this.Cursor = Cursors.WaitCursor;
			if (tcasIntruder.cboType.SelectedItem != null)
			{
				if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeof(eIType), eIType.POS_TYPE))
				{
					intruderType = eIType.POS_TYPE;
				}
				if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeof(eIType), eIType.ALL_TYPE))
				{
					intruderType = eIType.ALL_TYPE;
				}
			}
			// The same type is passed to GetINumber and to the message query, so both look the
			// intruder up under one type.
			short intruderNumber = currentScenario.GetINumber(intruderType, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
			// The query runs again for every grid row, so each pass sees the message rows as left
			// by the previous edit.
			for (int squitter = 0; squitter < tpgeMLatUATADSB.dgdSquitter.Rows.Count; squitter++)
            {
					// The grid lists the intruder's messages in the order of this query, so grid
					// row n edits the n-th matching message.
					DataRow[] messageAddPrefix = currentScenario.GetUATADSBFromIntruder(
						"INumber = " + intruderNumber.ToString(),
						intruderType);
					// Grid rows beyond the number of messages returned are skipped.
					if (messageAddPrefix.Length > squitter)
					{
						// BeginEdit and EndEdit group the column writes into one edit of the row.
						// Column 5 takes the text of grid column 2, and column 4 the result of
						// mytools.GetBytes over mytools.GetBinFormat of that same text and its
						// length, so both columns come from one cell.
						messageAddPrefix[squitter].BeginEdit();
						// User-control of the datagridview we are adding only changes the ADDPrefix;
						messageAddPrefix[squitter][5] = tpgeMLatUATADSB.dgdSquitter[2, squitter].Value.ToString();

						// Additional set of conditions to update data format inside tables;
						messageAddPrefix[squitter][4] = (mytools.GetBytes(mytools.GetBinFormat(tpgeMLatUATADSB.dgdSquitter[2, squitter].Value.ToString(), tpgeMLatUATADSB.dgdSquitter[2, squitter].Value.ToString().Length)));
						// Column 6 takes the text of grid column 5.
						messageAddPrefix[squitter][6] = tpgeMLatUATADSB.dgdSquitter[5, squitter].Value.ToString();
						messageAddPrefix[squitter].EndEdit();
					}
			}
			this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

	}
}
