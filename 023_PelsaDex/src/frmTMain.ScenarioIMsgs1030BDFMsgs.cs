/*
 * Applies scenario edits to the current scenario's DataSet. Individual interrogation messages live
 * in table 42, 1030 block messages in table 44, and DF-long messages for dynamic intruders in
 * table 45 plus their schedule. The update handlers take an ASCII comma-separated payload. They
 * append any missing rows up to the requested number, then change one field. When a message
 * changes, its mask data comes from myContainer.GetMaskInfo, the message is re-encoded through
 * mytools.Encoding_ByMode, and the result is stored back as hex. The try-based handlers report
 * errors through ShowErrorIndicator and set the shared frmTMain.doScenarioMember in finally, so a
 * waiting thread is released even when the edit fails.
 */
using System;
using System.Data;
using System.ServiceModel;
using System.Net.Security;
using System.Security;
using System.Windows;
using System.Windows.Forms;
using System.Text;
using System.Security.Authentication;
using System.Xml.Serialization;
using System.IO.Ports;
using UATencoding;
using TPGEUtilities;
using TPGEMessage;
using SoltaVel;
using SYTATIX;
using DorbeVan;
using GarneVik;
using AlvaLor;
using System.Media;
using System.Data.OleDb;
using System.Collections.Generic;
using DataView = System.Data.DataView;
using System.Linq;
using System.ServiceProcess;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using CYVIDOR;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region TPGE Scenario Interface

        #region PELRIZA Individual Messages
        /// <summary>
        /// Rebuilds table 42 from scratch for SSR scenarios. It clears every row, then adds nint
        /// rows through AddDF0IMessageTable, each at zero current power with the scenario power and
        /// the first 1090 channel. For nint = 3 the loop passes i = 0, 1, 2 with the last argument
        /// 1, 2, 3. A zero or negative nint leaves the table empty. Other scenario types change
        /// nothing but still signal doScenarioMember.
        /// </summary>
        private void Scenario_IMessagesQuantity(Int16 nint)
        {
            double power = 0;

            try
            {
                if (frmTMain.scenarioTypeSelected == eScenarioType.SSR)
                {
                    double currentIPower = 0;

                    // Table 0, row 0, column 0 holds the scenario power as text. An unparsable
                    // value falls back to 0 instead of throwing, so a bad cell still lets the rows
                    // be created.
                    power = double.TryParse(currentScenario.dataSetScenario.Tables[0].Rows[0][0].ToString(), out power) ? power : 0;

                    // Clearing first makes the quantity absolute: the table ends with exactly nint
                    // rows, not nint added to the old ones.
                    currentScenario.dataSetScenario.Tables[42].Rows.Clear();

                    for (Int16 i = 0; i < nint; i++)
                    {
                        AddDF0IMessageTable(i, 1, currentIPower, power, mytools.PELRIZA1090Channels[0], (short)(i + 1));
                    }
                }
            }
            catch (Exception e)
            {
                // A failure, such as an empty table 0 or too few tables, is shown on txtMenuName
                // and ends the rebuild part-way; rows already added stay in the table.
                ShowErrorIndicator(this.txtMenuName, "Refresh Controls - PELRIZA Individual Messages Quantity - " + e.Message, "Update Failed", true);
            }
            finally
            {
                // Set in finally, so whatever waits on this shared signal is released whether the
                // rebuild worked or failed.
                frmTMain.doScenarioMember.Set();

            }
        }

        /// <summary>
        /// Applies one field edit to an individual message. The payload is "interval,field,value":
        /// sData[0] picks the row by NInterval, sData[1] is matched against IMsgIndex, and sData[2]
        /// is the new value. Fewer than three parts makes an index throw, which the catch reports.
        /// Columns used below: 1 mode, 2 message ID, 3 message hex, 4 address, 8 Tx channel, 9
        /// power, 13 AP delay.
        /// </summary>
        private void Scenario_SIMessageUpdateFields(byte[] data)
        {
            string[] sData = Encoding.ASCII.GetString(data).Split(',');

            short sMSize = 0;
            int index = 0;
            // iData and ap1 only receive outputs from Encoding_ByMode; this method never reads
            // them afterward.
            ushort[] iData = new ushort[14];
            uint ap1 = 0, address = 0;


            string message = "";
            string locSimMode = "";

            try
            {
                // sData[0] must parse as an Int16; anything else throws and is reported by the
                // catch without touching the table.
                Int16 nInterval = Convert.ToInt16(sData[0]);
                if (frmTMain.scenarioTypeSelected == eScenarioType.SSR)
                {

                    // Select returns every row whose NInterval matches, but only the first one is
                    // edited, so duplicate intervals leave the others untouched.
                    DataRow[] selectedIRows = currentScenario.dataSetScenario.Tables[42].Select("NInterval = " + nInterval.ToString());

                    if (selectedIRows.Length <= 0)
                    {
                        Int16 nDummy = 0;
                        double currentIPower = 0;
                        double power = double.TryParse(currentScenario.dataSetScenario.Tables[0].Rows[0][0].ToString(), out power) ? power : 0;

                        // Sorting by NInterval descending puts the highest row first, and its
                        // column 0 sets the point where appending resumes.
                        DataRow[] lastRow = currentScenario.dataSetScenario.Tables[42].Select("", "NInterval DESC");

                        if (lastRow.Length > 0)
                        {
                            // Example: a highest value of 2 with nInterval 5 gives nDummy 2, so
                            // the loop adds i = 2, 3, 4 with last argument 3, 4, 5. An empty table
                            // leaves nDummy at 0 and adds five rows. If nInterval is at or below
                            // nDummy, nothing is added and the second Select may still find no
                            // row.
                            nDummy = Convert.ToInt16(lastRow[0][0].ToString());
                            sMSize = nInterval;
                        }
                        else
                        {
                            sMSize = nInterval;
                        }

                        for (short i = nDummy; i < sMSize; i++)
                        {
                            this.AddDF0IMessageTable(i, 1, currentIPower, power, mytools.PELRIZA1090Channels[0], (short)(i + 1));
                        }

                        // Re-query after appending so the edit below can reach the row just
                        // created.
                        selectedIRows = currentScenario.dataSetScenario.Tables[42].Select("NInterval = " + nInterval.ToString());
                    }

                    if (selectedIRows.Length > 0)
                    {
                        // sData[1] chooses which column to write. An unmatched code falls to
                        // default and changes nothing.
                        switch (Convert.ToByte(sData[1]))
                        {
                            case (int)IMsgIndex.PowerLevel:
                                selectedIRows[0].BeginEdit();
                                // Power goes to column 9 as a double. A non-numeric value throws
                                // before the column is written.
                                selectedIRows[0][9] = Convert.ToDouble(sData[2]);
                                selectedIRows[0].EndEdit();
                                break;
                            case (int)IMsgIndex.APDelay:
                                selectedIRows[0].BeginEdit();
                                // The AP delay is stored as an Int16 in column 13. Values outside
                                // -32768..32767 overflow, and the catch reports them.
                                selectedIRows[0][13] = Convert.ToInt16(sData[2]);
                                selectedIRows[0].EndEdit();
                                break;
                            case (int)IMsgIndex.Interrogation:

                                // Here sData[2] is an eInterrogationType code that selects a
                                // branch; it is not stored as given.
                                byte interType = Convert.ToByte(sData[2]);

                                switch (interType)
                                {
                                    case (int)eInterrogationType.UF04:
                                    case (int)eInterrogationType.UF05:
                                        // UF04 and UF05 re-encode the message already held in
                                        // column 3 rather than taking a new one. The stored hex is
                                        // turned into a binary string, packed into bytes and
                                        // decoded for its mask data.
                                        message = mytools.GetBinFormat(selectedIRows[0][3].ToString(), selectedIRows[0][3].ToString().Length);

                                        byte[] byteArray = new byte[14];
                                        // Bits are packed eight at a time into a 14-byte array. A
                                        // 56-bit message starts at k = 7, so its seven bytes sit
                                        // right-aligned in byteArray[7..13]; a 112-bit message
                                        // fills 0..13. A length that is not a multiple of eight
                                        // makes Substring throw.
                                        int k = message.Length == 56 ? 7 : 0;
                                        for (int j = 0; j < message.Length; j = j + 8)
                                        {
                                            byteArray[k++] = Convert.ToByte(message.Substring(j, 8), 2);
                                        }
                                        // GetMaskInfo is queried with WORD4 for UF04 and WORD5 for
                                        // UF05. In the returned list, entry 1 feeds the RF length,
                                        // entry 2 the mask ID and entry 3 the message ID written
                                        // to column 2.
                                        List<object> messageDecodingList = myContainer.GetMaskInfo(byteArray,
                                        interType == (int)eInterrogationType.UF04 ? (int)eTypeRoll.WORD4 : (int)eTypeRoll.WORD5);
                                        // Both the AP ConfigID and the parity inputs come from the
                                        // address in column 4; a blank or non-numeric address
                                        // falls back to 0. message is rewritten in place and then
                                        // stored as hex.
                                        mytools.Encoding_ByMode(Convert.ToByte(messageDecodingList[1]),//RF Length
                                               Convert.ToByte(messageDecodingList[2]),//Mask ID
                                               uint.TryParse(selectedIRows[0][4].ToString(), out address) ? address : 0, //AP ConfigID
                                               uint.TryParse(selectedIRows[0][4].ToString(), out address) ? address : 0, //Update Parity Field
                                            ref message, //Update Message
                                            ref iData, //Message in array format already Decoded!
                                            ref ap1
                                        );

                                        selectedIRows[0].BeginEdit();
                                        selectedIRows[0][3] = mytools.GetHexFormat(message); //Message
                                        selectedIRows[0][2] = messageDecodingList[3].ToString(); //Message ID

                                        // Mode and Tx channel are reset only when the stored mode
                                        // differs from the one the type implies. UF04 maps to
                                        // MODESPRI on the first 1030 channel, and UF05 to MODES on
                                        // the first 1090 channel. Re-sending the same type keeps a
                                        // channel already chosen for the row.
                                        if (selectedIRows[0][1].ToString().CompareTo(mytools.SIMessageModes[interType == (int)eInterrogationType.UF04 ? (int)eModeType.MODESPRI : (int)eModeType.MODES]) != 0)
                                        {
                                            selectedIRows[0][1] = mytools.SIMessageModes[interType == (int)eInterrogationType.UF04 ? (int)eModeType.MODESPRI : (int)eModeType.MODES];

                                            if (interType == (int)eInterrogationType.UF04)
                                            {
                                                selectedIRows[0][8] = mytools.PELRIZA1030Channels[0];
                                            }
                                            else
                                            {
                                                selectedIRows[0][8] = mytools.PELRIZA1090Channels[0];
                                            }
                                        }
                                        selectedIRows[0].EndEdit();

                                        break;
                                    // Any other interrogation type gets no encoded message, so
                                    // column 3 becomes N/A. The name comes from
                                    // InterrogationTypeName at interType - 2, so codes below 2
                                    // give a negative index that the catch reports. The mode
                                    // becomes entry 1 of SIMessageModes on the first 1030 channel.
                                    default:
                                        selectedIRows[0].BeginEdit();
                                        selectedIRows[0][3] = "N/A";
                                        selectedIRows[0][2] = mytools.InterrogationTypeName[interType - 2];
                                        selectedIRows[0][1] = mytools.SIMessageModes[1];
                                        selectedIRows[0][8] = mytools.PELRIZA1030Channels[0];
                                        selectedIRows[0].EndEdit();
                                        break;
                                }
                                break;
                            case (int)IMsgIndex.TxChannel:

                                // The allowed channel list depends on the row's current mode,
                                // found by exact string match in SIMessageModes. A mode missing
                                // from that list gives -1, and no case runs.
                                locSimMode = selectedIRows[0][1].ToString();
                                byte txValue = Convert.ToByte(sData[2]);

                                switch (Array.FindIndex(mytools.SIMessageModes, s => s == locSimMode))
                                {
                                    case (int)eModeType.MODES:
                                        selectedIRows[0].BeginEdit();
                                        // txValue indexes PELRIZA1090Channels directly. A value
                                        // beyond that array throws and is reported through the
                                        // catch block.
                                        selectedIRows[0][8] = mytools.PELRIZA1090Channels[txValue];
                                        selectedIRows[0].EndEdit();
                                        break;
                                    case (int)eModeType.MODEC:
                                    case (int)eModeType.MODESPRI:
                                        // Mode C and the priority Mode S mode accept only CH1 of
                                        // the 1030 list. Any other value is rejected with a
                                        // timestamped note through TTGInterface_Messages, and the
                                        // row keeps its channel.
                                        if (txValue == (int)ePelriza1030Chls.CH1)
                                        {
                                            selectedIRows[0].BeginEdit();
                                            selectedIRows[0][8] = mytools.PELRIZA1030Channels[txValue];
                                            selectedIRows[0].EndEdit();
                                        }
                                        else
                                        {
                                            this.TTGInterface_Messages(System.DateTime.Now.ToString() + " - Invalid Tx Channel Value. Review the definition for the Individual Message Number " + nInterval.ToString() + ".", false);
                                        }
                                        break;
                                }
                                break;
                            case (int)IMsgIndex.Message:

                                // An empty value is ignored, so this path never blanks the stored
                                // message.
                                if (sData[2].Length > 0)
                                {
                                    message = mytools.GetBinFormat(sData[2], sData[2].Length);

                                    locSimMode = selectedIRows[0][1].ToString();

                                    // Only rows in MODES or MODESPRI are re-encoded. Other modes,
                                    // or a mode string not found, leave the row as it was.
                                    if ((index = Array.FindIndex(mytools.SIMessageModes, s => s == locSimMode)) >= 0)
                                    {
                                        switch (index)
                                        {
                                            case (int)eModeType.MODES:
                                            case (int)eModeType.MODESPRI:
                                                byte[] byteArray = new byte[14];
                                                int k = message.Length == 56 ? 7 : 0;
                                                for (int j = 0; j < message.Length; j = j + 8)
                                                {
                                                    byteArray[k++] = Convert.ToByte(message.Substring(j, 8), 2);
                                                }
                                                // The roll type depends on the mode: ROLL for MODES,
                                                // ROLL2 for MODESPRI.
                                                List<object> messageDecodingList = myContainer.GetMaskInfo(byteArray, index == (int)eModeType.MODES ? (int)eTypeRoll.ROLL : (int)eTypeRoll.ROLL2);

                                                // The address is the last 24 bits of the new
                                                // message, read as base 2; for a 56-bit message
                                                // these are bits 32 to 55. It feeds both encoding
                                                // inputs and is then stored in column 4. The row's
                                                // address therefore follows the message, the reverse
                                                // of the Interrogation case, which reads the address
                                                // from the row.
                                                address = Convert.ToUInt32(message.Substring(message.Length - 24), 2);

                                                mytools.Encoding_ByMode(Convert.ToByte(messageDecodingList[1]),//RF Length
                                                     Convert.ToByte(messageDecodingList[2]),//Mask ID
                                                     address, //AP ConfigID
                                                     address, //Update Parity Field
                                                  ref message, //Update Message
                                                  ref iData, //Message in array format already Decoded!
                                                  ref ap1);

                                                selectedIRows[0].BeginEdit();
                                                selectedIRows[0][4] = address;
                                                selectedIRows[0][3] = mytools.GetHexFormat(message); //Message
                                                selectedIRows[0][2] = messageDecodingList[3].ToString(); //Message ID
                                                selectedIRows[0].EndEdit();
                                                break;


                                        }
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The label names this field-update handler, which separates its failures from
                // those of the quantity rebuild.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - PELRIZA Individual Messages Update Fields - " + e.Message, "Update Failed", true);
            }
            finally
            {
                frmTMain.doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Rebuilds table 44 for SSR or TPGD scenarios. It clears the table, adds nint rows through
        /// AddUF01030BTable on the first 1030 channel, then refreshes the scenario map for the
        /// PELRIZA_1030B generator. With nint = 2 the loop passes i = 0, 1 and last argument 1, 2.
        /// </summary>
        private void Scenario_1030BNIntervals(Int16 nint)
        {
            try
            {
                if (frmTMain.scenarioTypeSelected == eScenarioType.SSR ||
                    frmTMain.scenarioTypeSelected == eScenarioType.TPGD)
                {
                    currentScenario.dataSetScenario.Tables[44].Rows.Clear();

                    for (Int16 i = 0; i < nint; i++)
                    {
                        this.AddUF01030BTable(i, 1, mytools.PELRIZA1030Channels[0], (short)(i + 1));
                    }

                    // The map refresh runs once, after all rows are added, rather than once per
                    // row.
                    currentScenario.RefreshScenarioMap((byte)GeneratorType.PELRIZA_1030B);
                }
            }
            catch (Exception e)
            {
                ShowErrorIndicator(txtMenuName, "Refresh Controls - 1030 Block Messages Quantity - " + e.Message, "Update Failed", true);
            }
            finally
            {
                frmTMain.doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Follows the same payload and append-then-edit steps as the individual-message handler,
        /// but works on table 44. Columns used: 1 mode text, 2 message ID, 3 message hex, 4
        /// address, 5 Tx channel, 6 power. It accepts TPGD scenarios as well as SSR, and refreshes
        /// the 1030B map whenever rows are appended.
        /// </summary>
        private void Scenario_1030BUpdateFields(byte[] data)
        {
            string[] sData = Encoding.ASCII.GetString(data).Split(',');

            short sMSize = 0;
            int index = 0;

            ushort[] iData = new ushort[14];
            uint ap1 = 0, address = 0;


            string message = "";
            string locSimMode = "";

            try
            {
                Int16 nInterval = Convert.ToInt16(sData[0]);
                if (frmTMain.scenarioTypeSelected == eScenarioType.SSR || frmTMain.scenarioTypeSelected == eScenarioType.TPGD)
                {

                    DataRow[] selectedIRows = currentScenario.dataSetScenario.Tables[44].Select("NInterval = " + nInterval.ToString());

                    if (selectedIRows.Length <= 0)
                    {
                        Int16 nDummy = 0;

                        // The highest NInterval comes first, and column 0 of that row is where
                        // appending starts.
                        DataRow[] lastRow = currentScenario.dataSetScenario.Tables[44].Select("", "NInterval DESC");

                        if (lastRow.Length > 0)
                        {
                            nDummy = Convert.ToInt16(lastRow[0][0].ToString());
                            sMSize = nInterval;
                        }
                        else
                        {
                            sMSize = nInterval;
                        }

                        for (short i = nDummy; i < sMSize; i++)
                        {
                            this.AddUF01030BTable(i, 1, mytools.PELRIZA1030Channels[0], (short)(i + 1));
                        }

                        // The map is refreshed before re-selecting, so it includes the appended
                        // rows even when the edit that follows does nothing.
                        currentScenario.RefreshScenarioMap((byte)GeneratorType.PELRIZA_1030B);
                        selectedIRows = currentScenario.dataSetScenario.Tables[44].Select("NInterval = " + nInterval.ToString());
                    }

                    if (selectedIRows.Length > 0)
                    {
                        switch (Convert.ToByte(sData[1]))
                        {
                            // Power is written to column 6 here, not 9 as in table 42.
                            case (int)IMsgBlockIndex.PowerLevel:
                                selectedIRows[0].BeginEdit();
                                selectedIRows[0][6] = Convert.ToDouble(sData[2]);
                                selectedIRows[0].EndEdit();
                                break;
                            case (int)IMsgBlockIndex.Interrogation:

                                byte interType = Convert.ToByte(sData[2]);

                                switch (interType)
                                {
                                    // Only UF04 is encoded in this table, and its mode text is a
                                    // fixed literal rather than an entry looked up in
                                    // SIMessageModes.
                                    case (int)eInterrogationType.UF04:

                                        // If the stored message cannot be converted, the message
                                        // from the first row returned by GetSquitterByMaskID(21)
                                        // is used instead. When that lookup returns no rows,
                                        // message stays empty, the packing loop does nothing, and
                                        // an unfilled 14-byte array goes to GetMaskInfo.
                                        try { message = mytools.GetBinFormat(selectedIRows[0][3].ToString(), selectedIRows[0][3].ToString().Length); }
                                        catch (Exception e)
                                        {
                                            string eMessage = e.Message;
                                            DataTable squitter = myContainer.GetSquitterByMaskID(21);
                                            if (squitter.Rows.Count > 0)
                                            {
                                                message = mytools.GetBinFormat(squitter.Rows[0][3].ToString(), squitter.Rows[0][3].ToString().Length);
                                            }
                                        }

                                        byte[] byteArray = new byte[14];
                                        int k = message.Length == 56 ? 7 : 0;
                                        for (int j = 0; j < message.Length; j = j + 8)
                                        {
                                            byteArray[k++] = Convert.ToByte(message.Substring(j, 8), 2);
                                        }
                                        // Block messages always use WORD0 for the mask lookup,
                                        // whatever the row held before.
                                        List<object> messageDecodingList = myContainer.GetMaskInfo(byteArray, (int)eTypeRoll.WORD0);
                                        // Unlike table 42, an unparsable address here defaults to
                                        // 1, not 0.
                                        mytools.Encoding_ByMode(Convert.ToByte(messageDecodingList[1]),//RF Length
                                               Convert.ToByte(messageDecodingList[2]),//Mask ID
                                               uint.TryParse(selectedIRows[0][4].ToString(), out address) ? address : 1, //AP ConfigID
                                               uint.TryParse(selectedIRows[0][4].ToString(), out address) ? address : 1, //Update Parity Field
                                            ref message, //Update Message
                                            ref iData, //Message in array format already Decoded!
                                            ref ap1
                                        );

                                        selectedIRows[0].BeginEdit();
                                        selectedIRows[0][3] = mytools.GetHexFormat(message); //Message
                                        selectedIRows[0][2] = messageDecodingList[3].ToString(); //Message ID
                                        selectedIRows[0][1] = "Mode S Interrogation";
                                        selectedIRows[0].EndEdit();
                                        break;
                                    // Other types become ATCRBS rows with no message. The name
                                    // index is interType - 1 here, against interType - 2 for table
                                    // 42, so code 0 throws and is reported by the catch. The Tx
                                    // channel is reset to the first 1030 channel.
                                    default:
                                        selectedIRows[0].BeginEdit();
                                        selectedIRows[0][3] = "N/A";
                                        selectedIRows[0][2] = mytools.InterrogationTypeName[interType - 1];
                                        selectedIRows[0][1] = "ATCRBS Interrogation";
                                        selectedIRows[0][5] = mytools.PELRIZA1030Channels[0];
                                        selectedIRows[0].EndEdit();
                                        break;
                                }
                                break;

                            case (int)IMsgBlockIndex.TxChannel:
                                // Block messages accept only CH1 of the 1030 list, whatever their
                                // mode. Other values are logged with a timestamp and ignored.
                                byte txValue = Convert.ToByte(sData[2]);
                                if (txValue == (int)ePelriza1030Chls.CH1)
                                {
                                    selectedIRows[0].BeginEdit();
                                    selectedIRows[0][5] = mytools.PELRIZA1030Channels[txValue];
                                    selectedIRows[0].EndEdit();
                                }
                                else
                                {
                                    this.TTGInterface_Messages(System.DateTime.Now.ToString() + " - Invalid Tx Channel Value. Review the definition for the 1030 Message Number " + nInterval.ToString() + ".", false);
                                }
                                break;
                            case (int)IMsgBlockIndex.Message:

                                if (sData[2].Length > 0)
                                {
                                    message = mytools.GetBinFormat(sData[2], sData[2].Length);

                                    locSimMode = selectedIRows[0][1].ToString();

                                    if ((index = Array.FindIndex(mytools.SIMessageModes, s => s == locSimMode)) >= 0)
                                    {
                                        // The index found for the mode text is compared against
                                        // eInterrogationType.UF04. Only that match re-encodes the
                                        // message, using WORD0 as the Interrogation case does.
                                        switch (index)
                                        {
                                            case (int)eInterrogationType.UF04:
                                                byte[] byteArray = new byte[14];
                                                int k = message.Length == 56 ? 7 : 0;
                                                for (int j = 0; j < message.Length; j = j + 8)
                                                {
                                                    byteArray[k++] = Convert.ToByte(message.Substring(j, 8), 2);
                                                }
                                                List<object> messageDecodingList = myContainer.GetMaskInfo(byteArray, (int)eTypeRoll.WORD0);

                                                // The last 24 bits of the new message become the
                                                // address, which feeds the encoding and is then
                                                // saved in column 4.
                                                address = Convert.ToUInt32(message.Substring(message.Length - 24), 2);

                                                mytools.Encoding_ByMode(Convert.ToByte(messageDecodingList[1]),//RF Length
                                                     Convert.ToByte(messageDecodingList[2]),//Mask ID
                                                     address, //AP ConfigID
                                                     address, //Update Parity Field
                                                  ref message, //Update Message
                                                  ref iData, //Message in array format already Decoded!
                                                  ref ap1);

                                                selectedIRows[0].BeginEdit();
                                                selectedIRows[0][4] = address;
                                                selectedIRows[0][3] = mytools.GetHexFormat(message); //Message
                                                selectedIRows[0][2] = messageDecodingList[3].ToString(); //Message ID
                                                selectedIRows[0].EndEdit();
                                                break;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ShowErrorIndicator(txtMenuName, "Refresh Controls - 1030 Block Messages Update Fields - " + e.Message, "Update Failed", true);
            }
            finally
            {
                frmTMain.doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Writes the received period straight into numS1030BPeriod for SSR or TPGD scenarios; with
        /// no current scenario it only signals. There is no try block here, and Set follows the
        /// write.
        /// </summary>
        private void Scenario_1030BRepetitionRate(double value)
        {
            if (currentScenario != null)
            {
                if (frmTMain.scenarioTypeSelected == eScenarioType.SSR ||
                    frmTMain.scenarioTypeSelected == eScenarioType.TPGD)
                {
                    currentScenario.numS1030BPeriod.Value = value;
                }
            }

            frmTMain.doScenarioMember.Set();
        }


        #endregion

        #region Dynamic One-Shot  Messages (DF-LONG Intruders)

        /// <summary>
        /// Sets how many DF-long messages one dynamic intruder has; the payload is
        /// "intruder,count". The intruder number first raises the dynamic-count control of the
        /// active channel group if it is below that number. GetINumber then resolves the number
        /// used in the tables. All of that intruder's messages are removed, and count new ones are
        /// added with MNumber 1..count, carrying the intruder's address, range and power.
        /// </summary>
        private void Scenario_DynamicDFMsgsNMessages(byte[] data)
        {
            string[] sData = Encoding.ASCII.GetString(data).Split(',');

            UInt32 myVar = 0;
            double myVarD = 0;
            string locSimMode = "";

            try
            {
                int iNumber = Convert.ToInt16(sData[0]);
                if (frmTMain.scenarioTypeSelected == eScenarioType.SSR || frmTMain.scenarioTypeSelected == eScenarioType.TPGD)
                {
                    // The count control changes only while actionEvent reads LoadingScenario, and
                    // actionEvent is set back to None before the intruder lookup.
                    currentScenario.actionEvent = eActionEvent.LoadingScenario;

                    // Only the control for the active channel group is touched. If its value is
                    // below iNumber, Value + |Value - iNumber| equals iNumber, for example 2 + 3 =
                    // 5 for value 2 and intruder 5. A control that is already large enough is left
                    // alone and never lowered.
                    switch (currentScenario.ChannelGrouping)
                    {
                        case ePelrizaTxChannels.TxCH1:
                            if (currentScenario.numDynQ1090RX1.Value - iNumber < 0)
                            {
                                currentScenario.numDynQ1090RX1.Value = currentScenario.numDynQ1090RX1.Value + Math.Abs(currentScenario.numDynQ1090RX1.Value - iNumber);
                            }
                            break;
                        case ePelrizaTxChannels.TxCH2:
                            if (currentScenario.numDynQ1090RX2.Value - iNumber < 0)
                            {
                                currentScenario.numDynQ1090RX2.Value = currentScenario.numDynQ1090RX2.Value + Math.Abs(currentScenario.numDynQ1090RX2.Value - iNumber);
                            }
                            break;
                        case ePelrizaTxChannels.TxCH3:
                            if (currentScenario.numDynQ1090RX3.Value - iNumber < 0)
                            {
                                currentScenario.numDynQ1090RX3.Value = currentScenario.numDynQ1090RX3.Value + Math.Abs(currentScenario.numDynQ1090RX3.Value - iNumber);
                            }
                            break;
                        case ePelrizaTxChannels.TxCH4:
                            if (currentScenario.numDynQ1090RX4.Value - iNumber < 0)
                            {
                                currentScenario.numDynQ1090RX4.Value = currentScenario.numDynQ1090RX4.Value + Math.Abs(currentScenario.numDynQ1090RX4.Value - iNumber);
                            }
                            break;
                    }

                    currentScenario.actionEvent = eActionEvent.None;

                    // The channel group's byte value indexes PELRIZAAllChannels to get the sim
                    // mode text passed to GetINumber.
                    locSimMode = mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping];

                    // From here on, iNumber holds the value GetINumber returned, not the one
                    // received, and every table filter and new row uses it.
                    iNumber = currentScenario.GetINumber(eIType.DF_LONG, (short)iNumber, (short)iNumber, locSimMode);

                    DataRow intruder = currentScenario.GetIntruderRecord((int)IImsgIndex.SimMode, iNumber);

                    // Intruder columns read: 5 address, 3 start range, 4 end range, 13 power.
                    // Blank or non-numeric cells fall back to 0, or to -20 for power.
                    myVar = uint.TryParse(intruder[5].ToString(), out myVar) ? myVar : 0;
                    double startRange = double.TryParse(intruder[3].ToString(), out myVarD) ? myVarD : 0;
                    double endRange = double.TryParse(intruder[4].ToString(), out myVarD) ? myVarD : 0;
                    double power = double.TryParse(intruder[13].ToString(), out myVarD) ? myVarD : -20;

                    // Removing first makes the count absolute, as in the quantity handlers for
                    // tables 42 and 44.
                    currentScenario.RemoveOtherMS("INumber = " + iNumber);

                    // sData[1] is converted on every loop test. A count of 0 or less leaves the
                    // intruder with no messages.
                    for (int j = 0; j < Convert.ToInt16(sData[1]); j++)
                    {
                        this.AddDFLongMessageTable((Int16)iNumber, (Int16)(j + 1), myVar, startRange, endRange, power);
                    }
                }
            }
            catch (Exception e)
            {
                ShowErrorIndicator(this.txtMenuName, "Refresh Controls - Dynamic DF Messages Quantity - " + e.Message, "Update Failed", true);
            }
            finally
            {
                frmTMain.doScenarioMember.Set();

            }
        }

        /// <summary>
        /// Edits one DF-long message; the payload is "intruder,field,message number,value". The
        /// intruder is resolved as in the count handler, but its messages are rebuilt only when the
        /// count control had to be raised. A missing message number is then filled by appending
        /// after the current highest one. The Message field re-encodes the given hex and stores it
        /// together with its decoded mask data.
        /// </summary>
        private void Scenario_DynamicDFMsgsUpdateFields(byte[] data)
        {
            string[] sData = Encoding.ASCII.GetString(data).Split(',');

            byte mySelect = 0;

            UInt32 myVar = 0;
            double myVarD = 0;
            string message = "", messageDummy = "";
            // complete becomes true only when the channel group's count control was below the
            // intruder number and had to be raised.
            bool complete = false;

            try
            {
                Int16 iMNumber = Convert.ToInt16(sData[2]);
                int iNumber = Convert.ToInt16(sData[0]);
                if (frmTMain.scenarioTypeSelected == eScenarioType.SSR || frmTMain.scenarioTypeSelected == eScenarioType.TPGD)
                {
                    currentScenario.actionEvent = eActionEvent.LoadingScenario;

                    switch (currentScenario.ChannelGrouping)
                    {
                        case ePelrizaTxChannels.TxCH1:
                            if (currentScenario.numDynQ1090RX1.Value - iNumber < 0)
                            {
                                currentScenario.numDynQ1090RX1.Value = currentScenario.numDynQ1090RX1.Value + Math.Abs(currentScenario.numDynQ1090RX1.Value - iNumber);
                                complete = true;
                            }
                            break;
                        case ePelrizaTxChannels.TxCH2:
                            if (currentScenario.numDynQ1090RX2.Value - iNumber < 0)
                            {
                                currentScenario.numDynQ1090RX2.Value = currentScenario.numDynQ1090RX2.Value + Math.Abs(currentScenario.numDynQ1090RX2.Value - iNumber);
                                complete = true;
                            }
                            break;
                        case ePelrizaTxChannels.TxCH3:
                            if (currentScenario.numDynQ1090RX3.Value - iNumber < 0)
                            {
                                currentScenario.numDynQ1090RX3.Value = currentScenario.numDynQ1090RX3.Value + Math.Abs(currentScenario.numDynQ1090RX3.Value - iNumber);
                                complete = true;
                            }
                            break;
                        case ePelrizaTxChannels.TxCH4:
                            if (currentScenario.numDynQ1090RX4.Value - iNumber < 0)
                            {
                                currentScenario.numDynQ1090RX4.Value = currentScenario.numDynQ1090RX4.Value + Math.Abs(currentScenario.numDynQ1090RX4.Value - iNumber);
                                complete = true;
                            }
                            break;
                    }

                    currentScenario.actionEvent = eActionEvent.None;

                    string locSimMode = mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping];//All Channels

                    iNumber = currentScenario.GetINumber(eIType.DF_LONG, (short)iNumber, (short)iNumber, locSimMode);

                    DataRow intruder = currentScenario.GetIntruderRecord((int)IImsgIndex.SimMode, iNumber);

                    myVar = uint.TryParse(intruder[5].ToString(), out myVar) ? myVar : 0;//ICAO 24-bit address
                    double startRange = double.TryParse(intruder[3].ToString(), out myVarD) ? myVarD : 0;//Vehicle Start Range [NM]
                    double endRange = double.TryParse(intruder[4].ToString(), out myVarD) ? myVarD : 0;//Vehicle End Range [NM]
                    double power = double.TryParse(intruder[13].ToString(), out myVarD) ? myVarD : -20;

                    // When the count was raised, the intruder's messages are replaced by iMNumber
                    // fresh ones numbered 1..iMNumber, so the selected number exists at once.
                    if (complete)
                    {
                        currentScenario.RemoveOtherMS("INumber = " + iNumber);

                        for (int j = 0; j < iMNumber; j++)
                        {
                            this.AddDFLongMessageTable((Int16)iNumber, (Int16)(j + 1), myVar, startRange, endRange, power);
                        }
                    }

                    // Rows in table 45 are keyed by intruder and message number together.
                    DataRow[] selectedMRows = currentScenario.dataSetScenario.Tables[45].Select("INumber = " + iNumber + " AND MNumber = " + iMNumber);

                    if (selectedMRows.Length <= 0)
                    {
                        Int16 nDummy = 0;

                        // The intruder's rows are sorted by MNumber descending, and column 1 of
                        // the first row is read as the highest existing number. Example: a highest
                        // value of 2 with iMNumber 4 adds MNumber 3 and 4, and no rows at all adds
                        // 1 through 4. If iMNumber is not above the highest, nothing is added.
                        DataRow[] lastRow = currentScenario.dataSetScenario.Tables[45].Select("INumber = " + iNumber, "MNumber DESC");

                        if (lastRow.Length > 0)
                        {
                            nDummy = Convert.ToInt16(lastRow[0][1].ToString());
                        }

                        for (short i = (short)(nDummy + 1); i <= iMNumber; i++)
                        {
                            this.AddDFLongMessageTable((Int16)iNumber, i, myVar, startRange, endRange, power);
                        }

                        selectedMRows = currentScenario.dataSetScenario.Tables[45].Select("INumber = " + iNumber + " AND MNumber = " + iMNumber);
                    }

                    if (selectedMRows.Length > 0)
                    {
                        // Only the Message field code is handled; any other code leaves the row
                        // unchanged.
                        switch (Convert.ToByte(sData[1]))
                        {
                            case (int)IImsgBlockIndex.Message:
                                if (sData[3].Length > 0)
                                {
                                    message = mytools.GetBinFormat(sData[3], sData[3].Length);
                                    // The first five bits give the downlink format. Formats whose
                                    // value exceeds DF24 are ignored, with no note to the user.
                                    mySelect = Convert.ToByte(message.Substring(0, 5), 2);

                                    if (mySelect <= ((byte)eDownlinkFormat.DF24))
                                    {
                                        // Input of up to eight characters is padded with trailing
                                        // zero bits to 56 bits, and longer input to 112. PadRight
                                        // never shortens a string that is already longer.
                                        if (sData[3].Length <= 8)
                                        {
                                            message = message.PadRight(56, '0');
                                        }
                                        else
                                        {
                                            message = message.PadRight(112, '0');
                                        }

                                        // DF0, DF4, DF5 and DF11 are cut to 56 bits even when long
                                        // input was given, so they always encode as short frames.
                                        // DF16, 17, 20, 21 and 24 are padded to 112 again, which
                                        // leaves a 112-bit string unchanged. Other formats keep
                                        // the length chosen above.
                                        switch (mySelect)
                                        {
                                            case (int)eDownlinkFormat.DF0:
                                            case (int)eDownlinkFormat.DF4:
                                            case (int)eDownlinkFormat.DF5:
                                            case (int)eDownlinkFormat.DF11:
                                                message = message.Substring(0, 56);
                                                break;
                                            default:
                                                if (mySelect == (int)eDownlinkFormat.DF16
                                                    || mySelect == (int)eDownlinkFormat.DF17
                                                    || mySelect == (int)eDownlinkFormat.DF20
                                                    || mySelect == (int)eDownlinkFormat.DF21
                                                    || mySelect == (int)eDownlinkFormat.DF24)//DF17 Multiple   
                                                {
                                                    message = message.PadRight(112, '0');
                                                }
                                                break;
                                        }

                                        byte[] byteArray = new byte[14];
                                        // Packing works as elsewhere in this handler set: a 56-bit
                                        // frame fills byteArray[7..13], and a 112-bit frame fills
                                        // all 14 bytes.
                                        int k = message.Length == 56 ? 7 : 0;
                                        for (int j = 0; j < message.Length; j = j + 8)
                                        {
                                            byteArray[k++] = Convert.ToByte(message.Substring(j, 8), 2);
                                        }
                                        // ROLLsquitters is the roll type used for this table. The
                                        // returned list supplies position, RF length, mask ID and
                                        // message ID in entries 0 to 3.
                                        List<object> messageDecodingList = myContainer.GetMaskInfo(byteArray, (int)eTypeRoll.ROLLsquitters);

                                        ushort[] iData = new ushort[14];
                                        uint crc1 = 0;

                                        // The intruder's column 5 value feeds both the address and
                                        // parity inputs, so the message is re-encoded for that
                                        // intruder rather than for any address inside the typed
                                        // hex.
                                        mytools.Encoding_ByMode(Convert.ToByte(messageDecodingList[1]),//RF Length
                                                   Convert.ToByte(messageDecodingList[2]),//Mask ID
                                                   myVar, //AP ConfigID
                                                   myVar, //Update Parity Field
                                                ref message, //Update Message
                                                ref iData, //Message in array format already Decoded!
                                                ref crc1);

                                        messageDummy = mytools.GetHexFormat(message); //Message


                                        selectedMRows[0].BeginEdit();
                                        // Column writes: 4 hex message, 3 message ID, 2 position,
                                        // 5 RF length, 6 mask ID. The numeric columns pass through
                                        // ToString and Convert, so a non-numeric list entry throws
                                        // and the catch reports it.
                                        selectedMRows[0][4] = messageDummy;
                                        selectedMRows[0][3] = messageDecodingList[3].ToString(); //Message ID
                                        selectedMRows[0][2] = Convert.ToInt32(messageDecodingList[0].ToString()); //Position
                                        selectedMRows[0][5] = Convert.ToInt16(messageDecodingList[1].ToString()); //RLength
                                        selectedMRows[0][6] = Convert.ToInt16(messageDecodingList[2].ToString()); //Mask ID
                                        selectedMRows[0].EndEdit();

                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic One-Shot Data Update Fields - " + e.Message, "Update Failed", true);
            }
            finally
            {
                frmTMain.doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Splits one DF-long message's range into schedule intervals; the payload is
        /// "intruder,message number,requested count". The intruder is resolved and the message row
        /// ensured exactly as in the field-update handler. The message's schedule rows are then
        /// deleted, and new ones are added covering startRange to endRange in steps of 1.
        /// </summary>
        private void Scenario_DynamicDFMsgNIntervals(byte[] data)
        {
            string[] sData = Encoding.ASCII.GetString(data).Split(',');

            UInt32 myVar = 0;
            double myVarD = 0;
            string locSimMode = "";
            bool complete = false;

            try
            {
                Int16 iMNumber = Convert.ToInt16(sData[1]);
                int iNumber = Convert.ToInt16(sData[0]);
                if (frmTMain.scenarioTypeSelected == eScenarioType.SSR || frmTMain.scenarioTypeSelected == eScenarioType.TPGD)
                {
                    currentScenario.actionEvent = eActionEvent.LoadingScenario;

                    switch (currentScenario.ChannelGrouping)
                    {
                        case ePelrizaTxChannels.TxCH1:
                            if (currentScenario.numDynQ1090RX1.Value - iNumber < 0)
                            {
                                currentScenario.numDynQ1090RX1.Value = currentScenario.numDynQ1090RX1.Value + Math.Abs(currentScenario.numDynQ1090RX1.Value - iNumber);
                                complete = true;
                            }
                            break;
                        case ePelrizaTxChannels.TxCH2:
                            if (currentScenario.numDynQ1090RX2.Value - iNumber < 0)
                            {
                                currentScenario.numDynQ1090RX2.Value = currentScenario.numDynQ1090RX2.Value + Math.Abs(currentScenario.numDynQ1090RX2.Value - iNumber);
                                complete = true;
                            }
                            break;
                        case ePelrizaTxChannels.TxCH3:
                            if (currentScenario.numDynQ1090RX3.Value - iNumber < 0)
                            {
                                currentScenario.numDynQ1090RX3.Value = currentScenario.numDynQ1090RX3.Value + Math.Abs(currentScenario.numDynQ1090RX3.Value - iNumber);
                                complete = true;
                            }
                            break;
                        case ePelrizaTxChannels.TxCH4:
                            if (currentScenario.numDynQ1090RX4.Value - iNumber < 0)
                            {
                                currentScenario.numDynQ1090RX4.Value = currentScenario.numDynQ1090RX4.Value + Math.Abs(currentScenario.numDynQ1090RX4.Value - iNumber);
                                complete = true;
                            }
                            break;
                    }

                    currentScenario.actionEvent = eActionEvent.None;

                    locSimMode = mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping];//All Channels

                    iNumber = currentScenario.GetINumber(eIType.DF_LONG, (short)iNumber, (short)iNumber, locSimMode);

                    DataRow intruder = currentScenario.GetIntruderRecord((int)IImsgIndex.SimMode, iNumber);

                    myVar = uint.TryParse(intruder[5].ToString(), out myVar) ? myVar : 0;//ICAO 24-bit address
                    double startRange = double.TryParse(intruder[3].ToString(), out myVarD) ? myVarD : 0;//Vehicle Start Range [NM]
                    double endRange = double.TryParse(intruder[4].ToString(), out myVarD) ? myVarD : 0;//Vehicle End Range [NM]
                    double power = double.TryParse(intruder[13].ToString(), out myVarD) ? myVarD : -20;

                    if (complete)
                    {
                        currentScenario.RemoveOtherMS("INumber = " + iNumber);

                        for (int j = 0; j < iMNumber; j++)
                        {
                            this.AddDFLongMessageTable((Int16)iNumber, (Int16)(j + 1), myVar, startRange, endRange, power);
                        }
                    }

                    DataRow[] selectedMRows = currentScenario.dataSetScenario.Tables[45].Select("INumber = " + iNumber + " AND MNumber = " + iMNumber);

                    if (selectedMRows.Length <= 0)
                    {
                        Int16 nDummy = 0;

                        DataRow[] lastRow = currentScenario.dataSetScenario.Tables[45].Select("INumber = " + iNumber, "MNumber DESC");

                        if (lastRow.Length > 0)
                        {
                            nDummy = Convert.ToInt16(lastRow[0][1].ToString());
                        }

                        for (short i = (short)(nDummy + 1); i <= iMNumber; i++)
                        {
                            this.AddDFLongMessageTable((Int16)iNumber, i, myVar, startRange, endRange, power);
                        }

                        selectedMRows = currentScenario.dataSetScenario.Tables[45].Select("INumber = " + iNumber + " AND MNumber = " + iMNumber);
                    }

                    // Old schedule rows for this intruder and message are removed first, so the
                    // new intervals replace them instead of adding to them.
                    currentScenario.RemoveOtherMSSchedule("INumber = " + iNumber + " AND MNumber = " + iMNumber);

                    // quantityMS is the smaller of the requested count in sData[2] and the whole
                    // number of units in the range. Example: start 10 and end 15.5 give (int)5.5 =
                    // 5, so a request of 3 gives 3 intervals and a request of 10 gives 5.
                    int quantityMS = (int)((endRange - startRange) / 1) > Convert.ToInt32(sData[2]) ? Convert.ToInt32(sData[2]) : (int)((endRange - startRange) / 1);
                    double beginS = startRange, endS = 0;

                    int k = 0;
                    // Every interval but the last is one unit wide, each starting where the
                    // previous ended. For start 10, end 15.5 and three intervals, the loop adds
                    // [10,11] and [11,12]; the last row then spans [12,15.5] with index 3.
                    for (; k < quantityMS - 1; k++)
                    {
                        endS = beginS + 1;
                        this.AddOtherMSScheduleScenarioTable(iNumber, iMNumber, true, 1, beginS, endS, (short)(k + 1), power);
                        beginS = endS;
                    }

                    // The final interval always ends at endRange and takes whatever range remains.
                    // If quantityMS is 0 or negative, such as for a range shorter than one unit,
                    // the loop is skipped and one row with index 1 covers the whole range.
                    endS = endRange;

                    this.AddOtherMSScheduleScenarioTable(iNumber, iMNumber, true, 1, beginS, endS, (short)(k + 1), power);
                }
            }
            catch (Exception e)
            {
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Intruder DF Message Schedule Intervals - " + e.Message, "Update Failed", true);
            }
            finally
            {
                frmTMain.doScenarioMember.Set();
            }
        }

        #endregion

        #endregion
    }
}
