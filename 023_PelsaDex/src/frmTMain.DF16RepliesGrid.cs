/*
 * Keeps an intruder's DF16 reply rows in the scenario data set in step with the replies grid and
 * its editor controls. Mode S replies live in scenario table 13 and ADS-B replies in table 14,
 * chosen by matching the type combo text against the enum names. The grid-to-table method deletes
 * the intruder's stored replies and re-adds one row per grid row, while UpdateIntruderDF16Replies
 * rebuilds stored replies from their mask fields. The Add and Remove handlers act only while their
 * button text says "Adding" or "Removing", then restore the text and mirror it into
 * currentDataSet's first status row. The interval handlers check an edited start or stop against
 * neighbouring grid rows before writing it through the control binding.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DorbeVan;

namespace PelsaDex
{
	public partial class frmTMain
	{
		/// <summary>
		/// Replaces every stored reply of the current intruder with rows built from the grid:
		/// existing rows are removed first, then each grid row becomes one new row in table 13 or
		/// 14.
		/// </summary>
		private void UpdateIntruderDF16RepliesFromGrid()
		{
			// Holds the data bit length from grid column 9; it sets how many bits the message is
			// formatted to and is also stored in column 5.
			Int16 i;
			DataRow dr = null;
			Type T = typeof(AlvaLor.eIType);
			AlvaLor.eIType IType = AlvaLor.eIType.ITypeModeS;
			// Defaults stay Mode S and table 13 when no type is selected or the text matches
			// neither enum name.
			int IRegister = 13;
			Cursor = Cursors.WaitCursor;
			if (tcasIntruder.cboType.SelectedItem != null)
			{
				if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(T, AlvaLor.eIType.ITypeADSB))
				{
					IType = AlvaLor.eIType.ITypeADSB;
					IRegister = 14;
				}
				if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(T, AlvaLor.eIType.ITypeModeS))
				{
					IType = AlvaLor.eIType.ITypeModeS;
					IRegister = 13;
				}
			}
			/* Verify if there are a no selected replies from the intruder, then remove the records from the Database*/
			DataRow[] CurRows = currentScenario.GetDF16RepliesFromIntruder((int)tcasIntruder.numIntruder.Value, IType);
			//Select the replies has not be selected in the grid.
			for (int idx = 0;idx < CurRows.Length;idx ++)
				currentScenario.dataSetScenario.Tables[IRegister].Rows.Remove(CurRows[idx]);
			/*Saving the Replies in the database*/
			CurRows = tcasDF16Replies.dataSetDF16Replies.Tables[2].Select("");
			// If the editor's Tables[2] has no rows, the old replies are already deleted and
			// nothing is added, so the intruder ends with no stored replies.
			if (CurRows.Length > 0)
			{
				// The value in column 1 of the first editor row is copied into column 3 of every
				// new reply row.
				string strSL = CurRows[0][1].ToString();
				for (int j = 0;j < tcasDF16Replies.dgdDF16Replies.Rows.Count;j ++)
				{
					i = Convert.ToInt16(tcasDF16Replies.dgdDF16Replies[9, j].Value.ToString());
					// Both branches fill the same columns from the same grid cells and differ only
					// in the target table; columns 6 and 11 are left at their defaults.
					switch (IType)
					{
						case (AlvaLor.eIType.ITypeModeS):
							dr = currentScenario.dataSetScenario.Tables[13].NewRow();
							dr[0] = (int)tcasIntruder.numIntruder.Value;
							// The message text in grid column 6 is padded or formatted to i bits
							// and converted to bytes for column 1, while column 2 keeps the text
							// as shown in the grid.
							dr[1] = mytools.GetBytes(mytools.GetBinFormat(tcasDF16Replies.dgdDF16Replies[6, j].Value.ToString(), i));
							dr[2] = tcasDF16Replies.dgdDF16Replies[6, j].Value.ToString();
							dr[3] = strSL;
							dr[4] = Convert.ToInt16(tcasDF16Replies.dgdDF16Replies[8, j].Value.ToString());
							dr[5] = i;
							dr[7] = Convert.ToInt32(tcasDF16Replies.dgdDF16Replies[10, j].Value.ToString());
							// Invariant culture makes "12.5" parse the same on any system locale,
							// matching the "F1" invariant text the interval handlers write.
							dr[8] = Convert.ToDouble(tcasDF16Replies.dgdDF16Replies[1, j].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
							dr[9] = Convert.ToDouble(tcasDF16Replies.dgdDF16Replies[2, j].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
							// Any casing of YES in column 3, such as "Yes" or "yes", stores true;
							// any other text stores false.
							dr[10] = tcasDF16Replies.dgdDF16Replies[3, j].Value.ToString().ToUpper().Contains("YES")?true:false;
							// Column 12 receives the sequence number shown in grid column 0, the
							// same field the Remove handler renumbers.
							dr[12] = Convert.ToInt16(tcasDF16Replies.dgdDF16Replies[0, j].Value.ToString());
							currentScenario.dataSetScenario.Tables[13].Rows.Add(dr);
							break;
						case (AlvaLor.eIType.ITypeADSB):
							dr = currentScenario.dataSetScenario.Tables[14].NewRow();
							dr[0] = (int)tcasIntruder.numIntruder.Value;
							dr[1] = mytools.GetBytes(mytools.GetBinFormat(tcasDF16Replies.dgdDF16Replies[6, j].Value.ToString(), i));
							dr[2] = tcasDF16Replies.dgdDF16Replies[6, j].Value.ToString();
							dr[3] = strSL;
							dr[4] = Convert.ToInt16(tcasDF16Replies.dgdDF16Replies[8, j].Value.ToString());
							dr[5] = i;
							dr[7] = Convert.ToInt32(tcasDF16Replies.dgdDF16Replies[10, j].Value.ToString());
							dr[8] = Convert.ToDouble(tcasDF16Replies.dgdDF16Replies[1, j].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
							dr[9] = Convert.ToDouble(tcasDF16Replies.dgdDF16Replies[2, j].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
							dr[10] = tcasDF16Replies.dgdDF16Replies[3, j].Value.ToString().ToUpper().Contains("YES")?true:false;
							dr[12] = Convert.ToInt16(tcasDF16Replies.dgdDF16Replies[0, j].Value.ToString());
							currentScenario.dataSetScenario.Tables[14].Rows.Add(dr);
							break;
					}
				}
			}
			/*End of the update DF16Replies of the generator*/
			Cursor = ((ActivatedTouchCtrls==true)?Cursors.Hand:Cursors.Default);
		}
		
		/// <summary>
		/// Recomputes the selected grid row's address and field type by splitting its frame message
		/// with the intruder's and own Mode S addresses; it does nothing when no row is current.
		/// </summary>
		private void UpdateDF16ReplyAP()
		{
			byte LBits = 0, RRQF = 0;
			string FieldType = "";
			uint AddAA = 0;
			if (tcasDF16Replies.dgdDF16Replies.CurrentRow != null)
			{
				// Column 8 supplies the FSLL value, column 9 the bit length and column 6 the
				// message text for the current row.
				byte FSLL = Convert.ToByte(tcasDF16Replies.dgdDF16Replies[8, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index].Value);
				byte DataBitLenth = Convert.ToByte(tcasDF16Replies.dgdDF16Replies[9, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index].Value);
				Int16 MessageType = Convert.ToInt16(tcasDF16Replies.dgdDF16Replies[10, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index].Value);
				string NewMessage = mytools.GetBinFormat(tcasDF16Replies.dgdDF16Replies[6, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index].Value.ToString(), DataBitLenth);
				// The ref arguments carry the results back: AddAA, FieldType and the rewritten
				// NewMessage are then written into the grid.
				mytools.SplitFrameMessage((uint)tcasIntruder.numAA.Value, (uint)mytools.OwnModeSAA, FSLL, DataBitLenth, mytools.GetHexFormat(NewMessage), ref LBits, ref RRQF, ref FieldType, ref AddAA, ref NewMessage);
				// The address is shown as six uppercase hex digits, so an AddAA of 0xABC is
				// displayed as "000ABC".
				tcasDF16Replies.dgdDF16Replies[5, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index].Value = Convert.ToString(AddAA, 16).PadLeft(6, '0').ToUpper();
				tcasDF16Replies.dgdDF16Replies[6, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index].Value = NewMessage;
				tcasDF16Replies.dgdDF16Replies[4, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index].Value = FieldType.ToUpper();
			}
		}	
		
		/// <summary>
		/// For one intruder and type name, rebuilds each stored reply whose mask yields ID fields
		/// by removing it and creating a fresh reply through CreateDF16Reply. Aircraft data comes
		/// from table 2 for Mode S and table 3 for ADS-B.
		/// </summary>
		private void UpdateIntruderDF16Replies(int inumber, string intruderType, bool mvupdate)
		{
			Type T = typeof(AlvaLor.eIType);
			AlvaLor.eIType IType = AlvaLor.eIType.ITypeModeS;
			int IRegister = 13;
			int aircraftRegister = 2;
			Int16 MType = 0;
			Int16 DataLen = 0;
			Int16 Frm = 0;
			double StartInt = 0;
			double StopInt = 0;
			string SL = "";
			//Creating the IType
			if (intruderType == Enum.GetName(T, AlvaLor.eIType.ITypeADSB))
			{
				IType = AlvaLor.eIType.ITypeADSB;
				IRegister = 14;
				aircraftRegister = 3;
			}
			if (intruderType == Enum.GetName(T, AlvaLor.eIType.ITypeModeS))
			{
				IType = AlvaLor.eIType.ITypeModeS;
				IRegister = 13;
				aircraftRegister = 2;
			}
			//Retrieving the df16replies from the table from the scenario
			DataRow[] dfs =  currentScenario.GetDF16RepliesFromIntruder(inumber, IType);
			//Retrieving the aircraft for getting the frame format
			DataRow[] ac = currentScenario.dataSetScenario.Tables[aircraftRegister].Select("Number = " + inumber.ToString());
			//Retrieving the replies of the table by interval
			DataRow[] aircraftDF16Replies = currentScenario.SelectDF16Replies("INumber = " + inumber.ToString(), "NInterval DESC", IType);
			// Work happens only when the intruder has stored replies and a matching aircraft row;
			// otherwise nothing changes.
			if (dfs.Length > 0 && ac.Length > 0)
			{
				for (int i = 0;i < dfs.Length;i ++)
				{
					// Column 7 holds the frame format that, together with the stored bytes in
					// column 1, selects the mask ID fields.
					Frm = Convert.ToInt16(dfs[i][7].ToString());
					SL = dfs[i][3].ToString();
					//Obtaining the field as a IDfield
					DataTable dt = myContainer.GetMaskIDFieldsCollection(Frm, (byte[])dfs[i][1]);
					DataLen = Convert.ToInt16(dfs[i][4].ToString());
					MType = Convert.ToInt16(dfs[i][5].ToString());
					StartInt = Convert.ToDouble(dfs[i][8].ToString());
					StopInt = Convert.ToDouble(dfs[i][9].ToString());
					// Replies whose mask gives no field rows are left in the table unchanged.
					if (dt.Rows.Count > 0)
					{
						Int16 iNInterval = 0;
						// The query is repeated on each pass because the previous pass removed one
						// row and created another, which changes the highest NInterval.
						aircraftDF16Replies = currentScenario.SelectDF16Replies("INumber = " + inumber.ToString(), "NInterval DESC", IType);
						if (aircraftDF16Replies.Length > 0)  // por si esta borrado
						{
							// Rows come back sorted by NInterval descending, so the new number is
							// the highest plus one: with intervals 1, 2 and 3 stored, the rebuilt
							// reply gets 4.
							iNInterval = (Int16)(Convert.ToInt16(aircraftDF16Replies[0][12].ToString())+1);
						}
						// The old row is removed only after the new interval number is computed,
						// so that number still counts the row being replaced.
						currentScenario.dataSetScenario.Tables[IRegister].Rows.Remove(dfs[i]);
						// The first matching aircraft row's values are passed along with the mask
						// fields and the mvupdate flag.
						currentScenario.CreateDF16Reply((Int16)inumber, IType, Frm, SL, DataLen, MType, StartInt, StopInt, true, 0, 0, 0, 0, 0, 0, 0, dt, ac[0].ItemArray, mvupdate, iNInterval);
					}
				}
			}
		}
		
		/// <summary>
		/// Runs on every text change of the Add button but acts only when the text contains
		/// "Adding". Any exception still restores the cursor and the "Add" state.
		/// </summary>
		private void HandleEventRAddOnTextChanged(object sender, System.EventArgs e)
		{
			Button B = (Button)sender;
			try
			{
				if (B.Text.ToString().Contains("Adding") == true)
				{
					Cursor = Cursors.WaitCursor;
					// A null type selection throws here, and the catch block resets the button and
					// status cell.
					AddDF16ReplyDataGrid((Int16)tcasIntruder.numIntruder.Value, (uint)tcasIntruder.numAA.Value, tcasIntruder.cboType.SelectedItem.ToString());
					tcasDF16Replies.SetEnableControls(true, "Dynamic");
					ThruCollectionForEnablingSoftKeys();
					Cursor = ((ActivatedTouchCtrls == true)?System.Windows.Forms.Cursors.Hand:System.Windows.Forms.Cursors.Default);
					// Setting the text back to "Add" raises this handler again, but "Add" does not
					// contain "Adding", so it returns without work.
					B.Text = "Add";
					//Updates the text inside the block for notifies to the timer that processing is complete, so can update the user interface
					currentDataSet.Tables[0].Rows[0][0] = "Add";
				}
			}
			catch (Exception err)
			{
				Cursor = ((ActivatedTouchCtrls == true)?System.Windows.Forms.Cursors.Hand:System.Windows.Forms.Cursors.Default);
				B.Text = "Add";
				//Updates the text inside the block for notifies to the timer that processing is complete, so can update the user interface
				currentDataSet.Tables[0].Rows[0][0] = "Add";
			}
		}
		
		/// <summary>
		/// Runs on text changes of the Remove button and acts only on "Removing". After the user
		/// confirms, it deletes the selected reply from its table and the grid, then renumbers the
		/// remaining replies.
		/// </summary>
		private void HandleEventRRemoveOnTextChanged(object sender, System.EventArgs e)
		{
			Button button = (Button)sender;
			Type type = typeof(AlvaLor.eIType);
			try
			{
				if (button.Text.ToString().Contains("Removing") == true)
				{
					AlvaLor.eIType IType = AlvaLor.eIType.ITypeModeS;
					int Register = 0;
					if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(type, AlvaLor.eIType.ITypeADSB))
					{
						IType = AlvaLor.eIType.ITypeADSB;
						Register = 14;
					}
					if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(type, AlvaLor.eIType.ITypeModeS))
					{
						IType = AlvaLor.eIType.ITypeModeS;
						Register = 13;
					}
					// With no current row this throws, and the catch block restores the "Remove"
					// state.
					int Index = tcasDF16Replies.dgdDF16Replies.CurrentRow.Index;
					DialogResult Result;
					Result = MessageBox.Show("Are you sure want to remove the message selected?",
					                         AppTitle,
					                         MessageBoxButtons.YesNo,
					                         MessageBoxIcon.Question);
					if (Result == DialogResult.Yes)
					{
						// Grid column 7 holds the Int64 key used to find the reply's stored rows.
						DataRow[] rows = currentScenario.GetDF16REpliesByIndex((Int16)tcasIntruder.numIntruder.Value, Convert.ToInt64(tcasDF16Replies.dgdDF16Replies[7, Index].Value.ToString()), IType);
						//Verify if the replies is this tables
						for (int i = 0;i < rows.Length;i++)
					  		((currentScenario.dataSetScenario).Tables[Register]).Rows.Remove(rows[i]);
						//Removing the fields of the currentScenario
						tcasDF16Replies.dgdDF16Replies.Rows.RemoveAt(Index);
						// Remaining replies are renumbered 1..n in ascending NInterval order. For
						// example, intervals 1, 2 and 4 become 1, 2 and 3. Grid row i is given the
						// number of rows[i], so the grid must list replies in the same order.
						rows = currentScenario.SelectDF16Replies("INumber = " + ((Int16)tcasIntruder.numIntruder.Value).ToString(), "NInterval ASC", IType);
						for (int i = 0;i < rows.Length;i++)
						{
							// Each row is changed inside BeginEdit/EndEdit so the column 12 change
							// is applied as one edit.
							rows[i].BeginEdit();
							rows[i][12] = (Int16)(i +1);
							rows[i].EndEdit();
							tcasDF16Replies.dgdDF16Replies[0, i].Value = ((Int16)(i +1)).ToString();
						}
						button.Text = "Remove";
						//Updates the text inside the block for notifies to the timer that processing is complete, so can update the user interface
						currentDataSet.Tables[0].Rows[0][1] = "Remove";
						// An emptied grid disables the dynamic controls and refreshes the soft
						// keys.
						if (tcasDF16Replies.dgdDF16Replies.Rows.Count <= 0)
						{
							tcasDF16Replies.SetEnableControls(false, "Dynamic");
							ThruCollectionForEnablingSoftKeys();
						}
					}
					else
					{
						// Answering No only restores the button text and status cell; nothing is
						// removed.
						button.Text = "Remove";
						//Updates the text inside the block for notifies to the timer that processing is complete, so can update the user interface
						currentDataSet.Tables[0].Rows[0][1] = "Remove";
					}
				}
			}
			catch (Exception err)
			{
				string HandErr = err.Message;
				button.Text = "Remove";
				//Updates the text inside the block for notifies to the timer that processing is complete, so can update the user interface
				currentDataSet.Tables[0].Rows[0][1] = "Remove";
				
			}
		}
		
		/// <summary>
		/// Validates a new start interval for the current row and, if accepted, writes it to the
		/// grid and through the control's "Value" binding. The Tag is read as comma-separated text
		/// with the control index in part 1 and the binding name in part 2. Edits made while the
		/// grid is changing rows are ignored.
		/// </summary>
		private void HandleEventRStartOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			NationalInstruments.UI.WindowsForms.NumericEdit startIntr = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
			string[] S = startIntr.Tag.ToString().Split(',');
			int ixCtrl = Convert.ToInt16(S[1]);
			string strBind = S[2];
			double A = 0;
			double B = 0;
			double StopInterval = 0;
			bool updated = false;
			if (ixCtrl >= 0 && strBind.Length > 0 && tcasDF16Replies.ChangingRow == false)
			{
				if (tcasDF16Replies.dgdDF16Replies.CurrentRow != null)
				{
					StopInterval = Convert.ToDouble(tcasDF16Replies.dataSetDF16Replies.Tables[0].Rows[0][4]);
					// A start must not exceed this row's own stop, which is read from the editor's
					// first row, column 4.
					if (startIntr.Value <= StopInterval)
					{
						// Later rows need a start at or above the previous row's start and stop
						// and, when a next row exists, at or below that row's stop. With a
						// previous row of 10.0–20.0 and a next stop of 40.0, 25.0 is accepted and
						// 15.0 is rejected. The first row accepts any start up to its stop.
						if (tcasDF16Replies.dgdDF16Replies.CurrentRow.Index > 0)
						{
							A = Convert.ToDouble(tcasDF16Replies.dgdDF16Replies[1, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index - 1].Value, System.Globalization.CultureInfo.InvariantCulture);
							B = Convert.ToDouble(tcasDF16Replies.dgdDF16Replies[2, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index - 1].Value, System.Globalization.CultureInfo.InvariantCulture);
							if (tcasDF16Replies.dgdDF16Replies.CurrentRow.Index < tcasDF16Replies.dgdDF16Replies.Rows.Count -1)
							{
								double D = Convert.ToDouble(tcasDF16Replies.dgdDF16Replies[2, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index + 1].Value, System.Globalization.CultureInfo.InvariantCulture);
								if (startIntr.Value >= B && startIntr.Value >= A && startIntr.Value <= D)
									updated = true;
							}
							else
							{
								if (startIntr.Value >= A && startIntr.Value >= B)
									updated = true;
							}
						}
						else
						{
							updated = true;
						}
					}
					if (updated == true)
					{
						// The grid keeps one decimal in invariant format, so 12.34 is shown as
						// "12.3".
						tcasDF16Replies.dgdDF16Replies[1, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index].Value = startIntr.Value.ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
						startIntr.DataBindings["Value"].WriteValue();
						currentDataSet.AcceptChanges();
					}
					else
					{
						// On rejection the control and the editor's column 3 are both reset from
						// the grid's stored start.
						MessageBox.Show("Invalid Value.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						startIntr.Value = Convert.ToDouble(tcasDF16Replies.dgdDF16Replies[1, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
						tcasDF16Replies.dataSetDF16Replies.Tables[0].Rows[0][3] = Convert.ToDouble(tcasDF16Replies.dgdDF16Replies[1, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
						currentDataSet.AcceptChanges();
					}
				}
			}
		}
		
		/// <summary>
		/// Validates a new stop interval for the current row the same way and writes it to grid
		/// column 2 and through the binding when accepted.
		/// </summary>
		private void HandleEventRStopOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			NationalInstruments.UI.WindowsForms.NumericEdit stopIntr = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
			string[] S = stopIntr.Tag.ToString().Split(',');
			int ixCtrl = Convert.ToInt16(S[1]);
			string strBind = S[2];
			double StartInterval = 0;
			double A = 0;
			bool updated = false;
			if (ixCtrl >= 0 && strBind.Length > 0 && tcasDF16Replies.ChangingRow == false)
			{
				if (tcasDF16Replies.dgdDF16Replies.CurrentRow != null)
				{
					StartInterval = Convert.ToDouble(tcasDF16Replies.dataSetDF16Replies.Tables[0].Rows[0][3]);
					// A stop must be at least this row's own start, read from the editor's first
					// row, column 3.
					if (stopIntr.Value >= StartInterval)
					{
						// A middle row needs a stop above the previous stop and below both the
						// next row's start and stop. With a previous stop of 20.0 and a next start
						// of 30.0, 25.0 is accepted and 30.0 is rejected. The last row needs only
						// a stop above the previous row's start.
						if (tcasDF16Replies.dgdDF16Replies.CurrentRow.Index > 0)
						{
							A = Convert.ToDouble(tcasDF16Replies.dgdDF16Replies[2, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index - 1].Value, System.Globalization.CultureInfo.InvariantCulture);
							StartInterval = Convert.ToDouble(tcasDF16Replies.dgdDF16Replies[1, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index - 1].Value, System.Globalization.CultureInfo.InvariantCulture);
							if (tcasDF16Replies.dgdDF16Replies.CurrentRow.Index < tcasDF16Replies.dgdDF16Replies.Rows.Count -1)
							{
								double B = Convert.ToDouble(tcasDF16Replies.dgdDF16Replies[2, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index + 1].Value, System.Globalization.CultureInfo.InvariantCulture);
								double NextStart = Convert.ToDouble(tcasDF16Replies.dgdDF16Replies[1, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index + 1].Value, System.Globalization.CultureInfo.InvariantCulture);
								if (stopIntr.Value < NextStart && stopIntr.Value > A && stopIntr.Value < B)
									updated = true;
							}
							else
							{
								if (stopIntr.Value > StartInterval)
									updated = true;
							}
						}
						else if (tcasDF16Replies.dgdDF16Replies.Rows.Count > 1)
						{
							// The first of several rows may end at or before the next row's start;
							// a lone row accepts any stop at or above its start.
							double NextStart = Convert.ToDouble(tcasDF16Replies.dgdDF16Replies[1, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index + 1].Value, System.Globalization.CultureInfo.InvariantCulture);
							if (stopIntr.Value<=NextStart)
								updated = true;
						}
						else
						{
							updated = true;
						}
					}
					if (updated == true)
					{
						tcasDF16Replies.dgdDF16Replies[2, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index].Value = stopIntr.Value.ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
						stopIntr.DataBindings["Value"].WriteValue();
						currentDataSet.AcceptChanges();
					}
					else
					{
						// On rejection the control and the editor's column 4 revert to the grid's
						// stored stop.
						MessageBox.Show("Invalid Value.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						stopIntr.Value = Convert.ToDouble(tcasDF16Replies.dgdDF16Replies[2, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
						tcasDF16Replies.dataSetDF16Replies.Tables[0].Rows[0][4] = Convert.ToDouble(tcasDF16Replies.dgdDF16Replies[2, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
						currentDataSet.AcceptChanges();
					}
				}
			}
		}
		
		/// <summary>
		/// Writes the checkbox state through its "Checked" binding when the Tag gives a valid index
		/// and binding name and the grid is not changing rows.
		/// </summary>
		private void HandleEventREnableOnCheckedChanged(object sender, System.EventArgs e)
		{
			CheckBox chBox = (CheckBox)sender;
			string[] S = chBox.Tag.ToString().Split(',');
			int ixCtrl = Convert.ToInt16(S[1]);
			string strBind = S[2];
			if (ixCtrl >= 0 && strBind.Length > 0 && tcasDF16Replies.ChangingRow == false)
			{
				chBox.DataBindings["Checked"].WriteValue();
				currentDataSet.AcceptChanges();
			}
		}
		
		private void HandleEventDF16RepliesGridOnRowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			DataGridView dgv = (DataGridView)sender;
		}
		
		/// <summary>
		/// A double-click on a grid cell acts like a click on the cmdMVFields option button.
		/// </summary>
		private void HandleEventDF16RepliesGridOnCellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (tcasDF16Replies != null)
				this.HandleOnClickOnButtonOptionEvent(this.tcasDF16Replies.cmdMVFields, EventArgs.Empty);
		}
	}
}
