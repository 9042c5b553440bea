/*
 * Builds the list of editable field controls for the currently selected one-shot MLat transmitter
 * message and fills the frame-details grid to match. The method reads the selected mask row and
 * the current transmitter row and turns the message into a 112-bit, 14-byte mask. It asks
 * myContainer for the mask's field table and refreshes tpgeMLatOneShotFrameDetails with it. It
 * then walks that table row by row, creating a SoftKey for each visible field of a handled format
 * and writing initial, minimum and maximum values into the grid row at the same index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceProcess;
using System.Windows.Forms;
using GarneVik;
using DorbeVan;
using TPGEMessage;
using AlvaLor;
using TPGEUtilities;
using SYTATIX;
using TalsaVex;
using CYVIDOR;
using TrafficDisplay;

namespace PelsaDex
{
	public partial class frmTMain : System.Windows.Forms.Form
	{

		/// <summary>
		/// Returns an ArrayList of SoftKey objects, one per visible field whose format is Octal,
		/// Decimal, Binary, Hex, TwosComplement or List. It returns an empty list when
		/// dgdTransmitter has no current row or the message format is not one of those accepted
		/// below.
		/// </summary>
		System.Collections.ArrayList CreateMLatOneShotFrameFieldsDetailSoftkeys()
		{
			Type enx = typeof(eFieldFormats);
			SoftKey Field;
			ArrayList TempSoftKeyList = new ArrayList();
			// Holds 14 bytes, one per 8-character slice of the 112-character binary string built
			// below.
			byte[] mask = new byte[14];
			DataTable MaskFields;
			bool isEditable, isVisible, isRelative;
			// Shared by every case of the switch below. Binary, Hex and TwosComplement overwrite
			// it with a parsed field value; List overwrites it through TryParse.
			double TempValue = 0;

			if (tpgeMLatOneShotMsg.dgdTransmitter.CurrentRow != null) {
				// cboMasks.SelectedIndex must address an existing row of Tables[1]. Column 4 of
				// that row is the length passed to GetBinFormat, and column 5 is the message
				// format tested below.
				var llen = System.Convert.ToByte(tpgeMLatOneShotMsg.dataSetTransmitter.Tables[1].Rows[tpgeMLatOneShotMsg.cboMasks.SelectedIndex][4].ToString());
				var msgformat = System.Convert.ToByte(tpgeMLatOneShotMsg.dataSetTransmitter.Tables[1].Rows[tpgeMLatOneShotMsg.cboMasks.SelectedIndex][5].ToString());
				//---------------------------------------------------------
				// Set DIP switches K1.2 OFF and K1.3 OFF for L-LCCU operations

				if (msgformat == System.Convert.ToByte(eMsgFormat.Binary) | msgformat == System.Convert.ToByte(eMsgFormat.BinaryAutoTOD) | msgformat == System.Convert.ToByte(eMsgFormat.Seconoday) | msgformat == System.Convert.ToByte(eMsgFormat.SecondayAuto) | msgformat == System.Convert.ToByte(eMsgFormat.TACAN_CERTIFICATE_DATA) | msgformat == System.Convert.ToByte(eMsgFormat.CircularGill) | msgformat == System.Convert.ToByte(eMsgFormat.CircularGillAutoTOD) | msgformat == System.Convert.ToByte(0)) {
					// Runs only for the formats accepted by the condition above, before any field
					// is built.
					myContainer.SetDO260(1);

					//----------------------------------------------------------

					var inputMessage = tpgeMLatOneShotMsg.dgdTransmitter[3, tpgeMLatOneShotMsg.dgdTransmitter.CurrentRow.Index].Value.ToString();

					// the line below deals with the HEX entry when value entered is a binary
					inputMessage = mytools.GetBinFormat(inputMessage, llen);

					// j is the index of the next mask byte to fill.
					int j = 0;
					// Substring below needs at least 112 characters, so shorter input is padded.
					// Longer input is left as it is, and only its first 112 characters are read.
					if (inputMessage.Length < 112) {
						if (msgformat == 0) {
							// For format 0 the value is right-aligned in the first 16 bits and the
							// rest of the frame is zero-filled. For example, "10110011" becomes
							// "0000000010110011" followed by 96 zeros. Input already 16 characters
							// or longer is only padded on the right.
							inputMessage = inputMessage.PadLeft(16, '0');
							inputMessage = inputMessage.PadRight(112, '0');
						} else {
							// For every other accepted format the value is right-aligned in the
							// whole 112-bit frame.
							inputMessage = inputMessage.PadLeft(112, '0');
						}
					}
					// The step expression reduces to i += 8, so i takes the values 0, 8, …, 104.
					// That gives exactly 14 iterations, matching the length of mask. For example,
					// i = 104 parses characters 104–111 into mask[13].
					for (int i = 0; i <= 112 - 1; i = (i + 1 + 8) - 1) {
						// Parses each 8-character slice as base 2. A character other than 0 or 1
						// makes Convert throw.
						mask[j++] = System.Convert.ToByte(inputMessage.Substring(i, 8), 2);
					}

					// Column 0 of the selected mask row is the mask id.
					var idMask = System.Convert.ToInt16(tpgeMLatOneShotMsg.dataSetTransmitter.Tables[1].Rows[tpgeMLatOneShotMsg.cboMasks.SelectedIndex][0].ToString());
					MaskFields = myContainer.GetMaskIDFieldsCollection(idMask, mask);

					// The grid is refreshed from MaskFields before the loop because the loop
					// addresses grid rows with the same index fld as MaskFields rows. Without it,
					// values and Sender rows would land on the wrong fields.
					tpgeMLatOneShotFrameDetails.RefreshFieldsDataTable(eOwnerFieldDetails.Direct, MaskFields);

					// Columns 13, 14 and 15 are read as boolean strings. Any text other than
					// "True" or "False" makes Convert.ToBoolean throw.
					for (int fld = 0; fld < MaskFields.Rows.Count; fld++) {
						isVisible = Convert.ToBoolean(MaskFields.Rows[fld][14].ToString());
						isEditable = Convert.ToBoolean(MaskFields.Rows[fld][13].ToString());
						isRelative = Convert.ToBoolean(MaskFields.Rows[fld][15].ToString());
						if (isVisible) {
							// Column 6 must be the name of an eFieldFormats member, or Enum.Parse
							// throws. Formats without a case fall to default and produce no
							// SoftKey. TempSoftKeyList can therefore be shorter than MaskFields,
							// and its indices need not match fld. Sender is what links each
							// control back to its row.
							switch (Convert.ToByte(Enum.Parse(enx, MaskFields.Rows[fld][6].ToString()))) {
								case (byte)eFieldFormats.Octal:
									//27/07/2008 a new function for octet format
									Field = new SoftKey();
									Field.Control.Name = "UCtrlOctalField";
									Field.Name = MaskFields.Rows[fld][1].ToString();
									Field.Control.StartBit = Convert.ToInt16(MaskFields.Rows[fld][4].ToString());
									Field.Control.MaxBits = Convert.ToInt16(MaskFields.Rows[fld][5].ToString());
									Field.Control.DisplayFormat = MaskFields.Rows[fld][6].ToString();
									Field.Control.LSB = Convert.ToDouble(MaskFields.Rows[fld][7].ToString());
									Field.Control.InitialValue = MaskFields.Rows[fld][2].ToString();
									Field.Control.Unit = MaskFields.Rows[fld][3].ToString();
									Field.Control.Note = MaskFields.Rows[fld][8].ToString();
									if (Field.Control.Items == null) {
										Field.Control.Items = new ArrayList();
									}
									// Items holds two entries here: column 9 first, then column
									// 10. Grid columns 9 and 10 receive the same two values, and
									// NItems is fixed at 2 to match.
									Field.Control.Items.Add(MaskFields.Rows[fld][9].ToString());
									Field.Control.Items.Add(MaskFields.Rows[fld][10].ToString());
									Field.Control.Precision = MaskFields.Rows[fld][11].ToString();
									Field.Control.CodingID = Convert.ToInt16(MaskFields.Rows[fld][12].ToString());
									Field.Control.NItems = 2;
									Field.Control.Step = "1";
									// Octal takes its padding from column 11, the same column used
									// for Precision.
									Field.Control.DisplayPadding = Convert.ToInt16(MaskFields.Rows[fld][11].ToString());
									Field.Control.Format = "numeric";
									Field.Control.Editable = isEditable;
									Field.Control.Visible = isVisible;
									Field.Control.Sender = this.tpgeMLatOneShotFrameDetails.dgdTxFields.Rows[fld];
									this.tpgeMLatOneShotFrameDetails.dgdTxFields[2, fld].Value = Field.Control.InitialValue;
									this.tpgeMLatOneShotFrameDetails.dgdTxFields[9, fld].Value = GetValueFormatted(Field.Control.DisplayFormat, MaskFields.Rows[fld][9].ToString(), Field.Control.DisplayPadding);
									// Unlike the other cases, the column 10 value is only
									// left-padded, not passed through GetValueFormatted.
									this.tpgeMLatOneShotFrameDetails.dgdTxFields[10, fld].Value = MaskFields.Rows[fld][10].ToString().PadLeft(Field.Control.DisplayPadding);
									TempSoftKeyList.Add(Field);
									break;
								case (byte)eFieldFormats.Decimal:
									Field = new SoftKey();
									// A relative field uses the I-variant control and reads its
									// RelativeBoolControl flag from column 16. A non-relative
									// field leaves that flag untouched.
									if (isRelative) {
										Field.Control.Name = "UCtrlICharField";
										Field.Control.RelativeBoolControl = Convert.ToBoolean(MaskFields.Rows[fld][16].ToString());
									} else {
										Field.Control.Name = "UCtrlCharField";
									}
									Field.Name = MaskFields.Rows[fld][1].ToString();
									Field.Control.StartBit = Convert.ToInt16(MaskFields.Rows[fld][4].ToString());
									Field.Control.MaxBits = Convert.ToInt16(MaskFields.Rows[fld][5].ToString());
									Field.Control.DisplayFormat = MaskFields.Rows[fld][6].ToString();
									Field.Control.LSB = Convert.ToDouble(MaskFields.Rows[fld][7].ToString());
									Field.Control.InitialValue = MaskFields.Rows[fld][2].ToString();
									Field.Control.Unit = MaskFields.Rows[fld][3].ToString();
									Field.Control.Note = MaskFields.Rows[fld][8].ToString();
									if (Field.Control.Items == null) {
										Field.Control.Items = new ArrayList();
									}
									Field.Control.Items.Add(MaskFields.Rows[fld][9].ToString());
									Field.Control.Items.Add(MaskFields.Rows[fld][10].ToString());
									Field.Control.Precision = MaskFields.Rows[fld][11].ToString();
									Field.Control.CodingID = Convert.ToInt16(MaskFields.Rows[fld][12].ToString());
									Field.Control.NItems = 2;
									Field.Control.Step = "1";
									// Integer division truncates, so MaxBits 10 gives padding 2.
									Field.Control.DisplayPadding = Field.Control.MaxBits / 4;
									Field.Control.Format = "numeric";
									Field.Control.Editable = isEditable;
									Field.Control.Visible = isVisible;
									Field.Control.Sender = this.tpgeMLatOneShotFrameDetails.dgdTxFields.Rows[fld];
									this.tpgeMLatOneShotFrameDetails.dgdTxFields[2, fld].Value = Field.Control.InitialValue;
									this.tpgeMLatOneShotFrameDetails.dgdTxFields[9, fld].Value = GetValueFormatted(Field.Control.DisplayFormat, MaskFields.Rows[fld][9].ToString(), Field.Control.DisplayPadding);
									this.tpgeMLatOneShotFrameDetails.dgdTxFields[10, fld].Value = GetValueFormatted(Field.Control.DisplayFormat, MaskFields.Rows[fld][10].ToString(), Field.Control.DisplayPadding);
									TempSoftKeyList.Add(Field);
									break;
								case (byte)eFieldFormats.Binary:
								case (byte)eFieldFormats.Hex:
									Field = new SoftKey();
									if (isRelative) {
										Field.Control.Name = "UCtrlIField";
										Field.Control.RelativeBoolControl = Convert.ToBoolean(MaskFields.Rows[fld][16].ToString());
									} else {
										Field.Control.Name = "UCtrlField";
									}
									Field.Name = MaskFields.Rows[fld][1].ToString();
									Field.Control.StartBit = Convert.ToInt16(MaskFields.Rows[fld][4].ToString());
									Field.Control.MaxBits = Convert.ToInt16(MaskFields.Rows[fld][5].ToString());
									Field.Control.DisplayFormat = MaskFields.Rows[fld][6].ToString();
									Field.Control.LSB = Convert.ToDouble(MaskFields.Rows[fld][7].ToString());
									// Column 2 is parsed according to the column 6 format and
									// reformatted with the column 11 precision into InitialValue.
									// Grid column 2, however, gets the raw column 2 text.
									TempValue = mytools.FieldValue(MaskFields.Rows[fld][2].ToString(), MaskFields.Rows[fld][6].ToString());
									Field.Control.InitialValue = mytools.FieldFormat(TempValue, MaskFields.Rows[fld][6].ToString(), MaskFields.Rows[fld][11].ToString());
									Field.Control.Unit = MaskFields.Rows[fld][3].ToString();
									Field.Control.Note = MaskFields.Rows[fld][8].ToString();
									if (Field.Control.Items == null) {
										Field.Control.Items = new ArrayList();
									}
									Field.Control.Items.Add(MaskFields.Rows[fld][9].ToString());
									Field.Control.Items.Add(MaskFields.Rows[fld][10].ToString());
									Field.Control.Precision = MaskFields.Rows[fld][11].ToString();
									Field.Control.CodingID = Convert.ToInt16(MaskFields.Rows[fld][12].ToString());
									Field.Control.NItems = 2;
									Field.Control.Step = "1";
									// Rounds up, so MaxBits 10 gives ceil(2.5) = 3. This differs
									// from the truncating Decimal and List cases.
									Field.Control.DisplayPadding = Convert.ToInt32(Math.Ceiling(Field.Control.MaxBits / 4.0));
									Field.Control.Format = "numeric";
									Field.Control.Editable = isEditable;
									Field.Control.Visible = isVisible;
									Field.Control.Sender = this.tpgeMLatOneShotFrameDetails.dgdTxFields.Rows[fld];
									this.tpgeMLatOneShotFrameDetails.dgdTxFields[2, fld].Value = MaskFields.Rows[fld][2].ToString();
									this.tpgeMLatOneShotFrameDetails.dgdTxFields[9, fld].Value = GetValueFormatted(Field.Control.DisplayFormat, MaskFields.Rows[fld][9].ToString(), Field.Control.DisplayPadding);
									this.tpgeMLatOneShotFrameDetails.dgdTxFields[10, fld].Value = GetValueFormatted(Field.Control.DisplayFormat, MaskFields.Rows[fld][10].ToString(), Field.Control.DisplayPadding);
									TempSoftKeyList.Add(Field);
									break;
								//change11d , Improvement for Twocomplement format
								case (byte)eFieldFormats.TwosComplement:
									Field = new SoftKey();
									if (isRelative) {
										Field.Control.Name = "UCtrlIField";
										Field.Control.RelativeBoolControl = Convert.ToBoolean(MaskFields.Rows[fld][16].ToString());
									} else {
										Field.Control.Name = "UCtrlField";
									}
									Field.Name = MaskFields.Rows[fld][1].ToString();
									Field.Control.StartBit = Convert.ToInt16(MaskFields.Rows[fld][4].ToString());
									Field.Control.MaxBits = Convert.ToInt16(MaskFields.Rows[fld][5].ToString());
									// The display format is forced to "O", while InitialValue
									// below is still parsed and formatted using the column 6
									// format. Grid columns 9 and 10 are formatted with "O".
									Field.Control.DisplayFormat = "O";
									Field.Control.LSB = Convert.ToDouble(MaskFields.Rows[fld][7].ToString());
									TempValue = mytools.FieldValue(MaskFields.Rows[fld][2].ToString(), MaskFields.Rows[fld][6].ToString());
									Field.Control.InitialValue = mytools.FieldFormat(TempValue, MaskFields.Rows[fld][6].ToString(), MaskFields.Rows[fld][11].ToString());
									Field.Control.Unit = MaskFields.Rows[fld][3].ToString();
									Field.Control.Note = MaskFields.Rows[fld][8].ToString();
									if (Field.Control.Items == null) {
										Field.Control.Items = new ArrayList();
									}
									Field.Control.Items.Add(MaskFields.Rows[fld][9].ToString());
									Field.Control.Items.Add(MaskFields.Rows[fld][10].ToString());
									// Precision is fixed at "0", while DisplayPadding still comes
									// from column 11.
									Field.Control.Precision = "0";
									Field.Control.CodingID = Convert.ToInt16(MaskFields.Rows[fld][12].ToString());
									Field.Control.NItems = 2;
									Field.Control.Step = "1";
									Field.Control.DisplayPadding = Convert.ToInt16(MaskFields.Rows[fld][11].ToString());
									Field.Control.Format = "numeric";
									Field.Control.Editable = isEditable;
									Field.Control.Visible = isVisible;
									Field.Control.Sender = this.tpgeMLatOneShotFrameDetails.dgdTxFields.Rows[fld];
									this.tpgeMLatOneShotFrameDetails.dgdTxFields[2, fld].Value = MaskFields.Rows[fld][2].ToString();
									this.tpgeMLatOneShotFrameDetails.dgdTxFields[9, fld].Value = GetValueFormatted(Field.Control.DisplayFormat, MaskFields.Rows[fld][9].ToString(), Field.Control.DisplayPadding);
									this.tpgeMLatOneShotFrameDetails.dgdTxFields[10, fld].Value = GetValueFormatted(Field.Control.DisplayFormat, MaskFields.Rows[fld][10].ToString(), Field.Control.DisplayPadding);
									TempSoftKeyList.Add(Field);
									break;
								case (byte)eFieldFormats.List:
									Field = new SoftKey();
									Field.Name = MaskFields.Rows[fld][1].ToString();
									Field.Control.CodingID = Convert.ToInt16(MaskFields.Rows[fld][12].ToString());
									// Both lists must exist before GetListOFAttributtes fills them
									// by reference from the field's CodingID.
									if (Field.Control.Items == null) {
										Field.Control.Items = new ArrayList();
									}
									if (Field.Control.ItemsValue == null) {
										Field.Control.ItemsValue = new ArrayList();
									}
									myContainer.GetListOFAttributtes(Field.Control.CodingID, 0, ref Field.Control.Items, ref Field.Control.ItemsValue);

									Field.Control.MaxBits = Convert.ToInt16(MaskFields.Rows[fld][5].ToString());
									Field.Control.Step = "1";
									Field.Control.DisplayFormat = "D";
									Field.Control.DisplayPadding = Field.Control.MaxBits / 4;


									// The text control is chosen when IsStrictlyList accepts the
									// item count and bit width, or when CodingID is 32, DV_SAID or
									// DV_SYNC_CODE. Otherwise the numeric discrete control is
									// used.
									if (mytools.IsStrictlyList(Field.Control.Items.Count, Field.Control.MaxBits) | Field.Control.CodingID == 32 | Field.Control.CodingID == (int)FaultArrayId.DV_SAID | Field.Control.CodingID == (int)FaultArrayId.DV_SYNC_CODE) {
										Field.Control.Name = "UCtrlDiscreteText";
										Field.Control.Format = "discrete";
										// In this branch InitialValue comes from column 8, the
										// same column later stored as Note.
										Field.Control.InitialValue = MaskFields.Rows[fld][8].ToString();

										this.tpgeMLatOneShotFrameDetails.dgdTxFields[2, fld].Value = MaskFields.Rows[fld][2].ToString();
										this.tpgeMLatOneShotFrameDetails.dgdTxFields[9, fld].Value = GetValueFormatted(Field.Control.DisplayFormat, MaskFields.Rows[fld][9].ToString(), Field.Control.DisplayPadding);
										this.tpgeMLatOneShotFrameDetails.dgdTxFields[10, fld].Value = GetValueFormatted(Field.Control.DisplayFormat, MaskFields.Rows[fld][10].ToString(), Field.Control.DisplayPadding);

									} else {
										Field.Control.Name = "UCtrlDiscreteNumeric";
										// Appends three entries after the fetched list: the field
										// name, then columns 9 and 10. The two reads below
										// therefore pick out the column 9 and column 10 values by
										// counting back from the end.
										Field.Control.Items.Add(Field.Name);
										Field.Control.Items.Add(MaskFields.Rows[fld][9].ToString());
										Field.Control.Items.Add(MaskFields.Rows[fld][10].ToString());
										Field.Control.Step = "1";

										this.tpgeMLatOneShotFrameDetails.dgdTxFields[9, fld].Value = Field.Control.Items[Field.Control.Items.Count - 2];
										this.tpgeMLatOneShotFrameDetails.dgdTxFields[10, fld].Value = Field.Control.Items[Field.Control.Items.Count - 1];
										Field.Control.DisplayPadding = Field.Control.MaxBits / 4;
										Field.Control.Format = "numericdiscrete";
										Field.Control.InitialValue = MaskFields.Rows[fld][2].ToString();

										// Column 8 supplies DInitialValue only when it is
										// non-empty and not numeric, and then it is also shown in
										// grid column 8. For an empty or numeric value, the field
										// name, already appended to Items, is used and grid column
										// 8 is cleared.
										if (MaskFields.Rows[fld][8].ToString().Length > 0) {
											if (double.TryParse(MaskFields.Rows[fld][8].ToString(), out TempValue)) {
												Field.Control.DInitialValue = Field.Name;
												this.tpgeMLatOneShotFrameDetails.dgdTxFields[2, fld].Value = Field.Control.InitialValue;
												this.tpgeMLatOneShotFrameDetails.dgdTxFields[8, fld].Value = "";
											} else {
												Field.Control.DInitialValue = MaskFields.Rows[fld][8].ToString();
												this.tpgeMLatOneShotFrameDetails.dgdTxFields[2, fld].Value = Field.Control.InitialValue;
												this.tpgeMLatOneShotFrameDetails.dgdTxFields[8, fld].Value = Field.Control.DInitialValue;
											}
										} else {
											Field.Control.DInitialValue = Field.Name;
											this.tpgeMLatOneShotFrameDetails.dgdTxFields[2, fld].Value = Field.Control.InitialValue;
											this.tpgeMLatOneShotFrameDetails.dgdTxFields[8, fld].Value = "";
										}
									}
									// Counted after any appends. In the numeric branch it
									// therefore includes the three extra entries.
									Field.Control.NItems = Field.Control.Items.Count;
									Field.Control.StartBit = Convert.ToInt16(MaskFields.Rows[fld][4].ToString());
									Field.Control.Precision = MaskFields.Rows[fld][11].ToString();
									Field.Control.LSB = Convert.ToDouble(MaskFields.Rows[fld][7].ToString());
									Field.Control.Unit = MaskFields.Rows[fld][3].ToString();
									Field.Control.Note = MaskFields.Rows[fld][8].ToString();
									Field.Control.Editable = isEditable;
									Field.Control.Visible = isVisible;
									Field.Control.Sender = this.tpgeMLatOneShotFrameDetails.dgdTxFields.Rows[fld];
									TempSoftKeyList.Add(Field);
									break;
								default:
									break;
							}
						} else {
							// Hidden fields only hide their grid row. No SoftKey is created for
							// them.
							this.tpgeMLatOneShotFrameDetails.dgdTxFields.Rows[fld].Visible = isVisible;
						}
					}
					// Clears the selection left on the grid after all rows have been written.
					this.tpgeMLatOneShotFrameDetails.dgdTxFields.ClearSelection();
				}

			}
			// Empty when no transmitter row is current or the format was not accepted.
			return TempSoftKeyList;
		}
	}
}
