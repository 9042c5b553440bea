/*
 * Turns a ground-interrogation frame into editable field softkeys and writes edited fields back
 * into the frame. A double-click on the interrogation grid acts as a click on the mask-fields
 * button. CreateIFrameFieldsDetailSoftkeys reads the current row's hex frame (column 5), bit
 * length (column 7) and mask id (column 8) and builds a 14-byte message. It has myContainer decode
 * that message into a field table, loads the table into the details grid and makes one SoftKey per
 * visible field. UpdateGndInterrogationMA goes the other way: it hands the edited details table
 * back to myContainer, re-encodes it and stores the result in the same column 5.
 */
using System;
using System.Data;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Collections;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// A double-click on any cell does what a click on cmdMAFields does. The null check covers
        /// the case where the interrogation page has not been created.
        /// </summary>
        private void HandleEventGridGndIOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        { 
            if (tcasGndInterrogation != null)            
                HandleOnClickOnButtonOptionEvent(tcasGndInterrogation.cmdMAFields, new EventArgs());
        }

        /// <summary>
        /// Single clicks on the grid take no action.
        /// </summary>
        private void HandleEventGridGndIOnCellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Returns an ArrayList of SoftKey objects, one for each visible decoded field whose format
        /// is handled by the switch. The list is empty when the interrogation grid has no current
        /// row. As a side effect it refills tcasGndIFrameDetails.dgdTxFields, writes display values
        /// into its cells and hides the rows of invisible fields.
        /// </summary>
        private System.Collections.ArrayList CreateIFrameFieldsDetailSoftkeys()
        {
            Type fieldtypes = typeof(TPGEUtilities.eFieldFormats);
            SoftKey SKey;
            System.Collections.ArrayList SoftKeys = new System.Collections.ArrayList();
            // The message buffer is 14 bytes, or 112 bits. The binary string built below is cut
            // into exactly this many 8-bit pieces.
            byte[] mamessage = new byte[14];
            DataTable DEcodeMA;
            bool bEditable, bVisible, RelativeBool;
            bool bFormatInt = false;
            int nRange = 0;
            double initialVal = 0.0;            

            if (tcasGndInterrogation.dgdGndInterrogation.CurrentRow != null)
            {
                myContainer.SetDO260(1);
                // Columns 7, 6 and 5 of the current row hold the bit length, the extension value
                // and the frame as hex text. Convert.ToByte throws if the text is not a number
                // from 0 to 255.
                byte bitlong = Convert.ToByte(tcasGndInterrogation.dgdGndInterrogation[7, tcasGndInterrogation.dgdGndInterrogation.CurrentRow.Index].Value.ToString());
                byte STypeExt = Convert.ToByte(tcasGndInterrogation.dgdGndInterrogation[6, tcasGndInterrogation.dgdGndInterrogation.CurrentRow.Index].Value.ToString());
                string hexaformat = tcasGndInterrogation.dgdGndInterrogation[5, tcasGndInterrogation.dgdGndInterrogation.CurrentRow.Index].Value.ToString();
                // The result must be a string of '0' and '1' characters, because the loop below
                // parses it in base 2.
                string stemp = mytools.GetBinFormat(hexaformat, bitlong);
                int ind = 0;
                // A shorter frame is right-aligned in the buffer. For example, a 56-bit frame pads
                // to 56 zeros followed by its bits, so bytes 0 to 6 are zero and the frame fills
                // bytes 7 to 13. A string longer than 112 characters is not trimmed, so only its
                // first 112 characters are used.
                if (stemp.Length < 112) stemp = stemp.PadLeft(112, '0'); // 112 = 14 * 8
                // Runs 14 times (i = 0, 8, ..., 104), filling mamessage[0] to mamessage[13] in
                // order.
                for (int i = 0; i < 112; i = i + 8)
                {
                        mamessage[ind++] = Convert.ToByte(stemp.Substring(i, 8), 2);
                }

                // Convert.ToInt16 throws if the mask id text is not numeric or falls outside the
                // short range.
                int maskid = Convert.ToInt16(tcasGndInterrogation.dgdGndInterrogation[8, tcasGndInterrogation.dgdGndInterrogation.CurrentRow.Index].Value.ToString());

                // The decoded table has one row per field. The columns used below are: 1 name, 2
                // value, 3 unit, 4 start bit, 5 bit count, 6 format name, 7 LSB, 8 note, 9 and 10
                // the two range items, 11 precision, 12 coding id, 13 editable, 14 visible, 15
                // relative flag and 16 relative control value.
                DEcodeMA = myContainer.GetMaskIDFieldsCollection(maskid, mamessage);
 
                // The loop below addresses dgdTxFields row i with the same index as DEcodeMA row
                // i. So this refresh must come first, and the grid rows must follow the table's
                // row order.
                tcasGndIFrameDetails.RefreshFieldsDataTable(eOwnerFieldDetails.tCAS_GND_I, DEcodeMA);
                for (int i = 0; i < DEcodeMA.Rows.Count; i++)
                {
                    // Convert.ToBoolean accepts only "True" or "False" text (in any letter case);
                    // anything else throws FormatException.
                    bVisible = Convert.ToBoolean(DEcodeMA.Rows[i][14].ToString());
                    bEditable = Convert.ToBoolean(DEcodeMA.Rows[i][13].ToString());
                    RelativeBool = Convert.ToBoolean(DEcodeMA.Rows[i][15].ToString());
                    // Invisible fields get no SoftKey, so positions in SoftKeys stop matching grid
                    // row numbers once a field is hidden. Each SoftKey keeps its grid row in
                    // Control.Sender instead.
                    if (bVisible)
                    {
                        // The format name in column 6 is parsed as a TPGEUtilities.eFieldFormats
                        // member, and its numeric value picks the case. Values other than 0, 1, 2,
                        // 3 and 5 produce no SoftKey and leave the grid row visible.
                        switch (Convert.ToByte(Enum.Parse(fieldtypes, DEcodeMA.Rows[i][6].ToString())))
                        {
                            case 2:// Octal Field
                                SKey = new SoftKey();
                                SKey.Control.Name = "UCtrlOctalField";
                                SKey.Name = DEcodeMA.Rows[i][1].ToString();
                                SKey.Control.StartBit = Convert.ToInt16(DEcodeMA.Rows[i][4].ToString());
                                SKey.Control.MaxBits = Convert.ToInt16(DEcodeMA.Rows[i][5].ToString());
                                SKey.Control.DisplayFormat = DEcodeMA.Rows[i][6].ToString();
                                SKey.Control.LSB = Convert.ToDouble(DEcodeMA.Rows[i][7].ToString());
                                SKey.Control.InitialValue = DEcodeMA.Rows[i][2].ToString();
                                SKey.Control.Unit = DEcodeMA.Rows[i][3].ToString();
                                SKey.Control.Note = DEcodeMA.Rows[i][8].ToString();
                                // A newly created SoftKey may already have an Items list, so a new
                                // one is made only when none exists.
                                if (SKey.Control.Items == null)
                                    SKey.Control.Items = new ArrayList();
                                SKey.Control.Items.Add(DEcodeMA.Rows[i][9].ToString());
                                SKey.Control.Items.Add(DEcodeMA.Rows[i][10].ToString());
                                SKey.Control.Precision = DEcodeMA.Rows[i][11].ToString();
                                SKey.Control.CodingID = Convert.ToInt16(DEcodeMA.Rows[i][12].ToString());
                                SKey.Control.NItems = 2;
                                SKey.Control.Step = "1";
                                // For octal fields the padding width comes from the precision
                                // column. Convert.ToInt16 throws if that column is not numeric.
                                SKey.Control.DisplayPadding = Convert.ToInt16(DEcodeMA.Rows[i][11].ToString());
                                SKey.Control.Format = "numeric";
                                SKey.Control.Editable = bEditable;
                                SKey.Control.Visible = bVisible;
                                SKey.Control.Sender = tcasGndIFrameDetails.dgdTxFields.Rows[i];
                                tcasGndIFrameDetails.dgdTxFields[2, i].Value = SKey.Control.InitialValue;
                                tcasGndIFrameDetails.dgdTxFields[9, i].Value = GetValueFormatted(SKey.Control.DisplayFormat, DEcodeMA.Rows[i][9].ToString(), SKey.Control.DisplayPadding);
                                // Unlike the other cases, the second range item is only
                                // space-padded to DisplayPadding and is not passed through
                                // GetValueFormatted.
                                tcasGndIFrameDetails.dgdTxFields[10, i].Value = DEcodeMA.Rows[i][10].ToString().PadLeft(SKey.Control.DisplayPadding);
                                SoftKeys.Add(SKey);
                                break;
                            case 3: // Character field
                                SKey = new SoftKey();
                                // The relative flag switches to the relative character control,
                                // which also takes the column 16 value.
                                if (RelativeBool)
                                {
                                    SKey.Control.Name = "UCtrlICharField";
                                    SKey.Control.RelativeBoolControl = Convert.ToBoolean(DEcodeMA.Rows[i][16].ToString());
                                }
                                else
                                    SKey.Control.Name = "UCtrlCharField";
                                SKey.Name = DEcodeMA.Rows[i][1].ToString();
                                SKey.Control.StartBit = Convert.ToInt16(DEcodeMA.Rows[i][4].ToString());
                                SKey.Control.MaxBits = Convert.ToInt16(DEcodeMA.Rows[i][5].ToString());
                                SKey.Control.DisplayFormat = DEcodeMA.Rows[i][6].ToString();
                                SKey.Control.LSB = Convert.ToDouble(DEcodeMA.Rows[i][7].ToString());
                                SKey.Control.InitialValue = DEcodeMA.Rows[i][2].ToString();
                                SKey.Control.Unit = DEcodeMA.Rows[i][3].ToString();
                                SKey.Control.Note = DEcodeMA.Rows[i][8].ToString();
                                if (SKey.Control.Items == null)
                                    SKey.Control.Items = new ArrayList();
                                if (bFormatInt)
                                {
                                    SKey.Control.Items.Add(nRange.ToString());
                                    SKey.Control.Items.Add(nRange.ToString());
                                }
                                else
                                {
                                    SKey.Control.Items.Add(DEcodeMA.Rows[i][9].ToString());
                                    SKey.Control.Items.Add(DEcodeMA.Rows[i][10].ToString());
                                }
                                SKey.Control.Precision = DEcodeMA.Rows[i][11].ToString();
                                SKey.Control.CodingID = Convert.ToInt16(DEcodeMA.Rows[i][12].ToString());
                                SKey.Control.NItems = 2;
                                SKey.Control.Step = "1";
                                // Integer division truncates. For example, a 14-bit field gives 14
                                // / 4 = 3, while the numeric case below rounds the same width up
                                // to 4.
                                SKey.Control.DisplayPadding = SKey.Control.MaxBits / 4;
                                SKey.Control.Format = "numeric";
                                SKey.Control.Editable = bEditable;
                                SKey.Control.Visible = bVisible;
                                SKey.Control.Sender = tcasGndIFrameDetails.dgdTxFields.Rows[i];
                                tcasGndIFrameDetails.dgdTxFields[2, i].Value = SKey.Control.InitialValue;
                                tcasGndIFrameDetails.dgdTxFields[9, i].Value = GetValueFormatted(SKey.Control.DisplayFormat, DEcodeMA.Rows[i][9].ToString(), SKey.Control.DisplayPadding);
                                tcasGndIFrameDetails.dgdTxFields[10, i].Value = GetValueFormatted(SKey.Control.DisplayFormat, DEcodeMA.Rows[i][10].ToString(), SKey.Control.DisplayPadding);
                                SoftKeys.Add(SKey);
                                break;
                            case 0:
                            case 1:
                                SKey = new SoftKey();
                                if (RelativeBool)
                                {
                                    SKey.Control.Name = "UCtrlIField";
                                    SKey.Control.RelativeBoolControl = Convert.ToBoolean(DEcodeMA.Rows[i][16].ToString());
                                }
                                else
                                    SKey.Control.Name = "UCtrlField";
                                SKey.Name = DEcodeMA.Rows[i][1].ToString();
                                SKey.Control.StartBit = Convert.ToInt16(DEcodeMA.Rows[i][4].ToString());
                                SKey.Control.MaxBits = Convert.ToInt16(DEcodeMA.Rows[i][5].ToString());
                                SKey.Control.DisplayFormat = DEcodeMA.Rows[i][6].ToString();
                                SKey.Control.LSB = Convert.ToDouble(DEcodeMA.Rows[i][7].ToString());
                                initialVal = mytools.FieldValue(DEcodeMA.Rows[i][2].ToString(), DEcodeMA.Rows[i][6].ToString());
                                SKey.Control.InitialValue = mytools.FieldFormat(initialVal, DEcodeMA.Rows[i][6].ToString(), DEcodeMA.Rows[i][11].ToString());
                                SKey.Control.Unit = DEcodeMA.Rows[i][3].ToString();
                                SKey.Control.Note = DEcodeMA.Rows[i][8].ToString();
                                if (SKey.Control.Items == null)
                                    SKey.Control.Items = new ArrayList();
                                if (bFormatInt)
                                {
                                    SKey.Control.Items.Add(nRange.ToString());
                                    SKey.Control.Items.Add(nRange.ToString());
                                }
                                else
                                {
                                    SKey.Control.Items.Add(DEcodeMA.Rows[i][9].ToString());
                                    SKey.Control.Items.Add(DEcodeMA.Rows[i][10].ToString());
                                }
                                SKey.Control.Precision = DEcodeMA.Rows[i][11].ToString();
                                SKey.Control.CodingID = Convert.ToInt16(DEcodeMA.Rows[i][12].ToString());
                                SKey.Control.NItems = 2;
                                SKey.Control.Step = "1";
                                // Rounds up so that a partial last hex digit still gets space. For
                                // example, 14 bits gives 14 / 4.0 = 3.5, which becomes 4, and 16
                                // bits gives exactly 4.
                                SKey.Control.DisplayPadding = (int)Math.Ceiling(SKey.Control.MaxBits / 4.0);
                                SKey.Control.Format = "numeric";
                                SKey.Control.Editable = bEditable;
                                SKey.Control.Visible = bVisible;
                                SKey.Control.Sender = tcasGndIFrameDetails.dgdTxFields.Rows[i];
                                tcasGndIFrameDetails.dgdTxFields[2, i].Value = DEcodeMA.Rows[i][2].ToString();
                                tcasGndIFrameDetails.dgdTxFields[9, i].Value = GetValueFormatted(SKey.Control.DisplayFormat, DEcodeMA.Rows[i][9].ToString(), SKey.Control.DisplayPadding);
                                tcasGndIFrameDetails.dgdTxFields[10, i].Value = GetValueFormatted(SKey.Control.DisplayFormat, DEcodeMA.Rows[i][10].ToString(), SKey.Control.DisplayPadding);
                                SoftKeys.Add(SKey);
                                break;
                            case 5:// Discrete Field
                                SKey = new SoftKey();
                                SKey.Name = DEcodeMA.Rows[i][1].ToString();
                                SKey.Control.CodingID = Convert.ToInt16(DEcodeMA.Rows[i][12].ToString());
                                if (SKey.Control.Items == null)
                                    SKey.Control.Items = new ArrayList();
                                if (SKey.Control.ItemsValue == null)
                                    SKey.Control.ItemsValue = new ArrayList();
                                // Fills Items and ItemsValue by reference with the attribute list
                                // for this coding id. The list length decides the text-or-numeric
                                // choice below.
                                myContainer.GetListOFAttributtes(SKey.Control.CodingID, 0, ref SKey.Control.Items, ref SKey.Control.ItemsValue);
                                SKey.Control.MaxBits = Convert.ToInt16(DEcodeMA.Rows[i][5].ToString());
                                SKey.Control.Step = "1";
                                SKey.Control.DisplayFormat = "D";
                                SKey.Control.DisplayPadding = SKey.Control.MaxBits / 4;
                                // The discrete text control is used when IsStrictlyList accepts
                                // the item count for this bit width, or when the coding id is 32,
                                // 33 or 34. Every other discrete field gets the numeric discrete
                                // control.
                                if (mytools.IsStrictlyList(SKey.Control.Items.Count, SKey.Control.MaxBits) || SKey.Control.CodingID == 32 || SKey.Control.CodingID == 33 || SKey.Control.CodingID == 34)
                                {
                                    SKey.Control.Name = "UCtrlDiscreteText"; SKey.Control.Format = "discrete";
                                    // For text discretes the initial value is the note text from
                                    // column 8, not the value column.
                                    SKey.Control.InitialValue = DEcodeMA.Rows[i][8].ToString();
                                    tcasGndIFrameDetails.dgdTxFields[2, i].Value = DEcodeMA.Rows[i][2].ToString();
                                    tcasGndIFrameDetails.dgdTxFields[9, i].Value = GetValueFormatted(SKey.Control.DisplayFormat, DEcodeMA.Rows[i][9].ToString(), SKey.Control.DisplayPadding);
                                    tcasGndIFrameDetails.dgdTxFields[10, i].Value = GetValueFormatted(SKey.Control.DisplayFormat, DEcodeMA.Rows[i][10].ToString(), SKey.Control.DisplayPadding);
                                }
                                else
                                {
                                    SKey.Control.Name = "UCtrlDiscreteNumeric";
                                    // These three entries are appended after the attribute list,
                                    // so Items ends with the field name followed by the column 9
                                    // and column 10 items.
                                    SKey.Control.Items.Add(SKey.Name);
                                    SKey.Control.Items.Add(DEcodeMA.Rows[i][9].ToString());
                                    SKey.Control.Items.Add(DEcodeMA.Rows[i][10].ToString());
                                    SKey.Control.Step = "1";
                                    // Count - 2 and Count - 1 point at the column 9 and column 10
                                    // items appended just above.
                                    tcasGndIFrameDetails.dgdTxFields[9, i].Value = SKey.Control.Items[SKey.Control.Items.Count - 2];
                                    tcasGndIFrameDetails.dgdTxFields[10, i].Value = SKey.Control.Items[SKey.Control.Items.Count - 1];
                                    SKey.Control.DisplayPadding = SKey.Control.MaxBits / 4;
                                    SKey.Control.Format = "numericdiscrete";
                                    SKey.Control.InitialValue = DEcodeMA.Rows[i][2].ToString();
                                    // Column 8 decides what DInitialValue holds. When it is empty
                                    // or parses as a number, DInitialValue becomes the field name
                                    // and grid column 8 is cleared. When it is non-numeric text,
                                    // DInitialValue is that text and it is also shown in column 8.
                                    if (DEcodeMA.Rows[i][8].ToString().Length > 0)
                                    {
                                        if (double.TryParse(DEcodeMA.Rows[i][8].ToString(), out initialVal))
                                        {
                                            SKey.Control.DInitialValue = SKey.Name;
                                            tcasGndIFrameDetails.dgdTxFields[2, i].Value = SKey.Control.InitialValue;
                                            tcasGndIFrameDetails.dgdTxFields[8, i].Value = "";
                                        }
                                        else
                                        {
                                            SKey.Control.DInitialValue = DEcodeMA.Rows[i][8].ToString();
                                            tcasGndIFrameDetails.dgdTxFields[2, i].Value = SKey.Control.InitialValue;
                                            tcasGndIFrameDetails.dgdTxFields[8, i].Value = SKey.Control.DInitialValue;
                                        }
                                    }
                                    else
                                    {
                                        SKey.Control.DInitialValue = SKey.Name;
                                        tcasGndIFrameDetails.dgdTxFields[2, i].Value = SKey.Control.InitialValue;
                                        tcasGndIFrameDetails.dgdTxFields[8, i].Value = "";
                                    }
                                }
                                // Counted after the branch above, so for numeric discretes NItems
                                // includes the three appended entries.
                                SKey.Control.NItems = SKey.Control.Items.Count;
                                SKey.Control.StartBit = Convert.ToInt16(DEcodeMA.Rows[i][4].ToString());
                                SKey.Control.Precision = DEcodeMA.Rows[i][11].ToString();
                                SKey.Control.LSB = Convert.ToDouble(DEcodeMA.Rows[i][7].ToString());
                                SKey.Control.Unit = DEcodeMA.Rows[i][3].ToString();
                                SKey.Control.Note = DEcodeMA.Rows[i][8].ToString();
                                SKey.Control.Editable = bEditable;
                                SKey.Control.Visible = bVisible;
                                SKey.Control.Sender = tcasGndIFrameDetails.dgdTxFields.Rows[i];
                                SoftKeys.Add(SKey);
                                break;
                        }
                    }
                    else
                        tcasGndIFrameDetails.dgdTxFields.Rows[i].Visible = bVisible;
                }
               
                // Clears the selection so that no details row starts out selected.
                tcasGndIFrameDetails.dgdTxFields.ClearSelection();
            }
            return SoftKeys;
        }

        /// <summary>
        /// Re-encodes the details grid back into the current interrogation row's hex frame. It does
        /// nothing but change the cursor when no row is current.
        /// </summary>
        private void UpdateGndInterrogationMA()
        {
            this.Cursor = Cursors.WaitCursor;
            if (tcasGndInterrogation.dgdGndInterrogation.CurrentRow  != null)
            {
                int maskid = Convert.ToInt32(tcasGndInterrogation.dgdGndInterrogation[8, tcasGndInterrogation.dgdGndInterrogation.CurrentRow.Index].Value.ToString());

                // Hands the edited details table to the container before encoding, so that
                // GetEncodingFrame works from the user's edits.
                myContainer.UpdateDecodedFields((DataTable)tcasGndIFrameDetails.dgdTxFields.DataSource);
                ArrayList EncondigFrame = myContainer.GetEncodingFrame(maskid);
                // Element 1 of the encoding result goes into column 5, the hex column
                // CreateIFrameFieldsDetailSoftkeys decodes. The next details build therefore shows
                // the updated frame.
                tcasGndInterrogation.dgdGndInterrogation[5, tcasGndInterrogation.dgdGndInterrogation.CurrentRow.Index].Value = EncondigFrame[1];
            }
            // Restores the hand cursor when touch controls are active, and the default cursor
            // otherwise.
            this.Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
        }
    }
}
