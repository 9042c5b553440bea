/*
 * Implements the automation get and set commands for Mode S interrogation tables on this control.
 * It edits rows of the dataSetSDX tables and rebuilds the matching grid afterwards. The msmode
 * field picks the target. DII and MODES work on the TIRS_VS row whose Number equals
 * ModeSTableEntry; other modes work on the SI_AP row whose topbot is ModeSTableEntry - 1, and only
 * for entries 1 and 2. The setters turn the stored hex data into a bit string, splice in a payload
 * or switch between the 56-bit and longer layouts, re-encode it through mytools.Encoding_ByMode
 * and write it back as hex. When ITable is non-empty they then refresh the matching ITable entry.
 * ModeSTableEntry, ModeSTableType, ModeSTableDataFormat and ModeSTableStyle are shared state that
 * these methods read, so they have to be set before the table methods are called.
 */
using System;
using System.Text;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.IO.Compression;
using System.Globalization;

using BetterComboBox;
using TalsaVex;
using TPGEUtilities;


namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        #region Setting/Getting for Automation SDX
        /// <summary>
        /// Sets column 6 of the TIRS_VS row at a zero-based position. GetModeSTableQuery reports
        /// that column as STATE=ON or OFF. A position at or beyond the row count is ignored without
        /// error. This method neither rebuilds a grid nor updates ITable.
        /// </summary>
        public void SetS1403InterrTableEnable(int rowindex, bool value)
        {
            if (dataSetSDX.Tables[             (int)eSDXTableName.TIRS_VS].Rows.Count > rowindex)
            {
                System.Data.DataRow row = dataSetSDX.Tables[(int)eSDXTableName.TIRS_VS].Rows[rowindex];
                row.BeginEdit();
                row[ 6] = value;
                row.EndEdit();

            }
        }

        /// <summary>
        /// Replaces the payload bits of the current table entry with svalue and re-encodes the
        /// message. mytools.GetBinFormat converts svalue using ModeSTableDataFormat. In the TIRS_VS
        /// branch the encoding address comes from numAAInt, not from the row's stored address in
        /// column 5. Types 1 to 6 return early, so their rows are never changed here.
        /// </summary>
        public void SetModeSTableData(string svalue)
        {
            #region Local Variable


            short RowIndex = 0;
            short tempRowIndex;

            DataRow[] rows;
            Int32 topbot;
            UInt16[] message;
            UInt32 stick;

            UInt32 dbValue;

            String sDataString;
            String sValueValue;

            #endregion
			
            if ((msmode == eSDXModeSModes.DII) || (msmode == eSDXModeSModes.MODES))
            {
                #region Interrogarion Table

                // Select filters on the Number column, so ModeSTableEntry is a 1-based entry
                // number, not a row position.
                rows = dataSetSDX.Tables[(int)eSDXTableName.TIRS_VS].Select("Number = " + ModeSTableEntry.ToString());
                if (rows.Length > 0)
                {
                    // These types return before BeginEdit, so neither the row nor the grid changes
                    // for them.
                    switch (ModeSTableType)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            return;
                    }

                    // Number minus one is the RowIndex later used to find the ITable entry. A
                    // Number that does not parse as a short falls back to 0.
                    RowIndex = ( short.TryParse(rows[0][0].ToString(), out tempRowIndex)) ? (short)(tempRowIndex - 1) : (short)0;     //number -1;
                    rows[0].BeginEdit();


                    message = new UInt16[14];
                    stick = 0;
                    // Gets the message length in bits from the hex text: two hex digits per byte,
                    // eight bits per byte. For example, 14 digits give 14 / 2 * 8 = 56 and 28
                    // digits give 112. Integer division drops an odd last digit.
                    topbot = rows[0][ 3].ToString().Length / 2 * 8;

                    sDataString = mytools.GetBinFormat(rows[0][ 3].ToString(), topbot);
                    // Builds the new value as a bit string in the table's data format, at the same
                    // length as the stored data.
                    sValueValue = mytools.GetBinFormat(ModeSTableDataFormat, svalue, topbot);

                    // The payload starts at bit 5. It spans 27 bits in a 56-bit message and 83
                    // bits in any other length; bits 0-4 and the bits after the field keep their
                    // old values. A longer value keeps only its rightmost, low-order bits, and a
                    // shorter one is zero-padded on the left. For example, a 30-bit value in a
                    // 56-bit message keeps its last 27 bits.
                    if (topbot == 56)
                    {
                        if (sValueValue.Length - 27 > 0)
                        {
                            sDataString = sDataString.Remove(5, 27).Insert(5, sValueValue.Substring(sValueValue.Length - 27, 27));
                        }
                        else
                        {
                            sDataString = sDataString.Remove(5, 27).Insert(5, sValueValue.PadLeft(27, '0'));
                        }
                    }
                    else
                    {
                        if (sValueValue.Length - 83 > 0)
                        {
                            sDataString = sDataString.Remove(5, 83).Insert(5, sValueValue.Substring(sValueValue.Length - 83, 83));
                        }
                        else
                        {
                            sDataString = sDataString.Remove(5, 83).Insert(5, sValueValue.PadLeft(83, '0'));
                        }
                    }

                    // Runs after the splice and before encoding, so the encoder sees whatever
                    // SetUFCommCData changes for this table type.
                    SetUFCommCData(ModeSTableType, ref sDataString);

                    // A 56-bit message is encoded as UF_ER_MESSAGE and any other length as
                    // COMM_B_MESSAGE. The encoder rewrites sDataString in place before it is
                    // turned back into hex.
                    mytools.Encoding_ByMode(topbot == 56 ? (byte)eEncoding.UF_ER_MESSAGE : (byte)eEncoding.COMM_B_MESSAGE, (byte)topbot, 0, (UInt32)numAAInt.Value, ref sDataString, ref message, ref stick);

                    rows[0][ 3] = mytools.GetHexFormat(sDataString);

                    bool ef;     //bit 36
                    byte ad;     //bits 37-39
                    byte dd;     //bits 40-42

                    ef = false;
                    ad = 0;
                    dd = 0;

                    // Decodes bit 36 and the bit groups 37-39 and 40-42 from the new hex data.
                    // This keeps columns 37-39 consistent with the data column.
                    mytools.GetEnhancedInfo(rows[0][ 3].ToString(), ref ef, ref ad, ref dd);

                    rows[0][37] = ef;
                    rows[0][38] = ad;
                    rows[0][39] = dd;

                    rows[0].EndEdit();

                    // The grid is rebuilt after EndEdit, so it shows the committed values.
                    PopulateInterrTableGrid();



                    // The ITable entry is found by its RowIndex field (Number - 1), not by its
                    // position in the list.
                    if (ITable.Count > 0)
                        UpdateITable(ITable.FindIndex(it => it.RowIndex == RowIndex), eXPDRSDXEditableFields.DATA, true, GetSingleITableSchema(rows[0]));
                }
                #endregion
            }
            else
            {
                // Outside DII and MODES only entries up to 2 are handled: entry 1 selects the
                // SI_AP row with topbot 0 and entry 2 the row with topbot 1. Larger entries do
                // nothing.
                if (ModeSTableEntry <= 2)
                {
                    #region Dual Pulse Interrogarion Table

                    rows = dataSetSDX.Tables[(int)eSDXTableName.SI_AP].Select("topbot = " + (ModeSTableEntry - 1).ToString());
                    if (rows.Length > 0)
                    {
                        switch (ModeSTableType)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                                return;
                        }

                        // Column 12 already holds the ITable index, so no minus one is applied
                        // here.
                        RowIndex = (short.TryParse(rows[0][ 12].ToString(), out tempRowIndex)) ? tempRowIndex : (short)0;
                        rows[0].BeginEdit();


                        message = new UInt16[14];
                        stick = 0;
                        dbValue = 0;
                        // Uses the same length rule as the TIRS_VS branch, applied to the hex data
                        // in column 2 of the SI_AP row.
                        topbot = rows[0][ 2].ToString().Length / 2 * 8;

                        sDataString = mytools.GetBinFormat(rows[0][ 2].ToString(), topbot);
                        sValueValue = mytools.GetBinFormat(ModeSTableDataFormat, svalue, topbot);

                        if (topbot == 56)
                        {
                            if (sValueValue.Length - 27 > 0)
                            {
                                sDataString = sDataString.Remove(5, 27).Insert(5, sValueValue.Substring(sValueValue.Length - 27, 27));

                            }
                            else
                            {
                                sDataString = sDataString.Remove(5, 27).Insert(5, sValueValue.PadLeft(27, '0'));

                            }
                        }
                        else
                        {
                            if (sValueValue.Length - 83 > 0)
                            {
                                sDataString = sDataString.Remove(5, 83).Insert(5, sValueValue.Substring(sValueValue.Length - 83, 83));

                            }
                            else
                            {
                                sDataString = sDataString.Remove(5, 83).Insert(5, sValueValue.PadLeft(83, '0'));

                            }
                        }

                        SetUFCommCData(ModeSTableType, ref sDataString);

                        // Same encoding step as the TIRS_VS branch, with dbValue in the place of
                        // stick.
                        mytools.Encoding_ByMode(topbot == 56 ? (byte)eEncoding.UF_ER_MESSAGE : (byte)eEncoding.COMM_B_MESSAGE, (byte)topbot, 0, (UInt32)numAAInt.Value, ref sDataString, ref message, ref dbValue);


                        rows[0][ 2] = mytools.GetHexFormat(sDataString);

                        bool xpdrcatextargs;     //bit 36
                        byte adsbtypeargs;     //bits 37-39
                        byte adsbst_argsec;     //bits 40-42

                        xpdrcatextargs = false;
                        adsbtypeargs = 0;
                        adsbst_argsec = 0;

                        // For SI_AP rows the enhanced fields go to columns 8, 9 and 10.
                        mytools.GetEnhancedInfo(rows[0][ 2].ToString(), ref xpdrcatextargs, ref adsbtypeargs, ref adsbst_argsec);

                        rows[0][8] = xpdrcatextargs;
                        rows[0][ 9] = adsbtypeargs;
                        rows[0][10] = adsbst_argsec;

                        rows[0].EndEdit();

                        PopulateDBLInterrGrid();

                        // RowIndex is passed straight to UpdateITable as the index, unlike the
                        // TIRS_VS branch, which searches ITable with FindIndex.
                        if (ITable.Count > 0)
                            UpdateITable(RowIndex, eXPDRSDXEditableFields.DATA, true, GetSingleDoubleInterrSchema(rows[0]));
                    }
                    #endregion
                }

            }
        }

        /// <summary>
        /// Sets the address of the current entry and re-encodes the stored data with it; the
        /// payload bits stay as they are. The TIRS_VS branch parses svalue as hex or octal
        /// according to ModeSTableDataFormat and stores it in column 5. The SI_AP branch always
        /// parses hex and stores it in column 11. Types 1 to 6 are ignored.
        /// </summary>
        public void SetModeSTableAddress(string svalue)
        {
            #region Local Variable
            short RowIndex = 0;
            short result;

            DataRow[] rows;
            Int32 topbot;
            UInt16[] message;
            UInt32 stick;

            UInt32 dbValue;

            int value ;

            String sDataString;
            #endregion



            value = 0;

            if ((msmode == eSDXModeSModes.DII) || (msmode == eSDXModeSModes.MODES))
            {
                rows = dataSetSDX.Tables[(int)eSDXTableName.TIRS_VS].Select("Number = " + ModeSTableEntry.ToString());
                if (rows.Length > 0)
                {
                    switch (ModeSTableType)
                    {
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            return;
                    }

                    // Convert.ToInt32 with a base throws on text that is not valid in that base.
                    // Any data format other than H or O leaves value at 0, and that 0 is then
                    // encoded and stored.
                    switch (ModeSTableDataFormat)
                    {
                        case eFieldFormats.H:
                            value = Convert.ToInt32(svalue, 16);
                            break;
                        case eFieldFormats.O:
                            value = Convert.ToInt32(svalue, 8);
                            break;
                    }

                    // Number minus one, with 0 as the fallback, as in SetModeSTableData; it is
                    // used to search ITable by RowIndex.
                    RowIndex = ( short.TryParse(rows[0][ 0].ToString(), out result)) ? (short)(result - 1) : (short)0;     //number -1;
                    rows[0].BeginEdit();


                    message = new UInt16[14];
                    stick = 0;

                    topbot = rows[0][ 3].ToString().Length / 2 * 8;

                    sDataString = mytools.GetBinFormat(rows[0][ 3].ToString(), topbot);

                    // Only the address changes here: the existing bit string is re-encoded with
                    // value where SetModeSTableData uses numAAInt.
                    mytools.Encoding_ByMode(topbot == 56 ? (byte)eEncoding.UF_ER_MESSAGE : (byte)eEncoding.COMM_B_MESSAGE, (byte)topbot, 0, (UInt32)value, ref sDataString, ref message, ref stick);

                    rows[0][ 3] = mytools.GetHexFormat(sDataString);
                    // GetModeSTableQuery reads column 5 back as ADDRESS, and SetModeSTableStyle
                    // uses it as the encoding address.
                    rows[0][ 5] = value;

                    rows[0].EndEdit();

                  
                    PopulateInterrTableGrid();



                    if (ITable.Count > 0)
                        UpdateITable(ITable.FindIndex(it => it.RowIndex == RowIndex), eXPDRSDXEditableFields.DATA, true, GetSingleITableSchema(rows[0]));
                }
            }
            else
            {
                if (ModeSTableEntry <= 2)
                {
                    rows = dataSetSDX.Tables[(int)eSDXTableName.SI_AP].Select("topbot = " + (ModeSTableEntry - 1).ToString());
                    if (rows.Length > 0)
                    {
                        rows[0].BeginEdit();

                        switch (ModeSTableType)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                                return;
                        }

                        // Always parses hex with the invariant culture, whatever
                        // ModeSTableDataFormat is, so "100" here means 256. If the text does not
                        // parse, nothing is written and no grid or ITable refresh happens.
                        if (int.TryParse(svalue, NumberStyles.HexNumber,CultureInfo.InvariantCulture, out value))
                        {
                            RowIndex = ( short.TryParse(rows[0][ 12].ToString(), out result)) ? result : (short)0;
                            rows[0].BeginEdit();


                            message = new UInt16[14];
                            dbValue = 0;
                            topbot = rows[0][ 2].ToString().Length / 2 * 8;
                            sDataString = mytools.GetBinFormat(rows[0][ 2].ToString(), topbot);

                            // Re-encodes with the parsed address; the payload in the SI_AP row is
                            // kept.
                            mytools.Encoding_ByMode(topbot == 56 ? (byte)eEncoding.UF_ER_MESSAGE : (byte)eEncoding.COMM_B_MESSAGE, (byte)topbot, 0, (UInt32)value, ref sDataString, ref message, ref dbValue);


                            rows[0][ 2] = mytools.GetHexFormat(sDataString);
                            // Column 11 is what GetModeSTableQuery reports as ADDRESS for SI_AP
                            // entries and what SetModeSTableStyle reuses as the encoding address.
                            rows[0][11] = value;

                            rows[0].EndEdit();

                            PopulateDBLInterrGrid();

                            if (ITable.Count > 0)
                                UpdateITable(RowIndex, eXPDRSDXEditableFields.DATA, true, GetSingleDoubleInterrSchema(rows[0]));
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Function is able to change a command to a different type
        /// </summary>
        /// <param name="style"></param>
        public void SetModeSTableStyle(byte style)
        {
            #region Local Variable
            short RowIndex = 0;
            short result = 0;

            DataRow[] rows;
            DataRow ufRow;
            UInt32 temp;

            Int32 binlength;
            int nEncoding;

            UInt32 stick;

            String sDataHex;
            UInt16[] message;
            Int32 value;

            bool ef;     //bit 36
            byte ad;     //bits 37-39
            byte dd;     //bits 40-42

            #endregion

            #region

            value = 0;
            binlength = 0;
            nEncoding = 0;
            stick = 0;

            #endregion



            // Switches the entry between the 56-bit and the longer message layout given by
            // GetUFData, keeping the low-order payload bits. It acts only when several conditions
            // all hold: the row exists, its mode text matches the first XPDR1030BMessageModes
            // entry ignoring case, the requested style differs from ModeSTableStyle, and the type
            // is one of the listed cases. Otherwise nothing changes.
            if ((msmode == eSDXModeSModes.DII) || (msmode == eSDXModeSModes.MODES))
            {
                rows = dataSetSDX.Tables[(int)eSDXTableName.TIRS_VS].Select("Number = " + ModeSTableEntry.ToString());

                #region Message Style
                if ((rows.Length > 0) && (rows[0][1].ToString().ToUpper().CompareTo(mytools.XPDR1030BMessageModes[0].ToUpper()) == 0) && (ModeSTableStyle != (eSDXModeSTableStyle)style))
                {
                    switch (ModeSTableType)
                    {
                        case 8:
                        case 9:
                        case 10:
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                        case 17:
                        case 19:
                        case 20:
                        case 21:
                        case 22:
                        case 24:
                        case 25:
                        case 26:
                        case 29:
                        case 30:
                            // Any style byte other than UPDATED is stored as SIGNAL. The style
                            // field is set before GetUFData is called, so it stays changed even
                            // when no UF row is found and the method returns.
                            ModeSTableStyle = style == (byte)eSDXModeSTableStyle.UPDATED ? eSDXModeSTableStyle.UPDATED : eSDXModeSTableStyle.SIGNAL ;

                            RowIndex = ( short.TryParse(rows[0][ 0].ToString(), out result)) ? (short)(result - 1) : (short)0;     //number -1;
                            // Column 7 is the flag SetModeSSyncEntry sets on the sync row, so the
                            // sync entry and the other entries can get different UF rows.
                            ufRow = GetUFData(ModeSTableType, (bool)rows[0][ 7]);
                            if (ufRow == null) return;
                            temp = 0;
                            // Column 4 of the UF row is the target message length in bits; 56
                            // selects the short layout.
                            value = Convert.ToInt32(ufRow[ 4].ToString());
                            binlength = rows[0][ 3].ToString().Length / 2 * 8;
                            // Reuses the row's stored address from column 5 for encoding,
                            // defaulting to 1 when that column does not parse.
                            nEncoding = uint.TryParse(rows[0][ 5].ToString(), out temp) ? (int)temp : 1;

                            sDataHex = mytools.GetBinFormat(rows[0][ 3].ToString(), binlength);
                            message = new UInt16[14];

                            // To 56 bits, the 83-bit field (bits 5-87) is replaced by its last 27
                            // bits (bits 61-87), so this path expects the current data to be at
                            // least 88 bits long. Otherwise the 27-bit field (bits 5-31) is
                            // left-padded with zeros to 83 bits, which makes the string 56 bits
                            // longer. Either way the low-order payload value stays the same.
                            if (value == 56)
                            {
                                sDataHex = sDataHex.Remove(5, 83).Insert( 5, sDataHex.Substring(61, 27).PadLeft(27, '0'));
                            }
                            else
                                sDataHex = sDataHex.Remove(5, 27).Insert( 5, sDataHex.Substring(5, 27).PadLeft(83, '0'));

                            // Encodes with the new length from the UF row, so the hex written next
                            // has the new layout.
                            mytools.Encoding_ByMode(value == 56 ? (byte)eEncoding.UF_ER_MESSAGE : (byte)eEncoding.COMM_B_MESSAGE, (byte)value, 0, (UInt32)nEncoding, ref sDataHex, ref message, ref stick);

                            rows[0].BeginEdit();
                            rows[0][ 3] = mytools.GetHexFormat(sDataHex);
                            rows[0][ 2] = ufRow[ 1];

                            ef = false;     //bit 36
                            ad = 0;     //bits 37-39
                            dd = 0;     //bits 40-42

                            mytools.GetEnhancedInfo(rows[0][ 3].ToString(), ref ef, ref ad, ref dd);

                            rows[0][37] = ef;
                            rows[0][38] = ad;
                            rows[0][39] = dd;

                            rows[0].EndEdit();

                            PopulateInterrTableGrid();

                            // RowIndex (Number - 1) is passed to UpdateITable directly as the
                            // index here. SetModeSTableData and SetModeSTableAddress instead
                            // search ITable for an entry with that RowIndex.
                            if (ITable.Count > 0)
                                UpdateITable(RowIndex, eXPDRSDXEditableFields.DATA, true, GetSingleITableSchema(rows[0]));

                            break;
                    }
                }

                #endregion
            }
            else
            {
                if (ModeSTableEntry <= 2)
                {
                    rows = dataSetSDX.Tables[(int)eSDXTableName.SI_AP].Select("topbot = " + (ModeSTableEntry - 1).ToString());
                    // The SI_AP variant checks the mode text in column 38 instead of column 1,
                    // with the same style and type conditions.
                    if ((rows.Length > 0) && (rows[0][38].ToString().ToUpper().CompareTo(mytools.XPDR1030BMessageModes[0].ToUpper()) == 0) && (ModeSTableStyle != (eSDXModeSTableStyle)style))
                    {
                        switch (ModeSTableType)
                        {
                            case 8:
                            case 9:
                            case 10:
                            case 13:
                            case 14:
                            case 15:
                            case 16:
                            case 17:
                            case 19:
                            case 20:
                            case 21:
                            case 22:
                            case 24:
                            case 25:
                            case 26:
                            case 29:
                            case 30:
                                ModeSTableStyle = style == (byte)eSDXModeSTableStyle.UPDATED ? eSDXModeSTableStyle.UPDATED : eSDXModeSTableStyle.SIGNAL ;

                                RowIndex = (short.TryParse(rows[0][ 12].ToString(), out result)) ? result : (short)0;
                                // Passes the column 5 flag of the SI_AP row to GetUFData. When no
                                // UF row is found, the break ends the switch and only the style
                                // field has changed.
                                ufRow = GetUFData(ModeSTableType, (bool)rows[0][ 5]);

                                if (ufRow != null)
                                {
                                    temp = 0;
                                    value = Convert.ToInt32(ufRow[ 4].ToString());
                                    binlength = rows[0][ 2].ToString().Length / 2 * 8;
                                    // Reuses column 11, the address set by SetModeSTableAddress,
                                    // with 1 as the default.
                                    nEncoding = uint.TryParse(rows[0][ 11].ToString(), out temp) ? (int)temp : 1;

                                    sDataHex = mytools.GetBinFormat(rows[0][ 2].ToString(), binlength);
                                    message = new UInt16[14];

                                    // Same layout conversion as the TIRS_VS branch, applied to the
                                    // hex data in column 2.
                                    if (value == 56)
                                    {
                                        sDataHex = sDataHex.Remove(5, 83).Insert( 5, sDataHex.Substring(61, 27).PadLeft(27, '0'));
                                    }
                                    else
                                        sDataHex = sDataHex.Remove(5, 27).Insert( 5, sDataHex.Substring(5, 27).PadLeft(83, '0'));

                                    mytools.Encoding_ByMode(value == 56 ? (byte)eEncoding.UF_ER_MESSAGE : (byte)eEncoding.COMM_B_MESSAGE, (byte)value, 0, (UInt32)nEncoding, ref sDataHex, ref message, ref stick);

                                    rows[0].BeginEdit();
                                    rows[0][ 2] = mytools.GetHexFormat(sDataHex);
                                    rows[0][ 1] = ufRow[ 1];

                                    ef = false;     //bit 36
                                    ad = 0;     //bits 37-39
                                    dd = 0;     //bits 40-42

                                    mytools.GetEnhancedInfo(rows[0][ 2].ToString(), ref ef, ref ad, ref dd);

                                    rows[0][ 8] = ef;
                                    rows[0][ 9] = ad;
                                    rows[0][10] = dd;

                                    rows[0].EndEdit();

                                    PopulateDBLInterrGrid();

                                    if (ITable.Count > 0)
                                        UpdateITable(RowIndex, eXPDRSDXEditableFields.DATA, true, GetSingleDoubleInterrSchema(rows[0]));
                                }
                                break;
                        }


                    }
                }

            }

        }



        /// <summary>
        /// Builds the reply to a table query in the form
        /// TABLE=n;STATE=ON|OFF;TYPE=name;DATA=digits;ADDRESS=digits;STYLE=NAME. A missing row
        /// gives the text "Invalid Mode S Mode Operation". In modes other than DII and MODES, an
        /// entry above 2 gives an empty string.
        /// </summary>
        public string GetModeSTableQuery()
        {
            #region Local Variable

            StringBuilder message = new StringBuilder();

            DataRow[] rows;
            bool ret = true ;
            int topbot;
            String data32 ;
            Int32 value ;
            int time;

            #endregion
            if ((msmode == eSDXModeSModes.DII) || (msmode == eSDXModeSModes.MODES))
            {
                rows = dataSetSDX.Tables[(int)eSDXTableName.TIRS_VS].Select("Number = " + ModeSTableEntry.ToString());
                if (rows.Length > 0)
                {
                    message.Append("TABLE=");
                    message.Append(ModeSTableEntry.ToString());
                    message.Append(";");

                    message.Append("STATE=");
                    // STATE reflects column 6, the flag set by SetS1403InterrTableEnable; a value
                    // that does not parse as a bool is reported as OFF.
                    message.Append((bool.TryParse(rows[0][ 6].ToString(), out ret)) ? (ret ? "ON" : "OFF") : "OFF");
                    message.Append(";");

                    message.Append("TYPE=");
                    message.Append(Enum.GetName(typeof(eSDXModeSTableType), ModeSTableType));
                    message.Append(";");

                    message.Append("DATA=");
                    // Reads the payload back from the same bits SetModeSTableData writes: 27 bits
                    // from position 5 for 56-bit data, 83 bits otherwise.
                    topbot = rows[0][ 3].ToString().Length / 2 * 8;
                    data32 = mytools.GetBinFormat(rows[0][ 3].ToString(), topbot);
                    // The padding makes the bit count fit whole digits: 28 bits give 7 hex digits
                    // and 84 give 21, while 27 bits give 9 octal digits and 84 give 28. Formats
                    // other than H and O leave DATA empty.
                    switch (ModeSTableDataFormat)
                    {
                        case eFieldFormats.H:
                            message.Append(mytools.GetHexFormat(data32.Substring(5, topbot == 56 ? 27 : 83).PadLeft(topbot == 56 ? 28 : 84, '0')));
                            break;
                        case eFieldFormats.O:
                            message.Append(mytools.GetOctalFormat(data32.Substring(5, topbot == 56 ? 27 : 83).PadLeft(topbot == 56 ? 27 : 84, '0')));
                            break;
                    }
                    message.Append(";");

                    message.Append("ADDRESS=");
                    // Writes the address from column 5 in the table's data format, padded to six
                    // digits. Convert.ToString with base 16 gives lowercase, so 2748 becomes
                    // 000abc. Other formats leave ADDRESS empty.
                    value = Convert.ToInt32(rows[0][ 5].ToString());
                    switch (ModeSTableDataFormat)
                    {
                        case eFieldFormats.H:
                            message.Append(Convert.ToString(value, 16).PadLeft(6, '0'));
                            break;
                        case eFieldFormats.O:
                            message.Append(Convert.ToString(value, 8).PadLeft(6, '0'));
                            break;
                    }


                    message.Append(";");
                    message.Append("STYLE=");
                    message.Append(Enum.GetName(typeof(eSDXModeSTableStyle), (byte)ModeSTableStyle).ToUpper());
                }
                else
                    message.Append("Invalid Mode S Mode Operation");
            }
            else
            {
                if (ModeSTableEntry <= 2)
                {
                    rows = dataSetSDX.Tables[(int)eSDXTableName.SI_AP].Select("topbot = " + (ModeSTableEntry - 1).ToString());
                    if (rows.Length > 0)
                    {
                        message.Append("TABLE=");
                        message.Append(ModeSTableEntry.ToString());
                        message.Append(";");

                        message.Append("STATE=");
                        // There is no enable column check for SI_AP entries, so they always report
                        // ON.
                        message.Append("ON");
                        message.Append(";");

                        message.Append("TYPE=");
                        message.Append(Enum.GetName(typeof(eSDXModeSTableType), ModeSTableType));
                        message.Append(";");

                        message.Append("DATA=");
                        topbot = rows[0][ 2].ToString().Length / 2 * 8;
                        data32 = mytools.GetBinFormat(rows[0][ 2].ToString(), topbot);
                        switch (ModeSTableDataFormat)
                        {
                            case eFieldFormats.H:
                                message.Append(mytools.GetHexFormat(data32.Substring(5, topbot == 56 ? 27 : 83).PadLeft(topbot == 56 ? 28 : 84, '0')));
                                break;
                            case eFieldFormats.O:
                                message.Append(mytools.GetOctalFormat(data32.Substring(5, topbot == 56 ? 27 : 83).PadLeft(topbot == 56 ? 27 : 84, '0')));
                                break;
                        }

                        message.Append(";");

                        message.Append("ADDRESS=");
                        // The SI_AP address comes from column 11 and is formatted the same way as
                        // for TIRS_VS.
                        time = Convert.ToInt32(rows[0][11].ToString());

                        switch (ModeSTableDataFormat)
                        {
                            case eFieldFormats.H:
                                message.Append(Convert.ToString(time, 16).PadLeft(6, '0'));
                                break;
                            case eFieldFormats.O:
                                message.Append(Convert.ToString(time, 8).PadLeft(6, '0'));
                                break;
                        }


                        message.Append(";");
                        message.Append("STYLE=");
                        message.Append(Enum.GetName(typeof(eSDXModeSTableStyle), (byte)ModeSTableStyle).ToUpper());
                    }
                    else
                        message.Append("Invalid Mode S Mode Operation");
                }
            }
            return message.ToString();
        }

        /// <summary>
        /// Marks one TIRS_VS entry, chosen by Number, as the sync entry. Only DII and MODES get
        /// past the switch; all other modes return before the index is stored. Missing rows up to
        /// the index are created first, so the chosen entry exists.
        /// </summary>
        public void SetModeSSyncEntry(int index)
        {
            DataRow[] rows;
            Int32 count;
            DataRow row;


            switch (msmode)
            {
                case eSDXModeSModes.DII:
                    break;
                case eSDXModeSModes.UF17_TO_UF18:
                    return;
                case eSDXModeSModes.UF17_TO_UF21:
                    return;
                case eSDXModeSModes.MODES:
                    break;
                default:
                    return;
            }

            ModeSSyncEntry = index;
            count = dataSetSDX.Tables[(int)eSDXTableName.TIRS_VS].Rows.Count;
            // Appends rows with Numbers count+1 up to index, with both flags off. For example,
            // with 3 rows and index 5, rows 4 and 5 are added.
            if (index > count)
            {
                for (int i = count; i < index; i++)
                {
                    row = dataSetSDX.Tables[(int)eSDXTableName.TIRS_VS].NewRow();
                    row[ 0] = (short)(i + 1);
                    row[ 6] = false;
                    row[ 7] = false;
                    dataSetSDX.Tables[(int)eSDXTableName.TIRS_VS].Rows.Add(row);
                }
            }

            rows = dataSetSDX.Tables[(int)eSDXTableName.TIRS_VS].Select();
            foreach (DataRow entryRow in rows)
            {
                entryRow.BeginEdit();
                // Sets column 7 to true on the row whose Number equals index and to false on all
                // others, so any earlier sync flag is cleared. An index of 0 or less clears every
                // flag.
                entryRow[ 7] = (Convert.ToInt32(entryRow[ 0].ToString()) == index);
                entryRow.EndEdit();
            }

            PopulateInterrTableGrid();
        }

        /// <summary>
        /// Reports the stored index, which only SetModeSSyncEntry updates and only in DII or MODES.
        /// </summary>
        public string GetModeSSyncEntry()
        {
            StringBuilder message = new StringBuilder();

            message.Append("SYNC=");
            message.Append(ModeSSyncEntry.ToString());

            return message.ToString();
        }

        /// <summary>
        /// Stores the pre-pulse position without a range check.
        /// </summary>
        public void SetModeSPrePulsePosition(short value)
        {
            
            ModeSPrePulsePosition = value;
        }

        /// <summary>
        /// Reports the stored position as POSITION=n.
        /// </summary>
        public string GetModeSPrePulsePositionQuery()
        {
            StringBuilder message = new StringBuilder();
            message.Append("POSITION=");
            message.Append(ModeSPrePulsePosition);
            return message.ToString();
        }




        /// <summary>
        /// Stores the address source as a raw byte.
        /// </summary>
        public void SetModeSAddress(byte value)
        {
            ModeSAddress = value;
        }

        /// <summary>
        /// Reports the address source as ADDRESS= followed by the uppercased eSDXMSAddressSource
        /// name for the stored byte.
        /// </summary>
        public string GetModeSAddressQuery()
        {
            StringBuilder message = new StringBuilder();

            message.Append( "ADDRESS=");
            message.Append(Enum.GetName(typeof(eSDXMSAddressSource), ModeSAddress).ToUpper());
            return message.ToString();
        }


        /// <summary>
        /// Stores the extended squitter setting.
        /// </summary>
        public void SetModeSExtSquitter(bool value)
        {
            ModeSExtSquitter = value;
        }

        /// <summary>
        /// Reports the flag as EXTSQUIT=ON or EXTSQUIT=OFF.
        /// </summary>
        public string GetModeSExtSquitterQuery()
        {
            StringBuilder message = new StringBuilder();
            message.Append("EXTSQUIT=");
            message.Append(ModeSExtSquitter ? "ON" : "OFF");
            return message.ToString();
        }
       

        /// <summary>
        /// Rebuilds the alternate-pulse table from row 0 of FORTEXAWG. When display is true, it
        /// first copies reply settings from that same row into row 0 of RCP. Both new rows get
        /// topbot in column 23.
        /// </summary>
        private void ResetAlternatePulse(int topbot, bool display)
        {
            DataRow row;

            if (display)
            {
                #region enable display reply A/C
                row = dataSetSDX.Tables[(int)eSDXTableName.RCP].Rows[0];
                row.BeginEdit();

                // Each RCP column takes a fixed FORTEXAWG column, and the pairs do not line up one
                // to one. For example, RCP 5-7 come from 8-10 and RCP 26-29 from 39-42.
                row[ 2] = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][ 2];
                row[ 3] = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][ 3];
                row[ 5] = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][ 8];
                row[ 6] = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][ 9];
                row[ 7] = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][10];
                row[10] = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][16];
                row[11] = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][17];
                row[ 9] = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][15];
                row[12] = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][18];
                row[13] = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][19];
                row[30] = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][35];
                row[31] = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][36];
                row[32] = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][37];
                row[33] = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][38];
                row[26] = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][39];
                row[27] = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][40];
                row[28] = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][41];
                row[29] = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][42];
                row[46] = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][47];

                row.EndEdit();
                #endregion
            }


            #region Alternate Select Table Update
            // Rows for this topbot are marked deleted, then Rows.Clear removes every row in the
            // table whatever its TopBot. Afterwards the table holds only the two rows added below.
            DataRow[] rows = dataSetSDX.Tables[(int)eSDXTableName.APARMA_APARMALTA].Select("TopBot = " + topbot);
            foreach (DataRow alternateRow in rows)
                alternateRow.Delete();

            dataSetSDX.Tables[(int)eSDXTableName.APARMA_APARMALTA].Rows.Clear();


            // Row number 0, Mode A, takes FORTEXAWG columns 2, 3 and 8-10 for its columns 2, 3 and
            // 5-7.
            row = dataSetSDX.Tables[(int)eSDXTableName.APARMA_APARMALTA].NewRow();
            row[ 23] = topbot;
            row[ 0]  = (short)0;  //number
            row[ 1]  = "Mode A";
            row[ 2]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][ 2];
            row[ 3]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][ 3];
            row[ 5]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][ 8];
            row[ 6]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][ 9];
            row[ 7]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][10];
            row[19]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][35];
            row[20]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][36];
            row[21]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][37];
            row[15]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][39];
            row[16]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][40];
            row[17]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][41];
            row[ 9]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][15];
            row[10]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][16];
            row[11]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][17];
            row[12]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][18];
            row[13]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][19];
            row[14]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][34];
            dataSetSDX.Tables[(int)eSDXTableName.APARMA_APARMALTA].Rows.Add(row);

            // Row number 1, Mode C, takes FORTEXAWG columns 25, 26 and 28-30 for those same
            // columns. Every other column uses the same source as Mode A.
            row = dataSetSDX.Tables[(int)eSDXTableName.APARMA_APARMALTA].NewRow();
            row[ 23] = topbot;
            row[ 0]  = (short)1;  //number
            row[ 1]  = "Mode C";
            row[ 2]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][25];
            row[ 3]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][26];
            row[ 5]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][28];
            row[ 6]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][29];
            row[ 7]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][30];
            row[19]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][35];
            row[20]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][36];
            row[21]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][37];
            row[15]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][39];
            row[16]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][40];
            row[17]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][41];
            row[ 9]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][15];
            row[10]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][16];
            row[11]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][17];
            row[12]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][18];
            row[13]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][19];
            row[14]  = dataSetSDX.Tables[(int)eSDXTableName.FORTEXAWG].Rows[0][34];
            dataSetSDX.Tables[(int)eSDXTableName.APARMA_APARMALTA].Rows.Add(row);



            #endregion
        }
        #endregion

    }
}
