/*
 * Handles edits on the double-interrogator page (tpgeXPDRDBLInterr) for its numeric fields, check
 * boxes, mask combo, save button and transmitter grid. Most handlers split the sender's Tag on
 * commas, read a number from part 1 and a field name from part 2, and act only when the number is
 * non-negative, the name is non-empty and, in most cases, the page is not loading. They push the
 * control value into its binding, call AcceptChanges on currentDataSet, and then refresh pulse
 * schema through DBLInterr_UpdatePulseSchema or tpgeXPDRSDX.UpdateITable. That refresh happens
 * only while the grid has a current row, no row change is under way and the relevant cell is not
 * null. Several handlers also copy the new value to the SDX and transponder pages or to the
 * generator settings.
 */
using System;
using System.IO;
using System.Windows.Forms;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using SoltaVel;
using AlvaLor;
using TPGEUtilities;
using CYVIDOR;

namespace PelsaDex
{
	public partial class frmTMain
	{

	#region XPDR DBL INTERROGATOR
	/// <summary>
	/// Power edit: commits the value, then rebuilds the six-slot generator power array from grid
	/// rows 0 and 1 and refreshes the schema for the current row.
	/// </summary>
	private void HandleEventXPDRDBLInterrPowerOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
	{
		NumericEdit ctrl = (NumericEdit)sender;
		// The Tag needs at least three comma-separated parts. For example, "a,2,Power" gives
		// interr 2 and fieldname "Power". A non-numeric second part makes Convert.ToInt16 throw.
		string[] words = ctrl.Tag.ToString().Split(',');
		int interr = System.Convert.ToInt16(words[1]);

		string fieldname = words[2];

		// update schema always but if it is static controls, also update column in gridview - start
		if (interr >= 0 && fieldname.Length > 0 && tpgeXPDRDBLInterr.LoadingPage == false)
		{
			// Writes the control value through its "Value" binding first, so the dataset row holds
			// the new number before AcceptChanges marks the edits as accepted.
			ctrl.DataBindings["Value"].WriteValue();

			currentDataSet.AcceptChanges();

			// Rows 0 and 1 are both read below, hence the minimum of two rows. changingRow keeps a
			// row switch from being handled as a user edit.
			if (tpgeXPDRDBLInterr.dgdTransmitter.Rows.Count >= 2 && tpgeXPDRDBLInterr.changingRow == false)
			{
				// PMode AA, *A, *B, **
				double[] p0p1 = new double[] {
					mytools.IgnoredPowerLevel,
					double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.Power, 0].Value.ToString(), out double ptemp1) ? ptemp1 : tpgeXPDRDBLInterr.numPower.Range.Minimum,
					mytools.IgnoredPowerLevel,
					double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.Power, 1].Value.ToString(), out double ptemp2) ? ptemp2 : tpgeXPDRDBLInterr.numPower.Range.Minimum,
					mytools.IgnoredPowerLevel,
					mytools.IgnoredPowerLevel
				};
				// Only slots 1 and 3 carry real levels, taken from grid rows 0 and 1. A cell that
				// does not parse falls back to numPower's range minimum. The PMode index falls
				// back to 0 when nothing is selected.
				SetXPDRGensPower(p0p1, tpgeXPDRDBLInterr.cboPMode.SelectedItem != null && tpgeXPDRDBLInterr.cboPMode.SelectedIndex >= 0 ? tpgeXPDRDBLInterr.cboPMode.SelectedIndex : 0);

				// Only the row rowIntIvaChnGndxA mirrors its power onto the SDX page as
				// interference power.
				if (tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index == (int)eXPDRDBLInterrDgdRowIndex.rowIntIvaChnGndxA)
				{
					tpgeXPDRSDX.SetInterferencePower(ctrl.Value);
				}

				// Power deviation limits are recomputed for whichever row is current, using the
				// value just entered.
				tpgeXPDRDBLInterr.SetPowerDevRange(tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index, ctrl.Value);
			}

			// ChangingPowerRange is also checked here, so an update made while the power range is
			// being adjusted does not trigger a schema refresh.
			if (tpgeXPDRSDX.ITable.Count > 0 && tpgeXPDRDBLInterr.changingRow == false && tpgeXPDRDBLInterr.ChangingPowerRange == false
				&& tpgeXPDRDBLInterr.dgdTransmitter.Rows.Count > 0 && tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow != null && tpgeXPDRDBLInterr.dgdTransmitter.Rows[tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index].Cells[(int)eXPDRDBLInterrGridCols.Power].Value != null)
			{
				// For row rowIntIvaChnGndxA the Power update is passed false and a second
				// InterferencePower update is passed true. Every other row gets one Power update
				// passed true, so the last call in each path is the one given true.
				DBLInterr_UpdatePulseSchema(tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index, eXPDRSDXEditableFields.Power, tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index == (int)eXPDRDBLInterrDgdRowIndex.rowIntIvaChnGndxA ? false : true);
				if (tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index == (int)eXPDRDBLInterrDgdRowIndex.rowIntIvaChnGndxA) DBLInterr_UpdatePulseSchema(tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index, eXPDRSDXEditableFields.InterferencePower, true);
			}
		}
	}

	/// <summary>
	/// PRF edit: commits the value, retunes the periodic query rate when the current row is
	/// synchronized, and refreshes the schema for the current row.
	/// </summary>
	private void HandleEventXPDRDBLInterrPRFOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
	{
		NumericEdit ctrl = (NumericEdit)sender;
		string[] words = ctrl.Tag.ToString().Split(',');
		int interr = System.Convert.ToInt16(words[1]);

		string fieldname = words[2];

		// update schema always but if it is static controls, also update column in gridview - start
		if (interr >= 0 && fieldname.Length > 0 && tpgeXPDRDBLInterr.LoadingPage == false)
		{
			ctrl.DataBindings["Value"].WriteValue();

			currentDataSet.AcceptChanges();

			if (tpgeXPDRDBLInterr.changingRow == false && tpgeXPDRDBLInterr.dgdTransmitter.Rows.Count > 0 && tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow != null
				&& tpgeXPDRDBLInterr.dgdTransmitter.Rows[tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index].Cells[(int)eXPDRDBLInterrGridCols.PRF].Value != null)
			{
				// if reply mode is RF -  start
				bool.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.Synchronized, tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index].Value.ToString(), out bool tempset);
				// The Synchronized cell text is parsed as a bool. Text that does not parse leaves
				// tempset false, so the query rate stays unchanged.
				bool chkPercentRF = tempset ? true : false;
				if (chkPercentRF == true)
				{
					// The periodic query rate is derived from the new PRF by
					// PercentReplyTimerInterval.
					tpgeXPDRSDX.PeriodicQueriesRate = tpgeXPDRSDX.PercentReplyTimerInterval(ctrl.Value);
				}
				// if reply mode is RF -  end

				if (tpgeXPDRSDX.ITable.Count > 0)
				{
					DBLInterr_UpdatePulseSchema(tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index, eXPDRSDXEditableFields.PRF, true);
				}
			}
		}
	}

	/// <summary>
	/// Pulse width edit: commits the value and refreshes the current row's schema once that row's
	/// Width cell holds a value.
	/// </summary>
	private void HandleEventXPDRDBLInterrPulseOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
	{
		NumericEdit ctrl = (NumericEdit)sender;
		string[] words = ctrl.Tag.ToString().Split(',');
		int interr = System.Convert.ToInt16(words[1]);

		string fieldname = words[2];

		// update schema always but if it is static controls, also update column in gridview - start
		if (interr >= 0 && fieldname.Length > 0 && tpgeXPDRDBLInterr.LoadingPage == false)
		{
			ctrl.DataBindings["Value"].WriteValue();

			currentDataSet.AcceptChanges();

			if (tpgeXPDRSDX.ITable.Count > 0 && tpgeXPDRDBLInterr.changingRow == false && tpgeXPDRDBLInterr.dgdTransmitter.Rows.Count > 0 && tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow != null
				 && tpgeXPDRDBLInterr.dgdTransmitter.Rows[tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index].Cells[(int)eXPDRDBLInterrGridCols.Width].Value != null)
			{
				DBLInterr_UpdatePulseSchema(tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index, eXPDRSDXEditableFields.Power, true);
			}
		}
	}

	/// <summary>
	/// The button's caption doubles as its state. The save dialog opens only when the caption
	/// contains "Saving", and the caption goes back to "Save" afterwards.
	/// </summary>
	private void HandleEventXPDRDBLInterrSaveOnTextChanged(object sender, EventArgs e)
	{		
		Button ctrl = (Button)sender;
		this.Cursor = Cursors.WaitCursor;
		// Saving is unsimilar from SaveData method that is being invoke from Data Helper class, unsimilar infile and filepath and multiple write
		// Use the following Save file feature for the Interrogator
		try
		{			
			if (ctrl.Text.ToString().Contains("Saving"))
			{
				// The action and the ".CSV" extension tell ExplorerStyleViewer_Open which save
				// routine to run and which file type to offer.
				eLoadSaveActions action = eLoadSaveActions.SaveXPDRDBLTest;
				ExplorerStyleViewer_Open(sender, "Save File As", action, ".CSV");

				ctrl.Text = "Save";
				// Column 6 of the first row in the first table holds the caption as well, so it is
				// reset with the button to keep the two in step.
				currentDataSet.Tables[0].Rows[0][6] = "Save";
			}
		}
		catch (System.Exception ex)
		{
			ex.GetType();
			// On any exception the caption is reset the same way, so the button does not stay in
			// its "Saving" state.
			ctrl.Text = "Save";
			currentDataSet.Tables[0].Rows[0][6] = "Save";
		}

		// Runs after both the success and the failure path. It restores the hand cursor when touch
		// controls are active, otherwise the default cursor.
		this.Cursor = ActivatedTouchCtrls == true ? Cursors.Hand : Cursors.Default;
	}

	/// <summary>
	/// Sync check box: writes Checked through its binding and refreshes the current row's schema
	/// once the Sync cell has a value.
	/// </summary>
	private void HandleEventXPDRDBLInterrSyncOnCheckedChanged(object sender, EventArgs e)
	{
		CheckBox ctrl = (CheckBox)sender;
		string[] words = ctrl.Tag.ToString().Split(',');
		int interr = System.Convert.ToInt16(words[1]);

		string fieldname = words[2];

		// update schema always but if it is static controls, also update column in gridview - start
		if (interr >= 0 && fieldname.Length > 0 && tpgeXPDRDBLInterr.LoadingPage == false)
		{
			ctrl.DataBindings["Checked"].WriteValue();

			currentDataSet.AcceptChanges();

			if (tpgeXPDRSDX.ITable.Count > 0 && tpgeXPDRDBLInterr.changingRow == false && tpgeXPDRDBLInterr.dgdTransmitter.Rows.Count > 0 && tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow != null
				&& tpgeXPDRDBLInterr.dgdTransmitter.Rows[tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index].Cells[(int)eXPDRDBLInterrGridCols.Sync].Value != null)
			{
				DBLInterr_UpdatePulseSchema(tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index, eXPDRSDXEditableFields.Power, true);
			}
		}
	}
	#endregion



	#region XPDR INTERROGATOR Elements
	/// <summary>
	/// AA interval edit: only stores and commits the value, with no schema refresh.
	/// </summary>
	private void HandleEventXPDRDBLInterrAAIntOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
	{
		NumericEdit ctrl = (NumericEdit)sender;
		string[] words = ctrl.Tag.ToString().Split(',');
		int interr = Convert.ToInt16(words[1]);

		string fieldname = words[2];

		// update schema always but if it is static controls, also update column in gridview - start
		if (interr >= 0 && fieldname.Length > 0 && tpgeXPDRDBLInterr.LoadingPage == false)
		{
			ctrl.DataBindings["Value"].WriteValue();

			currentDataSet.AcceptChanges();
		}
	}

	/// <summary>
	/// BDS edit: only stores and commits the value, with no schema refresh.
	/// </summary>
	private void HandleEventXPDRDBLInterrBDSOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
	{
		NumericEdit ctrl = (NumericEdit)sender;
		string[] words = ctrl.Tag.ToString().Split(',');
		int interr = Convert.ToInt16(words[1]);

		string fieldname = words[2];

		// update schema always but if it is static controls, also update column in gridview - start
		if (interr >= 0 && fieldname.Length > 0 && tpgeXPDRDBLInterr.LoadingPage == false)
		{
			ctrl.DataBindings["Value"].WriteValue();

			currentDataSet.AcceptChanges();
		}
	}

	/// <summary>
	/// Element check box: writes nothing to the dataset and only re-evaluates which soft keys are
	/// enabled.
	/// </summary>
	private void HandleEventXPDRDBLInterrElemEnhaOnCheckedChanged(object sender, EventArgs e)
	{
		CheckBox ctrl = (CheckBox)sender;
		string[] words = ctrl.Tag.ToString().Split(',');
		int interr = Convert.ToInt16(words[1]);

		string fieldname = words[2];

		if (interr >= 0 && fieldname.Length > 0 && tpgeXPDRDBLInterr.LoadingPage == false)
		{
			ProceedThruCollectionForEnablingSoftKeys();
		}
	}

	/// <summary>
	/// IIS edit: only stores and commits the value, with no schema refresh.
	/// </summary>
	private void HandleEventXPDRDBLInterrIISOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
	{
		NumericEdit ctrl = (NumericEdit)sender;
		string[] words = ctrl.Tag.ToString().Split(',');
		int interr = Convert.ToInt16(words[1]);

		string fieldname = words[2];

		// update schema always but if it is static controls, also update column in gridview - start
		if (interr >= 0 && fieldname.Length > 0 && tpgeXPDRDBLInterr.LoadingPage == false)
		{
			ctrl.DataBindings["Value"].WriteValue();

			currentDataSet.AcceptChanges();
		}
	}
	#endregion



	#region XPDR INTERROGATOR STATIC
	/// <summary>
	/// Mask selection: takes its follow-up action from tpgeXPDRDBLInterr.actionEvent rather than
	/// from the selected item.
	/// </summary>
	private void HandleEventXPDRDBLInterrMaskOnSelectedIndexChanged(object sender, EventArgs e)
	{
		ComboBox ctrl = (ComboBox)sender;
		string[] words = ctrl.Tag.ToString().Split(',');
		int interr = System.Convert.ToInt16(words[1]);

		string fieldname = words[2];

		// update schema always but if it is static controls, also update column in gridview - start
		if (interr >= 0 && fieldname.Length > 0 && tpgeXPDRDBLInterr.LoadingPage == false)
		{
			switch (tpgeXPDRDBLInterr.actionEvent)
			{
				// byPassAndExecute refreshes the split button options immediately.
				// ReadCheckAndExecute only sets AuthorizedRefreshPages, and any other value does
				// nothing.
				case eActionEvent.byPassAndExecute:
					{
						RefreshSplitCollectionButtonOptionsInPages(true);
						break;
					}
				case eActionEvent.ReadCheckAndExecute:
					{
						AuthorizedRefreshPages = true;
						break;
					}
			}

			// Resets actionEvent to None so that the next selection change does not repeat the
			// same action.
			tpgeXPDRDBLInterr.actionEvent = eActionEvent.None;
		}
	}

	/// <summary>
	/// Capture check box: unlike most handlers it has no LoadingPage guard, so it also runs while
	/// the page is loading.
	/// </summary>
	private void HandleEventXPDRDBLInterrCaptureOnCheckedChanged(object sender, EventArgs e)
	{
		CheckBox ctrl = (CheckBox)sender;
		string[] words = ctrl.Tag.ToString().Split(',');
		int interr = System.Convert.ToInt16(words[1]);

		string fieldname = words[2];

		// update schema always but if it is static controls, also update column in gridview - start
		if (interr >= 0 && fieldname.Length > 0)
		{
			IsDataLogging = ctrl.Checked;
			// Convert.ToByte maps true to 1 and false to 0 before the receiver on/off setting is
			// sent to the kernel.
			FromUIToKernel.ReceiverSettings_RcvdOnOff(System.Convert.ToByte(ctrl.Checked));
            // When the Checked binding is active it is written through. Otherwise the Capture
            // column of row 0 in the Display table is set directly.
            if (ctrl.DataBindings["Checked"].IsBinding) ctrl.DataBindings["Checked"].WriteValue(); else tpgeXPDRDBLInterr.dataSetDblInterr.Tables[(int)eXPDRDBLInterrDataSetTables.Display].Rows[0][(int)eXPDRDBLInterrDisplayTableCols.Capture] = ctrl.Checked;
			currentDataSet.AcceptChanges();
		}
	}

	/// <summary>
	/// Delay edit: commits the value and refreshes the delay or spacing schema.
	/// </summary>
	private void HandleEventXPDRDBLInterrDelayOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
	{
		NumericEdit ctrl = (NumericEdit)sender;
		string[] words = ctrl.Tag.ToString().Split(',');
		int interr = System.Convert.ToInt16(words[1]);

		string fieldname = words[2];

		// update schema always but if it is static controls, also update column in gridview - start
		if (interr >= 0 && fieldname.Length > 0 && tpgeXPDRDBLInterr.LoadingPage == false)
		{
			ctrl.DataBindings["Value"].WriteValue();

			currentDataSet.AcceptChanges();

			if (tpgeXPDRSDX.ITable.Count > 0 && tpgeXPDRDBLInterr.changingRow == false && tpgeXPDRDBLInterr.dgdTransmitter.Rows.Count > 0 && tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow != null
				 && tpgeXPDRDBLInterr.dgdTransmitter.Rows[tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index].Cells[(int)eXPDRDBLInterrGridCols.Delay].Value != null)
			{
				// A delay change on row rowIntIvaChnGndxA also refreshes the row after it, with
				// the second call passed true. Any other row refreshes only itself.
				if (tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index == (int)eXPDRDBLInterrDgdRowIndex.rowIntIvaChnGndxA)
				{
					DBLInterr_UpdatePulseSchema(tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index, eXPDRSDXEditableFields.DelaySpacing, false);
					DBLInterr_UpdatePulseSchema(tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index + 1, eXPDRSDXEditableFields.DelaySpacing, true);
				}
				else
				{
					DBLInterr_UpdatePulseSchema(tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index, eXPDRSDXEditableFields.DelaySpacing, true);
				}
			}
		}
	}

	/// <summary>
	/// Double spacing edit: the refresh always targets row 0 and the row after rowIntIvaChnGndxA,
	/// whichever row is current.
	/// </summary>
	private void HandleEventXPDRDBLInterrDBLSpacingOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
	{
		NumericEdit ctrl = (NumericEdit)sender;
		string[] words = ctrl.Tag.ToString().Split(',');
		int interr = System.Convert.ToInt16(words[1]);

		string fieldname = words[2];

		// update schema always but if it is static controls, also update column in gridview - start
		if (interr >= 0 && fieldname.Length > 0 && tpgeXPDRDBLInterr.LoadingPage == false)
		{
			ctrl.DataBindings["Value"].WriteValue();

			currentDataSet.AcceptChanges();

			if (tpgeXPDRSDX.ITable.Count > 0 && tpgeXPDRDBLInterr.changingRow == false && tpgeXPDRDBLInterr.dgdTransmitter.Rows.Count > 0 && tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow != null
				 && tpgeXPDRDBLInterr.dgdTransmitter.Rows[tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index].Cells[(int)eXPDRDBLInterrGridCols.Delay].Value != null)
			{
				DBLInterr_UpdatePulseSchema(0, eXPDRSDXEditableFields.DelaySpacing, false);
				DBLInterr_UpdatePulseSchema((int)eXPDRDBLInterrDgdRowIndex.rowIntIvaChnGndxA + 1, eXPDRSDXEditableFields.DelaySpacing, true);
			}
		}
	}
	#endregion



	#region XPDR INTERROGATOR
	/// <summary>
	/// Split button options are refreshed on every row entry. The row's values are loaded into the
	/// edit controls only when the page is not loading.
	/// </summary>
	private void HandleEventXPDRDBLInterrTransmitterOnRowEnter(object sender, DataGridViewCellEventArgs e)
	{
		RefreshSplitCollectionButtonOptionsInPages(true);

		if (tpgeXPDRDBLInterr.LoadingPage == false) tpgeXPDRDBLInterr.SetControlsRowEnter(e.RowIndex);
	}
	#endregion



	#region XPDR INTERROGATOR MPS
	/// <summary>
	/// Interlaced check box: applies the same actionEvent handling as the mask combo, then pushes
	/// ModeOfOperation to every element.
	/// </summary>
	private void HandleEventXPDRDBLInterlacedOnCheckedChanged(object sender, EventArgs e)
	{
		CheckBox ctrl = (CheckBox)sender;
		string[] words = ctrl.Tag.ToString().Split(',');
		int interr = System.Convert.ToInt16(words[1]);

		string fieldname = words[2];

		// update schema always but if it is static controls, also update column in gridview - start
		if (interr >= 0 && fieldname.Length > 0 && tpgeXPDRDBLInterr.LoadingPage == false)
		{
			switch (tpgeXPDRDBLInterr.actionEvent)
			{
				case eActionEvent.byPassAndExecute:
					{
						RefreshSplitCollectionButtonOptionsInPages(true);
						break;
					}
				case eActionEvent.ReadCheckAndExecute:
					{
						AuthorizedRefreshPages = true;
						break;
					}
			}

			tpgeXPDRDBLInterr.actionEvent = eActionEvent.None;

			if (tpgeXPDRSDX.ITable.Count > 0 && tpgeXPDRDBLInterr.changingRow == false && tpgeXPDRDBLInterr.dgdTransmitter.Rows.Count > 0 && tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow != null
				&& tpgeXPDRDBLInterr.dgdTransmitter.Rows[tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index].Cells[(int)eXPDRDBLInterrGridCols.Mode].Value != null)
			{
				// The schema pushed to every element is built from row rowIntIvaChnGndxA.
				tpgeXPDRSDX.UpdateITable(mytools.ForEachElement, eXPDRSDXEditableFields.ModeOfOperation, true, tpgeXPDRDBLInterr.GetSingleInterrSchema((int)eXPDRDBLInterrDgdRowIndex.rowIntIvaChnGndxA));
			}
		}
	}

	/// <summary>
	/// Ratio edit: also requires the control to be visible, so a hidden ratio field never writes to
	/// the dataset.
	/// </summary>
	private void HandleEventXPDRDBLIRatioOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
	{
		NumericEdit ctrl = (NumericEdit)sender;
		string[] words = ctrl.Tag.ToString().Split(',');
		int interr = System.Convert.ToInt16(words[1]);

		string fieldname = words[2];

		// update schema always but if it is static controls, also update column in gridview - start
		if (interr >= 0 && fieldname.Length > 0 && tpgeXPDRDBLInterr.LoadingPage == false && ctrl.Visible == true)
		{
			ctrl.DataBindings["Value"].WriteValue();

			currentDataSet.AcceptChanges();

			if (tpgeXPDRSDX.ITable.Count > 0 && tpgeXPDRDBLInterr.changingRow == false && tpgeXPDRDBLInterr.dgdTransmitter.Rows.Count > 0 && tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow != null
				 && tpgeXPDRDBLInterr.dgdTransmitter.Rows[tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index].Cells[(int)eXPDRDBLInterrGridCols.Mode].Value != null)
			{
				// The ratio is pushed to every element, using the schema built from row
				// rowIntIvaChnGndxB.
				tpgeXPDRSDX.UpdateITable(mytools.ForEachElement, eXPDRSDXEditableFields.IntToSuppRatio, true, tpgeXPDRDBLInterr.GetSingleInterrSchema((int)eXPDRDBLInterrDgdRowIndex.rowIntIvaChnGndxB));
			}
		}
	}

	/// <summary>
	/// Frequency edit: commits the value, mirrors it to the SDX and transponder pages, and
	/// refreshes generator frequencies and the schema.
	/// </summary>
	private void HandleEventXPDRDBLFreqOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
	{
		NumericEdit ctrl = (NumericEdit)sender;
		string[] words = ctrl.Tag.ToString().Split(',');
		int interr = Convert.ToInt16(words[1]);

		string fieldname = words[2];

		// update schema always but if it is static controls, also update column in gridview - start
		if (interr >= 0 && fieldname.Length > 0 && tpgeXPDRDBLInterr.LoadingPage == false)
		{
			ctrl.DataBindings["Value"].WriteValue();			

			currentDataSet.AcceptChanges();

			if (tpgeXPDRDBLInterr.dgdTransmitter.Rows.Count >= 2)
			{
				if (tpgeXPDRDBLInterr.changingRow == false && tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index == (int)eXPDRDBLInterrDgdRowIndex.rowIntIvaChnGndxA)
				{
					// Only row rowIntIvaChnGndxA mirrors its frequency onto the SDX page.
					tpgeXPDRSDX.numFreq.Value = ctrl.Value;
				}

				if (tpgeXPDRDBLInterr.changingRow == false) {
					// Row rowIntIvaChnGndxA sets "Gen A" and "Gen B", and any other row sets "Gen
					// C" and "Gen D". Both generators of the pair get the same value.
					tpgeTransponder.SetFrequency(tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index == (int)eXPDRDBLInterrDgdRowIndex.rowIntIvaChnGndxA ? "Gen A" : "Gen C", ctrl.Value);
					tpgeTransponder.SetFrequency(tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index == (int)eXPDRDBLInterrDgdRowIndex.rowIntIvaChnGndxA ? "Gen B" : "Gen D", ctrl.Value);
				}
			}


			if (tpgeXPDRSDX.ITable.Count > 0 && tpgeXPDRDBLInterr.changingRow == false && tpgeXPDRDBLInterr.dgdTransmitter.Rows.Count > 0 && tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow != null
				 && tpgeXPDRDBLInterr.dgdTransmitter.Rows[tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index].Cells[(int)eXPDRDBLInterrGridCols.Frequency].Value != null)
			{
				// Generator frequencies are reapplied first, then the schema is refreshed. For row
				// rowIntIvaChnGndxA a RandomJitteredPRF update follows, passed true.
				TTG7000_XPDRMode_GensFrequency();

				DBLInterr_UpdatePulseSchema(tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index, eXPDRSDXEditableFields.Power, tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index == (int)eXPDRDBLInterrDgdRowIndex.rowIntIvaChnGndxA ? false : true);
                if (tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index == (int)eXPDRDBLInterrDgdRowIndex.rowIntIvaChnGndxA) DBLInterr_UpdatePulseSchema(tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index, eXPDRSDXEditableFields.RandomJitteredPRF, true);
            }
		}
	}

	/// <summary>
	/// Grid cell edit: reads no Tag and reacts to a change in any cell, but refreshes the current
	/// row only when its Mode cell has a value.
	/// </summary>
	private void HandleEventXPDRDBLTransmitterOnCellValueChanged(object sender, DataGridViewCellEventArgs e)
	{
		if (tpgeXPDRSDX.ITable.Count > 0 && tpgeXPDRDBLInterr.changingRow == false && tpgeXPDRDBLInterr.dgdTransmitter.Rows.Count > 0 && tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow != null
			 && tpgeXPDRDBLInterr.dgdTransmitter.Rows[tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index].Cells[(int)eXPDRDBLInterrGridCols.Mode].Value != null)
		{
			DBLInterr_UpdatePulseSchema(tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index, eXPDRSDXEditableFields.Power, true);
		}
	}

	/// <summary>
	/// Synchronized check box: has no LoadingPage guard and recomputes the query rate from
	/// GetSyncPRF whether the box is checked or cleared.
	/// </summary>
	private void HandleEventXPDRDBLInterrSynchronizedOnCheckedChanged(object sender, EventArgs e)
	{
		CheckBox ctrl = (CheckBox)sender;
		string[] words = ctrl.Tag.ToString().Split(',');
		int interr = System.Convert.ToInt16(words[1]);

		string fieldname = words[2];

		// update schema always but if it is static controls, also update column in gridview - start
		if (interr >= 0 && fieldname.Length > 0)
		{
			ctrl.DataBindings["Checked"].WriteValue();

			currentDataSet.AcceptChanges();

			if (tpgeXPDRDBLInterr.changingRow == false && tpgeXPDRDBLInterr.dgdTransmitter.Rows.Count > 0 && tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow != null)
			{
				tpgeXPDRSDX.PeriodicQueriesRate = tpgeXPDRSDX.PercentReplyTimerInterval(tpgeXPDRDBLInterr.GetSyncPRF());

				if (tpgeXPDRSDX.ITable.Count > 0)
				{
					// Updates row 0 with false and the row after rowIntIvaChnGndxA with true,
					// whichever row is current.
					DBLInterr_UpdatePulseSchema(0, eXPDRSDXEditableFields.SynchronizedPulsingType, false);
					DBLInterr_UpdatePulseSchema((int)eXPDRDBLInterrDgdRowIndex.rowIntIvaChnGndxA + 1, eXPDRSDXEditableFields.SynchronizedPulsingType, true);
				}
			}
		}
	}
	#endregion
	}
}
