/*
 * Turns the first row of the SDX reply grid into a 14-byte identifier, looks up its DF11 squitter
 * field definitions and builds one softkey per field while filling the matching transmit-field
 * grid rows. It also fills the double-interrogation page: the transmitter grid, the display
 * settings row and the double-interrogation table, all copied from the SDX data set. The rest
 * handles that page's load button and its mode and priority-mode combo boxes. Those handlers push
 * pulse schemas into the SDX interrogation table (ITable) row by row and ask for a bitmap redraw
 * only on the last update of each batch.
 */
using System;
using Boolean = System.Boolean;
using System.Collections;
using System.Net.NetworkInformation;
using System.Collections.Concurrent;
using System.Data;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceModel;
using System.Windows.Forms;
using Microsoft.Win32;
using NationalInstruments.UI.WindowsForms;
using DorbeVan;
using AlvaLor;
using TPGEUtilities;
using TPGEMessage;
using TPGEReedSol;
using SoltaVel;
using SYTATIX;
using CYVIDOR;
using TalsaVex;
using TrafficDisplay;
using System.Resources;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region XPDR SDX 2000
        
        /// <summary>
        /// Returns an empty list without touching the container or the grids when the reply grid
        /// has no rows. Otherwise each returned SoftKey's Control.Sender is the transmit-field grid
        /// row at the same index, so the field table and the grid rows must stay aligned by
        /// position.
        /// </summary>
        private ArrayList CreateSDXReplyFieldsDetailSoftkeys()
        {
            // Every softkey built here gets Editable = false, so these fields are display-only.
            const bool EDITABLE = false;
            Type FieldType = typeof(eFieldFormats);
            SoftKey Soft_Key;
            ArrayList aList = new ArrayList();
            DataTable dTable;
            Double initialValue = 0;
            Boolean applyFilter;
            Boolean EditField;

            if (tpgeXPDRSDX.dgdReply.Rows.Count > 0)
            {
                myContainer.SetDO260(1);
                Int32 mode = Convert.ToInt32(tpgeXPDRSDX.dgdReply.Rows[0].Cells[0].Value.ToString());
                Byte[] ICAO_Address = new Byte[14];
                // Cell 8 holds the coding id that tells GetBinFormat how to read the text in cell
                // 5 before it is turned into a bit string.
                Byte codingId = Convert.ToByte(tpgeXPDRSDX.dgdReply.Rows[0].Cells[8].Value.ToString());
                string HexValues = tpgeXPDRSDX.dgdReply.Rows[0].Cells[5].Value.ToString();
                string BinaryValue = mytools.GetBinFormat(HexValues.Trim(), codingId);
                Int32 j = 0;
                // Short bit strings are left-padded with zeros to the full 112 bits, so a 100-bit
                // result gets 12 leading zeros. A longer string is not trimmed here, but the loop
                // below reads only its first 112 characters.
                if (BinaryValue.Length < 112)
                {
                    BinaryValue = BinaryValue.PadLeft(112, '0');
                }
                // Cuts the 112 bits into 14 bytes, most significant bit first: characters 0 to 7
                // become byte 0, and characters 104 to 111 become byte 13.
                for (int i = 0; i < 112; i += 8)
                {
                    ICAO_Address[j++] = Convert.ToByte(BinaryValue.Substring(i, 8), 2);
                }
                dTable = myContainer.GetSquitterIDFieldsCollection(ICAO_Address);
                // The transmit-field grid is refreshed from the same table before the loop,
                // because the loop writes cells by row index i and expects grid row i to describe
                // field row i.
                tpgeXPDRTxReplyFields.RefreshFieldsDataTable(eOwnerFieldDetails.Squitter_DF11, dTable);
                for (int i = 0; i < dTable.Rows.Count; i++)
                {
                    // Both flags are reset for each field, and applyFilter is never set false in
                    // this method, so every built softkey is visible.
                    applyFilter = true;
                    EditField = EDITABLE;

                    Boolean Condition;
                    // Column 12 must parse as a Boolean or Convert throws. When true, the
                    // alphanumeric, hex and binary cases pick the "I" control variants and also
                    // read column 13 as a Boolean.
                    Condition = Convert.ToBoolean(dTable.Rows[i][12].ToString());   // FRUIT facility is being used

                    if (applyFilter)
                    {
                        // Column 6 holds the name of an eFieldFormats member, and its numeric
                        // value is matched against eCodingFormat values. A name that fails to
                        // parse throws, and a value with no matching case builds no softkey.
                        switch (Convert.ToByte(Enum.Parse(FieldType, dTable.Rows[i][6].ToString())))
                        {
                            // Octal-style field: unlike the other cases, its display padding is
                            // read from column 11, the same column used as Precision.
                            case (Byte)eCodingFormat.unsigned_feet:
                                Soft_Key = new SoftKey();
                                Soft_Key.Control.Name = "UCtrlOctalField";
                                Soft_Key.Name = dTable.Rows[i][1].ToString();
                                Soft_Key.Control.StartBit = Convert.ToInt16(dTable.Rows[i][4].ToString());
                                Soft_Key.Control.MaxBits = Convert.ToInt16(dTable.Rows[i][5].ToString());
                                Soft_Key.Control.DisplayFormat = dTable.Rows[i][6].ToString();
                                Soft_Key.Control.LSB = Convert.ToDouble(dTable.Rows[i][7].ToString());
                                Soft_Key.Control.InitialValue = dTable.Rows[i][2].ToString();
                                Soft_Key.Control.Unit = dTable.Rows[i][3].ToString();
                                Soft_Key.Control.Note = dTable.Rows[i][8].ToString();
                                // A new SoftKey's item list is created on demand. The two items
                                // are the raw texts of columns 9 and 10, which also feed grid
                                // columns 9 and 10.
                                if (Soft_Key.Control.Items == null) Soft_Key.Control.Items = new ArrayList();
                                Soft_Key.Control.Items.Add(dTable.Rows[i][9].ToString());
                                Soft_Key.Control.Items.Add(dTable.Rows[i][10].ToString());
                                Soft_Key.Control.Precision = dTable.Rows[i][11].ToString();
                                Soft_Key.Control.CodingID = 0;
                                Soft_Key.Control.NItems = 2;
                                Soft_Key.Control.Step = "1";
                                // Column 11 must parse as an Int16 here. Text such as "2.5" throws
                                // a FormatException and stops the whole build.
                                Soft_Key.Control.DisplayPadding = Convert.ToInt16(dTable.Rows[i][11].ToString());
                                Soft_Key.Control.Format = "numeric";
                                Soft_Key.Control.Editable = EditField;
                                Soft_Key.Control.Visible = applyFilter;
                                Soft_Key.Control.Sender = tpgeXPDRTxReplyFields.dgdTxFields.Rows[i];
                                tpgeXPDRTxReplyFields.dgdTxFields[2, i].Value = Soft_Key.Control.InitialValue;
                                tpgeXPDRTxReplyFields.dgdTxFields[9, i].Value = GetValueFormatted(Soft_Key.Control.DisplayFormat, dTable.Rows[i][9].ToString(), Soft_Key.Control.DisplayPadding);
                                // For this format, column 10 is only space-padded to
                                // DisplayPadding, while column 9 goes through GetValueFormatted.
                                tpgeXPDRTxReplyFields.dgdTxFields[10, i].Value = dTable.Rows[i][10].ToString().PadLeft(Soft_Key.Control.DisplayPadding);
                                aList.Add(Soft_Key);
                                // Every case ends with continue, so each field row goes straight
                                // to the next iteration once its softkey is added.
                                continue;
                            // Character field. Its padding is MaxBits / 4 with integer division,
                            // so a 14-bit field gets 3 and a 16-bit field gets 4.
                            case (Byte)eCodingFormat.alphanumeric:
                                Soft_Key = new SoftKey();
                                if (Condition)
                                {
                                    Soft_Key.Control.Name = "UCtrlICharField";
                                    Soft_Key.Control.RelativeBoolControl = Convert.ToBoolean(dTable.Rows[i][13].ToString());
                                }
                                else
                                    Soft_Key.Control.Name = "UCtrlCharField";
                                Soft_Key.Name = dTable.Rows[i][1].ToString();
                                Soft_Key.Control.StartBit = Convert.ToInt16(dTable.Rows[i][4].ToString());
                                Soft_Key.Control.MaxBits = Convert.ToInt16(dTable.Rows[i][5].ToString());
                                Soft_Key.Control.DisplayFormat = dTable.Rows[i][6].ToString();
                                Soft_Key.Control.LSB = Convert.ToDouble(dTable.Rows[i][7].ToString());
                                Soft_Key.Control.InitialValue = dTable.Rows[i][2].ToString();
                                Soft_Key.Control.Unit = dTable.Rows[i][3].ToString();
                                Soft_Key.Control.Note = dTable.Rows[i][8].ToString();
                                if (Soft_Key.Control.Items == null) Soft_Key.Control.Items = new ArrayList();
                                Soft_Key.Control.Items.Add(dTable.Rows[i][9].ToString());
                                Soft_Key.Control.Items.Add(dTable.Rows[i][10].ToString());
                                Soft_Key.Control.Precision = dTable.Rows[i][11].ToString();
                                Soft_Key.Control.CodingID = 0;
                                Soft_Key.Control.NItems = 2;
                                Soft_Key.Control.Step = "1";
                                Soft_Key.Control.DisplayPadding = Soft_Key.Control.MaxBits / 4;
                                Soft_Key.Control.Format = "numeric";
                                Soft_Key.Control.Editable = EditField;
                                Soft_Key.Control.Visible = applyFilter;
                                Soft_Key.Control.Sender = tpgeXPDRTxReplyFields.dgdTxFields.Rows[i];
                                tpgeXPDRTxReplyFields.dgdTxFields[2, i].Value = Soft_Key.Control.InitialValue;
                                tpgeXPDRTxReplyFields.dgdTxFields[9, i].Value = GetValueFormatted(Soft_Key.Control.DisplayFormat, dTable.Rows[i][9].ToString(), Soft_Key.Control.DisplayPadding);
                                tpgeXPDRTxReplyFields.dgdTxFields[10, i].Value = GetValueFormatted(Soft_Key.Control.DisplayFormat, dTable.Rows[i][10].ToString(), Soft_Key.Control.DisplayPadding);
                                aList.Add(Soft_Key);
                                continue;
                            case (Byte)eCodingFormat.hex_ascii:
                            case (Byte)eCodingFormat.binary:
                                Soft_Key = new SoftKey();
                                if (Condition)
                                {
                                    Soft_Key.Control.Name = "UCtrlIField";
                                    Soft_Key.Control.RelativeBoolControl = Convert.ToBoolean(dTable.Rows[i][13].ToString());
                                }
                                else
                                    Soft_Key.Control.Name = "UCtrlField";
                                Soft_Key.Name = dTable.Rows[i][1].ToString();
                                Soft_Key.Control.StartBit = Convert.ToInt16(dTable.Rows[i][4].ToString());
                                Soft_Key.Control.MaxBits = Convert.ToInt16(dTable.Rows[i][5].ToString());
                                Soft_Key.Control.DisplayFormat = dTable.Rows[i][6].ToString();
                                Soft_Key.Control.LSB = Convert.ToDouble(dTable.Rows[i][7].ToString());
                                initialValue = mytools.FieldValue(dTable.Rows[i][2].ToString(), dTable.Rows[i][6].ToString());
                                Soft_Key.Control.InitialValue = mytools.FieldFormat(initialValue, dTable.Rows[i][6].ToString(), dTable.Rows[i][11].ToString());
                                Soft_Key.Control.Unit = dTable.Rows[i][3].ToString();
                                Soft_Key.Control.Note = dTable.Rows[i][8].ToString();
                                if (Soft_Key.Control.Items == null) Soft_Key.Control.Items = new ArrayList();
                                Soft_Key.Control.Items.Add(dTable.Rows[i][9].ToString());
                                Soft_Key.Control.Items.Add(dTable.Rows[i][10].ToString());
                                Soft_Key.Control.Precision = dTable.Rows[i][11].ToString();
                                Soft_Key.Control.CodingID = 0;
                                Soft_Key.Control.NItems = 2;
                                Soft_Key.Control.Step = "1";
                                // Here the padding rounds up, so a 14-bit field gets ceil(3.5) = 4
                                // digits and a 16-bit field still gets 4.
                                Soft_Key.Control.DisplayPadding = (int)(Math.Ceiling((double)Soft_Key.Control.MaxBits / 4));
                                Soft_Key.Control.Format = "numeric";
                                Soft_Key.Control.Editable = EditField;
                                Soft_Key.Control.Visible = applyFilter;
                                Soft_Key.Control.Sender = tpgeXPDRTxReplyFields.dgdTxFields.Rows[i];
                                tpgeXPDRTxReplyFields.dgdTxFields[2, i].Value = dTable.Rows[i][2].ToString();
                                tpgeXPDRTxReplyFields.dgdTxFields[9, i].Value = GetValueFormatted(Soft_Key.Control.DisplayFormat, dTable.Rows[i][9].ToString(), Soft_Key.Control.DisplayPadding);
                                tpgeXPDRTxReplyFields.dgdTxFields[10, i].Value = GetValueFormatted(Soft_Key.Control.DisplayFormat, dTable.Rows[i][10].ToString(), Soft_Key.Control.DisplayPadding);
                                aList.Add(Soft_Key);
                                continue;
                            // List-backed field: column 14 gives the coding id, and
                            // GetListOFAttributtes fills Items and ItemsValue for it before the
                            // control type is chosen.
                            case (Byte)eCodingFormat.normal_text:
                                Soft_Key = new SoftKey();
                                Soft_Key.Name = dTable.Rows[i][1].ToString();
                                Soft_Key.Control.CodingID = Convert.ToInt16(dTable.Rows[i][14].ToString());
                                if (Soft_Key.Control.Items == null) Soft_Key.Control.Items = new ArrayList();
                                if (Soft_Key.Control.ItemsValue == null) Soft_Key.Control.ItemsValue = new ArrayList();
                                myContainer.GetListOFAttributtes(Soft_Key.Control.CodingID, 0, ref Soft_Key.Control.Items, ref Soft_Key.Control.ItemsValue);
                                Soft_Key.Control.MaxBits = Convert.ToInt16(dTable.Rows[i][5].ToString());
                                Soft_Key.Control.Step = "1";
                                Soft_Key.Control.DisplayFormat = "D";
                                Soft_Key.Control.DisplayPadding = Soft_Key.Control.MaxBits / 4;
                                // The field becomes a discrete text list when IsStrictlyList
                                // accepts the item count for the bit width, or when the coding id
                                // is one of the five listed values. Every other list field becomes
                                // a numeric discrete control.
                                if (mytools.IsStrictlyList(Soft_Key.Control.Items.Count, Soft_Key.Control.MaxBits) ||
                                    Soft_Key.Control.CodingID == 103 ||
                                    Soft_Key.Control.CodingID == 104 ||
                                    Soft_Key.Control.CodingID == 32 ||
                                    Soft_Key.Control.CodingID == 33 ||
                                    Soft_Key.Control.CodingID == 34)
                                {
                                    Soft_Key.Control.Name = "UCtrlDiscreteText";
                                    Soft_Key.Control.Format = "discrete";
                                    // In the discrete text form, the initial selection comes from
                                    // column 8, the same column that later becomes Note.
                                    Soft_Key.Control.InitialValue = dTable.Rows[i][8].ToString();
                                    tpgeXPDRTxReplyFields.dgdTxFields[2, i].Value = dTable.Rows[i][2].ToString();
                                    tpgeXPDRTxReplyFields.dgdTxFields[9, i].Value = GetValueFormatted(Soft_Key.Control.DisplayFormat, dTable.Rows[i][9].ToString(), Soft_Key.Control.DisplayPadding);
                                    tpgeXPDRTxReplyFields.dgdTxFields[10, i].Value = GetValueFormatted(Soft_Key.Control.DisplayFormat, dTable.Rows[i][10].ToString(), Soft_Key.Control.DisplayPadding);
                                }
                                else
                                {
                                    Soft_Key.Control.Name = "UCtrlDiscreteNumeric";
                                    // Three entries are appended after the looked-up attributes:
                                    // the field name, then the column 9 and column 10 texts. That
                                    // is why grid columns 9 and 10 take the last two items just
                                    // below.
                                    Soft_Key.Control.Items.Add(Soft_Key.Name);
                                    Soft_Key.Control.Items.Add(dTable.Rows[i][9].ToString());
                                    Soft_Key.Control.Items.Add(dTable.Rows[i][10].ToString());
                                    Soft_Key.Control.Step = "1";
                                    tpgeXPDRTxReplyFields.dgdTxFields[9, i].Value = Soft_Key.Control.Items[Soft_Key.Control.Items.Count - 2];
                                    tpgeXPDRTxReplyFields.dgdTxFields[10, i].Value = Soft_Key.Control.Items[Soft_Key.Control.Items.Count - 1];
                                    Soft_Key.Control.DisplayPadding = Soft_Key.Control.MaxBits / 4;
                                    Soft_Key.Control.Format = "numericdiscrete";
                                    Soft_Key.Control.InitialValue = dTable.Rows[i][2].ToString();
                                    // Three cases for column 8. If it is empty or numeric,
                                    // DInitialValue falls back to the field name and grid column 8
                                    // is blanked. If it is non-numeric text, that text becomes
                                    // DInitialValue and is shown in grid column 8.
                                    if (dTable.Rows[i][8].ToString().Length > 0)
                                    {
                                        // initialValue is used here only as the out target of
                                        // TryParse, and its parsed number is not used afterwards.
                                        if (Double.TryParse(dTable.Rows[i][8].ToString(), out initialValue))
                                        {
                                            Soft_Key.Control.DInitialValue = Soft_Key.Name;
                                            tpgeXPDRTxReplyFields.dgdTxFields[2, i].Value = Soft_Key.Control.InitialValue;
                                            tpgeXPDRTxReplyFields.dgdTxFields[8, i].Value = "";
                                        }
                                        else
                                        {
                                            Soft_Key.Control.DInitialValue = dTable.Rows[i][8].ToString();
                                            tpgeXPDRTxReplyFields.dgdTxFields[2, i].Value = Soft_Key.Control.InitialValue;
                                            tpgeXPDRTxReplyFields.dgdTxFields[8, i].Value = Soft_Key.Control.DInitialValue;
                                        }
                                    }
                                    else
                                    {
                                        Soft_Key.Control.DInitialValue = Soft_Key.Name;
                                        tpgeXPDRTxReplyFields.dgdTxFields[2, i].Value = Soft_Key.Control.InitialValue;
                                        tpgeXPDRTxReplyFields.dgdTxFields[8, i].Value = "";
                                    }
                                }
                                // NItems is counted after any appends, so in the numeric discrete
                                // form it includes the three extra entries.
                                Soft_Key.Control.NItems = Soft_Key.Control.Items.Count;
                                Soft_Key.Control.StartBit = Convert.ToInt16(dTable.Rows[i][4].ToString());
                                Soft_Key.Control.Precision = dTable.Rows[i][11].ToString();
                                Soft_Key.Control.LSB = Convert.ToDouble(dTable.Rows[i][7].ToString());
                                Soft_Key.Control.Unit = dTable.Rows[i][3].ToString();
                                Soft_Key.Control.Note = dTable.Rows[i][8].ToString();
                                Soft_Key.Control.Editable = EditField;
                                Soft_Key.Control.Visible = applyFilter;
                                Soft_Key.Control.Sender = tpgeXPDRTxReplyFields.dgdTxFields.Rows[i];
                                aList.Add(Soft_Key);
                                continue;
                            // BCD fields use a plain text box with display format "S", a step of
                            // 32 and a padding of MaxBits / 4.
                            case (Byte)eCodingFormat.bcd:
                                Soft_Key = new SoftKey();
                                Soft_Key.Name = dTable.Rows[i][1].ToString();
                                Soft_Key.Control.Name = "UCtrlTextBox";
                                Soft_Key.Control.CodingID = Convert.ToInt16(dTable.Rows[i][14].ToString());
                                Soft_Key.Control.DisplayFormat = "S";
                                Soft_Key.Control.Step = "32";
                                Soft_Key.Control.MaxBits = Convert.ToInt16(dTable.Rows[i][5].ToString());
                                Soft_Key.Control.DisplayPadding = Soft_Key.Control.MaxBits / 4;
                                Soft_Key.Control.InitialValue = dTable.Rows[i][2].ToString();
                                Soft_Key.Control.StartBit = Convert.ToInt16(dTable.Rows[i][4].ToString());
                                Soft_Key.Control.Precision = dTable.Rows[i][11].ToString();
                                Soft_Key.Control.LSB = Convert.ToDouble(dTable.Rows[i][7].ToString());
                                Soft_Key.Control.Unit = dTable.Rows[i][3].ToString();
                                Soft_Key.Control.Note = dTable.Rows[i][8].ToString();
                                Soft_Key.Control.Editable = EditField;
                                Soft_Key.Control.Visible = applyFilter;
                                Soft_Key.Control.Sender = tpgeXPDRTxReplyFields.dgdTxFields.Rows[i];
                                tpgeXPDRTxReplyFields.dgdTxFields[2, i].Value = dTable.Rows[i][2].ToString();
                                tpgeXPDRTxReplyFields.dgdTxFields[9, i].Value = GetValueFormatted(Soft_Key.Control.DisplayFormat, dTable.Rows[i][9].ToString(), Soft_Key.Control.DisplayPadding);
                                tpgeXPDRTxReplyFields.dgdTxFields[10, i].Value = GetValueFormatted(Soft_Key.Control.DisplayFormat, dTable.Rows[i][10].ToString(), Soft_Key.Control.DisplayPadding);
                                aList.Add(Soft_Key);
                                continue;
                            // Formats with no case are skipped: no softkey is built and the grid
                            // row keeps its refreshed values.
                            default:
                                continue;
                        }
                    }
                    tpgeXPDRTxReplyFields.dgdTxFields.Rows[i].Visible = applyFilter;
                }
                // Clears any selection left on the transmit-field grid after the cells were
                // written.
                tpgeXPDRTxReplyFields.dgdTxFields.ClearSelection();
            }
            
            return aList;
        }
        #endregion
        /// <summary>
        /// Rebuilds the double-interrogation page from the SDX data set in three steps: the
        /// transmitter grid from the Interrogators sheet, the Display table row from general
        /// parameters, and the DoubleInterr table from the ADS-B aircraft sheet.
        /// </summary>
        private void PopulateDBLInterrGrid()
        {
            DataRow[] resultado;
            Boolean booleanOpt = false;
            Byte mymode = 0;
            // One array is reused for every grid row. Indices go up to 40, so the transmitter grid
            // needs at least 41 columns or the fill throws IndexOutOfRangeException.
            String[] content = new String[tpgeXPDRDBLInterr.dgdTransmitter.Columns.Count];       
            // The wait cursor stays until the last line, where it goes back to a hand or the
            // default cursor.
            this.Cursor = Cursors.WaitCursor; 
            resultado = tpgeXPDRSDX.dataSetSDX.Tables[(int)eSheetRecords.Interrogators].Select();
            // With no interrogator rows, the transmitter grid is left as it was, not cleared.
            if (resultado.Length > 0)
            {
                tpgeXPDRDBLInterr.dgdTransmitter.Rows.Clear();
                for (int i = 0; i < resultado.Length; i++)
                {
                    content[0] = resultado[i][0].ToString();
                    content[1] = resultado[i][1].ToString();
                    content[2] = resultado[i][2].ToString();
                    content[3] = resultado[i][3].ToString();
                    // When Ready25ByEProcessor[1] is set, column 4 must hold a boxed Double and is
                    // shown with one decimal using invariant culture, for example 12.345 becomes
                    // "12.3". Otherwise it is shown as stored.
                    content[4] = (Ready25ByEProcessor[1] == true) ? ((Double)(resultado[i][4])).ToString("F1", System.Globalization.CultureInfo.InvariantCulture) : resultado[i][4].ToString();
                    // Column 41 is cast directly, so it must hold a Double. 3.14159 becomes
                    // "3.14".
                    content[5] = ((Double)(resultado[i][41])).ToString("F2", System.Globalization.CultureInfo.InvariantCulture);
                    mymode = mytools.GetXPDRInterrogationType(content[0]);
                    // The on/off option applies only to Mode A, Mode 3/A, Mode 5 and all-call.
                    // Text that does not parse as a Boolean shows "Off", and any other mode shows
                    // "N/A".
                    content[6] = ((mymode == (Byte)eMode.ModeA) || (mymode == (Byte)eMode.Mode3A) || (mymode == (Byte)eMode.Mode5) || (mymode == (Byte)eMode.AllModeCall)) ?
                                 ((Boolean.TryParse(resultado[i][5].ToString(), out booleanOpt)) ? (booleanOpt ? "On" : "Off") : "Off") : "N/A";

                    // Column 6 is shown with three decimals only for Mode 5 rows, while column 7
                    // is always shown with three decimals.
                    content[7] = (mymode == (Byte)eMode.Mode5) ? Convert.ToDouble(resultado[i][6]).ToString("F3", System.Globalization.CultureInfo.InvariantCulture) : "N/A";
                    content[8] = (Convert.ToDouble(resultado[i][7])).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
                    content[9] = resultado[i][8].ToString();
                    content[10] = resultado[i][9].ToString();
                    content[11] = resultado[i][10].ToString();
                    content[12] = resultado[i][11].ToString();
                    // From here the mapping is not one to one. Source column 12 is skipped, and
                    // grid columns 16 and 35 to 40 take source columns 37, 36, 40, 34, 35, 42 and
                    // 43.
                    content[13] = resultado[i][13].ToString();
                    content[14] = resultado[i][14].ToString();
                    content[15] = resultado[i][15].ToString();
                    content[16] = resultado[i][37].ToString();
                    content[17] = resultado[i][16].ToString();
                    content[18] = resultado[i][17].ToString();
                    content[19] = resultado[i][18].ToString();
                    content[20] = resultado[i][19].ToString();
                    content[21] = resultado[i][20].ToString();
                    content[22] = resultado[i][21].ToString();
                    content[23] = resultado[i][22].ToString();
                    content[24] = resultado[i][23].ToString();
                    content[25] = resultado[i][24].ToString();
                    content[26] = resultado[i][25].ToString();
                    content[27] = resultado[i][26].ToString();
                    content[28] = resultado[i][27].ToString();
                    content[29] = resultado[i][28].ToString();
                    content[30] = resultado[i][29].ToString();
                    content[31] = resultado[i][30].ToString();
                    content[32] = resultado[i][31].ToString();
                    content[33] = resultado[i][32].ToString();
                    content[34] = resultado[i][33].ToString();
                    content[35] = resultado[i][36].ToString();
                    content[36] = resultado[i][40].ToString();
                    content[37] = resultado[i][34].ToString();
                    content[38] = resultado[i][35].ToString();
                    content[39] = resultado[i][42].ToString();
                    content[40] = resultado[i][43].ToString();
                    tpgeXPDRDBLInterr.dgdTransmitter.Rows.Add(content);
                }
                tpgeXPDRDBLInterr.dgdTransmitter.ClearSelection();
                // The first row is selected and made current so that SetVisibleControlsByMode
                // shows the controls for that row's mode.
                if (tpgeXPDRDBLInterr.dgdTransmitter.Rows.Count > 0)
                {
                    tpgeXPDRDBLInterr.dgdTransmitter.Rows[0].Selected = true;
                    tpgeXPDRDBLInterr.dgdTransmitter.CurrentCell = tpgeXPDRDBLInterr.dgdTransmitter.Rows[0].Cells[0];
                    tpgeXPDRDBLInterr.SetVisibleControlsByMode(mytools.GetXPDRInterrogationType(tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.Mode, tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index].Value.ToString()));
                }
            }
            // Display table row 0 must already exist. It is written even when there are no
            // interrogator rows.
            DataRow currentRow = tpgeXPDRDBLInterr.dataSetDblInterr.Tables[(int)eXPDRDBLInterrDataSetTables.Display].Rows[0];
            // The six general-parameter values (columns 64, 65, 66, 62, 63 and 78) are set inside
            // one BeginEdit/EndEdit pair, so the row is committed as a single edit.
            currentRow.BeginEdit();
            currentRow[(int)eXPDRDBLInterrDisplayTableCols.DoubleSpacing] = tpgeXPDRSDX.dataSetSDX.Tables[(int)eSheetRecords.GeneralsParameters].Rows[0][64];
            currentRow[(int)eXPDRDBLInterrDisplayTableCols.Interlaced] = tpgeXPDRSDX.dataSetSDX.Tables[(int)eSheetRecords.GeneralsParameters].Rows[0][65];
            currentRow[(int)eXPDRDBLInterrDisplayTableCols.IRatio] = tpgeXPDRSDX.dataSetSDX.Tables[(int)eSheetRecords.GeneralsParameters].Rows[0][66];
            currentRow[(int)eXPDRDBLInterrDisplayTableCols.CableLoss] = tpgeXPDRSDX.dataSetSDX.Tables[(int)eSheetRecords.GeneralsParameters].Rows[0][62];
            currentRow[(int)eXPDRDBLInterrDisplayTableCols.CableLossBot] = tpgeXPDRSDX.dataSetSDX.Tables[(int)eSheetRecords.GeneralsParameters].Rows[0][63];
            currentRow[(int)eXPDRDBLInterrDisplayTableCols.PMode] = tpgeXPDRSDX.dataSetSDX.Tables[(int)eSheetRecords.GeneralsParameters].Rows[0][78];
            currentRow.EndEdit();
            tpgeXPDRDBLInterr.dataSetDblInterr.Tables[(int)eSheetRecords.DoubleInterr].Rows.Clear();
            // The empty filter takes all aircraft rows, sorted by TopBot and then RowIndex, so the
            // rebuilt table follows that order.
            resultado = tpgeXPDRSDX.dataSetSDX.Tables[(int)eSheetRecords.ADSBAircraft].Select("", "TopBot ASC, RowIndex ASC");
            foreach(DataRow row in resultado)
            {
                DataRow aux = tpgeXPDRDBLInterr.dataSetDblInterr.Tables[(int)eSheetRecords.DoubleInterr].NewRow();
                // Target column 0 takes source column 23. Most other target columns k take source
                // column k-1, and target columns 5, 9, 15 and 19 are never set and keep their
                // new-row defaults.
                aux[0] = row[23];
                aux[1] = row[0];
                aux[2] = row[1];
                aux[3] = row[2];
                aux[4] = row[3];
                aux[6] = row[5];
                aux[7] = row[6];
                aux[8] = row[7];
                aux[20] = row[19];  
                aux[21] = row[20];
                aux[22] = row[21];
                aux[16] = row[15];
                aux[17] = row[16];
                aux[18] = row[17];
                aux[10] = row[9];
                aux[11] = row[10];
                aux[12] = row[11];
                aux[13] = row[12];
                aux[14] = row[13];
                tpgeXPDRDBLInterr.dataSetDblInterr.Tables[(int)eSheetRecords.DoubleInterr].Rows.Add(aux);
            }
            this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
        }
        /// <summary>
        /// Fired when the load button's text changes. Only text containing "Loading" opens the CSV
        /// file dialog for the double-interrogation test.
        /// </summary>
        private void HandleEventXPDRDBLInterrLoadOnTextChanged(object sender, EventArgs e)
        {
            Button autoLoadCondition = (Button)sender;
            try
            {
                if(autoLoadCondition.Text.ToString().Contains("Loading"))
                {
                    ExplorerStyleViewer_Open(sender, "Open File", eLoadSaveActions.LoadXPDRDBLTest, ".CSV");
	                // Putting the text back to "Load" fires this handler again, but "Load" does
	                // not contain "Loading", so the handler does nothing the second time.
	                autoLoadCondition.Text = "Load";
                    // Column 5 of row 0 in the current data set mirrors the button caption and is
                    // kept in step with it.
                    currentDataSet.Tables[0].Rows[0][5] = "Load";
	            }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                // On any failure the caption and the data set value are still reset to "Load", so
                // the button does not stay in its loading state.
                autoLoadCondition.Text = "Load";
                currentDataSet.Tables[0].Rows[0][5] = "Load";
            }
        }
        /// <summary>
        /// Pushes one grid row's pulse schema into ITable for the given field. A dual-interrogation
        /// row owns two ITable entries, told apart by their Mode.
        /// </summary>
        private void DBLInterr_UpdatePulseSchema(Int32 index, eXPDRSDXEditableFields field, bool dobitmap)
        {
            if (mytools.GetXPDRInterrogationType(tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.Mode, index].Value.ToString()) == (byte)eMode.DualInterr)
            {
                // The first half is written with no bitmap redraw and the second with the caller's
                // flag, so a dual row is redrawn at most once, after both halves are updated.
                tpgeXPDRSDX.UpdateITable(tpgeXPDRSDX.ITable.FindIndex(it => it.RowIndex == index && it.Mode ==  (byte)eIModes.DualInterr1), field, false,
                                            tpgeXPDRDBLInterr.GetSingleInterrSchema(index, (byte)eIModes.DualInterr1));
                tpgeXPDRSDX.UpdateITable(tpgeXPDRSDX.ITable.FindIndex(it => it.RowIndex == index && it.Mode ==  (byte)eIModes.DualInterr2), field, dobitmap,
                                            tpgeXPDRDBLInterr.GetSingleInterrSchema(index, (byte)eIModes.DualInterr2));
            }
            else
            {
                // A single-mode row is looked up only by RowIndex, so the first ITable entry with
                // that index is the one updated.
                tpgeXPDRSDX.UpdateITable(tpgeXPDRSDX.ITable.FindIndex(it => it.RowIndex == index), field, dobitmap,
                                            tpgeXPDRDBLInterr.GetSingleInterrSchema(index));
            }
        }
        /// <summary>
        /// Mode combo handler: it rebuilds every ITable entry's mode and schema, then either jumps
        /// to the double-interrogation page or finishes the pending refresh action.
        /// </summary>
        private void HandleEventXPDRDBLInterrModeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox Ctrl = (ComboBox)sender;
            // The tag is comma-separated: item 1 is the grid row index and item 2 is the field
            // name. Item 0 is not read here.
            String[] Tag = Ctrl.Tag.ToString().Split(new char[] { ',' });
            // The index goes through Int16, so a value outside the Int16 range throws
            // OverflowException.
            Int32 rowi = Convert.ToInt16(Tag[1]);
            String currField = Tag[2];
            // Changes made while the page is loading, or from a control whose tag has a negative
            // row or an empty field name, are ignored.
            if (rowi >= 0 && currField.Length > 0 && !tpgeXPDRDBLInterr.LoadingPage)
            {
                // ITable must already hold entries, no row change may be in progress, and the
                // current row's mode cell must have a value.
                if ((tpgeXPDRSDX.ITable.Count > 0) && !tpgeXPDRDBLInterr.changingRow && (tpgeXPDRDBLInterr.dgdTransmitter.Rows.Count > 0) && (tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow != null) &&
                    (tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.Mode, tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index].Value != null))
                {
                    // The mode is refreshed on all entries first, so the schemas pushed in the
                    // loop are stored against up-to-date modes.
                    tpgeXPDRSDX.UpdateITable(mytools.ForEachElement, eXPDRSDXEditableFields.Mode, false, null);
                    foreach (DataGridViewRow row in tpgeXPDRDBLInterr.dgdTransmitter.Rows)
                    {
                        // A dual-interrogation row pushes two schemas, one per half, while every
                        // other row pushes one. None of them asks for a bitmap.
                        if (mytools.GetXPDRInterrogationType(row.Cells[0].Value.ToString()) == (byte)eMode.DualInterr)
                        {
                            tpgeXPDRSDX.UpdateITable(mytools.ForEachElement, eXPDRSDXEditableFields.DblModeA, false, tpgeXPDRDBLInterr.GetSingleInterrSchema(row.Index, (byte)eIModes.DualInterr1));
                            tpgeXPDRSDX.UpdateITable(mytools.ForEachElement, eXPDRSDXEditableFields.DblModeA, false, tpgeXPDRDBLInterr.GetSingleInterrSchema(row.Index, (byte)eIModes.DualInterr2));
                        }
                        else
                        {
                            tpgeXPDRSDX.UpdateITable(mytools.ForEachElement, eXPDRSDXEditableFields.DblModeA, false, tpgeXPDRDBLInterr.GetSingleInterrSchema(row.Index));
                        }
                    }
                    // A single bitmap redraw is requested only after every row has been pushed.
                    tpgeXPDRSDX.UpdateITable(mytools.ForEachElement, eXPDRSDXEditableFields.PulsesPopulated, true, null);
                }

                // When the mode changes away from dual interrogation while the definition menu is
                // open, the page switches to the double-interrogation menu and returns early. In
                // that case the pending action event is not reset.
                if (collectionMenus[currentMenu].ToString().Contains("Interrogation Definition Menu") &&
                    Ctrl.SelectedIndex != (Int16)eInterrogationType.DualInterrogation)
                {
                    GoToPageName("Double Interrogation Menu");
                    return;
                }
                // A remotely triggered change refreshes the split button options on the pages at
                // once. A local change only sets AuthorizedRefreshPages.
                switch (tpgeXPDRDBLInterr.actionEvent)
                {
                    case eActionEvent.Remote:
                        RefreshSplitCollectionButtonOptionsInPages(true);
                        break;
                    case eActionEvent.Local:
                        AuthorizedRefreshPages = true;
                        break;
                    default:
                        break;
                }
                // The action event goes back to Idle after each handled change.
                tpgeXPDRDBLInterr.actionEvent = eActionEvent.Idle;
            }
        }
        /// <summary>
        /// Priority-mode combo handler: it reprograms the generator power from the first two grid
        /// rows, then pushes the power-related pulse schemas into ITable.
        /// </summary>
        private void HandleEventXPDRDBLInterrPModeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox Ctrl = (ComboBox)sender;
            String[] Tag = Ctrl.Tag.ToString().Split(new char[] { ',' });
            Int32 rowi = Convert.ToInt16(Tag[1]);
            String currField = Tag[2];
            Double auxPower = 0;
            if (rowi >= 0 && currField.Length > 0 && !tpgeXPDRDBLInterr.LoadingPage)
            {
                // The power setup needs both a top row (0) and a bottom row (1) in the grid.
                if (tpgeXPDRDBLInterr.dgdTransmitter.Rows.Count >= 2)
                {
                    tpgeXPDRSDX.SetPowerRange(1/*Modo 24BPS*/, Ctrl.SelectedIndex);
                    // The six-slot power array carries real levels only in slot 1 (top row) and
                    // slot 3 (bottom row). A power cell that does not parse falls back to the
                    // minimum of the numPower range, and the other slots get IgnoredPowerLevel.
                    SetXPDRGensPower(new Double[] { mytools.IgnoredPowerLevel, ((Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.Power, 0].Value.ToString(), out auxPower)) ? auxPower : tpgeXPDRDBLInterr.numPower.Range.Minimum),
                                                    mytools.IgnoredPowerLevel, ((Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.Power, 1].Value.ToString(), out auxPower)) ? auxPower : tpgeXPDRDBLInterr.numPower.Range.Minimum),
                                                    mytools.IgnoredPowerLevel, mytools.IgnoredPowerLevel}, Ctrl.SelectedIndex);
                    // The interference power follows the top row only when the priority has just
                    // moved to it.
                    if (tpgeXPDRDBLInterr.TopRowChanged)
                        tpgeXPDRSDX.SetInterferencePower((Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.Power, 0].Value.ToString(), out auxPower)) ? auxPower : tpgeXPDRDBLInterr.numPower.Range.Minimum);
                    tpgeXPDRDBLInterr.SetPowerDevRange(0/*Fila Superior*/, (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.Power, 0].Value.ToString(), out auxPower)) ? auxPower : tpgeXPDRDBLInterr.numPower.Range.Minimum);
                    tpgeXPDRDBLInterr.SetPowerDevRange(1/*Fila Inferior*/, (Double.TryParse(tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.Power, 1].Value.ToString(), out auxPower)) ? auxPower : tpgeXPDRDBLInterr.numPower.Range.Minimum);
                }
                if ((tpgeXPDRSDX.ITable.Count > 0) && !tpgeXPDRDBLInterr.changingRow && (tpgeXPDRDBLInterr.dgdTransmitter.Rows.Count > 0) && (tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow != null) &&
                    (tpgeXPDRDBLInterr.dgdTransmitter[(int)eXPDRDBLInterrGridCols.Power, tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index].Value != null))
                {
                    // Rows 0 and 1 both get their PowerP2 schema updated without a redraw.
                    DBLInterr_UpdatePulseSchema(0, eXPDRSDXEditableFields.PowerP2, false);   //SOFTKEY IN ROW 0 HAS PriorityPower
                    if (tpgeXPDRDBLInterr.dgdTransmitter.Rows.Count > 1)
                        DBLInterr_UpdatePulseSchema(1, eXPDRSDXEditableFields.PowerP2, false);   //SOFTKEY IN ROW 1 HAS PriorityPower  
                    // When the top row has just become the priority row, its interference-transmit
                    // schema is also pushed.
                    if (tpgeXPDRDBLInterr.TopRowChanged)  //IF PRIORITY POWER CHANGES FROM ROW 1 TO ROW 0, ADD INTERFERENCE TRANSMIT CONTROL
                        DBLInterr_UpdatePulseSchema(0, eXPDRSDXEditableFields.InterferenceTransmit, false);  
                    // The final update on the current row is the only one that asks for a bitmap
                    // redraw.
                    DBLInterr_UpdatePulseSchema(tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index, eXPDRSDXEditableFields.PulsesPopulated, true);
                    // TopRowChanged is cleared only after both blocks above have read it. If this
                    // block is skipped, the flag stays set for the next change.
                    tpgeXPDRDBLInterr.TopRowChanged = false;
                }
                // Like the mode handler, this one leaves the page's action event Idle.
                tpgeXPDRDBLInterr.actionEvent = eActionEvent.Idle;
            }
        }
    }
}
