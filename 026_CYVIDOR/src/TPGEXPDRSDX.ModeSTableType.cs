/*
 * Applies a chosen Mode S table type to one entry of the SDX configuration and refreshes what
 * depends on it. SetModeSTableType first clears the trapped-reply fields. It then picks a target
 * DataTable from msmode and ModeSTableEntry, finds the entry's row and rewrites its columns inside
 * a BeginEdit/EndEdit pair. Predefined types copy pulse and timing values from row 0 of Tables[1].
 * Any other type is user-defined: it encodes a message from the row GetUFData returns and stores
 * it as hex. After the row is committed, the matching grid is repopulated and the row is pushed
 * into ITable through UpdateITable.
 */
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
/// <summary>
/// The type byte is compared against eXPDR1030SDXModeSType values. Six values have explicit cases,
/// and anything else takes the user-defined path. The first branch works on Tables[17] keyed by the
/// "Number" column. The second works on Tables[13] keyed by "topbot" and is used only for entries 1
/// and 2.
/// </summary>
public void SetModeSTableType(byte type)
{
    // These four trapped-reply fields are reset before any branch runs, to 255 and -1 where
    // numeric. They are cleared even when no row matches or ModeSTableEntry is out of range for
    // both branches.
    ReplyFrameTrapped = string.Empty;
    ReplyDFTrapped = 255;
    ReplyAATrapped = string.Empty;
    InterrogationMaskIdTrapped = -1;

    // Only the STABLE and INTERROG15 modes use the Tables[17] path. Every other mode falls to the
    // ModeSTableEntry < 3 branch, and for an entry of 3 or more it does nothing beyond the resets
    // above.
    if (this.msmode == (TPGEUtilities.eSDXModeSModes.STABLE) | this.msmode == (TPGEUtilities.eSDXModeSModes.INTERROG15))
    {
        Int16 tmpTableNum = 0;
        // DataTable.Select returns an empty array when no row has this Number. In that case the
        // whole block is skipped, so ModeSTableType, ModeSTableStyle, the grid and ITable are left
        // unchanged.
        DataRow[] tmpRow = dataSetSDX.Tables[17].Select("Number = " + ModeSTableEntry);
        if (tmpRow.Length > 0)
        {
            // ModeSTableType and the DEFAULT style are set only once a matching row exists. In the
            // user-defined case, GetModeSTableStyle may later change the style.
            this.ModeSTableType = type;
            this.ModeSTableStyle = TPGEUtilities.eSDXModeSTableStyle.DEFAULT;

            // Column 0 is parsed and reduced by one to give the value matched against ITable
            // RowIndex. For example, a Number of "5" gives 4. A value that fails to parse gives 0
            // rather than -1.
            tmpTableNum = (Int16.TryParse(tmpRow[0][0].ToString(), out tmpTableNum)) ? (Int16)(tmpTableNum - 1) : (Int16)0;

            // BeginEdit holds all the column writes below as proposed values until EndEdit. The
            // row therefore changes as one edit instead of raising a change per column.
            tmpRow[0].BeginEdit();

            // GetUFData receives column 7 of the row as a bool, read before the switch. The cast
            // throws if that column holds DBNull or a non-bool value. Its result is used only by
            // the default case.
            DataRow tmpUFRow = this.GetUFData(type, (bool)tmpRow[0][7]);

            // Each case sets the name columns 1 to 3 and then copies Tables[1] row 0 into columns
            // 10 to 31. Columns 18 to 22 always come from source columns 15 to 19. Columns 24 to
            // 31 always come from source columns 39 to 42 and 35 to 38. Only columns 10 to 12 and
            // 14 to 17 differ per type.
            switch (type)
            {
                // For UF16_REQUEST, columns 10, 11 and 14 to 16 take source columns 2, 3 and 8 to
                // 10. Columns 12 and 17 are not written and keep whatever the row held before.
                case (byte)TPGEUtilities.eXPDR1030SDXModeSType.UF16_REQUEST:
                    tmpRow[0][1] = mytools.XPDR1030BMessageModes[(int)TPGEUtilities.eXPDR1030BSDXMessageMode.SSTABLE];
                    tmpRow[0][2] = mytools.SDXInterrogationTypeName[(int)TPGEUtilities.eXPDRSDXInterrogationType.UF16_REQUEST];
                    // Predefined types show "N/A" in column 3. Only the user-defined path writes
                    // an encoded hex message there.
                    tmpRow[0][3] = "N/A";
                    tmpRow[0][10] = (dataSetSDX.Tables[1].Rows[0][2]).ToString();
                    tmpRow[0][11] = (dataSetSDX.Tables[1].Rows[0][3]).ToString();
                    tmpRow[0][14] = (dataSetSDX.Tables[1].Rows[0][8]).ToString();
                    tmpRow[0][15] = (dataSetSDX.Tables[1].Rows[0][9]).ToString();
                    tmpRow[0][16] = (dataSetSDX.Tables[1].Rows[0][10]).ToString();
                    tmpRow[0][19] = (dataSetSDX.Tables[1].Rows[0][16]).ToString();
                    tmpRow[0][20] = (dataSetSDX.Tables[1].Rows[0][17]).ToString();
                    tmpRow[0][18] = (dataSetSDX.Tables[1].Rows[0][15]).ToString();
                    tmpRow[0][21] = (dataSetSDX.Tables[1].Rows[0][18]).ToString();
                    tmpRow[0][22] = (dataSetSDX.Tables[1].Rows[0][19]).ToString();
                    tmpRow[0][28] = (dataSetSDX.Tables[1].Rows[0][35]).ToString();
                    tmpRow[0][29] = (dataSetSDX.Tables[1].Rows[0][36]).ToString();
                    tmpRow[0][30] = (dataSetSDX.Tables[1].Rows[0][37]).ToString();
                    tmpRow[0][31] = (dataSetSDX.Tables[1].Rows[0][38]).ToString();
                    tmpRow[0][24] = (dataSetSDX.Tables[1].Rows[0][39]).ToString();
                    tmpRow[0][25] = (dataSetSDX.Tables[1].Rows[0][40]).ToString();
                    tmpRow[0][26] = (dataSetSDX.Tables[1].Rows[0][41]).ToString();
                    tmpRow[0][27] = (dataSetSDX.Tables[1].Rows[0][42]).ToString();
                    break;
                // For UF21_REPLY, columns 10, 11 and 14 to 16 take source columns 25, 26 and 28 to
                // 30. As with UF16, columns 12 and 17 keep their previous values.
                case (byte)TPGEUtilities.eXPDR1030SDXModeSType.UF21_REPLY:
                    tmpRow[0][1] = mytools.XPDR1030BMessageModes[(int)TPGEUtilities.eXPDR1030BSDXMessageMode.SSTABLE];
                    tmpRow[0][2] = mytools.SDXInterrogationTypeName[(int)TPGEUtilities.eXPDRSDXInterrogationType.UF21_REPLY];
                    tmpRow[0][3] = "N/A";
                    tmpRow[0][10] = (dataSetSDX.Tables[1].Rows[0][25]).ToString();
                    tmpRow[0][11] = (dataSetSDX.Tables[1].Rows[0][26]).ToString();
                    tmpRow[0][14] = (dataSetSDX.Tables[1].Rows[0][28]).ToString();
                    tmpRow[0][15] = (dataSetSDX.Tables[1].Rows[0][29]).ToString();
                    tmpRow[0][16] = (dataSetSDX.Tables[1].Rows[0][30]).ToString();
                    tmpRow[0][19] = (dataSetSDX.Tables[1].Rows[0][16]).ToString();
                    tmpRow[0][20] = (dataSetSDX.Tables[1].Rows[0][17]).ToString();
                    tmpRow[0][18] = (dataSetSDX.Tables[1].Rows[0][15]).ToString();
                    tmpRow[0][21] = (dataSetSDX.Tables[1].Rows[0][18]).ToString();
                    tmpRow[0][22] = (dataSetSDX.Tables[1].Rows[0][19]).ToString();
                    tmpRow[0][28] = (dataSetSDX.Tables[1].Rows[0][35]).ToString();
                    tmpRow[0][29] = (dataSetSDX.Tables[1].Rows[0][36]).ToString();
                    tmpRow[0][30] = (dataSetSDX.Tables[1].Rows[0][37]).ToString();
                    tmpRow[0][31] = (dataSetSDX.Tables[1].Rows[0][38]).ToString();
                    tmpRow[0][24] = (dataSetSDX.Tables[1].Rows[0][39]).ToString();
                    tmpRow[0][25] = (dataSetSDX.Tables[1].Rows[0][40]).ToString();
                    tmpRow[0][26] = (dataSetSDX.Tables[1].Rows[0][41]).ToString();
                    tmpRow[0][27] = (dataSetSDX.Tables[1].Rows[0][42]).ToString();
                    break;
                // UF24_REQUEST uses the same source columns as UF16_REQUEST and also fills column
                // 12 from source 4 and column 17 from source 11.
                case (byte)TPGEUtilities.eXPDR1030SDXModeSType.UF24_REQUEST:
                    tmpRow[0][1] = mytools.XPDR1030BMessageModes[(int)TPGEUtilities.eXPDR1030BSDXMessageMode.SSTABLE];
                    tmpRow[0][2] = mytools.SDXInterrogationTypeName[(int)TPGEUtilities.eXPDRSDXInterrogationType.UF24_REQUEST];
                    tmpRow[0][3] = "N/A";
                    tmpRow[0][10] = (dataSetSDX.Tables[1].Rows[0][2]).ToString();
                    tmpRow[0][11] = (dataSetSDX.Tables[1].Rows[0][3]).ToString();
                    tmpRow[0][12] = (dataSetSDX.Tables[1].Rows[0][4]).ToString();
                    tmpRow[0][14] = (dataSetSDX.Tables[1].Rows[0][8]).ToString();
                    tmpRow[0][15] = (dataSetSDX.Tables[1].Rows[0][9]).ToString();
                    tmpRow[0][16] = (dataSetSDX.Tables[1].Rows[0][10]).ToString();
                    tmpRow[0][17] = (dataSetSDX.Tables[1].Rows[0][11]).ToString();
                    tmpRow[0][19] = (dataSetSDX.Tables[1].Rows[0][16]).ToString();
                    tmpRow[0][20] = (dataSetSDX.Tables[1].Rows[0][17]).ToString();
                    tmpRow[0][18] = (dataSetSDX.Tables[1].Rows[0][15]).ToString();
                    tmpRow[0][21] = (dataSetSDX.Tables[1].Rows[0][18]).ToString();
                    tmpRow[0][22] = (dataSetSDX.Tables[1].Rows[0][19]).ToString();
                    tmpRow[0][28] = (dataSetSDX.Tables[1].Rows[0][35]).ToString();
                    tmpRow[0][29] = (dataSetSDX.Tables[1].Rows[0][36]).ToString();
                    tmpRow[0][30] = (dataSetSDX.Tables[1].Rows[0][37]).ToString();
                    tmpRow[0][31] = (dataSetSDX.Tables[1].Rows[0][38]).ToString();
                    tmpRow[0][24] = (dataSetSDX.Tables[1].Rows[0][39]).ToString();
                    tmpRow[0][25] = (dataSetSDX.Tables[1].Rows[0][40]).ToString();
                    tmpRow[0][26] = (dataSetSDX.Tables[1].Rows[0][41]).ToString();
                    tmpRow[0][27] = (dataSetSDX.Tables[1].Rows[0][42]).ToString();
                    break;
                // UF20_REPLY uses the reply source block 25 to 31. Column 12 comes from 27 and
                // column 17 from 31. Its name is looked up at index 3 of SDXInterrogationTypeName.
                case (byte)TPGEUtilities.eXPDR1030SDXModeSType.UF20_REPLY:
                    tmpRow[0][1] = mytools.XPDR1030BMessageModes[(int)TPGEUtilities.eXPDR1030BSDXMessageMode.SSTABLE];
                    tmpRow[0][2] = mytools.SDXInterrogationTypeName[3];
                    tmpRow[0][3] = "N/A";
                    tmpRow[0][10] = (dataSetSDX.Tables[1].Rows[0][25]).ToString();
                    tmpRow[0][11] = (dataSetSDX.Tables[1].Rows[0][26]).ToString();
                    tmpRow[0][12] = (dataSetSDX.Tables[1].Rows[0][27]).ToString();
                    tmpRow[0][14] = (dataSetSDX.Tables[1].Rows[0][28]).ToString();
                    tmpRow[0][15] = (dataSetSDX.Tables[1].Rows[0][29]).ToString();
                    tmpRow[0][16] = (dataSetSDX.Tables[1].Rows[0][30]).ToString();
                    tmpRow[0][17] = (dataSetSDX.Tables[1].Rows[0][31]).ToString();
                    tmpRow[0][19] = (dataSetSDX.Tables[1].Rows[0][16]).ToString();
                    tmpRow[0][20] = (dataSetSDX.Tables[1].Rows[0][17]).ToString();
                    tmpRow[0][18] = (dataSetSDX.Tables[1].Rows[0][15]).ToString();
                    tmpRow[0][21] = (dataSetSDX.Tables[1].Rows[0][18]).ToString();
                    tmpRow[0][22] = (dataSetSDX.Tables[1].Rows[0][19]).ToString();
                    tmpRow[0][28] = (dataSetSDX.Tables[1].Rows[0][35]).ToString();
                    tmpRow[0][29] = (dataSetSDX.Tables[1].Rows[0][36]).ToString();
                    tmpRow[0][30] = (dataSetSDX.Tables[1].Rows[0][37]).ToString();
                    tmpRow[0][31] = (dataSetSDX.Tables[1].Rows[0][38]).ToString();
                    tmpRow[0][24] = (dataSetSDX.Tables[1].Rows[0][39]).ToString();
                    tmpRow[0][25] = (dataSetSDX.Tables[1].Rows[0][40]).ToString();
                    tmpRow[0][26] = (dataSetSDX.Tables[1].Rows[0][41]).ToString();
                    tmpRow[0][27] = (dataSetSDX.Tables[1].Rows[0][42]).ToString();
                    break;
                // UF18_REQUEST matches UF24_REQUEST except that column 17 comes from source column
                // 33 instead of 11.
                case (byte)TPGEUtilities.eXPDR1030SDXModeSType.UF18_REQUEST:
                    tmpRow[0][1] = mytools.XPDR1030BMessageModes[(int)TPGEUtilities.eXPDR1030BSDXMessageMode.SSTABLE];
                    tmpRow[0][2] = mytools.SDXInterrogationTypeName[(int)TPGEUtilities.eXPDRSDXInterrogationType.UF18_REQUEST];
                    tmpRow[0][3] = "N/A";
                    tmpRow[0][10] = (dataSetSDX.Tables[1].Rows[0][2]).ToString();
                    tmpRow[0][11] = (dataSetSDX.Tables[1].Rows[0][3]).ToString();
                    tmpRow[0][12] = (dataSetSDX.Tables[1].Rows[0][4]).ToString();
                    tmpRow[0][14] = (dataSetSDX.Tables[1].Rows[0][8]).ToString();
                    tmpRow[0][15] = (dataSetSDX.Tables[1].Rows[0][9]).ToString();
                    tmpRow[0][16] = (dataSetSDX.Tables[1].Rows[0][10]).ToString();
                    tmpRow[0][17] = (dataSetSDX.Tables[1].Rows[0][33]).ToString();
                    tmpRow[0][19] = (dataSetSDX.Tables[1].Rows[0][16]).ToString();
                    tmpRow[0][20] = (dataSetSDX.Tables[1].Rows[0][17]).ToString();
                    tmpRow[0][18] = (dataSetSDX.Tables[1].Rows[0][15]).ToString();
                    tmpRow[0][21] = (dataSetSDX.Tables[1].Rows[0][18]).ToString();
                    tmpRow[0][22] = (dataSetSDX.Tables[1].Rows[0][19]).ToString();
                    tmpRow[0][28] = (dataSetSDX.Tables[1].Rows[0][35]).ToString();
                    tmpRow[0][29] = (dataSetSDX.Tables[1].Rows[0][36]).ToString();
                    tmpRow[0][30] = (dataSetSDX.Tables[1].Rows[0][37]).ToString();
                    tmpRow[0][31] = (dataSetSDX.Tables[1].Rows[0][38]).ToString();
                    tmpRow[0][24] = (dataSetSDX.Tables[1].Rows[0][39]).ToString();
                    tmpRow[0][25] = (dataSetSDX.Tables[1].Rows[0][40]).ToString();
                    tmpRow[0][26] = (dataSetSDX.Tables[1].Rows[0][41]).ToString();
                    tmpRow[0][27] = (dataSetSDX.Tables[1].Rows[0][42]).ToString();
                    break;
                // UF24_REPLY matches UF20_REPLY except that column 17 comes from source column 32
                // instead of 31.
                case (byte)TPGEUtilities.eXPDR1030SDXModeSType.UF24_REPLY:
                    tmpRow[0][1] = mytools.XPDR1030BMessageModes[(int)TPGEUtilities.eXPDR1030BSDXMessageMode.SSTABLE];
                    tmpRow[0][2] = mytools.SDXInterrogationTypeName[(int)TPGEUtilities.eXPDRSDXInterrogationType.UF24_REPLY];
                    tmpRow[0][3] = "N/A";
                    tmpRow[0][10] = (dataSetSDX.Tables[1].Rows[0][25]).ToString();
                    tmpRow[0][11] = (dataSetSDX.Tables[1].Rows[0][26]).ToString();
                    tmpRow[0][12] = (dataSetSDX.Tables[1].Rows[0][27]).ToString();
                    tmpRow[0][14] = (dataSetSDX.Tables[1].Rows[0][28]).ToString();
                    tmpRow[0][15] = (dataSetSDX.Tables[1].Rows[0][29]).ToString();
                    tmpRow[0][16] = (dataSetSDX.Tables[1].Rows[0][30]).ToString();
                    tmpRow[0][17] = (dataSetSDX.Tables[1].Rows[0][32]).ToString();
                    tmpRow[0][19] = (dataSetSDX.Tables[1].Rows[0][16]).ToString();
                    tmpRow[0][20] = (dataSetSDX.Tables[1].Rows[0][17]);
                    tmpRow[0][18] = (dataSetSDX.Tables[1].Rows[0][15]).ToString();
                    tmpRow[0][21] = (dataSetSDX.Tables[1].Rows[0][18]).ToString();
                    tmpRow[0][22] = (dataSetSDX.Tables[1].Rows[0][19]).ToString();
                    tmpRow[0][28] = (dataSetSDX.Tables[1].Rows[0][35]).ToString();
                    tmpRow[0][29] = (dataSetSDX.Tables[1].Rows[0][36]).ToString();
                    tmpRow[0][30] = (dataSetSDX.Tables[1].Rows[0][37]).ToString();
                    tmpRow[0][31] = (dataSetSDX.Tables[1].Rows[0][38]).ToString();
                    tmpRow[0][24] = (dataSetSDX.Tables[1].Rows[0][39]).ToString();
                    tmpRow[0][25] = (dataSetSDX.Tables[1].Rows[0][40]).ToString();
                    tmpRow[0][26] = (dataSetSDX.Tables[1].Rows[0][41]).ToString();
                    tmpRow[0][27] = (dataSetSDX.Tables[1].Rows[0][42]).ToString();
                    break;

                // Any type byte without an explicit case is handled here as a user-defined message
                // built from the row GetUFData returned.
                default:
                    // When GetUFData returns null, no column is written. The row still goes
                    // through EndEdit, the grid refresh and the ITable update with its previous
                    // contents, and ModeSTableType already holds the new type.
                    if (tmpUFRow != null)
                    {
                        tmpRow[0][1] = this.mytools.XPDR1030BMessageModes[(int)TPGEUtilities.eXPDR1030BSDXMessageMode.USER_DEFINED];
                        tmpRow[0][2] = tmpUFRow[1];

                        ushort[] codeA = new ushort[14];
                        uint tmpPulsePos = 0;
                        // tmpUFRow column 3 is converted to a binary string whose width comes from
                        // column 4. Column 4 must parse as an Int32 here, or Convert throws.
                        string modeSdata = this.mytools.GetBinFormat(tmpUFRow[3].ToString(), Convert.ToInt32(tmpUFRow[4].ToString()));
                        // The two ref calls may rewrite modeSdata in place. They run before
                        // Encoding_ByMode so that the encoded message includes their changes.
                        this.SetUFCommCData(type, ref modeSdata);
                        this.SetUFShortOrLong(type, ref modeSdata);

                        // Encoding_ByMode takes column 5 and column 4 of tmpUFRow as bytes, so
                        // both must parse as whole numbers from 0 to 255. It also takes the
                        // numAAInt value and updates modeSdata, codeA and tmpPulsePos by
                        // reference. codeA is sized to 14 entries for this call.
                        mytools.Encoding_ByMode(Convert.ToByte(tmpUFRow[5].ToString()), Convert.ToByte(tmpUFRow[4].ToString()), 0, (UInt32)numAAInt.Value, ref modeSdata, ref codeA, ref tmpPulsePos);
                        // The encoded message is stored as hex in column 3. The next two calls
                        // read it back from the column rather than from modeSdata.
                        tmpRow[0][3] = mytools.GetHexFormat(modeSdata);

                        // The bit count is the hex length halved and times eight. For example, 14
                        // hex characters give 7 × 8 = 56 bits. An odd length drops the last
                        // nibble, so 15 characters also give 56.
                        GetModeSTableStyle(tmpRow[0][3].ToString(), ((tmpRow[0][3].ToString().Length / 2) * 8));

                        bool hexIsExtended = false;
                        byte hexOperation = 0;
                        byte hexPhaseDiffMode = 0;

                        // GetEnhancedInfo fills the three locals from the hex string. They start
                        // at false, 0 and 0, so those values are stored if the call leaves them
                        // untouched.
                        mytools.GetEnhancedInfo(tmpRow[0][3].ToString(), ref hexIsExtended, ref hexOperation, ref hexPhaseDiffMode);

                        // Columns 37 to 39 receive the bool and two bytes as boxed values, not
                        // strings, unlike the copied columns below.
                        tmpRow[0][37] = hexIsExtended;
                        tmpRow[0][38] = hexOperation;
                        tmpRow[0][39] = hexPhaseDiffMode;

                        // Columns 4 and 5 take the two AA controls' values truncated to int. Only
                        // the user-defined path writes them.
                        tmpRow[0][4] = (int)numAAOrig.Value;
                        tmpRow[0][5] = (int)numAAInt.Value;
                        // The user-defined block draws columns 10 to 12 from source columns 5 to
                        // 7, columns 14 to 16 from 12 to 14, and column 17 from 46. The shared
                        // columns 18 onward follow the same mapping as every predefined case.
                        tmpRow[0][10] = (dataSetSDX.Tables[1].Rows[0][5]).ToString();
                        tmpRow[0][11] = (dataSetSDX.Tables[1].Rows[0][6]).ToString();
                        tmpRow[0][12] = (dataSetSDX.Tables[1].Rows[0][7]).ToString();
                        tmpRow[0][14] = (dataSetSDX.Tables[1].Rows[0][12]).ToString();
                        tmpRow[0][15] = (dataSetSDX.Tables[1].Rows[0][13]).ToString();
                        tmpRow[0][16] = (dataSetSDX.Tables[1].Rows[0][14]).ToString();
                        tmpRow[0][17] = (dataSetSDX.Tables[1].Rows[0][46]).ToString();
                        tmpRow[0][19] = (dataSetSDX.Tables[1].Rows[0][16]).ToString();
                        tmpRow[0][20] = (dataSetSDX.Tables[1].Rows[0][17]).ToString();
                        tmpRow[0][18] = (dataSetSDX.Tables[1].Rows[0][15]).ToString();
                        tmpRow[0][21] = (dataSetSDX.Tables[1].Rows[0][18]).ToString();
                        tmpRow[0][22] = (dataSetSDX.Tables[1].Rows[0][19]).ToString();
                        tmpRow[0][28] = (dataSetSDX.Tables[1].Rows[0][35]).ToString();
                        tmpRow[0][29] = (dataSetSDX.Tables[1].Rows[0][36]).ToString();
                        tmpRow[0][30] = (dataSetSDX.Tables[1].Rows[0][37]).ToString();
                        tmpRow[0][31] = (dataSetSDX.Tables[1].Rows[0][38]).ToString();
                        tmpRow[0][24] = (dataSetSDX.Tables[1].Rows[0][39]).ToString();
                        tmpRow[0][25] = (dataSetSDX.Tables[1].Rows[0][40]).ToString();
                        tmpRow[0][26] = (dataSetSDX.Tables[1].Rows[0][41]).ToString();
                        tmpRow[0][27] = (dataSetSDX.Tables[1].Rows[0][42]).ToString();
                    }
                    break;
            }
            // EndEdit commits all proposed values together and raises the row's change events
            // once.
            tmpRow[0].EndEdit();

            // The grid is repopulated only after EndEdit, so it reads committed values. It runs
            // for every matched row, including the null-GetUFData case.
            PopulateInterrTableGrid();

            // The three pulse offsets are zeroed in this branch only. The double-interrogation
            // branch below leaves them unchanged.
            pulseampoffset = 0;
            pulseposoffset = 0;
            pulsewidthoffset = 0;

            // ITable is updated only when it has entries. FindIndex returns -1 when no entry's
            // RowIndex equals tmpTableNum, and that -1 is passed on as the index. The schema is
            // rebuilt from the committed row.
            if (this.ITable.Count > 0)
            {
                UpdateITable((short)ITable.FindIndex(it => it.RowIndex == tmpTableNum), TPGEUtilities.eXPDRSDXEditableFields.MODES, true, GetSingleITableSchema(tmpRow[0]));
            }
        }
    }
    else if (ModeSTableEntry < 3)
    {
        // Here the entry selects a row of Tables[13] through its topbot column rather than a
        // Number.
        Int16 tmpTableNum = 0;
        // topbot is ModeSTableEntry minus one. Entry 1 selects topbot 0, entry 2 selects topbot 1,
        // and entry 0 asks for -1.
        DataRow[] tmpRow = dataSetSDX.Tables[13].Select("topbot = " + (ModeSTableEntry - 1));
        if (tmpRow.Length > 0)
        {
            // Unlike the first branch, ModeSTableStyle is not reset here, and GetModeSTableStyle
            // is not called in the user-defined case.
            this.ModeSTableType = type;
            // Column 12 is used as the ITable index directly, with no subtraction. A value that
            // fails to parse gives 0.
            tmpTableNum = (Int16.TryParse(tmpRow[0][12].ToString(), out tmpTableNum)) ? tmpTableNum : (Int16)0;

            tmpRow[0].BeginEdit();

            // Column 5 is read as a bool for GetUFData before the predefined cases overwrite it
            // with false. Swapping these steps would change which row GetUFData returns.
            DataRow tmpUFRow = this.GetUFData(type, (bool)tmpRow[0][5]);

            // This table's layout is shifted from Tables[17]. The name is in column 0, columns 1
            // and 2 hold the sub-name and hex, and the pulse columns start at 13 instead of 10.
            // Source columns per type match the first branch's cases.
            switch (type)
            {
                // UF16_REQUEST takes source columns 2, 3 and 8 to 10 into columns 13, 14 and 16 to
                // 18. Columns 15 and 19 keep their previous values.
                case (byte)TPGEUtilities.eXPDR1030SDXModeSType.UF16_REQUEST:
                    tmpRow[0][0] = mytools.InterrogationTypeName[(int)TPGEUtilities.eXPDRSDXInterrogationType.UF16_REQUEST];
                    tmpRow[0][1] = "N/A";
                    tmpRow[0][2] = "N/A";
                    // Every predefined case clears column 5. The default case leaves it as it was.
                    tmpRow[0][5] =false;
                    tmpRow[0][13] = (dataSetSDX.Tables[1].Rows[0][2]).ToString();
                    tmpRow[0][14] = (dataSetSDX.Tables[1].Rows[0][3]).ToString();
                    tmpRow[0][16] = (dataSetSDX.Tables[1].Rows[0][8]).ToString();
                    tmpRow[0][17] = (dataSetSDX.Tables[1].Rows[0][9]).ToString();
                    tmpRow[0][18] = (dataSetSDX.Tables[1].Rows[0][10]).ToString();
                    tmpRow[0][21] = (dataSetSDX.Tables[1].Rows[0][16]).ToString();
                    tmpRow[0][22] = (dataSetSDX.Tables[1].Rows[0][17]).ToString();
                    tmpRow[0][20] = (dataSetSDX.Tables[1].Rows[0][15]).ToString();
                    tmpRow[0][23] = (dataSetSDX.Tables[1].Rows[0][18]).ToString();
                    tmpRow[0][24] = (dataSetSDX.Tables[1].Rows[0][19]).ToString();
                    tmpRow[0][30] = (dataSetSDX.Tables[1].Rows[0][35]).ToString();
                    tmpRow[0][31] = (dataSetSDX.Tables[1].Rows[0][36]).ToString();
                    tmpRow[0][32] = (dataSetSDX.Tables[1].Rows[0][37]).ToString();
                    tmpRow[0][33] = (dataSetSDX.Tables[1].Rows[0][38]).ToString();
                    tmpRow[0][26] = (dataSetSDX.Tables[1].Rows[0][39]).ToString();
                    tmpRow[0][27] = (dataSetSDX.Tables[1].Rows[0][40]).ToString();
                    tmpRow[0][28] = (dataSetSDX.Tables[1].Rows[0][41]).ToString();
                    tmpRow[0][29] = (dataSetSDX.Tables[1].Rows[0][42]).ToString();
                    break;
                // UF21_REPLY draws from source 25, 26 and 28 to 30. Columns 15 and 19 are left
                // untouched.
                case (byte)TPGEUtilities.eXPDR1030SDXModeSType.UF21_REPLY:
                    tmpRow[0][0] = mytools.InterrogationTypeName[(int)TPGEUtilities.eXPDRSDXInterrogationType.UF21_REPLY];
                    tmpRow[0][1] = "N/A";
                    tmpRow[0][2] = "N/A";
                    tmpRow[0][5] = false;
                    tmpRow[0][13] = (dataSetSDX.Tables[1].Rows[0][25]).ToString();
                    tmpRow[0][14] = (dataSetSDX.Tables[1].Rows[0][26]).ToString();
                    tmpRow[0][16] = (dataSetSDX.Tables[1].Rows[0][28]).ToString();
                    tmpRow[0][17] = (dataSetSDX.Tables[1].Rows[0][29]).ToString();
                    tmpRow[0][18] = (dataSetSDX.Tables[1].Rows[0][30]).ToString();
                    tmpRow[0][21] = (dataSetSDX.Tables[1].Rows[0][16]).ToString();
                    tmpRow[0][22] = (dataSetSDX.Tables[1].Rows[0][17]).ToString();
                    tmpRow[0][20] = (dataSetSDX.Tables[1].Rows[0][15]).ToString();
                    tmpRow[0][23] = (dataSetSDX.Tables[1].Rows[0][18]).ToString();
                    tmpRow[0][24] = (dataSetSDX.Tables[1].Rows[0][19]).ToString();
                    tmpRow[0][30] = (dataSetSDX.Tables[1].Rows[0][35]).ToString();
                    tmpRow[0][31] = (dataSetSDX.Tables[1].Rows[0][36]).ToString();
                    tmpRow[0][32] = (dataSetSDX.Tables[1].Rows[0][37]).ToString();
                    tmpRow[0][33] = (dataSetSDX.Tables[1].Rows[0][38]).ToString();
                    tmpRow[0][26] = (dataSetSDX.Tables[1].Rows[0][39]).ToString();
                    tmpRow[0][27] = (dataSetSDX.Tables[1].Rows[0][40]).ToString();
                    tmpRow[0][28] = (dataSetSDX.Tables[1].Rows[0][41]).ToString();
                    tmpRow[0][29] = (dataSetSDX.Tables[1].Rows[0][42]).ToString();
                    break;
                // UF24_REQUEST adds column 15 from source 4 and column 19 from source 11.
                case (byte)TPGEUtilities.eXPDR1030SDXModeSType.UF24_REQUEST:
                    tmpRow[0][0] = mytools.InterrogationTypeName[(int)TPGEUtilities.eXPDRSDXInterrogationType.UF24_REQUEST];
                    tmpRow[0][1] = "N/A";
                    tmpRow[0][2] = "N/A";
                    tmpRow[0][5] = false;
                    tmpRow[0][13] = (dataSetSDX.Tables[1].Rows[0][2]).ToString();
                    tmpRow[0][14] = (dataSetSDX.Tables[1].Rows[0][3]).ToString();
                    tmpRow[0][15] = (dataSetSDX.Tables[1].Rows[0][4]).ToString();
                    tmpRow[0][16] = (dataSetSDX.Tables[1].Rows[0][8]).ToString();
                    tmpRow[0][17] = (dataSetSDX.Tables[1].Rows[0][9]).ToString();
                    tmpRow[0][18] = (dataSetSDX.Tables[1].Rows[0][10]).ToString();
                    tmpRow[0][19] = (dataSetSDX.Tables[1].Rows[0][11]).ToString();
                    tmpRow[0][21] = (dataSetSDX.Tables[1].Rows[0][16]).ToString();
                    tmpRow[0][22] = (dataSetSDX.Tables[1].Rows[0][17]).ToString();
                    tmpRow[0][20] = (dataSetSDX.Tables[1].Rows[0][15]).ToString();
                    tmpRow[0][23] = (dataSetSDX.Tables[1].Rows[0][18]).ToString();
                    tmpRow[0][24] = (dataSetSDX.Tables[1].Rows[0][19]).ToString();
                    tmpRow[0][30] = (dataSetSDX.Tables[1].Rows[0][35]).ToString();
                    tmpRow[0][31] = (dataSetSDX.Tables[1].Rows[0][36]).ToString();
                    tmpRow[0][32] = (dataSetSDX.Tables[1].Rows[0][37]).ToString();
                    tmpRow[0][33] = (dataSetSDX.Tables[1].Rows[0][38]).ToString();
                    tmpRow[0][26] = (dataSetSDX.Tables[1].Rows[0][39]).ToString();
                    tmpRow[0][27] = (dataSetSDX.Tables[1].Rows[0][40]).ToString();
                    tmpRow[0][28] = (dataSetSDX.Tables[1].Rows[0][41]).ToString();
                    tmpRow[0][29] = (dataSetSDX.Tables[1].Rows[0][42]).ToString();
                    break;
                // UF20_REPLY reads its name from index 3 of InterrogationTypeName and fills
                // columns 15 and 19 from source 27 and 31.
                case (byte)TPGEUtilities.eXPDR1030SDXModeSType.UF20_REPLY:
                    tmpRow[0][0] = mytools.InterrogationTypeName[3];
                    tmpRow[0][1] = "N/A";
                    tmpRow[0][2] = "N/A";
                    tmpRow[0][5] = false;
                    tmpRow[0][13] = (dataSetSDX.Tables[1].Rows[0][25]).ToString();
                    tmpRow[0][14] = (dataSetSDX.Tables[1].Rows[0][26]).ToString();
                    tmpRow[0][15] = (dataSetSDX.Tables[1].Rows[0][27]).ToString();
                    tmpRow[0][16] = (dataSetSDX.Tables[1].Rows[0][28]).ToString();
                    tmpRow[0][17] = (dataSetSDX.Tables[1].Rows[0][29]).ToString();
                    tmpRow[0][18] = (dataSetSDX.Tables[1].Rows[0][30]).ToString();
                    tmpRow[0][19] = (dataSetSDX.Tables[1].Rows[0][31]).ToString();
                    tmpRow[0][21] = (dataSetSDX.Tables[1].Rows[0][16]).ToString();
                    tmpRow[0][22] = (dataSetSDX.Tables[1].Rows[0][17]).ToString();
                    tmpRow[0][20] = (dataSetSDX.Tables[1].Rows[0][15]).ToString();
                    tmpRow[0][23] = (dataSetSDX.Tables[1].Rows[0][18]).ToString();
                    tmpRow[0][24] = (dataSetSDX.Tables[1].Rows[0][19]).ToString();
                    tmpRow[0][30] = (dataSetSDX.Tables[1].Rows[0][35]).ToString();
                    tmpRow[0][31] = (dataSetSDX.Tables[1].Rows[0][36]).ToString();
                    tmpRow[0][32] = (dataSetSDX.Tables[1].Rows[0][37]).ToString();
                    tmpRow[0][33] = (dataSetSDX.Tables[1].Rows[0][38]).ToString();
                    tmpRow[0][26] = (dataSetSDX.Tables[1].Rows[0][39]).ToString();
                    tmpRow[0][27] = (dataSetSDX.Tables[1].Rows[0][40]).ToString();
                    tmpRow[0][28] = (dataSetSDX.Tables[1].Rows[0][41]).ToString();
                    tmpRow[0][29] = (dataSetSDX.Tables[1].Rows[0][42]).ToString();
                    break;
                // UF18_REQUEST fills column 19 from source 33.
                case (byte)TPGEUtilities.eXPDR1030SDXModeSType.UF18_REQUEST:
                    tmpRow[0][0] = mytools.InterrogationTypeName[(int)TPGEUtilities.eXPDRSDXInterrogationType.UF18_REQUEST];
                    tmpRow[0][1] = "N/A";
                    tmpRow[0][2] = "N/A";
                    tmpRow[0][5] = false;
                    tmpRow[0][13] = (dataSetSDX.Tables[1].Rows[0][2]).ToString();
                    tmpRow[0][14] = (dataSetSDX.Tables[1].Rows[0][3]).ToString();
                    tmpRow[0][15] = (dataSetSDX.Tables[1].Rows[0][4]).ToString();
                    tmpRow[0][16] = (dataSetSDX.Tables[1].Rows[0][8]).ToString();
                    tmpRow[0][17] = (dataSetSDX.Tables[1].Rows[0][9]).ToString();
                    tmpRow[0][18] = (dataSetSDX.Tables[1].Rows[0][10]).ToString();
                    tmpRow[0][19] = (dataSetSDX.Tables[1].Rows[0][33]).ToString();
                    tmpRow[0][21] = (dataSetSDX.Tables[1].Rows[0][16]).ToString();
                    tmpRow[0][22] = (dataSetSDX.Tables[1].Rows[0][17]).ToString();
                    tmpRow[0][20] = (dataSetSDX.Tables[1].Rows[0][15]).ToString();
                    tmpRow[0][23] = (dataSetSDX.Tables[1].Rows[0][18]).ToString();
                    tmpRow[0][24] = (dataSetSDX.Tables[1].Rows[0][19]).ToString();
                    tmpRow[0][30] = (dataSetSDX.Tables[1].Rows[0][35]).ToString();
                    tmpRow[0][31] = (dataSetSDX.Tables[1].Rows[0][36]).ToString();
                    tmpRow[0][32] = (dataSetSDX.Tables[1].Rows[0][37]).ToString();
                    tmpRow[0][33] = (dataSetSDX.Tables[1].Rows[0][38]).ToString();
                    tmpRow[0][26] = (dataSetSDX.Tables[1].Rows[0][39]).ToString();
                    tmpRow[0][27] = (dataSetSDX.Tables[1].Rows[0][40]).ToString();
                    tmpRow[0][28] = (dataSetSDX.Tables[1].Rows[0][41]).ToString();
                    tmpRow[0][29] = (dataSetSDX.Tables[1].Rows[0][42]).ToString();
                    break;
                // UF24_REPLY fills column 19 from source 32.
                case (byte)TPGEUtilities.eXPDR1030SDXModeSType.UF24_REPLY:
                    tmpRow[0][0] = mytools.InterrogationTypeName[(int)TPGEUtilities.eXPDRSDXInterrogationType.UF24_REPLY];
                    tmpRow[0][1] = "N/A";
                    tmpRow[0][2] = "N/A";
                    tmpRow[0][5] = false;
                    tmpRow[0][13] = (dataSetSDX.Tables[1].Rows[0][25]).ToString();
                    tmpRow[0][14] = (dataSetSDX.Tables[1].Rows[0][26]).ToString();
                    tmpRow[0][15] = (dataSetSDX.Tables[1].Rows[0][27]).ToString();
                    tmpRow[0][16] = (dataSetSDX.Tables[1].Rows[0][28]).ToString();
                    tmpRow[0][17] = (dataSetSDX.Tables[1].Rows[0][29]).ToString();
                    tmpRow[0][18] = (dataSetSDX.Tables[1].Rows[0][30]).ToString();
                    tmpRow[0][19] = (dataSetSDX.Tables[1].Rows[0][32]).ToString();
                    tmpRow[0][21] = (dataSetSDX.Tables[1].Rows[0][16]).ToString();
                    tmpRow[0][22] = (dataSetSDX.Tables[1].Rows[0][17]);
                    tmpRow[0][20] = (dataSetSDX.Tables[1].Rows[0][15]).ToString();
                    tmpRow[0][23] = (dataSetSDX.Tables[1].Rows[0][18]).ToString();
                    tmpRow[0][24] = (dataSetSDX.Tables[1].Rows[0][19]).ToString();
                    tmpRow[0][30] = (dataSetSDX.Tables[1].Rows[0][35]).ToString();
                    tmpRow[0][31] = (dataSetSDX.Tables[1].Rows[0][36]).ToString();
                    tmpRow[0][32] = (dataSetSDX.Tables[1].Rows[0][37]).ToString();
                    tmpRow[0][33] = (dataSetSDX.Tables[1].Rows[0][38]).ToString();
                    tmpRow[0][26] = (dataSetSDX.Tables[1].Rows[0][39]).ToString();
                    tmpRow[0][27] = (dataSetSDX.Tables[1].Rows[0][40]).ToString();
                    tmpRow[0][28] = (dataSetSDX.Tables[1].Rows[0][41]).ToString();
                    tmpRow[0][29] = (dataSetSDX.Tables[1].Rows[0][42]).ToString();
                    break;

                default:
                    // A null result from GetUFData leaves every column unchanged. The row is still
                    // committed, and it is passed to UpdateITable when ITable has entries.
                    if (tmpUFRow != null)
                    {
                        tmpRow[0][0] = this.mytools.InterrogationTypeName[(int)TPGEUtilities.eXPDRSDXInterrogationType.USER_DEFINED];
                        tmpRow[0][1] = tmpUFRow[1];

                        ushort[] codeA = new ushort[14];
                        uint tmpPulsePos = 0;
                        // Message building follows the same order as the first branch: binary
                        // string, the two ref adjustments, then Encoding_ByMode. The same byte and
                        // Int32 parsing rules apply to tmpUFRow columns 4 and 5.
                        string modeSdata = this.mytools.GetBinFormat(tmpUFRow[3].ToString(), Convert.ToInt32(tmpUFRow[4].ToString()));
                        this.SetUFCommCData(type, ref modeSdata);
                        this.SetUFShortOrLong(type, ref modeSdata);

                        mytools.Encoding_ByMode(Convert.ToByte(tmpUFRow[5].ToString()), Convert.ToByte(tmpUFRow[4].ToString()), 0, (UInt32)numAAInt.Value, ref modeSdata, ref codeA, ref tmpPulsePos);
                        // The hex goes to column 2 here, and GetEnhancedInfo reads it back from
                        // that column.
                        tmpRow[0][2] = mytools.GetHexFormat(modeSdata);

                        bool hexIsExtended = false;
                        byte hexOperation = 0;
                        byte hexPhaseDiffMode = 0;

                        mytools.GetEnhancedInfo(tmpRow[0][2].ToString(), ref hexIsExtended, ref hexOperation, ref hexPhaseDiffMode);

                        // The enhanced flags land in columns 8 to 10 of this table instead of 37
                        // to 39.
                        tmpRow[0][8] = hexIsExtended;
                        tmpRow[0][9] = hexOperation;
                        tmpRow[0][10] = hexPhaseDiffMode;

                        // Only numAAInt is stored, in column 11. This table receives no numAAOrig
                        // value.
                        tmpRow[0][11] = (int)numAAInt.Value;
                        // The source mapping matches the first branch's user-defined block, with
                        // every target shifted by three.
                        tmpRow[0][13] = (dataSetSDX.Tables[1].Rows[0][5]).ToString();
                        tmpRow[0][14] = (dataSetSDX.Tables[1].Rows[0][6]).ToString();
                        tmpRow[0][15] = (dataSetSDX.Tables[1].Rows[0][7]).ToString();
                        tmpRow[0][16] = (dataSetSDX.Tables[1].Rows[0][12]).ToString();
                        tmpRow[0][17] = (dataSetSDX.Tables[1].Rows[0][13]).ToString();
                        tmpRow[0][18] = (dataSetSDX.Tables[1].Rows[0][14]).ToString();
                        tmpRow[0][19] = (dataSetSDX.Tables[1].Rows[0][46]).ToString();
                        tmpRow[0][21] = (dataSetSDX.Tables[1].Rows[0][16]).ToString();
                        tmpRow[0][22] = (dataSetSDX.Tables[1].Rows[0][17]).ToString();
                        tmpRow[0][20] = (dataSetSDX.Tables[1].Rows[0][15]).ToString();
                        tmpRow[0][23] = (dataSetSDX.Tables[1].Rows[0][18]).ToString();
                        tmpRow[0][24] = (dataSetSDX.Tables[1].Rows[0][19]).ToString();
                        tmpRow[0][30] = (dataSetSDX.Tables[1].Rows[0][35]).ToString();
                        tmpRow[0][31] = (dataSetSDX.Tables[1].Rows[0][36]).ToString();
                        tmpRow[0][32] = (dataSetSDX.Tables[1].Rows[0][37]).ToString();
                        tmpRow[0][33] = (dataSetSDX.Tables[1].Rows[0][38]).ToString();
                        tmpRow[0][26] = (dataSetSDX.Tables[1].Rows[0][39]).ToString();
                        tmpRow[0][27] = (dataSetSDX.Tables[1].Rows[0][40]).ToString();
                        tmpRow[0][28] = (dataSetSDX.Tables[1].Rows[0][41]).ToString();
                        tmpRow[0][29] = (dataSetSDX.Tables[1].Rows[0][42]).ToString();
                    }

                    break;
            }
            // EndEdit commits the edit only when a row was found, because BeginEdit was called
            // only in that case.
            tmpRow[0].EndEdit();
        }
        // The grid is repopulated even when Select found no row for this topbot.
        PopulateDBLInterrGrid();

        // tmpRow.Length is checked because the schema is built from tmpRow[0], which would throw
        // on an empty result.
        if (this.ITable.Count > 0 && tmpRow.Length > 0)
        {
            // tmpTableNum from column 12 is passed as the index directly. It is not looked up with
            // FindIndex as the first branch does.
            UpdateITable(tmpTableNum, TPGEUtilities.eXPDRSDXEditableFields.MODES, true, GetSingleDoubleInterrSchema(tmpRow[0]));
        }
    }
}
    }
}
