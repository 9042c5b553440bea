/*
 * Turns the frame in the selected transmitter row into editable soft-key descriptions, one per
 * visible field, and keeps a grid of squitter frames in step with a scenario table. For soft keys,
 * the frame's hex text becomes a 112-bit string and then 14 bytes, which myContainer splits into a
 * fields table. Each field row then chooses a control type and fills both a SoftKey and the
 * matching cells of the details grid. PopulateBlockGrid fills the block grid from scenario table
 * 32, keeping only rows whose rebuilt frame matches the stored origin and message type.
 * UpdateScenarioSquittersBlock writes the grid back into table 32, so the two must be used as a
 * pair.
 */
namespace PelsaDex
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Xml.XPath;
    using TalsaVex;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;
    using System.Linq;
    using NationalInstruments.UI;
    using NationalInstruments.UI.WindowsForms;
    using DorbeVan;
    using TPGEUtilities;
    using AlvaLor;
    using eIType = AlvaLor.eIType;


    public partial class frmTMain : System.Windows.Forms.Form
    {
        #region Transmit Messages

        /// <summary>
        /// Returns an ArrayList of SoftKey values, one for each visible field whose format case is
        /// handled below; invisible fields and unhandled formats add no entry. It returns an empty
        /// list when no transmitter row is current or the selected mask type is not one of those
        /// listed. Each key's Control.Sender holds its grid row, because list position and grid row
        /// index differ once a row is skipped.
        /// </summary>
        private ArrayList CreateMLat1030BFrameFieldsDetailSoftkeys()
        {
            Type FieldFormatsType = typeof(eFieldFormats);
            SoftKey Key;
            ArrayList SoftKeys = new ArrayList();
            // 14 bytes hold exactly the 112 bits that the loop below reads from FrameBits.
            byte[] FrameBytes = new byte[14];
            DataTable FieldsTable;
            bool FieldVisible, FieldEditable, FieldRelative;
            double FieldValue = 0d;

            // Without a current row there is no frame to decode, so the empty list is returned.
            if (tpgeMLat1030BlockMsg.dgdTransmitter.CurrentRow != null)
            {
                // The mask row is found by the combo's selected index, so the combo order must
                // match the row order of Tables[1]; column 4 gives the number format of the frame
                // text and column 5 gives the mask type.
                DataRow MaskRow = tpgeMLat1030BlockMsg.dataSetTransmitter.Tables[1].Rows[tpgeMLat1030BlockMsg.cboMasks.SelectedIndex];
                byte FrameFormat = Convert.ToByte(MaskRow[4].ToString());
                byte MaskType = Convert.ToByte(MaskRow[5].ToString());

                // Only these mask types are decoded; for any other type nothing is set up and the
                // list stays empty.
                if (MaskType == 1 || MaskType == 2 || MaskType == 8 || MaskType == 11 || MaskType == 9 || MaskType == 24 || MaskType == 10 || MaskType == 0)
                {
                    myContainer.SetDO260(1);

                    // Column 3 of the current transmitter row holds the frame text, which
                    // GetBinFormat turns into a bit string using the mask's frame format.
                    string FrameValue = tpgeMLat1030BlockMsg.dgdTransmitter[3, tpgeMLat1030BlockMsg.dgdTransmitter.CurrentRow.Index].Value.ToString();
                    string FrameBits = mytools.GetBinFormat(FrameValue, FrameFormat);
                    int ByteIndex = 0;

                    // Short frames are widened to 112 bits. A frame already 112 bits or longer is
                    // not changed, and only its first 112 bits are read.
                    if (FrameBits.Length < 112)
                    {
                        // For mask type 0 the bits are kept at the front. A 56-bit frame is
                        // already at least 16 long, so PadLeft(16) leaves it as is and PadRight
                        // appends 56 zeros. Only a frame shorter than 16 bits gets zeros in front.
                        if (MaskType == 0)
                        {
                            FrameBits = FrameBits.PadLeft(16, '0');
                            FrameBits = FrameBits.PadRight(112, '0');
                        }
                        else
                        {
                            // For the other mask types the frame is right-aligned: a 56-bit frame
                            // gets 56 leading zeros and its bits end up in bytes 7 to 13.
                            FrameBits = FrameBits.PadLeft(112, '0');
                        }
                    }

                    // Reads eight bits at a time as base 2, so bit string positions 0..7 become
                    // FrameBytes[0] and so on up to FrameBytes[13].
                    for (int Bit = 0; Bit < 112; Bit += 8)
                    {
                        FrameBytes[ByteIndex++] = Convert.ToByte(FrameBits.Substring(Bit, 8), 2);
                    }

                    // Column 0 of the mask row is the mask id; myContainer returns one row per
                    // field of that mask, decoded from FrameBytes.
                    int MaskId = Convert.ToInt16(MaskRow[0].ToString());
                    FieldsTable = myContainer.GetMaskIDFieldsCollection(MaskId, FrameBytes);
                    // The details grid is reloaded from FieldsTable before the loop, so grid row N
                    // and table row N describe the same field when the loop indexes
                    // TxFields.Rows[Row].
                    tpgeMLatOneShotFrameDetails.RefreshFieldsDataTable(eOwnerFieldDetails.MLat1030BlockMsg, FieldsTable);

                    DataGridView TxFields = tpgeMLatOneShotFrameDetails.dgdTxFields;

                    for (int Row = 0; Row < FieldsTable.Rows.Count; Row++)
                    {
                        DataRow Field = FieldsTable.Rows[Row];

                        // Columns 13, 14 and 15 of a field row hold booleans in text form;
                        // Convert.ToBoolean throws if one holds anything other than a boolean
                        // string.
                        FieldVisible = Convert.ToBoolean(Field[14].ToString());
                        FieldEditable = Convert.ToBoolean(Field[13].ToString());
                        FieldRelative = Convert.ToBoolean(Field[15].ToString());

                        // A hidden field only hides its grid row and gets no soft key, so later
                        // keys move up one position in the list.
                        if (!FieldVisible)
                        {
                            TxFields.Rows[Row].Visible = FieldVisible;
                            continue;
                        }

                        // Column 6 holds the name of an eFieldFormats member; Enum.Parse turns it
                        // into the enum and the byte value picks the case. An unknown name throws
                        // here.
                        switch (Convert.ToByte(Enum.Parse(FieldFormatsType, Field[6].ToString())))
                        {
                            case 2:
                                // Each case starts from default(SoftKey), so Control.Items is
                                // always null at this point and the check below always gives a
                                // fresh list.
                                Key = default(SoftKey);
                                Key.Control.Name = "UCtrlOctalField";
                                Key.Name = Field[1].ToString();
                                Key.Control.StartBit = Convert.ToInt16(Field[4].ToString());
                                Key.Control.MaxBits = Convert.ToInt16(Field[5].ToString());
                                Key.Control.DisplayFormat = Field[6].ToString();
                                Key.Control.LSB = Convert.ToDouble(Field[7].ToString());
                                Key.Control.InitialValue = Field[2].ToString();
                                Key.Control.Unit = Field[3].ToString();
                                Key.Control.Note = Field[8].ToString();
                                // Items gets two entries, column 9 then column 10, and NItems is
                                // set to 2 to match.
                                if (Key.Control.Items == null)
                                {
                                    Key.Control.Items = new ArrayList();
                                }
                                Key.Control.Items.Add(Field[9].ToString());
                                Key.Control.Items.Add(Field[10].ToString());
                                Key.Control.Precision = Field[11].ToString();
                                Key.Control.CodingID = Convert.ToInt16(Field[12].ToString());
                                Key.Control.NItems = 2;
                                Key.Control.Step = "1";
                                // For this format the display padding comes from column 11, the
                                // same text used as Precision, so column 11 must hold an integer.
                                Key.Control.DisplayPadding = Convert.ToInt16(Field[11].ToString());
                                Key.Control.Format = "numeric";
                                Key.Control.Editable = FieldEditable;
                                Key.Control.Visible = FieldVisible;
                                Key.Control.Sender = TxFields.Rows[Row];
                                TxFields[2, Row].Value = Key.Control.InitialValue;
                                TxFields[9, Row].Value = GetValueFormatted(Key.Control.DisplayFormat, Field[9].ToString(), Key.Control.DisplayPadding);
                                // Column 10 is only left-padded to DisplayPadding characters, not
                                // passed through GetValueFormatted as column 9 is.
                                TxFields[10, Row].Value = Field[10].ToString().PadLeft(Key.Control.DisplayPadding);
                                SoftKeys.Add(Key);
                                break;

                            case 3:
                                Key = default(SoftKey);
                                if (FieldRelative)
                                {
                                    Key.Control.Name = "UCtrlICharField";
                                    Key.Control.RelativeBoolControl = Convert.ToBoolean(Field[16].ToString());
                                }
                                else
                                {
                                    Key.Control.Name = "UCtrlCharField";
                                }
                                Key.Name = Field[1].ToString();
                                Key.Control.StartBit = Convert.ToInt16(Field[4].ToString());
                                Key.Control.MaxBits = Convert.ToInt16(Field[5].ToString());
                                Key.Control.DisplayFormat = Field[6].ToString();
                                Key.Control.LSB = Convert.ToDouble(Field[7].ToString());
                                Key.Control.InitialValue = Field[2].ToString();
                                Key.Control.Unit = Field[3].ToString();
                                Key.Control.Note = Field[8].ToString();
                                if (Key.Control.Items == null)
                                {
                                    Key.Control.Items = new ArrayList();
                                }
                                Key.Control.Items.Add(Field[9].ToString());
                                Key.Control.Items.Add(Field[10].ToString());
                                Key.Control.Precision = Field[11].ToString();
                                Key.Control.CodingID = Convert.ToInt16(Field[12].ToString());
                                Key.Control.NItems = 2;
                                Key.Control.Step = "1";
                                // Integer division: a 10-bit field gives 10 / 4 = 2 characters of
                                // padding, which drops the part digit.
                                Key.Control.DisplayPadding = Key.Control.MaxBits / 4;
                                Key.Control.Format = "numeric";
                                Key.Control.Editable = FieldEditable;
                                Key.Control.Visible = FieldVisible;
                                Key.Control.Sender = TxFields.Rows[Row];
                                TxFields[2, Row].Value = Key.Control.InitialValue;
                                TxFields[9, Row].Value = GetValueFormatted(Key.Control.DisplayFormat, Field[9].ToString(), Key.Control.DisplayPadding);
                                TxFields[10, Row].Value = GetValueFormatted(Key.Control.DisplayFormat, Field[10].ToString(), Key.Control.DisplayPadding);
                                SoftKeys.Add(Key);
                                break;

                            // Formats 0 and 1 share one setup.
                            case 0:
                            case 1:
                                Key = default(SoftKey);
                                if (FieldRelative)
                                {
                                    Key.Control.Name = "UCtrlIField";
                                    Key.Control.RelativeBoolControl = Convert.ToBoolean(Field[16].ToString());
                                }
                                else
                                {
                                    Key.Control.Name = "UCtrlField";
                                }
                                Key.Name = Field[1].ToString();
                                Key.Control.StartBit = Convert.ToInt16(Field[4].ToString());
                                Key.Control.MaxBits = Convert.ToInt16(Field[5].ToString());
                                Key.Control.DisplayFormat = Field[6].ToString();
                                Key.Control.LSB = Convert.ToDouble(Field[7].ToString());
                                // The initial value is parsed from column 2 in the field's format
                                // and then formatted again with the precision from column 11. The
                                // grid cell still shows the raw column 2 text.
                                FieldValue = mytools.FieldValue(Field[2].ToString(), Field[6].ToString());
                                Key.Control.InitialValue = mytools.FieldFormat(FieldValue, Field[6].ToString(), Field[11].ToString());
                                Key.Control.Unit = Field[3].ToString();
                                Key.Control.Note = Field[8].ToString();
                                if (Key.Control.Items == null)
                                {
                                    Key.Control.Items = new ArrayList();
                                }
                                Key.Control.Items.Add(Field[9].ToString());
                                Key.Control.Items.Add(Field[10].ToString());
                                Key.Control.Precision = Field[11].ToString();
                                Key.Control.CodingID = Convert.ToInt16(Field[12].ToString());
                                Key.Control.NItems = 2;
                                Key.Control.Step = "1";
                                // Rounds up, unlike the integer division in other cases: a 10-bit
                                // field gives Ceiling(2.5) = 3 digits, and a 12-bit field gives 3.
                                Key.Control.DisplayPadding = (int)Math.Ceiling(Key.Control.MaxBits / 4d);
                                Key.Control.Format = "numeric";
                                Key.Control.Editable = FieldEditable;
                                Key.Control.Visible = FieldVisible;
                                Key.Control.Sender = TxFields.Rows[Row];
                                TxFields[2, Row].Value = Field[2].ToString();
                                TxFields[9, Row].Value = GetValueFormatted(Key.Control.DisplayFormat, Field[9].ToString(), Key.Control.DisplayPadding);
                                TxFields[10, Row].Value = GetValueFormatted(Key.Control.DisplayFormat, Field[10].ToString(), Key.Control.DisplayPadding);
                                SoftKeys.Add(Key);
                                break;

                            // Same as formats 0 and 1 except that display format is forced to "O",
                            // precision to "0", and padding comes from column 11.
                            case 6:
                                Key = default(SoftKey);
                                if (FieldRelative)
                                {
                                    Key.Control.Name = "UCtrlIField";
                                    Key.Control.RelativeBoolControl = Convert.ToBoolean(Field[16].ToString());
                                }
                                else
                                {
                                    Key.Control.Name = "UCtrlField";
                                }
                                Key.Name = Field[1].ToString();
                                Key.Control.StartBit = Convert.ToInt16(Field[4].ToString());
                                Key.Control.MaxBits = Convert.ToInt16(Field[5].ToString());
                                Key.Control.DisplayFormat = "O";
                                Key.Control.LSB = Convert.ToDouble(Field[7].ToString());
                                FieldValue = mytools.FieldValue(Field[2].ToString(), Field[6].ToString());
                                Key.Control.InitialValue = mytools.FieldFormat(FieldValue, Field[6].ToString(), Field[11].ToString());
                                Key.Control.Unit = Field[3].ToString();
                                Key.Control.Note = Field[8].ToString();
                                if (Key.Control.Items == null)
                                {
                                    Key.Control.Items = new ArrayList();
                                }
                                Key.Control.Items.Add(Field[9].ToString());
                                Key.Control.Items.Add(Field[10].ToString());
                                Key.Control.Precision = "0";
                                Key.Control.CodingID = Convert.ToInt16(Field[12].ToString());
                                Key.Control.NItems = 2;
                                Key.Control.Step = "1";
                                // Padding here is read from column 11 even though Precision was
                                // set to "0" above.
                                Key.Control.DisplayPadding = Convert.ToInt16(Field[11].ToString());
                                Key.Control.Format = "numeric";
                                Key.Control.Editable = FieldEditable;
                                Key.Control.Visible = FieldVisible;
                                Key.Control.Sender = TxFields.Rows[Row];
                                TxFields[2, Row].Value = Field[2].ToString();
                                TxFields[9, Row].Value = GetValueFormatted(Key.Control.DisplayFormat, Field[9].ToString(), Key.Control.DisplayPadding);
                                TxFields[10, Row].Value = GetValueFormatted(Key.Control.DisplayFormat, Field[10].ToString(), Key.Control.DisplayPadding);
                                SoftKeys.Add(Key);
                                break;

                            // Discrete fields: the list of choices comes from myContainer by
                            // coding id, not from the field row.
                            case 5:
                                Key = default(SoftKey);
                                Key.Name = Field[1].ToString();
                                Key.Control.CodingID = Convert.ToInt16(Field[12].ToString());
                                if (Key.Control.Items == null)
                                {
                                    Key.Control.Items = new ArrayList();
                                }
                                if (Key.Control.ItemsValue == null)
                                {
                                    Key.Control.ItemsValue = new ArrayList();
                                }
                                // Items and ItemsValue are filled by ref for this coding id; the
                                // lists made just above ensure neither is null when passed.
                                myContainer.GetListOFAttributtes(Key.Control.CodingID, 0, ref Key.Control.Items, ref Key.Control.ItemsValue);
                                Key.Control.MaxBits = Convert.ToInt16(Field[5].ToString());
                                Key.Control.Step = "1";
                                Key.Control.DisplayFormat = "D";
                                Key.Control.DisplayPadding = Key.Control.MaxBits / 4;

                                // A field becomes a text list when IsStrictlyList accepts its item
                                // count and bit width, or when its coding id is 32, 33 or 34;
                                // otherwise it gets a numeric discrete control.
                                if (mytools.IsStrictlyList(Key.Control.Items.Count, Key.Control.MaxBits) || Key.Control.CodingID == 32 || Key.Control.CodingID == 33 || Key.Control.CodingID == 34)
                                {
                                    Key.Control.Name = "UCtrlDiscreteText";
                                    Key.Control.Format = "discrete";
                                    // In the text-list case the initial value comes from column 8,
                                    // the same column used as Note.
                                    Key.Control.InitialValue = Field[8].ToString();
                                    TxFields[2, Row].Value = Field[2].ToString();
                                    TxFields[9, Row].Value = GetValueFormatted(Key.Control.DisplayFormat, Field[9].ToString(), Key.Control.DisplayPadding);
                                    TxFields[10, Row].Value = GetValueFormatted(Key.Control.DisplayFormat, Field[10].ToString(), Key.Control.DisplayPadding);
                                }
                                else
                                {
                                    // The name, column 9 and column 10 are appended after the
                                    // fetched items, so the last two entries are always the column
                                    // 9 and column 10 text shown in grid columns 9 and 10.
                                    Key.Control.Name = "UCtrlDiscreteNumeric";
                                    Key.Control.Items.Add(Key.Name);
                                    Key.Control.Items.Add(Field[9].ToString());
                                    Key.Control.Items.Add(Field[10].ToString());
                                    Key.Control.Step = "1";
                                    TxFields[9, Row].Value = Key.Control.Items[Key.Control.Items.Count - 2];
                                    TxFields[10, Row].Value = Key.Control.Items[Key.Control.Items.Count - 1];
                                    Key.Control.DisplayPadding = Key.Control.MaxBits / 4;
                                    Key.Control.Format = "numericdiscrete";
                                    Key.Control.InitialValue = Field[2].ToString();

                                    // A non-empty column 8 that is not a number becomes
                                    // DInitialValue and is shown in grid column 8. A number or an
                                    // empty value falls back to the field name and clears that
                                    // cell. TryParse reuses FieldValue as scratch, which is
                                    // harmless since it is reassigned before its next read.
                                    if (Field[8].ToString().Length > 0)
                                    {
                                        if (double.TryParse(Field[8].ToString(), out FieldValue))
                                        {
                                            Key.Control.DInitialValue = Key.Name;
                                            TxFields[2, Row].Value = Key.Control.InitialValue;
                                            TxFields[8, Row].Value = "";
                                        }
                                        else
                                        {
                                            Key.Control.DInitialValue = Field[8].ToString();
                                            TxFields[2, Row].Value = Key.Control.InitialValue;
                                            TxFields[8, Row].Value = Key.Control.DInitialValue;
                                        }
                                    }
                                    else
                                    {
                                        Key.Control.DInitialValue = Key.Name;
                                        TxFields[2, Row].Value = Key.Control.InitialValue;
                                        TxFields[8, Row].Value = "";
                                    }
                                }

                                // NItems counts every entry, including the three appended in the
                                // numeric branch. For example, 4 fetched items give 7.
                                Key.Control.NItems = Key.Control.Items.Count;
                                Key.Control.StartBit = Convert.ToInt16(Field[4].ToString());
                                Key.Control.Precision = Field[11].ToString();
                                Key.Control.LSB = Convert.ToDouble(Field[7].ToString());
                                Key.Control.Unit = Field[3].ToString();
                                Key.Control.Note = Field[8].ToString();
                                Key.Control.Editable = FieldEditable;
                                Key.Control.Visible = FieldVisible;
                                Key.Control.Sender = TxFields.Rows[Row];
                                SoftKeys.Add(Key);
                                break;

                            // Any other format adds no key, yet its grid row stays visible.
                            default:
                                break;
                        }
                    }

                    // Clears the grid's selection once all fields have been processed.
                    TxFields.ClearSelection();
                }
            }

            // Callers receive an empty list whenever the conditions above were not met.
            return SoftKeys;
        }

        /// <summary>
        /// Rebuilds the block grid from scenario table 32. Each stored row is rebuilt into a frame
        /// for its intruder and is shown only if the result agrees with what the row recorded. Grid
        /// columns are intruder, table column 2, rebuilt frame hex, origin, message type.
        /// </summary>
        private void PopulateBlockGrid()
        {
            Cursor = Cursors.WaitCursor;

            int ItemIndex = 0;
            string FrameHex = "";
            byte DF = 0, CPTYPE = 0;
            int FrameDownLink = 0;
            byte bMsgType = 0, Origin = 0;

            // One buffer sized to the grid's columns is reused for every added row. Rows.Add takes
            // its values as cells, and all five used slots are overwritten before each add.
            string[] arrItems = new string[tpgemultiBlock.dgdBlock.Columns.Count];

            // The intruder enable collection is built first because the intruder combo read below
            // is checked and iterated right after it.
            CreateMBIntrudersEnableCollection(eIType.Squitter);

            // changingRow is cleared before the grid is emptied and again at the end, so the flag
            // is false after the rebuild.
            tpgemultiBlock.changingRow = false;

            // Both the dataset table and the grid are emptied, so any earlier rows disappear even
            // when no intruder is listed.
            currentDataSet.Tables[2].Clear();
            tpgemultiBlock.dgdBlock.Rows.Clear();

            // With no intruders the grid stays empty and its controls are disabled below.
            if (tpgemultiBlock.cboIntruders.Items.Count > 0)
            {
                // A squitter collection is built for each intruder in the combo before any frame
                // is requested from GetFrameSquitter.
                for (int iIntruder = 0; iIntruder < tpgemultiBlock.cboIntruders.Items.Count; iIntruder++)
                {
                    CreateMBSquittersCollection(Convert.ToInt16(tpgemultiBlock.cboIntruders.Items[iIntruder].ToString()), eIType.Squitter);
                }

                // Rows with an empty intruder or one not in the combo are skipped; the Contains
                // test compares the column text with combo items, so both must be the same
                // strings.
                foreach (DataRow blockRow in currentScenario.dataSetScenario.Tables[32].Rows)
                {
                    if (blockRow[0].ToString().Length > 0 && tpgemultiBlock.cboIntruders.Items.Contains(blockRow[0].ToString()))
                    {
                        // Builds the frame hex for this intruder from column 2 and the own Mode S
                        // address, and returns DF, CPTYPE, downlink, origin and message type
                        // through the ref arguments.
                        FrameHex = tpgemultiBlock.GetFrameSquitter(Convert.ToInt16(blockRow[0].ToString()), blockRow[2].ToString(), (uint)mytools.OwnModeSAA, ref DF, ref CPTYPE, ref FrameDownLink, ref Origin, ref bMsgType);

                        // A row is shown only with a non-empty frame, a DF above zero, and origin
                        // and message type equal to columns 3 and 4; a row whose stored origin 2
                        // now rebuilds with origin 1 is left out.
                        if (FrameHex.Length > 0 && DF > 0 && (Convert.ToByte(blockRow[3].ToString()) == Origin) && (Convert.ToByte(blockRow[4].ToString()) == bMsgType))
                        {
                            // The grid takes the rebuilt frame in column 2 and table column 2 in
                            // grid column 1, swapped against the table layout.
                            arrItems[0] = blockRow[0].ToString();
                            arrItems[2] = FrameHex;
                            arrItems[1] = blockRow[2].ToString();
                            arrItems[3] = blockRow[3].ToString();
                            arrItems[4] = blockRow[4].ToString();
                            tpgemultiBlock.dgdBlock.Rows.Add(arrItems);
                        }
                    }
                }

                tpgemultiBlock.dgdBlock.ClearSelection();

                // ItemIndex is never changed, so the first row is selected and made current
                // whenever the grid has rows.
                if (tpgemultiBlock.dgdBlock.Rows.Count > 0)
                {
                    tpgemultiBlock.dgdBlock.ClearSelection();
                    tpgemultiBlock.dgdBlock.Rows[ItemIndex].Selected = true;
                    tpgemultiBlock.dgdBlock.CurrentCell = tpgemultiBlock.dgdBlock.Rows[ItemIndex].Cells[0];
                }
            }

            // Controls are enabled only when at least one row passed the checks.
            tpgemultiBlock.SetEnableControls(tpgemultiBlock.dgdBlock.Rows.Count > 0);

            tpgemultiBlock.changingRow = false;

            // Restores the pointer to the hand cursor when touch controls are active, otherwise
            // the default.
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        #endregion

        /// <summary>
        /// Replaces table 32 with the grid rows, undoing the column swap of PopulateBlockGrid: grid
        /// column 2 (frame hex) goes to table column 1 and grid column 1 to table column 2. Stored
        /// rows that PopulateBlockGrid did not show are not present in the grid, so they are gone
        /// after this call.
        /// </summary>
        private void UpdateScenarioSquittersBlock()
        {
            Cursor = Cursors.WaitCursor;

            // The table is emptied first so that after the loop it holds exactly one row per grid
            // row, in grid order.
            currentScenario.dataSetScenario.Tables[32].Rows.Clear();

            DataRow newRow;

            foreach (DataGridViewRow row in tpgemultiBlock.dgdBlock.Rows)
            {
                newRow = currentScenario.dataSetScenario.Tables[32].NewRow();

                // Every cell is read with ToString, so each of the five cells in every grid row
                // must hold a value here.
                newRow[0] = row.Cells[0].Value.ToString();
                newRow[1] = row.Cells[2].Value.ToString();
                newRow[2] = row.Cells[1].Value.ToString();
                newRow[3] = row.Cells[3].Value.ToString();
                newRow[4] = row.Cells[4].Value.ToString();

                currentScenario.dataSetScenario.Tables[32].Rows.Add(newRow);
            }

            // Restores the pointer the same way PopulateBlockGrid does.
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

    }
}
