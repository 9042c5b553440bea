/*
 * Builds the editable field soft keys for the broadcast MU selected in the broadcast grid, writes
 * edited fields back into that MU, and manages DF16 replies for an intruder in both the scenario
 * data and the DF16 reply grid. CreateBMUFieldsDetailSoftkeys turns the MU text in broadcast
 * column 8 into 14 bytes, has myContainer decode them into field rows, and builds a SoftKey for
 * each visible field. UpdateBroadcastMU goes the other way: it pushes the edited field table back
 * and stores the re-encoded frame in that same column 8. The DF16 methods map a squitter-type name
 * to an eIType and create replies through currentScenario.CreateDF16Reply from a mask row and the
 * intruder's scenario row. PopulateDF16RepliesTable and AddDF16ReplyDataGrid fill the columns of
 * dgdDF16Replies in the same layout.
 */
using System;
using Boolean = System.Boolean;
using System.ServiceProcess;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using GarneVik;
using DorbeVan;
using TPGEUtilities;
using SYTATIX;
using TPGEMessage;
using AlvaLor;
using System.Media;
namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region Create Specific Dynamic Soft Keys
        /// <summary>
        /// Returns an empty list when no broadcast row is selected. Otherwise it decodes the
        /// selected row's MU into field rows and loads them into tcasBroadcastMU's field grid. It
        /// then builds a SoftKey for each visible field, choosing the control by the format in
        /// column 6. A hidden field gets no SoftKey, and its grid row is hidden instead. Because of
        /// this, list positions and grid row indexes stop matching once any row is hidden.
        /// </summary>
        private ArrayList CreateBMUFieldsDetailSoftkeys()
        {
            Type fieldFormatsType = typeof(eFieldFormats);
            SoftKey tmpSF = new SoftKey();
            ArrayList softKeys = new ArrayList();
            byte[] mUData = new byte[14];
            DataTable dtData;
            bool visible;
            bool editable;
            bool isRelative = false;
            bool isInformation;
            // Scratch numeric value: the Float/Integer case stores the parsed initial value here,
            // and the Strictlist case uses it only as the TryParse target.
            Double strictList = 0;
            Int32 Up = 0;

            if (tcasBroadcasts.dgdBroadcasts.CurrentRow != null)
            {
                // Sets DO260 before decoding: 1 when there is no intruder panel, otherwise the
                // combo's zero-based index plus one, so the first entry also gives 1.
                myContainer.SetDO260(this.tcasIntruder == null ? 1 : this.tcasIntruder.cboDO260.SelectedIndex + 1);
                //get from datagrid the MU and the number of bits of the MU and must have the typecode
                Byte MUSize = Convert.ToByte(tcasBroadcasts.dgdBroadcasts[11, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value.ToString());
                Convert.ToByte(tcasBroadcasts.dgdBroadcasts[10, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value.ToString());
                // Column 8 holds the MU value as text; UpdateBroadcastMU writes the re-encoded
                // frame back into this same cell.
                String BinMUValue = tcasBroadcasts.dgdBroadcasts[8, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value.ToString();
                // GetBinFormat turns the value into a bit string sized by MUSize, which comes from
                // column 11.
                String MUBin = mytools.GetBinFormat(BinMUValue, MUSize);
                int index = 0;
                // every MU must be 112 bits
                if (MUBin.Length < 112)
                {
                    // Left-padding with zeros keeps the value's bits at the low end, so a 56-bit
                    // string becomes 56 zeros followed by it. A string that is already 112
                    // characters or longer is left as is, and only its first 112 characters are
                    // read below.
                    MUBin = MUBin.PadLeft(112, '0');
                }
                // Each 8-character slice is parsed in base 2 into one byte. The values i = 0, 8,
                // ..., 104 give 14 slices, filling mUData[0] through mUData[13] from the most
                // significant end.
                for (int i = 0; i < 112; i = i + 8)
                {
                    mUData[index++] = Convert.ToByte(MUBin.Substring(i, 8), 2);
                }
                // Column 12 holds the mask ID that selects which field layout decodes the bytes.
                int selectedMaskID = Convert.ToInt16(tcasBroadcasts.dgdBroadcasts[12, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value.ToString());
                // The returned table's columns are used below as follows: 1 name, 2 initial value,
                // 3 unit, 4 start bit, 5 bit count, 6 format name, 7 LSB, 8 note, 9 and 10 the two
                // item values, 11 precision, 12 coding ID, 13 editable, 14 visible, 15 information
                // flag and 16 relative flag.
                dtData = myContainer.GetMaskIDMEFieldsCollection(selectedMaskID, mUData, 33, 88);
                // The grid is loaded from dtData before the loop, so grid row rx and dtData row rx
                // describe the same field; each Sender assignment and cell write below depends on
                // that.
                tcasBroadcastMU.RefreshFieldsDataTable(eOwnerFieldDetails.BroadcastMU, dtData);
                for (int rx = 0; rx < dtData.Rows.Count; rx++)
                {
                    // The flags are stored as text and parsed with Convert.ToBoolean, so each cell
                    // must read True or False in any case; any other text throws FormatException.
                    visible = Convert.ToBoolean(dtData.Rows[rx][14].ToString());
                    editable = Convert.ToBoolean(dtData.Rows[rx][13].ToString());
                    isInformation = Convert.ToBoolean(dtData.Rows[rx][15].ToString());

                    if (visible)
                    {
                        // Column 6 holds the enum name of the format; Enum.Parse maps it to
                        // eFieldFormats and the byte cast picks the case. A format not listed
                        // below adds no SoftKey and leaves the row visible.
                        switch (Convert.ToByte(Enum.Parse(fieldFormatsType, dtData.Rows[rx][6].ToString())))
                        {
                            case (byte)eFieldFormats.Binary:
                                tmpSF = new SoftKey();
                                // Binary fields use the octal field control; its two Items are the
                                // values from columns 9 and 10.
                                tmpSF.Control.Name = "UCtrlOctalField";

                                tmpSF.Name = dtData.Rows[rx][1].ToString();
                                tmpSF.Control.StartBit = Convert.ToInt16(dtData.Rows[rx][4].ToString());
                                tmpSF.Control.MaxBits = Convert.ToInt16(dtData.Rows[rx][5].ToString());
                                tmpSF.Control.DisplayFormat = dtData.Rows[rx][6].ToString();
                                tmpSF.Control.LSB = Convert.ToDouble(dtData.Rows[rx][7].ToString());
                                tmpSF.Control.InitialValue = dtData.Rows[rx][2].ToString();
                                tmpSF.Control.Unit = dtData.Rows[rx][3].ToString();
                                tmpSF.Control.Note = dtData.Rows[rx][8].ToString();
                                if (tmpSF.Control.Items == null) { tmpSF.Control.Items = new ArrayList(); }
                                tmpSF.Control.Items.Add(dtData.Rows[rx][9].ToString());
                                tmpSF.Control.Items.Add(dtData.Rows[rx][10].ToString());
                                tmpSF.Control.Precision = dtData.Rows[rx][11].ToString();
                                tmpSF.Control.CodingID = Convert.ToInt16(dtData.Rows[rx][12].ToString());
                                tmpSF.Control.NItems = 2;
                                tmpSF.Control.Step = "1";
                                // Unlike the other cases, the padding here comes from the
                                // precision column 11, not from the bit count.
                                tmpSF.Control.DisplayPadding = Convert.ToInt16(dtData.Rows[rx][11].ToString());
                                tmpSF.Control.Format = "numeric";
                                tmpSF.Control.Editable = editable;
                                tmpSF.Control.Visible = visible;
                                tmpSF.Control.Sender = tcasBroadcastMU.dgdTxFields.Rows[rx];
                                tcasBroadcastMU.dgdTxFields[2, rx].Value = tmpSF.Control.InitialValue;
                                tcasBroadcastMU.dgdTxFields[9, rx].Value = GetValueFormatted(tmpSF.Control.DisplayFormat, dtData.Rows[rx][9].ToString(), tmpSF.Control.DisplayPadding);
                                // The second item is only space-padded to DisplayPadding rather
                                // than passed through GetValueFormatted, so it keeps its raw text.
                                tcasBroadcastMU.dgdTxFields[10, rx].Value = dtData.Rows[rx][10].ToString().PadLeft(tmpSF.Control.DisplayPadding);

                                softKeys.Add(tmpSF);
                                break;
                            case (byte)eFieldFormats.Character:
                                tmpSF = new SoftKey();
                                if (isInformation)
                                {
                                    tmpSF.Control.Name = "UCtrlICharField";
                                    tmpSF.Control.RelativeBoolControl = Convert.ToBoolean(dtData.Rows[rx][16].ToString());
                                }

                                else
                                {
                                    tmpSF.Control.Name = "UCtrlCharField";
                                }
                                tmpSF.Name = dtData.Rows[rx][1].ToString();
                                tmpSF.Control.StartBit = Convert.ToInt16(dtData.Rows[rx][4].ToString());
                                tmpSF.Control.MaxBits = Convert.ToInt16(dtData.Rows[rx][5].ToString());
                                tmpSF.Control.DisplayFormat = dtData.Rows[rx][6].ToString();
                                tmpSF.Control.LSB = Convert.ToDouble(dtData.Rows[rx][7].ToString());
                                tmpSF.Control.InitialValue = dtData.Rows[rx][2].ToString();
                                tmpSF.Control.Unit = dtData.Rows[rx][3].ToString();
                                tmpSF.Control.Note = dtData.Rows[rx][8].ToString();
                                if (tmpSF.Control.Items == null) { tmpSF.Control.Items = new ArrayList(); }
                                if (isRelative)
                                {
                                    tmpSF.Control.Items.Add(Up.ToString());
                                    tmpSF.Control.Items.Add(Up.ToString());
                                }
                                else
                                {
                                    tmpSF.Control.Items.Add(dtData.Rows[rx][9].ToString());
                                    tmpSF.Control.Items.Add(dtData.Rows[rx][10].ToString());
                                }
                                tmpSF.Control.Precision = dtData.Rows[rx][11].ToString();
                                Convert.ToInt16(dtData.Rows[rx][11].ToString());
                                tmpSF.Control.CodingID = Convert.ToInt16(dtData.Rows[rx][12].ToString());
                                tmpSF.Control.NItems = 2;
                                tmpSF.Control.Step = "1";
                                // Integer division: 8 bits give 2 digits, but 10 bits also give 2,
                                // dropping the partial digit that the Float/Integer case rounds
                                // up.
                                tmpSF.Control.DisplayPadding = tmpSF.Control.MaxBits / 4;
                                tmpSF.Control.Format = "numeric";
                                tmpSF.Control.Editable = editable;
                                tmpSF.Control.Visible = visible;
                                tmpSF.Control.Sender = tcasBroadcastMU.dgdTxFields.Rows[rx];
                                tcasBroadcastMU.dgdTxFields[2, rx].Value = tmpSF.Control.InitialValue;
                                tcasBroadcastMU.dgdTxFields[9, rx].Value = GetValueFormatted(tmpSF.Control.DisplayFormat, dtData.Rows[rx][9].ToString(), tmpSF.Control.DisplayPadding);
                                tcasBroadcastMU.dgdTxFields[10, rx].Value = GetValueFormatted(tmpSF.Control.DisplayFormat, dtData.Rows[rx][10].ToString(), tmpSF.Control.DisplayPadding);

                                softKeys.Add(tmpSF);
                                break;
                            case (byte)eFieldFormats.Float:
                            case (byte)eFieldFormats.Integer:
                                tmpSF = new SoftKey();
                                if (isInformation)
                                {
                                    tmpSF.Control.Name = "UCtrlIField";
                                    tmpSF.Control.RelativeBoolControl = Convert.ToBoolean(dtData.Rows[rx][16].ToString());
                                }
                                else
                                {
                                    tmpSF.Control.Name = "UCtrlField";
                                }
                                tmpSF.Name = dtData.Rows[rx][1].ToString();
                                tmpSF.Control.StartBit = Convert.ToInt16(dtData.Rows[rx][4].ToString());
                                tmpSF.Control.MaxBits = Convert.ToInt16(dtData.Rows[rx][5].ToString());
                                tmpSF.Control.DisplayFormat = dtData.Rows[rx][6].ToString();
                                tmpSF.Control.LSB = Convert.ToDouble(dtData.Rows[rx][7].ToString());

                                // The initial value is parsed according to its format and then
                                // reformatted with the precision from column 11. The control
                                // therefore shows a normalized value, while grid column 2 below
                                // keeps the raw text.
                                strictList = mytools.FieldValue(dtData.Rows[rx][2].ToString(), dtData.Rows[rx][6].ToString());
                                tmpSF.Control.InitialValue = mytools.FieldFormat(strictList, dtData.Rows[rx][6].ToString(), dtData.Rows[rx][11].ToString());

                                tmpSF.Control.Unit = dtData.Rows[rx][3].ToString();
                                tmpSF.Control.Note = dtData.Rows[rx][8].ToString();
                                if (tmpSF.Control.Items == null) { tmpSF.Control.Items = new ArrayList(); }
                                if (isRelative)
                                {
                                    tmpSF.Control.Items.Add(Up.ToString());
                                    tmpSF.Control.Items.Add(Up.ToString());
                                }
                                else
                                {
                                    tmpSF.Control.Items.Add(dtData.Rows[rx][9].ToString());
                                    tmpSF.Control.Items.Add(dtData.Rows[rx][10].ToString());
                                }
                                tmpSF.Control.Precision = dtData.Rows[rx][11].ToString();
                                tmpSF.Control.CodingID = Convert.ToInt16(dtData.Rows[rx][12].ToString());
                                tmpSF.Control.NItems = 2;
                                tmpSF.Control.Step = "1";
                                // Rounds up to whole 4-bit digits, so 10 bits give 10 / 4 = 2.5,
                                // which becomes 3.
                                tmpSF.Control.DisplayPadding = (int)Math.Ceiling(tmpSF.Control.MaxBits / 4D);
                                tmpSF.Control.Format = "numeric";
                                tmpSF.Control.Editable = editable;
                                tmpSF.Control.Visible = visible;
                                tmpSF.Control.Sender = tcasBroadcastMU.dgdTxFields.Rows[rx];
                                tcasBroadcastMU.dgdTxFields[2, rx].Value = dtData.Rows[rx][2].ToString(); ;
                                tcasBroadcastMU.dgdTxFields[9, rx].Value = GetValueFormatted(tmpSF.Control.DisplayFormat, dtData.Rows[rx][9].ToString(), tmpSF.Control.DisplayPadding);
                                tcasBroadcastMU.dgdTxFields[10, rx].Value = GetValueFormatted(tmpSF.Control.DisplayFormat, dtData.Rows[rx][10].ToString(), tmpSF.Control.DisplayPadding);

                                softKeys.Add(tmpSF);
                                break;
                            // Strictlist fields take their item list from the coding ID rather
                            // than from columns 9 and 10.
                            case (byte)eFieldFormats.Strictlist:
                                tmpSF = new SoftKey();
                                tmpSF.Name = dtData.Rows[rx][1].ToString();
                                tmpSF.Control.CodingID = Convert.ToInt16(dtData.Rows[rx][12].ToString());

                                if (tmpSF.Control.Items == null) { tmpSF.Control.Items = new ArrayList(); }
                                if (tmpSF.Control.ItemsValue == null) { tmpSF.Control.ItemsValue = new ArrayList(); }
                                // Items and ItemsValue are filled by reference with the attributes
                                // for this coding ID; the number of Items then decides which
                                // control is used.
                                myContainer.GetListOFAttributtes(tmpSF.Control.CodingID, 0, ref tmpSF.Control.Items, ref tmpSF.Control.ItemsValue);

                                tmpSF.Control.MaxBits = Convert.ToInt16(dtData.Rows[rx][5].ToString());
                                tmpSF.Control.Step = "1";
                                // The display format is fixed to D whatever column 6 says.
                                tmpSF.Control.DisplayFormat = "D";
                                tmpSF.Control.DisplayPadding = (tmpSF.Control.MaxBits / 4);

                                // Discrete text is chosen when IsStrictlyList accepts the item
                                // count for this bit width, and always for coding IDs 32, 33 and
                                // 34.
                                if (mytools.IsStrictlyList(tmpSF.Control.Items.Count, tmpSF.Control.MaxBits) ||
                                    tmpSF.Control.CodingID == 32 ||
                                    tmpSF.Control.CodingID == 33 || tmpSF.Control.CodingID == 34)
                                {
                                    tmpSF.Control.Name = "UCtrlDiscreteText";
                                    tmpSF.Control.Format = "discrete";

                                    // Here the control's initial value comes from the note column
                                    // 8, while the grid's value cell still gets column 2.
                                    tmpSF.Control.InitialValue = dtData.Rows[rx][8].ToString();
                                    tcasBroadcastMU.dgdTxFields[2, rx].Value = dtData.Rows[rx][2].ToString(); ;
                                    tcasBroadcastMU.dgdTxFields[9, rx].Value = GetValueFormatted(tmpSF.Control.DisplayFormat, dtData.Rows[rx][9].ToString(), tmpSF.Control.DisplayPadding);
                                    tcasBroadcastMU.dgdTxFields[10, rx].Value = GetValueFormatted(tmpSF.Control.DisplayFormat, dtData.Rows[rx][10].ToString(), tmpSF.Control.DisplayPadding);
                                }
                                else
                                {
                                    tmpSF.Control.Name = "UCtrlDiscreteNumeric";
                                    // The field name and the values from columns 9 and 10 are
                                    // appended after the loaded attributes. The last two Items are
                                    // therefore those two values, and they are copied into grid
                                    // columns 9 and 10.
                                    tmpSF.Control.Items.Add(tmpSF.Name);
                                    tmpSF.Control.Items.Add(dtData.Rows[rx][9].ToString());
                                    tmpSF.Control.Items.Add(dtData.Rows[rx][10].ToString());
                                    tmpSF.Control.Step = "1";
                                    tcasBroadcastMU.dgdTxFields[9, rx].Value = tmpSF.Control.Items[tmpSF.Control.Items.Count - 2];
                                    tcasBroadcastMU.dgdTxFields[10, rx].Value = tmpSF.Control.Items[tmpSF.Control.Items.Count - 1];
                                    tmpSF.Control.DisplayPadding = (tmpSF.Control.MaxBits / 4);
                                    tmpSF.Control.Format = "numericdiscrete";
                                    tmpSF.Control.InitialValue = dtData.Rows[rx][2].ToString();

                                    // Grid column 8 shows the note only when it is non-empty and
                                    // not numeric, and that note becomes DInitialValue. A numeric
                                    // or empty note falls back to the field name and leaves column
                                    // 8 blank. For example, a note of 12 gives the name, while a
                                    // note of Off is shown.
                                    if (dtData.Rows[rx][8].ToString().Length > 0)
                                    {
                                        if (Double.TryParse(dtData.Rows[rx][8].ToString(), out strictList))
                                        {
                                            tmpSF.Control.DInitialValue = tmpSF.Name;
                                            tcasBroadcastMU.dgdTxFields[2, rx].Value = tmpSF.Control.InitialValue;
                                            tcasBroadcastMU.dgdTxFields[8, rx].Value = "";
                                        }
                                        else
                                        {
                                            tmpSF.Control.DInitialValue = dtData.Rows[rx][8].ToString();
                                            tcasBroadcastMU.dgdTxFields[2, rx].Value = tmpSF.Control.InitialValue;
                                            tcasBroadcastMU.dgdTxFields[8, rx].Value = tmpSF.Control.DInitialValue;
                                        }
                                    }
                                    else
                                    {
                                        tmpSF.Control.DInitialValue = tmpSF.Name;
                                        tcasBroadcastMU.dgdTxFields[2, rx].Value = tmpSF.Control.InitialValue;
                                        tcasBroadcastMU.dgdTxFields[8, rx].Value = "";
                                    }
                                }

                                // NItems is counted after the numeric branch has appended its
                                // three entries, so it includes them.
                                tmpSF.Control.NItems = tmpSF.Control.Items.Count;
                                tmpSF.Control.StartBit = Convert.ToInt16(dtData.Rows[rx][4].ToString());
                                tmpSF.Control.Precision = dtData.Rows[rx][11].ToString();
                                tmpSF.Control.LSB = Convert.ToDouble(dtData.Rows[rx][7].ToString());
                                tmpSF.Control.Unit = dtData.Rows[rx][3].ToString();
                                tmpSF.Control.Note = dtData.Rows[rx][8].ToString();

                                tmpSF.Control.Editable = editable;
                                tmpSF.Control.Visible = visible;
                                tmpSF.Control.Sender = tcasBroadcastMU.dgdTxFields.Rows[rx];

                                softKeys.Add(tmpSF);
                                break;
                        }
                    }
                    else
                    {
                        // Invisible fields get no SoftKey; their grid row is hidden instead.
                        tcasBroadcastMU.dgdTxFields.Rows[rx].Visible = visible;
                    }
                }
                tcasBroadcastMU.dgdTxFields.ClearSelection();
            }
            
            return softKeys;
        }
        #endregion Create Specific Dynamic Soft Keys
        /// <summary>
        /// Re-encodes the selected broadcast MU from the edited field grid. The grid's DataSource
        /// table goes to UpdateDecodedFields, GetEncodingFrame builds the frame for the row's mask
        /// ID, and element 1 of the returned list is written to column 8, the cell
        /// CreateBMUFieldsDetailSoftkeys decodes. UpdateBroadcastAP then runs with the new value.
        /// The cursor is restored whether or not a row was selected.
        /// </summary>
        private void UpdateBroadcastMU()
        {
            this.Cursor = Cursors.WaitCursor;
            if (tcasBroadcasts.dgdBroadcasts.CurrentRow != null)
            {
                int maskid = Convert.ToInt32(tcasBroadcasts.dgdBroadcasts[12, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value.ToString());
                // The cast requires the field grid to be bound to a DataTable; any other source
                // type throws InvalidCastException.
                DataTable DFFieldsCollection = (DataTable)tcasBroadcastMU.dgdTxFields.DataSource;
                myContainer.UpdateDecodedFields(DFFieldsCollection);
                ArrayList tmpSF = myContainer.GetEncodingFrame(maskid);
                tcasBroadcasts.dgdBroadcasts[8, tcasBroadcasts.dgdBroadcasts.CurrentRow.Index].Value = tmpSF[1];
                UpdateBroadcastAP();
            }
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }
        #region DF16 Replies Working
        /// <summary>
        /// Shows or hides columns 1 and 2, which hold the start and stop times, and resizes columns
        /// 0 and 3 to 5 to match. Both layouts total about the same width: 40+110+110+75+160+129 =
        /// 624 with the times shown, and 40+166+240+180 = 626 without them. Columns after 5 keep
        /// their widths.
        /// </summary>
        private void UpdateDF16ReplyGridColumns(bool status)
        {
            tcasDF16Replies.dgdDF16Replies.Columns[1].Visible = status;
            tcasDF16Replies.dgdDF16Replies.Columns[2].Visible = status;
            if (status == true)
            {
                tcasDF16Replies.dgdDF16Replies.Columns[1].Width = 110;
                tcasDF16Replies.dgdDF16Replies.Columns[2].Width = 110;
                tcasDF16Replies.dgdDF16Replies.Columns[3].Width = 75;
                tcasDF16Replies.dgdDF16Replies.Columns[4].Width = 160;
                tcasDF16Replies.dgdDF16Replies.Columns[5].Width = 129;
                tcasDF16Replies.dgdDF16Replies.Columns[0].Width = 40;
            }
            else
            {
                tcasDF16Replies.dgdDF16Replies.Columns[3].Width = 166;
                tcasDF16Replies.dgdDF16Replies.Columns[4].Width = 240;
                tcasDF16Replies.dgdDF16Replies.Columns[5].Width = 180;
                tcasDF16Replies.dgdDF16Replies.Columns[0].Width = 40;
            }
        }
        /// <summary>
        /// Rebuilds dgdDF16Replies from the scenario's DF16 replies for intruder inumber, filtered
        /// by squitter type. SplitFrameMessage splits each reply's frame into the displayed fields.
        /// If any rows exist, the first is selected and its enable, start and stop values are
        /// copied to the edit controls.
        /// </summary>
        private void PopulateDF16RepliesTable(Int32 inumber, uint iaddress, String stypesquitter)
        {
            Type itypeType = typeof(eIType);
            Byte df, ds;
            Byte ari = 0;
            Byte tc = 0;
            String ida1 = "";
            String idp1 = "";
            UInt32 avs = 0;
            Int16 ffds2 = 0, nid = 0;
            eIType itypeV = eIType.Mode_S_All;
            this.Cursor = Cursors.WaitCursor;

            String[] dataRow = new String[tcasDF16Replies.dgdDF16Replies.Columns.Count];
            // Only the two exact enum names are recognized; any other string keeps the Mode_S_All
            // default.
            if (stypesquitter == Enum.GetName(itypeType, eIType.Mode_S_Only)) { itypeV = eIType.Mode_S_Only; }
            if (stypesquitter == Enum.GetName(itypeType, eIType.Mode_S_All)) { itypeV = eIType.Mode_S_All; }
            DataRow[] df16DBControls = currentScenario.GetDF16RepliesFromIntruder(inumber, itypeV);
            tcasDF16Replies.dgdDF16Replies.Rows.Clear();
            // Columns 1 and 2 are always shown here, which restores the layout if it was hidden
            // earlier.
            UpdateDF16ReplyGridColumns(true);
            for (int idfs = 0; idfs < df16DBControls.Length; idfs++)
            {
                df = Convert.ToByte(df16DBControls[idfs][4].ToString());
                ds = Convert.ToByte(df16DBControls[idfs][5].ToString());
                ffds2 = Convert.ToInt16(df16DBControls[idfs][7].ToString());

                // The frame text in column 2 is split using the intruder address, the own Mode S
                // address, DF and DS. ida1, avs and idp1 come back by reference and fill grid
                // columns 4 to 6.
                mytools.SplitFrameMessage(iaddress, (uint)mytools.OwnModeSAA, df, ds, df16DBControls[idfs][2].ToString(), ref ari, ref tc, ref ida1, ref avs, ref idp1);
                // The (Double) cast needs the stored start and stop to be boxed doubles. F1 with
                // InvariantCulture gives one decimal and a dot separator, so 3 prints as 3.0.
                dataRow[1] = ((Double)df16DBControls[idfs][8]).ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
                dataRow[2] = ((Double)df16DBControls[idfs][9]).ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
                // Enabled shows Yes when the stored value's text contains TRUE in any case, and No
                // otherwise.
                dataRow[3] = Convert.ToString(df16DBControls[idfs][10]).ToUpper().Contains("TRUE") ? "Yes" : "No";

                dataRow[4] = ida1.ToUpper();
                // avs is printed as at least six uppercase hex digits, so 0xABC becomes 000ABC.
                dataRow[5] = Convert.ToString(avs, 16).PadLeft(6, '0').ToUpper();
                dataRow[6] = idp1;

                dataRow[7] = df16DBControls[idfs][6].ToString();
                dataRow[8] = df.ToString();
                dataRow[9] = ds.ToString();
                dataRow[10] = ffds2.ToString();
                // Column 0 shows column 12 of the reply, the same field AddDF16ReplyDataGrid reads
                // as the interval number.
                dataRow[0] = Convert.ToString(df16DBControls[idfs][12]);

                tcasDF16Replies.dgdDF16Replies.Rows.Add(dataRow);

            }
            tcasDF16Replies.dgdDF16Replies.ClearSelection();
            Int32 myindex = 0;
            if (tcasDF16Replies.dgdDF16Replies.Rows.Count > 0)
            {
                // Rows were added in array order, so grid row 0 matches df16DBControls[0] and the
                // edit controls can be loaded from that data row.
                tcasDF16Replies.dgdDF16Replies.Rows[myindex].Selected = true;
                tcasDF16Replies.dgdDF16Replies.CurrentCell = tcasDF16Replies.dgdDF16Replies.Rows[myindex].Cells[3];
                tcasDF16Replies.chkEnable.Checked = Convert.ToBoolean(df16DBControls[myindex][10]);
                tcasDF16Replies.numStart.Value = Convert.ToDouble(df16DBControls[myindex][8].ToString());
                tcasDF16Replies.numStop.Value = Convert.ToDouble(df16DBControls[myindex][9].ToString());
            }

            // The edit controls are enabled only when at least one reply exists.
            tcasDF16Replies.SetEnableControls((tcasDF16Replies.dgdDF16Replies.Rows.Count > 0),"Dynamic");
            this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;

        }
        /// <summary>
        /// Creates a DF16 reply in the scenario for intruder inumber. It uses the first row of
        /// myContainer's DF16 mask table and the intruder's row from scenario table 2 (Mode_S_All)
        /// or 3 (Mode_S_Only). Nothing is created when either lookup or the decoded field
        /// collection is empty. The created row is not returned and the grid is not touched.
        /// </summary>
        private void AddDF16ReplyScenarioTable(Int32 inumber, uint iaddress, String stypesquitter, Boolean enable, short rl, short aq, Int16 vds, Int16 ara, Int16 rac, Int16 rat, Int16 mte, Double starttime, Double stoptime, Int16 ninterval)
        {
            Type itypeType = typeof(eIType);
            eIType itypeV = eIType.Mode_S_All;
            Int32 xi = 0;

            // An unrecognized type name leaves xi at 0, so the intruder lookup then runs against
            // table 0.
            if (stypesquitter == Enum.GetName(itypeType, eIType.Mode_S_Only)) { itypeV = eIType.Mode_S_Only; xi = 3; }
            if (stypesquitter == Enum.GetName(itypeType, eIType.Mode_S_All)) { itypeV = eIType.Mode_S_All; xi = 2; }

            DataTable df16DBMask = myContainer.GetDataTableDF16Mask();
            // When several rows share the number, only the first match is used.
            DataRow[] dfDBControls = currentScenario.dataSetScenario.Tables[xi].Select("Number = " + inumber.ToString());
            if (df16DBMask.Rows.Count > 0 && dfDBControls.Length > 0)
            {
                Int16 imaskid = Convert.ToInt16(df16DBMask.Rows[0][0].ToString());
                String iKey = df16DBMask.Rows[0][1].ToString();
                // Mask column 2 must hold a byte[]; the field collection decoded from it supplies
                // the reply's fields.
                DataTable DFFieldsCollection = myContainer.GetMaskIDFieldsCollection(imaskid, (byte[])df16DBMask.Rows[0][2]);
                if (DFFieldsCollection.Rows.Count > 0)
                {
                    // Mask columns 5 and 4 are passed in that order, followed by the caller's
                    // timing, enable and reply arguments.
                    currentScenario.CreateDF16Reply((Int16)inumber, itypeV, imaskid, iKey, Convert.ToInt16(df16DBMask.Rows[0][5].ToString()), Convert.ToInt16(df16DBMask.Rows[0][4].ToString()), starttime, stoptime, enable, rl, aq, vds, ara, rac, rat, mte, DFFieldsCollection, dfDBControls[0].ItemArray, true, ninterval);
                }
            }
        }
        /// <summary>
        /// Performs the same creation as AddDF16ReplyScenarioTable, but takes the mask from table 2
        /// of the DF16 reply control's own data set. When index is 0, the new reply's start, stop
        /// and enable are written to the first row of that data set's table 0, in columns 3, 4 and
        /// 2, and then committed with AcceptChanges.
        /// </summary>
        private void AddDF16ReplyTable(Int32 inumber, Int16 index, uint iaddress, String stypesquitter, Boolean enable, Int16 rl, Int16 aq, Int16 vds, Int16 ara, Int16 rac, Int16 rat, Int16 mte, Double starttime, Double stoptime, Int16 ninterval)
        {
            Type itypeType = typeof(eIType);
            eIType itypeV = eIType.Mode_S_All;
            Int32 xi = 0;
            if (stypesquitter == Enum.GetName(itypeType, eIType.Mode_S_Only)) { itypeV = eIType.Mode_S_Only; xi = 3; }
            if (stypesquitter == Enum.GetName(itypeType, eIType.Mode_S_All)) { itypeV = eIType.Mode_S_All; xi = 2; }

            DataRow[] df16DBMask = tcasDF16Replies.dataSetDF16Replies.Tables[2].Select();
            DataRow[] dfDBControls = currentScenario.dataSetScenario.Tables[xi].Select("Number = " + inumber.ToString());
            if (df16DBMask.Length > 0 && dfDBControls.Length > 0)
            {
                Int16 imaskid = Convert.ToInt16(df16DBMask[0][0].ToString());
                String iKey = df16DBMask[0][1].ToString();
                DataTable DFFieldsCollection = myContainer.GetMaskIDFieldsCollection(imaskid, (byte[])df16DBMask[0][2]);
                if (DFFieldsCollection.Rows.Count > 0)
                {
                    Object[] drdf = currentScenario.CreateDF16Reply((Int16)inumber, itypeV, imaskid, iKey, Convert.ToInt16(df16DBMask[0][5].ToString()), Convert.ToInt16(df16DBMask[0][4].ToString()), starttime, stoptime, enable, rl, aq, vds, ara, rac, rat, mte, DFFieldsCollection, dfDBControls[0].ItemArray, true, ninterval);
                    if (index == 0)
                    {
                        tcasDF16Replies.ChangingRow = true;
                        // Positions 8, 9 and 10 of the created row hold start, stop and enable,
                        // just as PopulateDF16RepliesTable reads them.
                        tcasDF16Replies.dataSetDF16Replies.Tables[0].Rows[0][3] = Convert.ToDouble(drdf[8].ToString());
                        tcasDF16Replies.dataSetDF16Replies.Tables[0].Rows[0][4] = Convert.ToDouble(drdf[9].ToString());
                        tcasDF16Replies.dataSetDF16Replies.Tables[0].Rows[0][2] = Convert.ToBoolean(drdf[10]);
                        tcasDF16Replies.dataSetDF16Replies.AcceptChanges();
                        tcasDF16Replies.ChangingRow = false;
                    }
                }
            }
        }
        /// <summary>
        /// Appends a new DF16 reply for intruder inumber after the current schedule and adds it to
        /// the grid. Table 0 of the reply data set must have at least one row, since its first row
        /// supplies the times.
        /// </summary>
        private void AddDF16ReplyDataGrid(Int32 inumber, UInt32 iaddress, String stypesquitter)
        {
            Type itypeType = typeof(eIType);
            eIType itypeV = eIType.Mode_S_All;
            Int32 xi = 0, index = -1;
            double starttime = 0;
            short ninterval = 1;
            Byte df, ds;
            Byte ari = 0;
            Byte tc = 0;
            String ida1 = "";
            String idp1 = "";
            UInt32 avs = 0;
            Int16 ffds2 = 0, nid = 0;
            String[] dataRow = new String[tcasDF16Replies.dgdDF16Replies.Columns.Count];
            if (stypesquitter == Enum.GetName(itypeType, eIType.Mode_S_Only)) { itypeV = eIType.Mode_S_Only; xi = 3; }
            if (stypesquitter == Enum.GetName(itypeType, eIType.Mode_S_All)) { itypeV = eIType.Mode_S_All; xi = 2; }
            //Calculate starttime
            if (tcasDF16Replies.dgdDF16Replies.Rows.Count > 0)
            {
                if (Convert.ToDouble(tcasDF16Replies.dataSetDF16Replies.Tables[0].Rows[0][4].ToString()) < Convert.ToDouble(tcasDF16Replies.dataSetDF16Replies.Tables[0].Rows[0][6].ToString()))
                {
                    starttime = Convert.ToDouble(tcasDF16Replies.dataSetDF16Replies.Tables[0].Rows[0][4].ToString());
                }
                else
                {
                    MessageBox.Show("Invalid Operation.\nReview the Stop Time field for the previous message added.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                starttime = Convert.ToDouble(tcasDF16Replies.dataSetDF16Replies.Tables[0].Rows[0][5].ToString());
            }

            DataRow[] df16DBMask = tcasDF16Replies.dataSetDF16Replies.Tables[2].Select();
            DataRow[] dfDBControls = currentScenario.dataSetScenario.Tables[xi].Select("Number = " + inumber.ToString());

            // The existing replies for this intruder come back sorted by NInterval descending, so
            // nitem[0] carries the highest interval number.
            DataRow[] nitem = currentScenario.SelectDF16Replies("INumber = " + inumber.ToString(), "NInterval DESC", itypeV);
            if (df16DBMask.Length > 0 && dfDBControls.Length > 0)
            {
                Int16 imaskid = Convert.ToInt16(df16DBMask[0][0].ToString());
                String iKey = df16DBMask[0][1].ToString();
                DataTable DFFieldsCollection = myContainer.GetMaskIDFieldsCollection(imaskid, (byte[])df16DBMask[0][2]);

                if (DFFieldsCollection.Rows.Count > 0)
                {
                    if (nitem.Length > 0)
                    {
                        // The new reply takes the next interval number, so a highest of 3 gives 4;
                        // with no existing reply it stays 1.
                        ninterval = (Int16)(Convert.ToInt16(nitem[0][12].ToString()) + 1);
                    }
                    // The reply is always created enabled, with the fixed arguments 0, 0, 48, 0,
                    // 0, 0, 0 for the reply fields, whatever the edit controls show.
                    Object[] drdf = currentScenario.CreateDF16Reply((Int16)inumber, itypeV, imaskid, iKey, Convert.ToInt16(df16DBMask[0][5].ToString()), Convert.ToInt16(df16DBMask[0][4].ToString()), starttime, Convert.ToDouble(tcasDF16Replies.dataSetDF16Replies.Tables[0].Rows[0][6].ToString()), true, 0, 0, 48, 0, 0, 0, 0, DFFieldsCollection, dfDBControls[0].ItemArray, true, ninterval);

                    df = Convert.ToByte(drdf[4].ToString());
                    ds = Convert.ToByte(drdf[5].ToString());
                    // imaskid is reused to hold column 7 of the created row, which goes to grid
                    // column 10 just as ffds2 does in PopulateDF16RepliesTable.
                    imaskid = Convert.ToInt16(drdf[7].ToString());

                    // The grid row is filled the same way as in PopulateDF16RepliesTable, so rows
                    // from both paths share one column layout.
                    mytools.SplitFrameMessage(iaddress, (uint)mytools.OwnModeSAA, df, ds, drdf[2].ToString(), ref ari, ref tc, ref ida1, ref avs, ref idp1);
                    dataRow[1] = ((Double)drdf[8]).ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
                    dataRow[2] = ((Double)drdf[9]).ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
                    dataRow[3] = Convert.ToString(drdf[10]).ToUpper().Contains("TRUE") ? "Yes" : "No";

                    dataRow[4] = ida1.ToUpper();
                    dataRow[5] = Convert.ToString(avs, 16).PadLeft(6, '0').ToUpper();
                    dataRow[6] = idp1;

                    dataRow[7] = drdf[6].ToString();
                    dataRow[8] = df.ToString();
                    dataRow[9] = ds.ToString();
                    dataRow[10] = imaskid.ToString();
                    dataRow[0] = Convert.ToString(drdf[12]);

                    // Rows.Add returns the new row's index, which is then used to select that row
                    // and put the current cell on its column 3.
                    index = tcasDF16Replies.dgdDF16Replies.Rows.Add(dataRow);

                    tcasDF16Replies.dgdDF16Replies.ClearSelection();
                    if (tcasDF16Replies.dgdDF16Replies.Rows.Count > 0 && index != -1)
                    {
                        tcasDF16Replies.dgdDF16Replies.Rows[index].Selected = true;
                        tcasDF16Replies.dgdDF16Replies.CurrentCell = tcasDF16Replies.dgdDF16Replies.Rows[index].Cells[3];
                        // The edit controls are loaded from the created data row rather than from
                        // the grid text.
                        tcasDF16Replies.chkEnable.Checked = Convert.ToBoolean(drdf[10]);
                        tcasDF16Replies.numStart.Value = Convert.ToDouble(drdf[8].ToString());
                        tcasDF16Replies.numStop.Value = Convert.ToDouble(drdf[9].ToString());
                    }
                }
            }
        }

 
        #endregion DFReplies Implementation

    }
}
