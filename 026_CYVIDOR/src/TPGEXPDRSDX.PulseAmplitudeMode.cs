/*
 * Reads how the selected pulse's amplitude is set for the current test mode, from the control's
 * dataset. The first overload returns the mode text for PulseVariable, "CAL" by default. It uses a
 * lambda that maps interrogation type and pulse to a column of Tables[0], Tables[13] or
 * Tables[17], and type 11 reads Tables[18] instead. The second overload takes the pulse and the
 * allowed test modes from the caller. It reports through valid whether the pulse applies and
 * returns mode texts or, for the level mode, levels.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CYVIDOR
{
	partial class TPGEXPDRSDX : System.Windows.Forms.UserControl
	{
		public string GetPulseAmplitudeMode(int rowindex)
		{
			// Returned unchanged when no column applies, including a cboTestMode index of -1, of 3
			// or above 4.
			string mode = "CAL";

			// Pulse mode column for an interrogation type, or -1 when the pulse is not used.
			Func<int, int> pulseModeColumn = interrType =>
			{
				// The column is 26 plus the pulse, within each type's allowed range. Type 3 with
				// PulseVariable 2 gives 28, while types 0 and 1 stop at 2, so PulseVariable 3
				// gives -1 there.
				switch (interrType)
				{
					case 0:
					case 1:
						return PulseVariable <= 2 ? 26 + PulseVariable : -1;
					case 2:
					case 3:
					case 4:
					case 5:
						return PulseVariable <= 3 ? 26 + PulseVariable : -1;
					case 6:
						if (PulseVariable == 4) return 26;
						if (PulseVariable == 1) return 27;
						if (PulseVariable == 5) return 28;
						return -1;
					case 7:
					case 9:
					case 10:
						return PulseVariable <= 1 ? 26 + PulseVariable : -1;
					case 8:
						return PulseVariable == 0 ? 26 : -1;
					default:
						return -1;
				}
			};

			switch (cboTestMode.SelectedIndex)
			{
				case 0:
				case 4:
				{
					int interrType = cboInterrType.SelectedIndex;
					if (interrType == 11)
					{
						// rowindex indexes this filtered array, not the whole table, so it must
						// stay below the count of rows with TopBot 0 or the read throws.
						DataRow[] topBotRows = dataSetSDX.Tables[18].Select("TopBot = 0");
						if (PulseVariable <= 2)
						{
							byte topBot;
							// A first cell that does not parse as a byte counts as 0, so the row
							// is still read. Mode columns in this table start at 15.
							if (!byte.TryParse(topBotRows[rowindex][0].ToString(), out topBot))
								topBot = 0;
							if (topBot <= 1)
								mode = (string)topBotRows[rowindex][15 + PulseVariable];
						}
						break;
					}
					int column = pulseModeColumn(interrType);
					if (column >= 0)
						mode = (string)dataSetSDX.Tables[0].Rows[0][column];
					break;
				}
				case 1:
				{
					// An empty filter makes Select return every row, so AllTableEntry reads the
					// first row of Tables[13]. An empty result throws at rows[0].
					string filter = rowindex == AllTableEntry ? "" : "topbot = " + rowindex.ToString();
					DataRow[] rows = dataSetSDX.Tables[13].Select(filter);
					int interrType = mytools.GetXPDRInterrogationType(rows[0][0].ToString());
					int column = interrType == 11 ? -1 : pulseModeColumn(interrType);
					if (column >= 0)
						mode = (string)rows[0][column];
					break;
				}
				case 2:
				{
					DataRow[] rows = dataSetSDX.Tables[17].Select("Number = " + rowindex.ToString());
					if (rows.Length > 0)
					{
						int column = -1;
						// Block mode 0 reads as interrogation type 6, and block mode 1 uses the
						// row's own type, limited to 0 to 5. For example, block mode 1, type 3 and
						// PulseVariable 1 give column 27, which is read at 25.
						int blockMode = mytools.GetSDXTxBlockMode(rows[0][1].ToString());
						if (blockMode == 0)
						{
							column = pulseModeColumn(6);
						}
						else if (blockMode == 1)
						{
							int interrType = mytools.GetXPDRInterrogationType(rows[0][2].ToString());
							if (interrType <= 5)
								column = pulseModeColumn(interrType);
						}
						// Pulse mode columns of the block table start two earlier.
						if (column >= 0)
							mode = (string)rows[0][column - 2];
					}
					break;
				}
			}
			return mode;
		}

		public List<string> GetPulseAmplitudeMode(List<byte> testmode, int rowindex, byte pulsevar, out bool valid)
		{
			// A mode cell whose text equals this value-1 member name is shown as its level, found
			// four columns on. A mode in column 26 takes its level from column 30, so 4.26 prints
			// "4.3".
			string levelModeName = Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), 1);
			List<string> levels = new List<string>();

			// The level column lies four columns after its mode column.
			Func<DataRow, int, string> levelText = (row, modeColumn) =>
				row[modeColumn].ToString() == levelModeName
					? ((double)row[modeColumn + 4]).ToString("f1")
					: row[modeColumn].ToString();

			// Adds one level for each Tables[18] row whose first cell is 0 or 1, reading columns
			// 15 to 17 for pulses 0 to 2. A pulsevar above 2 adds nothing and returns false, and
			// an empty table returns true with no levels.
			Func<bool> addTopBotLevels = () =>
			{
				bool known = true;
				foreach (DataRow row in dataSetSDX.Tables[18].Rows)
				{
					if (pulsevar > 2)
					{
						known = false;
						continue;
					}
					byte topBot;
					if (!byte.TryParse(row[0].ToString(), out topBot))
						topBot = 0;
					if (topBot <= 1)
						levels.Add(levelText(row, 15 + pulsevar));
				}
				return known;
			};

			// The cast turns a SelectedIndex of -1 into 255, so with nothing selected the list
			// comes back empty unless testmode holds 255.
			valid = testmode.Contains((byte)cboTestMode.SelectedIndex);
			if (!valid)
				return levels;

			switch (cboTestMode.SelectedIndex)
			{
				case 0:
				case 4:
				{
					int interrType = cboInterrType.SelectedIndex;
					if (interrType == 11)
					{
						if (!addTopBotLevels())
							valid = false;
						break;
					}
					int modeColumn = -1;
					switch (pulsevar)
					{
						case 0:
							valid = !new List<int> { 6, 7, 8, 9, 10 }.Contains(interrType);
							modeColumn = 26;
							break;
						case 1:
							valid = !new List<int> { 7, 8, 9, 10 }.Contains(interrType);
							modeColumn = 27;
							break;
						case 2:
							valid = !new List<int> { 6, 7, 8, 9, 10 }.Contains(interrType);
							modeColumn = 28;
							break;
						case 3:
							valid = !new List<int> { 0, 1, 6, 7, 8, 9, 10 }.Contains(interrType);
							modeColumn = 29;
							break;
						case 4:
							valid = interrType == 6;
							modeColumn = 26;
							break;
						case 5:
							valid = interrType == 6;
							modeColumn = 28;
							break;
					}
					if (valid && modeColumn >= 0)
						levels.Add(levelText(dataSetSDX.Tables[0].Rows[0], modeColumn));
					break;
				}
				case 1:
				{
					DataRow[] rows = dataSetSDX.Tables[13].Select("topbot = " + rowindex.ToString());
					if (rows.Length == 0)
					{
						valid = false;
						break;
					}
					int interrType = mytools.GetXPDRInterrogationType(rows[0][0].ToString());
					if (interrType == 11)
					{
						if (!addTopBotLevels())
							valid = false;
						break;
					}
					int modeColumn = -1;
					switch (pulsevar)
					{
						case 0:
							valid = interrType != 6;
							modeColumn = 26;
							break;
						case 1:
							valid = interrType != 8;
							modeColumn = 27;
							break;
						case 2:
							valid = !new List<int> { 6, 7, 8, 9, 10 }.Contains(interrType);
							modeColumn = 28;
							break;
						case 3:
							valid = !new List<int> { 0, 1, 6, 7, 8, 9, 10, 11 }.Contains(interrType);
							modeColumn = 29;
							break;
						case 4:
							valid = interrType == 6;
							modeColumn = 26;
							break;
						case 5:
							valid = interrType == 6;
							modeColumn = 28;
							break;
						default:
							valid = false;
							break;
					}
					if (valid)
						levels.Add(levelText(rows[0], modeColumn));
					break;
				}
				case 2:
				{
					DataRow[] rows = dataSetSDX.Tables[17].Select("Number = " + rowindex.ToString());
					if (rows.Length == 0)
					{
						valid = false;
						break;
					}
					int modeColumn = -1;
					switch (pulsevar)
					{
						case 0:
							valid = mytools.GetSDXTxBlockMode(rows[0][1].ToString()) != 0;
							// Block columns 24 to 27 sit two before 26 to 29, which matches the
							// shift in the first overload. Pulse 1 has no check, so every block
							// row accepts it.
							modeColumn = 24;
							break;
						case 1:
							modeColumn = 25;
							break;
						case 2:
							valid = mytools.GetSDXTxBlockMode(rows[0][1].ToString()) != 0;
							modeColumn = 26;
							break;
						case 3:
							valid = !new List<int> { 0, 1, 6 }.Contains(mytools.GetXPDRInterrogationType(rows[0][1].ToString(), rows[0][2].ToString()));
							modeColumn = 27;
							break;
						case 4:
							valid = mytools.GetSDXTxBlockMode(rows[0][1].ToString()) == 0;
							modeColumn = 24;
							break;
						case 5:
							valid = mytools.GetSDXTxBlockMode(rows[0][1].ToString()) == 0;
							modeColumn = 26;
							break;
						default:
							valid = false;
							break;
					}
					if (valid)
						levels.Add(levelText(rows[0], modeColumn));
					break;
				}
			}
			return levels;
		}
	}
}
