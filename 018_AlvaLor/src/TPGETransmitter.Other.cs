// Another product version's methods of TPGETransmitter (paradigm, WLD and FFS lists, the container's Parent/ParadigmGroup/System/Adapter): nothing wires or calls them; left out of the build
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DorbeVan;

using NationalInstruments.UI;
using TPGEUtilities;

namespace AlvaLor
{
	public partial class TPGETransmitter
	{
		/// <summary>
		/// myTxType is assigned directly, so none of the control changes in the TxType setter are
		/// applied here.
		/// </summary>
		public void LTPGETransmitter(UserControl uctTransmitter)
		{
			numStart.Minimum = 0.0;
			numStop.Minimum = 0.0;
			numRate.Minimum = 1.0;
			numQuantity.Minimum = 1.0;

			myTxType = eTxType.TX;

			wasffsadded = false;
		}

		public void SetPARADIGM(bool evalvalue)
		{
			if (evalvalue == true)
			{
				// Only the item texts change, so index tests elsewhere, such as index 2 for TGAVL,
				// still apply. The combo needs at least four items, and passing false does not
				// restore the old texts.
				cboRFSwitch.Items[2] = "D";
				cboRFSwitch.Items[3] = "Null";
			}

		}

		public void ShowCabLoss(bool value)
		{
			numCabLoss.Visible = value;
			numCabLossBot.Visible = value;


		}

		public eTxType TxType
		{
			get
			{
				return myTxType;
			}
			set
			{
				// For FFS, power is limited to 0..2000, the RF switch is pinned to index 1 and
				// locked, and phase is fixed at 0.
				if (value == eTxType.FFS)
				{
					numPwrLvl.Maximum = 2000.0;
					numPwrLvl.Minimum = 0.0;
					cboRFSwitch.SelectedIndex = 1;
					cboRFSwitch.Enabled = false;
					numPhase.Maximum = 0.0;
					numPhase.Minimum = 0.0;
					numPhase.Value = 0.0;
					AC.Visible = false;
				}
				else
				{
					if (value == eTxType.Cut)
					{
						AC.Visible = false;
					}
					else
					{
						AC.Visible = true;
					}


				}
				myTxType = value;
				// RemoveFFS(2) takes out the row at index 2, which is the row AddFFS appended only
				// when the list held exactly two rows before it.
				if (wasffsadded == true)
				{
					if (myTxType == eTxType.FFS)
					{
						RemoveFFS(2);
					}

				}
				// The flag is cleared on every type change, so AddFFS can append again afterwards.
				wasffsadded = false;
				// Every type change resets the mode to CW. SelectedIndexChanged fires only when
				// the index actually changes.
				cboMode.SelectedIndex = Convert.ToInt32(TPGEUtilities.eMode.CW);
			}
		}

		public void SetDOT(bool Value)
		{
			if (Value == true)
			{
				if (Display.Rows.Count > 2)
				{
					TPGEUtilities.Functions.MessageBoxUC.MessageBoxF.Show("DOT is restricted to 2 signals or less");
					dgdTransmitter.CancelEdit();
				}
				// myContainer and its currentDetect must be set before this runs. The row-count
				// check above only warns and cancels the pending edit; these values are copied
				// either way.
				numAAOrig.Value = myContainer.currentDetect.AAOrigOut;
				numAAInt.Value = myContainer.currentDetect.AAIntOut;
				cboRFSwitch.SelectedIndex = myContainer.currentDetect.NRFSwitchOut;
				numPhase.Value = myContainer.currentDetect.NIPhaseOut;
				numPwrLvl.Value = myContainer.currentDetect.NPwrLvlOut;
				numTime.Value = myContainer.currentDetect.NTimeOut;
				chkAC.Checked = false;
			}


		}

		public void SetREF(bool Value)
		{
			if (Value == true)
			{
				if (Display.Rows.Count > 1)
				{
					TPGEUtilities.Functions.MessageBoxUC.MessageBoxF.Show("REF is restricted to 1 signal or less");
					dgdTransmitter.CancelEdit();
				}

			}


		}


		public void SetMessageProperties()
		{
			ready25 = false;
			readyverylow = false;
			// WLD lists are handled by SetWLDProperties. This method only resets the two ready
			// flags for them.
			if (TxType != eTxType.WLD)
			{
				bool vts = false;
				if (Display.Rows.Count == 0)
				{
					return;
				}
				// The switch and name checks below run only when the list has exactly two rows.
				// Column 3 holds the message name.
				if (Display.Rows.Count == 2)
				{
					string val1;


					try
					{
						val1 = Display.Rows[0][3].ToString();
					}
					catch
					{
						val1 = "empty";
					}
					string val2;

					try
					{
						val2 = Display.Rows[1][3].ToString();
					}
					catch
					{
						val2 = "empty";
					}
					if (val1 == "TGA" || val2 == "TGA")
					{
						// A rejected switch setting warns, cancels the grid edit and returns
						// before the collection method and paradigm values are updated. Any other
						// index leaves ready25 false without a message.
						if (cboRFSwitch.SelectedIndex == 1)
						{
							ready25 = false;
							TPGEUtilities.Functions.MessageBoxUC.MessageBoxF.Show("TGA requires switch setting C");
							dgdTransmitter.CancelEdit();
							return;
						}
						else
						{
							if (cboRFSwitch.SelectedIndex == 0)
							{
								ready25 = true;
							}
						}
					}
					else if (val1 == "TGAVL" || val2 == "TGAVL")
					{
						if (cboRFSwitch.SelectedIndex == 0)
						{
							readyverylow = false;
							TPGEUtilities.Functions.MessageBoxUC.MessageBoxF.Show("TGA Very Low Frequency requires \"D\" switch ");
							dgdTransmitter.CancelEdit();
							return;
						}
						else
						{
							if (cboRFSwitch.SelectedIndex == 2)
							{
								readyverylow = true;
								cboRFSwitch.SelectedIndex = 2;
							}
						}
					}
					// Either row being 1090M2 or 1090WXR turns the collection method on. Any other
					// pair turns it off.
					if (val1 == "1090M2" || val2 == "1090M2" || val1 == "1090WXR" || val2 == "1090WXR")
					{
						setCollectionMethod(true);
					}
					else if (this.Display.Rows.Count == 2)
					{
						setCollectionMethod(false);
					}

					if (val1 == "ADSB" || val2 == "ADSB")
					{
						vts = true;
					}
					else if (val1 == "VDL4" || val2 == "VDL4")
					{
						vts = true;
					}
					else if (val1 == "ADSBEMV" || val2 == "ADSBEMV")
					{
						vts = true;
					}
					else if (val1 == "1090ES" || val2 == "1090ES")
					{
						vts = true;
					}
					else if (val1 == "1030" || val2 == "1030" || val1 == "IBPXPDRCHAL" || val2 == "IBPXPDRCHAL" || val1 == "IBPXPDRREPL" || val2 == "IBPXPDRREPL")
					{
						vts = true;
					}
					else if (val1 == "1030CHAL" || val2 == "1030CHAL" || val1 == "1030REPL" || val2 == "1030REPL")
					{
						vts = true;
					}
					else
					{
						vts = false;
					}
					// Paradigm values are refreshed for every two-row list that passed the switch
					// checks, whether or not the control is on the parent page.
					myContainer.ParadigmGroup.SetParadigmValues();
					if (this.OnParentPage == true)
					{
						if (vts == true)
						{
							if ((this.ListRow != -1))
							{
								if ((this.Display.Rows.Count > 0))
								{

									try
									{
										if (this.Display.Rows[this.ListRow][3].ToString() != "WLD")
										{
											string tempvar;

											// For ADSB, VDL4 and 1090ES, the second field name is
											// appended only for two rows. For example, two rows
											// with ADSB selected give "Avionics TACAN
											// Takedown,Avionics DME Takedown".
											if (TxType == eTxType.RFT & myContainer.RadioUnit == false)
											{
												try
												{
													if ((this.Display.Rows[this.ListRow][3].ToString() == "ADSB"))
													{

														tempvar = "Avionics TACAN Takedown";
														if (this.Display.Rows.Count == 2)
														{
															tempvar += ",Avionics DME Takedown";
														}
														myContainer.Parent.PopulateMessageFields(tempvar);
													}
													else if ((this.Display.Rows[this.ListRow][3].ToString() == "VDL4"))
													{
														tempvar = "VDL4 Slot Masking";
														if (this.Display.Rows.Count == 2)
														{
															tempvar += ",VDL4 Synchronous Fruit";
														}
														myContainer.Parent.PopulateMessageFields(tempvar);
													}
													else if ((this.Display.Rows[this.ListRow][3].ToString() == "1090ES"))
													{

														tempvar = "ES Reply Fruit Takedown 120";
														if (this.Display.Rows.Count == 2)
														{
															tempvar += ",ES Reply Fruit Takedown 160";
														}
														myContainer.Parent.PopulateMessageFields(tempvar);
													}
													else
													{
														myContainer.Parent.PopulateMessageFields("All Runs");
													}
												}
												catch (Exception ex)
												{
													// Each lookup failure is logged with its own tag and
													// falls back to "All Runs".
													Misc.TPGELogWriter.prgLogDir.WriteLog("TPGETransmitter.vb " + "C_9012" + " : Error is " + ex.Message);
													myContainer.Parent.PopulateMessageFields("All Runs");
												}

											}
											else if (this.myContainer.IrigEquipped == true)
											{
												try
												{
													// Contains matches any name holding 7000RR or CLT as
													// a substring. The two long names are compared
													// exactly.
													if ((this.Display.Rows[this.ListRow][3].ToString().Contains("7000RR")))
													{

														tempvar = "AIMSII Reply Rate, Type 2A, Delays Timing Test";
														if (this.Display.Rows.Count == 2)
														{
															tempvar += ",ADS-B? Reply Rate, Type 2A";
														}
														myContainer.Parent.PopulateMessageFields(tempvar);
													}
													else if (((this.Display.Rows[this.ListRow][3].ToString()).Contains("CLT") || (this.Display.Rows[this.ListRow][3].ToString() == "J4.0191010101278110C6A91D0704FB41" || this.Display.Rows[this.ListRow][3].ToString() == "J4.0191010101278100C6A91D0704FB41")))
													{

														tempvar = "AIMS II Interrogation Rate, Type 2A, Delays Timing Test";
														if (this.Display.Rows.Count == 2)
														{
															tempvar += ",ADS-B? Interrogation Rate, Type 2A";
														}
														myContainer.Parent.PopulateMessageFields(tempvar);
													}
													else if ((this.Display.Rows[this.ListRow][3].ToString() == "WLD"))
													{
														myContainer.Parent.cmdMEFields.BackColor = System.Drawing.SystemColors.Control;
														myContainer.Parent.cmdMEFields.Text = "Fields";
													}
													else
													{
														myContainer.Parent.PopulateMessageFields("All Runs");
													}
												}
												catch (Exception ex)
												{
													Misc.TPGELogWriter.prgLogDir.WriteLog("TPGETransmitter.vb " + "C_9048" + " : Error is " + ex.Message);
													myContainer.Parent.PopulateMessageFields("All Runs");
												}
											}
											else
											{
												try
												{
													if ((this.Display.Rows[this.ListRow][3].ToString().Contains("7000RR")))
													{

														tempvar = "AIMS II Reply Rate, Type 2A, Delays Timing Test";
														if (this.Display.Rows.Count == 2)
														{
															tempvar += ",ADS-B? Reply Rate, Type 2A";
														}
														myContainer.Parent.PopulateMessageFields(tempvar);
													}
													else if (((this.Display.Rows[this.ListRow][3].ToString()).Contains("CLT") || (this.Display.Rows[this.ListRow][3].ToString() == "J4.0191010101278110C6A91D0704FB41" || this.Display.Rows[this.ListRow][3].ToString() == "J4.0191010101278100C6A91D0704FB41")))
													{

														tempvar = "AIMS II Interrogation Rate, Type 2A, Delays Timing Test";
														if (this.Display.Rows.Count == 2)
														{
															tempvar += ",ADS-B? Interrogation Rate, Type 2A";
														}
														myContainer.Parent.PopulateMessageFields(tempvar);
													}
													else if ((this.Display.Rows[this.ListRow][3].ToString() == "XPDRWLD"))
													{
														myContainer.Parent.cmdMEFields.BackColor = System.Drawing.SystemColors.Control;
														myContainer.Parent.cmdMEFields.Text = "Fields";
													}
													else
													{
														myContainer.Parent.PopulateMessageFields("All Runs");
													}
												}
												catch (Exception ex)
												{
													Misc.TPGELogWriter.prgLogDir.WriteLog("TPGETransmitter.vb " + "C_9084" + " : Error is " + ex.Message);
													myContainer.Parent.PopulateMessageFields("All Runs");
												}
											}
											// The mask and label follow row 0, not the selected
											// row. ADSBEMV sets mask 1 and leaves the label text
											// as it was.
											if (this.Display.Rows.Count != 0)
											{
												if (this.Display.Rows[0][3].ToString() == "ADSBEMV")
												{
													myContainer.Parent.cboMEMask.SelectedIndex = 1;
												}
												else if (this.Display.Rows[0][3].ToString() == "MS1000F2" | this.Display.Rows[0][3].ToString() == "MS1000F2F1")
												{
													myContainer.Parent.cboMEMask.SelectedIndex = 1;
													myContainer.Parent.lblFieldName.Text = "Interrogation Counts";
												}
												else
												{
													myContainer.Parent.cboMEMask.SelectedIndex = 0;
													myContainer.Parent.lblFieldName.Text = "Message Fields";
												}
											}
										}
									}
									catch (Exception ex)
									{
										Misc.TPGELogWriter.prgLogDir.WriteLog("TPGETransmitter.vb " + "C_9120" + " : Error is " + ex.Message);
									}
								}
							}
							// The squitter selection is reset whenever a listed name is present on
							// the parent page, even with no row selected.
							myContainer.Parent.cboSquitter.SelectedIndex = 0;
						}
					}
				}

			}
		}


		public void SetWLDProperties()
		{

			if (TxType == eTxType.WLD)
			{
				ready25 = false;
				readyverylow = false;
				myContainer.ParadigmGroup.SetParadigmValues();
				if (OnParentPage == true)
				{
					if (ListRow != -1)
					{
						if (Display.Rows.Count > 0)
						{
							try
							{
								if (Display.Rows[ListRow][3].ToString() != "WLD")
								{

									// The decision uses the RFSwitch column's default value, not
									// the selected row's switch.
									if (Convert.ToString(RFSwitch.DefaultValue) == "B")
									{
										myContainer.Parent.cboMEMask.SelectedIndex = 1;
									}
									else
									{
										myContainer.Parent.cboMEMask.SelectedIndex = 0;
									}
								}
								else
								{
									// A WLD row marks the Fields button light blue and labels it
									// "Wildcard". SetMessageProperties puts back the Control
									// colour and "Fields".
									myContainer.Parent.cmdMEFields.BackColor = System.Drawing.Color.LightBlue;
									myContainer.Parent.cmdMEFields.Text = "Wildcard";
								}
							}
							catch (Exception ex)
							{
								Misc.TPGELogWriter.prgLogDir.WriteLog("TPGETransmitter.vb " + "C_9264" + " : Error is " + ex.Message);
							}
						}
					}

				}

			}



		}

		public void AddFFS()
		{
			// At most one row is appended until the TxType setter clears wasffsadded. The array
			// order must match the Display column order.
			if (wasffsadded == false)
			{
				dataSetTransmitter.Tables["Display"].Rows.Add(new object[] { 0, "", "FFSTgs", "ADSB", myContainer.numPwrAAOrig.Value, 0.0, 0, 800.0, myContainer.numPwrAAOrig.Value, 0.0, 0.0, myContainer.System.BadParityInj, eMode.CW, 100.0, 100.0, 1.0, 1, Convert.ToDecimal(myContainer.numPwrOrig.Maximum), 0.0 });
				wasffsadded = true;
			}
		}

		private void RemoveFFS(int FFSIndex)
		{
			// An index of 0 is treated as 2, so row 0 can never be removed through this method.
			if (FFSIndex == 0)
			{
				FFSIndex = 2;
			}

			// ListRow is cleared even when the index is out of range and nothing is removed.
			ListRow = -1;
			if (FFSIndex > -1 && FFSIndex < Display.Rows.Count)
			{
				// PopulatingGrid marks the removal as programmatic for any code that checks the
				// flag.
				PopulatingGrid = true;
				Remove(FFSIndex);
				PopulatingGrid = false;
			}
		}

		public void cboIMode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The combo order must match the eMode order, because the index is cast straight to
			// eMode.
			eMode mode = (eMode)cboMode.SelectedIndex;
			// The power ceiling is 1000 for MS1555, MS1000F2 and MS1000F2F1 always, and for
			// MS1000F1, AES and MicroStrobe only with the OTH type. Every other combination allows
			// 2000.
			if (mode == eMode.MS1555 || mode == eMode.MS1000F2 || mode == eMode.MS1000F2F1 || (mode == eMode.MS1000F1 && TxType == eTxType.OTH) || (mode == eMode.AES && TxType == eTxType.OTH) || (mode == eMode.MicroStrobe && TxType == eTxType.OTH))
			{
				numPwrLvl.SetPropertyThreadSafe("Maximum", 1000);
			}
			else
			{
				numPwrLvl.SetPropertyThreadSafe("Maximum", 2000);

			}
			//' We need to update the Frame Type (Mask) based on the mode index ' only during the first run. 
			byte userMask = myContainer.Utilities.GetDefaultMask(mode);
			// With one mask or none, the current selection is left unchanged.
			if (cboMasks.Items.Count > 1)
			{
				cboMasks.SelectedIndex = userMask;
			}
			if (this.EventModeOnSelectedIndexChanged != null)
			{
				EventModeOnSelectedIndexChanged(myContainer, mode);
			}
		}

		void numAAOrig_OnAfterChangingValue(Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{

			// The CRC is evaluated on the Display table before the attributes are parsed. The
			// event reports System.AAOrigIn, read after the parse and display refresh.
			myContainer.Utilities.evalCRC12(dataSetTransmitter.Tables["Display"], "numAAOrig");
			myContainer.Adapter.ParseUsrMsgToAttributes(dataSetTransmitter.Tables["Display"]);
			updatedisp();

			if (this.EventAAOrigOnAfterChangeValue != null)
			{
				EventAAOrigOnAfterChangeValue(myContainer, myContainer.System.AAOrigIn);

			}
		}

		void numAAInt_OnAfterChangingValue(Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{

			myContainer.Utilities.evalCRC12(dataSetTransmitter.Tables["Display"], "numAAInt");
			myContainer.Adapter.ParseUsrMsgToAttributes(dataSetTransmitter.Tables["Display"]);
			updatedisp();
			if (this.EventAAIntOnAfterChangeValue != null)
			{
				EventAAIntOnAfterChangeValue(myContainer, myContainer.System.AAIntIn);
			}
		}

		void numIWS1_OnAfterChangingValue(Object sender, AfterChangeNumericValueEventArgs e)
		{


			byte userMask = myContainer.Utilities.GetCorrectMask(myContainer.System.Mode, myContainer.System.WS1In, myContainer.System.WS2In, myContainer.System.AAIntIn, myContainer.System.AAOrigIn,

cboMasks.SelectedIndex);
			myContainer.Adapter.ParseUsrMsgToAttributes(dataSetTransmitter.Tables["Display"]);
			updatedisp();
			if (EventWS1OnAfterChangeValue != null)
			{


				// Handlers receive the mask combo index, not a computed mask.
				EventWS1OnAfterChangeValue(this.myContainer, myContainer.System.WS1In, cboMasks.SelectedIndex);
			}

		}

		void numIWS2_OnAfterChangingValue(Object sender, AfterChangeNumericValueEventArgs e)
		{


			byte userMask = myContainer.Utilities.GetCorrectMask(myContainer.System.Mode, myContainer.System.WS1In, myContainer.System.WS2In, myContainer.System.AAIntIn, myContainer.System.AAOrigIn,

cboMasks.SelectedIndex);
			myContainer.Adapter.ParseUsrMsgToAttributes(dataSetTransmitter.Tables["Display"]);
			updatedisp();
			if (EventWS2OnAfterChangeValue != null)
			{


				EventWS2OnAfterChangeValue(this.myContainer, myContainer.System.WS2In, cboMasks.SelectedIndex);
			}

		}

		void numTime_OnAfterChangingValue(Object sender, AfterChangeNumericValueEventArgs e)
		{

			if (this.EventTimeOnAfterChangeValue != null)
			{
				// Convert.ToUInt32 rounds half to even, so 12.5 becomes 12 and 13.5 becomes 14. A
				// value below -0.5 throws OverflowException.
				EventTimeOnAfterChangeValue(this.myContainer, Convert.ToUInt32(numTime.Value));
			}

		}

		void numIPhase_OnAfterChangingValue(Object sender, AfterChangeNumericValueEventArgs e)
		{

			if (this.EventPhaseOnAfterChangeValue != null)
			{
				EventPhaseOnAfterChangeValue(this.myContainer, Convert.ToDecimal(numPhase.Value));
			}
		}

		void numPwrLvl_OnAfterChangingValue(Object sender, AfterChangeNumericValueEventArgs e)
		{

			if (this.EventPwrLvlOnAfterChangeValue != null)
			{
				EventPwrLvlOnAfterChangeValue(this.myContainer, Convert.ToUInt16(numPwrLvl.Value));

			}
		}

		public void TransmitterTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{

			// Only columns 3 and 20 react, and only while IsFormActive returns true.
			if (e.ColumnIndex == 3 | e.ColumnIndex == 20)
			{
				actionEvent = eActionEvent.DoubleClick;
				if (IsFormActive() == true)
				{
					if (this.EventTransmitterTableOnCellDoubleClick != null)
					{
						EventTransmitterTableOnCellDoubleClick(this.myContainer, e.RowIndex);

					}
				}
			}
		}

		public void TransmitterTable_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// FFS lists ignore single clicks entirely, including the actionEvent update.
			if (myTxType != eTxType.FFS)
			{
				actionEvent = eActionEvent.Click;


				if (this.EventTransmitterTableOnCellClick != null)
				{
					EventTransmitterTableOnCellClick(this.myContainer, e.RowIndex);
				}
			}

		}

		public void cmdRemove_Click(object sender, System.EventArgs e)
		{
			if (Display.Rows.Count > 0 && ListRow > -1 && ListRow < Display.Rows.Count)
			{
				if (Display.Rows[ListRow][3].ToString() == "WLD")
				{
					// && binds tighter than ||, so the WLD transmitter type only matters for the
					// "Unmasked or later" test; Masked and MaskedWithoutF1 keep the WLD row for
					// every transmitter type. In that case the row is only rebuilt through
					// defaultWLDMessage when it is the last one. Remove(ListRow) below runs on
					// both paths.
					if (((eSelfCancelation)myContainer.ParadigmGroup.cbo50MHzSelfCancelation.SelectedIndex == eSelfCancelation.Masked || (eSelfCancelation)myContainer.ParadigmGroup.cbo50MHzSelfCancelation.SelectedIndex == eSelfCancelation.MaskedWithoutF1) || TxType == eTxType.WLD && (eSelfCancelation)myContainer.ParadigmGroup.cbo50MHzSelfCancelation.SelectedIndex >= eSelfCancelation.Unmasked)
					{
						if (Display.Rows.Count == 1)
						{
							myContainer.defaultWLDMessage();
						}

					}
					else
					{
						RemoveWLD();
					}
				}
				PopulatingGrid = true;
				myContainer.ParadigmGroup.setParadigmDefaults = false;
				Remove(ListRow);
				if (Display.Rows.Count > 0)
				{
					if (this.EventRemoveMessageOnTextChanged != null)
					{
						EventRemoveMessageOnTextChanged(this.myContainer, ListRow);
					}
					if (Display.Rows.Count > 1 && ListRow < Display.Rows.Count)
					{
						// ListRow is raised by one only to copy the next row into the system, then
						// lowered again, so later code sees the removed index. With 4 rows and row
						// 1 removed, 3 remain, the copy uses index 2 and ListRow returns to 1.
						ListRow += 1;
						myContainer.Utilities.copyRow2(Display.Rows[ListRow]);
						this.SwitchList(myContainer.System, false, myContainer.Adapter);
						this.UpdateListPlusParse();
						ListRow -= 1;
					}
					// After any removal that leaves rows, the first row becomes the selected
					// message.
					SelectMessage(0, ipClearRow);
				}
				PopulatingGrid = false;
			}
		}

		public void cmdReset_Click(object sender, System.EventArgs e)
		{

			// The paradigm defaults are reset before listeners are told.
			myContainer.ParadigmGroup.cmdResetDefaults_Click(myContainer.ParadigmGroup, e);
			if (this.EventBlockResetOnTextChanged != null)
			{
				EventBlockResetOnTextChanged(myContainer, e);
			}

		}

		public void cmdLoad_Click(object sender, System.EventArgs e)
		{


			// Loading is raised only when the container has a valid Index.
			if (this.EventLoadOnTextChanged != null && myContainer.Index != -1)
			{
				EventLoadOnTextChanged(myContainer, e);
			}

		}

		public void cmdSave_Click(object sender, System.EventArgs e)
		{
			if (this.EventSaveOnTextChanged != null)
			{
				// Handlers must take the text from the argument, because the clipboard is cleared
				// right after, whether or not anyone listens. Clipboard calls need an STA thread.
				EventSaveOnTextChanged(myContainer, Clipboard.GetText());
			}
			Clipboard.Clear();



		}

		private void UpdateWithList(DorbeVan.TPGEContainer container)
		{
			if (ListRow > -1 && ListRow < dataSetTransmitter.Tables[0].Rows.Count)
			{

				// The mode is set before PopulatingGrid goes true, so its change handlers run as
				// an ordinary edit. The remaining controls load with PopulatingGrid true.
				cboMode.SelectedIndex = Convert.ToInt32(Display.Rows[ListRow][1]);
				PopulatingGrid = true;
				byte userMask = Convert.ToByte(Display.Rows[ListRow][18]);
				GetFrame(cboMode.SelectedIndex, userMask);
				chkBadParity.Checked = Convert.ToBoolean(Display.Rows[ListRow][17]);
				// The default mask is selected first and then replaced by the row's stored mask.
				// The first assignment can raise the mask change event for a value that does not
				// stay.
				if (cboMasks.Items.Count > 1)
				{
					cboMasks.SelectedIndex = container.Utilities.GetDefaultMask((eMode)cboMode.SelectedIndex);
				}
				cboMasks.SelectedIndex = userMask;
				// Display columns as read here: 1 mode, 4 and 5 addresses, 7 WS1, 6 WS2, 8 time, 9
				// switch character, 10 phase, 11 start, 12 stop, 13 rate, 14 chkAC, 15 power, 16
				// start/stop flag, 17 bad parity, 18 user mask, 19 Tx mode, 20 sending, 21
				// missing, 22 no limit, 23 NTx.
				numAAOrig.Value = Convert.ToDouble(Display.Rows[ListRow][4]);
				numAAInt.Value = Convert.ToDouble(Display.Rows[ListRow][5]);
				numWS1.Value = Convert.ToDouble(Display.Rows[ListRow][7]);
				numWS2.Value = Convert.ToDouble(Display.Rows[ListRow][6]);
				numTime.Value = Convert.ToDouble(Display.Rows[ListRow][8]);
				cboRFSwitch.SelectedIndex = container.Utilities.findRFSwitchBasedOnChar(Display.Rows[ListRow][9]);
				// Switch index 4 is not kept as is. It is replaced by the value derived from the
				// system switch definition and the current mode.
				if (cboRFSwitch.SelectedIndex == 4)
				{
					cboRFSwitch.SelectedIndex = Convert.ToInt32(myContainer.System.Adapter.getSwitchValue(container.System.SwitchDef, myContainer.System.Mode));
				}
				numPhase.Value = Convert.ToDouble(Display.Rows[ListRow][10]);
				numPwrLvl.Value = Convert.ToDouble(Display.Rows[ListRow][15]);
				// Start/stop is checked only when column 16 equals 1.
				chkStartStop.SetPropertyThreadSafe("Checked", (Convert.ToInt32(Display.Rows[ListRow][16]) == 1));
				numStart.Value = Convert.ToDouble(Display.Rows[ListRow][11]);
				numStop.Value = Convert.ToDouble(Display.Rows[ListRow][12]);
				numRate.Value = Convert.ToDouble(Display.Rows[ListRow][13]);
				chkAC.Checked = Convert.ToBoolean(Display.Rows[ListRow][14]);
				chkTxMode.Checked = Convert.ToBoolean(Display.Rows[ListRow][19]);
				chkNoLimit.Checked = Convert.ToBoolean(Display.Rows[ListRow][22]);
				numSending.Value = Convert.ToDouble(Display.Rows[ListRow][20]);
				numMissing.Value = Convert.ToDouble(Display.Rows[ListRow][21]);
				numNTx.Value = Convert.ToDouble(Display.Rows[ListRow][23]);
				PopulatingGrid = false;
			}



		}

		void numSending_OnAfterChangingValue(Object sender, AfterChangeNumericValueEventArgs e)
		{
			updatedisp();
			if (this.EventSendingOnAfterChangeValue != null)
			{
				// The payload is column 28 of row 0 in Tables[1], read after updatedisp, not the
				// control value. Missing, NTx and Rate read columns 29, 27 and 25 the same way.
				EventSendingOnAfterChangeValue(this.myContainer, Convert.ToUInt16(System.Convert.ToInt32(dataSetTransmitter.Tables[1].Rows[0].ItemArray[28])));
			}
		}

		void numMissing_OnAfterChangingValue(Object sender, AfterChangeNumericValueEventArgs e)
		{
			updatedisp();
			if (this.EventMissingOnAfterChangeValue != null)
			{
				EventMissingOnAfterChangeValue(this.myContainer, Convert.ToUInt16(System.Convert.ToInt32(dataSetTransmitter.Tables[1].Rows[0].ItemArray[29])));
			}
		}

		void numTxFramePeriod_OnAfterChangingValue(Object sender, AfterChangeNumericValueEventArgs e)
		{
			if (this.EventFramePeriodOnAfterChangeValue != null)
			{
				EventFramePeriodOnAfterChangeValue(this.myContainer, Convert.ToUInt32(numFramePeriod.Value));
			}
		}

		void numNTx_OnAfterChangingValue(Object sender, AfterChangeNumericValueEventArgs e)
		{
			updatedisp();
			if (this.EventNTxOnAfterChangeValue != null)
			{
				EventNTxOnAfterChangeValue(this.myContainer, Convert.ToUInt16(dataSetTransmitter.Tables[1].Rows[0].ItemArray[27]));
			}
		}

		void numTxStart_OnAfterChangingValue(Object sender, AfterChangeNumericValueEventArgs e)
		{
			updatedisp();
			if (this.EventTxStartOnAfterChangeValue != null)
			{
				EventTxStartOnAfterChangeValue(this.myContainer, Convert.ToUInt64(numStart.Value));
			}
		}



		void numTxStop_OnAfterChangingValue(Object sender, AfterChangeNumericValueEventArgs e)
		{
			updatedisp();
			if (this.EventTxStopOnAfterChangeValue != null)
			{
				EventTxStopOnAfterChangeValue(this.myContainer, Convert.ToUInt64(numStop.Value));
			}
		}



		void numTxRate_OnAfterChangingValue(Object sender, AfterChangeNumericValueEventArgs e)
		{
			updatedisp();
			if (this.EventTxRateOnAfterChangeValue != null)
			{
				EventTxRateOnAfterChangeValue(myContainer, Convert.ToUInt16(System.Convert.ToInt32(dataSetTransmitter.Tables[1].Rows[0].ItemArray[25])));

			}
		}

		private void cmdMEFields_Click(object sender, EventArgs e)
		{
			if (fromSDX == true)
			{
				// This exact green marks a loaded reply message. Any other colour only shows the
				// warning.
				if (cmdMEFields.BackColor != System.Drawing.Color.FromArgb(255, 0, 192, 0))
				{
					TPGEUtilities.Functions.MessageBoxUC.MessageBoxF.Show("Please load a valid reply message first.");

				}
			}
			else
			{
				TPGEUtilities.Functions.MessageBoxUC.MessageBoxF.Show("This option is only avaialble in CB21.");
			}
		}

		private void cmdEdit_Click(object sender, EventArgs e)
		{

			myContainer.MessageEdit();

		}

	}
}
