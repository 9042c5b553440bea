/*
 * Exports the parsed-frames table as a fixed-column text file, one line per frame, while running
 * on a background worker. For each row, column 1 selects the frame kind and column 4 the format
 * number. The row's line is then built in a shared StringBuilder from a time column, a type column
 * such as DF-4 or UF-20, a five-character source label, a cut copy of the raw text followed by the
 * formatted command, and labelled fields decoded from the row's bytes through myContainer.
 * Progress goes to the UI helpers after each row, and cancellation is polled between rows. The
 * progress bar is reset in a finally block whether the export succeeds, is cancelled or fails.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Data;
using System.Globalization;

namespace BrireRex
{
	public partial class frmMain : Form
	{	
		/// <summary>
		/// Writes one line per row of the parsed-frames table to RFFilePathName, reporting progress
		/// after each row. It runs on a BackgroundWorker and checks for cancellation between rows.
		/// Any exception ends the whole export: it is reported through ShowErrorIndicator, and the
		/// lines already written stay in the file.
		/// </summary>
		public void CreateHWEXECRFFile(BackgroundWorker worker, DoWorkEventArgs e)
		{
			// The path is read once here, so changing RFFilePathName while the worker runs does
			// not redirect this export. The StreamWriter below creates the file or overwrites an
			// existing one, so every export starts from an empty file rather than appending to the
			// last one.
			string SourceFilename = RFFilePathName;
			// Every branch that prints this value rebuilds it from the prefix and the current
			// format number before padding it into the type column. A value left over from an
			// earlier row is therefore never printed.
			string InterfaceType = "";
			// Recomputed from column 6 for every row before the switch, even for rows whose branch
			// never prints it, such as CR, CI and the unlisted formats.
			string Command = "";
			// Nothing in this method assigns AAIndicator, so every LCK field below prints 0.
			byte AAIndicator = 0;
			// This starting value is never used, because every row overwrites it from column 4
			// before the switch reads it.
			byte DAIndicator = 255;
			// Set only inside the format-16 branches, where it selects the sub-case and is printed
			// as VDS= or UDS=. After such a row it keeps that subtype, but no other branch reads
			// it.
			short VDS = 0;
			// Written only by the RI 3, format 0 branch. There the column 6 text is parsed as
			// hexadecimal and compared with the own address and its 24-bit complement to pick the
			// source label.
			int CAA = 0;
			
			// One builder serves every row. Each branch appends its columns in order, the loop
			// writes the result as a single line, and the builder is then emptied before the next
			// row starts.
			System.Text.StringBuilder HWExecStringBuild = new System.Text.StringBuilder();
			// Both locals are filled from the same call. They replace the row's filter group only
			// for the DF-20 and DF-21 reply lines.
			int ndf17mask = myContainer.GetDF20MaskID();
			// ndf17mask is read only by the format-20 reply branches and ndf18mask only by the
			// format-21 ones. Both are read once before the loop, so every such row in this export
			// is decoded with the same group, whatever the row's own column 5 says.
			int ndf18mask = myContainer.GetDF20MaskID();
			
			// The try also covers opening the file. A bad or locked path is reported through the
			// same catch as a failure inside a row, and in that case nothing is written at all.
			try
			{
				// The using block closes the writer on success, on cancellation and on an
				// exception, so a partial file is still flushed.
				using (StreamWriter FileWriter = new StreamWriter(SourceFilename))
				{
					// The bar is started only for a normal export, but the finally block below
					// resets it in both modes.
					if(!ExportLikeHWReport)
					{
						// In the ExportLikeHWReport mode this start call is skipped, but the
						// progress-define and per-row report calls further down still run for
						// every row.
						FromKernelToUI_Instruments_HWEXEC_File(true);  //Start bar for Execution file generation 						
					}

					// Columns read from each row: 1 selects the frame kind, 3 is the time as a
					// double, 4 is the format number, 5 the filter group, 6 the command or address
					// text, 7 the raw text, 8 the byte data and 9 the DF value. The direct casts
					// to double and byte[] throw if a cell holds another type, which ends the
					// export through the catch.
					DataTable AllFrames = myContainer.GetParsedFrames();
					// Row index into AllFrames. It is also the value passed to the per-row
					// progress report.
					int i = 0;
					
					// An empty table still produces a file, holding only the "No RF Data" marker.
					if (AllFrames.Rows.Count > 0)
					{
						// The bar's range is set to the row count once, before any row is
						// processed. For an empty table this call is skipped, and only the reset
						// to 0 in the finally block applies.
						FromKernelToUI_Instruments_HWEXEC_FileProgressDefine(AllFrames.Rows.Count);  //Start bar with FrameCount for Execution file generation 												
						
						// Cancellation is checked only between rows, so a row that has started is
						// always written completely.
						while (e.Cancel != true && i < AllFrames.Rows.Count)
						{
							#region Process the Frames 
							
							// DF is 56 only when column 9 holds 56; every other value becomes 0.
							// BitStartPosition follows it, so all field offsets below are either
							// absolute or shifted by 56 bits. For example, the offset 6 used for
							// VS becomes bit 62 when DF is 56.
							short DF = (Convert.ToInt16(AllFrames.Rows[i][9]) != 56) ? (short)0 : Convert.ToInt16(AllFrames.Rows[i][9]);
							// At this point DF can only be 0 or 56, so the cast to byte never
							// loses data and BitStartPosition is always one of those two values.
							byte BitStartPosition = (byte)((DF != 56) ? 0 : DF);
							
							// Get the Filter Group
							int FilterGroup = Convert.ToInt32(AllFrames.Rows[i][5]);
							
							// Get the DFData
							byte[] BData = (byte[])AllFrames.Rows[i][8];
							
							// The raw data text is trimmed per format below, with Remove(10) or
							// Remove(27). A row whose text is too short for that cut makes Remove
							// throw, and the catch then ends the export.
							string StrData = AllFrames.Rows[i][7].ToString();
							
							// Get the RI 
							byte RI = Convert.ToByte(AllFrames.Rows[i][1]);	
							
							// Column 4 selects the DF or UF format number. It is also printed
							// after "DF-" or "UF-", so the value shown is exactly the one that was
							// matched.
							DAIndicator = Convert.ToByte(AllFrames.Rows[i][4]);
							// Only the DF value chooses the command layout here. RI and the format
							// number have no effect on where the space goes.
							if (DF == 56)
							{
								// The command is zero-padded to six characters and then split by a
								// space. For DF 56, "1A2B" becomes "001A2B" and then "001A 2B".
								Command = AllFrames.Rows[i][6].ToString().PadLeft(6, '0').Insert(4, " ");
							}
							else
							{
								// For any other DF value the space goes after two characters, so
								// "1A2B" becomes "00 1A2B".
								Command = AllFrames.Rows[i][6].ToString().PadLeft(6, '0').Insert(2, " ");
							}
							
							// RI selects the frame type and the source column. Reply cases label
							// the source UUT or INTR, and uplink cases label it UUT, GRND, BITE,
							// -RAB or INTR.
							switch (RI)
							{
								// RI 1 and RI 5 build the same line for each format, with the same
								// field names and offsets. Only the source label differs, UUT here
								// and INTR there, so keep the two blocks in step when editing
								// either one.
								case 1: //RRT 
									// The formats handled are 0, 4, 5, 11, 16, 20 and 21. Any
									// other number falls to the default below and is printed
									// without decoded fields.
									switch (DAIndicator)
									{
										// Every branch starts its line the same way: the time
										// padded to 7, one space, the type padded to 6 and a
										// five-character label. When the time fits in 7
										// characters, the raw text therefore always begins at the
										// 20th character (7 + 1 + 6 + 5 = 19 before it).
										case 0:
											// The time uses the invariant culture so the decimal
											// mark is always '.', whatever the Windows locale.
											// Padding to 7 aligns short values: 12.5 becomes "
											// 12.500". Longer values are not cut and push the
											// later columns right.
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											// This single space separates the time from the type
											// column. Without it, a seven-character time would run
											// straight into the type text.
											HWExecStringBuild.Append(' ');
											// Concatenating the byte gives its decimal form, so
											// format 4 prints as DF-4 and format 21 as DF-21. The
											// largest byte, 255, gives DF-255, which still fits
											// the six-character column.
											InterfaceType = "DF-" + DAIndicator;
											// Padding to 6 keeps the next column aligned: "DF-4"
											// becomes "DF-4  " and "DF-16" becomes "DF-16 ".
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											// Every source label is five characters including its
											// trailing space, as with "INTR ", "GRND " and "BITE
											// ". This keeps the raw-text column aligned whichever
											// label a row uses.
											HWExecStringBuild.Append("UUT  ");										
											// The first 10 characters of the raw text are kept and
											// the formatted command is appended in place of the
											// rest.
											StrData = StrData.Remove(10) + Command;
											// Example: raw text "ABCDEFGHIJKLMN" with the command
											// "00 1A2B" becomes "ABCDEFGHIJ00 1A2B". For a DF 56
											// row the command part would read "001A 2B" instead.
											HWExecStringBuild.Append(StrData);
											// This space separates the raw-text column from the
											// first decoded field.
											HWExecStringBuild.Append(' ');																						
											// Each decoded field is read from the row's byte data
											// at BitStartPosition plus a fixed bit offset, within
											// the row's filter group.
											HWExecStringBuild.Append(HWEXEC_StringFormat("VS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
											// Every field read on this line passes the same
											// FilterGroup and BData. Only the bit offset added to
											// BitStartPosition changes from one field to the next.
											HWExecStringBuild.Append(HWEXEC_StringFormat("SL=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("RI=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
											// The last field is appended directly, not through
											// HWEXEC_StringFormat, so whatever that helper adds
											// after each field is not added at the end of the
											// line. AC is printed in binary, left-padded to 13
											// digits: 5 becomes "0000000000101".
											HWExecStringBuild.Append("AC=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 20, BData), 2).PadLeft(13, '0'));
											break;

										// Format 4 has the same layout as format 0, but it labels
										// the three decimal fields FS, DR and UM, read at the same
										// offsets 6, 9 and 14.
										case 4:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "DF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											HWExecStringBuild.Append("UUT  ");
											StrData = StrData.Remove(10) + Command;
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											HWExecStringBuild.Append(HWEXEC_StringFormat("FS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("DR=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("UM=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
											// As in format 0, the value at offset 20 is read with
											// GetFieldValue rather than GetDecodeFieldValue and
											// printed in binary.
											HWExecStringBuild.Append("AC=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 20, BData), 2).PadLeft(13, '0'));
											break;

										// Format 5 matches format 4 exactly, except that the final
										// 13-digit binary value is labelled ID instead of AC.
										case 5:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "DF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											HWExecStringBuild.Append("UUT  ");
											StrData = StrData.Remove(10) + Command;
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											HWExecStringBuild.Append(HWEXEC_StringFormat("FS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("DR=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("UM=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
											// PadLeft only fills on the left and never cuts. A
											// value wider than 13 binary digits is printed in full
											// and makes the line longer.
											HWExecStringBuild.Append("ID=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 20, BData), 2).PadLeft(13, '0'));
											break;

										// Format 11 prints only two fields. CA is decoded from the
										// bytes, while AA is taken from the column 6 text rather
										// than from the bytes.
										case 11:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "DF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											HWExecStringBuild.Append("UUT  ");													
											// This format carries no command, so a fixed all-zero
											// command in the same "0000 00" layout takes its
											// place.
											StrData = StrData.Remove(10) + "0000 00";
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											// CA is decoded at offset 6, the same position that VS
											// and FS use in the other short formats.
											HWExecStringBuild.Append(HWEXEC_StringFormat("CA=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
											// Column 6 is parsed as hexadecimal and printed in
											// decimal: "00001A" becomes 26. Text that is not hex
											// throws, which ends the export.
											HWExecStringBuild.Append("AA=" + Convert.ToInt32(AllFrames.Rows[i][6].ToString(),16).ToString());
											break;

										// Unlike the uplink format 16, this reply branch appends
										// the common columns before reading the subtype. Every
										// such row therefore produces a line, even when no decoded
										// fields follow.
										case 16:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "DF-" + DAIndicator;											
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											HWExecStringBuild.Append("UUT  ");
											// The longer formats keep 27 characters of the raw
											// text before the command instead of 10.
											StrData = StrData.Remove(27) + Command;
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											// Only the value 48 adds decoded fields. For any other
											// value, the line ends with the raw data and a
											// trailing space.
											VDS = (short)myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 33, BData);
											switch (VDS)
											{
												// Only subtype 48 adds fields. The four short-format
												// fields are printed first, at offsets 6 to 20,
												// followed by VDS, ARA, RAC, RAT and MTE.
												case 48:
													HWExecStringBuild.Append(HWEXEC_StringFormat("VS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("SL=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("RI=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
													// Here AC goes through HWEXEC_StringFormat, unlike
													// in format 0, because more fields follow it on this
													// line.
													HWExecStringBuild.Append(HWEXEC_StringFormat("AC=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 20, BData), 2).PadLeft(13, '0')));													
													// VDS prints the subtype that was already decoded,
													// so on this line it always shows 48.
													HWExecStringBuild.Append(HWEXEC_StringFormat("VDS=" + VDS.ToString()));
													// ARA is shown as 14 binary digits and RAC as 4. For
													// example, a RAC of 3 prints as 0011.
													HWExecStringBuild.Append(HWEXEC_StringFormat("ARA=" + Convert.ToString(myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 41, BData), 2).PadLeft(14, '0')));
													HWExecStringBuild.Append(HWEXEC_StringFormat("RAC=" + Convert.ToString(myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 55, BData), 2).PadLeft(4, '0')));
													// RAT and MTE come from the consecutive offsets 59
													// and 60 and are printed in decimal.
													HWExecStringBuild.Append(HWEXEC_StringFormat("RAT=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 59, BData).ToString()));
													HWExecStringBuild.Append("MTE=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 60, BData).ToString());
													break;
												
												default:
													break;
											}
											break;

										// Format 20 has the widest reply line. FS, DR, UM and AC
										// are printed as in format 4, followed by BDS and the ARA
										// to TIDB fields at offsets 33 to 83.
										case 20:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "DF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											HWExecStringBuild.Append("UUT  ");
											StrData = StrData.Remove(27) + Command;
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											// From here to the end of this row, fields are decoded
											// with the stored mask group. The next row reads its
											// own group again from column 5.
											FilterGroup = ndf17mask;
											HWExecStringBuild.Append(HWEXEC_StringFormat("FS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("DR=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("UM=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("AC=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 20, BData), 2).PadLeft(13, '0')));
											// BDS shows the value at offset 33, the same position
											// that format 16 uses to pick its subtype.
											HWExecStringBuild.Append(HWEXEC_StringFormat("BDS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 33, BData).ToString()));
											// ARA, RAC and TIDA use GetFieldValue here, whereas
											// the VDS 48 branch above uses GetDecodeFieldValue for
											// ARA and RAC. Keep this difference when editing
											// either branch.
											HWExecStringBuild.Append(HWEXEC_StringFormat("ARA=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 41, BData), 2).PadLeft(14, '0')));
											HWExecStringBuild.Append(HWEXEC_StringFormat("RAC=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 55, BData), 2).PadLeft(4, '0')));
											// TTI at offset 61 follows MTE directly. In the
											// format-16 lines, by contrast, the line stops at MTE.
											HWExecStringBuild.Append(HWEXEC_StringFormat("RAT=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 59, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("MTE=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 60, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("TTI=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 61, BData).ToString()));
											// TIDA is padded to 13 binary digits, the same width
											// as AC and ID.
											HWExecStringBuild.Append(HWEXEC_StringFormat("TIDA=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 63, BData), 2).PadLeft(13, '0')));
											HWExecStringBuild.Append(HWEXEC_StringFormat("TIDR=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 76, BData).ToString()));
											// Unlike the shorter formats, the last field here,
											// TIDB, also goes through HWEXEC_StringFormat. This
											// line therefore ends with whatever that helper
											// appends.
											HWExecStringBuild.Append(HWEXEC_StringFormat("TIDB=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 83, BData).ToString()));
											break;

										// Format 21 matches format 20 field for field, except that
										// offset 20 is labelled ID and the stored group comes from
										// ndf18mask.
										case 21:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "DF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											HWExecStringBuild.Append("UUT  ");
											StrData = StrData.Remove(27) + Command;
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											// This replaces FilterGroup for the rest of the row in
											// the same way as format 20, but with the second
											// stored group.
											FilterGroup = ndf18mask;
											HWExecStringBuild.Append(HWEXEC_StringFormat("FS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("DR=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("UM=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("ID=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 20, BData), 2).PadLeft(13, '0')));
											HWExecStringBuild.Append(HWEXEC_StringFormat("BDS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 33, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("ARA=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 41, BData), 2).PadLeft(14, '0')));
											HWExecStringBuild.Append(HWEXEC_StringFormat("RAC=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 55, BData), 2).PadLeft(4, '0')));
											HWExecStringBuild.Append(HWEXEC_StringFormat("RAT=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 59, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("MTE=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 60, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("TTI=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 61, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("TIDA=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 63, BData), 2).PadLeft(13, '0')));
											HWExecStringBuild.Append(HWEXEC_StringFormat("TIDR=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 76, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("TIDB=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 83, BData).ToString()));
											break;

										// An unlisted format prints the unmodified raw text with
										// no command and no decoded fields.
										default:
											// The unlisted number is still printed after DF-, so
											// the frame's format can be identified in the file.
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "DF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											HWExecStringBuild.Append("UUT  ");
											// The raw text is appended uncut, so an unlisted
											// format never reaches Remove and cannot throw on
											// short text.
											HWExecStringBuild.Append(StrData);
											break;
										//End DRT
									}
									break;

								// RI 5 repeats the RI 1 block format by format with the source
								// label INTR. Offsets, field names, the 10 or 27 character cuts
								// and the switch to ndf17mask or ndf18mask are all the same.
								case 5:
									switch (DAIndicator)
									{
										case 0:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "DF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											// This label is the only difference from the matching
											// RI 1 line.
											HWExecStringBuild.Append("INTR ");
											StrData = StrData.Remove(10) + Command;
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											HWExecStringBuild.Append(HWEXEC_StringFormat("VS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("SL=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("RI=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
											HWExecStringBuild.Append("AC=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 20, BData), 2).PadLeft(13, '0'));
											break;

										// As for RI 1, format 4 prints FS, DR and UM in decimal
										// and AC in binary.
										case 4:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "DF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											HWExecStringBuild.Append("INTR ");
											StrData = StrData.Remove(10) + Command;
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											HWExecStringBuild.Append(HWEXEC_StringFormat("FS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("DR=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("UM=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
											HWExecStringBuild.Append("AC=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 20, BData), 2).PadLeft(13, '0'));
											break;

										// As for RI 1, format 5 differs from format 4 only in the
										// ID label on the last field.
										case 5:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "DF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											HWExecStringBuild.Append("INTR ");
											StrData = StrData.Remove(10) + Command;
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											HWExecStringBuild.Append(HWEXEC_StringFormat("FS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("DR=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("UM=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
											HWExecStringBuild.Append("ID=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 20, BData), 2).PadLeft(13, '0'));
											break;

										// Format 11 again replaces the command with the fixed
										// "0000 00" layout and takes AA from column 6.
										case 11:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "DF-" + DAIndicator;											
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											HWExecStringBuild.Append("INTR ");
											StrData = StrData.Remove(10) + "0000 00";
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											HWExecStringBuild.Append(HWEXEC_StringFormat("CA=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
											// As in RI 1, column 6 text that is not hexadecimal
											// throws here and ends the whole export.
											HWExecStringBuild.Append("AA=" + Convert.ToInt32(AllFrames.Rows[i][6].ToString(), 16).ToString());
											break;

										// The INTR version of format 16 also appends its common
										// columns first. A subtype other than 48 still yields a
										// line ending with the raw data and a space.
										case 16:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "DF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											HWExecStringBuild.Append("INTR ");
											StrData = StrData.Remove(27) + Command;
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											VDS = (short)myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 33, BData);
											switch (VDS)
											{
												case 48:
													HWExecStringBuild.Append(HWEXEC_StringFormat("VS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("SL=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("RI=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("AC=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 20, BData), 2).PadLeft(13, '0')));
													HWExecStringBuild.Append(HWEXEC_StringFormat("VDS=" + VDS.ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("ARA=" + Convert.ToString(myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 41, BData), 2).PadLeft(14, '0')));
													HWExecStringBuild.Append(HWEXEC_StringFormat("RAC=" + Convert.ToString(myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 55, BData), 2).PadLeft(4, '0')));
													HWExecStringBuild.Append(HWEXEC_StringFormat("RAT=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 59, BData).ToString()));
													HWExecStringBuild.Append("MTE=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 60, BData).ToString());
													break;
												
												default:
													break;
											}
											break;

										// As for RI 1, the rest of this row is decoded with
										// ndf17mask instead of the row's column 5 group.
										case 20:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "DF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											HWExecStringBuild.Append("INTR ");
											StrData = StrData.Remove(27) + Command;
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											FilterGroup = ndf17mask;
											HWExecStringBuild.Append(HWEXEC_StringFormat("FS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("DR=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("UM=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("AC=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 20, BData), 2).PadLeft(13, '0')));
											HWExecStringBuild.Append(HWEXEC_StringFormat("BDS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 33, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("ARA=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 41, BData), 2).PadLeft(14, '0')));
											HWExecStringBuild.Append(HWEXEC_StringFormat("RAC=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 55, BData), 2).PadLeft(4, '0')));
											HWExecStringBuild.Append(HWEXEC_StringFormat("RAT=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 59, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("MTE=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 60, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("TTI=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 61, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("TIDA=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 63, BData), 2).PadLeft(13, '0')));
											HWExecStringBuild.Append(HWEXEC_StringFormat("TIDR=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 76, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("TIDB=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 83, BData).ToString()));
											break;

										// The INTR version of format 21 switches to ndf18mask
										// after writing the raw text, just as RI 1 does.
										case 21:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "DF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											HWExecStringBuild.Append("INTR ");
											StrData = StrData.Remove(27) + Command;
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											FilterGroup = ndf18mask;
											HWExecStringBuild.Append(HWEXEC_StringFormat("FS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("DR=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("UM=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("ID=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 20, BData), 2).PadLeft(13, '0')));
											HWExecStringBuild.Append(HWEXEC_StringFormat("BDS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 33, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("ARA=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 41, BData), 2).PadLeft(14, '0')));
											HWExecStringBuild.Append(HWEXEC_StringFormat("RAC=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 55, BData), 2).PadLeft(4, '0')));
											HWExecStringBuild.Append(HWEXEC_StringFormat("RAT=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 59, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("MTE=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 60, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("TTI=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 61, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("TIDA=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 63, BData), 2).PadLeft(13, '0')));
											HWExecStringBuild.Append(HWEXEC_StringFormat("TIDR=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 76, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("TIDB=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 83, BData).ToString()));
											break;

										// Unlisted formats on RI 5 print INTR and the raw text
										// uncut.
										default:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "DF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											HWExecStringBuild.Append("INTR ");
											HWExecStringBuild.Append(StrData);
											break;
										//End DRT
									}
									break;

								// CR and CI rows print only the time, the type, the source and the
								// raw text. RI 2 and 4 are labelled UUT, and RI 6 and 8 are
								// labelled INTR.
								case 2: //CR
									// This line uses only the time and the raw text. The reads of
									// columns 1, 4, 5, 8 and 9 before the switch still run, so a
									// bad value in any of them ends the export even for a CR row.
									HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
									HWExecStringBuild.Append(' ');									
									// "CR" is padded by hand to six characters, matching the width
									// of the padded DF- and UF- type column.
									HWExecStringBuild.Append("CR    ");
									HWExecStringBuild.Append("UUT  ");
									HWExecStringBuild.Append(StrData);
									break;

								// RI 6 is the INTR counterpart of RI 2, with the same CR type
								// column.
								case 6:
									HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
									HWExecStringBuild.Append(' ');
									HWExecStringBuild.Append("CR    ");
									HWExecStringBuild.Append("INTR ");									
									HWExecStringBuild.Append(StrData);
									break;

								// RI 4 is built like RI 2, with CI in the type column.
								case 4: //CI
									HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
									HWExecStringBuild.Append(' ');
									HWExecStringBuild.Append("CI    ");
									HWExecStringBuild.Append("UUT  ");
									HWExecStringBuild.Append(StrData);
									break;

								// RI 8 is the INTR counterpart of RI 4.
								case 8:
									HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
									HWExecStringBuild.Append(' ');
									HWExecStringBuild.Append("CI    ");
									HWExecStringBuild.Append("INTR ");
									HWExecStringBuild.Append(StrData);
									break;

								// RI 3 builds uplink lines with a UF- type. The label depends on
								// the format: an address check for format 0, GRND for 4, 5, 20 and
								// 21, UUT or -RAB for the format-16 subtypes, and BITE for
								// unlisted formats.
								case 3: // UF
									switch (DAIndicator)
									{
										// Format 0 is the only branch that chooses its label from
										// data, by comparing the column 6 address.
										case 0:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "UF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											// This is the complement of OwnModeSAA limited to 24
											// bits. For example, 0x000001 gives 0xFFFFFE. A hex
											// address in column 6 that equals either the own
											// address or its complement is labelled BITE instead
											// of UUT.
											uint sigma48 = (uint)(~ mytools.OwnModeSAA & 0xFFFFFF);
											// The comparison with the uint sigma48 is done as
											// long, so only non-negative CAA values can match it.
											// Text such as "FFFFFFFF" parses to a negative int.
											CAA = Convert.ToInt32(AllFrames.Rows[i][6].ToString(), 16);
											// Example: with OwnModeSAA 0x000001, the text "000001"
											// or "FFFFFE" gives BITE, and any other address gives
											// UUT.
											if(CAA == mytools.OwnModeSAA  || CAA == sigma48)
											{
												HWExecStringBuild.Append("BITE ");
											}
											else
											{
												HWExecStringBuild.Append("UUT  ");
											}
											StrData = StrData.Remove(10) + Command;
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											// Format 0 has no field at offset 6. RL starts at 9,
											// followed by AQ at 14 and BDS at 15.
											HWExecStringBuild.Append(HWEXEC_StringFormat("RL=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("AQ=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("BDS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 15, BData).ToString()));
											// AP repeats the column 6 address in decimal, parsed
											// the same way as CAA above.
											HWExecStringBuild.Append("AP=" + Convert.ToInt32(AllFrames.Rows[i][6].ToString(), 16).ToString());					
											break;

										// Format 4 always uses GRND, with no address check, and
										// prints PC, RR, DI, IIS and LAS from offsets 6 to 21.
										case 4:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "UF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											HWExecStringBuild.Append("GRND ");
											StrData = StrData.Remove(10) + Command;
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											HWExecStringBuild.Append(HWEXEC_StringFormat("PC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("RR=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("DI=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("IIS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 17, BData).ToString()));
											// LAS is the last field, yet it still goes through
											// HWEXEC_StringFormat, unlike the final field of the
											// reply formats.
											HWExecStringBuild.Append(HWEXEC_StringFormat("LAS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 21, BData).ToString()));
											break;

										// Format 5 prints exactly the same label and fields as
										// format 4. Only the number in the type column differs.
										case 5:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "UF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											HWExecStringBuild.Append("GRND ");
											StrData = StrData.Remove(10) + Command;
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											HWExecStringBuild.Append(HWEXEC_StringFormat("PC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("RR=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("DI=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("IIS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 17, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("LAS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 21, BData).ToString()));
											break;

										// Every part of this line, including the time, is written
										// only inside the 48, 49 and 50 branches. Any other value
										// leaves the builder empty, so no line at all is written
										// for that frame.
										case 16:
											// The subtype is read before anything is appended.
											// That is why an unlisted value leaves the builder
											// empty.
											VDS = (short)myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 33, BData);
											switch (VDS)
											{
												// Subtype 48 prints UDS and then a block of fields
												// from offset 42 to 65, closed by the word
												// COORDINATION.
												case 48:
													HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
													HWExecStringBuild.Append(' ');
													InterfaceType = "UF-" + DAIndicator;
													HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
													HWExecStringBuild.Append("UUT  ");
													StrData = StrData.Remove(27) + Command;
													HWExecStringBuild.Append(StrData);
													HWExecStringBuild.Append(' ');
													// UDS repeats the subtype itself, so here it always
													// prints 48.
													HWExecStringBuild.Append(HWEXEC_StringFormat("UDS=" + VDS.ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("LCK=" + AAIndicator.ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("MTB=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 42, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("CVC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 43, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("VRC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 45, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("CHC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 47, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("HRC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 50, BData).ToString()));
													// Fields are printed in this fixed order, not by
													// offset, so VSB at 61 comes before HSB at 56.
													HWExecStringBuild.Append(HWEXEC_StringFormat("VSB=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 61, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("HSB=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 56, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("MID=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 65, BData).ToString()));																								
													// The closing word follows MID's formatted text
													// directly, with no separator added here.
													HWExecStringBuild.Append("COORDINATION");
													break;

												// Subtype 49 prints a different set from 48 and 50:
												// ARA, RAC, RAT and MTE as in the reply formats,
												// then AID and CAC, closed by RA BROADCAST.
												case 49:
													HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
													HWExecStringBuild.Append(' ');
													InterfaceType = "UF-" + DAIndicator;
													HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
													// StrData is built before the label is appended. The
													// order does not matter because StrData is only a
													// local until it is appended below.
													StrData = StrData.Remove(27) + Command;
													// The source column for this value is "-RAB" instead
													// of a station label.
													HWExecStringBuild.Append("-RAB ");
													HWExecStringBuild.Append(StrData);
													HWExecStringBuild.Append(' ');
													HWExecStringBuild.Append(HWEXEC_StringFormat("UDS=" + VDS.ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("ARA=" + Convert.ToString(myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 41, BData), 2).PadLeft(14, '0')));
													HWExecStringBuild.Append(HWEXEC_StringFormat("RAC=" + Convert.ToString(myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 55, BData), 2).PadLeft(4, '0')));
													HWExecStringBuild.Append(HWEXEC_StringFormat("RAT=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 59, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("MTE=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 60, BData).ToString()));
													// AID comes from GetDecodeFieldValue and CAC from
													// GetFieldValue. Both are padded to 13 binary
													// digits.
													HWExecStringBuild.Append(HWEXEC_StringFormat("AID=" + Convert.ToString(myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 63, BData), 2).PadLeft(13, '0')));
													HWExecStringBuild.Append(HWEXEC_StringFormat("CAC=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 76, BData), 2).PadLeft(13, '0')));
													HWExecStringBuild.Append("RA BROADCAST");
													break;

												// Subtype 50 prints the same fields as 48, labelled
												// UUT, and differs only in the closing word
												// BROADCAST.
												case 50:
													HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
													HWExecStringBuild.Append(' ');
													InterfaceType = "UF-" + DAIndicator;
													HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
													StrData = StrData.Remove(27) + Command;
													HWExecStringBuild.Append("UUT  ");
													HWExecStringBuild.Append(StrData);
													HWExecStringBuild.Append(' ');
													HWExecStringBuild.Append(HWEXEC_StringFormat("UDS=" + VDS.ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("LCK=" + AAIndicator.ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("MTB=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 42, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("CVC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 43, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("VRC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 45, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("CHC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 47, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("HRC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 50, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("VSB=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 61, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("HSB=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 56, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("MID=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 65, BData).ToString()));																																								
													HWExecStringBuild.Append("BROADCAST");
													break;

												default:
													break;
											}
											break;

										// Format 20 adds DP, MP, M_CH and SLC after the format 4
										// fields. SLC closes the line and is appended directly.
										case 20:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "UF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											StrData = StrData.Remove(27) + Command;
											HWExecStringBuild.Append("GRND ");
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											HWExecStringBuild.Append(HWEXEC_StringFormat("PC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("RR=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("DI=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("IIS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 17, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("LAS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 21, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("DP=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 33, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("MP=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 34, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("M_CH=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 35, BData).ToString()));
											HWExecStringBuild.Append("SLC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 41, BData).ToString());
											break;

										// Format 21 prints the same label and fields as format 20.
										case 21:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "UF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											StrData = StrData.Remove(27) + Command;
											HWExecStringBuild.Append("GRND ");
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											HWExecStringBuild.Append(HWEXEC_StringFormat("PC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("RR=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("DI=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("IIS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 17, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("LAS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 21, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("DP=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 33, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("MP=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 34, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("M_CH=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 35, BData).ToString()));
											HWExecStringBuild.Append("SLC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 41, BData).ToString());
											break;

										// Unlisted uplink formats on RI 3 are labelled BITE,
										// whereas the RI 7 default below uses INTR.
										default:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "UF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											HWExecStringBuild.Append("BITE ");
											HWExecStringBuild.Append(StrData);
											break;
										//End UF
									}
									break;
									
								// RI 7 mirrors RI 3 format by format. Format 0 and the format-16
								// subtypes 48 and 50 are labelled INTR without any address check,
								// while GRND and -RAB stay the same.
								case 7:
									switch (DAIndicator)
									{
										// There is no own-address comparison here, so RI 7 rows
										// never update CAA.
										case 0:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "UF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											StrData = StrData.Remove(10) + Command;
											HWExecStringBuild.Append("INTR ");
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											HWExecStringBuild.Append(HWEXEC_StringFormat("RL=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("AQ=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("BDS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 15, BData).ToString()));
											// AP is parsed straight from column 6 as hexadecimal,
											// as in RI 3.
											HWExecStringBuild.Append("AP=" + Convert.ToInt32(AllFrames.Rows[i][6].ToString(), 16).ToString());					
											break;

										case 4:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "UF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											StrData = StrData.Remove(10) + Command;
											HWExecStringBuild.Append("GRND ");
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											HWExecStringBuild.Append(HWEXEC_StringFormat("PC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("RR=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("DI=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("IIS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 17, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("LAS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 21, BData).ToString()));
											break;

										case 5:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "UF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											StrData = StrData.Remove(10) + Command;
											HWExecStringBuild.Append("GRND ");
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											HWExecStringBuild.Append(HWEXEC_StringFormat("PC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("RR=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("DI=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("IIS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 17, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("LAS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 21, BData).ToString()));
											break;

										case 16:
											// As for RI 3, the subtype is read first, so an
											// unlisted value writes no line.
											VDS = (short)myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 33, BData);
											switch (VDS)
											{
												case 48:
													HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
													HWExecStringBuild.Append(' ');
													InterfaceType = "UF-" + DAIndicator;
													HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
													StrData = StrData.Remove(27) + Command;
													HWExecStringBuild.Append("INTR ");
													HWExecStringBuild.Append(StrData);
													HWExecStringBuild.Append(' ');
													HWExecStringBuild.Append(HWEXEC_StringFormat("UDS=" + VDS.ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("LCK=" + AAIndicator.ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("MTB=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 42, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("CVC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 43, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("VRC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 45, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("CHC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 47, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("HRC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 50, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("VSB=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 61, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("HSB=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 56, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("MID=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 65, BData).ToString()));																								
													HWExecStringBuild.Append("COORDINATION");
													break;

												// Subtype 49 keeps the -RAB label, the same as for
												// RI 3.
												case 49:
													HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
													HWExecStringBuild.Append(' ');
													InterfaceType = "UF-" + DAIndicator;
													HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
													StrData = StrData.Remove(27) + Command;
													HWExecStringBuild.Append("-RAB ");
													HWExecStringBuild.Append(StrData);
													HWExecStringBuild.Append(' ');
													HWExecStringBuild.Append(HWEXEC_StringFormat("UDS=" + VDS.ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("ARA=" + Convert.ToString(myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 41, BData), 2).PadLeft(14, '0')));
													HWExecStringBuild.Append(HWEXEC_StringFormat("RAC=" + Convert.ToString(myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 55, BData), 2).PadLeft(4, '0')));
													HWExecStringBuild.Append(HWEXEC_StringFormat("RAT=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 59, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("MTE=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 60, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("AID=" + Convert.ToString(myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 63, BData), 2).PadLeft(13, '0')));
													HWExecStringBuild.Append(HWEXEC_StringFormat("CAC=" + Convert.ToString(myContainer.GetFieldValue(FilterGroup, BitStartPosition + 76, BData), 2).PadLeft(13, '0')));
													HWExecStringBuild.Append("RA BROADCAST");
													break;

												// Subtype 50 uses INTR where RI 3 uses UUT. The
												// fields and the closing word are the same.
												case 50:
													HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
													HWExecStringBuild.Append(' ');
													InterfaceType = "UF-" + DAIndicator;
													HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
													StrData = StrData.Remove(27) + Command;
													HWExecStringBuild.Append("INTR ");
													HWExecStringBuild.Append(StrData);
													HWExecStringBuild.Append(' ');
													HWExecStringBuild.Append(HWEXEC_StringFormat("UDS=" + VDS.ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("LCK=" + AAIndicator.ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("MTB=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 42, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("CVC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 43, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("VRC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 45, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("CHC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 47, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("HRC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 50, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("VSB=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 61, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("HSB=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 56, BData).ToString()));
													HWExecStringBuild.Append(HWEXEC_StringFormat("MID=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 65, BData).ToString()));
													HWExecStringBuild.Append("BROADCAST");
													break;

												default:
													break;
											}
											break;

										// Formats 20 and 21 keep the GRND label and the same
										// fields as for RI 3.
										case 20:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "UF-" + DAIndicator;											
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											StrData = StrData.Remove(27) + Command;
											HWExecStringBuild.Append("GRND ");
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											HWExecStringBuild.Append(HWEXEC_StringFormat("PC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("RR=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("DI=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("IIS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 17, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("LAS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 21, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("DP=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 33, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("MP=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 34, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("M_CH=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 35, BData).ToString()));
											HWExecStringBuild.Append("SLC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 41, BData).ToString());
											break;

										case 21:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "UF-" + DAIndicator;											
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											StrData = StrData.Remove(27) + Command;
											HWExecStringBuild.Append("GRND ");
											HWExecStringBuild.Append(StrData);
											HWExecStringBuild.Append(' ');
											HWExecStringBuild.Append(HWEXEC_StringFormat("PC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 6, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("RR=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 9, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("DI=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 14, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("IIS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 17, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("LAS=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 21, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("DP=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 33, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("MP=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 34, BData).ToString()));
											HWExecStringBuild.Append(HWEXEC_StringFormat("M_CH=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 35, BData).ToString()));
											HWExecStringBuild.Append("SLC=" + myContainer.GetDecodeFieldValue(FilterGroup, BitStartPosition + 41, BData).ToString());
											break;

										// Unlisted formats on RI 7 print INTR and the raw text
										// uncut.
										default:
											HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
											HWExecStringBuild.Append(' ');
											InterfaceType = "UF-" + DAIndicator;
											HWExecStringBuild.Append(InterfaceType.PadRight(6, ' '));
											HWExecStringBuild.Append("INTR ");
											HWExecStringBuild.Append(StrData);
											break;
										//End UF
									}
									break;

								// An unknown RI is still written, with "???" in the type and
								// source columns, so that no frame is dropped silently.
								default:
									
									// The time is formatted as for every other frame, so this line
									// keeps the same column layout.
									HWExecStringBuild.Append(((double)AllFrames.Rows[i][3]).ToString("F3", CultureInfo.InvariantCulture).PadLeft(7, ' '));
									HWExecStringBuild.Append(' ');
									// "???   " and "???  " are padded to the six-character type
									// width and the five-character source width.
									HWExecStringBuild.Append("???   ");
									HWExecStringBuild.Append("???  ");
									HWExecStringBuild.Append(StrData);
									break;
									
							}
							#endregion 
							
							// An empty builder means the frame produced no text, as with an
							// unlisted UF-16 subtype. Skipping it keeps blank lines out of the
							// file.
							if (HWExecStringBuild.ToString().Length > 0)
								FileWriter.WriteLine(HWExecStringBuild.ToString());
							// The builder is shared by all rows and must be cleared here,
							// otherwise the next line would carry this frame's text.
							HWExecStringBuild.Remove(0, HWExecStringBuild.Length);
							
							// The progress is reported with the index before the increment, so the
							// last report is Count - 1.
							FromKernelToUI_Instruments_HWEXEC_FileReportProgress(i);  //Using the file generation start bar to indictate progress							
							// i is advanced after the progress report and before the cancel check.
							// When the loop stops, i equals the number of rows already processed.
							i++;

							// Setting e.Cancel stops the loop at the next check, and the worker
							// sees the run as cancelled.
							if (worker.CancellationPending == true) e.Cancel = true;
						}
					}
					else
					{
						// This marker is written only when the table has no rows. A cancelled or
						// failed export never writes it.
						FileWriter.WriteLine("No RF Data");
					}
				}
			}
			catch (Exception ex)
			{
				// Only the exception message is shown. The loop does not resume, so the rows after
				// the failing one are not written.
				ShowErrorIndicator(cmdTray, "Generating RF File - " + ex.Message, "HWEXEC Command", true);
			}
			finally
			{
				// This runs on success, on cancellation and on an error, so the bar is always
				// reset even when it was never started.
				FromKernelToUI_Instruments_HWEXEC_FileProgressDefine(0);  //Stop bar for Execution file generation 
			}
		}
	}
}
