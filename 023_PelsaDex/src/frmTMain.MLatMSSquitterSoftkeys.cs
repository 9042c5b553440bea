/*
 * Builds the edit controls ("soft keys") for the fields of the squitter frame selected in the
 * multilateration squitter grid. It reads the selected grid row, turns its frame data into a
 * 14-byte array and gets a field table from myContainer for that frame, then refreshes the details
 * page with that table. It then walks the table row by row: the row's format picks a control kind,
 * fills in limits, initial value and display padding, and writes the minimum, maximum and initial
 * columns of the details grid row with the same index. Rows marked unavailable only hide their
 * grid row. The returned list is empty when no squitter row is selected.
 */
namespace PelsaDex {
    using System;
    using System.Collections;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using NationalInstruments.UI;
    using NationalInstruments.UI.WindowsForms;
    using DorbeVan;
    
    public partial class frmTMain : Form {

        /// <summary>
        /// Returns an ArrayList of SoftKey objects, one for each available table row whose format
        /// matches a case below, in table row order. Each control's Sender is the details-grid row
        /// at the same index, so the list and the grid stay tied together. The method reads several
        /// tcasIntruder controls (DO260 type, mode, position type, AC switch, velocity type, speed
        /// range) and writes myContainer's DO260 setting before building the table.
        /// </summary>
        private ArrayList CreateMLatMSSquitterFrameFieldsDetailSoftkeys() {
            // Enum type used to turn the format name text in table column 6 back into an
            // eFieldFormats value.
            Type eDataFormat = typeof(TPGEUtilities.eFieldFormats);
            // This first instance is never added to the list; every format case replaces it with a
            // fresh SoftKey before filling it.
            SoftKey controlsMLatMSquitter = new SoftKey();
            ArrayList softKey = new ArrayList();
            // 14 bytes hold the 112-bit frame that is built from the binary string below.
            Byte[] aFrame = new Byte[14];
            DataTable myTable;
            bool bAvailable, bEditable, bRelative;
            Double fValue = 0.0d;
            // Both are filled by reference in GetMLatLatLongPartner and passed on to
            // GetMaskIDMEFieldsCollection. Later, eText rows reuse iBaroType as per-row scratch,
            // after the table has already been built.
            int iBaroType = 0, iBaroPressure = 0;

            // With no current row nothing is built, and the empty list is returned.
            if (this.tpgeMLatSquitters.dgdSquitter.CurrentRow != null) {
                // Sets the DO260 choice as the combo's zero-based selected index plus one, so
                // index 0 gives 1. When tcasIntruder is null the value is 1.
                myContainer.SetDO260(this.tcasIntruder != null ? this.tcasIntruder.cboDO260.SelectedIndex + 1 : 1);

                // Grid column 5 holds the downlink format number, which is read as a byte. Text
                // above 255 or text that is not a number throws.
                Byte iDF = Convert.ToByte(this.tpgeMLatSquitters.dgdSquitter[5, this.tpgeMLatSquitters.dgdSquitter.CurrentRow.Index].Value.ToString());
                Byte iCA = Convert.ToByte(this.tpgeMLatSquitters.dgdSquitter[4, this.tpgeMLatSquitters.dgdSquitter.CurrentRow.Index].Value.ToString());
                // Grid column 2 holds the frame data. GetBinFormat turns it into a string of
                // '0'/'1' characters for the given downlink format, since the loop below parses it
                // in base 2.
                String sFrameData = this.tpgeMLatSquitters.dgdSquitter[2, this.tpgeMLatSquitters.dgdSquitter.CurrentRow.Index].Value.ToString();
                String sBinFrame = mytools.GetBinFormat(sFrameData, iDF);
                int iIndex = 0;

                // Shorter strings are padded on the left, so their bits sit at the right end of
                // the 112 bits. For example, a 56-character string gets 56 leading zeros. Longer
                // strings are not cut, but only their first 112 characters are read.
                if (sBinFrame.Length < 112)
                    sBinFrame = sBinFrame.PadLeft(112, '0');

                // Each 8-character slice becomes one byte, and 14 passes fill aFrame[0] to
                // aFrame[13]. For example, the slice "10001101" gives 141.
                for (int i = 0; i < 112; i += 8)
                    aFrame[iIndex++] = Convert.ToByte(sBinFrame.Substring(i, 8), 2);

                // Grid column 6 is read as Int16 and widened to int. The same index is given to
                // the partner lookup and to the field table request.
                int index = Convert.ToInt16(this.tpgeMLatSquitters.dgdSquitter[6, this.tpgeMLatSquitters.dgdSquitter.CurrentRow.Index].Value.ToString());
                // Passes grid column 1 text, the index, grid column 3 as Int64, and the intruder's
                // mode and position-type selected indexes. Barometric pressure and type come back
                // by reference.
                GetMLatLatLongPartner(this.tpgeMLatSquitters.dgdSquitter[1, this.tpgeMLatSquitters.dgdSquitter.CurrentRow.Index].Value.ToString(),
                    index, Convert.ToInt64(this.tpgeMLatSquitters.dgdSquitter[3, this.tpgeMLatSquitters.dgdSquitter.CurrentRow.Index].Value.ToString()),
                    this.tcasIntruder.cboMode.SelectedIndex, this.tcasIntruder.cboPosType.SelectedIndex, ref iBaroPressure, ref iBaroType);

                // The field table columns used below are: 1 name, 2 initial value, 3 unit, 4 start
                // bit, 5 bit count, 6 format name, 7 LSB, 8 note, 9 minimum, 10 maximum, 11
                // precision/padding, 12 coding ID, 13 editable, 14 available, 15 relative, 16
                // relative flag.
                myTable = myContainer.GetMaskIDMEFieldsCollection(index, aFrame, 33, 88, iBaroPressure, iBaroType);
                // The details grid is refreshed from the same table before the loop. Because of
                // this, dgdTxFields[column, row] below addresses the grid row that matches each
                // table row.
                this.tpgeMLatMSSquitterDetails.RefreshFieldsDataTable(AlvaLor.eOwnerFieldDetails.bMLatMSSquitter, myTable);

                for (int row = 0; row < myTable.Rows.Count; row++) {
                    // Convert.ToBoolean on a string accepts only "True"/"False" text (any case).
                    // Any other text throws FormatException.
                    bAvailable = Convert.ToBoolean(myTable.Rows[row][14].ToString());
                    // For downlink format 56, every field is read-only whatever table column 13
                    // says.
                    bEditable = iDF == 56 ? false : Convert.ToBoolean(myTable.Rows[row][13].ToString());
                    bRelative = Convert.ToBoolean(myTable.Rows[row][15].ToString());

                    // Only available rows get a control. An unavailable row produces no soft key,
                    // and its grid row is hidden instead.
                    if (bAvailable) {
                        // Enum.Parse throws on a name that is not in eFieldFormats. A parsed
                        // format that no case below handles adds nothing and leaves its grid row
                        // as it is.
                        Byte iFormat = Convert.ToByte(Enum.Parse(eDataFormat, myTable.Rows[row][6].ToString()));

                        switch (iFormat) {
                            // Octal fields use table column 11 both as the precision text and as
                            // the display padding width.
                            case (byte)TPGEUtilities.eFieldFormats.eOctal:
                                controlsMLatMSquitter = new SoftKey();
                                controlsMLatMSquitter.Control.Name = "UCtrlOctalField";
                                controlsMLatMSquitter.Name = myTable.Rows[row][1].ToString();
                                controlsMLatMSquitter.Control.StartBit = Convert.ToInt16(myTable.Rows[row][4].ToString());
                                controlsMLatMSquitter.Control.MaxBits = Convert.ToInt16(myTable.Rows[row][5].ToString());
                                controlsMLatMSquitter.Control.DisplayFormat = myTable.Rows[row][6].ToString();
                                controlsMLatMSquitter.Control.LSB = Convert.ToDouble(myTable.Rows[row][7].ToString());
                                controlsMLatMSquitter.Control.InitialValue = myTable.Rows[row][2].ToString();
                                controlsMLatMSquitter.Control.Unit = myTable.Rows[row][3].ToString();
                                controlsMLatMSquitter.Control.Note = myTable.Rows[row][8].ToString();

                                // The list is created only when absent, so the two Add calls below
                                // always have a target.
                                if (controlsMLatMSquitter.Control.Items == null)
                                    controlsMLatMSquitter.Control.Items = new ArrayList();

                                // Items holds the minimum then the maximum, which is why NItems is
                                // 2.
                                controlsMLatMSquitter.Control.Items.Add(myTable.Rows[row][9].ToString());
                                controlsMLatMSquitter.Control.Items.Add(myTable.Rows[row][10].ToString());
                                controlsMLatMSquitter.Control.Precision = myTable.Rows[row][11].ToString();
                                controlsMLatMSquitter.Control.CodingID = Convert.ToInt16(myTable.Rows[row][12].ToString());
                                controlsMLatMSquitter.Control.NItems = 2;
                                controlsMLatMSquitter.Control.Step = "1";
                                controlsMLatMSquitter.Control.DisplayPadding = Convert.ToInt16(myTable.Rows[row][11].ToString());
                                controlsMLatMSquitter.Control.Format = "numeric";
                                controlsMLatMSquitter.Control.Editable = bEditable;
                                controlsMLatMSquitter.Control.Visible = bAvailable;

                                this.tpgeMLatMSSquitterDetails.dgdTxFields[2, row].Value = controlsMLatMSquitter.Control.InitialValue;
                                this.tpgeMLatMSSquitterDetails.dgdTxFields[9, row].Value = GetValueFormatted(controlsMLatMSquitter.Control.DisplayFormat, myTable.Rows[row][9].ToString(), controlsMLatMSquitter.Control.DisplayPadding);
                                // Unlike the other cases, the maximum is only right-aligned to the
                                // padding width rather than passed through GetValueFormatted. For
                                // example, "7" with padding 4 becomes "   7".
                                this.tpgeMLatMSSquitterDetails.dgdTxFields[10, row].Value = myTable.Rows[row][10].ToString().PadLeft(controlsMLatMSquitter.Control.DisplayPadding);
                                // Sender ties the control to its grid row, so the control can be
                                // matched to the row it was built for.
                                controlsMLatMSquitter.Control.Sender = this.tpgeMLatMSSquitterDetails.dgdTxFields.Rows[row];

                                softKey.Add(controlsMLatMSquitter);
                                break;

                            // Character fields take the relative variant, with its flag from table
                            // column 16, when table column 15 is true.
                            case (byte)TPGEUtilities.eFieldFormats.eSText:
                                controlsMLatMSquitter = new SoftKey();
                                if (bRelative) {
                                    controlsMLatMSquitter.Control.Name = "UCtrlICharField";
                                    controlsMLatMSquitter.Control.RelativeBoolControl = Convert.ToBoolean(myTable.Rows[row][16].ToString());
                                }
                                else {
                                    controlsMLatMSquitter.Control.Name = "UCtrlCharField";
                                }
                                controlsMLatMSquitter.Name = myTable.Rows[row][1].ToString();
                                controlsMLatMSquitter.Control.StartBit = Convert.ToInt16(myTable.Rows[row][4].ToString());
                                controlsMLatMSquitter.Control.MaxBits = Convert.ToInt16(myTable.Rows[row][5].ToString());
                                controlsMLatMSquitter.Control.DisplayFormat = myTable.Rows[row][6].ToString();
                                controlsMLatMSquitter.Control.LSB = Convert.ToDouble(myTable.Rows[row][7].ToString());
                                controlsMLatMSquitter.Control.InitialValue = myTable.Rows[row][2].ToString();
                                controlsMLatMSquitter.Control.Unit = myTable.Rows[row][3].ToString();
                                controlsMLatMSquitter.Control.Note = myTable.Rows[row][8].ToString();
                                if (controlsMLatMSquitter.Control.Items == null)
                                    controlsMLatMSquitter.Control.Items = new ArrayList();

                                controlsMLatMSquitter.Control.Items.Add(myTable.Rows[row][9].ToString());
                                controlsMLatMSquitter.Control.Items.Add(myTable.Rows[row][10].ToString());
                                controlsMLatMSquitter.Control.Precision = myTable.Rows[row][11].ToString();
                                controlsMLatMSquitter.Control.CodingID = Convert.ToInt16(myTable.Rows[row][12].ToString());
                                controlsMLatMSquitter.Control.NItems = 2;
                                controlsMLatMSquitter.Control.Step = "1";
                                // Integer division rounds down. For example, 6 bits give 1 and 8
                                // bits give 2, unlike the rounding up used for integer and bit
                                // fields.
                                controlsMLatMSquitter.Control.DisplayPadding = controlsMLatMSquitter.Control.MaxBits/4;
                                controlsMLatMSquitter.Control.Format = "numeric";
                                controlsMLatMSquitter.Control.Editable = bEditable;
                                controlsMLatMSquitter.Control.Visible = bAvailable;

                                this.tpgeMLatMSSquitterDetails.dgdTxFields[2, row].Value = controlsMLatMSquitter.Control.InitialValue;
                                this.tpgeMLatMSSquitterDetails.dgdTxFields[9, row].Value = GetValueFormatted(controlsMLatMSquitter.Control.DisplayFormat, myTable.Rows[row][9].ToString(), controlsMLatMSquitter.Control.DisplayPadding);
                                this.tpgeMLatMSSquitterDetails.dgdTxFields[10, row].Value = GetValueFormatted(controlsMLatMSquitter.Control.DisplayFormat, myTable.Rows[row][10].ToString(), controlsMLatMSquitter.Control.DisplayPadding);
                                controlsMLatMSquitter.Control.Sender = this.tpgeMLatMSSquitterDetails.dgdTxFields.Rows[row];

                                softKey.Add(controlsMLatMSquitter);
                                break;

                            // Integer and bit fields share one path. Their limits depend on the
                            // coding ID rather than always on the table.
                            case (byte)TPGEUtilities.eFieldFormats.eInteger:
                            case (byte)TPGEUtilities.eFieldFormats.eBit:
                                controlsMLatMSquitter = new SoftKey();
                                if (bRelative) {
                                    controlsMLatMSquitter.Control.Name = "UCtrlIField";
                                    controlsMLatMSquitter.Control.RelativeBoolControl = Convert.ToBoolean(myTable.Rows[row][16].ToString());
                                }
                                else {
                                    controlsMLatMSquitter.Control.Name = "UCtrlField";
                                }
                                controlsMLatMSquitter.Name = myTable.Rows[row][1].ToString();
                                controlsMLatMSquitter.Control.StartBit = Convert.ToInt16(myTable.Rows[row][4].ToString());
                                controlsMLatMSquitter.Control.MaxBits = Convert.ToInt16(myTable.Rows[row][5].ToString());
                                controlsMLatMSquitter.Control.DisplayFormat = myTable.Rows[row][6].ToString();
                                controlsMLatMSquitter.Control.LSB = Convert.ToDouble(myTable.Rows[row][7].ToString());
                                
                                // The initial value text is parsed according to its format name
                                // and then formatted again with the precision from table column
                                // 11. The control shows the reformatted value, while the grid
                                // keeps the raw text.
                                fValue = mytools.FieldValue(myTable.Rows[row][2].ToString(), 
                                    myTable.Rows[row][6].ToString());


                                controlsMLatMSquitter.Control.InitialValue = mytools.FieldFormat(fValue,
                                    myTable.Rows[row][6].ToString(), myTable.Rows[row][11].ToString());

                                controlsMLatMSquitter.Control.Precision = myTable.Rows[row][11].ToString();
                                controlsMLatMSquitter.Control.Unit = myTable.Rows[row][3].ToString();
                                controlsMLatMSquitter.Control.Note = myTable.Rows[row][8].ToString();
                                controlsMLatMSquitter.Control.CodingID = Convert.ToInt16(myTable.Rows[row][12].ToString());

                                if (controlsMLatMSquitter.Control.Items == null)
                                    controlsMLatMSquitter.Control.Items = new ArrayList();

                                // The coding ID decides the range: ID 1 follows the intruder's AC
                                // switch, IDs 4 and 8 follow the velocity type, and every other ID
                                // uses the table's minimum and maximum.
                                switch(controlsMLatMSquitter.Control.CodingID) {
                                    case 1:
                                        // With the switch off the range is -1000 to 50175 in steps
                                        // of 25. With it on the range is -1000 to 126700 in steps
                                        // of 100, and the coercion interval matches the step.
                                        byte bType = Convert.ToByte(tcasIntruder.swhAC.Value ? 1 : 0);
                                        switch (bType) {
                                            case 0:
                                                controlsMLatMSquitter.Control.Items.Add((-1000d).ToString()); //Min
                                                controlsMLatMSquitter.Control.Items.Add(50175d.ToString());   //Max
                                                controlsMLatMSquitter.Control.Step = (25).ToString();
                                                controlsMLatMSquitter.Control.CoercionInterval = (25).ToString();
                                                break;

                                            case 1:
                                                controlsMLatMSquitter.Control.Items.Add((-1000d).ToString()); //Min
                                                controlsMLatMSquitter.Control.Items.Add(126700d.ToString());  //Max
                                                controlsMLatMSquitter.Control.Step = (100).ToString();
                                                controlsMLatMSquitter.Control.CoercionInterval = (100).ToString();
                                                break;
                                        }
                                        break;

                                    case 4:
                                    case 8:
                                        // Velocity type index 2 or 4 allows 0 to 4088. Index 3 and
                                        // any other index, including -1 when nothing is selected,
                                        // allow 0 to 1022.
                                        int iType = tcasIntruder.cboVelocityType.SelectedIndex;

                                        switch(iType) {
                                            case 2:
                                            case 4:
                                                controlsMLatMSquitter.Control.Items.Add((0.0).ToString());    //Min
                                                controlsMLatMSquitter.Control.Items.Add((4088.0).ToString()); //Max
                                                controlsMLatMSquitter.Control.Step = "1";
                                                break;

                                            case 3:
                                            default:
                                                controlsMLatMSquitter.Control.Items.Add((0.0).ToString());    //Min
                                                controlsMLatMSquitter.Control.Items.Add((1022).ToString());   //Max
                                                controlsMLatMSquitter.Control.Step = "1";
                                                break;
                                        }
                                        break;

                                    default:
                                        controlsMLatMSquitter.Control.Items.Add(myTable.Rows[row][9].ToString());
                                        controlsMLatMSquitter.Control.Items.Add(myTable.Rows[row][10].ToString());
                                        controlsMLatMSquitter.Control.Step = "1";
                                        break;
                                }

                                controlsMLatMSquitter.Control.NItems = 2;
                                // Rounds up, so a partly used hex digit still gets a column. For
                                // example, 13 bits give 13 / 4.0 = 3.25, which becomes 4.
                                controlsMLatMSquitter.Control.DisplayPadding = (int)Math.Ceiling(controlsMLatMSquitter.Control.MaxBits / 4.0d);
                                controlsMLatMSquitter.Control.Format = "numeric";

                                // Because && binds tighter than ||, a field is locked in three
                                // cases: a "CPR FORMAT" field starting at bit 54 or 64, any
                                // "ICAO/MODE A FLAG" field whatever its start bit, or an "ADDRESS
                                // ANNOUNCED" field starting at bit 65. Other fields follow
                                // bEditable.
                                if ((controlsMLatMSquitter.Name.ToUpper().Contains("CPR FORMAT") && (controlsMLatMSquitter.Control.StartBit == 54 || controlsMLatMSquitter.Control.StartBit == 64) ||
                                    (controlsMLatMSquitter.Name.ToUpper().Contains("ICAO/MODE A FLAG") || controlsMLatMSquitter.Name.ToUpper().Contains("ADDRESS ANNOUNCED") && controlsMLatMSquitter.Control.StartBit == 65)))
                                    controlsMLatMSquitter.Control.Editable = false;
                                else
                                    controlsMLatMSquitter.Control.Editable = bEditable;

                                controlsMLatMSquitter.Control.Visible = bAvailable;

                                // The grid shows the table's raw initial text, not the reformatted
                                // InitialValue held by the control.
                                this.tpgeMLatMSSquitterDetails.dgdTxFields[2, row].Value = myTable.Rows[row][2].ToString();
                                this.tpgeMLatMSSquitterDetails.dgdTxFields[9, row].Value = GetValueFormatted(controlsMLatMSquitter.Control.DisplayFormat, myTable.Rows[row][9].ToString(), controlsMLatMSquitter.Control.DisplayPadding);
                                this.tpgeMLatMSSquitterDetails.dgdTxFields[10, row].Value = GetValueFormatted(controlsMLatMSquitter.Control.DisplayFormat, myTable.Rows[row][10].ToString(), controlsMLatMSquitter.Control.DisplayPadding);
                                controlsMLatMSquitter.Control.Sender = this.tpgeMLatMSSquitterDetails.dgdTxFields.Rows[row];

                                softKey.Add(controlsMLatMSquitter);
                                break;

                            // Decimal fields use the same control names as integer fields.
                            // However, they always format their minimum and maximum with display
                            // format "O" and precision "0".
                            case (byte)TPGEUtilities.eFieldFormats.eDecimal:
                                controlsMLatMSquitter = new SoftKey();
                                if (bRelative) {
                                    controlsMLatMSquitter.Control.Name = "UCtrlIField";
                                    controlsMLatMSquitter.Control.RelativeBoolControl = Convert.ToBoolean(myTable.Rows[row][16].ToString());
                                }
                                else {
                                    controlsMLatMSquitter.Control.Name = "UCtrlField";
                                }
                                controlsMLatMSquitter.Name = myTable.Rows[row][1].ToString();
                                controlsMLatMSquitter.Control.StartBit = Convert.ToInt16(myTable.Rows[row][4].ToString());
                                controlsMLatMSquitter.Control.MaxBits = Convert.ToInt16(myTable.Rows[row][5].ToString());
                                controlsMLatMSquitter.Control.DisplayFormat = "O";
                                controlsMLatMSquitter.Control.LSB = Convert.ToDouble(myTable.Rows[row][7].ToString());

                                // Parsing and formatting still use the table's own format name in
                                // column 6, not the "O" display format set above.
                                fValue = mytools.FieldValue(myTable.Rows[row][2].ToString(),
                                    myTable.Rows[row][6].ToString());


                                controlsMLatMSquitter.Control.InitialValue = mytools.FieldFormat(fValue,
                                    myTable.Rows[row][6].ToString(), myTable.Rows[row][11].ToString());

                                controlsMLatMSquitter.Control.Unit = myTable.Rows[row][3].ToString();
                                controlsMLatMSquitter.Control.Note = myTable.Rows[row][8].ToString();
                                if (controlsMLatMSquitter.Control.Items == null)
                                    controlsMLatMSquitter.Control.Items = new ArrayList();

                                controlsMLatMSquitter.Control.Items.Add(myTable.Rows[row][9].ToString());
                                controlsMLatMSquitter.Control.Items.Add(myTable.Rows[row][10].ToString());
                                controlsMLatMSquitter.Control.Precision = "0";
                                controlsMLatMSquitter.Control.CodingID = Convert.ToInt16(myTable.Rows[row][12].ToString());
                                controlsMLatMSquitter.Control.NItems = 2;
                                controlsMLatMSquitter.Control.Step = "1";
                                // Padding comes from table column 11, as for octal fields, rather
                                // than from the bit count.
                                controlsMLatMSquitter.Control.DisplayPadding = Convert.ToInt16(myTable.Rows[row][11].ToString());
                                controlsMLatMSquitter.Control.Format = "numeric";
                                controlsMLatMSquitter.Control.Editable = bEditable;
                                controlsMLatMSquitter.Control.Visible = bAvailable;

                                this.tpgeMLatMSSquitterDetails.dgdTxFields[2, row].Value = myTable.Rows[row][2].ToString();
                                this.tpgeMLatMSSquitterDetails.dgdTxFields[9, row].Value = GetValueFormatted(controlsMLatMSquitter.Control.DisplayFormat, myTable.Rows[row][9].ToString(), controlsMLatMSquitter.Control.DisplayPadding);
                                this.tpgeMLatMSSquitterDetails.dgdTxFields[10, row].Value = GetValueFormatted(controlsMLatMSquitter.Control.DisplayFormat, myTable.Rows[row][10].ToString(), controlsMLatMSquitter.Control.DisplayPadding);
                                controlsMLatMSquitter.Control.Sender = this.tpgeMLatMSSquitterDetails.dgdTxFields.Rows[row];

                                softKey.Add(controlsMLatMSquitter);
                                break;

                            // Text fields are lists of named values. They become either a pure
                            // discrete list or a numeric entry that also keeps the listed names.
                            case (byte)TPGEUtilities.eFieldFormats.eText:
                                controlsMLatMSquitter = new SoftKey();
                                controlsMLatMSquitter.Name = myTable.Rows[row][1].ToString();

                                #region EnsureCleanUp

                                // Both lists must exist before they are passed by reference to
                                // GetListOFAttributtes, which fills them.
                                if (controlsMLatMSquitter.Control.Items == null)
                                    controlsMLatMSquitter.Control.Items = new ArrayList();
                                if (controlsMLatMSquitter.Control.ItemsValue == null)
                                    controlsMLatMSquitter.Control.ItemsValue = new ArrayList();
                                #endregion

                                controlsMLatMSquitter.Control.CodingID = Convert.ToInt16(myTable.Rows[row][12].ToString());


                                // The coding ID picks the value passed to the attribute lookup.
                                // For 24 it is 3 when the DO260 combo index is 2, otherwise 0. For
                                // 34 it is the combo index plus one, so index 0 gives 1. For every
                                // other ID it is 0.
                                switch(controlsMLatMSquitter.Control.CodingID)
                                {
                                    case 24:
                                        iBaroType = (tcasIntruder.cboDO260.SelectedIndex == 2) ? 3 : 0;
                                        break;

                                    case 34:
                                        iBaroType = tcasIntruder.cboDO260.SelectedIndex + 1;
                                        break;
						
						            default :
						                iBaroType =0;
						                break;
                                }
                                // Items receives the display labels and ItemsValue receives their
                                // matching values, both by reference.
                                myContainer.GetListOFAttributtes(controlsMLatMSquitter.Control.CodingID, iBaroType, ref controlsMLatMSquitter.Control.Items, ref controlsMLatMSquitter.Control.ItemsValue);

                                controlsMLatMSquitter.Control.MaxBits = Convert.ToInt16(myTable.Rows[row][5].ToString());
                                controlsMLatMSquitter.Control.Step = "1";
                                controlsMLatMSquitter.Control.DisplayFormat = "D";
                                // Integer division, so for example 4 bits give 1 and 3 bits give
                                // 0.
                                controlsMLatMSquitter.Control.DisplayPadding = controlsMLatMSquitter.Control.MaxBits / 4;


                                // Coding IDs 32, 33 and 34 always become discrete text. Other IDs
                                // do so only when IsStrictlyList accepts the label count for the
                                // field's bit width.
                                if (mytools.IsStrictlyList(controlsMLatMSquitter.Control.Items.Count, controlsMLatMSquitter.Control.MaxBits)
                                || controlsMLatMSquitter.Control.CodingID == 32
                                || controlsMLatMSquitter.Control.CodingID == 33
                                || controlsMLatMSquitter.Control.CodingID == 34) {        
                                    controlsMLatMSquitter.Control.Name = "UCtrlDiscreteText";
                                    controlsMLatMSquitter.Control.Format = "discrete";
                                    // The discrete control starts from the note text in column 8,
                                    // while the grid's initial column shows table column 2.
                                    controlsMLatMSquitter.Control.InitialValue = myTable.Rows[row][8].ToString();
                                    this.tpgeMLatMSSquitterDetails.dgdTxFields[2, row].Value = myTable.Rows[row][2].ToString();
                                    this.tpgeMLatMSSquitterDetails.dgdTxFields[9, row].Value = GetValueFormatted(controlsMLatMSquitter.Control.DisplayFormat, myTable.Rows[row][9].ToString(), controlsMLatMSquitter.Control.DisplayPadding);
                                    this.tpgeMLatMSSquitterDetails.dgdTxFields[10, row].Value = GetValueFormatted(controlsMLatMSquitter.Control.DisplayFormat, myTable.Rows[row][10].ToString(), controlsMLatMSquitter.Control.DisplayPadding);

                                } else {
                                    // In the numeric discrete case the field name and then a
                                    // minimum and maximum are appended after the listed labels.
                                    // The last two entries are therefore always the range.
                                    controlsMLatMSquitter.Control.Name = "UCtrlDiscreteNumeric";
                                    controlsMLatMSquitter.Control.Items.Add(controlsMLatMSquitter.Name);
                                    // When tcasIntruder is null, the range comes from table
                                    // columns 9 and 10.
                                    if (this.tcasIntruder != null)
                                    {
                                        switch (controlsMLatMSquitter.Control.CodingID)
                                        {
                                            case 1:
                                                byte bType = Convert.ToByte(tcasIntruder.swhAC.Value ? 1 : 0);
                                                switch (bType)
                                                {
                                                    case 0:
                                                        controlsMLatMSquitter.Control.Items.Add((-1000d).ToString()); //Min
                                                        controlsMLatMSquitter.Control.Items.Add(50175d.ToString());   //Max
                                                        controlsMLatMSquitter.Control.Step = (25).ToString();
                                                        controlsMLatMSquitter.Control.CoercionInterval = (25).ToString();
                                                        break;

                                                    case 1:
                                                        controlsMLatMSquitter.Control.Items.Add((-1000d).ToString()); //Min
                                                        controlsMLatMSquitter.Control.Items.Add(126700d.ToString());  //Max
                                                        controlsMLatMSquitter.Control.Step = (100).ToString();
                                                        controlsMLatMSquitter.Control.CoercionInterval = (100).ToString();
                                                        break;
                                                }
                                                break;

                                            // Coding ID 24 takes its range from the intruder speed
                                            // control's current range, in steps of 1.
                                            case 24:
                                                controlsMLatMSquitter.Control.Items.Add(this.tcasIntruder.numSpeed.Range.Minimum.ToString());   //Min
                                                controlsMLatMSquitter.Control.Items.Add(this.tcasIntruder.numSpeed.Range.Maximum.ToString());  //Max
                                                controlsMLatMSquitter.Control.Step = (1).ToString();
                                                break;

                                            default:
                                                controlsMLatMSquitter.Control.Items.Add(myTable.Rows[row][9].ToString());
                                                controlsMLatMSquitter.Control.Items.Add(myTable.Rows[row][10].ToString());
                                                controlsMLatMSquitter.Control.Step = "1";
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        controlsMLatMSquitter.Control.Items.Add(myTable.Rows[row][9].ToString());
                                        controlsMLatMSquitter.Control.Items.Add(myTable.Rows[row][10].ToString());
                                        controlsMLatMSquitter.Control.Step = "1";
                                    }

                                    // Reads the range from the end of Items. For example, with 3
                                    // labels from the lookup, the name sits at index 3, the
                                    // minimum at 4 and the maximum at 5, and Count - 2 is 4.
                                    this.tpgeMLatMSSquitterDetails.dgdTxFields[9, row].Value = controlsMLatMSquitter.Control.Items[controlsMLatMSquitter.Control.Items.Count - 2];
                                    this.tpgeMLatMSSquitterDetails.dgdTxFields[10, row].Value = controlsMLatMSquitter.Control.Items[controlsMLatMSquitter.Control.Items.Count - 1];
                                    controlsMLatMSquitter.Control.DisplayPadding = controlsMLatMSquitter.Control.MaxBits / 4;
                                    controlsMLatMSquitter.Control.Format = "numericdiscrete";
                                    controlsMLatMSquitter.Control.InitialValue = myTable.Rows[row][2].ToString();

                                    // A note that parses as a number, or an empty note, leaves the
                                    // field name as the displayed initial value and clears grid
                                    // column 8. Non-numeric note text becomes the displayed value
                                    // and is shown in column 8. The TryParse result only selects
                                    // the branch.
                                    if (myTable.Rows[row][8].ToString().Length > 0) {
                                        if (Double.TryParse(myTable.Rows[row][8].ToString(), out fValue)) {
                                            controlsMLatMSquitter.Control.DInitialValue = controlsMLatMSquitter.Name;
                                            this.tpgeMLatMSSquitterDetails.dgdTxFields[2, row].Value = controlsMLatMSquitter.Control.InitialValue;
                                            this.tpgeMLatMSSquitterDetails.dgdTxFields[8, row].Value = "";

                                        }
                                        else {
                                            controlsMLatMSquitter.Control.DInitialValue = myTable.Rows[row][8].ToString();
                                            this.tpgeMLatMSSquitterDetails.dgdTxFields[2, row].Value = controlsMLatMSquitter.Control.InitialValue;
                                            this.tpgeMLatMSSquitterDetails.dgdTxFields[8, row].Value = controlsMLatMSquitter.Control.DInitialValue;
                                        }
                                    }
                                    else {
                                        controlsMLatMSquitter.Control.DInitialValue = controlsMLatMSquitter.Name;
                                        this.tpgeMLatMSSquitterDetails.dgdTxFields[2, row].Value = controlsMLatMSquitter.Control.InitialValue;
                                        this.tpgeMLatMSSquitterDetails.dgdTxFields[8, row].Value = "";
                                    }
                                }
                                // NItems counts every entry, including labels, the name and the
                                // range, rather than the fixed 2 used by the other formats.
                                controlsMLatMSquitter.Control.NItems = controlsMLatMSquitter.Control.Items.Count;
                                // These properties are set after the branch, so both discrete
                                // kinds get them from the same table columns.
                                controlsMLatMSquitter.Control.StartBit = Convert.ToInt16(myTable.Rows[row][4].ToString());
                                controlsMLatMSquitter.Control.Precision = myTable.Rows[row][11].ToString();
                                controlsMLatMSquitter.Control.LSB = Convert.ToDouble(myTable.Rows[row][7].ToString());
                                controlsMLatMSquitter.Control.Unit = myTable.Rows[row][3].ToString();
                                controlsMLatMSquitter.Control.Note = myTable.Rows[row][8].ToString();

                                // Text fields have no name-based lock like integer fields. Only
                                // the row's editable flag and the downlink format 56 rule apply.
                                controlsMLatMSquitter.Control.Editable = bEditable;
                                controlsMLatMSquitter.Control.Visible = bAvailable;
                                controlsMLatMSquitter.Control.Sender = this.tpgeMLatMSSquitterDetails.dgdTxFields.Rows[row];

                                softKey.Add(controlsMLatMSquitter);
                                break;
                        }
                    }
                    else
                        this.tpgeMLatMSSquitterDetails.dgdTxFields.Rows[row].Visible = bAvailable;
                }
                // Clears any cell selection left in the details grid after its cells were
                // rewritten.
                this.tpgeMLatMSSquitterDetails.dgdTxFields.ClearSelection();
            }
            // The list order follows the table rows that produced a control, so its indexes can
            // differ from grid row indexes once a row is skipped.
            return softKey;
        }

    }
}
