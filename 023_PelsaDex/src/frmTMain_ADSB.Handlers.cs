/*
 * Builds and synchronizes the UAT/ADS-B message editing views on the main form.
 * PopulateMLatUATADSBGrid loads one intruder's messages from the scenario into the squitter grid
 * and reselects the previously current row. CreateMLatUATADSBFrameFieldsDetailSoftkeys decodes the
 * selected row's hex frame against its mask ID, refills the field-details grid, and returns one
 * soft key per visible field, or two for coding 104. UpdateMLatUATADSBFrame pushes edited field
 * values back into the container, the current message and the intruder, then rewrites the
 * intruder's scenario rows from the squitter grid. All three rely on the same squitter grid
 * columns: 1 for the mask label, 2 for the unspaced hex frame, 4 for the mask ID and 5 for an
 * extra scenario value.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using TPGEUtilities;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using DorbeVan;
using AlvaLor;

namespace PelsaDex
{
    //Partial class funtions
    public partial class frmTMain

    {
        /// <summary>
        /// This function creates the ArrayList containing soft keys for the UAT/ADSB Message Details
        /// </summary>
        /// <returns>
        /// Returns an ArrayList with soft keys of the UAT/ADSB Message Details
        /// </returns>
        private ArrayList CreateMLatUATADSBFrameFieldsDetailSoftkeys()
        {
            // Used with Enum.Parse to turn the format name in field column 6 into an eFieldFormats
            // member; its numeric value then selects a case of the switch below.
            Type tmask = typeof(eFieldFormats);
            SoftKey CurrentSoftKeyMask;
            ArrayList TheSoftKeys = new ArrayList();
            // The initial 14-byte buffer is replaced by the array returned from GetBytes, so its
            // size does not limit the frame length.
            byte[] MyFrame = new byte[14];
            DataTable curMaskFieldsCollection;
            bool bVisible;
            bool bEditable;
            bool fromScenario;
            // Scratch value, reused both for FieldValue results and as the out target of
            // double.TryParse on the note column.
            double dvalue = 0;
            // Index of the attribute list passed to GetListOFAttributtes. It keeps its value
            // across loop iterations, and the coding 104 branch also reuses it to choose the
            // Lateral or Longitudinal label and enable string.
            int item = 0;
            // Carries state between field rows. A coding 117 row stores its value text here, and a
            // later coding 104 row reads it to choose the lateral or longitudinal list. If no 117
            // row comes first, the default makes a 104 row use list 0.
            string eType = "Lateral";

            // Without a current squitter row, no field table is fetched and an empty list is
            // returned, so the details grid keeps whatever it showed before.
            if (this.tpgeMLatUATADSB.dgdSquitter.CurrentRow != null)
            {
                // Set on every call, before the field table is fetched, so the decoding below
                // always runs with this DO-260 setting.
                myContainer.SetDO260(1);//The GUI must want to default Long GPS suppl. messages
                
                //Get the bytes
                string msg = this.tpgeMLatUATADSB.dgdSquitter[2, this.tpgeMLatUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString();
                // Each hex digit is 4 bits, so the requested binary width is four times the text
                // length; for example, a 28-digit frame gives 112 bits, or 14 bytes.
                string stringtoconvert = mytools.GetBinFormat(msg, msg.Length * 4);
                MyFrame = mytools.GetBytes(stringtoconvert);

                // Column 4 holds the mask ID written by PopulateMLatUATADSBGrid. ToInt16 throws on
                // non-numeric text or on values above 32767.
                int maskID = System.Convert.ToInt16(this.tpgeMLatUATADSB.dgdSquitter[4, this.tpgeMLatUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString());
                // The returned table drives everything below. Its columns are 1 name, 2 value, 3
                // unit, 4 start bit, 5 bit count, 6 format name, 7 LSB, 8 note, 9 minimum, 10
                // maximum, 11 precision, 12 coding ID, 13 editable, 14 visible, 15 from-scenario
                // and 16 relative flag.
                curMaskFieldsCollection = myContainer.GetMaskIDFieldsCollection(maskID, MyFrame);
                // This must run before the loop, because the loop writes into dgdTxFields by row
                // index i and expects one grid row per field-table row, in the same order.
                this.TPGEMLatUATADSBFields.RefreshFieldsDataTable(eOwnerFieldDetails.fromUATADSB, curMaskFieldsCollection);


                // The index i addresses the field table and the details grid row together. The
                // soft key list does not follow i, because hidden rows add no key and coding 104
                // rows add two.
                for (int i = 0; i < curMaskFieldsCollection.Rows.Count; i++)
                {
                    // Columns 13 to 15 must hold text that Convert.ToBoolean accepts, such as True
                    // or False; any other text throws FormatException and stops the whole build.
                    bVisible = Convert.ToBoolean(curMaskFieldsCollection.Rows[i][14].ToString());
                    bEditable = Convert.ToBoolean(curMaskFieldsCollection.Rows[i][13].ToString());
                    fromScenario = Convert.ToBoolean(curMaskFieldsCollection.Rows[i][15].ToString());

                    // A hidden field gets no soft key; its grid row is only made invisible in the
                    // else branch.
                    if (bVisible)
                    {
                        // A format name that is not an eFieldFormats member makes Enum.Parse
                        // throw. A parsed value with no matching case falls to default and
                        // produces no key, but its row stays visible.
                        byte Format = System.Convert.ToByte(System.Enum.Parse(tmask, curMaskFieldsCollection.Rows[i][6].ToString()));
                        switch (Format)
                        {
                            // Unlike the numeric case, display padding here comes from the
                            // precision column (11) rather than from the bit count.
                            case 2: //Octal (used for Flight ID)
                                CurrentSoftKeyMask = new SoftKey();
                                CurrentSoftKeyMask.Control.Name = "UCtrlOctalField";
                                CurrentSoftKeyMask.Name = curMaskFieldsCollection.Rows[i][1].ToString();
                                CurrentSoftKeyMask.Control.StartBit = Convert.ToInt16(curMaskFieldsCollection.Rows[i][4].ToString());
                                CurrentSoftKeyMask.Control.MaxBits = Convert.ToInt16(curMaskFieldsCollection.Rows[i][5].ToString());
                                CurrentSoftKeyMask.Control.DisplayFormat = curMaskFieldsCollection.Rows[i][6].ToString();
                                CurrentSoftKeyMask.Control.LSB = System.Convert.ToDouble(curMaskFieldsCollection.Rows[i][7].ToString());
                                CurrentSoftKeyMask.Control.InitialValue = curMaskFieldsCollection.Rows[i][2].ToString();
                                CurrentSoftKeyMask.Control.Unit = curMaskFieldsCollection.Rows[i][3].ToString();
                                CurrentSoftKeyMask.Control.Note = curMaskFieldsCollection.Rows[i][8].ToString();
                                if (CurrentSoftKeyMask.Control.Items == null)
                                {
                                    CurrentSoftKeyMask.Control.Items = new ArrayList();
                                }
                                // Items holds only the minimum and maximum texts, which is why
                                // NItems is fixed at 2 below.
                                CurrentSoftKeyMask.Control.Items.Add(curMaskFieldsCollection.Rows[i][9].ToString());
                                CurrentSoftKeyMask.Control.Items.Add(curMaskFieldsCollection.Rows[i][10].ToString());
                                CurrentSoftKeyMask.Control.Precision = curMaskFieldsCollection.Rows[i][11].ToString();
                                CurrentSoftKeyMask.Control.CodingID = System.Convert.ToInt16(curMaskFieldsCollection.Rows[i][12].ToString());
                                CurrentSoftKeyMask.Control.NItems = 2;
                                CurrentSoftKeyMask.Control.Step = "1";
                                // The precision text must be an integer here, because it is
                                // converted to a padding width; a value such as 1.5 throws.
                                CurrentSoftKeyMask.Control.DisplayPadding = System.Convert.ToInt16(curMaskFieldsCollection.Rows[i][11].ToString());
                                CurrentSoftKeyMask.Control.Format = "numeric";
                                CurrentSoftKeyMask.Control.Editable = bEditable;
                                CurrentSoftKeyMask.Control.Visible = bVisible;
                                // Sender links the soft key back to its details grid row, so later
                                // edits can find the row even though key and row indexes differ.
                                CurrentSoftKeyMask.Control.Sender = this.TPGEMLatUATADSBFields.dgdTxFields.Rows[i];
                                // Grid columns 2, 9 and 10 show the initial value, the minimum and
                                // the maximum.
                                this.TPGEMLatUATADSBFields.dgdTxFields[2, i].Value = CurrentSoftKeyMask.Control.InitialValue;
                                this.TPGEMLatUATADSBFields.dgdTxFields[9, i].Value = GetValueFormatted(CurrentSoftKeyMask.Control.DisplayFormat, curMaskFieldsCollection.Rows[i][9].ToString(), CurrentSoftKeyMask.Control.DisplayPadding);
                                // The maximum is only left-padded with spaces to DisplayPadding
                                // characters, unlike the minimum, which goes through
                                // GetValueFormatted; text that is already longer is left
                                // unchanged.
                                this.TPGEMLatUATADSBFields.dgdTxFields[10, i].Value = curMaskFieldsCollection.Rows[i][10].ToString().PadLeft(CurrentSoftKeyMask.Control.DisplayPadding);
                                TheSoftKeys.Add(CurrentSoftKeyMask);
                                break;
                            // Rows coming from a scenario get the "I" control variant and read the
                            // relative flag from column 16; other rows never touch column 16.
                            case 3: //TextBox (Alpha)
                                CurrentSoftKeyMask = new SoftKey();
                                if (fromScenario)
                                {
                                    CurrentSoftKeyMask.Control.Name = "UCtrlICharField";
                                    CurrentSoftKeyMask.Control.RelativeBoolControl = Convert.ToBoolean(curMaskFieldsCollection.Rows[i][16].ToString());
                                }
                                else
                                {
                                    CurrentSoftKeyMask.Control.Name = "UCtrlCharField";
                                }
                                CurrentSoftKeyMask.Name = curMaskFieldsCollection.Rows[i][1].ToString();
                                CurrentSoftKeyMask.Control.StartBit = Convert.ToInt16(curMaskFieldsCollection.Rows[i][4].ToString());
                                CurrentSoftKeyMask.Control.MaxBits = Convert.ToInt16(curMaskFieldsCollection.Rows[i][5].ToString());
                                CurrentSoftKeyMask.Control.DisplayFormat = curMaskFieldsCollection.Rows[i][6].ToString();
                                CurrentSoftKeyMask.Control.LSB = System.Convert.ToDouble(curMaskFieldsCollection.Rows[i][7].ToString());
                                CurrentSoftKeyMask.Control.InitialValue = curMaskFieldsCollection.Rows[i][2].ToString();
                                CurrentSoftKeyMask.Control.Unit = curMaskFieldsCollection.Rows[i][3].ToString();
                                CurrentSoftKeyMask.Control.Note = curMaskFieldsCollection.Rows[i][8].ToString();
                                if (CurrentSoftKeyMask.Control.Items == null)
                                {
                                    CurrentSoftKeyMask.Control.Items = new ArrayList();
                                }
                                CurrentSoftKeyMask.Control.Items.Add(curMaskFieldsCollection.Rows[i][9].ToString());
                                CurrentSoftKeyMask.Control.Items.Add(curMaskFieldsCollection.Rows[i][10].ToString());
                                CurrentSoftKeyMask.Control.Precision = curMaskFieldsCollection.Rows[i][11].ToString();
                                CurrentSoftKeyMask.Control.CodingID = System.Convert.ToInt16(curMaskFieldsCollection.Rows[i][12].ToString());
                                CurrentSoftKeyMask.Control.NItems = 2;
                                CurrentSoftKeyMask.Control.Step = "1";
                                // Integer division truncates, so 8 bits gives 2 characters and 6
                                // bits gives 1.
                                CurrentSoftKeyMask.Control.DisplayPadding = CurrentSoftKeyMask.Control.MaxBits / 4;
                                CurrentSoftKeyMask.Control.Format = "numeric";
                                CurrentSoftKeyMask.Control.Editable = bEditable;
                                CurrentSoftKeyMask.Control.Visible = bVisible;
                                CurrentSoftKeyMask.Control.Sender = this.TPGEMLatUATADSBFields.dgdTxFields.Rows[i];
                                this.TPGEMLatUATADSBFields.dgdTxFields[2, i].Value = CurrentSoftKeyMask.Control.InitialValue;
                                this.TPGEMLatUATADSBFields.dgdTxFields[9, i].Value = GetValueFormatted(CurrentSoftKeyMask.Control.DisplayFormat, curMaskFieldsCollection.Rows[i][9].ToString(), CurrentSoftKeyMask.Control.DisplayPadding);
                                this.TPGEMLatUATADSBFields.dgdTxFields[10, i].Value = GetValueFormatted(CurrentSoftKeyMask.Control.DisplayFormat, curMaskFieldsCollection.Rows[i][10].ToString(), CurrentSoftKeyMask.Control.DisplayPadding);
                                TheSoftKeys.Add(CurrentSoftKeyMask);
                                break;
                            // Numeric and hex fields share one path. The initial value is
                            // normalized through FieldValue and FieldFormat, using the row's
                            // format and precision.
                            case 0: //Numeric
                            case 1: //Hex
                                CurrentSoftKeyMask = new SoftKey();
                                if (fromScenario)
                                {
                                    CurrentSoftKeyMask.Control.Name = "UCtrlIField";
                                    CurrentSoftKeyMask.Control.RelativeBoolControl = Convert.ToBoolean(curMaskFieldsCollection.Rows[i][16].ToString());
                                }
                                else
                                {
                                    CurrentSoftKeyMask.Control.Name = "UCtrlField";
                                }
                                CurrentSoftKeyMask.Name = curMaskFieldsCollection.Rows[i][1].ToString();
                                CurrentSoftKeyMask.Control.StartBit = Convert.ToInt16(curMaskFieldsCollection.Rows[i][4].ToString());
                                CurrentSoftKeyMask.Control.MaxBits = Convert.ToInt16(curMaskFieldsCollection.Rows[i][5].ToString());
                                CurrentSoftKeyMask.Control.DisplayFormat = curMaskFieldsCollection.Rows[i][6].ToString();
                                CurrentSoftKeyMask.Control.LSB = System.Convert.ToDouble(curMaskFieldsCollection.Rows[i][7].ToString());
                                dvalue = mytools.FieldValue(curMaskFieldsCollection.Rows[i][2].ToString(), curMaskFieldsCollection.Rows[i][6].ToString());
                                CurrentSoftKeyMask.Control.InitialValue = mytools.FieldFormat(dvalue, curMaskFieldsCollection.Rows[i][6].ToString(), curMaskFieldsCollection.Rows[i][11].ToString());
                                CurrentSoftKeyMask.Control.Precision = curMaskFieldsCollection.Rows[i][11].ToString();
                                CurrentSoftKeyMask.Control.Unit = curMaskFieldsCollection.Rows[i][3].ToString();
                                CurrentSoftKeyMask.Control.Note = curMaskFieldsCollection.Rows[i][8].ToString();
                                CurrentSoftKeyMask.Control.CodingID = System.Convert.ToInt16(curMaskFieldsCollection.Rows[i][12].ToString());
                                if (CurrentSoftKeyMask.Control.Items == null)
                                {
                                    CurrentSoftKeyMask.Control.Items = new ArrayList();
                                }
                                //Add limits valid for intruder
                                if (CurrentSoftKeyMask.Control.CodingID == 100 && this.tcasIntruder != null)//Alt. Disc.
                                {
                                    // From -1000 to 101350 in 25-foot steps is 102350 / 25 = 4094
                                    // steps. CoercionInterval matches Step so that entered values
                                    // snap to the same grid.
                                    CurrentSoftKeyMask.Control.Items.Add(((double)-1000).ToString());//25 feet.increments
                                    CurrentSoftKeyMask.Control.Items.Add(((double)101350).ToString());
                                    CurrentSoftKeyMask.Control.Step = 25.ToString();
                                    CurrentSoftKeyMask.Control.CoercionInterval = 25.ToString();
                                }
                                else if (CurrentSoftKeyMask.Control.CodingID == 112 && this.tcasIntruder != null)//Vel.Vert
                                {
                                    // From -32608 to 32608 in steps of 64 is 65216 / 64 = 1019
                                    // steps.
                                    CurrentSoftKeyMask.Control.Items.Add(((double)-32608).ToString());//64 feet/min.increments.
                                    CurrentSoftKeyMask.Control.Items.Add(((double)32608).ToString());
                                    CurrentSoftKeyMask.Control.Step = 64.ToString();
                                    CurrentSoftKeyMask.Control.CoercionInterval = 64.ToString();
                                }
                                else
                                {
                                    CurrentSoftKeyMask.Control.Items.Add(curMaskFieldsCollection.Rows[i][9].ToString());
                                    CurrentSoftKeyMask.Control.Items.Add(curMaskFieldsCollection.Rows[i][10].ToString());
                                    CurrentSoftKeyMask.Control.Step = "1";
                                }
                                CurrentSoftKeyMask.Control.NItems = 2;
                                // Rounds up, unlike the truncating cases: 6 bits gives 2
                                // characters, 12 gives 3 and 13 gives 4, so a partial hex digit
                                // still gets room.
                                CurrentSoftKeyMask.Control.DisplayPadding = (int)Math.Ceiling(CurrentSoftKeyMask.Control.MaxBits / 4.0);
                                CurrentSoftKeyMask.Control.Format = "numeric";
                                // A field whose upper-cased name contains CPR FORMAT and that
                                // starts at bit 54 is always read-only, whatever column 13 says.
                                if (CurrentSoftKeyMask.Name.ToUpper().Contains("CPR FORMAT") && CurrentSoftKeyMask.Control.StartBit == 54)
                                {
                                    CurrentSoftKeyMask.Control.Editable = false;
                                }
                                else
                                {
                                    CurrentSoftKeyMask.Control.Editable = bEditable;
                                }

                                CurrentSoftKeyMask.Control.Visible = bVisible;
                                CurrentSoftKeyMask.Control.Sender = this.TPGEMLatUATADSBFields.dgdTxFields.Rows[i];
                                // The grid shows the raw table text, not the normalized
                                // InitialValue, so the two can differ in formatting.
                                this.TPGEMLatUATADSBFields.dgdTxFields[2, i].Value = curMaskFieldsCollection.Rows[i][2].ToString();
                                this.TPGEMLatUATADSBFields.dgdTxFields[9, i].Value = GetValueFormatted(CurrentSoftKeyMask.Control.DisplayFormat, curMaskFieldsCollection.Rows[i][9].ToString(), CurrentSoftKeyMask.Control.DisplayPadding);
                                this.TPGEMLatUATADSBFields.dgdTxFields[10, i].Value = GetValueFormatted(CurrentSoftKeyMask.Control.DisplayFormat, curMaskFieldsCollection.Rows[i][10].ToString(), CurrentSoftKeyMask.Control.DisplayPadding);
                                TheSoftKeys.Add(CurrentSoftKeyMask);
                                break;
                            // Octal display and zero precision are forced, but FieldValue and
                            // FieldFormat still use the table's own format (column 6) and
                            // precision (column 11), and padding still comes from column 11.
                            case 6: //Binary as Octal (Bits B25=B16=B11=B0=0)
                                CurrentSoftKeyMask = new SoftKey();
                                if (fromScenario)
                                {
                                    CurrentSoftKeyMask.Control.Name = "UCtrlIField";
                                    CurrentSoftKeyMask.Control.RelativeBoolControl = Convert.ToBoolean(curMaskFieldsCollection.Rows[i][16].ToString());
                                }
                                else
                                {
                                    CurrentSoftKeyMask.Control.Name = "UCtrlField";
                                }
                                CurrentSoftKeyMask.Name = curMaskFieldsCollection.Rows[i][1].ToString();
                                CurrentSoftKeyMask.Control.StartBit = Convert.ToInt16(curMaskFieldsCollection.Rows[i][4].ToString());
                                CurrentSoftKeyMask.Control.MaxBits = Convert.ToInt16(curMaskFieldsCollection.Rows[i][5].ToString());
                                CurrentSoftKeyMask.Control.DisplayFormat = "O"; //Always Octal Tx display in DO-260
                                CurrentSoftKeyMask.Control.LSB = System.Convert.ToDouble(curMaskFieldsCollection.Rows[i][7].ToString());
                                dvalue = mytools.FieldValue(curMaskFieldsCollection.Rows[i][2].ToString(), curMaskFieldsCollection.Rows[i][6].ToString());
                                CurrentSoftKeyMask.Control.InitialValue = mytools.FieldFormat(dvalue, curMaskFieldsCollection.Rows[i][6].ToString(), curMaskFieldsCollection.Rows[i][11].ToString());
                                CurrentSoftKeyMask.Control.Unit = curMaskFieldsCollection.Rows[i][3].ToString();
                                CurrentSoftKeyMask.Control.Note = curMaskFieldsCollection.Rows[i][8].ToString();
                                if (CurrentSoftKeyMask.Control.Items == null)
                                {
                                    CurrentSoftKeyMask.Control.Items = new ArrayList();
                                }
                                CurrentSoftKeyMask.Control.Items.Add(curMaskFieldsCollection.Rows[i][9].ToString());
                                CurrentSoftKeyMask.Control.Items.Add(curMaskFieldsCollection.Rows[i][10].ToString());
                                CurrentSoftKeyMask.Control.Precision = "0"; //Always Octal Tx display in DO-260
                                CurrentSoftKeyMask.Control.CodingID = System.Convert.ToInt16(curMaskFieldsCollection.Rows[i][12].ToString());
                                CurrentSoftKeyMask.Control.NItems = 2;
                                CurrentSoftKeyMask.Control.Step = "1";
                                CurrentSoftKeyMask.Control.DisplayPadding = System.Convert.ToInt16(curMaskFieldsCollection.Rows[i][11].ToString());
                                CurrentSoftKeyMask.Control.Format = "numeric";
                                CurrentSoftKeyMask.Control.Editable = bEditable;
                                CurrentSoftKeyMask.Control.Visible = bVisible;
                                CurrentSoftKeyMask.Control.Sender = this.TPGEMLatUATADSBFields.dgdTxFields.Rows[i];
                                this.TPGEMLatUATADSBFields.dgdTxFields[2, i].Value = curMaskFieldsCollection.Rows[i][2].ToString();
                                this.TPGEMLatUATADSBFields.dgdTxFields[9, i].Value = GetValueFormatted(CurrentSoftKeyMask.Control.DisplayFormat, curMaskFieldsCollection.Rows[i][9].ToString(), CurrentSoftKeyMask.Control.DisplayPadding);
                                this.TPGEMLatUATADSBFields.dgdTxFields[10, i].Value = GetValueFormatted(CurrentSoftKeyMask.Control.DisplayFormat, curMaskFieldsCollection.Rows[i][10].ToString(), CurrentSoftKeyMask.Control.DisplayPadding);
                                TheSoftKeys.Add(CurrentSoftKeyMask);
                                break;
                            // Discrete fields take their choices from an attribute list chosen by
                            // coding ID and item, rather than from a minimum and maximum alone.
                            case 5://Custom List from disk
                                CurrentSoftKeyMask = new SoftKey();
                                CurrentSoftKeyMask.Name = curMaskFieldsCollection.Rows[i][1].ToString();
                                CurrentSoftKeyMask.Control.CodingID = System.Convert.ToInt16(curMaskFieldsCollection.Rows[i][12].ToString());
                                if (CurrentSoftKeyMask.Control.Items == null)
                                {
                                    CurrentSoftKeyMask.Control.Items = new ArrayList();
                                }
                                // ItemsValue is filled in parallel with Items by
                                // GetListOFAttributtes, so the two lists stay index-aligned.
                                if (CurrentSoftKeyMask.Control.ItemsValue == null)
                                {
                                    CurrentSoftKeyMask.Control.ItemsValue = new ArrayList();
                                }
                                // List 3 is used only when the intruder panel exists and its
                                // DO-260 combo is at index 2; every other case, including a
                                // missing panel, uses list 0.
                                if (CurrentSoftKeyMask.Control.CodingID == 24)
                                {
                                    // For this coding, attribute list 3 is used only when the
                                    // DO-260 combo is at index 2; otherwise list 0 is used.
                                    item = (this.tcasIntruder != null && this.tcasIntruder.cboDO260.SelectedIndex == 2) ? 3 : 0;
                                }
                                else if (CurrentSoftKeyMask.Control.CodingID == 117)
                                {
                                    // Records this row's value for a following coding 104 row and
                                    // uses list 0 for itself.
                                    eType = curMaskFieldsCollection.Rows[i][2].ToString();
                                    item = 0;
                                }
                                else if (CurrentSoftKeyMask.Control.CodingID == 104)
                                {
                                    // Upper-casing before the comparison makes the check
                                    // case-insensitive. For example, eType Longitudinal gives item
                                    // 1 and the name suffix Long., while lateral gives item 0 and
                                    // Lateral.
                                    item = (eType.ToUpper().CompareTo("LATERAL") == 0) ? 0 : 1;
                                    CurrentSoftKeyMask.Name = curMaskFieldsCollection.Rows[i][1].ToString() + ((item == 0) ? " Lateral" : " Long.");
                                }
                                else
                                {
                                    item = 0;
                                }
                                // Both lists are passed by ref, so the container fills the key's
                                // own Items and ItemsValue.
                                myContainer.GetListOFAttributtes(CurrentSoftKeyMask.Control.CodingID, item, ref CurrentSoftKeyMask.Control.Items, ref CurrentSoftKeyMask.Control.ItemsValue);
                                CurrentSoftKeyMask.Control.MaxBits = System.Convert.ToInt16(curMaskFieldsCollection.Rows[i][5].ToString());
                                CurrentSoftKeyMask.Control.Step = "1";
                                CurrentSoftKeyMask.Control.DisplayFormat = "D";
                                CurrentSoftKeyMask.Control.DisplayPadding = CurrentSoftKeyMask.Control.MaxBits / 4;
                                // Codings 103 and 104 always become pure lists; other codings
                                // become pure lists only when IsStrictlyList accepts the item
                                // count for the bit width. Coding 103 gets the text variant of the
                                // control.
                                if (mytools.IsStrictlyList(CurrentSoftKeyMask.Control.Items.Count, CurrentSoftKeyMask.Control.MaxBits) || CurrentSoftKeyMask.Control.CodingID == 103 || CurrentSoftKeyMask.Control.CodingID == 104)
                                {
                                    CurrentSoftKeyMask.Control.Name = (CurrentSoftKeyMask.Control.CodingID == 103) ? "UCtrlDiscreteText" : "UCtrlDiscrete";
                                    CurrentSoftKeyMask.Control.Format = "discrete";
                                    CurrentSoftKeyMask.Control.InitialValue = curMaskFieldsCollection.Rows[i][2].ToString();
                                    this.TPGEMLatUATADSBFields.dgdTxFields[2, i].Value = curMaskFieldsCollection.Rows[i][2].ToString();
                                    this.TPGEMLatUATADSBFields.dgdTxFields[9, i].Value = GetValueFormatted(CurrentSoftKeyMask.Control.DisplayFormat, curMaskFieldsCollection.Rows[i][9].ToString(), CurrentSoftKeyMask.Control.DisplayPadding);
                                    this.TPGEMLatUATADSBFields.dgdTxFields[10, i].Value = GetValueFormatted(CurrentSoftKeyMask.Control.DisplayFormat, curMaskFieldsCollection.Rows[i][10].ToString(), CurrentSoftKeyMask.Control.DisplayPadding);
                                }
                                else
                                {
                                    // A numeric discrete key appends its own name after the
                                    // attribute list, and then a minimum and maximum, so the last
                                    // two Items are always the limits read below.
                                    CurrentSoftKeyMask.Control.Name = "UCtrlDiscreteNumeric";
                                    CurrentSoftKeyMask.Control.Items.Add(CurrentSoftKeyMask.Name);
                                    //Limits handled from frmTMain GUI
                                    if (tcasIntruder != null)
                                    {
                                        switch (CurrentSoftKeyMask.Control.CodingID)
                                        {
                                            case 1:// DF (downlink format)
                                                // The limit pair is added only for switch values 0
                                                // and 1; any other value adds no limits and leaves
                                                // Step unchanged.
                                                switch (System.Convert.ToByte(this.tcasIntruder.swhAC.Value))
                                                {
                                                    case 0:
                                                        // From -1000 to 50175 in steps of 25 is 51175 / 25 =
                                                        // 2047 steps.
                                                        CurrentSoftKeyMask.Control.Items.Add(((double)-1000).ToString());//25 feet.increments
                                                        CurrentSoftKeyMask.Control.Items.Add(((double)50175).ToString());
                                                        CurrentSoftKeyMask.Control.Step = 25.ToString();
                                                        CurrentSoftKeyMask.Control.CoercionInterval = 25.ToString();
                                                        break;
                                                    case 1:
                                                        // From -1000 to 126700 in steps of 100 is 127700 /
                                                        // 100 = 1277 steps.
                                                        CurrentSoftKeyMask.Control.Items.Add(((double)-1000).ToString());//100 feet, increments
                                                        CurrentSoftKeyMask.Control.Items.Add(((double)126700).ToString());
                                                        CurrentSoftKeyMask.Control.Step = 100.ToString();
                                                        CurrentSoftKeyMask.Control.CoercionInterval = 100.ToString();
                                                        break;
                                                }
                                                break;
                                            case 24:// TIS-B PSS Airborne Speed
                                                // The limits follow the intruder speed control's
                                                // range, so changing that range changes what this
                                                // field accepts.
                                                CurrentSoftKeyMask.Control.Items.Add(tcasIntruder.numSpeed.Range.Minimum.ToString());
                                                CurrentSoftKeyMask.Control.Items.Add(tcasIntruder.numSpeed.Range.Maximum.ToString());
                                                CurrentSoftKeyMask.Control.Step = "1";
                                                break;
                                            default:
                                                CurrentSoftKeyMask.Control.Items.Add(curMaskFieldsCollection.Rows[i][9].ToString());
                                                CurrentSoftKeyMask.Control.Items.Add(curMaskFieldsCollection.Rows[i][10].ToString());
                                                CurrentSoftKeyMask.Control.Step = "1";
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        CurrentSoftKeyMask.Control.Items.Add(curMaskFieldsCollection.Rows[i][9].ToString());
                                        CurrentSoftKeyMask.Control.Items.Add(curMaskFieldsCollection.Rows[i][10].ToString());
                                        CurrentSoftKeyMask.Control.Step = "1";
                                    }

                                    // Reads the last two entries as minimum and maximum, relying
                                    // on the limits having been appended last.
                                    this.TPGEMLatUATADSBFields.dgdTxFields[9, i].Value = CurrentSoftKeyMask.Control.Items[CurrentSoftKeyMask.Control.Items.Count - 2];
                                    this.TPGEMLatUATADSBFields.dgdTxFields[10, i].Value = CurrentSoftKeyMask.Control.Items[CurrentSoftKeyMask.Control.Items.Count - 1];
                                    CurrentSoftKeyMask.Control.DisplayPadding = CurrentSoftKeyMask.Control.MaxBits / 4;
                                    CurrentSoftKeyMask.Control.Format = "numericdiscrete";
                                    CurrentSoftKeyMask.Control.InitialValue = curMaskFieldsCollection.Rows[i][2].ToString();
                                    // The note column also carries a saved description. A numeric
                                    // note is treated as no description, so the key name is used
                                    // and grid column 8 is cleared. A note with other text becomes
                                    // DInitialValue and is shown in column 8.
                                    if (curMaskFieldsCollection.Rows[i][8].ToString().Length > 0)// To Insert initial Mask value saved in Scenario
                                    {
                                        if (double.TryParse(curMaskFieldsCollection.Rows[i][8].ToString(), out dvalue))
                                        {
                                            CurrentSoftKeyMask.Control.DInitialValue = CurrentSoftKeyMask.Name;
                                            this.TPGEMLatUATADSBFields.dgdTxFields[2, i].Value = CurrentSoftKeyMask.Control.InitialValue;
                                            this.TPGEMLatUATADSBFields.dgdTxFields[8, i].Value = "";
                                        }
                                        else
                                        {
                                            CurrentSoftKeyMask.Control.DInitialValue = curMaskFieldsCollection.Rows[i][8].ToString();
                                            this.TPGEMLatUATADSBFields.dgdTxFields[2, i].Value = CurrentSoftKeyMask.Control.InitialValue;
                                            this.TPGEMLatUATADSBFields.dgdTxFields[8, i].Value = CurrentSoftKeyMask.Control.DInitialValue;
                                        }
                                    }
                                    else
                                    {
                                        CurrentSoftKeyMask.Control.DInitialValue = CurrentSoftKeyMask.Name;
                                        this.TPGEMLatUATADSBFields.dgdTxFields[2, i].Value = CurrentSoftKeyMask.Control.InitialValue;
                                        this.TPGEMLatUATADSBFields.dgdTxFields[8, i].Value = "";
                                    }
                                }
                                // Counted after every append, so for numeric discrete keys it
                                // includes the list entries, the appended name and the two limits.
                                CurrentSoftKeyMask.Control.NItems = CurrentSoftKeyMask.Control.Items.Count;
                                CurrentSoftKeyMask.Control.StartBit = System.Convert.ToInt16(curMaskFieldsCollection.Rows[i][4].ToString());
                                CurrentSoftKeyMask.Control.Precision = curMaskFieldsCollection.Rows[i][11].ToString();
                                CurrentSoftKeyMask.Control.LSB = System.Convert.ToDouble(curMaskFieldsCollection.Rows[i][7].ToString());
                                CurrentSoftKeyMask.Control.Unit = curMaskFieldsCollection.Rows[i][3].ToString();
                                CurrentSoftKeyMask.Control.Note = curMaskFieldsCollection.Rows[i][8].ToString();
                                CurrentSoftKeyMask.Control.Editable = bEditable;
                                CurrentSoftKeyMask.Control.Visible = bVisible;
                                // Ties this key to the lateral or longitudinal enable flag,
                                // according to the item chosen above.
                                if (CurrentSoftKeyMask.Control.CodingID == 104)
                                {
                                    CurrentSoftKeyMask.Control.Enable = (item == 0) ? "Enable.Lateral" : "Enable.Longitudinal";
                                }

                                CurrentSoftKeyMask.Control.Sender = this.TPGEMLatUATADSBFields.dgdTxFields.Rows[i];
                                TheSoftKeys.Add(CurrentSoftKeyMask);
                                // A coding 104 row yields a second key for the other axis. Both
                                // keys share the same Sender row, so one grid row feeds two soft
                                // keys.
                                if (CurrentSoftKeyMask.Control.CodingID == 104)//Added 11APR2018
                                {
                                    // Flips to the axis not yet built; if the first key was
                                    // Lateral (0), this one is Longitudinal (1).
                                    item = (item == 0) ? 1 : 0;
                                    CurrentSoftKeyMask = new SoftKey();
                                    CurrentSoftKeyMask.Name = curMaskFieldsCollection.Rows[i][1].ToString() + ((item == 0) ? " Lateral" : " Long.");
                                    CurrentSoftKeyMask.Control.CodingID = System.Convert.ToInt16(curMaskFieldsCollection.Rows[i][12].ToString());
                                    if (CurrentSoftKeyMask.Control.Items == null)
                                    {
                                        CurrentSoftKeyMask.Control.Items = new ArrayList();
                                    }
                                    if (CurrentSoftKeyMask.Control.ItemsValue == null)
                                    {
                                        CurrentSoftKeyMask.Control.ItemsValue = new ArrayList();
                                    }
                                    myContainer.GetListOFAttributtes(CurrentSoftKeyMask.Control.CodingID, item, ref CurrentSoftKeyMask.Control.Items, ref CurrentSoftKeyMask.Control.ItemsValue);
                                    CurrentSoftKeyMask.Control.MaxBits = System.Convert.ToInt16(curMaskFieldsCollection.Rows[i][5].ToString());
                                    CurrentSoftKeyMask.Control.Step = "1";
                                    CurrentSoftKeyMask.Control.DisplayFormat = "D";
                                    CurrentSoftKeyMask.Control.DisplayPadding = CurrentSoftKeyMask.Control.MaxBits / 4;
                                    CurrentSoftKeyMask.Control.Name = "UCtrlDiscrete";
                                    CurrentSoftKeyMask.Control.Format = "discrete";
                                    // The initial value comes from the intruder panel's GPS combo
                                    // for that axis, not from the field table, so tcasIntruder and
                                    // the selected combo item must exist whenever a coding 104 row
                                    // is visible.
                                    CurrentSoftKeyMask.Control.InitialValue = (item == 0) ? this.tcasIntruder.cboGPSLateral.SelectedItem.ToString() : this.tcasIntruder.cboGPSLongitudinal.SelectedItem.ToString();
                                    this.TPGEMLatUATADSBFields.dgdTxFields[2, i].Value = curMaskFieldsCollection.Rows[i][2].ToString();
                                    this.TPGEMLatUATADSBFields.dgdTxFields[9, i].Value = GetValueFormatted(CurrentSoftKeyMask.Control.DisplayFormat, curMaskFieldsCollection.Rows[i][9].ToString(), CurrentSoftKeyMask.Control.DisplayPadding);
                                    this.TPGEMLatUATADSBFields.dgdTxFields[10, i].Value = GetValueFormatted(CurrentSoftKeyMask.Control.DisplayFormat, curMaskFieldsCollection.Rows[i][10].ToString(), CurrentSoftKeyMask.Control.DisplayPadding);
                                    CurrentSoftKeyMask.Control.NItems = CurrentSoftKeyMask.Control.Items.Count;
                                    CurrentSoftKeyMask.Control.StartBit = System.Convert.ToInt16(curMaskFieldsCollection.Rows[i][4].ToString());
                                    CurrentSoftKeyMask.Control.Precision = curMaskFieldsCollection.Rows[i][11].ToString();
                                    CurrentSoftKeyMask.Control.LSB = System.Convert.ToDouble(curMaskFieldsCollection.Rows[i][7].ToString());
                                    CurrentSoftKeyMask.Control.Unit = curMaskFieldsCollection.Rows[i][3].ToString();
                                    CurrentSoftKeyMask.Control.Note = curMaskFieldsCollection.Rows[i][8].ToString();
                                    CurrentSoftKeyMask.Control.Editable = bEditable;
                                    CurrentSoftKeyMask.Control.Visible = bVisible;
                                    CurrentSoftKeyMask.Control.Enable = (item == 0) ? "Enable.Lateral" : "Enable.Longitudinal";
                                    CurrentSoftKeyMask.Control.Sender = this.TPGEMLatUATADSBFields.dgdTxFields.Rows[i];
                                    TheSoftKeys.Add(CurrentSoftKeyMask);
                                    // Writes false to row 0 of the first table, in column 1 for
                                    // the lateral key or column 2 for the longitudinal key;
                                    // AcceptChanges then commits the change so the row is not left
                                    // marked as modified.
                                    this.TPGEMLatUATADSBFields.dataSetTxFields.Tables[0].Rows[0][((item == 0) ? 1 : 2)] = false;//Disable type time/no time inputs
                                    this.TPGEMLatUATADSBFields.dataSetTxFields.Tables[0].AcceptChanges();
                                }
                                break;
                            // A read-only text field whose Step is set to 32 and whose padding is
                            // the bit count divided by 4.
                            case 4: //No Edit Textbox (Read Only Value). Applied for Checksum value.
                                CurrentSoftKeyMask = new SoftKey();
                                CurrentSoftKeyMask.Name = curMaskFieldsCollection.Rows[i][1].ToString();
                                CurrentSoftKeyMask.Control.Name = "UCtrlTextBox";
                                CurrentSoftKeyMask.Control.CodingID = Convert.ToInt16(curMaskFieldsCollection.Rows[i][12].ToString());
                                CurrentSoftKeyMask.Control.DisplayFormat = "S";
                                CurrentSoftKeyMask.Control.Step = "32"; //Hex     
                                CurrentSoftKeyMask.Control.MaxBits = System.Convert.ToInt16(curMaskFieldsCollection.Rows[i][5].ToString());
                                // Truncating division, for example 24 bits gives 6 characters.
                                CurrentSoftKeyMask.Control.DisplayPadding = CurrentSoftKeyMask.Control.MaxBits / 4;

                                CurrentSoftKeyMask.Control.InitialValue = curMaskFieldsCollection.Rows[i][2].ToString();
                                CurrentSoftKeyMask.Control.StartBit = System.Convert.ToInt16(curMaskFieldsCollection.Rows[i][4].ToString());
                                CurrentSoftKeyMask.Control.Precision = curMaskFieldsCollection.Rows[i][11].ToString();
                                CurrentSoftKeyMask.Control.LSB = System.Convert.ToDouble(curMaskFieldsCollection.Rows[i][7].ToString());
                                CurrentSoftKeyMask.Control.Unit = curMaskFieldsCollection.Rows[i][3].ToString();
                                CurrentSoftKeyMask.Control.Note = curMaskFieldsCollection.Rows[i][8].ToString();

                                CurrentSoftKeyMask.Control.Editable = bEditable;
                                CurrentSoftKeyMask.Control.Visible = bVisible;
                                CurrentSoftKeyMask.Control.Sender = this.TPGEMLatUATADSBFields.dgdTxFields.Rows[i];
                                this.TPGEMLatUATADSBFields.dgdTxFields[2, i].Value = curMaskFieldsCollection.Rows[i][2].ToString();
                                this.TPGEMLatUATADSBFields.dgdTxFields[9, i].Value = GetValueFormatted(CurrentSoftKeyMask.Control.DisplayFormat, curMaskFieldsCollection.Rows[i][9].ToString(), CurrentSoftKeyMask.Control.DisplayPadding);
                                this.TPGEMLatUATADSBFields.dgdTxFields[10, i].Value = GetValueFormatted(CurrentSoftKeyMask.Control.DisplayFormat, curMaskFieldsCollection.Rows[i][10].ToString(), CurrentSoftKeyMask.Control.DisplayPadding);
                                TheSoftKeys.Add(CurrentSoftKeyMask);
                                break;
                            // Unknown formats produce no soft key, but the row stays visible in
                            // the details grid.
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // bVisible is false here, so the row is hidden and no key is added for it.
                        this.TPGEMLatUATADSBFields.dgdTxFields.Rows[i].Visible = bVisible;
                    }
                }
                // Clears the selection so that no field row appears selected after the grid is
                // refilled.
                this.TPGEMLatUATADSBFields.dgdTxFields.ClearSelection();
            }
            // Keys are returned in field-row order, with the two keys of a coding 104 row next to
            // each other.
            return TheSoftKeys;
        }

        /// <summary>
        /// This function sets up the UAT/ADSB Message Details
        /// </summary>
        /// <param name="inumber">
        /// It is the INumber for the intruder in the scenario for which the UAT/ADSB messages are going to be configured
        /// </param>
        private void PopulateMLatUATADSBGrid(int inumber, string stypesquitter)
        {
            // Used to compare stypesquitter with the enum member names.
            Type eit = typeof(eIType);
            int currentMaskID = 0;
            int index = 0;

            this.Cursor = Cursors.WaitCursor;

            // Stays ADSB when stypesquitter matches neither name.
            eIType itype = eIType.ADSB;

            // One array is reused for every row; Rows.Add copies its values into new cells, so
            // rewriting it on the next pass does not affect rows already added. Element 0 is never
            // set and stays null.
            string[] ADSBRow = new string[this.tpgeMLatUATADSB.dgdSquitter.Columns.Count];
            // An exact, case-sensitive match against the enum member name.
            if (stypesquitter == Enum.GetName(eit, eIType.UAT))
            {
                itype = eIType.UAT;
            }
            if (stypesquitter == Enum.GetName(eit, eIType.ADSB))
            {
                itype = eIType.ADSB;
            }
            // The filter is a DataTable expression such as INumber = 5, selecting the intruder's
            // messages of the chosen type.
            DataRow[] ADSBFields = currentScenario.GetUATADSBFromIntruder("INumber = " + inumber.ToString(),itype); 
            // The current index is saved before Rows.Clear resets the current row, so the same
            // position can be selected again afterwards.
            if (this.tpgeMLatUATADSB.dgdSquitter.CurrentRow != null)
            {
                index = this.tpgeMLatUATADSB.dgdSquitter.CurrentRow.Index;
            }

            this.tpgeMLatUATADSB.dgdSquitter.Rows.Clear();
            for (int i = 0; i < ADSBFields.Length; i++)
            {
                // Scenario column 2 holds the mask ID; ToInt32 throws on non-numeric text.
                currentMaskID = System.Convert.ToInt32(ADSBFields[i][2].ToString());
                ADSBRow[1] = ADSBFields[i][3].ToString();
                ADSBRow[2] = ADSBFields[i][5].ToString();
                //Spacing HEX frame, added 11APR2018
                string spacedhex = ADSBFields[i][5].ToString();
                // j keeps the original length, so j / 36 spaces are inserted, and each offset adds
                // nspacing - 1 for the spaces already inserted. For example, 80 digits get spaces
                // at positions 36 and 73, that is after digits 36 and 72.
                for (int j = spacedhex.Length, nspacing = 1; nspacing <= j / 36; nspacing++)
                {
                    spacedhex = spacedhex.Insert(36 * nspacing + (nspacing - 1), " ");
                }
                // The spaced text goes only to display column 3. Column 2 keeps the unspaced hex,
                // because the soft key build and the write-back both convert column 2.
                ADSBRow[3] = spacedhex; //Encoded frame Hex value
                ADSBRow[4] = currentMaskID.ToString();
                ADSBRow[5] = ADSBFields[i][6].ToString();
                this.tpgeMLatUATADSB.dgdSquitter.Rows.Add(ADSBRow);
            }
            this.tpgeMLatUATADSB.dgdSquitter.ClearSelection();
            // The saved index is clamped back to 0 if the refilled grid is shorter, for example
            // after it drops from 5 rows to 2.
            if (this.tpgeMLatUATADSB.dgdSquitter.Rows.Count > 0)
            {
                if (index < 0 || index >= this.tpgeMLatUATADSB.dgdSquitter.Rows.Count)
                    index = 0;
                this.tpgeMLatUATADSB.dgdSquitter.Rows[index].Selected = true;
                // Setting CurrentCell makes this row the CurrentRow, which the soft key build and
                // the write-back both read.
                this.tpgeMLatUATADSB.dgdSquitter.CurrentCell = this.tpgeMLatUATADSB.dgdSquitter.Rows[index].Cells[1];

            }
            // Restores the hand cursor in touch mode and the default cursor otherwise.
            this.Cursor = this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Event handler that shows the UAT/ADSB Message Details when a UAT/ADSB message is double clicked on the UAT/ADSB Message grid
        /// </summary>
        /// <param name="sender">
        /// Object that raised the event.
        /// </param>
        /// <param name="e">
        /// DataGridViewCellEventArgs object with relevant event data.
        /// </param>
        private void HandleEventUATADSBMsgOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click is routed through the same handler as the frame-fields button, with
            // that button as sender, so both paths refresh the details in the same way.
            if (this.tpgeMLatUATADSB != null)
            {
                this.HandleOnClickOnButtonOptionEvent(this.tpgeMLatUATADSB.cmdFrameFields, new EventArgs()); //To update GUI details
            }
        }

        /// <summary>  
        /// This function is called when the UAT/ADSB Message grid is exited and updates the current UAT/ADSB message being    /// displayed in the grid based on the UAT/ADSB message details
        /// </summary>
        private void UpdateMLatUATADSBFrame()
        {
            int INUmber = 0;
            Type eit = typeof(eIType);
            eIType itype = eIType.ADSB;
            string moderr = "";
            ArrayList currentExclusions = new ArrayList();

            this.Cursor = Cursors.WaitCursor;

            if (this.tpgeMLatUATADSB.dgdSquitter.CurrentRow != null)
            {
                int AA = System.Convert.ToInt32(this.tcasIntruder.numAA.Value);
                int maskID = System.Convert.ToInt32(this.tpgeMLatUATADSB.dgdSquitter[4, this.tpgeMLatUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString());
                string mask = this.tpgeMLatUATADSB.dgdSquitter[1, this.tpgeMLatUATADSB.dgdSquitter.CurrentRow.Index].Value.ToString();
                // The order matters. The container's decoded fields are updated from the details
                // table first, then the current message, then the intruder target. The loop below
                // copies whatever grid columns 2 and 5 hold after these calls.
                myContainer.UpdateDecodedFields((System.Data.DataTable)this.TPGEMLatUATADSBFields.dgdTxFields.DataSource);
                this.tpgeMLatUATADSB.UpdateCurrentADSBMessageFromDetails();

                // The type comes from the intruder panel's combo, not from the type string used
                // when the grid was populated; if the combo matches neither name, it stays ADSB.
                if (this.tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eit, eIType.UAT))
                {
                    itype = eIType.UAT;
                }
                if (this.tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eit, eIType.ADSB))
                {
                    itype = eIType.ADSB;
                }

                // The scenario INumber is resolved from type, intruder number, reference and the
                // scenario's selected channel, and that value filters the rows rewritten below.
                INUmber = currentScenario.GetINumber(itype,
                                                                            System.Convert.ToInt16(this.tcasIntruder.numIntruder.Value),
                                                                        System.Convert.ToInt16(this.tcasIntruder.numIReference.Value),
                                                                       currentScenario.cboChannel.SelectedItem.ToString());

                // Receives the details table and the details view's CellValueChanged value; any
                // message text comes back through moderr.
                this.tcasIntruder.UpdateUATTargetFromADSBMessage((System.Data.DataTable)this.TPGEMLatUATADSBFields.dgdTxFields.DataSource, this.TPGEMLatUATADSBFields.CellValueChanged, MSAddressHexFormat, ref moderr);

               

                DataRow[] ADSBFields;
                // Every grid row is written back, not only the current one, and each grid row i
                // goes to the scenario row at the same position.
                for (int i = 0; i < this.tpgeMLatUATADSB.dgdSquitter.Rows.Count; ++i)
                {
                    ADSBFields = currentScenario.GetUATADSBFromIntruder("INumber = " + INUmber.ToString(),itype);
                    if (ADSBFields.Length > i)
                    {
                        // BeginEdit and EndEdit group the three column writes, so the row applies
                        // them as a single edit.
                        ADSBFields[i].BeginEdit();
                        // Column 5 holds the hex text, column 4 the frame bytes and column 6 the
                        // value from grid column 5. Grid row i was filled from scenario row i of
                        // the intruder (PopulateMLatUATADSBGrid), so it is written back there.
                        ADSBFields[i][5] = this.tpgeMLatUATADSB.dgdSquitter[2, i].Value.ToString();
                        ADSBFields[i][4] = mytools.GetBytes(mytools.GetBinFormat(this.tpgeMLatUATADSB.dgdSquitter[2, i].Value.ToString(), this.tpgeMLatUATADSB.dgdSquitter[2, i].Value.ToString().Length));
                        ADSBFields[i][6] = this.tpgeMLatUATADSB.dgdSquitter[5, i].Value.ToString();
                        ADSBFields[i].EndEdit();
                    }
                }

            }

            // Runs whether or not a row was current, so the wait cursor is always cleared.
            this.Cursor = this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

      


    }
}
