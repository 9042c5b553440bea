/*
 * Stores a pulse width, or an offset added to a default width, into the rows of dataSetSDX and
 * then refreshes the matching ITable entries. The cell to edit depends on three things: the
 * selected test mode, the interrogation type, and PulseVariable. PulseVariable 0, 1, 2 and 3
 * address one pulse column each, and 28 writes all of them at once. Reply modes edit row 0 of
 * table 0 or the pair rows of table 18. Response mode edits the rows of table 13 selected by
 * rowindex. Test mode 2 falls through to the row of table 17 whose Number equals rowindex. Every
 * offset write reads its default from row 0 of table 1 and falls back to a fixed number when that
 * cell does not parse.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Timers;
using System.Windows.Forms;

using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TalsaVex;
using Timer = System.Timers.Timer;
using CylaLor;
using TPGEUtilities;
using DorbeVan;
using BetterComboBox;
using uctrlScope;
using System.Data.OleDb;
using System.Linq;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
		#region Public method

		/// <summary>
		/// Writes one pulse width, chosen by PulseVariable, into the rows that the current test
		/// mode and interrogation type select. When offset is false the cell gets the raw value.
		/// When offset is true it gets the parsed default from table 1 plus value. value1 is used
		/// only for table 18 pair rows whose first column parses to 1. rowindex is read only by the
		/// Response and test mode 2 paths. The stored offset field is set first, so it is updated
		/// even when no row is edited.
		/// </summary>
		public void SetPulseVarWidth(int rowindex, double value, double value1, bool offset = false)
		{

			// Row number used to look up ITable entries. In Response mode it is parsed from column
			// 12 of each row, and in the table 17 path it is column 0 minus one.
			short reference = 0;
			// Scratch output for short.TryParse. Its value is copied into reference, or discarded
			// when parsing fails.
			short i = 0;
			// Scratch output for byte.TryParse of a pair row's first column.
			byte n = 0;
			// Reused by every default lookup. It holds only the most recently parsed default, so
			// each expression relies on the value its own TryParse just returned.
			double r_interrDefault = 0;
			// added to allow user adjust top bot pulse width simultaneously 
			if (IsSubModeSLS())  // check 1090 SLS mode 
			{
				// In SLS sub mode the value goes to pulseslswidthoffset, not pulsewidthoffset.
				// This happens before any branch, including the early returns below.
				pulseslswidthoffset = value;
			}
			else
			{
				// Outside SLS mode pulsewidthoffset keeps the last value passed, whether it was an
				// absolute width or an offset.
				pulsewidthoffset = value;
			}

			// Indexes 0 and 4 edit the reply row and return, and 1 edits the response rows and
			// returns. Index 2 breaks out to the table 17 section at the end. Any other index
			// returns after only setting the stored offset field.
			switch (cboTestMode.SelectedIndex)
			{
				case 0:   // Reply
				case 4:   // Reply PFF
					// The interrogation type picks which default columns of table 1 are used. Mode
					// A, Mode C and Mode S All read columns 8 to 11, with column 33 for Mode S
					// All's fourth pulse. Address, Broadcast and CommCombo read 28 to 31, with 32
					// for CommCombo's fourth. Type 6 reads 12, 13, 14 and 46.
					switch (cboInterrType.SelectedIndex)
					{
						case 7:   // A1 _DF
						case 8:   // C1 _DF
						case 9:   // A2 _DF
						case 10:  // C2 _DF
							// These four types return with no table change, though the stored
							// offset field set above is still updated.
							return;
						case 0:   // Mode A
							// PulseVariable 0, 1 and 2 write columns 5, 6 and 7 of the reply row,
							// and 28 writes 5 through 8. Mode A has no case for 3, so column 8
							// changes here only through 28.
							switch (PulseVariable)
							{
								case 0:
									// BeginEdit and EndEdit enclose each write, so the row commits
									// the change as one edit.
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									// For example, if offset is true, table 1 column 8 holds 0.9
									// and value is 0.05, the cell becomes 0.95. If that cell does
									// not parse it becomes 0.85, from the 0.8 fallback. If offset
									// is false it becomes 0.05.
									dataSetSDX.Tables[0].Rows[0][5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 1:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 2:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								// Case 28 gives all four pulse columns the same value or offset,
								// each paired with its own default column, 8 through 11.
								case 28:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0][6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0][7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0][8] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][11].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
							}
							// The variables tested here are exactly the ones the switch above
							// handles. Any other PulseVariable changes nothing and triggers no
							// ITable refresh.
							if (PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 28)
							{
								// The reply path edits only row 0 of table 0, so ITable index 0 is
								// refreshed from GetSingleInterrSchema. The refresh is skipped
								// while ITable is empty.
								if (ITable.Count > 0)
									UpdateITable(0, eXPDRSDXEditableFields.P3Width, true, GetSingleInterrSchema());
							}
							break;
						// Mode C adds case 3, which writes the fourth pulse in column 8 from
						// default column 11.
						case 2:   // Mode C
							switch (PulseVariable)
							{
								case 0:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 1:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 2:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								// This is the only write of column 8 for Mode C outside case 28.
								case 3:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][8] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][11].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 28:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0][6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0][7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0][8] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][11].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
							}
							// The refresh list includes 3 because Mode C handles the fourth pulse
							// on its own.
							if (PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 3 || PulseVariable == 28)
							{
								if (ITable.Count > 0)
									UpdateITable(0, eXPDRSDXEditableFields.P3Width, true, GetSingleInterrSchema());
							}
							break;
						// Mode S All shares defaults 8 to 10 with Mode A and C, but its fourth
						// pulse reads column 33 and falls back to 1.6, not 0.8.
						case 4:   // Mode_S_All_Interrogation
							switch (PulseVariable)
							{
								case 0:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 1:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 2:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 3:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									// For example, with offset true, column 33 unparsable and
									// value 0.1, column 8 becomes 1.6 + 0.1 = 1.7.
									dataSetSDX.Tables[0].Rows[0][8] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][33].ToString(), out r_interrDefault) ? r_interrDefault : 1.6) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 28:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0][6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0][7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0][8] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][33].ToString(), out r_interrDefault) ? r_interrDefault : 1.6) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
							}
							if (PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 3 || PulseVariable == 28)
							{
								if (ITable.Count > 0)
									UpdateITable(0, eXPDRSDXEditableFields.P3Width, true, GetSingleInterrSchema());
							}
							break;
						// Address interrogation reads its defaults from columns 28 to 31. It has
						// no case 3, so column 8 is written only through PulseVariable 28.
						case 1:  // Mode_S_Address_Interrogation
							switch (PulseVariable)
							{
								case 0:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 1:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 2:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 28:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0][6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0][7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									// Column 8 here uses default column 31 with the usual 0.8
									// fallback.
									dataSetSDX.Tables[0].Rows[0][8] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][31].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
							}
							// As in Mode A, 3 is left out of the refresh list because this type
							// has no single fourth pulse case.
							if (PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 28)
							{
								if (ITable.Count > 0)
									UpdateITable(0, eXPDRSDXEditableFields.P3Width, true, GetSingleInterrSchema());
							}
							break;
						// Broadcast uses the same default columns as Address, but it also handles
						// case 3 on its own, using column 31.
						case 3:  // Mode_S_Broadcast_Interrogation
							switch (PulseVariable)
							{
								case 0:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 1:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 2:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 3:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									// The fourth pulse default for Broadcast is column 31 with
									// fallback 0.8.
									dataSetSDX.Tables[0].Rows[0][8] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][31].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 28:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0][6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0][7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0][8] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][31].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
							}
							if (PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 3 || PulseVariable == 28)
							{
								if (ITable.Count > 0)
									UpdateITable(0, eXPDRSDXEditableFields.P3Width, true, GetSingleInterrSchema());
							}
							break;
						// CommCombo uses defaults 28 to 30 for the first three pulses, and column
						// 32 with fallback 1.6 for the fourth.
						case 5:  // Mode_S_CommCombo_Interrogation
							switch (PulseVariable)
							{
								case 0:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 1:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 2:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 3:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									// For example, with offset true, column 32 holding 1.75 and
									// value -0.05, column 8 becomes 1.7.
									dataSetSDX.Tables[0].Rows[0][8] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][32].ToString(), out r_interrDefault) ? r_interrDefault : 1.6) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 28:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0][6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0][7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0][8] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][32].ToString(), out r_interrDefault) ? r_interrDefault : 1.6) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
							}
							if (PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 3 || PulseVariable == 28)
							{
								if (ITable.Count > 0)
									UpdateITable(0, eXPDRSDXEditableFields.P3Width, true, GetSingleInterrSchema());
							}
							break;
						// Type 6 reads defaults 12, 13, 14 and 46. Column 7's default falls back
						// to 0.5, and the others fall back to 0.8.
						case 6:   // Format 12 Register 100 0xff Format
							switch (PulseVariable)
							{
								case 0:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][12].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 1:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][13].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								case 2:
									// An absolute width for column 7 is written only when offset
									// is false, so the cell receives value itself. Offset edits of
									// column 7 come through PulseVariable 5 instead.
									if (!offset)
									{
										dataSetSDX.Tables[0].Rows[0].BeginEdit();
										dataSetSDX.Tables[0].Rows[0][7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][14].ToString(), out r_interrDefault) ? r_interrDefault : 0.5) + value : value;
										dataSetSDX.Tables[0].Rows[0].EndEdit();
									}
									break;
								// PulseVariable 3 and 4 both target column 8, and only on calls
								// with offset false.
								case 3:
								case 4:
									if (!offset)
									{
										dataSetSDX.Tables[0].Rows[0].BeginEdit();
										dataSetSDX.Tables[0].Rows[0][8] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][46].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										dataSetSDX.Tables[0].Rows[0].EndEdit();
									}
									break;
								// Case 28 writes all four columns whether or not offset is set. It
								// is the only case here that writes offsets for columns 7 and 8
								// together.
								case 28:
									dataSetSDX.Tables[0].Rows[0].BeginEdit();
									dataSetSDX.Tables[0].Rows[0][5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][12].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0][6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][13].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0][7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][14].ToString(), out r_interrDefault) ? r_interrDefault : 0.5) + value : value;
									dataSetSDX.Tables[0].Rows[0][8] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][46].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									dataSetSDX.Tables[0].Rows[0].EndEdit();
									break;
								// Case 5 writes column 7 only on offset calls. For example, with
								// column 14 holding 0.45 and value 0.02, the cell becomes 0.47.
								// With column 14 unparsable and value 0.02, it becomes 0.52.
								case 5:
									if (offset)
									{
										dataSetSDX.Tables[0].Rows[0].BeginEdit();
										dataSetSDX.Tables[0].Rows[0][7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][14].ToString(), out r_interrDefault) ? r_interrDefault : 0.5) + value : value;
										dataSetSDX.Tables[0].Rows[0].EndEdit();
									}
									break;
								// Case 6 writes column 8 only on offset calls, as default column
								// 46 plus value.
								case 6:
									if (offset)
									{
										dataSetSDX.Tables[0].Rows[0].BeginEdit();
										dataSetSDX.Tables[0].Rows[0][8] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][46].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										dataSetSDX.Tables[0].Rows[0].EndEdit();
									}
									break;

							}
							// The refresh list includes 4 but not 5 or 6. Offset edits made
							// through 5 and 6 change the DataSet without refreshing ITable.
							if (PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 3 || PulseVariable == 4 || PulseVariable == 28)
							{
								if (ITable.Count > 0)
									UpdateITable(0, eXPDRSDXEditableFields.P3Width, true, GetSingleInterrSchema());
							}
							break;
						// For type 11 every row of table 18 is visited, regardless of rowindex.
						// Each row is edited according to the kind parsed from its first column.
						case 11:
							foreach (DataRow pairRow in dataSetSDX.Tables[18].Rows)
							{
								switch (PulseVariable)
								{
									case 0:
										pairRow.BeginEdit();
										// The first column is parsed as a byte, and a value that
										// does not parse counts as 0. Kind 0 takes value with
										// defaults 8 to 10. Kind 1 takes value1 with defaults 28
										// to 30. Any other kind gets BeginEdit and EndEdit but no
										// write.
										switch (byte.TryParse(pairRow[0].ToString(), out n) ? n : (byte)0)
										{
											case 0:
												pairRow[5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
												break;
											case 1:
												// Kind 1 rows use value1, not value. For example,
												// with offset false, value 0.3 and value1 0.4, this
												// cell becomes 0.4.
												pairRow[5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value1 : value1;
												break;
										}
										pairRow.EndEdit();
										break;
									case 1:
										pairRow.BeginEdit();
										switch (byte.TryParse(pairRow[0].ToString(), out n) ? n : (byte)0)
										{
											case 0:
												pairRow[6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
												break;
											case 1:
												pairRow[6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value1 : value1;
												break;
										}
										pairRow.EndEdit();
										break;
									case 2:
										pairRow.BeginEdit();
										switch (byte.TryParse(pairRow[0].ToString(), out n) ? n : (byte)0)
										{
											case 0:
												pairRow[7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
												break;
											case 1:
												pairRow[7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value1 : value1;
												break;
										}
										pairRow.EndEdit();
										break;
									// Case 28 on pair rows writes only columns 5 to 7, with no
									// fourth pulse column.
									case 28:
										pairRow.BeginEdit();
										switch (byte.TryParse(pairRow[0].ToString(), out n) ? n : (byte)0)
										{
											case 0:
												pairRow[5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
												pairRow[6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
												pairRow[7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
												break;
											case 1:
												pairRow[5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value1 : value1;
												pairRow[6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value1 : value1;
												pairRow[7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value1 : value1;
												break;
										}
										pairRow.EndEdit();
										break;
								}
							}
							// Pair edits refresh two ITable entries for row 0, one with Mode 0 and
							// one with Mode 1. Each gets a schema built for that mode.
							if ((PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 28) && ITable.Count > 0)
							{
								// The mode 0 refresh passes false and the mode 1 refresh passes
								// true, so true is given only on the last of the two calls.
								UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 0), eXPDRSDXEditableFields.P3Width, false, GetSingleInterrSchema(0, 0));
								UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && it.Mode == 1), eXPDRSDXEditableFields.P3Width, true, GetSingleInterrSchema(0, 1));
							}
							break;
					}
					// Reply modes return here, so the table 17 section below never runs for them.
					return;
				case 1:   // Response
					// When rowindex equals AllTableEntry the filter is empty and every row of
					// table 13 is selected. Otherwise only rows whose topbot equals rowindex are
					// selected. For example, rowindex 2 gives the filter "topbot = 2".
					string filter = rowindex == AllTableEntry ? "" : string.Format("topbot = {0}", rowindex);

					DataRow[] sfrs = dataSetSDX.Tables[13].Select(filter);   // must filter first before update, because table via indexer may not match by order of adding to datatable 
					// iEnd is the number of selected rows, and iCurr counts from 1. iEnd == iCurr
					// is true only for the last row. For example, with three rows the flag passed
					// to UpdateITable is false, false, then true.
					int iEnd = sfrs.Length, iCurr = 1;
					foreach (DataRow sfr in sfrs)
					{
						// Column 12 becomes the ITable row number for this row, or 0 when it does
						// not parse. The FindIndex predicates below run at once and so read this
						// row's reference.
						reference = short.TryParse(sfr[12].ToString(), out i) ? i : (short)0;

						// The interrogation type comes from each row's own column 0, not from
						// cboInterrType. The numbering follows the reply path: 0 is Mode A, 1
						// Address, 2 Mode C, 3 Broadcast, 4 S All, 5 CommCombo and 6 Format 12.
						byte mode = mytools.GetXPDRInterrogationType(sfr[0].ToString());

						// Response rows keep their pulse widths in columns 16 to 19, which
						// correspond to reply columns 5 to 8. The default columns of table 1 are
						// the same as in the reply path.
						switch (mode)
						{
							case 0:   // Mode A
								switch (PulseVariable)
								{
									case 0:
										sfr.BeginEdit();
										sfr[16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 1:
										sfr.BeginEdit();
										sfr[17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 2:
										sfr.BeginEdit();
										sfr[18] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									// Case 28 writes all four pulse columns of this response row,
									// from defaults 8 to 11.
									case 28:
										sfr.BeginEdit();
										sfr[16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr[17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr[18] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr[19] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][11].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
								}
								// The ITable entry is found by both RowIndex and Mode, and it is
								// rebuilt from this row with GetSingleDoubleInterrSchema. Only the
								// last selected row passes true.
								if ((PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 28) && ITable.Count > 0)
									UpdateITable(ITable.FindIndex(it => it.RowIndex == reference && it.Mode == mode), eXPDRSDXEditableFields.P3Width, iEnd == iCurr, GetSingleDoubleInterrSchema(sfr));
								break;
							case 2:   // Mode C
								switch (PulseVariable)
								{
									case 0:
										sfr.BeginEdit();
										sfr[16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 1:
										sfr.BeginEdit();
										sfr[17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 2:
										sfr.BeginEdit();
										sfr[18] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 3:
										sfr.BeginEdit();
										// Mode C's fourth pulse, column 19, uses default column
										// 11.
										sfr[19] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][11].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 28:
										sfr.BeginEdit();
										sfr[16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr[17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr[18] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr[19] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][11].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
								}
								if ((PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 3 || PulseVariable == 28) && ITable.Count > 0)
									UpdateITable(ITable.FindIndex(it => it.RowIndex == reference && it.Mode == mode), eXPDRSDXEditableFields.P3Width, iEnd == iCurr, GetSingleDoubleInterrSchema(sfr));
								break;
							case 4:   // Mode_S_All_Interrogation
								switch (PulseVariable)
								{
									case 0:
										sfr.BeginEdit();
										sfr[16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 1:
										sfr.BeginEdit();
										sfr[17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 2:
										sfr.BeginEdit();
										sfr[18] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 3:
										sfr.BeginEdit();
										// Mode S All's fourth pulse reads column 33 with fallback
										// 1.6, matching the reply path.
										sfr[19] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][33].ToString(), out r_interrDefault) ? r_interrDefault : 1.6) + value : value;
										sfr.EndEdit();
										break;
									case 28:
										sfr.BeginEdit();
										sfr[16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr[17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr[18] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr[19] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][33].ToString(), out r_interrDefault) ? r_interrDefault : 1.6) + value : value;
										sfr.EndEdit();
										break;
								}
								if ((PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 3 || PulseVariable == 28) && ITable.Count > 0)
									UpdateITable(ITable.FindIndex(it => it.RowIndex == reference && it.Mode == mode), eXPDRSDXEditableFields.P3Width, iEnd == iCurr, GetSingleDoubleInterrSchema(sfr));
								break;
							// Address rows have no case 3, so column 19 changes only through
							// PulseVariable 28, which uses default column 31.
							case 1:   // Mode_S_Address_Interrogation
								switch (PulseVariable)
								{
									case 0:
										sfr.BeginEdit();
										sfr[16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 1:
										sfr.BeginEdit();
										sfr[17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 2:
										sfr.BeginEdit();
										sfr[18] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 28:
										sfr.BeginEdit();
										sfr[16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr[17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr[18] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr[19] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][31].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
								}
								if ((PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 28) && ITable.Count > 0)
									UpdateITable(ITable.FindIndex(it => it.RowIndex == reference && it.Mode == mode), eXPDRSDXEditableFields.P3Width, iEnd == iCurr, GetSingleDoubleInterrSchema(sfr));
								break;
							case 3:   // Mode_S_Broadcast_Interrogation
								switch (PulseVariable)
								{
									case 0:
										sfr.BeginEdit();
										sfr[16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 1:
										sfr.BeginEdit();
										sfr[17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 2:
										sfr.BeginEdit();
										sfr[18] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 3:
										sfr.BeginEdit();
										// Broadcast handles case 3 on its own, writing column 19
										// from default column 31.
										sfr[19] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][31].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 28:
										sfr.BeginEdit();
										sfr[16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr[17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr[18] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr[19] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][31].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
								}
								if ((PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 3 || PulseVariable == 28) && ITable.Count > 0)
									UpdateITable(ITable.FindIndex(it => it.RowIndex == reference && it.Mode == mode), eXPDRSDXEditableFields.P3Width, iEnd == iCurr, GetSingleDoubleInterrSchema(sfr));
								break;
							case 5:   // Mode_S_CommCombo_Interrogation
								switch (PulseVariable)
								{
									case 0:
										sfr.BeginEdit();
										sfr[16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 1:
										sfr.BeginEdit();
										sfr[17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 2:
										sfr.BeginEdit();
										sfr[18] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 3:
										sfr.BeginEdit();
										// CommCombo's fourth pulse reads column 32 with fallback
										// 1.6.
										sfr[19] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][32].ToString(), out r_interrDefault) ? r_interrDefault : 1.6) + value : value;
										sfr.EndEdit();
										break;
									case 28:
										sfr.BeginEdit();
										sfr[16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr[17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr[18] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr[19] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][32].ToString(), out r_interrDefault) ? r_interrDefault : 1.6) + value : value;
										sfr.EndEdit();
										break;
								}
								if ((PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 3 || PulseVariable == 28) && ITable.Count > 0)
									UpdateITable(ITable.FindIndex(it => it.RowIndex == reference && it.Mode == mode), eXPDRSDXEditableFields.P3Width, iEnd == iCurr, GetSingleDoubleInterrSchema(sfr));
								break;
							case 6:   // Format 12 Register 100 0xff Format
								switch (PulseVariable)
								{
									case 0:
										sfr.BeginEdit();
										sfr[16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][12].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 1:
										sfr.BeginEdit();
										sfr[17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][13].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									case 2:
										// Column 18 takes an absolute width only when offset is
										// false. Its offset form goes through PulseVariable 5.
										if (!offset)
										{
											sfr.BeginEdit();
											sfr[18] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][14].ToString(), out r_interrDefault) ? r_interrDefault : 0.5) + value : value;
											sfr.EndEdit();
										}
										break;
									case 3:
									case 4:
										// PulseVariable 3 and 4 both write column 19, and only on
										// calls with offset false.
										if (!offset)
										{
											sfr.BeginEdit();
											sfr[19] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][46].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
											sfr.EndEdit();
										}
										break;
									case 28:
										sfr.BeginEdit();
										sfr[16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][12].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr[17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][13].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr[18] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][14].ToString(), out r_interrDefault) ? r_interrDefault : 0.5) + value : value;
										sfr[19] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][46].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfr.EndEdit();
										break;
									// Offset form of column 18: default column 14, or 0.5 if it
									// does not parse, plus value.
									case 5:
										if (offset)
										{
											sfr.BeginEdit();
											sfr[18] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][14].ToString(), out r_interrDefault) ? r_interrDefault : 0.5) + value : value;
											sfr.EndEdit();
										}
										break;
									// Offset form of column 19: default column 46, or 0.8 if it
									// does not parse, plus value.
									case 6:
										if (offset)
										{
											sfr.BeginEdit();
											sfr[19] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][46].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
											sfr.EndEdit();
										}
										break;
								}
								// Variables 5 and 6 are absent here, so their offset edits are not
								// pushed to ITable.
								if ((PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 3 || PulseVariable == 4 || PulseVariable == 28) && ITable.Count > 0)
									UpdateITable(ITable.FindIndex(it => it.RowIndex == reference && it.Mode == mode), eXPDRSDXEditableFields.P3Width, iEnd == iCurr, GetSingleDoubleInterrSchema(sfr));
								break;
							case 11:
								// Only the pair rows whose TopBot equals this response row's
								// reference are edited, unlike the reply path, which edits every
								// pair row.
								DataRow[] pairRows = dataSetSDX.Tables[18].Select("TopBot = " + reference.ToString());
								foreach (DataRow pairRow in pairRows)
								{
									switch (PulseVariable)
									{
										case 0:
											pairRow.BeginEdit();
											// An unparsable kind counts as 0. Kind 0 uses value,
											// kind 1 uses value1, and other kinds are left
											// unchanged.
											switch (byte.TryParse(pairRow[0].ToString(), out n) ? n : (byte)0)
											{
												case 0:
													pairRow[5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
													break;
												case 1:
													pairRow[5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value1 : value1;
													break;
											}
											pairRow.EndEdit();
											break;
										case 1:
											pairRow.BeginEdit();
											switch (byte.TryParse(pairRow[0].ToString(), out n) ? n : (byte)0)
											{
												case 0:
													pairRow[6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
													break;
												case 1:
													pairRow[6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value1 : value1;
													break;
											}
											pairRow.EndEdit();
											break;
										case 2:
											pairRow.BeginEdit();
											switch (byte.TryParse(pairRow[0].ToString(), out n) ? n : (byte)0)
											{
												case 0:
													pairRow[7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
													break;
												case 1:
													pairRow[7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value1 : value1;
													break;
											}
											pairRow.EndEdit();
											break;
										// Case 28 writes columns 5 to 7 of each pair row, with
										// kind 0 using value and kind 1 using value1.
										case 28:
											switch (byte.TryParse(pairRow[0].ToString(), out n) ? n : (byte)0)
											{
												case 0:
													pairRow[5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
													pairRow[6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
													pairRow[7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
													break;
												case 1:
													pairRow[5] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value1 : value1;
													pairRow[6] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value1 : value1;
													pairRow[7] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value1 : value1;
													break;
											}
											break;
									}
								}
								// Two refreshes are made per response row, one for the Mode 0 and
								// one for the Mode 1 entry with this reference. The Mode 1 call
								// carries the last-row flag, and the Mode 0 call always passes
								// false.
								if ((PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 28) && ITable.Count > 0)
								{
									UpdateITable(ITable.FindIndex(it => it.RowIndex == reference && it.Mode == 0), eXPDRSDXEditableFields.P3Width, false, GetSingleDoubleInterrSchema(sfr, 0));
									UpdateITable(ITable.FindIndex(it => it.RowIndex == reference && it.Mode == 1), eXPDRSDXEditableFields.P3Width, iEnd == iCurr, GetSingleDoubleInterrSchema(sfr, 1));
								}
								break;
						}
						// iCurr advances for every selected row, including rows whose type matches
						// no case. The last-row flag therefore follows position in sfrs, not the
						// number of edits.
						iCurr++;
					}
					// Response mode returns here, so the table 17 section runs only for test mode
					// 2.
					return;
				// Test mode 2 leaves the switch and goes on to the table 17 row selected by
				// rowindex.
				case 2:
					break;
				// Other test modes return having changed only the stored offset field.
				default:
					return;
			}

			// handle Military DSB type
			DataRow[] sfrsMil = dataSetSDX.Tables[17].Select("Number = " + rowindex.ToString());
			// Only the first row whose Number equals rowindex is edited. If none matches, the
			// method ends without a table edit.
			if (sfrsMil.Length > 0)
			{
				// Column 0 minus one gives the ITable row number. For example, "3" gives 2. An
				// unparsable value gives 0, not -1.
				reference = short.TryParse(sfrsMil[0][0].ToString(), out i) ? (short)(i - 1) : (short)0;

				// The block mode comes from column 1, where 0 is reply and 1 is interrogation.
				// Table 17 keeps its pulse widths in columns 14 to 17.
				switch (mytools.GetSDXTxBlockMode(sfrsMil[0][1].ToString()))
				{
					case 0:   // Reply
						// The reply block uses the same defaults as type 6: columns 12, 13, 14 and
						// 46, with 0.5 as the fallback for column 14.
						switch (PulseVariable)
						{
							case 0:
								sfrsMil[0].BeginEdit();
								sfrsMil[0][14] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][12].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
								sfrsMil[0].EndEdit();
								break;
							case 1:
								sfrsMil[0].BeginEdit();
								sfrsMil[0][15] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][13].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
								sfrsMil[0].EndEdit();
								break;
							case 2:
								// As in the other type 6 branches, column 16 takes an absolute
								// width only on calls with offset false.
								if (!offset)
								{
									sfrsMil[0].BeginEdit();
									sfrsMil[0][16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][14].ToString(), out r_interrDefault) ? r_interrDefault : 0.5) + value : value;
									sfrsMil[0].EndEdit();
								}
								break;
							case 3:
							case 4:
								// PulseVariable 3 and 4 write column 17 only on calls with offset
								// false.
								if (!offset)
								{
									sfrsMil[0].BeginEdit();
									sfrsMil[0][17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][46].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
									sfrsMil[0].EndEdit();
								}
								break;
							// Case 28 writes all four columns whether or not offset is set.
							case 28:
								sfrsMil[0].BeginEdit();
								sfrsMil[0][14] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][12].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
								sfrsMil[0][15] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][13].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
								sfrsMil[0][16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][14].ToString(), out r_interrDefault) ? r_interrDefault : 0.5) + value : value;
								sfrsMil[0][17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][46].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
								sfrsMil[0].EndEdit();
								break;
							// Unlike the reply and response paths, case 5 here writes column 16 on
							// every call. Without offset the cell gets the raw value, and with
							// offset it gets default column 14 plus value.
							case 5:
								sfrsMil[0].BeginEdit();
								sfrsMil[0][16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][14].ToString(), out r_interrDefault) ? r_interrDefault : 0.5) + value : value;
								sfrsMil[0].EndEdit();
								break;
							// Case 6 writes no column. It resets pulsewidthoffset to 0, even in
							// SLS mode, where pulseslswidthoffset was the field set above.
							case 6:
								pulsewidthoffset = 0;
								break;
						}
						// The ITable entry is matched by RowIndex alone, with no Mode check. The
						// call passes true, since this path edits one row.
						if ((PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 3 || PulseVariable == 4 || PulseVariable == 28) && ITable.Count > 0)
							UpdateITable(ITable.FindIndex(it => it.RowIndex == reference), eXPDRSDXEditableFields.P3Width, true, GetSingleITableSchema(sfrsMil[0]));
						break;
					case 1:   // Interrogation
						// The interrogation type is read from column 2 of the table 17 row, with
						// the same numbering as the Response path.
						switch (mytools.GetXPDRInterrogationType(sfrsMil[0][2].ToString()))
						{
							case 0:   // Mode A
								// Mode A writes columns 14 to 16 from defaults 8 to 10. Column 17
								// changes only through 28, which uses default column 11.
								switch (PulseVariable)
								{
									case 0:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][14] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
									case 1:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][15] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
									case 2:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
									case 28:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][14] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0][15] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0][16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0][17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][11].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
								}
								if ((PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 28) && ITable.Count > 0)
									UpdateITable(ITable.FindIndex(it => it.RowIndex == reference), eXPDRSDXEditableFields.P3Width, true, GetSingleITableSchema(sfrsMil[0]));
								break;
							case 2:   // Mode C
								switch (PulseVariable)
								{
									case 0:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][14] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
									case 1:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][15] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
									case 2:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
									// Mode C handles the fourth pulse on its own, using default
									// column 11.
									case 3:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][11].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
									case 28:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][14] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0][15] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0][16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0][17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][11].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
								}
								if ((PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 3 || PulseVariable == 28) && ITable.Count > 0)
									UpdateITable(ITable.FindIndex(it => it.RowIndex == reference), eXPDRSDXEditableFields.P3Width, true, GetSingleITableSchema(sfrsMil[0]));
								break;
							case 4:   // Mode_S_All_Interrogation
								switch (PulseVariable)
								{
									case 0:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][14] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
									case 1:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][15] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
									case 2:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
									// Mode S All's fourth pulse reads column 33 with fallback 1.6.
									case 3:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][33].ToString(), out r_interrDefault) ? r_interrDefault : 1.6) + value : value;
										sfrsMil[0].EndEdit();
										break;
									case 28:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][14] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][8].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0][15] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][9].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0][16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][10].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0][17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][33].ToString(), out r_interrDefault) ? r_interrDefault : 1.6) + value : value;
										sfrsMil[0].EndEdit();
										break;
								}
								if ((PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 3 || PulseVariable == 28) && ITable.Count > 0)
									UpdateITable(ITable.FindIndex(it => it.RowIndex == reference), eXPDRSDXEditableFields.P3Width, true, GetSingleITableSchema(sfrsMil[0]));
								break;
							case 1:   // Mode_S_Address_Interrogation
								// Address has no case 3. Column 17 is written only by 28, from
								// default column 31.
								switch (PulseVariable)
								{
									case 0:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][14] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
									case 1:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][15] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
									case 2:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
									case 28:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][14] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0][15] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0][16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0][17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][31].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
								}
								if ((PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 28) && ITable.Count > 0)
									UpdateITable(ITable.FindIndex(it => it.RowIndex == reference), eXPDRSDXEditableFields.P3Width, true, GetSingleITableSchema(sfrsMil[0]));
								break;
							case 3:   // Mode_S_Broadcast_Interrogation
								switch (PulseVariable)
								{
									case 0:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][14] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
									case 1:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][15] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
									case 2:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
									// Broadcast writes column 17 on its own from default column
									// 31.
									case 3:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][31].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
									case 28:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][14] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0][15] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0][16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0][17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][31].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
								}
								if ((PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 3 || PulseVariable == 28) && ITable.Count > 0)
									UpdateITable(ITable.FindIndex(it => it.RowIndex == reference), eXPDRSDXEditableFields.P3Width, true, GetSingleITableSchema(sfrsMil[0]));
								break;
							case 5:   // Mode_S_CommCombo_Interrogation
								switch (PulseVariable)
								{
									case 0:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][14] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
									case 1:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][15] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
									case 2:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0].EndEdit();
										break;
									// CommCombo's fourth pulse reads column 32 with fallback 1.6.
									case 3:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][32].ToString(), out r_interrDefault) ? r_interrDefault : 1.6) + value : value;
										sfrsMil[0].EndEdit();
										break;
									case 28:
										sfrsMil[0].BeginEdit();
										sfrsMil[0][14] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][28].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0][15] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][29].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0][16] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][30].ToString(), out r_interrDefault) ? r_interrDefault : 0.8) + value : value;
										sfrsMil[0][17] = offset ? (Double.TryParse(dataSetSDX.Tables[1].Rows[0][32].ToString(), out r_interrDefault) ? r_interrDefault : 1.6) + value : value;
										sfrsMil[0].EndEdit();
										break;
								}
								// The refresh list matches the cases this type handles, including
								// 3. The schema is rebuilt from the edited table 17 row.
								if ((PulseVariable == 0 || PulseVariable == 1 || PulseVariable == 2 || PulseVariable == 3 || PulseVariable == 28) && ITable.Count > 0)
									UpdateITable(ITable.FindIndex(it => it.RowIndex == reference), eXPDRSDXEditableFields.P3Width, true, GetSingleITableSchema(sfrsMil[0]));
								break;
						}
						// An interrogation type with no case leaves the row unchanged and
						// refreshes nothing.
						break;
				}
			}
		}
		#endregion
	}
}
