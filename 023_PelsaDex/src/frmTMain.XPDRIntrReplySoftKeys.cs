/*
 * Decodes transponder message text into per-field SoftKey descriptors for two field grids, and
 * commits numeric edits back to bound data. Both builders take one message string, expand it to
 * bits, left-pad it to 112 bits and pack 14 bytes, ask myContainer for a field-details table, and
 * load that table into a field grid. They then walk the table's rows, creating a SoftKey for each
 * visible field of a handled format and writing display text into the grid row with the same
 * index. The interrogation builder uses the selected interrogation row and mask; the reply builder
 * uses the first reply row and makes every field read-only.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Net.NetworkInformation;
using System.Data.OleDb;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Collections;
using DorbeVan;
using AlvaLor;
using TPGEUtilities;
using TPGEMessage;
using System.Linq;
using System.Media;
using System.Xml.Serialization;
using GarneVik;
using System.Security.Cryptography;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Commits a changed NumericEdit value to its data binding and may then refresh the pulse
        /// schema. The control's Tag must hold at least three comma-separated parts: part 1 is
        /// parsed as an index and part 2 is a table name, and both are used only in the guard
        /// below. For example, a Tag of "a,3,T1" passes with i = 3. A Tag with fewer than three
        /// parts throws IndexOutOfRangeException, and a non-numeric part 1 throws FormatException.
        /// </summary>
        private void HandleEventXPDRTXPSP1P5OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit editText = (NumericEdit)sender;
            string[] ids = editText.Tag.ToString().Split(',');
            // Convert.ToInt16 accepts only -32768 to 32767; a larger part 1 throws
            // OverflowException before any write happens.
            int i = Convert.ToInt16(ids[1]);
            string strTableName = ids[2];
            // Nothing is written while tpgeXPDRTx.LoadingPage is true, so value changes made
            // during that time stay in the control only. A negative index or an empty table name
            // also skips the whole body.
            if ((i >= 0) && (strTableName.Length > 0) && (tpgeXPDRTx.LoadingPage == false))
            {
                // Pushes the control's current Value into the bound data source at once, instead
                // of waiting for the binding's normal update. This needs a binding for the "Value"
                // property; the collection indexer returns null without one, and the call then
                // fails.
                editText.DataBindings["Value"].WriteValue();
                // AcceptChanges marks all rows of currentDataSet as unchanged, so the value just
                // written becomes the committed value and no longer counts as a pending edit. It
                // must follow WriteValue; in the other order the new value would still be pending.
                currentDataSet.AcceptChanges();

                // The schema is recomputed only when tpgeXPDRSDX.ITable has entries and the edited
                // control is both visible and enabled. A hidden or disabled control still commits
                // its value above.
                if ((tpgeXPDRSDX.ITable.Count > 0) && (editText.Visible == true) && (editText.Enabled == true)) 
                {
                    // The MOPS field identifier is always passed, whichever bound control raised
                    // the event.
                    XPDRTX_UpdatePulseSchema(eXPDRSDXEditableFields.eXPDRSDXField_MOPS);
                }
            }
        }

        /// <summary>
        /// Builds the SoftKey list for the interrogation message in the current row of
        /// dgdInterrogation, decoded with the mask selected in cboMasks, and fills
        /// tpgeXPDRTxIntrFields.dgdTxFields with matching display values. The method returns an
        /// empty list and leaves the field grid as it was in two cases: there is no current row, or
        /// the mask type is not one of the handled values.
        /// </summary>
        private ArrayList CreateXPDRIntrFieldsDetailSoftkeys()
        {
            Type xfieldFormatEnumType = typeof(eFieldFormats);
            SoftKey item;
            ArrayList softKeys = new ArrayList();
            // Holds the 112-bit message as 14 bytes, first bit most significant. This is the form
            // that GetMaskIDFieldsCollection receives.
            byte[] binArraySquitter = new byte[14];
            DataTable dtFieldDetails;
            bool bItemVisible;
            bool bItemEditable;
            bool bRelativeField;

            // Shared scratch number: the Hex/Bin case stores the parsed default value here, and
            // the discrete case uses it as the TryParse output.
            double nFieldValue = 0;
            ArrayList restrictBits = new ArrayList();

            // Without a current interrogation row there is no message text to decode, so the empty
            // list is returned.
            if (tpgeXPDRTx.dgdInterrogation.CurrentRow != null)
            {
                // Length and type both come from the MaskMessage row at cboMasks.SelectedIndex.
                // The combo's item order must therefore match that table's row order, and an item
                // must be selected. The stored values must fit a byte (0 to 255), or
                // Convert.ToByte throws.
                byte messageLength = Convert.ToByte(tpgeXPDRTx.datasetXPDRTx.Tables[(int)TPGEUtilities.DataTableName.MaskMessage].Rows[tpgeXPDRTx.cboMasks.SelectedIndex][(int)eTPGEXPDRTxMasksTableCols.Length].ToString());
                byte downLinkFormat = Convert.ToByte(tpgeXPDRTx.datasetXPDRTx.Tables[(int)TPGEUtilities.DataTableName.MaskMessage].Rows[tpgeXPDRTx.cboMasks.SelectedIndex][(int)eTPGEXPDRTxMasksTableCols.Type].ToString());
                // Only these seven type values are decoded. For any other type, SetDO260 is not
                // called, the fields grid is not touched and its earlier contents stay.
                if ((downLinkFormat == 1) || (downLinkFormat == 2) || (downLinkFormat == 8) || (downLinkFormat == 11) || (downLinkFormat == 9) || (downLinkFormat == 24) || (downLinkFormat == 10))
                {
                    // Called before the decoding calls below. The reply builder makes the same
                    // call before its own decoding, so both decoders run after SetDO260(1).
                    myContainer.SetDO260(1);
                    // Takes the data-field text of the current interrogation row, and GetBinFormat
                    // turns it into a bit string sized by messageLength. Unlike the reply builder,
                    // this text is not trimmed first.
                    string strText = tpgeXPDRTx.dgdInterrogation[(int)XPDRTxInterrogationReplyCollection.eXPDRInterrogationReplyColumns.eTxIntDataField, tpgeXPDRTx.dgdInterrogation.CurrentRow.Index].Value.ToString();
                    string sFormattedFields = mytools.GetBinFormat(strText, messageLength);
                    int i = 0;
                    // A short bit string gets leading zeros, so the message sits at the end of the
                    // 112 bits. For example, a 56-character string gets 56 zeros in front, which
                    // leaves bytes 0 to 6 zero and the message in bytes 7 to 13. A longer string
                    // is not cut here; the loop below reads only its first 112 characters.
                    if (sFormattedFields.Length < 112)
                    {
                        sFormattedFields = sFormattedFields.PadLeft(112, '0');
                    }
                    // Parses each group of 8 characters in base 2, so the string must contain only
                    // '0' and '1', or FormatException is thrown. For example, "10001101" becomes
                    // 0x8D. Fourteen passes fill binArraySquitter exactly.
                    for (int cnt = 0; cnt < 112; cnt += 8)
                    {
                        binArraySquitter[i++] = Convert.ToByte(sFormattedFields.Substring(cnt, 8), 2);
                    }
                    // Mask name, used only by the UF rule in the Hex/Bin case below.
                    string strTextUF = tpgeXPDRTx.datasetXPDRTx.Tables[(int)TPGEUtilities.DataTableName.MaskMessage].Rows[tpgeXPDRTx.cboMasks.SelectedIndex][(int)eTPGEXPDRTxMasksTableCols.MaskName].ToString();
                    // MaskID picks the field layout that GetMaskIDFieldsCollection applies to the
                    // packed bytes. It is parsed as a 16-bit integer, so it must lie in that
                    // range.
                    int fieldIDTemp = Convert.ToInt16(tpgeXPDRTx.datasetXPDRTx.Tables[(int)TPGEUtilities.DataTableName.MaskMessage].Rows[tpgeXPDRTx.cboMasks.SelectedIndex][(int)eTPGEXPDRTxMasksTableCols.MaskID].ToString());
                    dtFieldDetails = myContainer.GetMaskIDFieldsCollection(fieldIDTemp, binArraySquitter);
                    // The grid is reloaded from the same table before the loop, so grid row n
                    // belongs to table row n. Every grid access below relies on that pairing by
                    // counter, and each SoftKey's Sender is that grid row.
                    tpgeXPDRTxIntrFields.RefreshFieldsDataTable(eOwnerFieldDetails.eFieldsfromDownlink, dtFieldDetails);
                    // Each table row yields at most one SoftKey. Hidden rows and unhandled formats
                    // add nothing, so a SoftKey's position in the returned list can differ from
                    // its row index.
                    for (int counter = 0; counter < dtFieldDetails.Rows.Count; counter++)
                    {
                        // The three flags are stored as text and parsed with Convert.ToBoolean. It
                        // accepts "True" or "False" in any letter case and throws FormatException
                        // on anything else, including an empty cell.
                        bItemVisible = Convert.ToBoolean(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eVisible].ToString());
                        bItemEditable = Convert.ToBoolean(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eEditable].ToString());
                        bRelativeField = Convert.ToBoolean(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eRelativeOption].ToString());
                        if (bItemVisible == true)
                        {
                            // Enum.Parse accepts either a member name or a numeric string for
                            // eFieldFormats, and the result is switched on as a byte. Case 2
                            // builds a UCtrlOctalField, 3 a character control, 0 and 1 a
                            // hex/binary control, and 5 a discrete control. Any other value, 4
                            // included, matches no case: it gets no SoftKey, and its grid row
                            // keeps what RefreshFieldsDataTable wrote.
                            switch (Convert.ToByte(Enum.Parse(xfieldFormatEnumType, dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFormat].ToString())))
                            {
                                case 2:
                                    // This control keeps the default value text as its
                                    // InitialValue, unconverted, and carries exactly two items:
                                    // the item name and the item value.
                                    item = new SoftKey();
                                    item.Control.Name = "UCtrlOctalField";
                                    item.Name = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eTitle].ToString();
                                    item.Control.StartBit = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFieldIDFrom].ToString());
                                    item.Control.MaxBits = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFieldIDTo].ToString());
                                    item.Control.DisplayFormat = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFormat].ToString();
                                    item.Control.LSB = Convert.ToDouble(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eLSB].ToString());
                                    item.Control.InitialValue = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDefaultValue].ToString();
                                    item.Control.Unit = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eUnit].ToString();
                                    item.Control.Note = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eNote].ToString();
                                    // Items is created only when the new SoftKey has none, so the
                                    // two Add calls below always have a list to append to.
                                    if (item.Control.Items == null)
                                    {
                                        item.Control.Items = new ArrayList();
                                    }
                                    item.Control.Items.Add(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemName].ToString());
                                    item.Control.Items.Add(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemValue].ToString());
                                    item.Control.Precision = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.ePrecision].ToString();
                                    item.Control.CodingID = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eCodingID].ToString());
                                    // Fixed at 2 to match the two entries just added to Items.
                                    item.Control.NItems = 2;
                                    item.Control.Step = "1";
                                    // The display width here comes from the Precision column, not
                                    // from the bit count. Precision must therefore hold an
                                    // integer; an empty or non-numeric value throws
                                    // FormatException.
                                    item.Control.DisplayPadding = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.ePrecision].ToString());
                                    item.Control.Format = "numeric";
                                    item.Control.Editable = ((bItemEditable == true) && (!restrictBits.Contains(item.Control.StartBit)));
                                    item.Control.Visible = bItemVisible;
                                    item.Control.Sender = tpgeXPDRTxIntrFields.dgdTxFields.Rows[counter];
                                    // Fills three grid columns: the default value as editable
                                    // text, the item name formatted, and the item value
                                    // right-aligned with spaces to DisplayPadding. For example,
                                    // "17" with a padding of 4 becomes "  17".
                                    tpgeXPDRTxIntrFields.dgdTxFields[(int)eGridTxColumns.eTextEditable, counter].Value = item.Control.InitialValue;
                                    tpgeXPDRTxIntrFields.dgdTxFields[(int)eGridTxColumns.eValue, counter].Value = GetValueFormatted(item.Control.DisplayFormat, dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemName].ToString(), item.Control.DisplayPadding);
                                    tpgeXPDRTxIntrFields.dgdTxFields[(int)eGridTxColumns.etxTextDecimal, counter].Value = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemValue].ToString().PadLeft(item.Control.DisplayPadding);

                                    softKeys.Add(item);
                                    break;
                                case 3:// fieldFormat.Char:
                                    item = new SoftKey();

                                    // A relative field uses UCtrlICharField and also carries the
                                    // eRelativeBool flag. A non-relative field uses UCtrlCharField
                                    // and leaves RelativeBoolControl unset.
                                    if (bRelativeField == true)
                                    {
                                        item.Control.Name = "UCtrlICharField";
                                        item.Control.RelativeBoolControl = Convert.ToBoolean(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eRelativeBool].ToString());
                                    }
                                    else
                                    {
                                        item.Control.Name = "UCtrlCharField";
                                    }

                                    item.Name = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eTitle].ToString();
                                    item.Control.StartBit = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFieldIDFrom].ToString());
                                    item.Control.MaxBits = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFieldIDTo].ToString());
                                    item.Control.DisplayFormat = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFormat].ToString();
                                    item.Control.LSB = Convert.ToDouble(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eLSB].ToString());
                                    item.Control.InitialValue = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDefaultValue].ToString();
                                    item.Control.Unit = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eUnit].ToString();
                                    item.Control.Note = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eNote].ToString();
                                    if (item.Control.Items == null)
                                    {
                                        item.Control.Items = new ArrayList();
                                    }
                                    item.Control.Items.Add(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemName].ToString());
                                    item.Control.Items.Add(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemValue].ToString());
                                    item.Control.Precision = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.ePrecision].ToString();
                                    item.Control.CodingID = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eCodingID].ToString());
                                    item.Control.NItems = 2;
                                    item.Control.Step = "1";
                                    // Width is MaxBits / 4 in integer division, with MaxBits taken
                                    // from the eFieldIDTo column. For example, 24 bits give 6 and
                                    // 6 bits give 1, because the remainder is dropped.
                                    item.Control.DisplayPadding = item.Control.MaxBits / 4;
                                    item.Control.Format = "numeric";
                                    item.Control.Editable = ((bItemEditable == true) && (!restrictBits.Contains(item.Control.StartBit)));
                                    item.Control.Visible = bItemVisible;
                                    item.Control.Sender = tpgeXPDRTxIntrFields.dgdTxFields.Rows[counter];
                                    tpgeXPDRTxIntrFields.dgdTxFields[(int)eGridTxColumns.eTextEditable, counter].Value = item.Control.InitialValue;
                                    tpgeXPDRTxIntrFields.dgdTxFields[(int)eGridTxColumns.eValue, counter].Value = GetValueFormatted(item.Control.DisplayFormat, dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemName].ToString(), item.Control.DisplayPadding);
                                    // Unlike the UCtrlOctalField case, the item value cell is
                                    // produced by GetValueFormatted with the field's DisplayFormat
                                    // rather than by plain space padding.
                                    tpgeXPDRTxIntrFields.dgdTxFields[(int)eGridTxColumns.etxTextDecimal, counter].Value = GetValueFormatted(item.Control.DisplayFormat, dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemValue].ToString(), item.Control.DisplayPadding);

                                    softKeys.Add(item);

                                    break;
                                case 0:// fieldFormat.Hex:
                                case 1:// fieldFormat.Bin:
                                    item = new SoftKey();
                                    // A relative field uses UCtrlIField plus the eRelativeBool
                                    // flag; otherwise UCtrlField is used.
                                    if (bRelativeField == true)
                                    {
                                        item.Control.Name = "UCtrlIField";
                                        item.Control.RelativeBoolControl = Convert.ToBoolean(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eRelativeBool].ToString());
                                    }
                                    else
                                    {
                                        item.Control.Name = "UCtrlField";
                                    }

                                    item.Name = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eTitle].ToString();
                                    item.Control.StartBit = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFieldIDFrom].ToString());
                                    item.Control.MaxBits = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFieldIDTo].ToString());
                                    item.Control.DisplayFormat = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFormat].ToString();
                                    item.Control.LSB = Convert.ToDouble(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eLSB].ToString());

                                    // The default value text is parsed according to the field's
                                    // format and then rendered again with its precision, so
                                    // InitialValue holds the reformatted form. The eTextEditable
                                    // cell written below still receives the raw default text.
                                    nFieldValue = mytools.FieldValue(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDefaultValue].ToString(), dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFormat].ToString());
                                    item.Control.InitialValue = mytools.FieldFormat(nFieldValue, dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFormat].ToString(), dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.ePrecision].ToString());

                                    item.Control.Unit = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eUnit].ToString();
                                    item.Control.Note = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eNote].ToString();
                                    if (item.Control.Items == null)
                                    {
                                        item.Control.Items = new ArrayList();
                                    }
                                    item.Control.Items.Add(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemName].ToString());
                                    item.Control.Items.Add(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemValue].ToString());
                                    item.Control.Precision = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.ePrecision].ToString();
                                    item.Control.CodingID = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eCodingID].ToString());
                                    item.Control.NItems = 2;
                                    item.Control.Step = "1";
                                    // Width rounds up to whole groups of four bits. For example, 6
                                    // bits give Math.Ceiling(1.5) = 2 and 24 bits give 6. The 4.00
                                    // divisor forces floating-point division; with integer
                                    // division, 6 bits would give 1.
                                    item.Control.DisplayPadding = (int)(Math.Ceiling(item.Control.MaxBits / 4.00));
                                    item.Control.Format = "numeric";
                                    // A field titled UF (compared case-insensitively) is read-only
                                    // unless the mask name contains "Short Message" or "Long
                                    // Message" in any case. For example, with the mask name "long
                                    // message test" the UF field follows the normal editable rule;
                                    // with any other name it is locked whatever eEditable says.
                                    if ((item.Name.ToString().ToUpper().CompareTo("UF") == 0) && ((!strTextUF.ToUpper().Contains("Short Message".ToUpper())) && (!strTextUF.ToUpper().Contains("Long Message".ToUpper()))))
                                    {
                                        item.Control.Editable = false;
                                    }
                                    else
                                    {
                                        item.Control.Editable = ((bItemEditable == true) && (!restrictBits.Contains(item.Control.StartBit)));
                                    }


                                    item.Control.Visible = bItemVisible;
                                    item.Control.Sender = tpgeXPDRTxIntrFields.dgdTxFields.Rows[counter];

                                    // The editable cell gets the raw eDefaultValue text, not the
                                    // reformatted InitialValue computed above.
                                    tpgeXPDRTxIntrFields.dgdTxFields[(int)eGridTxColumns.eTextEditable, counter].Value = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDefaultValue].ToString(); ;
                                    tpgeXPDRTxIntrFields.dgdTxFields[(int)eGridTxColumns.eValue, counter].Value = GetValueFormatted(item.Control.DisplayFormat, dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemName].ToString(), item.Control.DisplayPadding);
                                    tpgeXPDRTxIntrFields.dgdTxFields[(int)eGridTxColumns.etxTextDecimal, counter].Value = GetValueFormatted(item.Control.DisplayFormat, dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemValue].ToString(), item.Control.DisplayPadding);
                                    softKeys.Add(item);
                                    break;
                                // The selectable entries are loaded by CodingID. The field is then
                                // shown either as a text list or as a numeric value with named
                                // entries.
                                case (5):// fieldFormat.eDescrete
                                    item = new SoftKey();
                                    item.Name = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eTitle].ToString();
                                    item.Control.CodingID = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eCodingID].ToString());
                                    // Both lists must exist before GetListOFAttributtes, which
                                    // takes them by ref. Because ref needs a variable, Items and
                                    // ItemsValue are fields of the control object, not properties.
                                    if (item.Control.Items == null)
                                    {
                                        item.Control.Items = new ArrayList();
                                    }
                                    if (item.Control.ItemsValue == null)
                                    {
                                        item.Control.ItemsValue = new ArrayList();
                                    }
                                    // Fills Items and ItemsValue for this CodingID; the second
                                    // argument is 0 here and in the reply builder.
                                    myContainer.GetListOFAttributtes(item.Control.CodingID, 0, ref item.Control.Items, ref item.Control.ItemsValue);
                                    item.Control.MaxBits = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFieldIDTo].ToString());
                                    item.Control.Step = "1";
                                    // Discrete fields always display in format "D", whatever the
                                    // table's eFormat column holds.
                                    item.Control.DisplayFormat = "D";
                                    item.Control.DisplayPadding = item.Control.MaxBits / 4;
                                    // The text form is chosen when IsStrictlyList accepts the
                                    // entry count for MaxBits, or when CodingID is 32, 33 or 34.
                                    // Every other discrete field takes the numeric form.
                                    if ((mytools.IsStrictlyList(item.Control.Items.Count, item.Control.MaxBits)) || (item.Control.CodingID == 32) || (item.Control.CodingID == 33) || (item.Control.CodingID == 34))
                                    {
                                        item.Control.Name = "UCtrlDiscreteText";
                                        item.Control.Format = "discrete";
                                        // In the text form, InitialValue is the eDInitialValue
                                        // text, while the editable grid cell gets eDefaultValue.
                                        item.Control.InitialValue = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDInitialValue].ToString();
                                        tpgeXPDRTxIntrFields.dgdTxFields[(int)eGridTxColumns.eTextEditable, counter].Value = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDefaultValue].ToString();
                                        tpgeXPDRTxIntrFields.dgdTxFields[(int)eGridTxColumns.eValue, counter].Value = GetValueFormatted(item.Control.DisplayFormat, dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemName].ToString(), item.Control.DisplayPadding);
                                        tpgeXPDRTxIntrFields.dgdTxFields[(int)eGridTxColumns.etxTextDecimal, counter].Value = GetValueFormatted(item.Control.DisplayFormat, dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemValue].ToString(), item.Control.DisplayPadding);
                                    }
                                    else
                                    {
                                        item.Control.Name = "UCtrlDiscreteNumeric";
                                        // Three entries are appended after the attribute entries:
                                        // the title, the item name and the item value. The grid
                                        // cells below read the last two back. For example, if four
                                        // attribute entries were loaded, Items has seven, and
                                        // indexes 5 and 6 give the item name and item value.
                                        item.Control.Items.Add(item.Name);
                                        item.Control.Items.Add(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemName].ToString());
                                        item.Control.Items.Add(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemValue].ToString());
                                        item.Control.Step = "1";
                                        tpgeXPDRTxIntrFields.dgdTxFields[(int)eGridTxColumns.eValue, counter].Value = item.Control.Items[item.Control.Items.Count - 2];
                                        tpgeXPDRTxIntrFields.dgdTxFields[(int)eGridTxColumns.etxTextDecimal, counter].Value = item.Control.Items[item.Control.Items.Count - 1];                                        
                                        item.Control.DisplayPadding = item.Control.MaxBits / 4;
                                        item.Control.Format = "numericdiscrete";
                                        // In the numeric form, InitialValue is the default value;
                                        // DInitialValue is decided by the branches below.
                                        item.Control.InitialValue = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDefaultValue].ToString();
                                        // When eDInitialValue is empty or parses as a number such
                                        // as "12.5", DInitialValue falls back to the field title
                                        // and the eDValue cell is blanked. Only non-numeric text,
                                        // such as "abc", becomes DInitialValue and is shown in
                                        // eDValue. All three branches give the editable cell
                                        // InitialValue.
                                        if (dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDInitialValue].ToString().Length > 0)
                                        {
                                            // TryParse serves only as a numeric test here; its
                                            // output lands in the shared nFieldValue.
                                            if (double.TryParse(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDInitialValue].ToString(), out nFieldValue) == true)
                                            {
                                                item.Control.DInitialValue = item.Name;
                                                tpgeXPDRTxIntrFields.dgdTxFields[(int)eGridTxColumns.eTextEditable, counter].Value = item.Control.InitialValue;
                                                tpgeXPDRTxIntrFields.dgdTxFields[(int)eGridTxColumns.eDValue, counter].Value = "";
                                            }
                                            else
                                            {
                                                item.Control.DInitialValue = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDInitialValue].ToString();
                                                tpgeXPDRTxIntrFields.dgdTxFields[(int)eGridTxColumns.eTextEditable, counter].Value = item.Control.InitialValue;
                                                tpgeXPDRTxIntrFields.dgdTxFields[(int)eGridTxColumns.eDValue, counter].Value = item.Control.DInitialValue;
                                            }

                                        }
                                        else
                                        {
                                            item.Control.DInitialValue = item.Name;
                                            tpgeXPDRTxIntrFields.dgdTxFields[(int)eGridTxColumns.eTextEditable, counter].Value = item.Control.InitialValue;
                                            tpgeXPDRTxIntrFields.dgdTxFields[(int)eGridTxColumns.eDValue, counter].Value = "";
                                        }
                                    }
                                    // NItems is the full Items count, including any appended
                                    // entries, so it is set after both branches. Setting it
                                    // earlier would miss the three entries the numeric form adds.
                                    item.Control.NItems = item.Control.Items.Count;
                                    // These remaining settings are the same for both discrete
                                    // forms, so they come after the branch.
                                    item.Control.StartBit = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFieldIDFrom].ToString());
                                    item.Control.Precision = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.ePrecision].ToString();
                                    item.Control.LSB = Convert.ToDouble(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eLSB].ToString());
                                    item.Control.Unit = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eUnit].ToString();
                                    item.Control.Note = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eNote].ToString();
                                    item.Control.Editable = ((bItemEditable == true) && (!restrictBits.Contains(item.Control.StartBit)));
                                    item.Control.Visible = bItemVisible;
                                    item.Control.Sender = tpgeXPDRTxIntrFields.dgdTxFields.Rows[counter];

                                    softKeys.Add(item);
                                    break;
                            }
                        }
                        else
                        {
                            // A hidden field gets no SoftKey. Its grid row is hidden instead, so
                            // rows stay paired with the table by index.
                            tpgeXPDRTxIntrFields.dgdTxFields.Rows[counter].Visible = bItemVisible;
                        }
                    }
                    // Clears any selection left on the field grid after it has been filled.
                    tpgeXPDRTxIntrFields.dgdTxFields.ClearSelection();
                }
            }

            return softKeys;
        }

        /// <summary>
        /// Builds read-only SoftKeys for the fields of the first dgdReply row and fills
        /// tpgeXPDRTxReplyFields.dgdTxFields. It uses the same 112-bit packing as the interrogation
        /// builder. It returns an empty list when dgdReply has no rows. Compared with the
        /// interrogation builder, non-discrete fields get CodingID 0, some columns are read by
        /// position, and format 4 gets a text-box SoftKey.
        /// </summary>
        private ArrayList CreateXPDRReplyFieldsDetailSoftkeys()
        {
            Type xfieldFormatEnumType = typeof(eFieldFormats);
            SoftKey item;
            ArrayList softKeys = new ArrayList();
            DataTable dtFieldDetails;
            bool bItemVisible;
            bool bItemEditable;
            bool bRelativeField;

            double nFieldValue = 0;

            // Only row 0 of dgdReply is decoded; any further rows are ignored.
            if (tpgeXPDRTx.dgdReply.Rows.Count > 0)
            {
                myContainer.SetDO260(1);
                int expectedReplyLength = Convert.ToInt32(tpgeXPDRTx.dgdReply.Rows[0].Cells[(int)XPDRTxInterrogationReplyCollection.eXPDRInterrogationReplyColumns.eTxReplyLength].Value.ToString());
                byte[] binArraySquitter = new byte[14];
                // The value passed to GetBinFormat as the message length comes from the
                // eTxReplyFormat cell and must fit a byte, or Convert.ToByte throws.
                byte messageLength = Convert.ToByte(tpgeXPDRTx.dgdReply.Rows[0].Cells[(int)XPDRTxInterrogationReplyCollection.eXPDRInterrogationReplyColumns.eTxReplyFormat].Value.ToString());
                // The received text is trimmed before conversion, so leading or trailing
                // whitespace does not reach GetBinFormat.
                string strText = tpgeXPDRTx.dgdReply.Rows[0].Cells[(int)XPDRTxInterrogationReplyCollection.eXPDRInterrogationReplyColumns.eTxReplyMessageReceived].Value.ToString();
                string sFormattedFields = mytools.GetBinFormat(strText.Trim(), messageLength);
                int i = 0;
                // Same left padding as the interrogation builder: a 56-bit string leaves bytes 0
                // to 6 zero and the message in bytes 7 to 13.
                if (sFormattedFields.Length < 112)
                {
                    sFormattedFields = sFormattedFields.PadLeft(112, '0');
                }
                // Packs the bytes first bit most significant; a character other than '0' or '1'
                // throws FormatException.
                for (int cnt = 0; cnt < 112; cnt += 8)
                {
                    binArraySquitter[i++] = Convert.ToByte(sFormattedFields.Substring(cnt, 8), 2);
                }
                // No mask selection is involved; the field layout returned depends only on the
                // content of binArraySquitter.
                dtFieldDetails = myContainer.GetSquitterIDFieldsCollection(binArraySquitter);
                // Reloading the reply grid from the same table keeps grid row n paired with table
                // row n for the writes below.
                tpgeXPDRTxReplyFields.RefreshFieldsDataTable(eOwnerFieldDetails.eFieldsfromReply, dtFieldDetails);
                for (int counter = 0; counter < dtFieldDetails.Rows.Count; counter++)
                {
                    // Every reply field is treated as visible and non-editable, so the table's
                    // eVisible and eEditable columns are not read, and each SoftKey below gets
                    // Editable false.
                    bItemVisible = true;
                    bItemEditable = false;
                    // The relative flag is read by column position 12 rather than through the
                    // FieldsCollection names, so it depends on the table's column order.
                    bRelativeField = Convert.ToBoolean(dtFieldDetails.Rows[counter][12].ToString());
                    if (bItemVisible == true)
                    {
                        // Uses the same format values as the interrogation builder, plus case 4
                        // for a text box. Any other value reaches the empty default and gets no
                        // SoftKey.
                        switch (Convert.ToByte(Enum.Parse(xfieldFormatEnumType, dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFormat].ToString())))
                        {
                            case 2:
                                item = new SoftKey();
                                item.Control.Name = "UCtrlOctalField";
                                item.Name = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eTitle].ToString();
                                item.Control.StartBit = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFieldIDFrom].ToString());
                                item.Control.MaxBits = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFieldIDTo].ToString());
                                item.Control.DisplayFormat = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFormat].ToString();
                                item.Control.LSB = Convert.ToDouble(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eLSB].ToString());
                                item.Control.InitialValue = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDefaultValue].ToString();
                                item.Control.Unit = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eUnit].ToString();
                                item.Control.Note = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eNote].ToString();
                                if (item.Control.Items == null)
                                {
                                    item.Control.Items = new ArrayList();
                                }
                                item.Control.Items.Add(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemName].ToString());
                                item.Control.Items.Add(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemValue].ToString());
                                item.Control.Precision = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.ePrecision].ToString();
                                // Reply fields of this format carry CodingID 0 instead of a value
                                // from the table.
                                item.Control.CodingID = 0;
                                item.Control.NItems = 2;
                                item.Control.Step = "1";
                                // Width is parsed from the Precision column, so a non-integer
                                // Precision throws FormatException, as in the interrogation
                                // builder.
                                item.Control.DisplayPadding = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.ePrecision].ToString());
                                item.Control.Format = "numeric";
                                item.Control.Editable = bItemEditable;
                                item.Control.Visible = bItemVisible;
                                item.Control.Sender = tpgeXPDRTxReplyFields.dgdTxFields.Rows[counter];
                                tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.eTextEditable, counter].Value = item.Control.InitialValue;
                                tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.eValue, counter].Value = GetValueFormatted(item.Control.DisplayFormat, dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemName].ToString(), item.Control.DisplayPadding);
                                tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.etxTextDecimal, counter].Value = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemValue].ToString().PadLeft(item.Control.DisplayPadding);

                                softKeys.Add(item);
                                break;
                            case 3:// fieldFormat.Char:
                                item = new SoftKey();
                                if (bRelativeField == true)
                                {
                                    item.Control.Name = "UCtrlICharField";
                                    // The relative flag value is read from column position 13.
                                    item.Control.RelativeBoolControl = Convert.ToBoolean(dtFieldDetails.Rows[counter][13].ToString());
                                }
                                else
                                {
                                    item.Control.Name = "UCtrlCharField";
                                }
                                item.Name = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eTitle].ToString();
                                item.Control.StartBit = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFieldIDFrom].ToString());
                                item.Control.MaxBits = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFieldIDTo].ToString());
                                item.Control.DisplayFormat = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFormat].ToString();
                                item.Control.LSB = Convert.ToDouble(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eLSB].ToString());
                                item.Control.InitialValue = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDefaultValue].ToString();
                                item.Control.Unit = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eUnit].ToString();
                                item.Control.Note = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eNote].ToString();
                                if (item.Control.Items == null)
                                {
                                    item.Control.Items = new ArrayList();
                                }
                                item.Control.Items.Add(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemName].ToString());
                                item.Control.Items.Add(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemValue].ToString());
                                item.Control.Precision = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.ePrecision].ToString();
                                item.Control.CodingID = 0;
                                item.Control.NItems = 2;
                                item.Control.Step = "1";
                                // Integer division of the bit count: for example, 12 bits give 3
                                // and 14 bits give 3.
                                item.Control.DisplayPadding = item.Control.MaxBits / 4;
                                item.Control.Format = "numeric";
                                item.Control.Editable = bItemEditable;
                                item.Control.Visible = bItemVisible;
                                item.Control.Sender = tpgeXPDRTxReplyFields.dgdTxFields.Rows[counter];
                                tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.eTextEditable, counter].Value = item.Control.InitialValue;
                                tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.eValue, counter].Value = GetValueFormatted(item.Control.DisplayFormat, dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemName].ToString(), item.Control.DisplayPadding);
                                tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.etxTextDecimal, counter].Value = GetValueFormatted(item.Control.DisplayFormat, dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemValue].ToString(), item.Control.DisplayPadding);

                                softKeys.Add(item);


                                break;
                            case 0:// fieldFormat.Hex:
                            case 1:// fieldFormat.Bin:
                                item = new SoftKey();
                                if (bRelativeField == true)
                                {
                                    item.Control.Name = "UCtrlIField";
                                    // The relative flag value again comes from column position 13.
                                    item.Control.RelativeBoolControl = Convert.ToBoolean(dtFieldDetails.Rows[counter][13].ToString());
                                }
                                else
                                {
                                    item.Control.Name = "UCtrlField";
                                }
                                item.Name = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eTitle].ToString();
                                item.Control.StartBit = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFieldIDFrom].ToString());
                                item.Control.MaxBits = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFieldIDTo].ToString());
                                item.Control.DisplayFormat = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFormat].ToString();
                                item.Control.LSB = Convert.ToDouble(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eLSB].ToString());

                                // The default value is parsed by format and reformatted with its
                                // precision for InitialValue, while the grid cell below keeps the
                                // raw text.
                                nFieldValue = mytools.FieldValue(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDefaultValue].ToString(), dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFormat].ToString());
                                item.Control.InitialValue = mytools.FieldFormat(nFieldValue, dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFormat].ToString(), dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.ePrecision].ToString());

                                item.Control.Unit = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eUnit].ToString();
                                item.Control.Note = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eNote].ToString();
                                if (item.Control.Items == null)
                                {
                                    item.Control.Items = new ArrayList();
                                }
                                item.Control.Items.Add(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemName].ToString());
                                item.Control.Items.Add(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemValue].ToString());
                                item.Control.Precision = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.ePrecision].ToString();
                                item.Control.CodingID = 0;
                                item.Control.NItems = 2;
                                item.Control.Step = "1";
                                // Rounds up: for example, 13 bits give Math.Ceiling(3.25) = 4.
                                item.Control.DisplayPadding = (int)(Math.Ceiling(item.Control.MaxBits / 4.00));
                                item.Control.Format = "numeric";
                                item.Control.Editable = bItemEditable;
                                item.Control.Visible = bItemVisible;
                                item.Control.Sender = tpgeXPDRTxReplyFields.dgdTxFields.Rows[counter];
                                // The editable cell gets the raw default text, not the reformatted
                                // InitialValue.
                                tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.eTextEditable, counter].Value = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDefaultValue].ToString();
                                tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.eValue, counter].Value = GetValueFormatted(item.Control.DisplayFormat, dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemName].ToString(), item.Control.DisplayPadding);
                                tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.etxTextDecimal, counter].Value = GetValueFormatted(item.Control.DisplayFormat, dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemValue].ToString(), item.Control.DisplayPadding);
                                softKeys.Add(item);
                                break;
                            case (5):// fieldFormat.eDescrete
                                item = new SoftKey();
                                item.Name = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eTitle].ToString();
                                // CodingID comes from column position 14. It selects the attribute
                                // list loaded below and the text-or-numeric choice.
                                item.Control.CodingID = Convert.ToInt16(dtFieldDetails.Rows[counter][14].ToString());
                                if (item.Control.Items == null)
                                {
                                    item.Control.Items = new ArrayList();
                                }
                                if (item.Control.ItemsValue == null)
                                {
                                    item.Control.ItemsValue = new ArrayList();
                                }
                                myContainer.GetListOFAttributtes(item.Control.CodingID, 0, ref item.Control.Items, ref item.Control.ItemsValue);
                                item.Control.MaxBits = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFieldIDTo].ToString());
                                item.Control.Step = "1";
                                item.Control.DisplayFormat = "D";
                                item.Control.DisplayPadding = item.Control.MaxBits / 4;
                                // In replies the text form also covers CodingIDs 103 and 104, in
                                // addition to 32, 33, 34 and the IsStrictlyList test.
                                if ((mytools.IsStrictlyList(item.Control.Items.Count, item.Control.MaxBits)) || (item.Control.CodingID == 103) || (item.Control.CodingID == 104) || (item.Control.CodingID == 32) || (item.Control.CodingID == 33) || (item.Control.CodingID == 34))
                                {
                                    item.Control.Name = "UCtrlDiscreteText";
                                    item.Control.Format = "discrete";
                                    item.Control.InitialValue = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDInitialValue].ToString();
                                    tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.eTextEditable, counter].Value = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDefaultValue].ToString();
                                    tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.eValue, counter].Value = GetValueFormatted(item.Control.DisplayFormat, dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemName].ToString(), item.Control.DisplayPadding);
                                    tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.etxTextDecimal, counter].Value = GetValueFormatted(item.Control.DisplayFormat, dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemValue].ToString(), item.Control.DisplayPadding);
                                }
                                else
                                {
                                    item.Control.Name = "UCtrlDiscreteNumeric";
                                    // Appends the title, item name and item value after the
                                    // attribute entries. The two grid cells then read the last two
                                    // of these, at Count - 2 and Count - 1.
                                    item.Control.Items.Add(item.Name);
                                    item.Control.Items.Add(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemName].ToString());
                                    item.Control.Items.Add(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemValue].ToString());
                                    item.Control.Step = "1";
                                    tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.eValue, counter].Value = item.Control.Items[item.Control.Items.Count - 2];
                                    tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.etxTextDecimal, counter].Value = item.Control.Items[item.Control.Items.Count - 1];
                                    item.Control.DisplayPadding = item.Control.MaxBits / 4;
                                    item.Control.Format = "numericdiscrete";
                                    item.Control.InitialValue = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDefaultValue].ToString();
                                    // Empty or numeric eDInitialValue text falls back to the title
                                    // with a blank eDValue cell; non-numeric text is kept and
                                    // shown in eDValue.
                                    if (dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDInitialValue].ToString().Length > 0)
                                    {
                                        if (double.TryParse(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDInitialValue].ToString(), out nFieldValue) == true)
                                        {
                                            item.Control.DInitialValue = item.Name;
                                            tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.eTextEditable, counter].Value = item.Control.InitialValue;
                                            tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.eDValue, counter].Value = "";
                                        }
                                        else
                                        {
                                            item.Control.DInitialValue = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDInitialValue].ToString();
                                            tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.eTextEditable, counter].Value = item.Control.InitialValue;
                                            tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.eDValue, counter].Value = item.Control.DInitialValue;
                                        }
                                    }
                                    else
                                    {
                                        item.Control.DInitialValue = item.Name;
                                        tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.eTextEditable, counter].Value = item.Control.InitialValue;
                                        tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.eDValue, counter].Value = "";
                                    }
                                }
                                // Counted after all appends, so the numeric form's three extra
                                // entries are included.
                                item.Control.NItems = item.Control.Items.Count;
                                item.Control.StartBit = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFieldIDFrom].ToString());
                                item.Control.Precision = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.ePrecision].ToString();
                                item.Control.LSB = Convert.ToDouble(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eLSB].ToString());
                                item.Control.Unit = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eUnit].ToString();
                                item.Control.Note = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eNote].ToString();
                                item.Control.Editable = bItemEditable;
                                item.Control.Visible = bItemVisible;
                                item.Control.Sender = tpgeXPDRTxReplyFields.dgdTxFields.Rows[counter];

                                softKeys.Add(item);
                                break;
                            // Format 4 becomes a UCtrlTextBox with display format "S" and step
                            // "32". It gets no Items list, and the interrogation builder has no
                            // case for it.
                            case (4):
                                item = new SoftKey();
                                item.Name = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eTitle].ToString();
                                item.Control.Name = "UCtrlTextBox";
                                // CodingID is read from column position 14, as in the discrete
                                // case.
                                item.Control.CodingID = Convert.ToInt16(dtFieldDetails.Rows[counter][14].ToString());
                                item.Control.DisplayFormat = "S";
                                item.Control.Step = "32";
                                item.Control.MaxBits = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFieldIDTo].ToString());
                                // Integer division again: for example, 32 bits give 8 and 30 bits
                                // give 7.
                                item.Control.DisplayPadding = item.Control.MaxBits / 4;
                                item.Control.InitialValue = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDefaultValue].ToString();
                                item.Control.StartBit = Convert.ToInt16(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eFieldIDFrom].ToString());
                                item.Control.Precision = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.ePrecision].ToString();
                                item.Control.LSB = Convert.ToDouble(dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eLSB].ToString());
                                item.Control.Unit = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eUnit].ToString();
                                item.Control.Note = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eNote].ToString();
                                item.Control.Editable = bItemEditable;
                                item.Control.Visible = bItemVisible;
                                item.Control.Sender = tpgeXPDRTxReplyFields.dgdTxFields.Rows[counter];
                                tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.eTextEditable, counter].Value = dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eDefaultValue].ToString();
                                tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.eValue, counter].Value = GetValueFormatted(item.Control.DisplayFormat, dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemName].ToString(), item.Control.DisplayPadding);
                                // Both value cells are formatted with the "S" display format and
                                // the computed padding.
                                tpgeXPDRTxReplyFields.dgdTxFields[(int)eGridTxColumns.etxTextDecimal, counter].Value = GetValueFormatted(item.Control.DisplayFormat, dtFieldDetails.Rows[counter][(int)DorbeVan.FieldsCollection.eItemValue].ToString(), item.Control.DisplayPadding); ;

                                softKeys.Add(item);

                                break;
                            default:
                                break;
                        }

                    }
                    else
                    {
                        tpgeXPDRTxReplyFields.dgdTxFields.Rows[counter].Visible = bItemVisible;
                    }
                }
                // Clears any selection left on the reply field grid after it has been filled.
                tpgeXPDRTxReplyFields.dgdTxFields.ClearSelection();
            }
            // The SoftKeys are in table-row order, without hidden rows or formats that match no
            // case.
            return softKeys;
        }
    }
}
