/*
 * Applies a new pulse width to the rows of dataSetSDX that match the current test mode and
 * interrogation type, then pushes each edited row into ITable through UpdateITable. The width is
 * first kept in one of two offset fields, picked by IsSubModeSLS, before any branching. Test mode
 * 1 walks the Tables[13] rows for one topbot value or for all of them, modes 0 and 4 edit the
 * single Tables[0] row, mode 2 edits the first Tables[17] row whose Number equals rowindex, and
 * mode 3 changes nothing further. Table edits and ITable updates happen only when PulseVariable is
 * 1, and ITable updates also need ITable to hold entries. When offset is true each written width
 * is a base read from Tables[1].Rows[0] plus the given value; otherwise the value is written
 * unchanged.
 */
using System.Windows.Forms;

namespace CYVIDOR
{
	public partial class TPGEXPDRSDX : UserControl
	{
		/// <summary>
		/// value is the width for almost every row; value1 is used only for repeat rows whose index
		/// is 1 under interrogation type 11. rowindex is a topbot key in test mode 1 and a Number
		/// key in test mode 2, and it is ignored in modes 0, 3 and 4.
		/// </summary>
		public void SetSLSPulseVarWidth(int rowindex, double value, double value1, bool offset)
		{
			// refint is the key used to look up ITable entries: column 12 of the row in test mode
			// 1, or column 0 minus one in test mode 2. It stays 0 when the text does not parse.
			short refint = 0;
			short retint = 0;
			byte retbyte = 0;
			double retvalue = 0;

			// The offset field is stored before the test-mode switch, so it is kept even when
			// PulseVariable is not 1 or the test mode is 3.
			if (this.IsSubModeSLS()) {
				this.pulseslswidthoffset = value;
			} else {
				this.pulsewidthoffset = value;
			}

			// SelectedIndex is -1 when nothing is selected, which matches no case, so only the
			// offset field changes.
			var mode = this.cboTestMode.SelectedIndex;
			switch (mode) {
				case 1:
					string qry;
					// An empty filter makes DataTable.Select return every row, so AllTableEntry
					// applies the width to all topbot rows at once.
					if (rowindex == AllTableEntry) {
						qry = "";
					} else {
						qry = "topbot = " + rowindex;
					}

					// Select returns an array of the matching rows, and its length is what marks
					// the last row of this pass.
					var rowsTopBot = this.dataSetSDX.Tables[13].Select(qry);
					var LengthTopBot = rowsTopBot.Length;
					// CountTopBot is the 1-based position of the current row. Comparing it with
					// LengthTopBot passes true to UpdateITable only for the final row. With 3 rows
					// the calls get false, false, true. It still advances for rows whose type
					// matches no case, so if the last row has such a type, no call gets true.
					int CountTopBot = 1;
					foreach (System.Data.DataRow DependentRow in rowsTopBot) {
						{
							refint = (short.TryParse(DependentRow[12].ToString(), out retint) ? retint : (short)0);
							// The interrogation type picks both the base column and the target
							// column. Types not listed below leave the row untouched.
							byte mode1 = this.mytools.GetXPDRInterrogationType(DependentRow[0].ToString());
							switch (mode1) {
								case 0:
									if (this.PulseVariable == 1) {
										// BeginEdit and EndEdit group the flag and the width into
										// one edit, so the row reports its change once, at
										// EndEdit.
										DependentRow.BeginEdit();
										DependentRow[21] = true;
										// With offset, the base is column 9 of Tables[1].Rows[0],
										// or 0.8 when that text does not parse. For example, a
										// base of "1.2" and a value of 0.3 give 1.5, and an
										// unparseable base gives 1.1.
										DependentRow[17] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][9].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
										DependentRow.EndEdit();
									}
									if (this.PulseVariable == 1 && this.ITable.Count > 0) {
										// The ITable entry must match both refint and mode1.
										// FindIndex yields -1 when none does, and that index is
										// passed on unchanged.
										this.UpdateITable(this.ITable.FindIndex(it => (it.RowIndex == refint && it.Mode == mode1)), TPGEUtilities.eXPDRSDXEditableFields.Width, LengthTopBot == CountTopBot, this.GetSingleDoubleInterrSchema(DependentRow));
									}
									break;
								case 2:
									if (this.PulseVariable == 1) {
										DependentRow.BeginEdit();
										DependentRow[21] = true;
										DependentRow[17] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][9].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
										DependentRow.EndEdit();
									}
									if (this.PulseVariable == 1 && this.ITable.Count > 0) {
										this.UpdateITable(this.ITable.FindIndex(it => (it.RowIndex == refint && it.Mode == mode1)), TPGEUtilities.eXPDRSDXEditableFields.Width, LengthTopBot == CountTopBot, this.GetSingleDoubleInterrSchema(DependentRow));
									}
									break;
								case 4:
									if (this.PulseVariable == 1) {
										DependentRow.BeginEdit();
										DependentRow[21] = true;
										DependentRow[17] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][9].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
										DependentRow.EndEdit();
									}
									if (this.PulseVariable == 1 && this.ITable.Count > 0) {
										this.UpdateITable(this.ITable.FindIndex(it => (it.RowIndex == refint && it.Mode == mode1)), TPGEUtilities.eXPDRSDXEditableFields.Width, LengthTopBot == CountTopBot, this.GetSingleDoubleInterrSchema(DependentRow));
									}
									break;
								// Types 1, 3 and 5 write the same column as 0, 2 and 4, but take
								// their offset base from column 29 instead of column 9.
								case 1:
									if (this.PulseVariable == 1) {
										DependentRow.BeginEdit();
										DependentRow[21] = true;
										DependentRow[17] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][29].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
										DependentRow.EndEdit();
									}
									if (this.PulseVariable == 1 && this.ITable.Count > 0) {
										this.UpdateITable(this.ITable.FindIndex(it => (it.RowIndex == refint && it.Mode == mode1)), TPGEUtilities.eXPDRSDXEditableFields.Width, LengthTopBot == CountTopBot, this.GetSingleDoubleInterrSchema(DependentRow));
									}
									break;
								case 3:
									if (this.PulseVariable == 1) {
										DependentRow.BeginEdit();
										DependentRow[21] = true;
										DependentRow[17] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][29].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
										DependentRow.EndEdit();
									}
									if (this.PulseVariable == 1 && this.ITable.Count > 0) {
										this.UpdateITable(this.ITable.FindIndex(it => (it.RowIndex == refint && it.Mode == mode1)), TPGEUtilities.eXPDRSDXEditableFields.Width, LengthTopBot == CountTopBot, this.GetSingleDoubleInterrSchema(DependentRow));
									}
									break;
								case 5:
									if (this.PulseVariable == 1) {
										DependentRow.BeginEdit();
										DependentRow[21] = true;
										DependentRow[17] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][29].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
										DependentRow.EndEdit();
									}
									if (this.PulseVariable == 1 && this.ITable.Count > 0) {
										this.UpdateITable(this.ITable.FindIndex(it => (it.RowIndex == refint && it.Mode == mode1)), TPGEUtilities.eXPDRSDXEditableFields.Width, LengthTopBot == CountTopBot, this.GetSingleDoubleInterrSchema(DependentRow));
									}
									break;
								// Type 6 writes column 19 rather than 17, and its offset base is
								// column 46.
								case 6:
									if (this.PulseVariable == 1) {
										DependentRow.BeginEdit();
										DependentRow[21] = true;
										DependentRow[19] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][46].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
										DependentRow.EndEdit();
									}
									if (this.PulseVariable == 1 && this.ITable.Count > 0) {
										this.UpdateITable(this.ITable.FindIndex(it => (it.RowIndex == refint && it.Mode == mode1)), TPGEUtilities.eXPDRSDXEditableFields.Width, LengthTopBot == CountTopBot, this.GetSingleDoubleInterrSchema(DependentRow));
									}
									break;
								// Type 11 edits every Tables[18] row that shares this row's topbot
								// key rather than the row itself.
								case 11:
									var rows = this.dataSetSDX.Tables[18].Select("TopBot = " + refint);
									foreach (var dr in rows) {
										if (this.PulseVariable == 1) {
											dr.BeginEdit();
											// Column 0 holds the repeat index. Index 0 gets value
											// over the column 9 base, and index 1 gets value1 over
											// the column 29 base. The flag in column 10 is set
											// even for other indexes, which get no width.
											dr[10] = true;
											byte rptIndex = (byte.TryParse(dr[0].ToString(), out retbyte) ? retbyte : (byte)0);
											switch (rptIndex) {
												case 0:
													dr[6] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][9].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
													break;
												case 1:
													dr[6] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][29].ToString(), out retvalue) ? retvalue : 0.8) + value1 : value1;
													break;
											}
											dr.EndEdit();
										}
									}
									// Two ITable entries are refreshed, for modes 0 and 1. The
									// mode-0 call always passes false, so at most the mode-1 call
									// of the final topbot row passes true.
									if (this.PulseVariable == 1 && this.ITable.Count > 0) {
										this.UpdateITable(this.ITable.FindIndex(it => it.RowIndex == refint && it.Mode == 0), TPGEUtilities.eXPDRSDXEditableFields.Width, false, this.GetSingleDoubleInterrSchema(DependentRow, 0));
										this.UpdateITable(this.ITable.FindIndex(it => it.RowIndex == refint && it.Mode == 1), TPGEUtilities.eXPDRSDXEditableFields.Width, LengthTopBot == CountTopBot, this.GetSingleDoubleInterrSchema(DependentRow, 1));
									}
									break;
							}
						}
						CountTopBot++;
					}
					break;
				// Modes 0 and 4 share one path. It takes the interrogation type from cboInterrType
				// instead of from row data, and it edits only the first row of Tables[0].
				case 0:
				case 4:
					int interrmode = this.cboInterrType.SelectedIndex;
					switch (interrmode) {
						case 0:
							if (this.PulseVariable == 1) {
								// This branch expects Tables[0] to hold at least one row. Column
								// 10 is the edit flag and column 6 the width for these types.
								var drows = this.dataSetSDX.Tables[0].Rows[0];
								drows.BeginEdit();
								drows[10] = true;
								drows[6] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][9].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
								drows.EndEdit();
							}
							if (this.PulseVariable == 1 && this.ITable.Count > 0) {
								// With a single row there is one ITable entry, so index 0 is used
								// and true is always passed.
								this.UpdateITable(0, TPGEUtilities.eXPDRSDXEditableFields.Width, true, this.GetSingleInterrSchema());
							}
							break;
						case 2:
							if (this.PulseVariable == 1) {
								var drows = this.dataSetSDX.Tables[0].Rows[0];
								drows.BeginEdit();
								drows[10] = true;
								drows[6] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][9].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
								drows.EndEdit();
							}
							if (this.PulseVariable == 1 && this.ITable.Count > 0) {
								this.UpdateITable(0, TPGEUtilities.eXPDRSDXEditableFields.Width, true, this.GetSingleInterrSchema());
							}
							break;
						case 4:
							if (this.PulseVariable == 1) {
								var drows = this.dataSetSDX.Tables[0].Rows[0];
								drows.BeginEdit();
								drows[10] = true;
								drows[6] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][9].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
								drows.EndEdit();
							}
							if (this.PulseVariable == 1 && this.ITable.Count > 0) {
								this.UpdateITable(0, TPGEUtilities.eXPDRSDXEditableFields.Width, true, this.GetSingleInterrSchema());
							}
							break;
						// Types 1, 3 and 5 differ from 0, 2 and 4 only in taking the offset base
						// from column 29.
						case 1:
							if (this.PulseVariable == 1) {
								var drows = this.dataSetSDX.Tables[0].Rows[0];
								drows.BeginEdit();
								drows[10] = true;
								drows[6] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][29].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
								drows.EndEdit();
							}
							if (this.PulseVariable == 1 && this.ITable.Count > 0) {
								this.UpdateITable(0, TPGEUtilities.eXPDRSDXEditableFields.Width, true, this.GetSingleInterrSchema());
							}
							break;
						case 3:
							if (this.PulseVariable == 1) {
								var drows = this.dataSetSDX.Tables[0].Rows[0];
								drows.BeginEdit();
								drows[10] = true;
								drows[6] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][29].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
								drows.EndEdit();
							}
							if (this.PulseVariable == 1 && this.ITable.Count > 0) {
								this.UpdateITable(0, TPGEUtilities.eXPDRSDXEditableFields.Width, true, this.GetSingleInterrSchema());
							}
							break;
						case 5:
							if (this.PulseVariable == 1) {
								var drows = this.dataSetSDX.Tables[0].Rows[0];
								drows.BeginEdit();
								drows[10] = true;
								drows[6] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][29].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
								drows.EndEdit();
							}
							if (this.PulseVariable == 1 && this.ITable.Count > 0) {
								this.UpdateITable(0, TPGEUtilities.eXPDRSDXEditableFields.Width, true, this.GetSingleInterrSchema());
							}
							break;
						// Type 6 writes column 8 and takes its base from column 46.
						case 6:
							if (this.PulseVariable == 1) {
								var drows = this.dataSetSDX.Tables[0].Rows[0];
								drows.BeginEdit();
								drows[10] = true;
								drows[8] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][46].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
								drows.EndEdit();
							}
							if (this.PulseVariable == 1 && this.ITable.Count > 0) {
								this.UpdateITable(0, TPGEUtilities.eXPDRSDXEditableFields.Width, true, this.GetSingleInterrSchema());
							}
							break;
						case 11:
							// Unlike test mode 1, every Tables[18] row is edited here, with no
							// topbot filter.
							foreach (System.Data.DataRow row in this.dataSetSDX.Tables[18].Rows) {
								if (this.PulseVariable == 1) {
									row.BeginEdit();
									row[10] = true;
									byte rptIndex = (byte.TryParse(row[0].ToString(), out retbyte) ? retbyte : (byte)0);
									switch (rptIndex) {
										case 0:
											row[6] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][9].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
											break;
										case 1:
											row[6] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][29].ToString(), out retvalue) ? retvalue : 0.8) + value1 : value1;
											break;
									}
									row.EndEdit();
								}
							}
							if (this.PulseVariable == 1 && this.ITable.Count > 0) {
								// Entries with RowIndex 0 are refreshed for modes 0 and 1, in that
								// order. Only the second call passes true.
								this.UpdateITable(this.ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 0), TPGEUtilities.eXPDRSDXEditableFields.Width, false, this.GetSingleInterrSchema(0, 0));
								this.UpdateITable(this.ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 1), TPGEUtilities.eXPDRSDXEditableFields.Width, true, this.GetSingleInterrSchema(0, 1));
							}
							break;
					}
					break;
				case 2:
					// Only the first row with this Number is edited, and nothing happens when none
					// matches.
					var mRows = this.dataSetSDX.Tables[17].Select("Number = " + rowindex);
					if (mRows.Length > 0) {
						// The stored number is shifted down by one to find the ITable entry: "5"
						// gives refint 4. Unparseable text gives 0 without the shift.
						refint = (short.TryParse(mRows[0][0].ToString(), out retint) ? (short)(retint - 1) : (short)0);
						// Only transmit block modes 0 and 1 are handled; any other result leaves
						// the row unchanged.
						int txBlock = this.mytools.GetSDXTxBlockMode(mRows[0][1].ToString());
						switch (txBlock) {
							case 0:
								if (this.PulseVariable == 1) {
									mRows[0].BeginEdit();
									mRows[0][19] = true;
									// Block mode 0 writes column 17 over the column 46 base.
									// Column 19 is the edit flag for Tables[17] rows.
									mRows[0][17] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][46].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
									mRows[0].EndEdit();
								}
								if (this.PulseVariable == 1 && this.ITable.Count > 0) {
									// The ITable entry is matched on RowIndex alone, without a
									// mode, and true is passed because only one row is edited.
									this.UpdateITable(this.ITable.FindIndex(it => it.RowIndex == refint), TPGEUtilities.eXPDRSDXEditableFields.Width, true, this.GetSingleITableSchema(mRows[0]));
								}
								break;
							case 1:
								// Block mode 1 reads the interrogation type from column 2. Types 6
								// and 11 have no case here, so they leave the row unchanged.
								byte mode1 = this.mytools.GetXPDRInterrogationType(mRows[0][2].ToString());
								switch (mode1) {
									case 0:
										if (this.PulseVariable == 1) {
											mRows[0].BeginEdit();
											mRows[0][19] = true;
											// Block mode 1 writes column 15, with a base of column
											// 9 for types 0, 2 and 4.
											mRows[0][15] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][9].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
											mRows[0].EndEdit();
										}
										if (this.PulseVariable == 1 && this.ITable.Count > 0) {
											this.UpdateITable(this.ITable.FindIndex(it => it.RowIndex == refint), TPGEUtilities.eXPDRSDXEditableFields.Width, true, this.GetSingleITableSchema(mRows[0]));
										}
										break;
									case 2:
										if (this.PulseVariable == 1) {
											mRows[0].BeginEdit();
											mRows[0][19] = true;
											mRows[0][15] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][9].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
											mRows[0].EndEdit();
										}
										if (this.PulseVariable == 1 && this.ITable.Count > 0) {
											this.UpdateITable(this.ITable.FindIndex(it => it.RowIndex == refint), TPGEUtilities.eXPDRSDXEditableFields.Width, true, this.GetSingleITableSchema(mRows[0]));
										}
										break;
									case 4:
										if (this.PulseVariable == 1) {
											mRows[0].BeginEdit();
											mRows[0][19] = true;
											mRows[0][15] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][9].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
											mRows[0].EndEdit();
										}
										if (this.PulseVariable == 1 && this.ITable.Count > 0) {
											this.UpdateITable(this.ITable.FindIndex(it => it.RowIndex == refint), TPGEUtilities.eXPDRSDXEditableFields.Width, true, this.GetSingleITableSchema(mRows[0]));
										}
										break;
									// Types 1, 3 and 5 take their base from column 29 and
									// otherwise match types 0, 2 and 4.
									case 1:
										if (this.PulseVariable == 1) {
											mRows[0].BeginEdit();
											mRows[0][19] = true;
											mRows[0][15] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][29].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
											mRows[0].EndEdit();
										}
										if (this.PulseVariable == 1 && this.ITable.Count > 0) {
											this.UpdateITable(this.ITable.FindIndex(it => it.RowIndex == refint), TPGEUtilities.eXPDRSDXEditableFields.Width, true, this.GetSingleITableSchema(mRows[0]));
										}
										break;
									case 3:
										if (this.PulseVariable == 1) {
											mRows[0].BeginEdit();
											mRows[0][19] = true;
											mRows[0][15] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][29].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
											mRows[0].EndEdit();
										}
										if (this.PulseVariable == 1 && this.ITable.Count > 0) {
											this.UpdateITable(this.ITable.FindIndex(it => it.RowIndex == refint), TPGEUtilities.eXPDRSDXEditableFields.Width, true, this.GetSingleITableSchema(mRows[0]));
										}
										break;
									case 5:
										if (this.PulseVariable == 1) {
											mRows[0].BeginEdit();
											mRows[0][19] = true;
											mRows[0][15] = offset ? (double.TryParse(this.dataSetSDX.Tables[1].Rows[0][29].ToString(), out retvalue) ? retvalue : 0.8) + value : value;
											mRows[0].EndEdit();
										}
										if (this.PulseVariable == 1 && this.ITable.Count > 0) {
											this.UpdateITable(this.ITable.FindIndex(it => it.RowIndex == refint), TPGEUtilities.eXPDRSDXEditableFields.Width, true, this.GetSingleITableSchema(mRows[0]));
										}
										break;
								}
								break;
						}
					}
					break;
				// Test mode 3 keeps only the offset field stored at the top of the method.
				case 3:
					break;
			}
		}
	}

}
