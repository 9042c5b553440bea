/*
 * Builds and refreshes the editors for two kinds of message: the field editors for the selected
 * DF16 reply, and the UF0 message list for one intruder. CreateRMVFieldsDetailSoftkeys turns the
 * selected reply's value into 14 bytes and asks myContainer for that reply's field rows. It then
 * builds one SoftKey per active field and writes each field's display values into
 * tcasDF16ReplyMV.dgdTxFields. UpdateDF16ReplyMV sends the edited field table back to myContainer
 * and writes the re-encoded frame into the reply grid. The UF0 methods read rows from and add rows
 * to currentScenario, and show each one in tcasUF0.dgdUF0 after SplitFrameMessage has decoded it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Net.Sockets;

using TPGEUtilities;
using DorbeVan;
using AlvaLor;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using TrafficDisplay;
using System.Data.Sql;

using System.Data.SqlClient;

namespace PelsaDex
{
	public partial class frmTMain : System.Windows.Forms.Form
	{
        #region Private methods
        /// <summary>
        /// Returns an empty list when no DF16 reply is selected. Otherwise it decodes the selected
        /// reply row (column 9 format, column 6 value, column 10 reply number) and returns one
        /// SoftKey per active field whose format is one of the handled cases.
        /// </summary>
        private System.Collections.ArrayList CreateRMVFieldsDetailSoftkeys()
		{
			Type mytEFieldFormats = typeof(eFieldFormats);
            SoftKey SoftKey;
			ArrayList htmp = new ArrayList();
			byte[] ARFields=new byte[14];
			DataTable DtbArFields;
			bool BActive;
			bool BEditable;
			bool BSec=false;
			bool BisRelative;
			double INumValue=0;
			int IStrValue=0;

			if(tcasDF16Replies.dgdDF16Replies.CurrentRow!=null)
			{
				// Passes the intruder panel's 1-based combo position, so selected index 0 gives 1;
				// passes 1 when there is no intruder panel.
				myContainer.SetDO260((tcasIntruder!=null?tcasIntruder.cboDO260.SelectedIndex+1:1));
				byte IFormat=Convert.ToByte(tcasDF16Replies.dgdDF16Replies[9,tcasDF16Replies.dgdDF16Replies.CurrentRow.Index].Value.ToString());
				byte ISize=Convert.ToByte(tcasDF16Replies.dgdDF16Replies[8,tcasDF16Replies.dgdDF16Replies.CurrentRow.Index].Value.ToString());
                string SValue = tcasDF16Replies.dgdDF16Replies[6, tcasDF16Replies.dgdDF16Replies.CurrentRow.Index].Value.ToString();
                // GetBinFormat turns the value text, read in the given format, into a string of
                // binary digits.
                string sbit = mytools.GetBinFormat(SValue, IFormat);
				int count=0;
				
				// Shorter strings are padded on the left to exactly 112 digits so the loop below
				// can read 14 full bytes. For example, a 24-digit string gets 88 leading zeros,
				// and its bits land in ARFields[11] to ARFields[13]. Digits past the 112th are
				// never read.
				if (sbit.Length<112)
				{
					sbit=sbit.PadLeft(112,'0');
				}

			    // Each 8-character slice is parsed in base 2 with the first digit as the most
			    // significant bit: k=0 fills ARFields[0], k=104 fills ARFields[13].
			    for(int k=0;k<112;k=k+8)
				{
					ARFields[count++]=Convert.ToByte(sbit.Substring(k,8),2);
				}
				
				// Convert.ToInt16 throws for reply numbers outside the Int16 range, even though
				// the result is stored in an int.
				int IDF16Num=Convert.ToInt16(tcasDF16Replies.dgdDF16Replies[10,tcasDF16Replies.dgdDF16Replies.CurrentRow.Index].Value.ToString());
				DtbArFields=myContainer.GetMaskIDMEFieldsCollection(IDF16Num,ARFields,33,88);
				// The fields grid is refreshed from the new table before the loop. The loop writes
				// into dgdTxFields row i for table row i, so it relies on both having the same row
				// order.
				tcasDF16ReplyMV.RefreshFieldsDataTable(eOwnerFieldDetails.DF16ReplyDetails,DtbArFields);
				
				// Table columns used below: 1 name, 2 initial value, 3 unit, 4 start bit, 5 bit
				// count, 6 format name, 7 LSB, 8 note, 9 and 10 the value pair shown in grid
				// columns 9 and 10, 11 precision, 12 coding ID, 13 editable, 14 active, 15
				// relative, 16 relative flag for the control.
				for(int i = 0;i<DtbArFields.Rows.Count;i++)
				{
					// The flags are stored as text. Convert.ToBoolean accepts only "True" or
					// "False" (any case) and throws on anything else.
					BActive =  Convert.ToBoolean(DtbArFields.Rows[i][14].ToString());
					BEditable =  Convert.ToBoolean(DtbArFields.Rows[i][13].ToString());
					BisRelative = Convert.ToBoolean(DtbArFields.Rows[i][15].ToString());

					if (BActive)
					{
						// The format name in column 6 is parsed into eFieldFormats and switched on
						// by its numeric value. A format with no matching case adds no SoftKey and
						// leaves its grid row untouched.
						switch (Convert.ToByte(Enum.Parse(mytEFieldFormats, DtbArFields.Rows[i][6].ToString())))
						{
							case 2:
								SoftKey = new SoftKey();
								SoftKey.Control.Name = "UCtrlOctalField";
								SoftKey.Name = DtbArFields.Rows[i][1].ToString();
								SoftKey.Control.StartBit = Convert.ToInt16(DtbArFields.Rows[i][4].ToString());
								SoftKey.Control.MaxBits = Convert.ToInt16(DtbArFields.Rows[i][5].ToString());
								SoftKey.Control.DisplayFormat = DtbArFields.Rows[i][6].ToString();
								SoftKey.Control.LSB = Convert.ToDouble(DtbArFields.Rows[i][7].ToString());
								SoftKey.Control.InitialValue = DtbArFields.Rows[i][2].ToString();
								SoftKey.Control.Unit = DtbArFields.Rows[i][3].ToString();
								SoftKey.Control.Note = DtbArFields.Rows[i][8].ToString();
								if (SoftKey.Control.Items==null) SoftKey.Control.Items = new ArrayList();
								SoftKey.Control.Items.Add(DtbArFields.Rows[i][9].ToString());
								SoftKey.Control.Items.Add(DtbArFields.Rows[i][10].ToString());
								SoftKey.Control.Precision = DtbArFields.Rows[i][11].ToString();
								SoftKey.Control.CodingID = Convert.ToInt16(DtbArFields.Rows[i][12].ToString());
								SoftKey.Control.NItems=2;
								SoftKey.Control.Step="1";
								// Unlike the other formats, the padding here is read from column
								// 11, the same column used for Precision, so that column must hold
								// an integer.
								SoftKey.Control.DisplayPadding = Convert.ToInt16(DtbArFields.Rows[i][11].ToString());
								SoftKey.Control.Format="numeric";
								SoftKey.Control.Editable = BEditable;
								SoftKey.Control.Visible = BActive;
								SoftKey.Control.Sender = tcasDF16ReplyMV.dgdTxFields.Rows[i];
								tcasDF16ReplyMV.dgdTxFields[2,i].Value = SoftKey.Control.InitialValue;
								tcasDF16ReplyMV.dgdTxFields[9,i].Value = GetValueFormatted(SoftKey.Control.DisplayFormat,DtbArFields.Rows[i][9].ToString(),SoftKey.Control.DisplayPadding);
								// Column 10 is only space-padded to the padding width, whereas
								// column 9 goes through GetValueFormatted.
								tcasDF16ReplyMV.dgdTxFields[10,i].Value = DtbArFields.Rows[i][10].ToString().PadLeft(SoftKey.Control.DisplayPadding);
								
								htmp.Add(SoftKey);
								break;
							case 3:
								SoftKey = new SoftKey();
								// Relative fields get the UCtrlICharField control, which also
								// needs the column-16 flag; other fields get UCtrlCharField.
								if(BisRelative)
								{
									SoftKey.Control.Name = "UCtrlICharField";
									SoftKey.Control.RelativeBoolControl = Convert.ToBoolean(DtbArFields.Rows[i][16].ToString());
								} 
								else
								{
									SoftKey.Control.Name = "UCtrlCharField";
								}
								
								SoftKey.Name = DtbArFields.Rows[i][1].ToString();
								SoftKey.Control.StartBit = Convert.ToInt16(DtbArFields.Rows[i][4].ToString());
								SoftKey.Control.MaxBits = Convert.ToInt16(DtbArFields.Rows[i][5].ToString());
								SoftKey.Control.DisplayFormat = DtbArFields.Rows[i][6].ToString();
								SoftKey.Control.LSB = Convert.ToDouble(DtbArFields.Rows[i][7].ToString());
								SoftKey.Control.InitialValue = DtbArFields.Rows[i][2].ToString();
								SoftKey.Control.Unit = DtbArFields.Rows[i][3].ToString();
								SoftKey.Control.Note = DtbArFields.Rows[i][8].ToString();
								if (SoftKey.Control.Items==null) SoftKey.Control.Items = new ArrayList();
								if (BSec) 
								{
									SoftKey.Control.Items.Add(IStrValue.ToString());
									SoftKey.Control.Items.Add(IStrValue.ToString());
								}
								else 
								{
									SoftKey.Control.Items.Add(DtbArFields.Rows[i][9].ToString());
									SoftKey.Control.Items.Add(DtbArFields.Rows[i][10].ToString());
								}
								
								SoftKey.Control.Precision = DtbArFields.Rows[i][11].ToString();
								SoftKey.Control.CodingID = Convert.ToInt16(DtbArFields.Rows[i][12].ToString());
								SoftKey.Control.NItems=2;
								SoftKey.Control.Step="1";
								// Integer division truncates: 14 bits gives a padding of 3 here.
								// The BIN/HEX case rounds up instead and gives 4.
								SoftKey.Control.DisplayPadding = SoftKey.Control.MaxBits/4;
								SoftKey.Control.Format="numeric";
								SoftKey.Control.Editable = BEditable;
								SoftKey.Control.Visible = BActive;
								SoftKey.Control.Sender = tcasDF16ReplyMV.dgdTxFields.Rows[i];
								tcasDF16ReplyMV.dgdTxFields[2,i].Value = SoftKey.Control.InitialValue;
								tcasDF16ReplyMV.dgdTxFields[9,i].Value = GetValueFormatted(SoftKey.Control.DisplayFormat,DtbArFields.Rows[i][9].ToString(),SoftKey.Control.DisplayPadding);
								tcasDF16ReplyMV.dgdTxFields[10,i].Value = GetValueFormatted(SoftKey.Control.DisplayFormat,DtbArFields.Rows[i][10].ToString(),SoftKey.Control.DisplayPadding);
								
								htmp.Add(SoftKey);
								break;
							case 0://BIN
							case 1://HEX
								SoftKey = new SoftKey();
								if(BisRelative)
								{
									SoftKey.Control.Name = "UCtrlIField";
									SoftKey.Control.RelativeBoolControl = Convert.ToBoolean(DtbArFields.Rows[i][16].ToString());
								} 
								else
								{
										
									SoftKey.Control.Name = "UCtrlField";
								}
								
								SoftKey.Name = DtbArFields.Rows[i][1].ToString();
								SoftKey.Control.StartBit = Convert.ToInt16(DtbArFields.Rows[i][4].ToString());
								SoftKey.Control.MaxBits = Convert.ToInt16(DtbArFields.Rows[i][5].ToString());
								SoftKey.Control.DisplayFormat = DtbArFields.Rows[i][6].ToString();
								SoftKey.Control.LSB = Convert.ToDouble(DtbArFields.Rows[i][7].ToString());
								// The stored initial value is parsed according to its format and
								// re-formatted with the column-11 precision before it becomes the
								// control's InitialValue. INumValue is shared scratch that is
								// overwritten per field.
								INumValue = mytools.FieldValue(DtbArFields.Rows[i][2].ToString(),DtbArFields.Rows[i][6].ToString());
								SoftKey.Control.InitialValue = mytools.FieldFormat(INumValue,DtbArFields.Rows[i][6].ToString(),DtbArFields.Rows[i][11].ToString());
								SoftKey.Control.Unit = DtbArFields.Rows[i][3].ToString();
								SoftKey.Control.Note = DtbArFields.Rows[i][8].ToString();
								if (SoftKey.Control.Items==null) SoftKey.Control.Items = new ArrayList();
								if (BSec) 
								{
									SoftKey.Control.Items.Add(IStrValue.ToString());
									SoftKey.Control.Items.Add(IStrValue.ToString());
								}
								else 
								{
									SoftKey.Control.Items.Add(DtbArFields.Rows[i][9].ToString());
									SoftKey.Control.Items.Add(DtbArFields.Rows[i][10].ToString());
								}
								SoftKey.Control.Precision = DtbArFields.Rows[i][11].ToString();
								SoftKey.Control.CodingID = Convert.ToInt16(DtbArFields.Rows[i][12].ToString());
								SoftKey.Control.NItems=2;
								SoftKey.Control.Step="1";
								// Rounds up to whole hex digits: 12 bits gives 3, and 13 to 16
								// bits give 4.
								SoftKey.Control.DisplayPadding = (int)(Math.Ceiling(SoftKey.Control.MaxBits/4.0));
								SoftKey.Control.Format="numeric";
								SoftKey.Control.Editable = BEditable;
								SoftKey.Control.Visible = BActive;
								SoftKey.Control.Sender = tcasDF16ReplyMV.dgdTxFields.Rows[i];
								// The grid gets the raw column-2 text, not the re-formatted
								// InitialValue held by the control.
								tcasDF16ReplyMV.dgdTxFields[2,i].Value = DtbArFields.Rows[i][2].ToString();
								tcasDF16ReplyMV.dgdTxFields[9,i].Value = GetValueFormatted(SoftKey.Control.DisplayFormat,DtbArFields.Rows[i][9].ToString(),SoftKey.Control.DisplayPadding);
								tcasDF16ReplyMV.dgdTxFields[10,i].Value = GetValueFormatted(SoftKey.Control.DisplayFormat,DtbArFields.Rows[i][10].ToString(),SoftKey.Control.DisplayPadding);
								
								htmp.Add(SoftKey);
								break;
							// Discrete fields first load their item names and values from the
							// coding ID's attribute list. The item count then decides between a
							// text list and a numeric editor.
							case 5://DISCRETE
								SoftKey = new SoftKey();
								SoftKey.Name = DtbArFields.Rows[i][1].ToString();
								SoftKey.Control.CodingID = Convert.ToInt16(DtbArFields.Rows[i][12].ToString());
								if (SoftKey.Control.Items==null) SoftKey.Control.Items = new ArrayList();
								if (SoftKey.Control.ItemsValue==null) SoftKey.Control.ItemsValue = new ArrayList();
								// Both lists are created just above because they are filled by ref
								// and must not be null.
								myContainer.GetListOFAttributtes(SoftKey.Control.CodingID,0,ref SoftKey.Control.Items,ref SoftKey.Control.ItemsValue);
								
								SoftKey.Control.MaxBits = Convert.ToInt16(DtbArFields.Rows[i][5].ToString());
								SoftKey.Control.Step="1";
								SoftKey.Control.DisplayFormat="D";
								SoftKey.Control.DisplayPadding = SoftKey.Control.MaxBits/4;
								
								if (mytools.IsStrictlyList(SoftKey.Control.Items.Count,SoftKey.Control.MaxBits) || SoftKey.Control.CodingID==32 || SoftKey.Control.CodingID==33 || SoftKey.Control.CodingID==34)
								{
                                    //The discrete is a strictly list or its coding is 32, 33 or 34
                                    SoftKey.Control.Name = "UCtrlDiscreteText";
                                    SoftKey.Control.Format = "discrete";

                                    // The text variant takes its initial value from column 8,
                                    // while the grid's column 2 still shows column 2.
                                    SoftKey.Control.InitialValue = DtbArFields.Rows[i][8].ToString();
                                    tcasDF16ReplyMV.dgdTxFields[2, i].Value = DtbArFields.Rows[i][2].ToString();
                                    tcasDF16ReplyMV.dgdTxFields[9, i].Value = GetValueFormatted(SoftKey.Control.DisplayFormat, DtbArFields.Rows[i][9].ToString(), SoftKey.Control.DisplayPadding);
                                    tcasDF16ReplyMV.dgdTxFields[10, i].Value = GetValueFormatted(SoftKey.Control.DisplayFormat, DtbArFields.Rows[i][10].ToString(), SoftKey.Control.DisplayPadding);
                                }
                                else
                                {
                                    // The numeric variant appends three entries after the
                                    // attribute items: the field name, then the column 9 and
                                    // column 10 values. Grid columns 9 and 10 are read back from
                                    // the last two entries.
                                    SoftKey.Control.Name = "UCtrlDiscreteNumeric";
                                    SoftKey.Control.Items.Add(SoftKey.Name);
                                    SoftKey.Control.Items.Add(DtbArFields.Rows[i][9].ToString());
                                    SoftKey.Control.Items.Add(DtbArFields.Rows[i][10].ToString());
                                    SoftKey.Control.Step = "1";
                                    tcasDF16ReplyMV.dgdTxFields[9, i].Value = SoftKey.Control.Items[SoftKey.Control.Items.Count - 2];
                                    tcasDF16ReplyMV.dgdTxFields[10, i].Value = SoftKey.Control.Items[SoftKey.Control.Items.Count - 1];
                                    SoftKey.Control.DisplayPadding = SoftKey.Control.MaxBits / 4;
                                    SoftKey.Control.Format = "numericdiscrete";

                                    SoftKey.Control.InitialValue = DtbArFields.Rows[i][2].ToString();
                                    // Column 8 decides the displayed initial value. Empty or
                                    // numeric text, such as "12.5", keeps the field name and
                                    // blanks grid column 8. Non-numeric text, such as "OFF",
                                    // becomes DInitialValue and is shown in grid column 8.
                                    // TryParse uses the current culture and overwrites INumValue.
                                    if (DtbArFields.Rows[i][8].ToString().Length > 0)
                                    {
                                        if (double.TryParse(DtbArFields.Rows[i][8].ToString(), out INumValue))
                                        {
                                            // In this case it is a Double
                                            SoftKey.Control.DInitialValue = SoftKey.Name;
                                            tcasDF16ReplyMV.dgdTxFields[2, i].Value = SoftKey.Control.InitialValue;
                                            tcasDF16ReplyMV.dgdTxFields[8, i].Value = "";
                                        }
                                        else
                                        {
                                            // In this case it is a String
                                            SoftKey.Control.DInitialValue = DtbArFields.Rows[i][8].ToString();
                                            tcasDF16ReplyMV.dgdTxFields[2, i].Value = SoftKey.Control.InitialValue;
                                            tcasDF16ReplyMV.dgdTxFields[8, i].Value = SoftKey.Control.DInitialValue;
                                        }
                                    }
                                    else
                                    {
                                            SoftKey.Control.DInitialValue = SoftKey.Name;
                                        tcasDF16ReplyMV.dgdTxFields[2, i].Value = SoftKey.Control.InitialValue;
                                        tcasDF16ReplyMV.dgdTxFields[8, i].Value = "";
                                    }
                                }
								
								// Counted after the branches so the three appended numeric entries
								// are included; for example, 4 attribute items become NItems 7.
								SoftKey.Control.NItems = SoftKey.Control.Items.Count;
								SoftKey.Control.StartBit = Convert.ToInt16(DtbArFields.Rows[i][4].ToString());
								SoftKey.Control.Precision = DtbArFields.Rows[i][11].ToString();
								SoftKey.Control.LSB = Convert.ToDouble(DtbArFields.Rows[i][7].ToString());
								SoftKey.Control.Unit = DtbArFields.Rows[i][3].ToString();
								SoftKey.Control.Note = DtbArFields.Rows[i][8].ToString();
								SoftKey.Control.Editable = BEditable;
								SoftKey.Control.Visible = BActive;
								SoftKey.Control.Sender = tcasDF16ReplyMV.dgdTxFields.Rows[i];
								htmp.Add(SoftKey);
								break;
						}
					}
					else 
					{
						// Inactive fields get no SoftKey and their grid rows are hidden.
						tcasDF16ReplyMV.dgdTxFields.Rows[i].Visible = BActive;
					}
				}
				tcasDF16ReplyMV.dgdTxFields.ClearSelection();
			} 
			return htmp;
		}
		
		/// <summary>
		/// Writes the edited decoded fields of the selected DF16 reply back into that reply's frame
		/// value.
		/// </summary>
		private void UpdateDF16ReplyMV()
		{
			this.Cursor = Cursors.WaitCursor;
			if(tcasDF16Replies.dgdDF16Replies.CurrentRow!=null)
			{
				int Inum = Convert.ToInt32(tcasDF16Replies.dgdDF16Replies[10,tcasDF16Replies.dgdDF16Replies.CurrentRow.Index].Value.ToString());
				// The edited field table is handed to myContainer before the encoded frame for
				// reply number Inum is requested. The grid's DataSource must be a DataTable or the
				// cast throws.
				myContainer.UpdateDecodedFields((DataTable)tcasDF16ReplyMV.dgdTxFields.DataSource);
				ArrayList UpdateFields = myContainer.GetEncodingFrame(Inum);
				// Element 1 of the encoding result replaces the reply value in column 6, the same
				// column CreateRMVFieldsDetailSoftkeys decodes.
				tcasDF16Replies.dgdDF16Replies[6,tcasDF16Replies.dgdDF16Replies.CurrentRow.Index].Value = UpdateFields[1];
				UpdateDF16ReplyAP();
			}
			// Runs whether or not a reply was selected: Hand cursor when touch controls are
			// active, Default otherwise.
			this.Cursor = (ActivatedTouchCtrls?Cursors.Hand:Cursors.Default);
		}

		/// <summary>
		/// True shows columns 1 and 2, the start and stop times, and narrows the rest. False hides
		/// those two and widens columns 3 to 7. Either way the visible widths add up to about the
		/// same total, 622 versus 625.
		/// </summary>
		private void UpdateUF0GridColumns(bool status)
        {
            tcasUF0.dgdUF0.Columns[1].Visible = status;
            tcasUF0.dgdUF0.Columns[2].Visible = status;
            
            if(status)
            {
				tcasUF0.dgdUF0.Columns[1].Width=100;
				tcasUF0.dgdUF0.Columns[2].Width=100;
                tcasUF0.dgdUF0.Columns[3].Width = 55;
                tcasUF0.dgdUF0.Columns[4].Width = 60;
                tcasUF0.dgdUF0.Columns[5].Width = 60;
                tcasUF0.dgdUF0.Columns[6].Width = 60;
                tcasUF0.dgdUF0.Columns[7].Width = 147;
                tcasUF0.dgdUF0.Columns[0].Width=40;
            }else
            {
                tcasUF0.dgdUF0.Columns[3].Width = 95;
                tcasUF0.dgdUF0.Columns[4].Width = 100;
                tcasUF0.dgdUF0.Columns[5].Width = 100;
                tcasUF0.dgdUF0.Columns[6].Width = 100;
                tcasUF0.dgdUF0.Columns[7].Width = 190;
                tcasUF0.dgdUF0.Columns[0].Width = 40;
            }
		}
		
		/// <summary>
		/// Fills dgdUF0 with the intruder's UF0 rows for the squitter type and loads the first row
		/// into the edit controls. A type name that matches neither enum name leaves SI as the
		/// type.
		/// </summary>
		private void PopulateUF0Table(int inumber, uint iaddress, string stypesquitter)
		{
			Type mytEIType = typeof(eIType);
            byte FS = 0;
            byte DF = 0;
            byte CA = 0;
            byte Control = 0;
            string sBinMsg = "";
			string sHdeMsg="";
			uint iHdeMsg=0;
            short iInterval = 0;
            int itmp=0;
			// One array is reused for every row; slots 0 to 12 are rewritten before each Add, so
			// the grid needs at least 13 columns.
			string[] field=new string[tcasUF0.dgdUF0.Columns.Count];
			eIType EsquitterType=eIType.SI;
			
			Cursor = Cursors.WaitCursor;
			if (stypesquitter == Enum.GetName(mytEIType,0))  
			{
				EsquitterType = eIType.NONSI;
			}
			if (stypesquitter == Enum.GetName(mytEIType,1))  
			{
				EsquitterType = eIType.SI;
			}
			DataRow[] drUF0s = currentScenario.GetUF0sFromIntruder(inumber,EsquitterType);
			
			// The old rows are cleared and the time columns are shown before any row is added.
			tcasUF0.dgdUF0.Rows.Clear();
			UpdateUF0GridColumns(true);
			for(int i=0; i<drUF0s.Length;i++)
			{
				FS = Convert.ToByte(drUF0s[i][4].ToString());
				DF = Convert.ToByte(drUF0s[i][5].ToString());
				
				iInterval = Convert.ToInt16(drUF0s[i][7].ToString());

                // Decodes the stored message in column 2 with the row's FS and DF. Only the
                // returned iHdeMsg and sHdeMsg are shown.
                mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)(mytools.OwnModeSAA), FS, DF, drUF0s[i][2].ToString(), ref CA, ref Control, ref sBinMsg, ref iHdeMsg, ref sHdeMsg);
				
				// Invariant culture keeps a dot as the decimal separator on every locale, so 3 is
				// shown as "3.0". The casts throw if the columns are not doubles.
				field[1] = ((double)drUF0s[i][8]).ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
				field[2] = ((double)drUF0s[i][9]).ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
				// The enable flag is shown as "Yes" when its text contains TRUE in any case, and
				// "No" otherwise.
				field[3] = (Convert.ToString(drUF0s[i][10]).ToUpper().Contains("TRUE")?"Yes":"No");
				field[4] = Convert.ToString((Int16)drUF0s[i][11]);
				field[5] = Convert.ToString((Int16)drUF0s[i][12]);
				field[6] = Convert.ToString((Int16)drUF0s[i][13]);
				// Shown as uppercase hex padded to 6 digits; for example, 0xABC becomes "000ABC".
				field[7] = Convert.ToString(iHdeMsg, 16).PadLeft(6, '0').ToUpper();
				field[8] = sHdeMsg;
				field[9] = drUF0s[i][6].ToString();
				field[10] = FS.ToString();
				field[11] = DF.ToString();
				field[12] = iInterval.ToString();
				field[0] = Convert.ToString(drUF0s[i][15]);

				tcasUF0.dgdUF0.Rows.Add(field);
			}
			tcasUF0.dgdUF0.ClearSelection();
			// itmp stays 0, so the first row is selected. Its controls are filled from drUF0s[0],
			// which matches because the grid was cleared and filled in array order.
			if(tcasUF0.dgdUF0.Rows.Count>0)
			{
				tcasUF0.dgdUF0.Rows[itmp].Selected=true;
				tcasUF0.dgdUF0.CurrentCell = tcasUF0.dgdUF0.Rows[itmp].Cells[3];
				
                tcasUF0.chkEnable.Checked = Convert.ToBoolean(drUF0s[itmp][10]);
                tcasUF0.numStart.Value = Convert.ToDouble(drUF0s[itmp][8].ToString());
                tcasUF0.numStop.Value = Convert.ToDouble(drUF0s[itmp][9].ToString());
                tcasUF0.numRL.Value = Convert.ToDouble(drUF0s[itmp][11].ToString());
                tcasUF0.numAQ.Value = Convert.ToDouble(drUF0s[itmp][12].ToString());
                tcasUF0.numBD.Value = Convert.ToDouble(drUF0s[itmp][13].ToString());
			}
			
			// The edit controls are enabled only when at least one UF0 row exists.
			tcasUF0.SetEnableControls((tcasUF0.dgdUF0.Rows.Count>0),"Dynamic");
			this.Cursor = (ActivatedTouchCtrls?Cursors.Hand:Cursors.Default);
		}
		
		/// <summary>
		/// Creates a UF0 in the scenario from the first mask row that myContainer returns and the
		/// intruder's scenario row. The result is discarded, and nothing happens if the mask, the
		/// intruder row or the mask's fields are missing. A type name matching neither enum name
		/// leaves Ioption 0, so table 0 is searched.
		/// </summary>
		private void AddUF0ScenarioTable(int inumber,short index, uint iaddress, string stypesquitter, bool enable, short rl, short aq, short bd, double starttime, double stoptime, short ninterval)
		{
			Type mytEIType = typeof(eIType);
			eIType EsquitterType=eIType.SI;
			int Ioption=0;
			
			if (stypesquitter == Enum.GetName(mytEIType,0))  
			{
					EsquitterType = eIType.NONSI;
					Ioption=3;//"tblScenarioNonSIIntruder";
			}
			if (stypesquitter == Enum.GetName(mytEIType,1))  
			{
					EsquitterType = eIType.SI;
					Ioption=2;//"tblScenarioSIIntruder";
			}
			DataTable dttUF0Mask = myContainer.GetDataTableUF0Mask();
			// The filter is built from an int, so it is always a plain numeric comparison.
			DataRow[] drUF0Field = currentScenario.dataSetScenario.Tables[Ioption].Select("Number = " + inumber.ToString());
			if(dttUF0Mask.Rows.Count>0 && drUF0Field.Length > 0)
			{
				short iMaskID = Convert.ToInt16(dttUF0Mask.Rows[0][0].ToString());
				string sMaskName = dttUF0Mask.Rows[0][1].ToString();
				// Mask row columns used here and below: 0 ID, 1 name, 2 the byte array passed to
				// the field lookup, and 5 and 4 passed in that order to CreateUF0.
				DataTable dttFields = myContainer.GetMaskIDFieldsCollection(iMaskID,(byte[])dttUF0Mask.Rows[0][2]);
				if(dttFields.Rows.Count>0)
				{
					currentScenario.CreateUF0(
								(short)inumber,
								EsquitterType,
								iMaskID,
								sMaskName,
								Convert.ToInt16(dttUF0Mask.Rows[0][5].ToString()),
								Convert.ToInt16(dttUF0Mask.Rows[0][4].ToString()),
								starttime,
								stoptime,
								enable,
								rl,
								aq,
								bd,
								dttFields,
								drUF0Field[0].ItemArray,
								ninterval);
				}
			}
		}
		
		/// <summary>
		/// Same as AddUF0ScenarioTable, but the mask comes from the UF0 panel's own table 2. For
		/// index 0 the created values are also copied back into the panel's table 0.
		/// </summary>
		private void AddUF0Table(int inumber,short index,uint iaddress, string stypesquitter, bool enable, short rl, short aq, short bd, double starttime, double stoptime, short ninterval)
		{
			Type mytEIType = typeof(eIType);
			eIType EsquitterType=eIType.SI;
			int Ioption=0;
			
			if (stypesquitter == Enum.GetName(mytEIType,0))  
			{
					EsquitterType = eIType.NONSI;// "NON-SI";
					Ioption=3;//"tblScenarioNonSIIntruder";
			}
			if (stypesquitter == Enum.GetName(mytEIType,1))  
			{
					EsquitterType = eIType.SI;//"SI";
					Ioption=2;//"tblScenarioSIIntruder";
			}
            DataRow[] drUF0Mask = tcasUF0.dataSetUF0.Tables[2].Select();
			DataRow[] drUF0Field = currentScenario.dataSetScenario.Tables[Ioption].Select("Number = " + inumber.ToString());
			if(drUF0Mask.Length>0 && drUF0Field.Length > 0)
			{
				short iMaskID = Convert.ToInt16(drUF0Mask[0][0].ToString());
				string sMaskName = drUF0Mask[0][1].ToString();
				DataTable dttFields = myContainer.GetMaskIDFieldsCollection(iMaskID,(byte[])drUF0Mask[0][2]);
				if(dttFields.Rows.Count>0)
				{
					object[] valuesarow=currentScenario.CreateUF0(
								(short)inumber,
								EsquitterType,
								iMaskID,
								sMaskName,
								Convert.ToInt16(drUF0Mask[0][5].ToString()),
								Convert.ToInt16(drUF0Mask[0][4].ToString()),
								starttime,
								stoptime,
								enable,
								rl,
								aq,
								bd,
								dttFields,
								drUF0Field[0].ItemArray,
								ninterval);
					// Maps created values to panel columns: [8] to 4, [9] to 5, [10] to 2, [11] to
					// 3, [12] to 6, [13] to 9. ChangingRow is raised only for these writes, and
					// AcceptChanges then marks the rows unchanged.
					if(index==0)
					{
						tcasUF0.ChangingRow = true;
						tcasUF0.dataSetUF0.Tables[0].Rows[0][4] = Convert.ToDouble(valuesarow[8].ToString());
						tcasUF0.dataSetUF0.Tables[0].Rows[0][5] = Convert.ToDouble(valuesarow[9].ToString());
						
						tcasUF0.dataSetUF0.Tables[0].Rows[0][2] = Convert.ToBoolean(valuesarow[10]);
						tcasUF0.dataSetUF0.Tables[0].Rows[0][3] = Convert.ToInt16(valuesarow[11].ToString());
						tcasUF0.dataSetUF0.Tables[0].Rows[0][6] = Convert.ToInt16(valuesarow[12].ToString());
						tcasUF0.dataSetUF0.Tables[0].Rows[0][9] = Convert.ToInt16(valuesarow[13].ToString());
						
						tcasUF0.dataSetUF0.AcceptChanges();
						tcasUF0.ChangingRow=false;
					}
				}
			}
		}
		
		/// <summary>
		/// Appends a new enabled UF0 after the existing ones, with zero RL, AQ and BD, then shows
		/// it in the grid and selects it.
		/// </summary>
		private void AddUF0DataGrid(int inumber, uint iaddress, string stypesquitter)
		{
			Type mytEIType = typeof(eIType);
			eIType EsquitterType=eIType.SI;
			int Ioption=0;
            int irow = -1;
			
			short iInterval = 1;
			double iStarttime=0.0;
			
			byte FS = 0;
			byte DF = 0;
			byte CA = 0;
			byte Control = 0;
			string sBinMsg = "";
			string sHdeMsg="";
			uint iHdeMsg=0;
			string[] field=new string[tcasUF0.dgdUF0.Columns.Count];
			
			if(stypesquitter == Enum.GetName(mytEIType,0))  
			{
				EsquitterType = eIType.NONSI;
				Ioption=3;//"tblScenarioNonSIIntruder";
			}
			if(stypesquitter == Enum.GetName(mytEIType,1))  
			{
				EsquitterType = eIType.SI;
				Ioption=2;//"tblScenarioSIIntruder";
			}
			if(tcasUF0.dgdUF0.Rows.Count>0) 
			{
				// With rows present, the new message starts at the last stop time (panel column
				// 5). That time must be below the stop in column 8; for example, 10.0 against 30.0
				// starts at 10.0. If it is 30.0 against 30.0, an error is shown and nothing is
				// created.
				if(Convert.ToDouble(tcasUF0.dataSetUF0.Tables[0].Rows[0][5].ToString())<Convert.ToDouble(tcasUF0.dataSetUF0.Tables[0].Rows[0][8].ToString()))
				{
					iStarttime = Convert.ToDouble(tcasUF0.dataSetUF0.Tables[0].Rows[0][5].ToString()); // Stop of last
				}
				else
				{
					MessageBox.Show("Invalid Operation.\nReview the Stop Time field for the previous message added.",AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			} 
			else 
			{
				// With no rows yet, the start comes from panel column 7.
				iStarttime = Convert.ToDouble(tcasUF0.dataSetUF0.Tables[0].Rows[0][7].ToString());
			}
			DataRow[] drUF0Mask = tcasUF0.dataSetUF0.Tables[2].Select();
			DataRow[] drUF0Field = currentScenario.dataSetScenario.Tables[Ioption].Select("Number = " + inumber.ToString());
			// Sorted by NInterval descending so element 0 holds the highest interval; existing
			// intervals 1, 2 and 3 give the new one 4. With none, iInterval stays 1.
			DataRow[] drUF0 = currentScenario.SelectUF0s("INumber = " + inumber.ToString(), "NInterval DESC", EsquitterType);
			if(drUF0Mask.Length>0 && drUF0Field.Length > 0)
			{
				short iMaskID = Convert.ToInt16(drUF0Mask[0][0].ToString());
				string sMaskName = drUF0Mask[0][1].ToString();
				DataTable dttFields = myContainer.GetMaskIDFieldsCollection(iMaskID,(byte[])drUF0Mask[0][2]);
				
				if(dttFields.Rows.Count>0)
				{
					if (drUF0.Length > 0)
						iInterval = (short)(Convert.ToInt16(drUF0[0][15].ToString()) + 1);
											
					object[] valuesarow=currentScenario.CreateUF0(
								(short)inumber,
								EsquitterType,
								iMaskID,
								sMaskName,
								Convert.ToInt16(drUF0Mask[0][5].ToString()),
								Convert.ToInt16(drUF0Mask[0][4].ToString()),
								iStarttime,
								Convert.ToDouble(tcasUF0.dataSetUF0.Tables[0].Rows[0][8].ToString()),
								true,
								0,
								0,
								0,
								dttFields,
								drUF0Field[0].ItemArray,
								iInterval);
					
					FS = Convert.ToByte(valuesarow[4].ToString());
					DF = Convert.ToByte(valuesarow[5].ToString());
					// iInterval is reloaded from the created row so the grid shows the stored
					// value.
					iInterval = Convert.ToInt16(valuesarow[7].ToString());
					mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)(mytools.OwnModeSAA), FS, DF, valuesarow[2].ToString(), ref CA, ref Control, ref sBinMsg, ref iHdeMsg, ref sHdeMsg);

					field[1] = ((double)valuesarow[8]).ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
					field[2] = ((double)valuesarow[9]).ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
					field[3] = (Convert.ToString(valuesarow[10]).ToUpper().Contains("TRUE")?"Yes":"No");
					field[4] = Convert.ToString((Int16)valuesarow[11]);
					field[5] = Convert.ToString((Int16)valuesarow[12]);
					field[6] = Convert.ToString((Int16)valuesarow[13]);
					field[7] = Convert.ToString(iHdeMsg,16).PadLeft(6,'0').ToUpper();
					field[8] = sHdeMsg;
					field[9] = valuesarow[6].ToString();
					field[10] = FS.ToString();
					field[11] = DF.ToString();
					field[12] = iInterval.ToString();
					field[0] = Convert.ToString(valuesarow[15]);

					// Rows.Add returns the new row's index. That row is selected, and the controls
					// are loaded from the created values, not from the grid.
					irow = tcasUF0.dgdUF0.Rows.Add(field);
					tcasUF0.dgdUF0.ClearSelection();
                    if (tcasUF0.dgdUF0.Rows.Count > 0 && irow != -1)
					{
                        tcasUF0.dgdUF0.Rows[irow].Selected = true;
                        tcasUF0.dgdUF0.CurrentCell = tcasUF0.dgdUF0.Rows[irow].Cells[3];
						tcasUF0.chkEnable.Checked = Convert.ToBoolean(valuesarow[10]);
						tcasUF0.numStart.Value = Convert.ToDouble(valuesarow[8].ToString());
						tcasUF0.numStop.Value = Convert.ToDouble(valuesarow[9].ToString());
						
						tcasUF0.numRL.Value = Convert.ToDouble(valuesarow[11].ToString());
						tcasUF0.numAQ.Value = Convert.ToDouble(valuesarow[12].ToString());
						tcasUF0.numBD.Value = Convert.ToDouble(valuesarow[13].ToString());
					}
				}
			}
		}
		#endregion
    }
}
