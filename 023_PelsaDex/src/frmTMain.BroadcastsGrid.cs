/*
 * Keeps an intruder's broadcast messages in step between the broadcasts grid, its detail editors
 * and the scenario data set. Scenario rows for broadcasts sit in table 11 for ICAO and table 12
 * for GICB, chosen by the name selected in the intruder type combo. UpdateIntruderBroadcasts
 * rebuilds the whole set from the grid, and UpdateBroadcastAP recomputes the current row's frame
 * after an edit to its RI or CC field. The Add and Remove buttons act through TextChanged: work
 * runs only while the text holds "Adding" or "Removing", and the text is then set back. The
 * numeric and check box handlers do nothing while tcasBroadcasts.ChangingRow is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using TPGEUtilities;
using DorbeVan;
using TPGEMessage;
using AlvaLor;
using GarneVik;
using SoltaVel;
using TPGEReedSol;
using TPGEExportData;

using System.Net.Sockets;

using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;


namespace PelsaDex {
	public partial class frmTMain : Form {
		/// <summary>
		/// Replaces every stored broadcast of the selected intruder with one new row per grid row.
		/// The old rows are removed first, so if the broadcast data set's table 2 is empty the
		/// intruder ends up with no broadcasts. When no type is selected, or the selection matches
		/// neither name, the ICAO defaults (table 11) are used.
		/// </summary>
		private void UpdateIntruderBroadcasts() {
			Type typeEnum = typeof(eIType);
			eIType iType = eIType.ICAO;
			int tableIndex = 11;
			short antennaPort;
			DataRow dRow = null;
			DataRow[] foundRows;

			this.Cursor = Cursors.WaitCursor;

			if (tcasIntruder.cboType.SelectedItem != null) {
				if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeEnum, eIType.GICB))
				{
					iType = eIType.GICB;
					tableIndex = 12;
				}
				if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeEnum, eIType.ICAO))
				{
					iType = eIType.ICAO;
					tableIndex = 11;
				}
			}
			// Removal goes by intruder number and type only, so rows of the other type are kept.
			foundRows = currentScenario.GetBroadcastsFromIntruder((int)tcasIntruder.numIntruder.Value, iType);
			if (foundRows.Length > 0) {
				for (int i=0;i<foundRows.Length;i++) {
					currentScenario.dataSetScenario.Tables[tableIndex].Rows.Remove(foundRows[i]);
				}
			}

			foundRows = tcasBroadcasts.dataSetBroadcast.Tables[2].Select();
			if (foundRows.Length > 0)
			{
				// Column 1 of the first row in table 2 is copied into column 3 of every new row.
				string mtotalisland = foundRows[0][1].ToString();

				for (int i = 0; i < tcasBroadcasts.dgdBroadcasts.Rows.Count; i++)
				{
					// The grid's column 11 gives the antenna port, which is needed to format the
					// binary data in column 8 before it is turned into bytes.
					antennaPort = Convert.ToInt16(tcasBroadcasts.dgdBroadcasts[11, i].Value.ToString());
					// Both cases fill the same columns from the same grid cells; only tableIndex,
					// chosen above, decides where the row goes. Columns 6 and 13 are not set and
					// keep the table's defaults.
					switch (iType)
					{
						case eIType.ICAO:
							dRow = currentScenario.dataSetScenario.Tables[tableIndex].NewRow();
							dRow[0] = (int)tcasIntruder.numIntruder.Value;
							dRow[1] = mytools.GetBytes(mytools.GetBinFormat(tcasBroadcasts.dgdBroadcasts[8, i].Value.ToString(), antennaPort));
							dRow[2] = tcasBroadcasts.dgdBroadcasts[8, i].Value.ToString();
							dRow[3] = mtotalisland;
							dRow[4] = Convert.ToInt16(tcasBroadcasts.dgdBroadcasts[10, i].Value.ToString());
							dRow[5] = antennaPort;
							dRow[7] = Convert.ToInt32(tcasBroadcasts.dgdBroadcasts[12, i].Value.ToString());
							dRow[8] = Convert.ToDouble(tcasBroadcasts.dgdBroadcasts[1, i].Value.ToString());
							dRow[9] = Convert.ToDouble(tcasBroadcasts.dgdBroadcasts[2, i].Value.ToString());
							// Any text in column 3 that contains "YES" in any letter case, such as
							// "Yes", is stored as true; anything else is stored as false.
							dRow[10] = (tcasBroadcasts.dgdBroadcasts[3, i].Value.ToString().ToUpper().Contains("YES")) ? true : false;
							dRow[11] = Convert.ToInt16(tcasBroadcasts.dgdBroadcasts[4, i].Value.ToString());
							dRow[12] = Convert.ToInt16(tcasBroadcasts.dgdBroadcasts[5, i].Value.ToString());
							dRow[14] = Convert.ToInt16(tcasBroadcasts.dgdBroadcasts[0, i].Value.ToString());
							currentScenario.dataSetScenario.Tables[tableIndex].Rows.Add(dRow);
							break;
						case eIType.GICB:
							dRow = currentScenario.dataSetScenario.Tables[tableIndex].NewRow();
							dRow[0] = (int)tcasIntruder.numIntruder.Value;
							dRow[1] = mytools.GetBytes(mytools.GetBinFormat(tcasBroadcasts.dgdBroadcasts[8, i].Value.ToString(), antennaPort));
							dRow[2] = tcasBroadcasts.dgdBroadcasts[8, i].Value.ToString();
							dRow[3] = mtotalisland;
							dRow[4] = Convert.ToInt16(tcasBroadcasts.dgdBroadcasts[10, i].Value.ToString());
							dRow[5] = antennaPort;
							dRow[7] = Convert.ToInt32(tcasBroadcasts.dgdBroadcasts[12, i].Value.ToString());
							dRow[8] = Convert.ToDouble(tcasBroadcasts.dgdBroadcasts[1, i].Value.ToString());
							dRow[9] = Convert.ToDouble(tcasBroadcasts.dgdBroadcasts[2, i].Value.ToString());
							dRow[10] = (tcasBroadcasts.dgdBroadcasts[3, i].Value.ToString().ToUpper().Contains("YES")) ? true : false;
							dRow[11] = Convert.ToInt16(tcasBroadcasts.dgdBroadcasts[4, i].Value.ToString());
							dRow[12] = Convert.ToInt16(tcasBroadcasts.dgdBroadcasts[5, i].Value.ToString());
							dRow[14] = Convert.ToInt16(tcasBroadcasts.dgdBroadcasts[0, i].Value.ToString());
							currentScenario.dataSetScenario.Tables[tableIndex].Rows.Add(dRow);
							break;
					}
				}
			}
			// The cursor goes back to the hand when touch controls are active and to the default
			// arrow otherwise.
			this.Cursor = ((ActivatedTouchCtrls)? Cursors.Hand : Cursors.Default);
		}
		/// <summary>
		/// Rebuilds the current grid row's frame so that its address, binary and hex columns match
		/// the RI and CC values in columns 4 and 5. Nothing happens when no row is current.
		/// </summary>
		private void UpdateBroadcastAP() {
			if (tcasBroadcasts.dgdBroadcasts.CurrentRow != null) {
				byte dfType = 0, mType = 0;
				string hexData = "";
				uint AA = 0;
				byte RI = Convert.ToByte(tcasBroadcasts.dgdBroadcasts[4, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value);
				byte CC = Convert.ToByte(tcasBroadcasts.dgdBroadcasts[5, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value);
				byte MType = Convert.ToByte(tcasBroadcasts.dgdBroadcasts[10, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value);
				byte MAntenna = Convert.ToByte(tcasBroadcasts.dgdBroadcasts[11, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value);
				short FS = Convert.ToInt16(tcasBroadcasts.dgdBroadcasts[12, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value);
				string binData = mytools.GetBinFormat(tcasBroadcasts.dgdBroadcasts[8, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value.ToString(), MAntenna);

				// The character at binary position 8 is replaced by RI and the one at position 13
				// by CC. For example, RI = 1 and CC = 0 put '1' at index 8 and '0' at index 13.
				binData = binData.Remove(8, 1).Insert(8, RI.ToString());
				binData = binData.Remove(13, 1).Insert(13, CC.ToString());
				// SplitFrameMessage returns the address, the binary string and the hex string
				// through its ref arguments, and the three writes below take their values from
				// them.
				mytools.SplitFrameMessage(0xFFFFFFu, (uint)mytools.OwnModeSAA, MType, MAntenna, mytools.GetHexFormat(binData), ref dfType, ref mType, ref hexData,ref AA,ref binData);
				// The address is written as six uppercase hex digits with leading zeros, so AA =
				// 0xA1B2 is shown as "00A1B2".
				tcasBroadcasts.dgdBroadcasts[7, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value = Convert.ToString(AA, 16).PadLeft(6, '0').ToUpper();
				tcasBroadcasts.dgdBroadcasts[8, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value = binData;
				tcasBroadcasts.dgdBroadcasts[6, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value = hexData.ToUpper();
			}
		}

		#region HandleEvents
		/// <summary>
		/// Runs on every change to the Add button's text, but acts only while the text contains
		/// "Adding". Setting the text back to "Add" raises this event again, which then does
		/// nothing because "Add" lacks "Adding".
		/// </summary>
		private void HandleEventBAddOnTextChanged(object sender, EventArgs e) {
			Button myButton = (Button)sender;
			string typeValue;

			try {
				if (myButton.Text.ToString().Contains("Adding")) {
					this.Cursor = Cursors.WaitCursor;
					typeValue = tcasIntruder.cboType.SelectedItem.ToString();
					AddBroadcastDataGrid((short)tcasIntruder.numIntruder.Value, (uint)tcasIntruder.numAA.Value, typeValue);
					tcasBroadcasts.SetEnableControls(true, "Dynamic");
					ThruCollectionForEnablingSoftKeys();
					this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
					myButton.Text = "Add";
					// The button state is also kept in column 0 of the first row of
					// currentDataSet's table 0.
					currentDataSet.Tables[0].Rows[0][0] = "Add";
				}
			} catch (Exception exCatch) {
				string sFind = exCatch.Message;
				this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
				myButton.Text = "Add";
				currentDataSet.Tables[0].Rows[0][0] = "Add";
			}
		}
		/// <summary>
		/// Deletes the selected broadcast from the scenario and the grid after a Yes/No
		/// confirmation, then renumbers the broadcasts left. It acts only while the button text
		/// contains "Removing", and both answers set the text back to "Remove".
		/// </summary>
		private void HandleEventBRemoveOnTextChanged(object sender, EventArgs e) {
			Type typeEnum = typeof(eIType);
			Button myButton = (Button)sender;
			int rowIndex;
			DataRow[] foundRows;
			int tableIndex = 0;
			DialogResult msgYesNo;
			eIType iType;

			try {
				if (myButton.Text.ToString().Contains("Removing")) {
					iType = eIType.ICAO;
					if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeEnum, eIType.GICB))
					{
						iType = eIType.GICB;
						tableIndex = 12;
					}
					if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeEnum, eIType.ICAO))
					{
						iType = eIType.ICAO;
						tableIndex = 11;
					}
					rowIndex = tcasBroadcasts.dgdBroadcasts.CurrentRow.Index;
					string strActvMsg = "Are you sure want to remove the coordination message selected?";
					msgYesNo = MessageBox.Show(strActvMsg, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (msgYesNo == DialogResult.Yes) {
						// The scenario rows are found by intruder number and by the index held in
						// grid column 9 of the selected row.
						foundRows = currentScenario.GetBroadcastByIndex((short)tcasIntruder.numIntruder.Value,
															Convert.ToInt64(tcasBroadcasts.dgdBroadcasts[9, rowIndex].Value.ToString()), iType);
						for (int i = 0; i < foundRows.Length; i++) {
							currentScenario.dataSetScenario.Tables[tableIndex].Rows.Remove(foundRows[i]);
						}
						tcasBroadcasts.dgdBroadcasts.Rows.RemoveAt(rowIndex);
						// The remaining broadcasts are read in ascending NInterval order, and the
						// i-th one gets sequence number i+1 in column 14 and in grid column 0.
						// With three left, they are numbered 1, 2 and 3, and the grid rows are
						// numbered in grid order.
						foundRows = currentScenario.SelectBroadcasts(String.Format("INumber = {0}",
							(short)tcasIntruder.numIntruder.Value), "NInterval ASC", iType);
						for (int i = 0; i < foundRows.Length; i++) {
							foundRows[i].BeginEdit();
							foundRows[i][14] = (short)(i + 1);
							foundRows[i].EndEdit();
							tcasBroadcasts.dgdBroadcasts[0, i].Value = ((short)(i + 1)).ToString();
						}
						myButton.Text = "Remove";
						currentDataSet.Tables[0].Rows[0][1] = "Remove";
						// When the last broadcast is gone, the dynamic controls are disabled and
						// the soft keys are refreshed.
						if (tcasBroadcasts.dgdBroadcasts.Rows.Count <= 0) {
							tcasBroadcasts.SetEnableControls(false, "Dynamic");
							ThruCollectionForEnablingSoftKeys();
						}
					} else {
						myButton.Text = "Remove";
						currentDataSet.Tables[0].Rows[0][1] = "Remove";
					}
				}
			} catch (Exception exCatch) {
				string sFind = exCatch.Message;
				myButton.Text = "Remove";
				currentDataSet.Tables[0].Rows[0][1] = "Remove";
			}
		}
		/// <summary>
		/// Checks a new start value for the current broadcast. The tag must hold at least three
		/// comma-separated parts, the second being a number of at least zero and the third
		/// non-empty. The start must not exceed the row's stop (column 5 of the detail table). For
		/// any row except the first, it must also be at least the previous row's start and stop,
		/// and, unless the row is last, at most the next row's stop. For example, with the previous
		/// row at 10.0–20.0 and the next row ending at 60.0, 25 is accepted and 15 is rejected.
		/// </summary>
		private void HandleEventBStartOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) {
			NumericEdit numEdit = (NumericEdit)sender;
			string[] tagValues = numEdit.Tag.ToString().Split(',');
			int tagStart = Convert.ToInt16(tagValues[1]);
			string tagColumn = tagValues[2];
			double colStop, colStart = 0.0, colNext = 0.0;
			bool validLimits=false;

			if ((tagStart >= 0) && (tagColumn.Length > 0) && (!tcasBroadcasts.ChangingRow)) {
				if (tcasBroadcasts.dgdBroadcasts.CurrentRow != null) {
					colStart = Convert.ToDouble(tcasBroadcasts.dataSetBroadcast.Tables[0].Rows[0][5]);
					if (numEdit.Value <= colStart) {
						if (tcasBroadcasts.dgdBroadcasts.CurrentRow.Index > 0) {
							colStart = Convert.ToDouble(tcasBroadcasts.dgdBroadcasts[1,tcasBroadcasts.dgdBroadcasts.CurrentRow.Index-1].Value);
							colStop = Convert.ToDouble(tcasBroadcasts.dgdBroadcasts[2, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index - 1].Value);
							if (tcasBroadcasts.dgdBroadcasts.CurrentRow.Index < tcasBroadcasts.dgdBroadcasts.Rows.Count - 1) {
								colNext = Convert.ToDouble(tcasBroadcasts.dgdBroadcasts[2, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index + 1].Value);
								if ((numEdit.Value >= colStop) && (numEdit.Value >= colStart) && (numEdit.Value <= colNext)) {
									validLimits = true;
								}
							} else {
								if ((numEdit.Value >= colStart) && (numEdit.Value >= colStop)) {
									validLimits = true;
								}
							}
						} else {
							validLimits = true;
						}
					}
					if (validLimits) {
						// An accepted value is stored in grid column 1 with one decimal in
						// invariant format, so 25 becomes "25.0".
						tcasBroadcasts.dgdBroadcasts[1, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value = numEdit.Value.ToString("F1",CultureInfo.InvariantCulture);
						numEdit.DataBindings["Value"].WriteValue();
						currentDataSet.AcceptChanges();
					} else {
						MessageBox.Show("Invalid Value.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
						// On rejection, the editor and column 4 of the detail table are reset to
						// the start still shown in the grid.
						numEdit.Value = Convert.ToDouble(tcasBroadcasts.dgdBroadcasts[1, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value.ToString());
						tcasBroadcasts.dataSetBroadcast.Tables[0].Rows[0][4] = Convert.ToDouble(tcasBroadcasts.dgdBroadcasts[1, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value.ToString());
						currentDataSet.AcceptChanges();
					}
				}
			}
		}
		/// <summary>
		/// Checks a new stop value; it mirrors the start check. The stop must be at least the row's
		/// start (column 4 of the detail table). For a middle row, it must be at least the previous
		/// row's stop and at most the next row's start and stop; a last row only needs to be at
		/// least the previous row's start. A first row must not pass the next row's start. For
		/// example, with the row starting at 30, the previous row at 10–20 and the next at 50–60,
		/// 45 is accepted and 55 is rejected.
		/// </summary>
		private void HandleEventBStopOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) {
			NumericEdit numEdit = (NumericEdit)sender;
			string[] tagValues = numEdit.Tag.ToString().Split(',');
			int tagStart = Convert.ToInt16(tagValues[1]);
			string tagColumn = tagValues[2];
			double colStart, colStop = 0.0, colNext = 0.0;
			bool validLimits = false;

			if ((tagStart >= 0) && (tagColumn.Length > 0) && (!tcasBroadcasts.ChangingRow)) {
				if (tcasBroadcasts.dgdBroadcasts.CurrentRow != null) {
					colStop = Convert.ToDouble(tcasBroadcasts.dataSetBroadcast.Tables[0].Rows[0][4]);
					if (numEdit.Value >= colStop) {
						if (tcasBroadcasts.dgdBroadcasts.CurrentRow.Index > 0) {
							colStart = Convert.ToDouble(tcasBroadcasts.dgdBroadcasts[2, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index-1].Value);
							colStop = Convert.ToDouble(tcasBroadcasts.dgdBroadcasts[1, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index-1].Value);
							if (tcasBroadcasts.dgdBroadcasts.CurrentRow.Index < tcasBroadcasts.dgdBroadcasts.Rows.Count - 1) {
								colNext = Convert.ToDouble(tcasBroadcasts.dgdBroadcasts[2, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index + 1].Value);
								double colNext2 = Convert.ToDouble(tcasBroadcasts.dgdBroadcasts[1, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index + 1].Value);
								if ((numEdit.Value <= colNext2) && (numEdit.Value >= colStart) && (numEdit.Value <= colNext)) {
									validLimits = true;
								}
							} else {
								if (numEdit.Value >= colStop) {
									validLimits = true;
								}
							}
						} else {
							if (tcasBroadcasts.dgdBroadcasts.Rows.Count > 1) {
								double colNext2 = Convert.ToDouble(tcasBroadcasts.dgdBroadcasts[1, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index + 1].Value);
								if (numEdit.Value <= colNext2) {
									validLimits = true;
								}
							} else {
								validLimits = true;
							}
						}
					}
					if (validLimits) {
						tcasBroadcasts.dgdBroadcasts[2, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value = numEdit.Value.ToString("F1",CultureInfo.InvariantCulture);
						numEdit.DataBindings["Value"].WriteValue();
						currentDataSet.AcceptChanges();
					} else {
						MessageBox.Show("Invalid Value.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
						numEdit.Value = Convert.ToDouble(tcasBroadcasts.dgdBroadcasts[2, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value.ToString());
						// On rejection, the editor and column 5 of the detail table are reset to
						// the stop still shown in the grid.
						tcasBroadcasts.dataSetBroadcast.Tables[0].Rows[0][5] = Convert.ToDouble(tcasBroadcasts.dgdBroadcasts[2, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value.ToString());
						currentDataSet.AcceptChanges();
					}
				}
			}
		}
		private void HandleEventBEnableOnCheckedChanged(object sender, EventArgs e) {
			CheckBox checkBox = (CheckBox)sender;
			string[] tagValues = checkBox.Tag.ToString().Split(',');
			int tagStart = Convert.ToInt16(tagValues[1]);
			string tagColumn = tagValues[2];

			if ((tagStart >= 0) && (tagColumn.Length > 0) && (!tcasBroadcasts.ChangingRow)) {
				// The new checked state is pushed through the binding and the data set accepts the
				// change; nothing else depends on it here.
				checkBox.DataBindings["Checked"].WriteValue();
				currentDataSet.AcceptChanges();
			}
		}
		private void HandleEventBRLOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) {
			NumericEdit numEdit = (NumericEdit)sender;
			string[] tagValues = numEdit.Tag.ToString().Split(',');
			int tagStart = Convert.ToInt16(tagValues[1]);
			string tagColumn = tagValues[2];

			if ((tagStart >= 0) && (tagColumn.Length > 0) && (!tcasBroadcasts.ChangingRow)) {
				// The value is written to its data source before UpdateBroadcastAP rebuilds the
				// frame from the current grid row.
				numEdit.DataBindings["Value"].WriteValue();
				currentDataSet.AcceptChanges();
				UpdateBroadcastAP();
			}
		}

		private void HandleEventBAQOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e) {
			NumericEdit numEdit = (NumericEdit)sender;
			string[] tagValues = numEdit.Tag.ToString().Split(',');
			int tagStart = Convert.ToInt16(tagValues[1]);
			string tagColumn = tagValues[2];

			if ((tagStart >= 0) && (tagColumn.Length > 0) && (!tcasBroadcasts.ChangingRow)) {
				numEdit.DataBindings["Value"].WriteValue();
				currentDataSet.AcceptChanges();
				// Handled the same way as the RI editor, so a change here also recomputes the
				// frame, address and hex columns.
				UpdateBroadcastAP();
			}
		}
		
		private void HandleEventBroadcastsGridOnRowEnter(object sender, DataGridViewCellEventArgs e) {
			DataGridView dgView = (DataGridView)sender;
		}
		/// <summary>
		/// A double-click on a cell works like a click on the broadcasts control's cmdMUFields
		/// button.
		/// </summary>
		private void HandleEventBroadcastsGridOnCellDoubleClick(object sender, DataGridViewCellEventArgs e) {
			if (tcasBroadcasts != null) {
				HandleOnClickOnButtonOptionEvent(tcasBroadcasts.cmdMUFields, new System.EventArgs());
			}
		}
		#endregion HandleEvents
	}
}
