/*
 * Handles the multilateration one-shot and 1030 block message pages of the main form. Numeric
 * edits are pushed into their bindings, and combo changes consume a pending page action. The block
 * transmitter grid is copied to and from table 44 of the scenario data set. Controls keep a
 * comma-separated Tag whose part 1 is a table index and part 2 a column name, and handlers act
 * only when the index is non-negative and the name is non-empty. Each consumed action either
 * rebuilds the split softkey pages or sets AuthorizedRefreshPages, then goes back to Neutral so it
 * runs once. UpdateScenarioS1030BMessages saves the grid and PopulateS1030BMessagesGrid loads it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using DorbeVan;
using SoltaVel;
using TPGEMessage;
using AlvaLor;
using TPGEUtilities;

namespace PelsaDex
{
	public partial class frmTMain : Form
	{
		private void HandleEventMLatOSSendingOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numericEdit = (NumericEdit)sender;
			// Part 0 of the Tag is never read. A Tag with fewer than three parts throws on
			// indexing, and a non-numeric part 1 throws in Convert.ToInt16.
			string[] tagParts = numericEdit.Tag.ToString().Split(',');
			short tableIndex = Convert.ToInt16(tagParts[1]);
			string columnName = tagParts[2];
			if (tableIndex >= 0 && columnName.Length > 0)
			{
				// WriteValue pushes the control's value into the bound row first, so AcceptChanges
				// then commits it and the row is no longer marked as modified.
				numericEdit.DataBindings["Value"].WriteValue();
				currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Same Tag check and write-then-commit sequence as the sending handler above.
		/// </summary>
		private void HandleEventMLatOSMissingOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numericEdit = (NumericEdit)sender;
			string[] tagParts = numericEdit.Tag.ToString().Split(',');
			short tableIndex = Convert.ToInt16(tagParts[1]);
			string columnName = tagParts[2];
			if (tableIndex >= 0 && columnName.Length > 0)
			{
				numericEdit.DataBindings["Value"].WriteValue();
				currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Same Tag check and write-then-commit sequence as the sending handler above.
		/// </summary>
		private void HandleEventMLatOSTxFramePeriodOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numericEdit = (NumericEdit)sender;
			string[] tagParts = numericEdit.Tag.ToString().Split(',');
			short tableIndex = Convert.ToInt16(tagParts[1]);
			string columnName = tagParts[2];
			if (tableIndex >= 0 && columnName.Length > 0)
			{
				numericEdit.DataBindings["Value"].WriteValue();
				currentDataSet.AcceptChanges();
			}
		}

		private void HandleEventSOSTxIDOnSelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			string[] tagParts = comboBox.Tag.ToString().Split(',');
			short tableIndex = Convert.ToInt16(tagParts[1]);
			string columnName = tagParts[2];
			if (tableIndex >= 0 && columnName.Length > 0)
			{
				// The one-shot page sets actionEvent before the combo change reaches here.
				// Resetting it to Neutral afterwards stops the same request from running on the
				// next change.
				switch (tpgeMLatOneShotMsg.actionEvent)
				{
				case eActionEvent.RefreshSplittedCollection:
					RefreshSplitCollectionButtonOptionsInPages(authorizedOnlyForRefreshPages: true);
					break;
				case eActionEvent.AuthorizeOnlyForRefreshPages:
					AuthorizedRefreshPages = true;
					break;
				}
				tpgeMLatOneShotMsg.actionEvent = eActionEvent.Neutral;
			}
		}

		/// <summary>
		/// Same Tag check and write-then-commit sequence as the sending handler above.
		/// </summary>
		private void HandleEventSQuantityOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numericEdit = (NumericEdit)sender;
			string[] tagParts = numericEdit.Tag.ToString().Split(',');
			short tableIndex = Convert.ToInt16(tagParts[1]);
			string columnName = tagParts[2];
			if (tableIndex >= 0 && columnName.Length > 0)
			{
				numericEdit.DataBindings["Value"].WriteValue();
				currentDataSet.AcceptChanges();
			}
		}

		public void AddUF01030BTable(short index, uint iaddress, string schannel, short ninterval)
		{
			// Row 0 of the squitter lookup for mask ID 21 gives the mask ID in column 0, the mask
			// name in column 1 and a byte array in column 2. The byte array and ID select the
			// field set. No message is created when either lookup returns no rows.
			DataTable dataTable = myContainer.GetSquitterByMaskID(21);
			if (dataTable.Rows.Count > 0)
			{
				Convert.ToInt16(dataTable.Rows[0][0].ToString());
				string mask = dataTable.Rows[0][1].ToString();
				DataTable maskIDFieldsCollection = myContainer.GetMaskIDFieldsCollection((int)dataTable.Rows[0][0], (byte[])dataTable.Rows[0][2]);
				if (maskIDFieldsCollection.Rows.Count > 0)
				{
					currentScenario.CreateUF0I1030B(mask, iaddress, schannel, maskIDFieldsCollection, ninterval);
				}
			}
		}

		/// <summary>
		/// Saves the block transmitter grid into the scenario. Table 44 is cleared and rebuilt with
		/// one row per grid row, so its contents always mirror the grid at the moment of the call.
		/// </summary>
		private void UpdateScenarioS1030BMessages()
		{
			int address = 0;
			short rowNumber = 0;
			double power = 0.0;
			Cursor = Cursors.WaitCursor;
			DataRow scenarioRow = currentScenario.dataSetScenario.Tables[0].Rows[0];
			scenarioRow.BeginEdit();
			// The frame period is kept in column 52 of the scenario's single header row.
			scenarioRow[52] = tpgeMLat1030BlockMsg.numFramePeriod.Value;
			scenarioRow.EndEdit();
			currentScenario.dataSetScenario.Tables[44].Rows.Clear();
			for (int i = 0; i < tpgeMLat1030BlockMsg.dgdTransmitter.Rows.Count; i++)
			{
				DataRow blockRow = currentScenario.dataSetScenario.Tables[44].NewRow();
				blockRow[1] = tpgeMLat1030BlockMsg.dgdTransmitter[1, i].Value.ToString();
				blockRow[2] = tpgeMLat1030BlockMsg.dgdTransmitter[2, i].Value.ToString();
				blockRow[3] = tpgeMLat1030BlockMsg.dgdTransmitter[3, i].Value.ToString();
				// Grid column 5 holds the address as hex text, so "00A1F3" is stored as 41459.
				// Text that does not parse as hex is stored as 0.
				blockRow[4] = ((!int.TryParse(tpgeMLat1030BlockMsg.dgdTransmitter[5, i].Value.ToString(), System.Globalization.NumberStyles.HexNumber, null, out address)) ? 0 : address);
				// Power that does not parse falls back to -20.0. A row number that does not parse
				// falls back to 1.
				blockRow[6] = ((!double.TryParse(tpgeMLat1030BlockMsg.dgdTransmitter[10, i].Value.ToString(), out power)) ? (-20.0) : power);
				blockRow[0] = (short.TryParse(tpgeMLat1030BlockMsg.dgdTransmitter[0, i].Value.ToString(), out rowNumber) ? rowNumber : ((short)1));
				blockRow[5] = tpgeMLat1030BlockMsg.dgdTransmitter[6, i].Value.ToString();
				currentScenario.dataSetScenario.Tables[44].Rows.Add(blockRow);
			}
			// The cursor goes back to a hand when touch controls are active and to the default
			// arrow otherwise.
			Cursor = ((!ActivatedTouchCtrls) ? Cursors.Default : Cursors.Hand);
		}

		private void PopulateS1030BMessagesGrid()
		{
			int selectedRowIndex = -1;
			string[] cellValues = new string[tpgeMLat1030BlockMsg.dgdTransmitter.Columns.Count];
			Cursor = Cursors.WaitCursor;
			// An empty filter selects every row of table 44, and the rows come back ordered by
			// NInterval ascending rather than by their saved row number.
			DataRow[] blockRows = currentScenario.dataSetScenario.Tables[44].Select("", "NInterval Asc");
			if (tpgeMLat1030BlockMsg.dgdTransmitter.Rows.Count > 0)
			{
				// The current row index is captured before the grid is cleared so the selection
				// can be restored after the rebuild.
				selectedRowIndex = tpgeMLat1030BlockMsg.dgdTransmitter.CurrentRow.Index;
			}
			tpgeMLat1030BlockMsg.dgdTransmitter.Rows.Clear();
			for (int i = 0; i < blockRows.Length; i++)
			{
				cellValues[0] = ((short)blockRows[i][0]).ToString();
				cellValues[1] = blockRows[i][1].ToString();
				cellValues[2] = blockRows[i][2].ToString();
				cellValues[3] = blockRows[i][3].ToString();
				// The stored integer address is shown as uppercase hex padded to six digits, so
				// 41459 becomes "00A1F3". Both grid columns 4 and 5 receive this same text.
				cellValues[4] = ((int)blockRows[i][4]).ToString("X").ToUpper().PadLeft(6, '0');
				cellValues[5] = ((int)blockRows[i][4]).ToString("X").ToUpper().PadLeft(6, '0');
				// The stored power is passed through GetCorrectPower together with columns 12 and
				// 13 of row 0 of transmitter table 2 before it is displayed.
				cellValues[10] = mytools.GetCorrectPower(Convert.ToDouble(tpgeMLat1030BlockMsg.dataSetTransmitter.Tables[2].Rows[0][12]), Convert.ToDouble(tpgeMLat1030BlockMsg.dataSetTransmitter.Tables[2].Rows[0][13]), Convert.ToDouble(blockRows[i][6])).ToString();
				cellValues[6] = blockRows[i][5].ToString();
				// Columns 7, 8, 9 and 11 to 17 are not kept in table 44, so every loaded row gets
				// these fixed values.
				cellValues[7] = "1";
				cellValues[8] = "1";
				cellValues[11] = "0";
				cellValues[12] = "0";
				cellValues[13] = "1";
				cellValues[14] = "0";
				cellValues[15] = "T1";
				cellValues[16] = "False";
				cellValues[9] = "0";
				cellValues[17] = "1";
				tpgeMLat1030BlockMsg.dgdTransmitter.Rows.Add(cellValues);
			}
			if (tpgeMLat1030BlockMsg.dgdTransmitter.Rows.Count > 0)
			{
				// When nothing was selected, or the grid now has fewer rows, selection falls back
				// to row 0. For example, a previous index of 5 with 3 rows selects row 0.
				if (selectedRowIndex == -1 || selectedRowIndex >= tpgeMLat1030BlockMsg.dgdTransmitter.Rows.Count)
				{
					selectedRowIndex = 0;
				}
				tpgeMLat1030BlockMsg.dgdTransmitter.ClearSelection();
				if (tpgeMLat1030BlockMsg.dgdTransmitter.Rows.Count > 0)
				{
					tpgeMLat1030BlockMsg.dgdTransmitter.Rows[selectedRowIndex].Selected = true;
					tpgeMLat1030BlockMsg.dgdTransmitter.CurrentCell = tpgeMLat1030BlockMsg.dgdTransmitter.Rows[selectedRowIndex].Cells[2];
				}
			}
			// The page's controls are enabled only while the grid has at least one row.
			tpgeMLat1030BlockMsg.SetEnableControls(tpgeMLat1030BlockMsg.dgdTransmitter.Rows.Count > 0);
			Cursor = ((!ActivatedTouchCtrls) ? Cursors.Default : Cursors.Hand);
		}

		private void HandleEventMLat1030BModeOnSelectedIndexChanged(object sender, EventArgs e)
		{
			Type tablesEnum = typeof(eTransmitterDataSetTables);
			ComboBox comboBox = (ComboBox)sender;
			string[] tagParts = comboBox.Tag.ToString().Split(',');
			int index = Convert.ToInt16(tagParts[1]);
			string funcSrc = tagParts[2];
			ArrayList arrayList;
			// The lookup key is the eTransmitterDataSetTables name for the Tag's part 1, a dot,
			// and part 2. It is compared with each softkey's Control.Source.
			string source = Enum.GetName(tablesEnum, index) + "." + funcSrc;
			for (int i = 0; i < collectionSoftkeyByMenuSplittedinPages.Count; i++)
			{
				arrayList = (ArrayList)collectionSoftkeyByMenuSplittedinPages[i];
				for (int j = 0; j < arrayList.Count; j++)
				{
					SoftKey softKey = (SoftKey)arrayList[j];
					if (!(softKey.Control.Source == source))
					{
						continue;
					}
					// The matching softkey gets the block page's mask names as its items, and its
					// initial value becomes the first of them.
					softKey.Control.Items = new ArrayList();
					softKey.Control.Items = tpgeMLat1030BlockMsg.GetCollectionMaskName();
					softKey.Control.InitialValue = softKey.Control.Items[0].ToString();
					softKey.Control.NItems = softKey.Control.Items.Count;
					if (softKey.Control.Sender != null)
					{
						// The two list-based widget types are recognised by their runtime type
						// name. Their visible lists are refilled and pointed at the initial value
						// so they match the softkey.
						if (softKey.Control.Sender.GetType().Name == "EVMENIADiscreteNumeric")
						{
							EVMENIADiscreteNumeric tPGEDiscreteIncrement = (EVMENIADiscreteNumeric)softKey.Control.Sender;
                            tPGEDiscreteIncrement.List.Items.Clear();
                            tPGEDiscreteIncrement.List.Items.AddRange(softKey.Control.Items.ToArray());
                            tPGEDiscreteIncrement.List.SelectedItem = softKey.Control.InitialValue;
							tPGEDiscreteIncrement.List.SelectedIndex = softKey.Control.Items.IndexOf(softKey.Control.InitialValue);
						}
						if (softKey.Control.Sender.GetType().Name == "EVMENIADiscreteIncrementTextBox")
						{
							EVMENIADiscreteIncrementTextBox tPGEDiscreteIncrementTextBox = (EVMENIADiscreteIncrementTextBox)softKey.Control.Sender;
                            tPGEDiscreteIncrementTextBox.List.Items.Clear();
                            tPGEDiscreteIncrementTextBox.List.Items.AddRange(softKey.Control.Items.ToArray());
                            tPGEDiscreteIncrementTextBox.List.SelectedItem = softKey.Control.InitialValue;
							tPGEDiscreteIncrementTextBox.List.SelectedIndex = softKey.Control.Items.IndexOf(softKey.Control.InitialValue);
						}
					}
					// The updated softkey is written back into its page list and the page
					// collection, then passed to UpdateSourceCollection.
					arrayList[j] = softKey;
					collectionSoftkeyByMenuSplittedinPages[i] = arrayList;
					UpdateSourceCollection(softKey);
					// Pushing j and i past their counts ends both loops, so only the first softkey
					// with a matching source is refreshed.
					j = arrayList.Count + 1;
					i = collectionSoftkeyByMenuSplittedinPages.Count + 1;
				}
			}
			switch (tpgeMLat1030BlockMsg.actionEvent)
			{
			case eActionEvent.RefreshSplittedCollection:
				RefreshSplitCollectionButtonOptionsInPages(authorizedOnlyForRefreshPages: true);
				break;
			case eActionEvent.AuthorizeOnlyForRefreshPages:
				AuthorizedRefreshPages = true;
				break;
			}
			tpgeMLat1030BlockMsg.actionEvent = eActionEvent.Neutral;
		}

		/// <summary>
		/// A mask change only consumes the pending action and resets it to Neutral.
		/// </summary>
		private void HandleEventMLat1030BMasksOnSelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			switch (tpgeMLat1030BlockMsg.actionEvent)
			{
			case eActionEvent.RefreshSplittedCollection:
				RefreshSplitCollectionButtonOptionsInPages(authorizedOnlyForRefreshPages: true);
				break;
			case eActionEvent.AuthorizeOnlyForRefreshPages:
				AuthorizedRefreshPages = true;
				break;
			}
			tpgeMLat1030BlockMsg.actionEvent = eActionEvent.Neutral;
		}

		private void HandleEventS1030BTxIDOnSelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			string[] tagParts = comboBox.Tag.ToString().Split(',');
			short tableIndex = Convert.ToInt16(tagParts[1]);
			string columnName = tagParts[2];
			// Same Tag check and action handling as the one-shot transmitter ID handler, applied
			// to the block page's actionEvent.
			if (tableIndex >= 0 && columnName.Length > 0)
			{
				switch (tpgeMLat1030BlockMsg.actionEvent)
				{
				case eActionEvent.RefreshSplittedCollection:
					RefreshSplitCollectionButtonOptionsInPages(authorizedOnlyForRefreshPages: true);
					break;
				case eActionEvent.AuthorizeOnlyForRefreshPages:
					AuthorizedRefreshPages = true;
					break;
				}
				tpgeMLat1030BlockMsg.actionEvent = eActionEvent.Neutral;
			}
		}

		private void HandleEventMLat1030BTransmitterTableOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (tpgeMLat1030BlockMsg != null)
			{
				// A double-click on a grid cell is routed through the same handler as a click on
				// the page's cmdMEFields button.
				HandleOnClickOnButtonOptionEvent(tpgeMLat1030BlockMsg.cmdMEFields, new EventArgs());
			}
		}

		private void HandleEventMLat1030BTransmitterTableOnRowEnter(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dataGridView = (DataGridView)sender;
			// The split softkey pages are rebuilt on every row entry.
			RefreshSplitCollectionButtonOptionsInPages(authorizedOnlyForRefreshPages: true);
		}

		private void HandleEventMLat1030BRemoveMessageOnTextChanged(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			try
			{
				// Removal runs only when the button text is changed to contain "Removing". Setting
				// it back to "Remove" raises this event again but does not match, so the handler
				// does not loop.
				if (button.Text.ToString().Contains("Removing"))
				{
					if (tpgeMLat1030BlockMsg.dgdTransmitter.CurrentRow != null)
					{
						// The confirmation names the message by grid column 2 of the current row.
						string question = "Are you sure want to remove the message " + tpgeMLat1030BlockMsg.dgdTransmitter[2, tpgeMLat1030BlockMsg.dgdTransmitter.CurrentRow.Index].Value.ToString() + "?";
						DialogResult dialogResult = MessageBox.Show(question, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if (dialogResult == DialogResult.Yes)
						{
							tpgeMLat1030BlockMsg.dgdTransmitter.Rows.Remove(tpgeMLat1030BlockMsg.dgdTransmitter.CurrentRow);
							for (int i = 0; i < tpgeMLat1030BlockMsg.dgdTransmitter.Rows.Count; i++)
							{
								// After a removal, column 0 is renumbered from 1 with no gaps, so
								// removing the second of three rows leaves 1 and 2.
								tpgeMLat1030BlockMsg.dgdTransmitter[0, i].Value = ((short)(i + 1)).ToString();
							}
							button.Text = "Remove";
							// The button text and row 0 column 2 of table 2 are both reset to
							// "Remove" on every path, keeping them in step for the next removal
							// request.
							currentDataSet.Tables[2].Rows[0][2] = "Remove";
							if (tpgeMLat1030BlockMsg.dgdTransmitter.Rows.Count <= 0)
							{
								// When the last row is removed, the page controls are disabled and
								// ThruCollectionForEnablingSoftKeys is called.
								tpgeMLat1030BlockMsg.SetEnableControls(status: false);
								ThruCollectionForEnablingSoftKeys();
							}
						}
						else
						{
							button.Text = "Remove";
							currentDataSet.Tables[2].Rows[0][2] = "Remove";
						}
					}
					else
					{
						button.Text = "Remove";
						currentDataSet.Tables[2].Rows[0][2] = "Remove";
					}
				}
			}
			catch (Exception ex)
			{
				string errorMessage = ex.Message;
			}
		}

		private void HandleEventMLat1030BTxFramePeriodOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit numericEdit = (NumericEdit)sender;
			string[] tagParts = numericEdit.Tag.ToString().Split(',');
			short tableIndex = Convert.ToInt16(tagParts[1]);
			string columnName = tagParts[2];
			if (tableIndex >= 0 && columnName.Length > 0)
			{
				numericEdit.DataBindings["Value"].WriteValue();
				currentDataSet.AcceptChanges();
			}
		}

		private void UpdateMLatOneShotFrameFields()
		{
			// Decoded fields are written back only when the shared details grid reports an edited
			// cell.
			if (tpgeMLatOneShotFrameDetails.CellValueChanged)
			{
				// Mode index 3 uses the Mode C reply decoder. Every other mode goes through the
				// generic decoder.
				if (tpgeMLatOneShotMsg.cboMode.SelectedIndex == 3)
				{
					myContainer.UpdateModeCReplyDecodedFields((DataTable)tpgeMLatOneShotFrameDetails.dgdTxFields.DataSource);
				}
				else
				{
					// The mask name is read from column 1 of transmitter table 1, at the row given
					// by the selected mask index.
					string maskName = tpgeMLatOneShotMsg.dataSetTransmitter.Tables[1].Rows[tpgeMLatOneShotMsg.cboMasks.SelectedIndex][1]
						.ToString();
					// For the target state and status subtype 1 mask, the target state table is
					// refreshed before decoding, matched case-insensitively on both phrases.
					if (maskName.ToUpper().Contains("TARGET STATE AND STATUS") && maskName.ToUpper().Contains("SUBTYPE 1"))
					{
						tpgeMLatOneShotFrameDetails.UpdateTargetStateDataTable();
					}
					myContainer.UpdateDecodedFields((DataTable)tpgeMLatOneShotFrameDetails.dgdTxFields.DataSource);
				}
				tpgeMLatOneShotMsg.UpdateCurrentMessageFromDetails();
			}
		}

		/// <summary>
		/// Works like the one-shot version, using the block page's mode and message with the same
		/// details grid, but without the target state step.
		/// </summary>
		private void UpdateMLat1030BFrameFields()
		{
			if (tpgeMLatOneShotFrameDetails.CellValueChanged)
			{
				if (tpgeMLat1030BlockMsg.cboMode.SelectedIndex == 3)
				{
					myContainer.UpdateModeCReplyDecodedFields((DataTable)tpgeMLatOneShotFrameDetails.dgdTxFields.DataSource);
				}
				else
				{
					myContainer.UpdateDecodedFields((DataTable)tpgeMLatOneShotFrameDetails.dgdTxFields.DataSource);
				}
				tpgeMLat1030BlockMsg.UpdateCurrentMessageFromDetails();
			}
		}
	}
}
