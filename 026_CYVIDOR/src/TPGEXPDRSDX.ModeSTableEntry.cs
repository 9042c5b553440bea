using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using TPGEUtilities;
using DorbeVan;
using TalsaVex;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        #region Mode S Table

        // Set Mode S table style.
        private void GetModeSTableStyle(string source, int size)
        {
            // A 56-bit entry counts as the short table style; any other bit count, including an
            // empty source, selects the long style. A 14-character source gives (14 / 2) * 8 = 56
            // bits.
            ModeSTableStyle = size == 56 ? eSDXModeSTableStyle.Short : eSDXModeSTableStyle.Long;
        }

        // Get selected Mode S table entry type.
        private void GetModeSTableEntry(string source)
        {
            // Get the number of bits to convert out of the string.
            int numberToConvert = (source.Length / 2) * 8;

            // Set the Mode S table style.
            GetModeSTableStyle(source, numberToConvert);

            // Get the translated bits.
            var buf = mytools.GetBinFormat(source, numberToConvert);

            // Determine table entry.
            var mode5SUF = Convert.ToByte(buf.Substring(0, 5), 2);
            // The first five bits are the uplink format. Every value from 0 to 23 maps to the
            // type uplink format plus 7; only 24 to 31 are split further into Comm-C types.
            switch (mode5SUF)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                    ModeSTableType = (byte)(mode5SUF + 7);
                    break;
                default:
                    // Values of 24 and above always start with the bits "11", so bits 2-3 carry
                    // the Comm-C message number 0 to 3 and bit 4 picks long (0) or short (1). For
                    // example, "11011" gives message 1 with bit 1, which is type 34.
                    var mode5SXF1 = Convert.ToByte(buf.Substring(2, 2), 2);
                    var mode5SXF2 = Convert.ToByte(buf.Substring(4, 1), 2);

                    // A two-bit field can only be 0 to 3, and a one-bit field only 0 or 1. So
                    // every Comm-C pattern is covered and ModeSTableType is always assigned on
                    // this path.
                    switch (mode5SXF1)
                    {
                        case 0:
                            switch (mode5SXF2)
                            {
                                case 0:
                                    ModeSTableType = 31;    // Comm-C long message 0.
                                    break;
                                case 1:
                                    ModeSTableType = 32;    // Comm-C short message 0.
                                    break;
                            }
                            break;
                        case 1:
                            switch (mode5SXF2)
                            {
                                case 0:
                                    ModeSTableType = 33;    // Comm-C long message 1.
                                    break;
                                case 1:
                                    ModeSTableType = 34;    // Comm-C short message 1.
                                    break;
                            }
                            break;
                        case 2:
                            switch (mode5SXF2)
                            {
                                case 0:
                                    ModeSTableType = 35;    // Comm-C long message 2.
                                    break;
                                case 1:
                                    ModeSTableType = 36;    // Comm-C short message 2.
                                    break;
                            }
                            break;
                        case 3:
                            switch (mode5SXF2)
                            {
                                case 0:
                                    ModeSTableType = 37;    // Comm-C long message 3.
                                    break;
                                case 1:
                                    ModeSTableType = 38;    // Comm-C short message 3.
                                    break;
                            }
                            break;
                    }
                    break;
            }
        }

        // Returns Mode S table index of selected interrogation type (combo box value).
        private int GetTableEntry(int mode)
        {
            // Stays 0 for modes other than FE, FH, RE and RH.
            var index = 0;
            switch (msmode)
            {
                case eSDXModeSModes.FE:
                case eSDXModeSModes.FH:
                    // FirstOrDefault yields 0 when no row matches. A miss therefore selects the
                    // first row, the same as a match on row 0.
                    index = dgdInterrTable.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[1].Value.ToString() == mytools.InterrogationTypeName[mode]).Select(r => r.Index).FirstOrDefault();
                    break;
                case eSDXModeSModes.RE:
                case eSDXModeSModes.RH:
                    index = dgdTransmitter.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[0].Value.ToString() == mytools.InterrogationTypeName[mode]).Select(r => r.Index).FirstOrDefault();
                    break;
            }
            return index;
        }

        // Set Mode S table entry. Supports all Mode S functionality.
        public void SetModeSTableEntry(int index)
        {
            // First set the Mode S table entry.
            ModeSTableEntry = (byte)index;

            // If not in the correct Mode S mode return.
            switch (msmode)
            {
                case eSDXModeSModes.RE:
                case eSDXModeSModes.RH:
                    // Table entries are 1-based while grid rows are 0-based, hence the +1 here and
                    // the -1 below. In these modes the index argument is replaced by the row found
                    // for interrogation type 6.
                    ModeSTableEntry = (byte)(GetTableEntry(6) + 1);
                    dgdTransmitter[0, ModeSTableEntry - 1].Selected = true;
                    // Setting CurrentCell moves CurrentRow to this row, which the next line reads.
                    dgdTransmitter.CurrentCell = dgdTransmitter.Rows[ModeSTableEntry - 1].Cells[0];
                    // Only a row of interrogation type 6 has its third column parsed into a table
                    // type.
                    if (dgdTransmitter[0, dgdTransmitter.CurrentRow.Index].Value.ToString().ToUpper().CompareTo(mytools.InterrogationTypeName[6].ToUpper()) == 0)
                        GetModeSTableEntry(dgdTransmitter[2, dgdTransmitter.CurrentRow.Index].Value.ToString());
                    break;
                case eSDXModeSModes.FE:
                case eSDXModeSModes.FH:
                    // If the entry is greater than the number of entries add entries as needed.
                    var AddNewRows = dataSetSDX.Tables[17].Rows.Count;
                    // Grows the table so the requested entry exists. New rows continue the 1-based
                    // Number sequence. For example, 3 rows and index 5 add rows 4 and 5, both
                    // enabled and marked not present.
                    if (index > AddNewRows)
                    {
                        for (int i = AddNewRows; i < index; i++)
                        {
                            // Column 0 is the entry Number, column 6 the enabled flag, and column
                            // 7 the present-in-table flag.
                            DataRow newRow = dataSetSDX.Tables[17].NewRow();
                            newRow[0] = (short)(i + 1);
                            newRow[6] = true;     // Enable row.
                            newRow[7] = false;    // Entry not present in the table.
                            dataSetSDX.Tables[17].Rows.Add(newRow);
                        }

                        // Populate the Mode S interrogation table from the SDX database.
                        PopulateInterrTableGrid();
                        if (ITable.Count > 0)
                            UpdateITable(mytools.ForEachElement, eXPDRSDXEditableFields.Row_Element_EditableFields, true, null);
                    }

                    // Single Interrogation Table: Mode S Interrogation Listing              
                    dgdInterrTable[0, ModeSTableEntry - 1].Selected = true;

                    #region Verify that Entry in the table is a UF class and not an interrogation type
                    // CurrentCell must be set first because the check below reads CurrentRow.
                    dgdInterrTable.CurrentCell = dgdInterrTable.Rows[ModeSTableEntry - 1].Cells[0];
                    // Only entries whose second column matches message mode 0 are parsed into a
                    // table type.
                    if (dgdInterrTable[1, dgdInterrTable.CurrentRow.Index].Value.ToString().ToUpper().CompareTo(mytools.XPDR1030BMessageModes[0].ToUpper()) == 0)
                    {
                        GetModeSTableEntry(dgdInterrTable[3, dgdInterrTable.CurrentRow.Index].Value.ToString());
                    }
                    #endregion
                    break;
            }
        }

        // Set interrogation table entry.
        public void SetModeSTableState(bool state)  // Overloaded SetModeSTableState method.
        {
            short rowId = 0;
            // Looks the entry up by its 1-based Number column rather than by position.
            var DataRows = dataSetSDX.Tables[17].Select("Number = " + ModeSTableEntry.ToString());
            if (DataRows.Length > 0)
            {
                // The zero-based row index used to find the matching ITable element. If Number
                // cannot be parsed, the lookup falls back to 0.
                short reference = Int16.TryParse(DataRows[0][0].ToString(), out rowId) ? (short)(rowId - 1) : (short)0;

                // BeginEdit and EndEdit commit the enabled flag in column 6 before the grid is
                // rebuilt from the data set.
                DataRows[0].BeginEdit();
                DataRows[0][6] = state;
                DataRows[0].EndEdit();

                // The grid is rebuilt so it shows the new enabled state before the single ITable
                // element is refreshed.
                PopulateInterrTableGrid();
                if (ITable.Count > 0)
                    UpdateITable(ITable.FindIndex(it => it.RowIndex == reference), eXPDRSDXEditableFields.Row_Element_EnabledState, true, GetSingleITableSchema(DataRows[0]));
            }
        }

        // Returns the number of rows within the interrogation table.
        public int GetModeSTableCount()
        {
            // Returns 0 when the grid has not been created.
            return dgdInterrTable == null ? 0 : dgdInterrTable.RowCount;
        }

        // Retrieves UF interrogation data from the database.
        private DataRow GetUFData(byte type, bool sync)
        {
            DataRow uf = null;

            // Query the Mode S database.
            string filter = "";
            // Case labels may appear in any order. The default below still only catches types not
            // listed anywhere in this switch.
            switch (type)
            {
                case 7:     // UPLINK DATA FORMAT (UF) UF0.
                    filter = "MaskName Like 'UF0%'";
                    break;
                case 11:    // UPLINK DATA FORMAT (UF) UF4.
                    filter = "MaskName Like 'UF4%'";
                    break;
                case 12:    // UPLINK DATA FORMAT (UF) UF5.
                    filter = "MaskName Like 'UF5%'";
                    break;
                case 18:    // UPLINK DATA FORMAT (UF) UF11.
                    filter = "MaskName Like 'UF11%'";
                    break;
                case 23:    // UPLINK DATA FORMAT (UF) UF16.
                    filter = "MaskName Like 'UF16%'";
                    break;
                case 27:    // UPLINK DATA FORMAT (UF) UF20.
                    filter = "MaskName Like 'UF20%'";
                    break;
                case 28:    // UPLINK DATA FORMAT (UF) UF21.
                    filter = "MaskName Like 'UF21%'";
                    break;
                case 31:    // Comm-C long and short messages 0 to 3.
                case 32:
                case 33:
                case 34:
                case 35:
                case 36:
                case 37:
                case 38:
                    filter = "MaskName Like '%Comm-C%'";
                    break;
                default:
                    // Unlisted types fall back to a Short or Long mask, chosen from the style of
                    // the last parsed table entry.
                    switch (ModeSTableStyle)
                    {
                        case eSDXModeSTableStyle.Short:
                            filter = "MaskName Like '%Short%'";
                            break;
                        case eSDXModeSTableStyle.Long:
                            filter = "MaskName Like '%Long%'";
                            break;
                    }
                    break;
                case 1:     // Mode A Interrogation.
                    filter = "MaskName Like '%Mode A Interrogation%'";
                    break;
                case 2:     // Mode C Interrogation.
                    filter = "MaskName Like '%Mode C interrogation%'";
                    break;
                case 3:     // Mode A All Call.
                    filter = "MaskName Like 'Mode A Only All Call'";
                    break;
                case 5:     // Mode C All Call.
                    filter = "MaskName Like 'Mode C Only All Call'";
                    break;
                case 4:     // Mode A/S All Call.
                    filter = "MaskName Like 'Mode A/S Only All Call'";
                    break;
                case 6:     // Mode C/S All Call.
                    filter = "MaskName Like 'Mode C/S All Call '";
                    break;
            }
            var Results = dataSetSDX.Tables[11].Select(filter);
            // Only the first matching mask is used. When nothing matches, null is returned and the
            // trapped mask id is left unchanged.
            if (Results.Length > 0)
            {
                uf = Results[0];

                // With sync set, the first column of the matched mask is recorded as the trapped
                // interrogation mask id.
                if (sync)
                    InterrogationMaskIdTrapped = (int)uf[0];
            }

            return uf;
        }

        // Set Comm-C data values.
        private void SetUFCommCData(byte type, ref string source)
        {
            // Types outside 31 to 38 leave the source unchanged.
            switch (type)
            {
                case 31:    // Comm-C long message 0.
                    // Bits 2-3 receive the message number as two digits. Bits 4-7 receive the
                    // long/short bit followed by three zeros, so they are "0000" for long and
                    // "1000" for short. For type 34 this gives "01" and "1000". The source needs
                    // at least 8 characters.
                    source = source.Remove(2, 2).Insert(2, Convert.ToString(0, 2).PadLeft(2, '0'));
                    source = source.Remove(4, 4).Insert(4, Convert.ToString(0, 2).PadRight(4, '0'));
                    break;
                case 32:    // Comm-C short message 0.
                    source = source.Remove(2, 2).Insert(2, Convert.ToString(0, 2).PadLeft(2, '0'));
                    source = source.Remove(4, 4).Insert(4, Convert.ToString(1, 2).PadRight(4, '0'));
                    break;
                case 33:    // Comm-C long message 1.
                    source = source.Remove(2, 2).Insert(2, Convert.ToString(1, 2).PadLeft(2, '0'));
                    source = source.Remove(4, 4).Insert(4, Convert.ToString(0, 2).PadRight(4, '0'));
                    break;
                case 34:    // Comm-C short message 1.
                    source = source.Remove(2, 2).Insert(2, Convert.ToString(1, 2).PadLeft(2, '0'));
                    source = source.Remove(4, 4).Insert(4, Convert.ToString(1, 2).PadRight(4, '0'));
                    break;
                case 35:    // Comm-C long message 2.
                    source = source.Remove(2, 2).Insert(2, Convert.ToString(2, 2).PadLeft(2, '0'));
                    source = source.Remove(4, 4).Insert(4, Convert.ToString(0, 2).PadRight(4, '0'));
                    break;
                case 36:    // Comm-C short message 2.
                    source = source.Remove(2, 2).Insert(2, Convert.ToString(2, 2).PadLeft(2, '0'));
                    source = source.Remove(4, 4).Insert(4, Convert.ToString(1, 2).PadRight(4, '0'));
                    break;
                case 37:    // Comm-C long message 3.
                    source = source.Remove(2, 2).Insert(2, Convert.ToString(3, 2).PadLeft(2, '0'));
                    source = source.Remove(4, 4).Insert(4, Convert.ToString(0, 2).PadRight(4, '0'));
                    break;
                case 38:    // Comm-C short message 3.
                    source = source.Remove(2, 2).Insert(2, Convert.ToString(3, 2).PadLeft(2, '0'));
                    source = source.Remove(4, 4).Insert(4, Convert.ToString(1, 2).PadRight(4, '0'));
                    break;
                default:
                    break;
            }
        }

        // Writes the uplink format into the first five bits; UF0, UF4, UF5, UF11, UF16, UF20 and UF21 are left unchanged.
        private void SetUFShortOrLong(byte type, ref string source)
        {
            switch (type)
            {
                case 8:      // UPLINK DATA FORMAT (UF) UF1.
                    // The uplink format number is written as five binary digits, for example 10
                    // becomes "01010". Types not listed leave the source unchanged.
                    source = source.Remove(0, 5).Insert(0, Convert.ToString(1, 2).PadLeft(5, '0'));
                    break;
                case 9:      // UPLINK DATA FORMAT (UF) UF2.
                    source = source.Remove(0, 5).Insert(0, Convert.ToString(2, 2).PadLeft(5, '0'));
                    break;
                case 10:     // UPLINK DATA FORMAT (UF) UF3.
                    source = source.Remove(0, 5).Insert(0, Convert.ToString(3, 2).PadLeft(5, '0'));
                    break;
                case 13:     // UPLINK DATA FORMAT (UF) UF6.
                    source = source.Remove(0, 5).Insert(0, Convert.ToString(6, 2).PadLeft(5, '0'));
                    break;
                case 14:     // UPLINK DATA FORMAT (UF) UF7.
                    source = source.Remove(0, 5).Insert(0, Convert.ToString(7, 2).PadLeft(5, '0'));
                    break;
                case 15:     // UPLINK DATA FORMAT (UF) UF8.
                    source = source.Remove(0, 5).Insert(0, Convert.ToString(8, 2).PadLeft(5, '0'));
                    break;
                case 16:     // UPLINK DATA FORMAT (UF) UF9.
                    source = source.Remove(0, 5).Insert(0, Convert.ToString(9, 2).PadLeft(5, '0'));
                    break;
                case 17:     // UPLINK DATA FORMAT (UF) UF10.
                    source = source.Remove(0, 5).Insert(0, Convert.ToString(10, 2).PadLeft(5, '0'));
                    break;
                case 19:     // UPLINK DATA FORMAT (UF) UF12.
                    source = source.Remove(0, 5).Insert(0, Convert.ToString(12, 2).PadLeft(5, '0'));
                    break;
                case 20:     // UPLINK DATA FORMAT (UF) UF13.
                    source = source.Remove(0, 5).Insert(0, Convert.ToString(13, 2).PadLeft(5, '0'));
                    break;
                case 21:     // UPLINK DATA FORMAT (UF) UF14.
                    source = source.Remove(0, 5).Insert(0, Convert.ToString(14, 2).PadLeft(5, '0'));
                    break;
                case 22:     // UPLINK DATA FORMAT (UF) UF15.
                    source = source.Remove(0, 5).Insert(0, Convert.ToString(15, 2).PadLeft(5, '0'));
                    break;
                case 24:     // UPLINK DATA FORMAT (UF) UF17.
                    source = source.Remove(0, 5).Insert(0, Convert.ToString(17, 2).PadLeft(5, '0'));
                    break;
                case 25:     // UPLINK DATA FORMAT (UF) UF18.
                    source = source.Remove(0, 5).Insert(0, Convert.ToString(18, 2).PadLeft(5, '0'));
                    break;
                case 26:     // UPLINK DATA FORMAT (UF) UF19.
                    source = source.Remove(0, 5).Insert(0, Convert.ToString(19, 2).PadLeft(5, '0'));
                    break;
                case 29:     // UPLINK DATA FORMAT (UF) UF22.
                    source = source.Remove(0, 5).Insert(0, Convert.ToString(22, 2).PadLeft(5, '0'));
                    break;
                case 30:     // UPLINK DATA FORMAT (UF) UF23.
                    source = source.Remove(0, 5).Insert(0, Convert.ToString(23, 2).PadLeft(5, '0'));
                    break;
            }
        }
        #endregion

    }
}
