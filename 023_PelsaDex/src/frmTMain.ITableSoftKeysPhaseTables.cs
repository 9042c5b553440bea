/*
 * Part of the main form: turns the selected transmitter frame into per-field soft keys, handles
 * events from the summary, message-limit and chamber path-loss controls, and loads or saves the
 * scope's phase and power calibration data. The soft-key builder reads the current mask row,
 * unpacks the frame into 14 bytes, fetches a field table for it, and fills the field grid row by
 * row alongside the list it returns. The button handlers react to their own caption being switched
 * to a "-ing" word, run the summary action, then restore the caption and commit it through the
 * binding. The numeric handlers commit a bound value only when the control's comma-separated Tag
 * names an owner index and a field. The calibration methods copy tables from myContainer into the
 * phase and power lookup arrays of currentScope.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.IO.Ports;
using GarneVik;
using System.ServiceModel;
using CYVIDOR;

namespace PelsaDex
{
	public partial class frmTMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns one SoftKey for each active field of the current frame, or an empty list when no
		/// transmitter row is current or the mask type is not one of those listed below. As a side
		/// effect it fills columns 2, 8, 9 and 10 of dgdTxFields and hides inactive rows, so that
		/// grid must hold the same rows in the same order as the returned field table.
		/// </summary>
		private ArrayList CreateXPDRSDXITableIntrFieldsDetailSoftkeys()
		{
			Type eFieldFormats = typeof(TPGEUtilities.eFieldFormats);
			SoftKey sk;
			ArrayList SFields = new ArrayList();
			byte[] IntrFieldValue = new byte[14];
			DataTable dtable;
			bool active = false;
			bool dnt_lca_ask = false;
			bool readonlyx = false;
			double valuedecimal = 0;
			ArrayList lunfunfields = new ArrayList();

			// Without a current row there is no frame to decode, and the list comes back empty.
			if (frmTMain.tpgeXPDRSDXITable.dgdTransmitter.CurrentRow != null)
			{

				// The mask length and coding type come from the Masks row at
				// cboMasks.SelectedIndex, so the combo's order must match the rows of that table.
				byte NumOfBits = Convert.ToByte(tpgeXPDRSDXITable.dataSetITable.Tables[(int)eXPDRSDXITableDataSetTables.Masks].Rows[tpgeXPDRSDXITable.cboMasks.SelectedIndex][(int)eXPDRSDXITableMasksTableCols.Length].ToString());
				byte maskcodingID = Convert.ToByte(tpgeXPDRSDXITable.dataSetITable.Tables[(int)eXPDRSDXITableDataSetTables.Masks].Rows[tpgeXPDRSDXITable.cboMasks.SelectedIndex][(int)eXPDRSDXITableMasksTableCols.Type].ToString());

				// Only these mask coding types are decoded; for any other type nothing is built
				// and the grid is left as it was.
				if (maskcodingID == 1
                    || maskcodingID == 2
                    || maskcodingID == 8
                    || maskcodingID == 11
                    || maskcodingID == 9
                    || maskcodingID == 24
                    || maskcodingID == 10)
				{
                    myContainer.SetDO260(1);
                    
                    String data = tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Frame, tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index].Value.ToString();

					// The frame text becomes a string of '0' and '1' characters, NumOfBits long,
					// which is then treated as a 112-bit field.
					string messageData = mytools.GetBinFormat(data, NumOfBits);

					int dataIndex = 0;

					// Short strings are zero-filled on the left, so a 56-bit frame lands in the
					// low seven bytes and bytes 0 to 6 stay 0.
					if (messageData.Length < 112)
					{
						messageData = messageData.PadLeft(112, '0');
					}

					// Splits the 112 characters into fourteen 8-bit groups, most significant
					// first, one per IntrFieldValue entry. A string longer than 112 keeps only its
					// leftmost 112 characters.
					for (int i = 0; i < 112; i += 8)
					{
						IntrFieldValue[dataIndex++] = Convert.ToByte(messageData.Substring(i, 8), 2);

					}

                    Int16 maskID = Convert.ToInt16(tpgeXPDRSDXITable.dataSetITable.Tables[(int)eXPDRSDXITableDataSetTables.Masks].Rows[tpgeXPDRSDXITable.cboMasks.SelectedIndex][(int)eXPDRSDXITableMasksTableCols.MaskID].ToString());

                    // The field table is built from the unpacked bytes and then bound to the field
                    // grid before the loop below writes into that grid by row index.
                    dtable = myContainer.GetMaskIDFieldsCollection(maskID, IntrFieldValue);
					tpgeXPDRSDXITableIntrFields.RefreshFieldsDataTable(AlvaLor.eOwnerFieldDetails.TABLEINTRFIELDSDETAILS, dtable);

					for (int i = 0; i < dtable.Rows.Count; i++)
					{
						// Column 14 decides whether the row is shown, column 13 whether it may be
						// edited, and column 15 picks the read-only control variant.
						active = Convert.ToBoolean(dtable.Rows[i][14].ToString());
						dnt_lca_ask = Convert.ToBoolean(dtable.Rows[i][13].ToString());
						readonlyx = Convert.ToBoolean(dtable.Rows[i][15].ToString());

						if (active)
						{
							// Column 6 holds the format name. A name that is not in eFieldFormats
							// throws from Enum.Parse, while a known format with no case here adds
							// no soft key and leaves the row visible.
							switch (Convert.ToByte(Enum.Parse(eFieldFormats, dtable.Rows[i][6].ToString())))
							{
								case (byte)TPGEUtilities.eFieldFormats.OCTAL:

									sk = new SoftKey();
									sk.Control.Name = "UCtrlOctalField";
									sk.Name = dtable.Rows[i][1].ToString();
									sk.Control.StartBit = Convert.ToInt16(dtable.Rows[i][4].ToString());
									sk.Control.MaxBits = Convert.ToInt16(dtable.Rows[i][5].ToString());
									sk.Control.DisplayFormat = dtable.Rows[i][6].ToString();
									sk.Control.LSB = Convert.ToDouble(dtable.Rows[i][7].ToString());
									sk.Control.InitialValue = dtable.Rows[i][2].ToString();
									sk.Control.Unit = dtable.Rows[i][3].ToString();
									sk.Control.Note = dtable.Rows[i][8].ToString();
									// Items gets the two range values from columns 9 and 10, which
									// is why NItems is set to 2.
									if (sk.Control.Items == null)
									{
										sk.Control.Items = new ArrayList();
									}
									sk.Control.Items.Add(dtable.Rows[i][9].ToString());
									sk.Control.Items.Add(dtable.Rows[i][10].ToString());
									sk.Control.Precision = dtable.Rows[i][11].ToString();
									sk.Control.CodingID = Convert.ToInt16(dtable.Rows[i][12].ToString());
									sk.Control.NItems = 2;
									sk.Control.Step = "1";
									// For octal fields the padding comes from column 11, the same
									// value that is stored as Precision, not from the bit count.
									sk.Control.DisplayPadding = Convert.ToInt16(dtable.Rows[i][11].ToString());
									sk.Control.Format = "numeric";
									// A field is editable only when column 13 is true and its
									// start bit is not in lunfunfields.
									sk.Control.Editable = (dnt_lca_ask && (lunfunfields != null && !lunfunfields.Contains(sk.Control.StartBit))) ? true : false;
									sk.Control.Visible = active;
									// Sender ties the soft key to the grid row at the same index,
									// so edits on the key can be routed back to that row.
									sk.Control.Sender = tpgeXPDRSDXITableIntrFields.dgdTxFields.Rows[i];

									tpgeXPDRSDXITableIntrFields.dgdTxFields[2, i].Value = sk.Control.InitialValue;
									tpgeXPDRSDXITableIntrFields.dgdTxFields[9, i].Value = GetValueFormatted(sk.Control.DisplayFormat, dtable.Rows[i][9].ToString(), sk.Control.DisplayPadding);
									// Column 10 is only left-padded here, while column 9 goes
									// through GetValueFormatted.
									tpgeXPDRSDXITableIntrFields.dgdTxFields[10, i].Value = dtable.Rows[i][10].ToString().PadLeft(sk.Control.DisplayPadding);

									SFields.Add(sk);
									break;

								case (byte)TPGEUtilities.eFieldFormats.ASCII:

									sk = new SoftKey();
									sk.Control.Name = "UCtrlCharField";

									// Read-only character fields use the alternate control and
									// take their linked boolean from column 16, a column the other
									// variant never reads.
									if (readonlyx)
									{
										sk.Control.Name = "UCtrlICharField";
										sk.Control.RelativeBoolControl = Convert.ToBoolean(dtable.Rows[i][16].ToString());
									}
									else
									{
										sk.Control.Name = "UCtrlCharField";
									}

									sk.Name = dtable.Rows[i][1].ToString();
									sk.Control.StartBit = Convert.ToInt16(dtable.Rows[i][4].ToString());
									sk.Control.MaxBits = Convert.ToInt16(dtable.Rows[i][5].ToString());
									sk.Control.DisplayFormat = dtable.Rows[i][6].ToString();
									sk.Control.LSB = Convert.ToDouble(dtable.Rows[i][7].ToString());
									sk.Control.InitialValue = dtable.Rows[i][2].ToString();
									sk.Control.Unit = dtable.Rows[i][3].ToString();
									sk.Control.Note = dtable.Rows[i][8].ToString();
									if (sk.Control.Items == null)
									{
										sk.Control.Items = new ArrayList();
									}
									sk.Control.Items.Add(dtable.Rows[i][9].ToString());
									sk.Control.Items.Add(dtable.Rows[i][10].ToString());
									sk.Control.Precision = dtable.Rows[i][11].ToString();
									sk.Control.CodingID = Convert.ToInt16(dtable.Rows[i][12].ToString());
									sk.Control.NItems = 2;
									sk.Control.Step = "1";
									// Integer division: a 10-bit field gets padding 2 here,
									// whereas the integer case below rounds up to 3.
									sk.Control.DisplayPadding = (sk.Control.MaxBits / 4);
									sk.Control.Format = "numeric";
									sk.Control.Editable = (dnt_lca_ask && (lunfunfields != null && !lunfunfields.Contains(sk.Control.StartBit))) ? true : false;
									sk.Control.Visible = active;
									sk.Control.Sender = tpgeXPDRSDXITableIntrFields.dgdTxFields.Rows[i];

									tpgeXPDRSDXITableIntrFields.dgdTxFields[2, i].Value = sk.Control.InitialValue;
									tpgeXPDRSDXITableIntrFields.dgdTxFields[9, i].Value = GetValueFormatted(sk.Control.DisplayFormat, dtable.Rows[i][9].ToString(), sk.Control.DisplayPadding);
									tpgeXPDRSDXITableIntrFields.dgdTxFields[10, i].Value = GetValueFormatted(sk.Control.DisplayFormat, dtable.Rows[i][10].ToString(), sk.Control.DisplayPadding);

									SFields.Add(sk);
									break;

								case (byte)TPGEUtilities.eFieldFormats.INTEGER:
								case (byte)TPGEUtilities.eFieldFormats.FLOAT:

									sk = new SoftKey();

									if (readonlyx)
									{
										sk.Control.Name = "UCtrlIField";
										sk.Control.RelativeBoolControl = Convert.ToBoolean(dtable.Rows[i][16].ToString());
									}
									else
									{
										sk.Control.Name = "UCtrlField";
									}

									sk.Name = dtable.Rows[i][1].ToString();
									sk.Control.StartBit = Convert.ToInt16(dtable.Rows[i][4].ToString());
									sk.Control.MaxBits = Convert.ToInt16(dtable.Rows[i][5].ToString());
									sk.Control.DisplayFormat = dtable.Rows[i][6].ToString();
									sk.Control.LSB = Convert.ToDouble(dtable.Rows[i][7].ToString());

									// The raw value in column 2 is parsed by format, then
									// re-formatted with the precision from column 11 for the
									// control, while grid column 2 receives the unformatted text.
									valuedecimal = mytools.FieldValue(dtable.Rows[i][2].ToString(), dtable.Rows[i][6].ToString());
									sk.Control.InitialValue = mytools.FieldFormat(valuedecimal, dtable.Rows[i][6].ToString(), dtable.Rows[i][11].ToString());

									sk.Control.Unit = dtable.Rows[i][3].ToString();
									sk.Control.Note = dtable.Rows[i][8].ToString();
									if (sk.Control.Items == null)
									{
										sk.Control.Items = new ArrayList();
									}
									sk.Control.Items.Add(dtable.Rows[i][9].ToString());
									sk.Control.Items.Add(dtable.Rows[i][10].ToString());
									sk.Control.Precision = dtable.Rows[i][11].ToString();
									sk.Control.CodingID = Convert.ToInt16(dtable.Rows[i][12].ToString());
									sk.Control.NItems = 2;
									sk.Control.Step = "1";
									// Rounds up to whole 4-bit digits: 10 bits gives ceil(2.5) =
									// 3, and 16 bits gives 4.
									sk.Control.DisplayPadding = (int)Math.Ceiling(sk.Control.MaxBits / 4d);
									sk.Control.Format = "numeric";
									sk.Control.Editable = (dnt_lca_ask && (lunfunfields != null && !lunfunfields.Contains(sk.Control.StartBit))) ? true : false;
									sk.Control.Visible = active;
									sk.Control.Sender = tpgeXPDRSDXITableIntrFields.dgdTxFields.Rows[i];

									tpgeXPDRSDXITableIntrFields.dgdTxFields[2, i].Value = dtable.Rows[i][2].ToString();
									tpgeXPDRSDXITableIntrFields.dgdTxFields[9, i].Value = GetValueFormatted(sk.Control.DisplayFormat, dtable.Rows[i][9].ToString(), sk.Control.DisplayPadding);
									tpgeXPDRSDXITableIntrFields.dgdTxFields[10, i].Value = GetValueFormatted(sk.Control.DisplayFormat, dtable.Rows[i][10].ToString(), sk.Control.DisplayPadding);

									SFields.Add(sk);
									break;

								case (byte)TPGEUtilities.eFieldFormats.DISCRETE:

									sk = new SoftKey();
									sk.Name = dtable.Rows[i][1].ToString();
									sk.Control.CodingID = Convert.ToInt16(dtable.Rows[i][12].ToString());

									// Both lists must exist before they are handed by reference to
									// GetListOFAttributtes, which fills them with the names and
									// values for this coding ID.
									if (sk.Control.Items == null)
									{
										sk.Control.Items = new ArrayList();
									}

									if (sk.Control.ItemsValue == null)
									{
										sk.Control.ItemsValue = new ArrayList();
									}

									myContainer.GetListOFAttributtes(sk.Control.CodingID, 0, ref sk.Control.Items, ref sk.Control.ItemsValue);
									sk.Control.MaxBits = Convert.ToInt16(dtable.Rows[i][5].ToString());
									sk.Control.Step = "1";
									sk.Control.DisplayFormat = "D";
									sk.Control.DisplayPadding = (sk.Control.MaxBits / 4);

									// Fields that are a plain list by IsStrictlyList, or use
									// coding ID 32, 33 or 34, get the text control with its
									// initial value taken from column 8.
									if (mytools.IsStrictlyList(sk.Control.Items.Count, sk.Control.MaxBits) || sk.Control.CodingID == 32 || sk.Control.CodingID == 33 || sk.Control.CodingID == 34)
										{
										sk.Control.Name = "UCtrlDiscreteText";
										sk.Control.Format = "discrete";
										sk.Control.InitialValue = dtable.Rows[i][8].ToString();
										tpgeXPDRSDXITableIntrFields.dgdTxFields[2, i].Value = dtable.Rows[i][2].ToString();
										tpgeXPDRSDXITableIntrFields.dgdTxFields[9, i].Value = GetValueFormatted(sk.Control.DisplayFormat, dtable.Rows[i][9].ToString(), sk.Control.DisplayPadding);
										tpgeXPDRSDXITableIntrFields.dgdTxFields[10, i].Value = GetValueFormatted(sk.Control.DisplayFormat, dtable.Rows[i][10].ToString(), sk.Control.DisplayPadding);
									}
									else
									{
										// Otherwise the field name and the two range values from
										// columns 9 and 10 are appended after the attribute
										// entries. With three attributes, Items ends up with six
										// entries and NItems is set to 6 below.
										sk.Control.Name = "UCtrlDiscreteNumeric";
										sk.Control.Items.Add(sk.Name);
										sk.Control.Items.Add(dtable.Rows[i][9].ToString());
										sk.Control.Items.Add(dtable.Rows[i][10].ToString());
										sk.Control.Step = "1";
										// The last two entries are the values just appended from
										// columns 9 and 10.
										tpgeXPDRSDXITableIntrFields.dgdTxFields[9, i].Value = sk.Control.Items[sk.Control.Items.Count - 2];
										tpgeXPDRSDXITableIntrFields.dgdTxFields[10, i].Value = sk.Control.Items[sk.Control.Items.Count - 1];
										sk.Control.DisplayPadding = (sk.Control.MaxBits / 4);
										sk.Control.Format = "numericdiscrete";
										sk.Control.InitialValue = dtable.Rows[i][2].ToString();

										// A note that parses as a number, or an empty note, makes
										// the field name the display text and clears grid column
										// 8; a non-numeric note is shown as the display text
										// instead.
										if (dtable.Rows[i][8].ToString().Length > 0)
										{
											if (Double.TryParse(dtable.Rows[i][8].ToString(), out valuedecimal))
											{
												sk.Control.DInitialValue = sk.Name;
												tpgeXPDRSDXITableIntrFields.dgdTxFields[2, i].Value = sk.Control.InitialValue;
												tpgeXPDRSDXITableIntrFields.dgdTxFields[8, i].Value = "";
											}
											else
                                            {
												sk.Control.DInitialValue = dtable.Rows[i][8].ToString();
												tpgeXPDRSDXITableIntrFields.dgdTxFields[2, i].Value = sk.Control.InitialValue;
												tpgeXPDRSDXITableIntrFields.dgdTxFields[8, i].Value = sk.Control.DInitialValue;
											}
										}
										else
                                        {
											sk.Control.DInitialValue = sk.Name;
											tpgeXPDRSDXITableIntrFields.dgdTxFields[2, i].Value = sk.Control.InitialValue;
											tpgeXPDRSDXITableIntrFields.dgdTxFields[8, i].Value = "";
										}
									}

									// Counted after any appends above, so it covers both the
									// attribute entries and the added ones.
									sk.Control.NItems = sk.Control.Items.Count;
									sk.Control.StartBit = Convert.ToInt16(dtable.Rows[i][4].ToString());
									sk.Control.Precision = dtable.Rows[i][11].ToString();
									sk.Control.LSB = Convert.ToDouble(dtable.Rows[i][7].ToString());
									sk.Control.Unit = dtable.Rows[i][3].ToString();
									sk.Control.Note = dtable.Rows[i][8].ToString();
									sk.Control.Editable = (dnt_lca_ask && (lunfunfields != null && !lunfunfields.Contains(sk.Control.StartBit))) ? true : false;
									sk.Control.Visible = active;
									sk.Control.Sender = tpgeXPDRSDXITableIntrFields.dgdTxFields.Rows[i];

									SFields.Add(sk);
									break;
							}
						}
						else
						{
							// Inactive rows get no soft key and are hidden in the grid.
							tpgeXPDRSDXITableIntrFields.dgdTxFields.Rows[i].Visible = active;
						}
					}

					// Clears the selection that the rebinding and cell writes above may have left
					// in the grid.
					tpgeXPDRSDXITableIntrFields.dgdTxFields.ClearSelection();
				}
			}
			return SFields;
		}

		/// <summary>
		/// Runs when the button caption changes; the action fires only when the caption contains
		/// "Selecting". Setting it back to "Select All" fires this handler again, but that caption
		/// does not contain "Selecting", so it does nothing the second time.
		/// </summary>
		private void HandleEventSummarySetSelectAllOnTextChanged(object sender, EventArgs e)
		{
			System.Windows.Forms.Button b = (System.Windows.Forms.Button)sender;

			try
			{
				if (b.Text.ToString().Contains("Selecting"))
				{
					tpgeXPDRSDXRxInfoSetup.SelectAllSummary();
					b.Text = "Select All";
					// Pushes the restored caption into the bound data before the accept, so the
					// dataset holds "Select All" as its accepted value.
					b.DataBindings["Text"].WriteValue();
					currentDataSet.AcceptChanges();
					// This cell is written after AcceptChanges, so row 0 is left marked as
					// modified.
					currentDataSet.Tables[0].Rows[0][0] = "Select All";
				}
			}
			catch (Exception ex)
			{
				string msg = ex.Message;
			}
		}

		/// <summary>
		/// Same pattern as the Select All handler, keyed on "Unselecting" and writing column 1 of
		/// row 0.
		/// </summary>
		private void HandleEventSummarySetUnselectAllOnTextChanged(object sender, EventArgs e)
		{
			System.Windows.Forms.Button b = (System.Windows.Forms.Button)sender;

			try
			{
				if (b.Text.ToString().Contains("Unselecting"))
				{
					tpgeXPDRSDXRxInfoSetup.UnSelectAllSummary();
					b.Text = "Unselect All";
					b.DataBindings["Text"].WriteValue();
					currentDataSet.AcceptChanges();
					currentDataSet.Tables[0].Rows[0][1] = "Unselect All";
				}
			}
			catch (Exception ex)
			{
				string msg = ex.Message;
			}

		}

		/// <summary>
		/// A value of 1 adds a message to the trap set and is checked against the limit; any other
		/// value is forwarded at once.
		/// </summary>
		private void HandleEventMessagCellContentClick(object sender, int messageid, byte value, DataGridViewCellEventArgs e)
		{
			DataGridView dgv = (DataGridView)sender;

			// Checks whether the number of active messages already equals or exceeds the
			// numMaxMessage setting: with a limit of 8 and 8 active, a ninth check is refused and
			// the cell edit is cancelled so the grid shows no change.
			if (value == 1 && myContainer.GetXPDRMessageGroupActive() >= tpgeXPDRSDXRxInfoSetup.numMaxMessage.Value)
			{
				MessageBox.Show("Exceeded the maximum number of allowed messages", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				dgv.CancelEdit();
			}
			else
			{
				myContainer.SetXPDRTrapMessageID(messageid, value);
			}
		}

		/// <summary>
		/// The Tag is split on commas and must have at least three parts: part 1 is the owner index
		/// and part 2 the field name; part 0 is not read.
		/// </summary>
		private void HandleEventNumMaxMessageAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			NumericEdit b = (NumericEdit)sender;
			string[] tag = b.Tag.ToString().Split(',');
			Int16 sender_OwnerIndex = Convert.ToInt16(tag[1]);
			string infopagefield = tag[2];


			// Only a control with a non-negative owner index and a named field writes its value
			// through the binding and commits it.
			if (sender_OwnerIndex >= 0 && infopagefield.Length > 0)
			{
                b.DataBindings["Value"].WriteValue();
				currentDataSet.AcceptChanges();
			}
		}

		/// <summary>
		/// Acts only while the summary settings menu is current, turning the pending action into a
		/// page refresh or into setting AuthorizedRefreshPages.
		/// </summary>
		public void HandleEventNumMaxMessageVisibleChanged(object sender, EventArgs e)
		{
			if (collectionMenus[currentMenu].ToString().CompareTo("Summary Settings Menu") == 0)
			{
				switch (tpgeXPDRSDXRxInfoSetup.actionEvent)
				{
					case TPGEUtilities.eActionEvent.VISIBLE:

						RefreshSplitCollectionButtonOptionsInPages(true);
						break;
					case TPGEUtilities.eActionEvent.INMMSET:

						this.AuthorizedRefreshPages = true;
						break;
				}
			}

			// Reset on every call, whichever menu is current, so each pending action is handled at
			// most once.
			tpgeXPDRSDXRxInfoSetup.actionEvent = TPGEUtilities.eActionEvent.NONE;
		}

		/// <summary>
		/// Same pattern as the Select All handler, keyed on "Defaulting" and writing column 3 of
		/// row 0.
		/// </summary>
		private void HandleEventDefaultsTextChanged(object sender, EventArgs e)
		{
			System.Windows.Forms.Button b = (System.Windows.Forms.Button)sender;

			try
			{
				if (b.Text.ToString().Contains("Defaulting"))
				{
					tpgeXPDRSDXRxInfoSetup.SetDefaultSummary();
					b.Text = "Defaults";
					b.DataBindings["Text"].WriteValue();
					currentDataSet.AcceptChanges();
					currentDataSet.Tables[0].Rows[0][3] = "Defaults";
				}
			}
			catch (Exception ex)
			{
				string msg = ex.Message;
			}
		}

		/// <summary>
		/// Commits the edited path loss like the other numeric handlers, then stores it by angle in
		/// mytools.ChamberPathLoss and in the "Chamber" configuration section.
		/// </summary>
		private void HandleEventLossOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
		{
			Type eChamberPathLossDisplayTable = typeof(AlvaLor.eChamberPathLossDisplayTable);
			NumericEdit b = (NumericEdit)sender;
			string[] tag = b.Tag.ToString().Split(',');
			Int16 sender_OwnerIndex = Convert.ToInt16(tag[1]);
			string infopagefield = tag[2];

			if (sender_OwnerIndex >= 0 && infopagefield.Length > 0)
			{
				b.DataBindings["Value"].WriteValue();
				currentDataSet.AcceptChanges();

				// The field name in the Tag must equal an enum name exactly; a Tag naming
				// PathLoss90 updates that array entry and the config key "PathLoss90". A name
				// matching none of the eight leaves only the bound value committed.
				if (infopagefield == Enum.GetName(eChamberPathLossDisplayTable, AlvaLor.eChamberPathLossDisplayTable.PathLoss0))
				{
					mytools.ChamberPathLoss[(int)AlvaLor.eChamberPathLossDisplayTable.PathLoss0] = b.Value;
					GarneVik.ApplicationConfig.SetConfigValue("Chamber", "PathLoss0", b.Value.ToString());
				}
				if (infopagefield == Enum.GetName(eChamberPathLossDisplayTable, AlvaLor.eChamberPathLossDisplayTable.PathLoss45))
				{
					mytools.ChamberPathLoss[(int)AlvaLor.eChamberPathLossDisplayTable.PathLoss45] = b.Value;
					GarneVik.ApplicationConfig.SetConfigValue("Chamber", "PathLoss45", b.Value.ToString());
				}
				if (infopagefield == Enum.GetName(eChamberPathLossDisplayTable, AlvaLor.eChamberPathLossDisplayTable.PathLoss90))
				{
					mytools.ChamberPathLoss[(int)AlvaLor.eChamberPathLossDisplayTable.PathLoss90] = b.Value;
					GarneVik.ApplicationConfig.SetConfigValue("Chamber", "PathLoss90", b.Value.ToString());
				}
				if (infopagefield == Enum.GetName(eChamberPathLossDisplayTable, AlvaLor.eChamberPathLossDisplayTable.PathLoss135))
				{
					mytools.ChamberPathLoss[(int)AlvaLor.eChamberPathLossDisplayTable.PathLoss135] = b.Value;
					GarneVik.ApplicationConfig.SetConfigValue("Chamber", "PathLoss135", b.Value.ToString());
				}
				if (infopagefield == Enum.GetName(eChamberPathLossDisplayTable, AlvaLor.eChamberPathLossDisplayTable.PathLoss180))
				{
					mytools.ChamberPathLoss[(int)AlvaLor.eChamberPathLossDisplayTable.PathLoss180] = b.Value;
					GarneVik.ApplicationConfig.SetConfigValue("Chamber", "PathLoss180", b.Value.ToString());
				}
				if (infopagefield == Enum.GetName(eChamberPathLossDisplayTable, AlvaLor.eChamberPathLossDisplayTable.PathLoss225))
				{
					mytools.ChamberPathLoss[(int)AlvaLor.eChamberPathLossDisplayTable.PathLoss225] = b.Value;
					GarneVik.ApplicationConfig.SetConfigValue("Chamber", "PathLoss225", b.Value.ToString());
				}
				if (infopagefield == Enum.GetName(eChamberPathLossDisplayTable, AlvaLor.eChamberPathLossDisplayTable.PathLoss270))
				{
					mytools.ChamberPathLoss[(int)AlvaLor.eChamberPathLossDisplayTable.PathLoss270] = b.Value;
					GarneVik.ApplicationConfig.SetConfigValue("Chamber", "PathLoss270", b.Value.ToString());
				}
				if (infopagefield == Enum.GetName(eChamberPathLossDisplayTable, AlvaLor.eChamberPathLossDisplayTable.PathLoss315))
				{
					mytools.ChamberPathLoss[(int)AlvaLor.eChamberPathLossDisplayTable.PathLoss315] = b.Value;
					GarneVik.ApplicationConfig.SetConfigValue("Chamber", "PathLoss315", b.Value.ToString());
				}
			}
		}

		/// <summary>
		/// Commits the value through its binding under the same Tag rules as the max-message
		/// handler; nothing else is updated.
		/// </summary>
		private void HandleEventFruitPowerOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
			NumericEdit b = (NumericEdit)sender;
			string[] tag = b.Tag.ToString().Split(',');
			Int16 sender_OwnerIndex = Convert.ToInt16(tag[1]);
			string infopagefield = tag[2];


			if (sender_OwnerIndex >= 0 && infopagefield.Length > 0)
			{
                b.DataBindings["Value"].WriteValue();
				currentDataSet.AcceptChanges();
			}
		}

        /// <summary>
        /// Copies the scope's current settings from row 0 of its display table into row 0 of table
        /// 13 of the main dataset, only for the EFRAMEWORK processor.
        /// </summary>
        private void SaveMeasurementVars()
        {
            if (WhichEProcessor == TPGEUtilities.eEProcessor.EFRAMEWORK)
            {
                // Assumes table 13 already has a row 0; BeginEdit and EndEdit group the 18
                // assignments into one row edit.
                DataRow dr = tcasmainScreen.dataSetTCASMain.Tables[13].Rows[0];
                dr.BeginEdit();
                dr[0] = currentScope.dataSetScope.Tables[0].Rows[0][(int)uctrlScope.eScopeDisplayTable.Port];
                dr[1] = currentScope.dataSetScope.Tables[0].Rows[0][(int)uctrlScope.eScopeDisplayTable.Phase];
                dr[2] = currentScope.dataSetScope.Tables[0].Rows[0][(int)uctrlScope.eScopeDisplayTable.Range];
                dr[3] = currentScope.dataSetScope.Tables[0].Rows[0][(int)uctrlScope.eScopeDisplayTable.RefClock];
                dr[4] = currentScope.dataSetScope.Tables[0].Rows[0][(int)uctrlScope.eScopeDisplayTable.Equalization];
                dr[5] = currentScope.dataSetScope.Tables[0].Rows[0][(int)uctrlScope.eScopeDisplayTable.CancellationLevel];
                dr[6] = currentScope.dataSetScope.Tables[0].Rows[0][(int)uctrlScope.eScopeDisplayTable.Frequency];
                dr[7] = currentScope.dataSetScope.Tables[0].Rows[0][(int)uctrlScope.eScopeDisplayTable.DSP];
                dr[8] = currentScope.dataSetScope.Tables[0].Rows[0][(int)uctrlScope.eScopeDisplayTable.LogScale];
                dr[9] = currentScope.dataSetScope.Tables[0].Rows[0][(int)uctrlScope.eScopeDisplayTable.LinScale];
                dr[10] = currentScope.dataSetScope.Tables[0].Rows[0][(int)uctrlScope.eScopeDisplayTable.Trigger];
                dr[11] = currentScope.dataSetScope.Tables[0].Rows[0][(int)uctrlScope.eScopeDisplayTable.Measures];
                dr[12] = currentScope.dataSetScope.Tables[0].Rows[0][(int)uctrlScope.eScopeDisplayTable.PhaseCal];
                dr[13] = currentScope.dataSetScope.Tables[0].Rows[0][(int)uctrlScope.eScopeDisplayTable.PathLoss];
                dr[14] = currentScope.dataSetScope.Tables[0].Rows[0][(int)uctrlScope.eScopeDisplayTable.CancellationON];
                dr[15] = currentScope.dataSetScope.Tables[0].Rows[0][(int)uctrlScope.eScopeDisplayTable.Delta45Max];
                dr[16] = currentScope.dataSetScope.Tables[0].Rows[0][(int)uctrlScope.eScopeDisplayTable.MaxRun];
                // Column 17 takes column 26 of the scope table, which has no enum name in this
                // code.
                dr[17] = currentScope.dataSetScope.Tables[0].Rows[0][26];
                dr.EndEdit();
            }
        }

		/// <summary>
		/// Stores at most eight offsets; column 0 selects the slot in phaseOffsets and column 1
		/// supplies the value. The casts are unboxing, so the columns must hold int and double
		/// exactly or an InvalidCastException is thrown.
		/// </summary>
		private void LoadPhaseOffsets()
		{
			int i;
			DataTable tbl = myContainer.GetCalPhaseOffsets();

			if (tbl.Rows.Count > 0)
			{
				for (i = 0; i < tbl.Rows.Count && i < 8; i++)
				{
					currentScope.phaseOffsets[(int)tbl.Rows[i][0]] = (double)tbl.Rows[i][1];
				}
			}
		}

		/// <summary>
		/// Fills the eight pairs of 37-entry phase tables from the calibration data and loads the
		/// pair for the selected port into the scope. Fewer rows than needed, or any exception
		/// while reading, falls back to the default table; either way LoadedPhaseTable ends up
		/// true.
		/// </summary>
		private void LoadPhaseTables()
		{
			int row_count, i;
			int which;

			this.Cursor = Cursors.WaitCursor;

			try
			{
				DataTable tbl = myContainer.GetCalPhaseCorrection();
				row_count = tbl.Rows.Count;

				if (row_count < 74)
				{
					currentScope.LoadDefaultPhaseTable();
				}
				else
				{
					// Fresh 37-entry arrays replace any earlier tables, so entries not present in
					// the data read 0.
					for (i = 0; i < 8; i++)
					{
						currentScope.gblPh0[i] = new double[37];
						currentScope.gblPh1[i] = new double[37];
					}

					// Column 0 is the table number and column 1 the entry within it; column 2 goes
					// to gblPh0 and column 3 to gblPh1.
					for (i = 0; i < row_count; i++)
					{
						currentScope.gblPh0[(int)tbl.Rows[i][0]][(int)tbl.Rows[i][1]] = (double)tbl.Rows[i][2];
						currentScope.gblPh1[(int)tbl.Rows[i][0]][(int)tbl.Rows[i][1]] = (double)tbl.Rows[i][3];
					}

					// With exactly 74 rows only tables 0 and 1 are present. Entries 0 to 36 are
					// copied into the even tables 2, 4 and 6 and the odd tables 3, 5 and 7.
					if (row_count < 75)
					{
						for (i = 0; i < 37; i++)
						{
							currentScope.gblPh0[2][i] =
							currentScope.gblPh0[4][i] =
							currentScope.gblPh0[6][i] = currentScope.gblPh0[0][i];

							currentScope.gblPh0[3][i] =
							currentScope.gblPh0[5][i] =
							currentScope.gblPh0[7][i] = currentScope.gblPh0[1][i];

							currentScope.gblPh1[2][i] =
							currentScope.gblPh1[4][i] =
							currentScope.gblPh1[6][i] = currentScope.gblPh1[0][i];

							currentScope.gblPh1[3][i] =
							currentScope.gblPh1[5][i] =
							currentScope.gblPh1[7][i] = currentScope.gblPh1[1][i];
						}

					}

					// Each port uses two consecutive tables: port index 2 gives tables 4 and 5,
					// loaded with false and true respectively.
					which = (currentScope.Port.SelectedIndex) * 2;

					// The range check keeps which within 0 to 6 before indexing, since an
					// unselected port gives -1 and thus -2.
					if (currentScope.Port.SelectedIndex >= 0 && currentScope.Port.SelectedIndex <= 3)
					{
						currentScope.LoadCustomPhaseTable(false, currentScope.gblPh0[which], currentScope.gblPh1[which]);
						currentScope.LoadCustomPhaseTable(true, currentScope.gblPh0[which + 1], currentScope.gblPh1[which + 1]);
					}
				}
			}
			catch (Exception ex)
			{
				string msg = ex.Message;

				currentScope.LoadDefaultPhaseTable();
			}

			// Set even after a fallback, so callers treat the default table as loaded.
			currentScope.LoadedPhaseTable = true;

			// Restores the hand cursor when touch controls are active, otherwise the default one.
			this.Cursor = ActivatedTouchCtrls == true ? Cursors.Hand : Cursors.Default;
		}

		/// <summary>
		/// Builds a 1024-entry power lookup table by piecewise-linear interpolation over the log
		/// detector points in dsLogDet, where column 1 is the table index and column 2 the power,
		/// shifted by pathloss, then loads it for port 1 or for the other port. At least four rows
		/// are read.
		/// </summary>
		private void GetCustomPowerTable(int port, double pathloss, DataTable dsLogDet)
		{
			double[] powLUT = new double[1024];
			double offset = pathloss;
			// Chooses between two ways of building the table, according to CalLogDetNew.
			if (myContainer.CalLogDetNew())
			{
				// The slope below the first point comes from rows 0 and 3, falling back to 0.1
				// when they share an index.
				double deltaZ = (double)dsLogDet.Rows[3][2] - (double)dsLogDet.Rows[0][2];
				double deltapZpS = (double)dsLogDet.Rows[3][1] - (double)dsLogDet.Rows[0][1];
				double slopepZpS = 0.1;
				double currpZpS = 0;
				// Example: rows 0 and 3 at (100, -60) and (700, 0) with pathloss 2 give slope 0.1,
				// powLUT[100] = -62 and powLUT[0] = -62 + (0 - 100) * 0.1 = -72.
				double currVal = (double)dsLogDet.Rows[0][2] - offset;

				if (deltapZpS != 0)
				{
					slopepZpS = deltaZ / deltapZpS;
				}

				int i = (int)(currpZpS = (double)dsLogDet.Rows[0][1]);

				for (; i >= 0; i--)
				{
					powLUT[i] = currVal + (i - currpZpS) * slopepZpS;
				}

				// Each pair of adjacent points fills indices from the first index up to, but not
				// including, the next; a pair with the same index is skipped.
				for (int j = 0; j < dsLogDet.Rows.Count - 1; j++)
				{
					currpZpS = (double)dsLogDet.Rows[j][1];
					double nextpZpS = (double)dsLogDet.Rows[j + 1][1];
					currVal = (double)dsLogDet.Rows[j][2];
					deltaZ = (double)dsLogDet.Rows[j + 1][2] - currVal;
					deltapZpS = nextpZpS - currpZpS;

					if (deltapZpS != 0)
					{
						slopepZpS = (deltaZ) / deltapZpS;

						for (i = (int)currpZpS; i < (int)nextpZpS; i++)
						{
							// Only a whole-number index in column 1 matches here; that entry is
							// reset to the point's own power minus the offset, and the rest of the
							// segment steps up by the slope.
							if (i == currpZpS)
							{
								powLUT[i] = currVal - offset;
							}
							else
							{
								powLUT[i] = powLUT[i - 1] + slopepZpS;
							}
						}
					}
				}

				// Indices past the last filled segment continue with the last slope used.
				for (; i < 1024; i++)
				{
					powLUT[i] = powLUT[i - 1] + slopepZpS;
				}
			}
			else
			{
				// The slope below row 1 is taken from rows 0 and 3, with 30 used as the divisor
				// when their indices are equal.
				double deltaZ = (double)dsLogDet.Rows[3][2] - (double)dsLogDet.Rows[0][2];
				double deltapZpS = (double)dsLogDet.Rows[3][1] - (double)dsLogDet.Rows[0][1];

				if (deltapZpS == 0)
				{
					deltapZpS = 30;
				}

				double slopepZpS = deltaZ / deltapZpS;

				int i = 0;
				int j = 0;
				i = j = (int)(double)dsLogDet.Rows[1][1];
				for (; i >= 0; i--)
				{
					// The extrapolation below row 1 starts from the power value in column 2 of
					// row 1.
					powLUT[i] = ((double)dsLogDet.Rows[1][2] + (i - j) * slopepZpS) - offset;
				}

				// Each interior point uses the slope between its neighbours and fills from its own
				// index up to the next point's index by adding that slope to the previous entry,
				// so entry j from the loop above is overwritten.
				for (int k = 1; k < dsLogDet.Rows.Count - 1; k++)
				{
					deltaZ = (double)dsLogDet.Rows[k + 1][2] - (double)dsLogDet.Rows[k - 1][2];
					deltapZpS = (double)dsLogDet.Rows[k + 1][1] - (double)dsLogDet.Rows[k - 1][1];

					if (deltapZpS == 0)
					{
						deltapZpS = 30;
					}

					slopepZpS = deltaZ / deltapZpS;

					// Slopes under 0.05, including negative or flat ones, are raised to 0.1, so
					// this part of the table never decreases.
					if (slopepZpS < .05)
					{
						slopepZpS = .1;
					}

					i = j = (int)(double)dsLogDet.Rows[k][1];
					for (; i < (int)(double)dsLogDet.Rows[k + 1][1]; i++)
					{
						powLUT[i] = powLUT[i - 1] + slopepZpS;
					}
				}

				// The tail from the last point's index to 1023 extends the last interior slope.
				for (; i < 1024; i++)
				{
					powLUT[i] = powLUT[i - 1] + slopepZpS;
				}
			}
			// Port 1 is loaded with true; every other port number is loaded with false.
			currentScope.LoadCustomPowerTable(port == 1 ? true : false, powLUT);
		}
	}
}
