// The DO-260 generator's squitter frame split into its ME fields (the frame and mask the generators' display row holds), one soft key a visible field, as the Mode S squitter's ME fields are.
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using AlvaLor;
using TPGEUtilities;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// Builds one soft key per visible ME field (bits 33 to 88) of the DO-260 generators' frame
        /// (display columns ModeSFrame, ModeSLength and ModeSMaskID) and fills the details grid's
        /// value, minimum and maximum; hidden fields only hide their grid row.
        /// </summary>
        private ArrayList CreateTxDO260FieldsDetailSoftkeys()
        {
            // The format name in column 6 is parsed into this enum, and its numeric value (vct)
            // picks the kind of control. Only values 0, 1, 2, 3, 5 and 6 get a soft key.
            Type enumType = typeof(eFieldFormats);
            ArrayList vlistSoftKeys = new ArrayList();
            // Fourteen bytes hold the 112-bit frame. The loop below fills bytes 0 to 13, one byte
            // for each 8 characters of the binary string.
            byte[] vbMessage = new byte[14];
            // Scratch double, used as the out target of TryParse in the list branch and as the
            // converted value in the numeric branch.
            double vd;
            // Without the generators the list comes back empty and the details grid is left as it
            // was.
            if (tpgeTxDO260Gens == null)
                return vlistSoftKeys;
            // Only the first row of the display table is read, so an empty table makes Rows[0]
            // throw.
            DataRow display = tpgeTxDO260Gens.datasetTxDO260Gens.Tables[(int)eTPGETxDO260GensDataset.Display].Rows[0];
            myContainer.SetDO260(1);
            string binTx = mytools.GetBinFormat(display[(int)eTPGETxDO260GensDisplayTableCols.ModeSFrame].ToString(), Convert.ToInt32(display[(int)eTPGETxDO260GensDisplayTableCols.ModeSLength].ToString()));
            // A binary-digit string shorter than 112 is left-padded with '0'. For example, a
            // 56-digit result becomes 56 zeros followed by its digits, which then land in bytes 7
            // to 13. The loop reads only the first 112 digits.
            if (binTx.Length < 112)
                binTx = binTx.PadLeft(112, '0');
            // Convert.ToByte with base 2 reads each 8-digit slice. For example, "10001101" at vb 0
            // becomes 141 (0x8D) in vbMessage[0].
            for (int vb = 0, ibyte = 0; vb < 112; vb += 8)
                vbMessage[ibyte++] = Convert.ToByte(binTx.Substring(vb, 8), 2);
            int mkID = Convert.ToInt32(display[(int)eTPGETxDO260GensDisplayTableCols.ModeSMaskID].ToString());
            // Row vm of this table and grid row vm are treated as the same field throughout the
            // loop. The grid must therefore list the fields in this table's order, and
            // RefreshFieldsDataTable is handed this same table just below.
            DataTable vdtCollection = myContainer.GetMaskIDMEFieldsCollection(mkID, vbMessage, 33, 88);
            tpgeTxDO260FrameDetails.RefreshFieldsDataTable(eOwnerFieldDetails.DO260, vdtCollection);
            DataGridView grid = tpgeTxDO260FrameDetails.dgdTxFields;
            for (int vm = 0; vm < vdtCollection.Rows.Count; vm++)
            {
                DataRow field = vdtCollection.Rows[vm];
                // Convert.ToBoolean on the cell text accepts only "True" or "False", in any letter
                // case. Any other text throws FormatException and stops the build.
                bool vvis = Convert.ToBoolean(field[14].ToString());
                bool vedit = Convert.ToBoolean(field[13].ToString());
                bool vvar = Convert.ToBoolean(field[15].ToString());
                if (!vvis)
                {
                    // A hidden field gets no soft key. vvis is false here, so the grid row is
                    // hidden.
                    grid.Rows[vm].Visible = vvis;
                    continue;
                }
                byte vct = Convert.ToByte(Enum.Parse(enumType, field[6].ToString()));
                // Format 4 and values above 6 keep their visible grid row, filled by the refresh
                // above. They get no soft key and no formatted minimum or maximum.
                if (vct > 6 || vct == 4)
                    continue;
                SoftKey vSoftKey = new SoftKey();
                // Columns of a field row used here: 1 name, 2 value text, 3 unit, 4 start bit, 5
                // bit count, 6 format name, 7 LSB, 8 note, 9 minimum, 10 maximum, 11 precision, 12
                // coding ID, 13 editable, 14 visible, 15 vvar, 16 relative flag.
                vSoftKey.Name = field[1].ToString();
                vSoftKey.Control.StartBit = Convert.ToInt16(field[4].ToString());
                vSoftKey.Control.MaxBits = Convert.ToInt16(field[5].ToString());
                vSoftKey.Control.LSB = Convert.ToDouble(field[7].ToString());
                vSoftKey.Control.Unit = field[3].ToString();
                vSoftKey.Control.Note = field[8].ToString();
                vSoftKey.Control.CodingID = Convert.ToInt16(field[12].ToString());
                vSoftKey.Control.Precision = field[11].ToString();
                vSoftKey.Control.Items = new ArrayList();
                // These defaults are partly overridden by the branches below. NItems 2 matches the
                // minimum and maximum that non-list formats add to Items.
                vSoftKey.Control.Step = "1";
                vSoftKey.Control.NItems = 2;
                vSoftKey.Control.Format = "numeric";
                vSoftKey.Control.Editable = vedit;
                vSoftKey.Control.Visible = vvis;
                // The grid row travels with the soft key as its Sender, which ties the control
                // back to the row it edits.
                vSoftKey.Control.Sender = grid.Rows[vm];
                if (vct == 5)
                {
                    // list field: its values from the coding, a discrete text list or a number
                    // with the field's range
                    vSoftKey.Control.ItemsValue = new ArrayList();
                    myContainer.GetListOFAttributtes(vSoftKey.Control.CodingID, 0, ref vSoftKey.Control.Items, ref vSoftKey.Control.ItemsValue);
                    vSoftKey.Control.DisplayFormat = "D";
                    // Integer division gives one display digit per 4 bits, so a 10-bit field pads
                    // to 2.
                    vSoftKey.Control.DisplayPadding = vSoftKey.Control.MaxBits / 4;
                    // Codings 32, 33 and 34 always take the text-list control, whatever
                    // IsStrictlyList returns.
                    if (mytools.IsStrictlyList(vSoftKey.Control.Items.Count, vSoftKey.Control.MaxBits) || (vSoftKey.Control.CodingID == 32 || vSoftKey.Control.CodingID == 33 || vSoftKey.Control.CodingID == 34))
                    {
                        vSoftKey.Control.Name = "UCtrlDiscreteText";
                        vSoftKey.Control.Format = "discrete";
                        vSoftKey.Control.InitialValue = field[8].ToString();
                        grid[2, vm].Value = field[2].ToString();
                        grid[9, vm].Value = GetValueFormatted(vSoftKey.Control.DisplayFormat, field[9].ToString(), vSoftKey.Control.DisplayPadding);
                        grid[10, vm].Value = GetValueFormatted(vSoftKey.Control.DisplayFormat, field[10].ToString(), vSoftKey.Control.DisplayPadding);
                    }
                    else
                    {
                        vSoftKey.Control.Name = "UCtrlDiscreteNumeric";
                        vSoftKey.Control.Format = "numericdiscrete";
                        // Name, minimum and maximum are appended after any items
                        // GetListOFAttributtes already put in the list. The minimum and maximum
                        // are therefore always the last two entries, which are read back as Count
                        // - 2 and Count - 1.
                        vSoftKey.Control.Items.Add(vSoftKey.Name);
                        vSoftKey.Control.Items.Add(field[9].ToString());
                        vSoftKey.Control.Items.Add(field[10].ToString());
                        vSoftKey.Control.InitialValue = field[2].ToString();
                        // named is true only for non-empty, non-numeric text: "Unknown" is named,
                        // while "12.5" and the empty string are not. A named note fills grid
                        // column 8. Otherwise the field name stands in as DInitialValue and column
                        // 8 is cleared.
                        bool named = field[8].ToString().Length > 0 && !Double.TryParse(field[8].ToString(), out vd);
                        vSoftKey.Control.DInitialValue = named ? field[8].ToString() : vSoftKey.Name;
                        grid[2, vm].Value = vSoftKey.Control.InitialValue;
                        grid[8, vm].Value = named ? vSoftKey.Control.DInitialValue : "";
                        grid[9, vm].Value = vSoftKey.Control.Items[vSoftKey.Control.Items.Count - 2];
                        grid[10, vm].Value = vSoftKey.Control.Items[vSoftKey.Control.Items.Count - 1];
                    }
                    // NItems now counts every list entry, replacing the default of 2.
                    vSoftKey.Control.NItems = vSoftKey.Control.Items.Count;
                    // Coding 28 is never editable, whatever column 13 says.
                    vSoftKey.Control.Editable = vSoftKey.Control.CodingID == 28 ? false : vedit;
                    vlistSoftKeys.Add(vSoftKey);
                    // List fields skip the generic formatting below.
                    continue;
                }
                vSoftKey.Control.Items.Add(field[9].ToString());
                vSoftKey.Control.Items.Add(field[10].ToString());
                // For non-list fields the format name itself becomes the display format. Hex (6)
                // replaces it with "O" in its own case.
                vSoftKey.Control.DisplayFormat = field[6].ToString();
                vSoftKey.Control.InitialValue = field[2].ToString();
                switch (vct)
                {
                    case 2: // octal
                        vSoftKey.Control.Name = "UCtrlOctalField";
                        // Octal padding comes from column 11, the same column that is read as
                        // Precision.
                        vSoftKey.Control.DisplayPadding = Convert.ToInt16(field[11].ToString());
                        break;
                    case 3: // character
                        vSoftKey.Control.Name = vvar ? "UCtrlICharField" : "UCtrlCharField";
                        vSoftKey.Control.DisplayPadding = vSoftKey.Control.MaxBits / 4;
                        break;
                    default: // decimal, binary (0, 1) and hex (6)
                        vSoftKey.Control.Name = vvar ? "UCtrlIField" : "UCtrlField";
                        vd = mytools.FieldValue(field[2].ToString(), field[6].ToString());
                        // The value is parsed according to its format and rewritten with the
                        // precision from column 11. This formatted text goes only to the soft key.
                        vSoftKey.Control.InitialValue = mytools.FieldFormat(vd, field[6].ToString(), field[11].ToString());
                        if (vct == 6)
                        {
                            vSoftKey.Control.DisplayFormat = "O";
                            vSoftKey.Control.Precision = "0";
                            vSoftKey.Control.DisplayPadding = Convert.ToInt16(field[11].ToString());
                        }
                        else
                            vSoftKey.Control.DisplayPadding = Convert.ToInt16(Math.Ceiling(vSoftKey.Control.MaxBits / 4.0f));
                        break;
                }
                // RelativeBoolControl is set from column 16, and only for vvar fields that are not
                // octal.
                if (vvar && vct != 2)
                    vSoftKey.Control.RelativeBoolControl = Convert.ToBoolean(field[16].ToString());
                // Octal and character fields keep InitialValue equal to column 2. The value cell
                // therefore shows column 2's raw text for every format, and the formatted text
                // stays on the soft key.
                grid[2, vm].Value = (vct == 2 || vct == 3) ? vSoftKey.Control.InitialValue : field[2].ToString();
                grid[9, vm].Value = GetValueFormatted(vSoftKey.Control.DisplayFormat, field[9].ToString(), vSoftKey.Control.DisplayPadding);
                // The octal maximum is left-padded with spaces to DisplayPadding instead of going
                // through GetValueFormatted.
                grid[10, vm].Value = (vct == 2) ? field[10].ToString().PadLeft(vSoftKey.Control.DisplayPadding) : GetValueFormatted(vSoftKey.Control.DisplayFormat, field[10].ToString(), vSoftKey.Control.DisplayPadding);
                vlistSoftKeys.Add(vSoftKey);
            }
            // Clears any selection left by the refresh and the row edits, so no row is shown as
            // selected.
            grid.ClearSelection();
            return vlistSoftKeys;
        }
    }
}
