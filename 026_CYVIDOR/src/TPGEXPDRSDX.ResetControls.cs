/*
 * Resets the settings held in dataSetSDX to the defaults stored in row 0 of table 1. ResetControls
 * unchecks the start/stop box and raises LoadingPage, then branches on the test-mode combo box.
 * Modes 0 and 4 also branch on the interrogation-type combo box, and the user type calls
 * ResetAlternateTable to rebuild table 18. Every test-mode branch rewrites row 0 of table 0, and
 * modes 1 to 3 then run their own create and populate calls. The shared row 0 of table 16 is reset
 * last, and LoadingPage is lowered after it. Tables 0, 1 and 16 must each already hold a row 0.
 */
using BetterComboBox;
using DorbeVan;
using TPGEUtilities;

namespace CYVIDOR
{
	public partial class TPGEXPDRSDX : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Writes the user-type defaults into row 0 of table 0, then rebuilds table 18 as exactly
		/// two rows: one labelled Mode A that reads the P1 group of defaults, and one labelled Mode
		/// C that reads the P3 group. The first block matches the Mode A branch of ResetControls,
		/// with columns 1 and 46 written as well.
		/// </summary>
		private void ResetAlternateTable()
		{
			System.Data.DataRow drg;

			// Rows[0] throws if table 0 or table 1 has no rows, and in that case nothing in either
			// table is changed.
			drg = dataSetSDX.Tables[0].Rows[0];
			drg.BeginEdit();
			drg[0] = dataSetSDX.Tables[1].Rows[0][0];
			drg[1] = dataSetSDX.Tables[1].Rows[0][1];
			drg[2] = dataSetSDX.Tables[1].Rows[0][2];
			drg[3] = dataSetSDX.Tables[1].Rows[0][3];
			drg[5] = dataSetSDX.Tables[1].Rows[0][8];
			drg[6] = dataSetSDX.Tables[1].Rows[0][9];
			drg[7] = dataSetSDX.Tables[1].Rows[0][10];
			drg[10] = dataSetSDX.Tables[1].Rows[0][16];
			drg[11] = dataSetSDX.Tables[1].Rows[0][17];
			drg[9] = dataSetSDX.Tables[1].Rows[0][15];
			drg[12] = dataSetSDX.Tables[1].Rows[0][18];
			drg[13] = dataSetSDX.Tables[1].Rows[0][19];
			drg[30] = dataSetSDX.Tables[1].Rows[0][35];
			drg[31] = dataSetSDX.Tables[1].Rows[0][36];
			drg[32] = dataSetSDX.Tables[1].Rows[0][37];
			drg[33] = dataSetSDX.Tables[1].Rows[0][38];
			drg[26] = dataSetSDX.Tables[1].Rows[0][39];
			drg[27] = dataSetSDX.Tables[1].Rows[0][40];
			drg[28] = dataSetSDX.Tables[1].Rows[0][41];
			drg[29] = dataSetSDX.Tables[1].Rows[0][42];
			drg[46] = dataSetSDX.Tables[1].Rows[0][47];
			drg[79] = dataSetSDX.Tables[1].Rows[0][48];
			drg.EndEdit();

			// Clearing first keeps table 18 at exactly two rows after every reset. Without it,
			// each call would append another Mode A and Mode C pair to the rows already there.
			dataSetSDX.Tables[18].Rows.Clear();

			// Column 0 is not set on this row, so it keeps whatever value a new row starts with.
			// The Mode C row below sets it to 1.
			drg = dataSetSDX.Tables[18].NewRow();
			drg[1] = "Mode A";
			// Table 18 has its own layout. Defaults 2 and 3 go to columns 2 and 3, 8 to 10 go to 5
			// to 7, 15 to 19 go to 9 to 13, 34 goes to 14, 39 to 41 go to 15 to 17, and 35 to 37
			// go to 19 to 21. Columns 4 and 8 are not written.
			drg[2] = dataSetSDX.Tables[1].Rows[0][2];
			drg[3] = dataSetSDX.Tables[1].Rows[0][3];
			drg[5] = dataSetSDX.Tables[1].Rows[0][8];
			drg[6] = dataSetSDX.Tables[1].Rows[0][9];
			drg[7] = dataSetSDX.Tables[1].Rows[0][10];
			drg[19] = dataSetSDX.Tables[1].Rows[0][35];
			drg[20] = dataSetSDX.Tables[1].Rows[0][36];
			drg[21] = dataSetSDX.Tables[1].Rows[0][37];
			drg[15] = dataSetSDX.Tables[1].Rows[0][39];
			drg[16] = dataSetSDX.Tables[1].Rows[0][40];
			drg[17] = dataSetSDX.Tables[1].Rows[0][41];
			drg[9] = dataSetSDX.Tables[1].Rows[0][15];
			drg[10] = dataSetSDX.Tables[1].Rows[0][16];
			drg[11] = dataSetSDX.Tables[1].Rows[0][17];
			drg[12] = dataSetSDX.Tables[1].Rows[0][18];
			drg[13] = dataSetSDX.Tables[1].Rows[0][19];
			drg[14] = dataSetSDX.Tables[1].Rows[0][34];
			// Table 18 is already empty at this point. If this Add or the next one throws, the
			// table is left with zero rows or one row.
			dataSetSDX.Tables[18].Rows.Add(drg);

			drg = dataSetSDX.Tables[18].NewRow();
			drg[0] = 1;
			drg[1] = "Mode C";
			// Only columns 0 to 7 differ from the Mode A row. Columns 2 to 7 read 25, 26 and 28 to
			// 30 in place of 2, 3 and 8 to 10, and the remaining assignments are identical.
			drg[2] = dataSetSDX.Tables[1].Rows[0][25];
			drg[3] = dataSetSDX.Tables[1].Rows[0][26];
			drg[5] = dataSetSDX.Tables[1].Rows[0][28];
			drg[6] = dataSetSDX.Tables[1].Rows[0][29];
			drg[7] = dataSetSDX.Tables[1].Rows[0][30];
			drg[19] = dataSetSDX.Tables[1].Rows[0][35];
			drg[20] = dataSetSDX.Tables[1].Rows[0][36];
			drg[21] = dataSetSDX.Tables[1].Rows[0][37];
			drg[15] = dataSetSDX.Tables[1].Rows[0][39];
			drg[16] = dataSetSDX.Tables[1].Rows[0][40];
			drg[17] = dataSetSDX.Tables[1].Rows[0][41];
			drg[9] = dataSetSDX.Tables[1].Rows[0][15];
			drg[10] = dataSetSDX.Tables[1].Rows[0][16];
			drg[11] = dataSetSDX.Tables[1].Rows[0][17];
			drg[12] = dataSetSDX.Tables[1].Rows[0][18];
			drg[13] = dataSetSDX.Tables[1].Rows[0][19];
			drg[14] = dataSetSDX.Tables[1].Rows[0][34];
			dataSetSDX.Tables[18].Rows.Add(drg);
		}

		/// <summary>
		/// Returns row 0 of table 0 and row 0 of table 16 to defaults for the selected test mode.
		/// Only test modes 0 to 4 have branches. Any other index, such as -1 when nothing is
		/// selected, skips the switch, and only the table 16 reset runs.
		/// </summary>
		public void ResetControls()
		{
			int mindx = 0;

			// This is unchecked before LoadingPage is raised, so any handler fired by the change
			// still sees LoadingPage with its earlier value.
			chkStartStop.Checked = false;

			// LoadingPage stays true through all the row writes and follow-up calls below. If any
			// step between here and the end throws, the method exits with it still true.
			LoadingPage = true;

			mindx = cboTestMode.SelectedIndex;

			switch (mindx)
			{
				case 0:	//SDX Preset
				case 4:	//DF104
				{
					// Types 0, 2 and 4 read the P1 group of defaults, types 1, 3 and 5 the P3
					// group, and type 6 the P2 group. Types 7 to 10 write only columns 39, 40 and
					// 46 plus the shared block, and type 11 uses ResetAlternateTable. An index
					// outside 0 to 11 writes nothing here, but the common block after the switch
					// still runs.
					switch (cboInterrType.SelectedIndex)
					{
						case 0:		// Mode A IP01
						{
							// Columns 4 and 8 are not written for this type, so they keep their
							// earlier values. Only types 2 to 6 write them.
							System.Data.DataRow drg = dataSetSDX.Tables[0].Rows[0];
							drg.BeginEdit();
							drg[0] = dataSetSDX.Tables[1].Rows[0][0];
							drg[2] = dataSetSDX.Tables[1].Rows[0][2];
							drg[3] = dataSetSDX.Tables[1].Rows[0][3];
							drg[5] = dataSetSDX.Tables[1].Rows[0][8];
							drg[6] = dataSetSDX.Tables[1].Rows[0][9];
							drg[7] = dataSetSDX.Tables[1].Rows[0][10];
							drg[10] = dataSetSDX.Tables[1].Rows[0][16];
							drg[11] = dataSetSDX.Tables[1].Rows[0][17];
							// Column 9 is assigned after columns 10 and 11. The order has no
							// effect, because EndEdit commits all the values together.
							drg[9] = dataSetSDX.Tables[1].Rows[0][15];
							drg[12] = dataSetSDX.Tables[1].Rows[0][18];
							drg[13] = dataSetSDX.Tables[1].Rows[0][19];
							drg[30] = dataSetSDX.Tables[1].Rows[0][35];
							drg[31] = dataSetSDX.Tables[1].Rows[0][36];
							drg[32] = dataSetSDX.Tables[1].Rows[0][37];
							drg[33] = dataSetSDX.Tables[1].Rows[0][38];
							drg[26] = dataSetSDX.Tables[1].Rows[0][39];
							drg[27] = dataSetSDX.Tables[1].Rows[0][40];
							drg[28] = dataSetSDX.Tables[1].Rows[0][41];
							drg[29] = dataSetSDX.Tables[1].Rows[0][42];
							drg[79] = dataSetSDX.Tables[1].Rows[0][48];
							drg.EndEdit();
							break;
						}
						case 2:		// Mode S Long IP03
						{
							System.Data.DataRow drg = dataSetSDX.Tables[0].Rows[0];
							drg.BeginEdit();
							drg[0] = dataSetSDX.Tables[1].Rows[0][0];
							drg[2] = dataSetSDX.Tables[1].Rows[0][2];
							drg[3] = dataSetSDX.Tables[1].Rows[0][3];
							drg[4] = dataSetSDX.Tables[1].Rows[0][4];
							drg[5] = dataSetSDX.Tables[1].Rows[0][8];
							drg[6] = dataSetSDX.Tables[1].Rows[0][9];
							drg[7] = dataSetSDX.Tables[1].Rows[0][10];
							// The column 8 source depends on the type: default 11 here, 31 for
							// type 3, 33 for type 4, 32 for type 5 and 46 for type 6.
							drg[8] = dataSetSDX.Tables[1].Rows[0][11];
							drg[10] = dataSetSDX.Tables[1].Rows[0][16];
							drg[11] = dataSetSDX.Tables[1].Rows[0][17];
							drg[9] = dataSetSDX.Tables[1].Rows[0][15];
							drg[12] = dataSetSDX.Tables[1].Rows[0][18];
							drg[13] = dataSetSDX.Tables[1].Rows[0][19];
							drg[30] = dataSetSDX.Tables[1].Rows[0][35];
							drg[31] = dataSetSDX.Tables[1].Rows[0][36];
							drg[32] = dataSetSDX.Tables[1].Rows[0][37];
							drg[33] = dataSetSDX.Tables[1].Rows[0][38];
							drg[26] = dataSetSDX.Tables[1].Rows[0][39];
							drg[27] = dataSetSDX.Tables[1].Rows[0][40];
							drg[28] = dataSetSDX.Tables[1].Rows[0][41];
							drg[29] = dataSetSDX.Tables[1].Rows[0][42];
							drg[79] = dataSetSDX.Tables[1].Rows[0][48];
							drg.EndEdit();
							break;
						}
						case 4:		// Mode S Long IP05
						{
							System.Data.DataRow drg = dataSetSDX.Tables[0].Rows[0];
							drg.BeginEdit();
							drg[0] = dataSetSDX.Tables[1].Rows[0][0];
							drg[2] = dataSetSDX.Tables[1].Rows[0][2];
							drg[3] = dataSetSDX.Tables[1].Rows[0][3];
							drg[4] = dataSetSDX.Tables[1].Rows[0][4];
							drg[5] = dataSetSDX.Tables[1].Rows[0][8];
							drg[6] = dataSetSDX.Tables[1].Rows[0][9];
							drg[7] = dataSetSDX.Tables[1].Rows[0][10];
							drg[8] = dataSetSDX.Tables[1].Rows[0][33];
							drg[10] = dataSetSDX.Tables[1].Rows[0][16];
							drg[11] = dataSetSDX.Tables[1].Rows[0][17];
							drg[9] = dataSetSDX.Tables[1].Rows[0][15];
							drg[12] = dataSetSDX.Tables[1].Rows[0][18];
							drg[13] = dataSetSDX.Tables[1].Rows[0][19];
							drg[30] = dataSetSDX.Tables[1].Rows[0][35];
							drg[31] = dataSetSDX.Tables[1].Rows[0][36];
							drg[32] = dataSetSDX.Tables[1].Rows[0][37];
							drg[33] = dataSetSDX.Tables[1].Rows[0][38];
							drg[26] = dataSetSDX.Tables[1].Rows[0][39];
							drg[27] = dataSetSDX.Tables[1].Rows[0][40];
							drg[28] = dataSetSDX.Tables[1].Rows[0][41];
							drg[29] = dataSetSDX.Tables[1].Rows[0][42];
							drg[79] = dataSetSDX.Tables[1].Rows[0][48];
							drg.EndEdit();
							break;
						}
						case 1:		// Mode C IP02
						{
							System.Data.DataRow drg = dataSetSDX.Tables[0].Rows[0];
							drg.BeginEdit();
							drg[0] = dataSetSDX.Tables[1].Rows[0][0];
							// Columns 2, 3 and 5 to 7 come from defaults 25, 26 and 28 to 30,
							// where type 0 reads 2, 3 and 8 to 10.
							drg[2] = dataSetSDX.Tables[1].Rows[0][25];
							drg[3] = dataSetSDX.Tables[1].Rows[0][26];
							drg[5] = dataSetSDX.Tables[1].Rows[0][28];
							drg[6] = dataSetSDX.Tables[1].Rows[0][29];
							drg[7] = dataSetSDX.Tables[1].Rows[0][30];
							drg[10] = dataSetSDX.Tables[1].Rows[0][16];
							drg[11] = dataSetSDX.Tables[1].Rows[0][17];
							drg[9] = dataSetSDX.Tables[1].Rows[0][15];
							drg[12] = dataSetSDX.Tables[1].Rows[0][18];
							drg[13] = dataSetSDX.Tables[1].Rows[0][19];
							drg[30] = dataSetSDX.Tables[1].Rows[0][35];
							drg[31] = dataSetSDX.Tables[1].Rows[0][36];
							drg[32] = dataSetSDX.Tables[1].Rows[0][37];
							drg[33] = dataSetSDX.Tables[1].Rows[0][38];
							drg[26] = dataSetSDX.Tables[1].Rows[0][39];
							drg[27] = dataSetSDX.Tables[1].Rows[0][40];
							drg[28] = dataSetSDX.Tables[1].Rows[0][41];
							drg[29] = dataSetSDX.Tables[1].Rows[0][42];
							drg[79] = dataSetSDX.Tables[1].Rows[0][48];
							drg.EndEdit();
							break;
						}
						case 3:		// Mode S Short IP04
						{
							System.Data.DataRow drg = dataSetSDX.Tables[0].Rows[0];
							drg.BeginEdit();
							drg[0] = dataSetSDX.Tables[1].Rows[0][0];
							drg[2] = dataSetSDX.Tables[1].Rows[0][25];
							drg[3] = dataSetSDX.Tables[1].Rows[0][26];
							drg[4] = dataSetSDX.Tables[1].Rows[0][27];
							drg[5] = dataSetSDX.Tables[1].Rows[0][28];
							drg[6] = dataSetSDX.Tables[1].Rows[0][29];
							drg[7] = dataSetSDX.Tables[1].Rows[0][30];
							drg[8] = dataSetSDX.Tables[1].Rows[0][31];
							drg[10] = dataSetSDX.Tables[1].Rows[0][16];
							drg[11] = dataSetSDX.Tables[1].Rows[0][17];
							drg[9] = dataSetSDX.Tables[1].Rows[0][15];
							drg[12] = dataSetSDX.Tables[1].Rows[0][18];
							drg[13] = dataSetSDX.Tables[1].Rows[0][19];
							drg[30] = dataSetSDX.Tables[1].Rows[0][35];
							drg[31] = dataSetSDX.Tables[1].Rows[0][36];
							drg[32] = dataSetSDX.Tables[1].Rows[0][37];
							drg[33] = dataSetSDX.Tables[1].Rows[0][38];
							drg[26] = dataSetSDX.Tables[1].Rows[0][39];
							drg[27] = dataSetSDX.Tables[1].Rows[0][40];
							drg[28] = dataSetSDX.Tables[1].Rows[0][41];
							drg[29] = dataSetSDX.Tables[1].Rows[0][42];
							drg[79] = dataSetSDX.Tables[1].Rows[0][48];
							drg.EndEdit();
							break;
						}
						case 5:		// Mode S Short IP06
						{
							System.Data.DataRow drg = dataSetSDX.Tables[0].Rows[0];
							drg.BeginEdit();
							drg[0] = dataSetSDX.Tables[1].Rows[0][0];
							drg[2] = dataSetSDX.Tables[1].Rows[0][25];
							drg[3] = dataSetSDX.Tables[1].Rows[0][26];
							drg[4] = dataSetSDX.Tables[1].Rows[0][27];
							drg[5] = dataSetSDX.Tables[1].Rows[0][28];
							drg[6] = dataSetSDX.Tables[1].Rows[0][29];
							drg[7] = dataSetSDX.Tables[1].Rows[0][30];
							drg[8] = dataSetSDX.Tables[1].Rows[0][32];
							drg[10] = dataSetSDX.Tables[1].Rows[0][16];
							drg[11] = dataSetSDX.Tables[1].Rows[0][17];
							drg[9] = dataSetSDX.Tables[1].Rows[0][15];
							drg[12] = dataSetSDX.Tables[1].Rows[0][18];
							drg[13] = dataSetSDX.Tables[1].Rows[0][19];
							drg[30] = dataSetSDX.Tables[1].Rows[0][35];
							drg[31] = dataSetSDX.Tables[1].Rows[0][36];
							drg[32] = dataSetSDX.Tables[1].Rows[0][37];
							drg[33] = dataSetSDX.Tables[1].Rows[0][38];
							drg[26] = dataSetSDX.Tables[1].Rows[0][39];
							drg[27] = dataSetSDX.Tables[1].Rows[0][40];
							drg[28] = dataSetSDX.Tables[1].Rows[0][41];
							drg[29] = dataSetSDX.Tables[1].Rows[0][42];
							drg[79] = dataSetSDX.Tables[1].Rows[0][48];
							drg.EndEdit();
							break;
						}
						case 6:	//df
						{
							System.Data.DataRow drg = dataSetSDX.Tables[0].Rows[0];
							drg.BeginEdit();
							drg[0] = dataSetSDX.Tables[1].Rows[0][0];
							// Type 6 is the only type that also writes columns 14 to 18, from
							// defaults 20 to 24, and column 59, from default 45.
							drg[2] = dataSetSDX.Tables[1].Rows[0][5];
							drg[3] = dataSetSDX.Tables[1].Rows[0][6];
							drg[4] = dataSetSDX.Tables[1].Rows[0][7];
							drg[5] = dataSetSDX.Tables[1].Rows[0][12];
							drg[6] = dataSetSDX.Tables[1].Rows[0][13];
							drg[7] = dataSetSDX.Tables[1].Rows[0][14];
							drg[8] = dataSetSDX.Tables[1].Rows[0][46];
							drg[10] = dataSetSDX.Tables[1].Rows[0][16];
							drg[11] = dataSetSDX.Tables[1].Rows[0][17];
							drg[9] = dataSetSDX.Tables[1].Rows[0][15];
							drg[12] = dataSetSDX.Tables[1].Rows[0][18];
							drg[13] = dataSetSDX.Tables[1].Rows[0][19];
							drg[14] = dataSetSDX.Tables[1].Rows[0][20];
							drg[15] = dataSetSDX.Tables[1].Rows[0][21];
							drg[16] = dataSetSDX.Tables[1].Rows[0][22];
							drg[17] = dataSetSDX.Tables[1].Rows[0][23];
							drg[18] = dataSetSDX.Tables[1].Rows[0][24];
							drg[30] = dataSetSDX.Tables[1].Rows[0][35];
							drg[31] = dataSetSDX.Tables[1].Rows[0][36];
							drg[32] = dataSetSDX.Tables[1].Rows[0][37];
							drg[33] = dataSetSDX.Tables[1].Rows[0][38];
							drg[26] = dataSetSDX.Tables[1].Rows[0][39];
							drg[27] = dataSetSDX.Tables[1].Rows[0][40];
							drg[28] = dataSetSDX.Tables[1].Rows[0][41];
							drg[29] = dataSetSDX.Tables[1].Rows[0][42];
							drg[59] = dataSetSDX.Tables[1].Rows[0][45];
							drg[79] = dataSetSDX.Tables[1].Rows[0][48];
							drg.EndEdit();
							break;
						}
						case 7:		// Mode S All-call IP07
						case 8:		// Mode S Roll-call IP08
						case 9:		// Mode S Gill Long IP09
						case 10:		// Mode S Gill Short IP10
						{
							System.Data.DataRow drg = dataSetSDX.Tables[0].Rows[0];
							drg.BeginEdit();
							drg[0] = dataSetSDX.Tables[1].Rows[0][0];
							// Types 7 to 10 leave columns 2 to 13 and column 79 as they were.
							// Column 46 is written here and then again by the common block below,
							// from the same default 47.
							drg[39] = dataSetSDX.Tables[1].Rows[0][43];
							drg[40] = dataSetSDX.Tables[1].Rows[0][44];
							drg[46] = dataSetSDX.Tables[1].Rows[0][47];
							drg[30] = dataSetSDX.Tables[1].Rows[0][35];
							drg[31] = dataSetSDX.Tables[1].Rows[0][36];
							drg[32] = dataSetSDX.Tables[1].Rows[0][37];
							drg[33] = dataSetSDX.Tables[1].Rows[0][38];
							drg[26] = dataSetSDX.Tables[1].Rows[0][39];
							drg[27] = dataSetSDX.Tables[1].Rows[0][40];
							drg[28] = dataSetSDX.Tables[1].Rows[0][41];
							drg[29] = dataSetSDX.Tables[1].Rows[0][42];
							drg.EndEdit();
							break;
						}
						case 11:	//User
						{
							// ResetAlternateTable also writes columns 1 and 46, and the common
							// block below rewrites both from the same defaults, so the result does
							// not change.
							ResetAlternateTable();
							break;
						}
					}

					// This block runs after every interrogation type, including types with no
					// case. Column 9 was set from default 15 by most branches above and is
					// overwritten with false here, so false is the value that remains.
					System.Data.DataRow dr = dataSetSDX.Tables[0].Rows[0];
					dr.BeginEdit();
					// Modes 1, 2 and 3 below repeat these same fifteen assignments, adding column
					// 79 and, in modes 2 and 3, column 0. A change to this block has to be
					// repeated in all four places.
					dr[1] = dataSetSDX.Tables[1].Rows[0][1];
					dr[46] = dataSetSDX.Tables[1].Rows[0][47];
					dr[70] = false;
					dr[71] = false;
					dr[65] = false;
					dr[9] = false;
					dr[76] = false;
					dr[66] = 1.0;
					dr[62] = 0;
					dr[63] = 0;
					dr[72] = CPeriodicPercentReply;
					dr[64] = 10.0;
					dr[77] = 1.0;
					dr[73] = 0;
					dr[78] = mytools.PowerModeName[0];
					dr.EndEdit();

					// Each index passed falls back to 0 when its SelectedIndex is negative, so
					// SetPowerRange never receives -1 for a combo box with no selection. For
					// example, a power-mode index of -1 is passed as 0.
					SetPowerRange(cboTestMode.SelectedItem != (object)"" && cboTestMode.SelectedIndex >= 0 ? cboTestMode.SelectedIndex : 0, cboPMode.SelectedItem != (object)"" && cboPMode.SelectedIndex >= 0 ? cboPMode.SelectedIndex : 0);

					break;
				}
				case 1:	//Dedicated Long
				{
					// Unlike modes 2 and 3, this branch does not write column 0, so column 0 keeps
					// its current value. Column 79 is written here because no interrogation-type
					// branch runs for this mode.
					System.Data.DataRow drg = dataSetSDX.Tables[0].Rows[0];
					drg.BeginEdit();
					drg[1] = dataSetSDX.Tables[1].Rows[0][1];
					drg[46] = dataSetSDX.Tables[1].Rows[0][47];
					drg[70] = false;
					drg[71] = false;
					drg[65] = false;
					drg[9] = false;
					drg[76] = false;
					drg[66] = 1.0;
					drg[62] = 0;
					drg[63] = 0;
					drg[72] = CPeriodicPercentReply;
					drg[64] = 10.0;
					drg[77] = 1.0;
					drg[73] = 0;
					drg[78] = mytools.PowerModeName[0];
					drg[79] = dataSetSDX.Tables[1].Rows[0][48];
					drg.EndEdit();

					SetPowerRange(cboTestMode.SelectedItem != (object)"" && cboTestMode.SelectedIndex >= 0 ? cboTestMode.SelectedIndex : 0, cboPMode.SelectedItem != (object)"" && cboPMode.SelectedIndex >= 0 ? cboPMode.SelectedIndex : 0);

					CreateDBLInterr(new int[] { 0, 1 });
					PopulateDBLInterrGrid();
					break;
				}
				case 3:	//Block Tx
				{
					System.Data.DataRow drg = dataSetSDX.Tables[0].Rows[0];
					drg.BeginEdit();
					drg[0] = dataSetSDX.Tables[1].Rows[0][0];
					drg[1] = dataSetSDX.Tables[1].Rows[0][1];
					drg[46] = dataSetSDX.Tables[1].Rows[0][47];
					drg[70] = false;
					drg[71] = false;
					drg[65] = false;
					drg[9] = false;
					drg[76] = false;
					drg[66] = 1.0;
					drg[62] = 0;
					drg[63] = 0;
					drg[72] = CPeriodicPercentReply;
					drg[64] = 10.0;
					drg[77] = 1.0;
					drg[73] = 0;
					drg[78] = mytools.PowerModeName[0];
					drg[79] = dataSetSDX.Tables[1].Rows[0][48];
					drg.EndEdit();

					SetPowerRange(cboTestMode.SelectedItem != (object)"" && cboTestMode.SelectedIndex >= 0 ? cboTestMode.SelectedIndex : 0, cboPMode.SelectedItem != (object)"" && cboPMode.SelectedIndex >= 0 ? cboPMode.SelectedIndex : 0);

					CreateBlockTx(100.0, true, 0, 0, true, 0);
					PopulateBlockTxGrid();
					break;
				}
				case 2:	//Interrogator (TCAMS)
				{
					System.Data.DataRow drg = dataSetSDX.Tables[0].Rows[0];
					drg.BeginEdit();
					drg[0] = dataSetSDX.Tables[1].Rows[0][0];
					drg[1] = dataSetSDX.Tables[1].Rows[0][1];
					drg[46] = dataSetSDX.Tables[1].Rows[0][47];
					drg[70] = false;
					drg[71] = false;
					drg[65] = false;
					drg[9] = false;
					drg[76] = false;
					drg[66] = 1.0;
					drg[62] = 0;
					drg[63] = 0;
					drg[72] = CPeriodicPercentReply;
					drg[64] = 10.0;
					drg[77] = 1.0;
					drg[73] = 0;
					drg[78] = mytools.PowerModeName[0];
					drg[79] = dataSetSDX.Tables[1].Rows[0][48];
					drg.EndEdit();

					SetPowerRange(cboTestMode.SelectedItem != (object)"" && cboTestMode.SelectedIndex >= 0 ? cboTestMode.SelectedIndex : 0, cboPMode.SelectedItem != (object)"" && cboPMode.SelectedIndex >= 0 ? cboPMode.SelectedIndex : 0);

					// Only this test mode resets msmode, and it does so before CreateInterrTable.
					// The other modes leave msmode unchanged.
					msmode = eSDXModeSModes.eMSMODE_S_NULL;

					CreateInterrTable();
					PopulateInterrTableGrid();
					break;
				}
			}

			// This runs for every test mode, including an index with no branch above. Its values
			// depend only on the table 1 defaults and the two fixed values, not on the branch
			// taken. Default 39 lands in column 7 here but in column 26 of table 0.
			System.Data.DataRow dri = dataSetSDX.Tables[16].Rows[0];
			dri.BeginEdit();
			dri[0] = dataSetSDX.Tables[1].Rows[0][0];		//Reply Speed
			dri[4] = false;		//Accept EXT Trigger
			dri[1] = dataSetSDX.Tables[1].Rows[0][1];		// Mode S ADDRESS
			dri[2] = dataSetSDX.Tables[1].Rows[0][2];		// Mode A Active
			dri[3] = dataSetSDX.Tables[1].Rows[0][3];		// Mode A Squawk
			dri[5] = dataSetSDX.Tables[1].Rows[0][8];		// Mode C Active
			dri[6] = dataSetSDX.Tables[1].Rows[0][9];		// Mode C Baro Altitude
			dri[11] = dataSetSDX.Tables[1].Rows[0][15];		// Mode S Active
			dri[12] = dataSetSDX.Tables[1].Rows[0][18];		// ACAS Active
			dri[13] = dataSetSDX.Tables[1].Rows[0][19];		// ACAS Horizontal Resolution
			dri[8] = dataSetSDX.Tables[1].Rows[0][35];		//UF0
			dri[10] = dataSetSDX.Tables[1].Rows[0][36];		//UF16
			dri[7] = dataSetSDX.Tables[1].Rows[0][39];		// TCAMS Format
			dri[9] = "OFF";		// TCAMS Communications Timeout
			dri.EndEdit();

			// LoadingPage is lowered only after the table 16 row is committed, so every write in
			// the reset happens while it is true.
			LoadingPage = false;
		}
	}
}
