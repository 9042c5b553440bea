/*
 * Writes a hex message value into the dataSetSDX row that matches the selected test mode, and
 * reads such a row back out as a hex string. SetTTGModeSTableData turns the value into a bit
 * string and takes its low 24 bits as the transmitted address. It then fills a 14-byte mask, gets
 * parameters from myContainer.GetMaskInfo and lets mytools.Encoding_ByMode rework the bit string,
 * then stores the address, flags, hex text and signature and refreshes the grid and ITable.
 * GetTTGModeSTableData rebuilds the hex from the stored message with its last six hex digits
 * replaced by the stored address. Both branch on cboTestMode.SelectedIndex, so the same index must
 * be selected when a row is written and when it is read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DorbeVan;
using TalsaVex;
using TPGEUtilities;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        /// <summary>
        /// rowindex means different things per test mode: a positional row in table 0 for modes 0
        /// and 4, the topbot value in table 13 for mode 1, and the Number value in table 17 for
        /// mode 2. Any other test mode, or a sub-mode that is not handled, leaves the data set
        /// untouched.
        /// </summary>
        public void SetTTGModeSTableData(int rowindex, string value)
        {
            byte[] maskbyte;
            ushort[] flaggedbytes;
            string parityvalue;
            short xpdrReply;
            uint transmittedResult;
            bool SPI;
            byte emergencystate, airbornestate;

            // Parsing the literal "0" simply sets xpdrReply to zero before any branch runs.
            short.TryParse("0", out xpdrReply);
            SPI = false;
            emergencystate = airbornestate = 0;
            parityvalue = mytools.GetBinFormat(value, value.Length);
            // Only the last 24 characters of the bit string are kept, so for a 56-bit value bits
            // 32 to 55 become the address; a value of 0x00ABCDEF there gives transmittedResult
            // 11259375.
            transmittedResult = Convert.ToUInt32(parityvalue.Substring(parityvalue.Length - 24), 2);
            switch (cboTestMode.SelectedIndex)
            {
                case 0 :
                case 4 :
                    // Modes 0 and 4 only act when interrogation type index 6 is selected;
                    // otherwise the row is left as it was.
                    if (cboInterrType.SelectedIndex != 6) { break; }
                    mytools.GetEnhancedInfo(value, ref SPI, ref emergencystate, ref airbornestate);
                    // A 56-bit string fills the upper half of the mask, slots 7 to 13, starting at
                    // slot 7, while a longer string starts at slot 0 and fills from the front.
                    maskbyte = new byte[14];
                    flaggedbytes = new ushort[14];
                    uint transponderresult = 0;
                    int j = 0;
                    if (parityvalue.Length == 56) 
                        j = 7;
                    for (int i = 0; i < parityvalue.Length; i += 8)
                        maskbyte[j++] = Convert.ToByte(parityvalue.Substring(i, 8), 2);

                    // The returned list is read by position: item 0 is cast to the mask id, items
                    // 1 and 2 are converted to bytes for the encoder, and item 3 is stored as the
                    // interrogation signature.
                    List<object> parameterlist = myContainer.GetMaskInfo(maskbyte, 0);
                    // parityvalue is passed by ref, so every column written below reads the string
                    // this call leaves in it, not the original bit string.
                    mytools.Encoding_ByMode(
                        Convert.ToByte(parameterlist[1]),
                        Convert.ToByte(parameterlist[2]),
                        transmittedResult, transmittedResult,
                        ref parityvalue, ref flaggedbytes, ref transponderresult);
                    DataRow controlsDataRow = dataSetSDX.Tables[0].Rows[rowindex];
                    // BeginEdit and EndEdit group the column writes into one edit of the row.
                    controlsDataRow.BeginEdit();
                    controlsDataRow["TransmittedAddress"] = transmittedResult;
                    controlsDataRow["SPIState"] = SPI;
                    controlsDataRow["EmergencyState"] = emergencystate;
                    controlsDataRow["AirborneState"] = airbornestate;
                    // Reply comes from the first five bits of the re-encoded string; a string
                    // starting "10001" stores 17.
                    controlsDataRow["Reply"] = Convert.ToInt16(parityvalue.Substring(0, 5), 2);
                    controlsDataRow["XPDRMSGDb"] = mytools.GetHexFormat(parityvalue);
                    controlsDataRow["InterrogationSignature"] = parameterlist[3].ToString();
                    controlsDataRow.EndEdit();
                    // Update Tracked Interrogation Mask Record...
                    InterrogationMaskIdTrapped = (int) parameterlist[0];
                    if (ITable.Count > 0)
                        UpdateITable(0, eXPDRSDXEditableFields.XPDR_TX, true, GetSingleInterrSchema());
                    break;
                case 1 :
                    // Table 13 rows are matched on their topbot column, and only the first match
                    // is updated.
                    DataRow[] dbldatarows = dataSetSDX.Tables[13].Select("topbot = " + rowindex.ToString());
                    if (dbldatarows.Length > 0)
                    {
                        // The reply number keys the ITable lookup further down; text that does not
                        // parse gives 0.
                        short xpdrReply_ = short.TryParse(dbldatarows[0]["interrmsgencodeReply"].ToString(), out xpdrReply) ? xpdrReply : (short) 0;
                        byte mode = mytools.GetXPDRInterrogationType(dbldatarows[0]["InterrMessageType"].ToString());
                        // Only interrogation message type 6 is encoded; other types leave the row
                        // unchanged.
                        switch (mode)
                        {
                            case 6 :
                                mytools.GetEnhancedInfo(value, ref SPI, ref emergencystate, ref airbornestate);
                                maskbyte = new byte[14];
                                flaggedbytes = new ushort[14];
                                uint dblrslt = 0;
                                int dblx = 0;
                                if (parityvalue.Length == 56)
                                    dblx = 7;
                                for (int dbli = 0; dbli < parityvalue.Length; dbli += 8)
                                    maskbyte[dblx++] = Convert.ToByte(parityvalue.Substring(dbli, 8), 2);

                                List<object> dblparms = myContainer.GetMaskInfo(maskbyte, 0);
                                mytools.Encoding_ByMode(
                                    Convert.ToByte(dblparms[1]),
                                    Convert.ToByte(dblparms[2]),
                                    transmittedResult, transmittedResult,
                                    ref parityvalue, ref flaggedbytes, ref dblrslt);
                                dbldatarows[0].BeginEdit();
                                dbldatarows[0]["TransmittedAddress"] = transmittedResult;
                                dbldatarows[0]["SPIState"] = SPI;
                                dbldatarows[0]["EmergencyState"] = emergencystate;
                                dbldatarows[0]["AirborneState"] = airbornestate;
                                dbldatarows[0]["encodedhexnumber"] = mytools.GetHexFormat(parityvalue);
                                dbldatarows[0]["interrogationsig"] = dblparms[3].ToString();
                                dbldatarows[0].EndEdit();
                                // The double-interrogation grid is rebuilt from the table after
                                // the row edit, so it shows the new values.
                                PopulateDBLInterrGrid(); 
                                if (ITable.Count > 0)
                                {
                                    // An ITable entry is chosen by both the reply number and the
                                    // message type, and the List.FindIndex result is passed
                                    // straight to UpdateITable.
                                    int indexer = ITable.FindIndex(it => it.RowIndex == xpdrReply_ && it.Mode == mode);
                                    UpdateITable(indexer, eXPDRSDXEditableFields.XPDR_TX, true, GetSingleDoubleInterrSchema(dbldatarows[0]));
                                }
                                break;
                        }
                    }
                    break;
                case 2:
                    DataRow[] adsbdatarows = dataSetSDX.Tables[17].Select("Number = " + rowindex.ToString());
                    if (adsbdatarows.Length > 0)
                    {
                        // TxRxID is stored one-based and turned zero-based here: "3" gives 2, and
                        // unparsable text gives 0.
                        xpdrReply = short.TryParse(adsbdatarows[0]["TxRxID"].ToString(), out xpdrReply) ? (short) (xpdrReply - 1) : (short) 0;
                        // Only block mode 0 is encoded for table 17 rows.
                        int mode = mytools.GetSDXTxBlockMode(adsbdatarows[0]["BlockGroup"].ToString());
                        switch (mode)
                        {
                            case 0:
                                mytools.GetEnhancedInfo(value, ref SPI, ref emergencystate, ref airbornestate);
                                maskbyte = new byte[14];
                                flaggedbytes = new ushort[14];
                                uint adsbrslt = 0;
                                int adsbx = 0;
                                if (parityvalue.Length == 56)
                                    adsbx = 7;
                                for (int adsbi = 0; adsbi < parityvalue.Length; adsbi += 8)
                                    maskbyte[adsbx++] = Convert.ToByte(parityvalue.Substring(adsbi, 8), 2);

                                List<object> adsbparms = myContainer.GetMaskInfo(maskbyte, 0);
                                mytools.Encoding_ByMode(
                                    Convert.ToByte(adsbparms[1]),
                                    Convert.ToByte(adsbparms[2]),
                                    transmittedResult, transmittedResult,
                                    ref parityvalue, ref flaggedbytes, ref adsbrslt);
                                adsbdatarows[0].BeginEdit();
                                // For table 17 the address goes into Mode_A_Id and the hex message
                                // into TxRx rather than the table 0 column names.
                                adsbdatarows[0]["Mode_A_Id"] = transmittedResult;
                                adsbdatarows[0]["SPIState"] = SPI;
                                adsbdatarows[0]["EmergencyState"] = emergencystate;
                                adsbdatarows[0]["AirborneState"] = airbornestate;
                                adsbdatarows[0]["TxRx"] = mytools.GetHexFormat(parityvalue);
                                adsbdatarows[0]["InterrCommunicationType"] = adsbparms[3].ToString();
                                adsbdatarows[0].EndEdit();
                                PopulateInterrTableGrid();
                                if (ITable.Count > 0)
                                {
                                    // Unlike mode 1, the lookup here matches on the zero-based
                                    // reply number alone.
                                    int indexer = ITable.FindIndex(it => it.RowIndex == xpdrReply);
                                    UpdateITable(indexer, eXPDRSDXEditableFields.XPDR_TX, true, GetSingleITableSchema(adsbdatarows[0]));
                                }
                                break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns "#" whenever nothing is produced, and valid reports whether the selected test
        /// mode is in testmode and, for modes 1 to 3, whether a matching row exists.
        /// </summary>
        public string GetTTGModeSTableData(List<byte> testmode, int rowindex, out bool valid)
        {
            short xpdrReply = 0;
            string rslt = "#";
            uint dblmname;
            DataRow dblrows;
            
            // The assignment inside the condition sets valid; when the mode is not allowed the
            // method returns "#" with valid false.
            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                switch (cboTestMode.SelectedIndex)
                {
                    case 0 :
                    case 4 :
                        // valid stays true here even when the interrogation type is not 6, so the
                        // caller receives "#" with valid true.
                        if (cboInterrType.SelectedIndex != 6) { break; }
                        dblrows = dataSetSDX.Tables[0].Rows[rowindex];
                        // The stored hex drops its last six digits, which are 24 bits, and gets
                        // the stored address in their place as six uppercase hex digits:
                        // "...ABCDEF" with address 4660 becomes "...001234". An address that does
                        // not parse gives "000000".
                        rslt = dblrows["XPDRMSGDb"].ToString().Remove(dblrows["XPDRMSGDb"].ToString().Length - 6, 6) +
                            (uint.TryParse(dblrows["TransmittedAddress"].ToString(), out dblmname) ? dblmname.ToString("X6") : "".PadLeft(6, '0'));
                        break;
                    case 1 :
                        DataRow[] dataRows = dataSetSDX.Tables[13].Select("topbot = " + rowindex.ToString());
                        // valid is reset by whether a topbot match exists; a match whose message
                        // type is not 6 still returns "#" with valid true.
                        if (valid = dataRows.Length > 0)
                        {
                            short.TryParse(dataRows[0]["interrmsgencodeReply"].ToString(), out xpdrReply);
                            byte mode = mytools.GetXPDRInterrogationType(dataRows[0]["InterrMessageType"].ToString());
                            switch (mode)
                            {
                                case 6:
                                    rslt = dataRows[0]["encodedhexnumber"].ToString().Remove(dataRows[0]["encodedhexnumber"].ToString().Length - 6, 6) +
                                        (uint.TryParse(dataRows[0]["TransmittedAddress"].ToString(), out dblmname) ? dblmname.ToString("X6") : "".PadLeft(6, '0'));
                                    break;
                            }
                        }
                        break;
                    case 2:
                        DataRow[] adsbdatarows = dataSetSDX.Tables[17].Select("Number = " + rowindex.ToString());
                        // As in mode 1, valid tracks only whether a table 17 row numbered rowindex
                        // was found.
                        if (valid = adsbdatarows.Length > 0)
                        {
                            short.TryParse(adsbdatarows[0]["TxRxID"].ToString(), out xpdrReply);
                            int mode = mytools.GetSDXTxBlockMode(adsbdatarows[0]["BlockGroup"].ToString());
                            switch (mode)
                            {
                                case 0:
                                    // Mode_A_Id is parsed as decimal here, matching the uint that
                                    // SetTTGModeSTableData writes into that column.
                                    rslt = adsbdatarows[0]["TxRx"].ToString().Remove(adsbdatarows[0]["TxRx"].ToString().Length - 6, 6) +
                                        (uint.TryParse(adsbdatarows[0]["Mode_A_Id"].ToString(), out dblmname) ? dblmname.ToString("X6") : "".PadLeft(6, '0'));
                                    break;
                            }
                        }
                        break;
                    case 3 :
                        // Test mode 3 reads from table 14, a table that SetTTGModeSTableData does
                        // not write; FirstOrDefault yields null when no row is numbered rowindex.
                        dblrows = dataSetSDX.Tables[14].Select("Number = " + rowindex.ToString()).FirstOrDefault();
                        if (valid = dblrows != default(DataRow))
                        {
                            int mode = mytools.GetSDXTxBlockMode(dblrows["BlockGroup"].ToString());
                            switch (mode)
                            {
                                case 0:
                                    // In table 14, Mode_A_Id is read as hex digits, so "1234"
                                    // becomes 0x1234 and is written back as "001234".
                                    rslt = dblrows["TxRx"].ToString().Remove(dblrows["TxRx"].ToString().Length - 6, 6) +
                                       (uint.TryParse(dblrows["Mode_A_Id"].ToString(), System.Globalization.NumberStyles.AllowHexSpecifier, null, out dblmname) ? dblmname.ToString("X6") : "".PadLeft(6, '0'));
                                    break;
                            }
                        }
                        break;
                }
            }
            return rslt;
        }
    }
}
