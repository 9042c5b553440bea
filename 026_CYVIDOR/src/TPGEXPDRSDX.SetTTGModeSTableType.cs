/*
 * Changes the interrogation type of one entry in the interrogation setup held in dataSetSDX, and
 * the test mode combo decides which table is edited. For the basic double-interrogation table
 * (table 13) and the Mode S test table (table 17), it finds the entry's row and opens an edit. It
 * then rewrites the row's name, message and timing columns, either from the single defaults row in
 * table 1 or, for encoded formats, from a stored uplink format fetched by GetUFData and encoded
 * through the mytools helpers. After the edit is committed, the matching grid is refreshed and,
 * when ITable holds entries, the matching timing entry is updated through UpdateITable. Both table
 * branches keep the same order: read the keys, edit, commit, refresh the grid, update timing. In
 * the remaining test modes only the interrogation type combo is moved.
 */
using System;
using System.Data;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX
    {
        /// <summary>
        /// Set the TTGModeS table interrogation type
        /// </summary>
        /// <param name="rowindex">database table row index</param>
        /// <param name="mode">interrogation type</param>
        public void SetTTGModeSTableType(int rowindex, byte mode)
        {
            // Behaviour depends on the test mode combo, not on the table the caller has in mind;
            // each branch below edits a different table and the grid that belongs to it.
            switch (cboTestMode.SelectedIndex)
            {
                // Test mode 3, and a combo with no selection (index -1), match no case. The method
                // then returns without touching any table, grid or combo.
                case 0:
                case 4://MTL
                    // In the MTL mode and in mode 0 no table is changed; only the combo box is
                    // set, and the mode value is used directly as its index.
                    cboInterrType.SelectedIndex = mode;
                    // return and break have the same effect here, because nothing follows the
                    // outer switch.
                    return;
                // The basic table is keyed by its topbot column, so rowindex is a key value and
                // not a position in the table.
                case 1://Basic TTG
                    {
                        // Only the first matching row is edited. If no row has this index, nothing
                        // happens and the timing data is not touched.
                        DataRow[] tmp = dataSetSDX.Tables[13].Select("topbot = " + rowindex.ToString());
                        // Because rowindex is an int, the filter text is always a plain numeric
                        // comparison such as "topbot = 3".
                        if (tmp.Length > 0)
                        {
                            short defct;
                            // The row's column 12 value is used as the row index in the timing
                            // table. If it fails to parse, defct stays 0 and the lookup matches
                            // the entry with RowIndex 0.
                            short.TryParse(tmp[0][12].ToString(), out defct);
                            //Save Mode for Lookup Purposes
                            byte op = mytools.GetXPDRInterrogationType(tmp[0][0].ToString());
                            // column 0 and column 12 were read before the edit opened, so defct
                            // and op describe the entry as it was. Every write below stays pending
                            // on the row until EndEdit is called.
                            tmp[0].BeginEdit();
                            //Get the selected Interrogation type from the database
                            DataRow dr = GetUFData((mode == (byte)eXPDR1030.UF20_FORMAT) ? ((byte)eXPDR1030.UF21_FORMAT) : mode,
                                (bool)tmp[0][5]);
                            // GetUFData is called for every mode, even those with a fixed case,
                            // and UF20 is looked up as UF21. dr is read only by the air-to-ground
                            // case. The flag passed in is column 5 as it stood before this switch
                            // rewrites it.
                            switch (mode)
                            {
                                // The fixed types share one pattern: a name from
                                // InterrogationTypeName, "N/A" in the two message columns, a flag
                                // in column 5, then timing columns copied as strings from the
                                // defaults row. IGNORE_0 leaves columns 15, 19 and 25 unchanged.
                                case (byte)eXPDR.IGNORE_0:
                                    // The index into InterrogationTypeName runs from 0 for
                                    // IGNORE_0 to 11 for SIMP_FLIGHTID, one entry per case in this
                                    // switch. The air-to-ground name is index 6.
                                    tmp[0][0] = mytools.InterrogationTypeName[0];
                                    tmp[0][1] = "N/A";
                                    tmp[0][2] = "N/A";
                                    // This flag is the value passed to GetUFData on the next call
                                    // for this row. Clearing or setting it therefore changes which
                                    // stored format a later change of mode will look up.
                                    tmp[0][5] = false;
                                    // Every timing value comes from Rows[0] of table 1, so that
                                    // table must hold its defaults in its first row. An empty
                                    // table 1 throws here while the row is still in edit.
                                    tmp[0][13] = dataSetSDX.Tables[1].Rows[0][2].ToString();
                                    tmp[0][14] = dataSetSDX.Tables[1].Rows[0][3].ToString();
                                    tmp[0][16] = dataSetSDX.Tables[1].Rows[0][8].ToString();
                                    tmp[0][17] = dataSetSDX.Tables[1].Rows[0][9].ToString();
                                    tmp[0][18] = dataSetSDX.Tables[1].Rows[0][10].ToString();
                                    // In every case that fills timing, columns 20 to 24 and 26 to
                                    // 33 take the same default columns, 15 to 19 and 35 to 42.
                                    // Only columns 13 to 19 depend on the interrogation type.
                                    tmp[0][21] = dataSetSDX.Tables[1].Rows[0][16].ToString();
                                    tmp[0][22] = dataSetSDX.Tables[1].Rows[0][17].ToString();
                                    tmp[0][20] = dataSetSDX.Tables[1].Rows[0][15].ToString();
                                    tmp[0][23] = dataSetSDX.Tables[1].Rows[0][18].ToString();
                                    tmp[0][24] = dataSetSDX.Tables[1].Rows[0][19].ToString();
                                    tmp[0][30] = dataSetSDX.Tables[1].Rows[0][35].ToString();
                                    tmp[0][31] = dataSetSDX.Tables[1].Rows[0][36].ToString();
                                    tmp[0][32] = dataSetSDX.Tables[1].Rows[0][37].ToString();
                                    tmp[0][33] = dataSetSDX.Tables[1].Rows[0][38].ToString();
                                    tmp[0][26] = dataSetSDX.Tables[1].Rows[0][39].ToString();
                                    tmp[0][27] = dataSetSDX.Tables[1].Rows[0][40].ToString();
                                    tmp[0][28] = dataSetSDX.Tables[1].Rows[0][41].ToString();
                                    tmp[0][29] = dataSetSDX.Tables[1].Rows[0][42].ToString();
                                    break;
                                // This case matches IGNORE_0 except that columns 13, 14 and 16 to
                                // 18 come from default columns 25, 26 and 28 to 30 instead of 2, 3
                                // and 8 to 10.
                                case (byte)eXPDR.AIR_TO_AIR_1:
                                    tmp[0][0] = mytools.InterrogationTypeName[1];
                                    tmp[0][1] = "N/A";
                                    tmp[0][2] = "N/A";
                                    tmp[0][5] = false;
                                    tmp[0][13] = dataSetSDX.Tables[1].Rows[0][25].ToString();
                                    tmp[0][14] = dataSetSDX.Tables[1].Rows[0][26].ToString();
                                    tmp[0][16] = dataSetSDX.Tables[1].Rows[0][28].ToString();
                                    tmp[0][17] = dataSetSDX.Tables[1].Rows[0][29].ToString();
                                    tmp[0][18] = dataSetSDX.Tables[1].Rows[0][30].ToString();
                                    tmp[0][21] = dataSetSDX.Tables[1].Rows[0][16].ToString();
                                    tmp[0][22] = dataSetSDX.Tables[1].Rows[0][17].ToString();
                                    tmp[0][20] = dataSetSDX.Tables[1].Rows[0][15].ToString();
                                    tmp[0][23] = dataSetSDX.Tables[1].Rows[0][18].ToString();
                                    tmp[0][24] = dataSetSDX.Tables[1].Rows[0][19].ToString();
                                    tmp[0][30] = dataSetSDX.Tables[1].Rows[0][35].ToString();
                                    tmp[0][31] = dataSetSDX.Tables[1].Rows[0][36].ToString();
                                    tmp[0][32] = dataSetSDX.Tables[1].Rows[0][37].ToString();
                                    tmp[0][33] = dataSetSDX.Tables[1].Rows[0][38].ToString();
                                    tmp[0][26] = dataSetSDX.Tables[1].Rows[0][39].ToString();
                                    tmp[0][27] = dataSetSDX.Tables[1].Rows[0][40].ToString();
                                    tmp[0][28] = dataSetSDX.Tables[1].Rows[0][41].ToString();
                                    tmp[0][29] = dataSetSDX.Tables[1].Rows[0][42].ToString();
                                    break;
                                // This case also sets columns 15 and 19, which types 0 and 1 leave
                                // alone. Types 0, 2 and 4 draw columns 13 to 18 from default
                                // columns 2 to 4 and 8 to 10, while types 1, 3 and 5 use default
                                // columns 25 to 30.
                                case (byte)eXPDR.AIR_TO_AIR_2:
                                    tmp[0][0] = mytools.InterrogationTypeName[2];
                                    tmp[0][1] = "N/A";
                                    tmp[0][2] = "N/A";
                                    tmp[0][5] = false;
                                    tmp[0][13] = dataSetSDX.Tables[1].Rows[0][2].ToString();
                                    tmp[0][14] = dataSetSDX.Tables[1].Rows[0][3].ToString();
                                    tmp[0][15] = dataSetSDX.Tables[1].Rows[0][4].ToString();
                                    tmp[0][16] = dataSetSDX.Tables[1].Rows[0][8].ToString();
                                    tmp[0][17] = dataSetSDX.Tables[1].Rows[0][9].ToString();
                                    tmp[0][18] = dataSetSDX.Tables[1].Rows[0][10].ToString();
                                    tmp[0][19] = dataSetSDX.Tables[1].Rows[0][11].ToString();
                                    tmp[0][21] = dataSetSDX.Tables[1].Rows[0][16].ToString();
                                    tmp[0][22] = dataSetSDX.Tables[1].Rows[0][17].ToString();
                                    tmp[0][20] = dataSetSDX.Tables[1].Rows[0][15].ToString();
                                    tmp[0][23] = dataSetSDX.Tables[1].Rows[0][18].ToString();
                                    tmp[0][24] = dataSetSDX.Tables[1].Rows[0][19].ToString();
                                    tmp[0][30] = dataSetSDX.Tables[1].Rows[0][35].ToString();
                                    tmp[0][31] = dataSetSDX.Tables[1].Rows[0][36].ToString();
                                    tmp[0][32] = dataSetSDX.Tables[1].Rows[0][37].ToString();
                                    tmp[0][33] = dataSetSDX.Tables[1].Rows[0][38].ToString();
                                    tmp[0][26] = dataSetSDX.Tables[1].Rows[0][39].ToString();
                                    tmp[0][27] = dataSetSDX.Tables[1].Rows[0][40].ToString();
                                    tmp[0][28] = dataSetSDX.Tables[1].Rows[0][41].ToString();
                                    tmp[0][29] = dataSetSDX.Tables[1].Rows[0][42].ToString();
                                    break;
                                // This case has the same layout as AIR_TO_AIR_2 but reads default
                                // columns 25 to 31. For example, column 15 takes default column 27
                                // and column 19 takes default column 31.
                                case (byte)eXPDR.AIR_TO_AIR_3:
                                    tmp[0][0] = mytools.InterrogationTypeName[3];
                                    tmp[0][1] = "N/A";
                                    tmp[0][2] = "N/A";
                                    tmp[0][5] = false;
                                    tmp[0][13] = dataSetSDX.Tables[1].Rows[0][25].ToString();
                                    tmp[0][14] = dataSetSDX.Tables[1].Rows[0][26].ToString();
                                    tmp[0][15] = dataSetSDX.Tables[1].Rows[0][27].ToString();
                                    tmp[0][16] = dataSetSDX.Tables[1].Rows[0][28].ToString();
                                    tmp[0][17] = dataSetSDX.Tables[1].Rows[0][29].ToString();
                                    tmp[0][18] = dataSetSDX.Tables[1].Rows[0][30].ToString();
                                    tmp[0][19] = dataSetSDX.Tables[1].Rows[0][31].ToString();
                                    tmp[0][21] = dataSetSDX.Tables[1].Rows[0][16].ToString();
                                    tmp[0][22] = dataSetSDX.Tables[1].Rows[0][17].ToString();
                                    tmp[0][20] = dataSetSDX.Tables[1].Rows[0][15].ToString();
                                    tmp[0][23] = dataSetSDX.Tables[1].Rows[0][18].ToString();
                                    tmp[0][24] = dataSetSDX.Tables[1].Rows[0][19].ToString();
                                    tmp[0][30] = dataSetSDX.Tables[1].Rows[0][35].ToString();
                                    tmp[0][31] = dataSetSDX.Tables[1].Rows[0][36].ToString();
                                    tmp[0][32] = dataSetSDX.Tables[1].Rows[0][37].ToString();
                                    tmp[0][33] = dataSetSDX.Tables[1].Rows[0][38].ToString();
                                    tmp[0][26] = dataSetSDX.Tables[1].Rows[0][39].ToString();
                                    tmp[0][27] = dataSetSDX.Tables[1].Rows[0][40].ToString();
                                    tmp[0][28] = dataSetSDX.Tables[1].Rows[0][41].ToString();
                                    tmp[0][29] = dataSetSDX.Tables[1].Rows[0][42].ToString();
                                    break;
                                // This case matches AIR_TO_AIR_2 in every column except column 19,
                                // which comes from default column 33 instead of 11.
                                case (byte)eXPDR.AIR_TO_AIR_4:
                                    tmp[0][0] = mytools.InterrogationTypeName[4];
                                    tmp[0][1] = "N/A";
                                    tmp[0][2] = "N/A";
                                    tmp[0][5] = false;
                                    tmp[0][13] = dataSetSDX.Tables[1].Rows[0][2].ToString();
                                    tmp[0][14] = dataSetSDX.Tables[1].Rows[0][3].ToString();
                                    tmp[0][15] = dataSetSDX.Tables[1].Rows[0][4].ToString();
                                    tmp[0][16] = dataSetSDX.Tables[1].Rows[0][8].ToString();
                                    tmp[0][17] = dataSetSDX.Tables[1].Rows[0][9].ToString();
                                    tmp[0][18] = dataSetSDX.Tables[1].Rows[0][10].ToString();
                                    tmp[0][19] = dataSetSDX.Tables[1].Rows[0][33].ToString();
                                    tmp[0][21] = dataSetSDX.Tables[1].Rows[0][16].ToString();
                                    tmp[0][22] = dataSetSDX.Tables[1].Rows[0][17].ToString();
                                    tmp[0][20] = dataSetSDX.Tables[1].Rows[0][15].ToString();
                                    tmp[0][23] = dataSetSDX.Tables[1].Rows[0][18].ToString();
                                    tmp[0][24] = dataSetSDX.Tables[1].Rows[0][19].ToString();
                                    tmp[0][30] = dataSetSDX.Tables[1].Rows[0][35].ToString();
                                    tmp[0][31] = dataSetSDX.Tables[1].Rows[0][36].ToString();
                                    tmp[0][32] = dataSetSDX.Tables[1].Rows[0][37].ToString();
                                    tmp[0][33] = dataSetSDX.Tables[1].Rows[0][38].ToString();
                                    tmp[0][26] = dataSetSDX.Tables[1].Rows[0][39].ToString();
                                    tmp[0][27] = dataSetSDX.Tables[1].Rows[0][40].ToString();
                                    tmp[0][28] = dataSetSDX.Tables[1].Rows[0][41].ToString();
                                    tmp[0][29] = dataSetSDX.Tables[1].Rows[0][42].ToString();
                                    break;
                                // This case matches AIR_TO_AIR_3 in every column except column 19,
                                // which comes from default column 32 instead of 31.
                                case (byte)eXPDR.AIR_TO_AIR_5:
                                    tmp[0][0] = mytools.InterrogationTypeName[5];
                                    tmp[0][1] = "N/A";
                                    tmp[0][2] = "N/A";
                                    tmp[0][5] = false;
                                    tmp[0][13] = dataSetSDX.Tables[1].Rows[0][25].ToString();
                                    tmp[0][14] = dataSetSDX.Tables[1].Rows[0][26].ToString();
                                    tmp[0][15] = dataSetSDX.Tables[1].Rows[0][27].ToString();
                                    tmp[0][16] = dataSetSDX.Tables[1].Rows[0][28].ToString();
                                    tmp[0][17] = dataSetSDX.Tables[1].Rows[0][29].ToString();
                                    tmp[0][18] = dataSetSDX.Tables[1].Rows[0][30].ToString();
                                    tmp[0][19] = dataSetSDX.Tables[1].Rows[0][32].ToString();
                                    tmp[0][21] = dataSetSDX.Tables[1].Rows[0][16].ToString();
                                    // This value is assigned without ToString, unlike the matching
                                    // lines in the other cases, so the column receives the stored
                                    // object as it is.
                                    tmp[0][22] = dataSetSDX.Tables[1].Rows[0][17];
                                    tmp[0][20] = dataSetSDX.Tables[1].Rows[0][15].ToString();
                                    tmp[0][23] = dataSetSDX.Tables[1].Rows[0][18].ToString();
                                    tmp[0][24] = dataSetSDX.Tables[1].Rows[0][19].ToString();
                                    tmp[0][30] = dataSetSDX.Tables[1].Rows[0][35].ToString();
                                    tmp[0][31] = dataSetSDX.Tables[1].Rows[0][36].ToString();
                                    tmp[0][32] = dataSetSDX.Tables[1].Rows[0][37].ToString();
                                    tmp[0][33] = dataSetSDX.Tables[1].Rows[0][38].ToString();
                                    tmp[0][26] = dataSetSDX.Tables[1].Rows[0][39].ToString();
                                    tmp[0][27] = dataSetSDX.Tables[1].Rows[0][40].ToString();
                                    tmp[0][28] = dataSetSDX.Tables[1].Rows[0][41].ToString();
                                    tmp[0][29] = dataSetSDX.Tables[1].Rows[0][42].ToString();
                                    break;
                                case (byte)eXPDR.AIR_TO_GROUND_FORMAT:
                                    // If no stored format exists for this mode, the row is left
                                    // untouched apart from the PRF correction below; the name and
                                    // the message are not changed.
                                    if (dr != null)
                                    {
                                        // In this case only, column 1 takes dr[1] as stored, where
                                        // the fixed types write "N/A".
                                        tmp[0][0] = mytools.InterrogationTypeName[6];
                                        tmp[0][1] = dr[1];
                                        ushort[] errbuf = new ushort[14];
                                        uint enderr = 0;
                                        // fmat is the working string built from the stored text in
                                        // dr[3] and the length in dr[4]. A dr[4] that is not
                                        // numeric makes Convert.ToInt32 throw while the row is
                                        // still in edit.
                                        string fmat = mytools.GetBinFormat(dr[3].ToString(), Convert.ToInt32(dr[4].ToString()));

                                        // The Comm-C data and the short/long form are applied to
                                        // the binary string before encoding, so Encoding_ByMode
                                        // works on the finished field layout; reversing this order
                                        // would encode a different message.
                                        SetUFCommCData(mode, ref fmat);
                                        SetUFShortOrLong(mode, ref fmat);

                                        // The type comes from column 5 and the length from column
                                        // 4 of the stored format, with the address taken from
                                        // numAAInt. errbuf and enderr are filled by the call but
                                        // are not read afterwards.
                                        mytools.Encoding_ByMode(Convert.ToByte(dr[5].ToString()),
                                            Convert.ToByte(dr[4].ToString()),
                                            0, (uint)numAAInt.Value, ref fmat, ref errbuf, ref enderr);

                                        // The hex text stored in column 2 is the same text that
                                        // GetEnhancedInfo parses next, so those flags always
                                        // describe the message that was saved.
                                        tmp[0][2] = mytools.GetHexFormat(fmat);
                                        // These locals must be assigned before they are passed by
                                        // ref. If GetEnhancedInfo does not set them, the row
                                        // receives false, 0 and 0.
                                        bool en = false;
                                        byte ml = 0;
                                        byte lbnk = 0;

                                        mytools.GetEnhancedInfo(tmp[0][2].ToString(), ref en, ref ml, ref lbnk);

                                        // Columns 8 to 10 receive the flags as bool and byte
                                        // objects, not as text. Any conversion is left to the
                                        // column types.
                                        tmp[0][8] = en;
                                        tmp[0][9] = ml;
                                        tmp[0][10] = lbnk;
                                        // The address used for encoding is stored with the row so
                                        // that the saved message and its address agree.
                                        tmp[0][11] = (int)numAAInt.Value;

                                        // Air-to-ground rows take their defaults from a different
                                        // set of default columns (5 to 7, 12 to 14 and 46) than
                                        // the other interrogation types do.
                                        tmp[0][13] = dataSetSDX.Tables[1].Rows[0][5].ToString();
                                        tmp[0][14] = dataSetSDX.Tables[1].Rows[0][6].ToString();
                                        tmp[0][15] = dataSetSDX.Tables[1].Rows[0][7].ToString();
                                        tmp[0][16] = dataSetSDX.Tables[1].Rows[0][12].ToString();
                                        tmp[0][17] = dataSetSDX.Tables[1].Rows[0][13].ToString();
                                        tmp[0][18] = dataSetSDX.Tables[1].Rows[0][14].ToString();
                                        tmp[0][19] = dataSetSDX.Tables[1].Rows[0][46].ToString();
                                        tmp[0][21] = dataSetSDX.Tables[1].Rows[0][16].ToString();
                                        tmp[0][22] = dataSetSDX.Tables[1].Rows[0][17].ToString();
                                        tmp[0][20] = dataSetSDX.Tables[1].Rows[0][15].ToString();
                                        tmp[0][23] = dataSetSDX.Tables[1].Rows[0][18].ToString();
                                        tmp[0][24] = dataSetSDX.Tables[1].Rows[0][19].ToString();
                                        tmp[0][30] = dataSetSDX.Tables[1].Rows[0][35].ToString();
                                        tmp[0][31] = dataSetSDX.Tables[1].Rows[0][36].ToString();
                                        tmp[0][32] = dataSetSDX.Tables[1].Rows[0][37].ToString();
                                        tmp[0][33] = dataSetSDX.Tables[1].Rows[0][38].ToString();
                                        tmp[0][26] = dataSetSDX.Tables[1].Rows[0][39].ToString();
                                        tmp[0][27] = dataSetSDX.Tables[1].Rows[0][40].ToString();
                                        tmp[0][28] = dataSetSDX.Tables[1].Rows[0][41].ToString();
                                        tmp[0][29] = dataSetSDX.Tables[1].Rows[0][42].ToString();
                                    }
                                    // The break is outside the null check, so a mode with no
                                    // stored format still reaches the PRF correction, the grid
                                    // refresh and the timing update. The row's other content is
                                    // unchanged.
                                    break;
                                // From here on values are copied as stored objects rather than
                                // strings; column 15 is not set for this type.
                                case (byte)eXPDR.ALL_CALL_REPLY:
                                    // Column 5 is set to true here and in the ACAS and poll cases,
                                    // while the air-to-air, IGNORE and SIMP_FLIGHTID types clear
                                    // it.
                                    tmp[0][0] = mytools.InterrogationTypeName[7];
                                    tmp[0][1] = "N/A";
                                    tmp[0][2] = "N/A";
                                    tmp[0][5] = true;
                                    tmp[0][13] = dataSetSDX.Tables[1].Rows[0][2];
                                    tmp[0][14] = dataSetSDX.Tables[1].Rows[0][3];
                                    tmp[0][16] = dataSetSDX.Tables[1].Rows[0][8];
                                    tmp[0][17] = dataSetSDX.Tables[1].Rows[0][9];
                                    tmp[0][18] = dataSetSDX.Tables[1].Rows[0][10];
                                    tmp[0][21] = dataSetSDX.Tables[1].Rows[0][16];
                                    tmp[0][22] = dataSetSDX.Tables[1].Rows[0][17];
                                    tmp[0][20] = dataSetSDX.Tables[1].Rows[0][15];
                                    tmp[0][23] = dataSetSDX.Tables[1].Rows[0][18];
                                    tmp[0][24] = dataSetSDX.Tables[1].Rows[0][19];
                                    tmp[0][30] = dataSetSDX.Tables[1].Rows[0][35];
                                    tmp[0][31] = dataSetSDX.Tables[1].Rows[0][36];
                                    tmp[0][32] = dataSetSDX.Tables[1].Rows[0][37];
                                    tmp[0][33] = dataSetSDX.Tables[1].Rows[0][38];
                                    tmp[0][26] = dataSetSDX.Tables[1].Rows[0][39];
                                    tmp[0][27] = dataSetSDX.Tables[1].Rows[0][40];
                                    tmp[0][28] = dataSetSDX.Tables[1].Rows[0][41];
                                    tmp[0][29] = dataSetSDX.Tables[1].Rows[0][42];
                                    break;
                                // The ACAS and poll types change only the name, the message
                                // placeholders and the flag; every timing column keeps its
                                // previous value.
                                case (byte)eXPDR.ACAS_RESOLUTION_ADVISORY:
                                    // This case uses name index 8, and the next two cases use
                                    // indexes 9 and 10. None of the three reads table 1.
                                    tmp[0][0] = mytools.InterrogationTypeName[8];
                                    tmp[0][1] = "N/A";
                                    tmp[0][2] = "N/A";
                                    tmp[0][5] = true;
                                    break;
                                case (byte)eXPDR.ACAS_COORDINATION_INTERROGATION:
                                    tmp[0][0] = mytools.InterrogationTypeName[9];
                                    tmp[0][1] = "N/A";
                                    tmp[0][2] = "N/A";
                                    tmp[0][5] = true;
                                    break;
                                case (byte)eXPDR.M2_POLL:
                                    tmp[0][0] = mytools.InterrogationTypeName[10];
                                    tmp[0][1] = "N/A";
                                    tmp[0][2] = "N/A";
                                    tmp[0][5] = true;
                                    break;
                                // Columns 22, 23, 24 and 33 are not overwritten for this type, so
                                // they keep their previous values.
                                case (byte)eXPDR.SIMP_FLIGHTID:
                                    // Columns 15, 19, 20, 21 and 29 are also left as they were,
                                    // and column 5 is cleared.
                                    tmp[0][0] = mytools.InterrogationTypeName[11];
                                    tmp[0][1] = "N/A";
                                    tmp[0][2] = "N/A";
                                    tmp[0][5] = false;
                                    // As in ALL_CALL_REPLY, these values are copied as stored
                                    // objects and not as strings.
                                    tmp[0][13] = dataSetSDX.Tables[1].Rows[0][2];
                                    tmp[0][14] = dataSetSDX.Tables[1].Rows[0][3];
                                    tmp[0][16] = dataSetSDX.Tables[1].Rows[0][8];
                                    tmp[0][17] = dataSetSDX.Tables[1].Rows[0][9];
                                    tmp[0][18] = dataSetSDX.Tables[1].Rows[0][10];
                                    tmp[0][30] = dataSetSDX.Tables[1].Rows[0][35];
                                    tmp[0][31] = dataSetSDX.Tables[1].Rows[0][36];
                                    tmp[0][32] = dataSetSDX.Tables[1].Rows[0][37];
                                    tmp[0][26] = dataSetSDX.Tables[1].Rows[0][39];
                                    tmp[0][27] = dataSetSDX.Tables[1].Rows[0][40];
                                    tmp[0][28] = dataSetSDX.Tables[1].Rows[0][41];

                                    // Rows of the alternate-format table that belong to this entry
                                    // are deleted before CreateAlternateTable is called, so
                                    // switching to this type again does not leave duplicates
                                    // behind.
                                    DataRow[] m1extalt = dataSetSDX.Tables[18].Select("TopBot = " + rowindex);
                                    // The filter uses rowindex, the same key that found the row in
                                    // table 13, so every alternate row tied to this entry is
                                    // picked up.
                                    foreach (DataRow mdr in m1extalt)
                                    {
                                        // Delete only marks rows that were already accepted; rows
                                        // added since the last AcceptChanges are removed at once.
                                        // The loop walks the array returned by Select, not the
                                        // table's row collection, so deleting inside the loop does
                                        // not disturb the enumeration.
                                        mdr.Delete();
                                    }
                                    //Enter Data for Alternate Format
                                    CreateAlternateTable((short)rowindex);

                                    // CreateAlternateTable receives the same key narrowed to
                                    // short, and in the default unchecked context a value outside
                                    // the short range wraps. This happens inside the open edit on
                                    // the table 13 row.
                                    break;
                            }

                            // This runs for every mode, including ones the switch does not handle.
                            // A column 3 value that does not parse falls back to 100 before it is
                            // corrected for the new mode, and the result is narrowed to short.
                            tmp[0][3] =
                                (short)mytools.GetCorrectXPDRDBLPRF(mode,
                                double.TryParse(tmp[0][3].ToString(), out double tp) ? tp : 100d);
                            // The edit opened by BeginEdit is committed here, after the switch and
                            // the PRF correction, so the grid refresh below sees every field at
                            // once.
                            tmp[0].EndEdit();

                            //Populate the Double Interrogation Table
                            PopulateDBLInterrGrid();

                            //---Update the Timing structures in the MTLSupport DLL
                            if (ITable.Count > 0)
                            {
                                // The lookup uses the row number and interrogation type as they
                                // were before this edit (defct and op were read before BeginEdit),
                                // so the matching timing entry is found even though the row now
                                // holds the new mode.
                                UpdateITable(ITable.FindIndex(it => it.RowIndex == defct && it.Mode == op),
                                    (mode == (byte)eXPDR.SIMP_FLIGHTID || op == (byte)eXPDR.SIMP_FLIGHTID)
                                    ? TPGEUtilities.eXPDRSDXEditableFields.eMode
                                    : TPGEUtilities.eXPDRSDXEditableFields.eSpecAddrs,
                                    true, GetSingleDoubleInterrSchema(tmp[0]));
                            }
                        }
                    }
                    // In the basic table, the timing entry is matched on the old row number and
                    // the old type together. If no entry matches, FindIndex gives -1, and that
                    // value is passed to UpdateITable as it is. The eMode field is chosen whenever
                    // the entry moves into or out of SIMP_FLIGHTID; every other change uses
                    // eSpecAddrs.
                    break;

                // The Mode S test table has its own layout. Column 1 holds the message mode,
                // column 2 the type name and column 3 the message. The flag passed to GetUFData is
                // column 7, and timing starts at column 10.
                case 2://TTGModeS Test
                    {
                        // This table is matched on its Number column. Only the first match is
                        // edited, and when there is no match nothing happens.
                        DataRow[] tmp = dataSetSDX.Tables[17].Select("Number = " + rowindex.ToString());
                        if (tmp.Length > 0)
                        {
                            // The row number is one-based and the timing entries are zero-based,
                            // so one is subtracted. If parsing fails, index stays 0 and no
                            // subtraction is made.
                            short index;
                            // The value comes from column 0 of the matched row, not from rowindex.
                            // A Number of "1" gives index 0, so the first row and a row whose
                            // value does not parse both target timing entry 0.
                            if (short.TryParse(tmp[0][0].ToString(), out index))
                                index = (short)(index - 1);
                            tmp[0].BeginEdit();

                            //Get the selected Interrogation type from the database
                            DataRow dr = GetUFData((mode == (byte)eXPDR1030.UF20_FORMAT) ? ((byte)eXPDR1030.UF21_FORMAT) : mode,
                                (bool)tmp[0][7]);
                            // No case in this switch writes column 7, so the flag read for
                            // GetUFData is the same before and after the edit. dr is used only by
                            // the default branch.
                            switch (mode)
                            {
                                case (byte)eXPDR.IGNORE_0:
                                    // The fixed interrogation types use message mode 1; the
                                    // encoded formats in the default branch use message mode 0.
                                    tmp[0][1] = mytools.XPDR1030BMessageModes[1];
                                    // The name comes from SDXInterrogationTypeName, a separate
                                    // list from the one the basic table uses. Columns 12 and 17
                                    // are not written for this type.
                                    tmp[0][2] = mytools.SDXInterrogationTypeName[0];
                                    tmp[0][3] = "N/A";
                                    // The defaults row supplies the same source columns as the
                                    // matching case in the basic table, and only the target
                                    // columns differ. Basic columns 13 to 15 map to 10 to 12 here,
                                    // and basic columns 16 to 33 map to 14 to 31.
                                    tmp[0][10] = dataSetSDX.Tables[1].Rows[0][2].ToString();
                                    tmp[0][11] = dataSetSDX.Tables[1].Rows[0][3].ToString();
                                    tmp[0][14] = dataSetSDX.Tables[1].Rows[0][8].ToString();
                                    tmp[0][15] = dataSetSDX.Tables[1].Rows[0][9].ToString();
                                    tmp[0][16] = dataSetSDX.Tables[1].Rows[0][10].ToString();
                                    tmp[0][19] = dataSetSDX.Tables[1].Rows[0][16].ToString();
                                    tmp[0][20] = dataSetSDX.Tables[1].Rows[0][17].ToString();
                                    tmp[0][18] = dataSetSDX.Tables[1].Rows[0][15].ToString();
                                    tmp[0][21] = dataSetSDX.Tables[1].Rows[0][18].ToString();
                                    tmp[0][22] = dataSetSDX.Tables[1].Rows[0][19].ToString();
                                    tmp[0][28] = dataSetSDX.Tables[1].Rows[0][35].ToString();
                                    tmp[0][29] = dataSetSDX.Tables[1].Rows[0][36].ToString();
                                    tmp[0][30] = dataSetSDX.Tables[1].Rows[0][37].ToString();
                                    tmp[0][31] = dataSetSDX.Tables[1].Rows[0][38].ToString();
                                    tmp[0][24] = dataSetSDX.Tables[1].Rows[0][39].ToString();
                                    tmp[0][25] = dataSetSDX.Tables[1].Rows[0][40].ToString();
                                    tmp[0][26] = dataSetSDX.Tables[1].Rows[0][41].ToString();
                                    tmp[0][27] = dataSetSDX.Tables[1].Rows[0][42].ToString();
                                    break;
                                // The sources match AIR_TO_AIR_1 in the basic table: default
                                // columns 25, 26 and 28 to 30 fill columns 10, 11 and 14 to 16,
                                // while columns 12 and 17 are left alone.
                                case (byte)eXPDR.AIR_TO_AIR_1:
                                    tmp[0][1] = mytools.XPDR1030BMessageModes[1];
                                    tmp[0][2] = mytools.SDXInterrogationTypeName[1];
                                    tmp[0][3] = "N/A";
                                    tmp[0][10] = dataSetSDX.Tables[1].Rows[0][25].ToString();
                                    tmp[0][11] = dataSetSDX.Tables[1].Rows[0][26].ToString();
                                    tmp[0][14] = dataSetSDX.Tables[1].Rows[0][28].ToString();
                                    tmp[0][15] = dataSetSDX.Tables[1].Rows[0][29].ToString();
                                    tmp[0][16] = dataSetSDX.Tables[1].Rows[0][30].ToString();
                                    tmp[0][19] = dataSetSDX.Tables[1].Rows[0][16].ToString();
                                    tmp[0][20] = dataSetSDX.Tables[1].Rows[0][17].ToString();
                                    tmp[0][18] = dataSetSDX.Tables[1].Rows[0][15].ToString();
                                    tmp[0][21] = dataSetSDX.Tables[1].Rows[0][18].ToString();
                                    tmp[0][22] = dataSetSDX.Tables[1].Rows[0][19].ToString();
                                    tmp[0][28] = dataSetSDX.Tables[1].Rows[0][35].ToString();
                                    tmp[0][29] = dataSetSDX.Tables[1].Rows[0][36].ToString();
                                    tmp[0][30] = dataSetSDX.Tables[1].Rows[0][37].ToString();
                                    tmp[0][31] = dataSetSDX.Tables[1].Rows[0][38].ToString();
                                    tmp[0][24] = dataSetSDX.Tables[1].Rows[0][39].ToString();
                                    tmp[0][25] = dataSetSDX.Tables[1].Rows[0][40].ToString();
                                    tmp[0][26] = dataSetSDX.Tables[1].Rows[0][41].ToString();
                                    tmp[0][27] = dataSetSDX.Tables[1].Rows[0][42].ToString();
                                    break;
                                // This case also fills columns 12 and 17, from default columns 4
                                // and 11, as AIR_TO_AIR_2 does in the basic table.
                                case (byte)eXPDR.AIR_TO_AIR_2:
                                    tmp[0][1] = mytools.XPDR1030BMessageModes[1];
                                    tmp[0][2] = mytools.SDXInterrogationTypeName[2];
                                    tmp[0][3] = "N/A";
                                    tmp[0][10] = dataSetSDX.Tables[1].Rows[0][2].ToString();
                                    tmp[0][11] = dataSetSDX.Tables[1].Rows[0][3].ToString();
                                    tmp[0][12] = dataSetSDX.Tables[1].Rows[0][4].ToString();
                                    tmp[0][14] = dataSetSDX.Tables[1].Rows[0][8].ToString();
                                    tmp[0][15] = dataSetSDX.Tables[1].Rows[0][9].ToString();
                                    tmp[0][16] = dataSetSDX.Tables[1].Rows[0][10].ToString();
                                    tmp[0][17] = dataSetSDX.Tables[1].Rows[0][11].ToString();
                                    tmp[0][19] = dataSetSDX.Tables[1].Rows[0][16].ToString();
                                    tmp[0][20] = dataSetSDX.Tables[1].Rows[0][17].ToString();
                                    tmp[0][18] = dataSetSDX.Tables[1].Rows[0][15].ToString();
                                    tmp[0][21] = dataSetSDX.Tables[1].Rows[0][18].ToString();
                                    tmp[0][22] = dataSetSDX.Tables[1].Rows[0][19].ToString();
                                    tmp[0][28] = dataSetSDX.Tables[1].Rows[0][35].ToString();
                                    tmp[0][29] = dataSetSDX.Tables[1].Rows[0][36].ToString();
                                    tmp[0][30] = dataSetSDX.Tables[1].Rows[0][37].ToString();
                                    tmp[0][31] = dataSetSDX.Tables[1].Rows[0][38].ToString();
                                    tmp[0][24] = dataSetSDX.Tables[1].Rows[0][39].ToString();
                                    tmp[0][25] = dataSetSDX.Tables[1].Rows[0][40].ToString();
                                    tmp[0][26] = dataSetSDX.Tables[1].Rows[0][41].ToString();
                                    tmp[0][27] = dataSetSDX.Tables[1].Rows[0][42].ToString();
                                    break;
                                // This case has the same layout as AIR_TO_AIR_2 in this table but
                                // reads default columns 25 to 31. Column 17 takes default column
                                // 31.
                                case (byte)eXPDR.AIR_TO_AIR_3:
                                    tmp[0][1] = mytools.XPDR1030BMessageModes[1];
                                    tmp[0][2] = mytools.SDXInterrogationTypeName[3];
                                    tmp[0][3] = "N/A";
                                    tmp[0][10] = dataSetSDX.Tables[1].Rows[0][25].ToString();
                                    tmp[0][11] = dataSetSDX.Tables[1].Rows[0][26].ToString();
                                    tmp[0][12] = dataSetSDX.Tables[1].Rows[0][27].ToString();
                                    tmp[0][14] = dataSetSDX.Tables[1].Rows[0][28].ToString();
                                    tmp[0][15] = dataSetSDX.Tables[1].Rows[0][29].ToString();
                                    tmp[0][16] = dataSetSDX.Tables[1].Rows[0][30].ToString();
                                    tmp[0][17] = dataSetSDX.Tables[1].Rows[0][31].ToString();
                                    tmp[0][19] = dataSetSDX.Tables[1].Rows[0][16].ToString();
                                    tmp[0][20] = dataSetSDX.Tables[1].Rows[0][17].ToString();
                                    tmp[0][18] = dataSetSDX.Tables[1].Rows[0][15].ToString();
                                    tmp[0][21] = dataSetSDX.Tables[1].Rows[0][18].ToString();
                                    tmp[0][22] = dataSetSDX.Tables[1].Rows[0][19].ToString();
                                    tmp[0][28] = dataSetSDX.Tables[1].Rows[0][35].ToString();
                                    tmp[0][29] = dataSetSDX.Tables[1].Rows[0][36].ToString();
                                    tmp[0][30] = dataSetSDX.Tables[1].Rows[0][37].ToString();
                                    tmp[0][31] = dataSetSDX.Tables[1].Rows[0][38].ToString();
                                    tmp[0][24] = dataSetSDX.Tables[1].Rows[0][39].ToString();
                                    tmp[0][25] = dataSetSDX.Tables[1].Rows[0][40].ToString();
                                    tmp[0][26] = dataSetSDX.Tables[1].Rows[0][41].ToString();
                                    tmp[0][27] = dataSetSDX.Tables[1].Rows[0][42].ToString();
                                    break;
                                // This case matches AIR_TO_AIR_2 in this table except that column
                                // 17 takes default column 33.
                                case (byte)eXPDR.AIR_TO_AIR_4:
                                    tmp[0][1] = mytools.XPDR1030BMessageModes[1];
                                    tmp[0][2] = mytools.SDXInterrogationTypeName[4];
                                    tmp[0][3] = "N/A";
                                    tmp[0][10] = dataSetSDX.Tables[1].Rows[0][2].ToString();
                                    tmp[0][11] = dataSetSDX.Tables[1].Rows[0][3].ToString();
                                    tmp[0][12] = dataSetSDX.Tables[1].Rows[0][4].ToString();
                                    tmp[0][14] = dataSetSDX.Tables[1].Rows[0][8].ToString();
                                    tmp[0][15] = dataSetSDX.Tables[1].Rows[0][9].ToString();
                                    tmp[0][16] = dataSetSDX.Tables[1].Rows[0][10].ToString();
                                    tmp[0][17] = dataSetSDX.Tables[1].Rows[0][33].ToString();
                                    tmp[0][19] = dataSetSDX.Tables[1].Rows[0][16].ToString();
                                    tmp[0][20] = dataSetSDX.Tables[1].Rows[0][17].ToString();
                                    tmp[0][18] = dataSetSDX.Tables[1].Rows[0][15].ToString();
                                    tmp[0][21] = dataSetSDX.Tables[1].Rows[0][18].ToString();
                                    tmp[0][22] = dataSetSDX.Tables[1].Rows[0][19].ToString();
                                    tmp[0][28] = dataSetSDX.Tables[1].Rows[0][35].ToString();
                                    tmp[0][29] = dataSetSDX.Tables[1].Rows[0][36].ToString();
                                    tmp[0][30] = dataSetSDX.Tables[1].Rows[0][37].ToString();
                                    tmp[0][31] = dataSetSDX.Tables[1].Rows[0][38].ToString();
                                    tmp[0][24] = dataSetSDX.Tables[1].Rows[0][39].ToString();
                                    tmp[0][25] = dataSetSDX.Tables[1].Rows[0][40].ToString();
                                    tmp[0][26] = dataSetSDX.Tables[1].Rows[0][41].ToString();
                                    tmp[0][27] = dataSetSDX.Tables[1].Rows[0][42].ToString();
                                    break;
                                // This case matches AIR_TO_AIR_3 in this table except that column
                                // 17 takes default column 32.
                                case (byte)eXPDR.AIR_TO_AIR_5:
                                    tmp[0][1] = mytools.XPDR1030BMessageModes[1];
                                    tmp[0][2] = mytools.SDXInterrogationTypeName[5];
                                    tmp[0][3] = "N/A";
                                    tmp[0][10] = dataSetSDX.Tables[1].Rows[0][25].ToString();
                                    tmp[0][11] = dataSetSDX.Tables[1].Rows[0][26].ToString();
                                    tmp[0][12] = dataSetSDX.Tables[1].Rows[0][27].ToString();
                                    tmp[0][14] = dataSetSDX.Tables[1].Rows[0][28].ToString();
                                    tmp[0][15] = dataSetSDX.Tables[1].Rows[0][29].ToString();
                                    tmp[0][16] = dataSetSDX.Tables[1].Rows[0][30].ToString();
                                    tmp[0][17] = dataSetSDX.Tables[1].Rows[0][32].ToString();
                                    tmp[0][19] = dataSetSDX.Tables[1].Rows[0][16].ToString();
                                    // As in the basic table's AIR_TO_AIR_5 case, this value is
                                    // assigned without ToString, so column 20 receives the stored
                                    // object.
                                    tmp[0][20] = dataSetSDX.Tables[1].Rows[0][17];
                                    tmp[0][18] = dataSetSDX.Tables[1].Rows[0][15].ToString();
                                    tmp[0][21] = dataSetSDX.Tables[1].Rows[0][18].ToString();
                                    tmp[0][22] = dataSetSDX.Tables[1].Rows[0][19].ToString();
                                    tmp[0][28] = dataSetSDX.Tables[1].Rows[0][35].ToString();
                                    tmp[0][29] = dataSetSDX.Tables[1].Rows[0][36].ToString();
                                    tmp[0][30] = dataSetSDX.Tables[1].Rows[0][37].ToString();
                                    tmp[0][31] = dataSetSDX.Tables[1].Rows[0][38].ToString();
                                    tmp[0][24] = dataSetSDX.Tables[1].Rows[0][39].ToString();
                                    tmp[0][25] = dataSetSDX.Tables[1].Rows[0][40].ToString();
                                    tmp[0][26] = dataSetSDX.Tables[1].Rows[0][41].ToString();
                                    tmp[0][27] = dataSetSDX.Tables[1].Rows[0][42].ToString();
                                    break;
                                // In this table every mode that is not a fixed type goes through
                                // encoding, whereas the basic table only encodes air-to-ground.
                                // When dr is null the row is committed unchanged.
                                default:
                                    if (dr != null)
                                    {
                                        tmp[0][1] = mytools.XPDR1030BMessageModes[0];
                                        // Column 2 takes dr[1] in place of a name from
                                        // SDXInterrogationTypeName.
                                        tmp[0][2] = dr[1];
                                        ushort[] errbuf = new ushort[14];
                                        uint enderr = 0;

                                        // This builds fmat as in the air-to-ground case of the
                                        // basic table. A dr[4] that is not numeric throws while
                                        // the row is still in edit.
                                        string fmat = mytools.GetBinFormat(dr[3].ToString(), Convert.ToInt32(dr[4].ToString()));

                                        // The steps run in the same order as the air-to-ground
                                        // case: Comm-C data first, then the short or long form,
                                        // then encoding.
                                        SetUFCommCData(mode, ref fmat);
                                        SetUFShortOrLong(mode, ref fmat);

                                        // The arguments match the basic table's call: the type
                                        // from dr[5], the length from dr[4], zero, and the
                                        // interrogation address from numAAInt.
                                        mytools.Encoding_ByMode(Convert.ToByte(dr[5].ToString()),
                                            Convert.ToByte(dr[4].ToString()),
                                            0, (uint)numAAInt.Value, ref fmat, ref errbuf, ref enderr);

                                        // In this table column 3 holds the hex message and columns
                                        // 37 to 39 hold the enhanced flags; this layout differs
                                        // from the basic table.
                                        tmp[0][3] = mytools.GetHexFormat(fmat);
                                        // These start as false, 0 and 0 because ref arguments need
                                        // a value, and they are the row's values if
                                        // GetEnhancedInfo leaves them unchanged.
                                        bool en = false;
                                        byte ml = 0;
                                        byte lbnk = 0;

                                        // The text parsed here is the hex message just written to
                                        // column 3, so the flags describe the saved message.
                                        mytools.GetEnhancedInfo(tmp[0][3].ToString(), ref en, ref ml, ref lbnk);

                                        tmp[0][37] = en;
                                        tmp[0][38] = ml;
                                        tmp[0][39] = lbnk;

                                        // Both the original address and the interrogation address
                                        // are stored with the row, but only numAAInt is used for
                                        // encoding.
                                        tmp[0][4] = (int)numAAOrig.Value;
                                        tmp[0][5] = (int)numAAInt.Value;

                                        // Encoded formats in this table take defaults from columns
                                        // 5 to 7, 12 to 14 and 46, like air-to-ground in the basic
                                        // table. They land in columns 10 to 12 and 14 to 17.
                                        tmp[0][10] = dataSetSDX.Tables[1].Rows[0][5].ToString();
                                        tmp[0][11] = dataSetSDX.Tables[1].Rows[0][6].ToString();
                                        tmp[0][12] = dataSetSDX.Tables[1].Rows[0][7].ToString();
                                        tmp[0][14] = dataSetSDX.Tables[1].Rows[0][12].ToString();
                                        tmp[0][15] = dataSetSDX.Tables[1].Rows[0][13].ToString();
                                        tmp[0][16] = dataSetSDX.Tables[1].Rows[0][14].ToString();
                                        tmp[0][17] = dataSetSDX.Tables[1].Rows[0][46].ToString();
                                        tmp[0][19] = dataSetSDX.Tables[1].Rows[0][16].ToString();
                                        tmp[0][20] = dataSetSDX.Tables[1].Rows[0][17].ToString();
                                        tmp[0][18] = dataSetSDX.Tables[1].Rows[0][15].ToString();
                                        tmp[0][21] = dataSetSDX.Tables[1].Rows[0][18].ToString();
                                        tmp[0][22] = dataSetSDX.Tables[1].Rows[0][19].ToString();
                                        tmp[0][28] = dataSetSDX.Tables[1].Rows[0][35].ToString();
                                        tmp[0][29] = dataSetSDX.Tables[1].Rows[0][36].ToString();
                                        tmp[0][30] = dataSetSDX.Tables[1].Rows[0][37].ToString();
                                        tmp[0][31] = dataSetSDX.Tables[1].Rows[0][38].ToString();
                                        tmp[0][24] = dataSetSDX.Tables[1].Rows[0][39].ToString();
                                        tmp[0][25] = dataSetSDX.Tables[1].Rows[0][40].ToString();
                                        tmp[0][26] = dataSetSDX.Tables[1].Rows[0][41].ToString();
                                        tmp[0][27] = dataSetSDX.Tables[1].Rows[0][42].ToString();
                                    }
                                    // The break is outside the null check, so a mode with no
                                    // stored format still commits the unchanged row, refreshes the
                                    // grid and updates timing.
                                    break;
                            }
                            // No PRF correction is made here. The edit is committed straight after
                            // the switch.
                            tmp[0].EndEdit();

                            //Populate the Interrogation Table Grid
                            PopulateInterrTableGrid();

                            //---Update the Timing structures in the MTLSupport DLL
                            if (ITable.Count > 0)
                                UpdateITable(ITable.FindIndex(it => it.RowIndex == index),
                                    TPGEUtilities.eXPDRSDXEditableFields.eSpecAddrs,
                                    true, GetSingleITableSchema(tmp[0]));
                        }
                    }
                    // In this table the timing entry is matched on the zero-based row number alone
                    // and is always updated with the eSpecAddrs field, using a schema that
                    // GetSingleITableSchema builds from the committed row. If no entry matches,
                    // FindIndex gives -1, which is passed on unchanged.
                    break;
            }
        }
    }
}
