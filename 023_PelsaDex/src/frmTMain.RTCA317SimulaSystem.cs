/*
 * Handlers that apply commands from a remote source or the UI to the 429 configuration form, the
 * RTCA 317 and real-time simulation forms, and the system screen. They also parse binary intruder
 * records into the intruder grids and build a packed simulation status reply. Most handlers end by
 * signalling doScenarioMember, and the ones that take a source byte store it in sourceACT. When
 * that source is not the UI, a handler replies through FromUIToKernel: "." for the Garmin OEM
 * selection, "*" for other OEMs, or "?" on failure. It then resets sourceACT to UI so a later
 * handler never answers a stale source. Each intruder grid is paired with an ID list whose
 * positions double as row indexes.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ServiceProcess;
using TPGEExportData;
using AlvaLor;
using TPGEUtilities;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        
        // ------------------------- System operational ---------------------------------

        private void TCASSystemSettings_Set429Configuration(byte source, byte[] data)
        {

            // Receives the parsed third field; it stays unused if that field is not an integer.
            int iValue;
            // The payload is ASCII text split on commas: field 0 selects the parameter, field 1
            // selects position (0) or label (1), and field 2 is the value. A value that is not a
            // defined enum member acts as a query, so the handler answers with the current setting
            // instead of changing it.
            string[] myvalues = Encoding.ASCII.GetString(data).Split(',');

            // With fewer than three fields the array indexing throws, and the catch below reports
            // it on the menu name box.
            try
            {
                // If the 429 configuration form does not exist, the command is dropped, but the
                // signal in the finally block still fires.
                if (tpge429Config != null)
                {
                    // Convert.ToByte throws on text that is not numeric or is above 255; the catch
                    // handles that case too.
                    switch (Convert.ToByte(myvalues[0]))
                    {

                        // Altitude has only a position, so a defined value is applied only when
                        // the selector is 0; a selector of 1 with a defined value does nothing.
                        case (byte)eM429SettingParameterIndex.AltPosition:

                            // A value that is not an integer neither sets nor queries anything.
                            if (int.TryParse(myvalues[2], out iValue))
                            {
                                // Enum.IsDefined checks the parsed integer against the enum's
                                // members, so only those exact values are written to
                                // SelectedIndex.
                                if (Enum.IsDefined(typeof(eM429Positions), iValue))
                                {
                                    if (Convert.ToByte(myvalues[1]) == 0)
                                        tpge429Config.cboAltPos.SelectedIndex = iValue;
                                }
                                else
                                    TTG_InstrumentSetting_ReplyToQuery(source, ((tpge429Config.cboAltPos.SelectedIndex >= 0) ? Enum.GetName(typeof(eM429Positions), tpge429Config.cboAltPos.SelectedIndex) : (ScenarioMode == eTTGScenarioMode.Record) ? "*" : "?"));
                            }

                            break;

                        // Latitude checks both selectors against eLatitude429Labels, so the
                        // position combo box accepts the same set of values as the label combo
                        // box.
                        case (byte)eM429SettingParameterIndex.LatPosition:

                            // Same parse rule as altitude: a value that is not an integer leaves
                            // both the combo boxes and the reply untouched.
                            if (int.TryParse(myvalues[2], out iValue))
                            {
                                if (Enum.IsDefined(typeof(eLatitude429Labels), iValue))
                                {
                                    // A selector other than 0 or 1 matches no case and is ignored.
                                    switch (Convert.ToByte(myvalues[1]))
                                    {
                                        case 0:
                                            tpge429Config.cboLatPos.SelectedIndex = iValue;
                                            break;
                                        case 1:
                                            tpge429Config.cboLatLabel.SelectedIndex = iValue;
                                            break;
                                    }
                                }
                                else
                                {
                                    // In query form the reply for selector 0 is the position name
                                    // and for selector 1 the label text; when nothing is selected
                                    // the reply is "*" in Record scenario mode, otherwise "?".
                                    switch (Convert.ToByte(myvalues[1]))
                                    {
                                        case 0:
                                            TTG_InstrumentSetting_ReplyToQuery(source, ((tpge429Config.cboLatLabel.SelectedIndex >= 0) ? Enum.GetName(typeof(eM429Positions), tpge429Config.cboLatPos.SelectedIndex) : (ScenarioMode == eTTGScenarioMode.Record) ? "*" : "?"));
                                            break;
                                        case 1:
                                            // The label text comes from mytools.Latitude429Labels
                                            // at the selected index, so that list must stay
                                            // aligned with the combo box items.
                                            TTG_InstrumentSetting_ReplyToQuery(source, ((tpge429Config.cboLatLabel.SelectedIndex >= 0) ? mytools.Latitude429Labels[tpge429Config.cboLatLabel.SelectedIndex] : (ScenarioMode == eTTGScenarioMode.Record) ? "*" : "?"));
                                            break;
                                    }
                                }
                            }

                            break;

                        // Longitude follows the latitude pattern but validates against
                        // eLongitude429Labels and reads label text from
                        // mytools.Longitude429Labels.
                        case (byte)eM429SettingParameterIndex.LongPosition:

                            // A value that is not an integer leaves the longitude combo boxes and
                            // the reply untouched.
                            if (int.TryParse(myvalues[2], out iValue))
                            {
                                if (Enum.IsDefined(typeof(eLongitude429Labels), iValue))
                                {
                                    switch (Convert.ToByte(myvalues[1]))
                                    {
                                        case 0:
                                            tpge429Config.cboLongPos.SelectedIndex = iValue;
                                            break;
                                        case 1:
                                            tpge429Config.cboLongLabel.SelectedIndex = iValue;
                                            break;
                                    }
                                }
                                else
                                {
                                    // The selector picks the reply: 0 gives the position name, 1
                                    // the label text, and "*" or "?" stands in when nothing is
                                    // selected.
                                    switch (Convert.ToByte(myvalues[1]))
                                    {
                                        case 0:
                                            TTG_InstrumentSetting_ReplyToQuery(source, ((tpge429Config.cboLongLabel.SelectedIndex >= 0) ? Enum.GetName(typeof(eM429Positions), tpge429Config.cboLongPos.SelectedIndex) : (ScenarioMode == eTTGScenarioMode.Record) ? "*" : "?"));
                                            break;
                                        case 1:
                                            TTG_InstrumentSetting_ReplyToQuery(source, ((tpge429Config.cboLongLabel.SelectedIndex >= 0) ? mytools.Longitude429Labels[tpge429Config.cboLongLabel.SelectedIndex] : (ScenarioMode == eTTGScenarioMode.Record) ? "*" : "?"));
                                            break;
                                    }
                                }
                            }

                            break;

                        // Heading follows the same pattern, validating against eHeading429Labels
                        // and replying with text from mytools.Heading429Labels.
                        case (byte)eM429SettingParameterIndex.HdgPosition:

                            // A value that is not an integer leaves the heading combo boxes and
                            // the reply untouched.
                            if (int.TryParse(myvalues[2], out iValue))
                            {
                                if (Enum.IsDefined(typeof(eHeading429Labels), iValue))
                                {
                                    switch (Convert.ToByte(myvalues[1]))
                                    {
                                        case 0:
                                            tpge429Config.cboHeadingPos.SelectedIndex = iValue;
                                            break;
                                        case 1:
                                            tpge429Config.cboHeadingLabel.SelectedIndex = iValue;
                                            break;
                                    }
                                }
                                else
                                {
                                    // As for latitude and longitude, selector 0 replies with a
                                    // position name and selector 1 with label text.
                                    switch (Convert.ToByte(myvalues[1]))
                                    {
                                        case 0:
                                            TTG_InstrumentSetting_ReplyToQuery(source, ((tpge429Config.cboHeadingLabel.SelectedIndex >= 0) ? Enum.GetName(typeof(eM429Positions), tpge429Config.cboHeadingPos.SelectedIndex) : (ScenarioMode == eTTGScenarioMode.Record) ? "*" : "?"));
                                            break;
                                        case 1:
                                            TTG_InstrumentSetting_ReplyToQuery(source, ((tpge429Config.cboHeadingLabel.SelectedIndex >= 0) ? mytools.Heading429Labels[tpge429Config.cboHeadingLabel.SelectedIndex] : (ScenarioMode == eTTGScenarioMode.Record) ? "*" : "?"));
                                            break;
                                    }
                                }
                            }

                            break;

                        // UTC time has only a position, so like altitude it ignores selector 1 for
                        // defined values.
                        case (byte)eM429SettingParameterIndex.UTCPosition:

                            if (int.TryParse(myvalues[2], out iValue))
                            {
                                // Validated against eM429Positions, the same enum used for the
                                // reply text.
                                if (Enum.IsDefined(typeof(eM429Positions), iValue))
                                {
                                    if (Convert.ToByte(myvalues[1]) == 0)
                                        tpge429Config.cboUTCTimePos.SelectedIndex = iValue;
                                }
                                else
                                    TTG_InstrumentSetting_ReplyToQuery(source, ((tpge429Config.cboUTCTimePos.SelectedIndex >= 0) ? Enum.GetName(typeof(eM429Positions), tpge429Config.cboUTCTimePos.SelectedIndex) : (ScenarioMode == eTTGScenarioMode.Record) ? "*" : "?"));
                            }

                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                // The message names the handler so the failing command can be traced from the
                // indicator.
                ShowErrorIndicator(this.txtMenuName, "Refresh Controls - Set 429 Configuration - " + ex.Message, "Update Failed", true);

            }
            finally
            {
                // Placed in finally so the signal is given on every path, including after an
                // exception.
                doScenarioMember.Set();  // Relinquish control of the application space.
            }

        }

        /// <summary>
        /// Starts the RTCA 317 scenario by ticking the form's start/stop box, but only when it is
        /// not already ticked. A start while already running, or with no form, is acknowledged with
        /// the positive value.
        /// </summary>
        private void RTCA317_Start(byte source)
        {
            sourceACT = source;
            // The positive acknowledgement differs by OEM: "." for Garmin, "*" for all others.
            string acqvalue = (mytools.OEMSelectIndex == (byte)eOEMSelectIndex.OEMGarmin) ? "." : "*";

            if ((tcasRTCAMode != null) && (tcasRTCAMode.chkStartStop.Checked == false))
            {
                // When Utility reports the RTCA scenario as unavailable, the box stays unticked,
                // the user sees a timestamped message and the remote caller receives "?".
                if (Utility.TCASRTCAScenarioAvailable())
                    tcasRTCAMode.chkStartStop.Checked = true;
                else
                {
                    TTGInterface_Messages(DateTime.Now.ToString() + " - Functionality not available.", false);
                    acqvalue = "?";
                }
                
            }
            // Commands that came from the UI are not acknowledged; after replying, sourceACT goes
            // back to UI so later handlers do not answer the same source again.
            if (sourceACT != (byte)eACTSource.UI)
            {
                FromUIToKernel.Acknowledge_ACK(sourceACT, acqvalue);
                sourceACT = (byte)eACTSource.UI;
            }

            doScenarioMember.Set();  // Relinquish control of the application space.
        }

        /// <summary>
        /// Copies the own-source number into the form's numeric control when the form exists; the
        /// value byte is assigned as received.
        /// </summary>
        private void RTCA317_OwnSource(byte value)
        {
            if (tcasRTCAMode != null)
                tcasRTCAMode.numOwnSource.Value = value;

            doScenarioMember.Set();  // Relinquish control of the application space.
        }

        /// <summary>
        /// Stops the RTCA 317 scenario by unticking the start/stop box; with no form it only
        /// signals.
        /// </summary>
        private void RTCA317_Stop()
        {
            if (tcasRTCAMode != null)
                tcasRTCAMode.chkStartStop.Checked = false;

            doScenarioMember.Set();  // Relinquish control of the application space.
        }

        /// <summary>
        /// The RTCA page is built and selected only when the release number and product key include
        /// TCAS; ProceedMovetoPage runs either way, so navigation always continues.
        /// </summary>
        private void MoveToRTCA317Menu()
        {
            if (mytools.IsTCASInclude(TxReleaseNumber, TTG7000ProductKey))
            {
                CreateTTGTCASMainPage();
                GoToPageName("RTCA 317 Mode Menu");
            }
            ProceedMovetoPage();
        }

        /// <summary>
        /// Navigates only when a menu is current and it is not already the RTCA 317 page; with
        /// currentMenu below 0 it just proceeds without moving.
        /// </summary>
        private void GoToRTCA317()
        {
            if ((currentMenu >= 0) && (collectionMenus[currentMenu].ToString().CompareTo("RTCA 317 Mode Menu") != 0))
                MoveToRTCA317Menu();
            else
                ProceedMovetoPage();
        }

        /// <summary>
        /// Parses one binary RTCA intruder record into a grid row. The record has a fixed 47-byte
        /// header and two ASCII strings whose lengths sit in bytes 45 and 46. For example, lengths
        /// 3 and 7 require at least 57 bytes. A shorter or null record is skipped without error and
        /// still releases the signal.
        /// </summary>
        private void RTCA317_IntruderContent(byte[] data)
        {
            if ((tcasRTCAMode != null) && (data != null) && (data.Length >= 47) && (data.Length >= 47 + data[45] + data[46]))
            {
                // One string per grid column; the parsed fields fill it by column number, not in
                // byte order.
                string[] DGVElements = new String[tcasRTCAMode.dgdIntruders.Columns.Count];

                byte[] Data4Status = new byte[4];
                byte[] DataMS = new byte[6];

                // Bytes 0-3 give the intruder number through BitConverter, which reads in the
                // machine's byte order.
                Buffer.BlockCopy(data, 0, Data4Status, 0, 4);
                int intruderNumber = BitConverter.ToInt32(Data4Status, 0);

                // Part 0: Validation
                short temp = (short)((data[4] << 8) | data[5]);

                // Type is read big-endian from bytes 4-5, e.g. 0x00 0x03 gives 3, which maps to
                // "Dual". Records with an intruder number outside 1-5000 or a type outside 0-5 are
                // ignored.
                if ((intruderNumber >= 1) && (intruderNumber <= 5000) && (temp >= 0) && (temp <= 5))
                {

                    // Intruder 1001 is keyed as "OWN"; the key is both column 0 and the lookup
                    // into myIntruderRTCAIDList.
                    DGVElements[0] = ((intruderNumber == 1001) ? "OWN" : intruderNumber.ToString());
                    // The ID list is kept in step with grid rows, so its index is also the row
                    // index; -1 means no row exists yet.
                    int currentIndex = myIntruderRTCAIDList.IndexOf(DGVElements[0]);

                    // Part 1.a: Refresh Type and 24-bit fields
                    switch (temp)
                    {
                        // Every accepted type reads the 6 ASCII characters at bytes 6-11 as the
                        // 24-bit address and formats them for column 3.
                        case 3:
                            DGVElements[1] = "Dual";
                            Buffer.BlockCopy(data, 6, DataMS, 0, 6);
                            DGVElements[3] = GetMSAddressFormatted(Encoding.ASCII.GetString(DataMS));
                            break;
                        case 2:
                            DGVElements[1] = "TCAS Only";
                            Buffer.BlockCopy(data, 6, DataMS, 0, 6);
                            DGVElements[3] = GetMSAddressFormatted(Encoding.ASCII.GetString(DataMS));
                            break;
                        case 1:
                            DGVElements[1] = "ADS-B Only";
                            Buffer.BlockCopy(data, 6, DataMS, 0, 6);
                            DGVElements[3] = GetMSAddressFormatted(Encoding.ASCII.GetString(DataMS));
                            break;
                        case 5:
                            DGVElements[1] = "ADS-R";
                            Buffer.BlockCopy(data, 6, DataMS, 0, 6);
                            DGVElements[3] = GetMSAddressFormatted(Encoding.ASCII.GetString(DataMS));
                            break;
                        case 4:
                            DGVElements[1] = "TIS-B";
                            Buffer.BlockCopy(data, 6, DataMS, 0, 6);
                            DGVElements[3] = GetMSAddressFormatted(Encoding.ASCII.GetString(DataMS));
                            break;
                        case 0:
                            DGVElements[1] = "ATCRBS";
                            Buffer.BlockCopy(data, 6, DataMS, 0, 6);
                            DGVElements[3] = GetMSAddressFormatted(Encoding.ASCII.GetString(DataMS));
                            break;
                        default:
                            DGVElements[1] = "Undefined";
                            break;
                    }

                    // Part 2: Refresh Squawk
                    short currentSquawk = (short)((data[12] << 8) | data[13]);
                    // The squawk is shown as 4 octal digits: bytes 0x02 0x80 give 640, which
                    // prints as "1200", and 7 pads to "0007".
                    DGVElements[4] = Convert.ToString(currentSquawk, 8).PadLeft(4, '0');

                    // Part 3: Refresh Flight Status
                    switch (data[14])
                    {
                        case 1:
                            DGVElements[6] = "Airborne";
                            break;
                        case 0:
                            DGVElements[6] = "Ground";
                            break;
                        default:
                            DGVElements[6] = "Undefined";
                            break;
                    }

                    // Part 6: Refresh Fixed fields
                    Buffer.BlockCopy(data, 15, Data4Status, 0, 4);
                    // Seven floats from bytes 15-42 fill columns 8, 9, 7, 11, 12, 13 and 10 in
                    // that order. The invariant culture keeps '.' as the decimal mark, and the
                    // F-format and pad widths give fixed-width text.
                    DGVElements[8] = BitConverter.ToSingle(Data4Status, 0).ToString("F6", System.Globalization.CultureInfo.InvariantCulture).PadLeft(11);
                    Buffer.BlockCopy(data, 19, Data4Status, 0, 4);
                    DGVElements[9] = BitConverter.ToSingle(Data4Status, 0).ToString("F6", System.Globalization.CultureInfo.InvariantCulture).PadLeft(11);
                    Buffer.BlockCopy(data, 23, Data4Status, 0, 4);
                    DGVElements[7] = BitConverter.ToSingle(Data4Status, 0).ToString("F0", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
                    Buffer.BlockCopy(data, 27, Data4Status, 0, 4);
                    DGVElements[11] = BitConverter.ToSingle(Data4Status, 0).ToString("F3", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
                    Buffer.BlockCopy(data, 31, Data4Status, 0, 4);
                    DGVElements[12] = BitConverter.ToSingle(Data4Status, 0).ToString("F3", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
                    Buffer.BlockCopy(data, 35, Data4Status, 0, 4);
                    DGVElements[13] = BitConverter.ToSingle(Data4Status, 0).ToString("F0", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
                    Buffer.BlockCopy(data, 39, Data4Status, 0, 4);
                    DGVElements[10] = BitConverter.ToSingle(Data4Status, 0).ToString("F3", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);

                    // Byte 43 goes to column 15 as a number; byte 44 is an active flag where any
                    // nonzero value means "Active".
                    DGVElements[15] = data[43].ToString();
                    DGVElements[2] = (data[44] == 0) ? "Inactive" : "Active";
                    // The first string starts right after the header at byte 47 with length
                    // data[45]; the second follows it with length data[46] and is right-aligned to
                    // 8 characters.
                    DGVElements[14] = System.Text.Encoding.ASCII.GetString(data, 47, data[45]);
                    DGVElements[5] = System.Text.Encoding.ASCII.GetString(data, data[45] + 47, data[46]).PadLeft(8, ' ');

                    // A new intruder appends a row and its key together, keeping the ID list and
                    // rows aligned, and counts it in the per-type summary.
                    if (currentIndex == -1)  // if it is a new intruder
                    {
                        tcasRTCAMode.dgdIntruders.Rows.Add(DGVElements);
                        myIntruderRTCAIDList.Add(DGVElements[0]);
                        RTCA_UpdateTypeSummary(DGVElements[1], 1);

                        // Summary cell [1,6] holds the total number of distinct RTCA intruders
                        // seen.
                        tcasRTCAMode.dgdISummary[1, 6].Value = myIntruderRTCAIDList.Count.ToString();
                    }
                    else  // Already exists
                    {
                        // When an intruder changes type, its old type count is decremented and the
                        // new one incremented, so the per-type totals still add up to the row
                        // count.
                        if (tcasRTCAMode.dgdIntruders[1, currentIndex].Value.ToString().CompareTo(DGVElements[1]) != 0)
                        {
                            RTCA_UpdateTypeSummary(tcasRTCAMode.dgdIntruders[1, currentIndex].Value.ToString(), -1);
                            RTCA_UpdateTypeSummary(DGVElements[1], 1);
                        }

                        // Column 0 is not rewritten because it is the key that located this row.
                        tcasRTCAMode.dgdIntruders[1, currentIndex].Value = DGVElements[1];
                        tcasRTCAMode.dgdIntruders[2, currentIndex].Value = DGVElements[2];
                        tcasRTCAMode.dgdIntruders[3, currentIndex].Value = DGVElements[3];
                        tcasRTCAMode.dgdIntruders[4, currentIndex].Value = DGVElements[4];
                        tcasRTCAMode.dgdIntruders[5, currentIndex].Value = DGVElements[5];
                        tcasRTCAMode.dgdIntruders[6, currentIndex].Value = DGVElements[6];
                        tcasRTCAMode.dgdIntruders[7, currentIndex].Value = DGVElements[7];
                        tcasRTCAMode.dgdIntruders[8, currentIndex].Value = DGVElements[8];
                        tcasRTCAMode.dgdIntruders[9, currentIndex].Value = DGVElements[9];
                        tcasRTCAMode.dgdIntruders[10, currentIndex].Value = DGVElements[10];
                        tcasRTCAMode.dgdIntruders[11, currentIndex].Value = DGVElements[11];
                        tcasRTCAMode.dgdIntruders[12, currentIndex].Value = DGVElements[12];
                        tcasRTCAMode.dgdIntruders[13, currentIndex].Value = DGVElements[13];
                        tcasRTCAMode.dgdIntruders[14, currentIndex].Value = DGVElements[14];
                        tcasRTCAMode.dgdIntruders[15, currentIndex].Value = DGVElements[15];
                    }
                }

            }

            doScenarioMember.Set();  // Relinquish control of the application space.
        }

        /// <summary>
        /// Stores the raw record for later processing and signals at once; no parsing or validation
        /// happens here.
        /// </summary>
        private void RTCA317_IntruderContentToQueue(byte[] data)
        {
            QueueRTCAIC.Enqueue(data);
            doScenarioMember.Set();  // Relinquish control of the application space.
        }

        /// <summary>
        /// Parses one binary simulation intruder record into the simulation grid and updates the
        /// per-intruder status table that Simula_Status reports. The layout matches the RTCA record
        /// up to byte 42 but uses its own type codes, extra fields and string offsets starting at
        /// byte 53. Any exception, including a record too short for these offsets, is caught and
        /// shown as an error.
        /// </summary>
        private void Simula_IntruderContent(byte[] data)
        {

            try
            {
                if (tpgeSimMode != null)
                {

                    string[] DGVElements = new String[tpgeSimMode.dgdIntruders.Columns.Count];

                    byte[] Data4Status = new byte[4];
                    byte[] DataMS = new byte[6];

                    Buffer.BlockCopy(data, 0, Data4Status, 0, 4);
                    int intruderNumber = BitConverter.ToInt32(Data4Status, 0);

                    // Part 0: Validation
                    short temp = (short)((data[4] << 8) | data[5]);

                    if ((intruderNumber >= 1) && (intruderNumber <= 5000) && (temp >= 1) && (temp <= 5))
                    {

                        // lastSimData is stamped only for records that pass validation.
                        lastSimData = DateTime.Now;
                        // Same key rule as the RTCA grid: 1001 becomes "OWN", and the list index
                        // is the row index.
                        DGVElements[0] = ((intruderNumber == 1001) ? "OWN" : intruderNumber.ToString());
                        int currentIndex = myIntruderSIMIDList.IndexOf(DGVElements[0]);

                        // Part 1.a: Refresh Type and 24-bit fields
                        switch (temp)
                        {
                            case 3:
                                DGVElements[1] = "Extended";
                                Buffer.BlockCopy(data, 6, DataMS, 0, 6);
                                DGVElements[3] = GetMSAddressFormatted(Encoding.ASCII.GetString(DataMS));
                                break;
                            case 1:
                                DGVElements[1] = "TCAS Only";
                                Buffer.BlockCopy(data, 6, DataMS, 0, 6);
                                DGVElements[3] = GetMSAddressFormatted(Encoding.ASCII.GetString(DataMS));
                                break;
                            case 4:
                                DGVElements[1] = "ADS-R";
                                Buffer.BlockCopy(data, 6, DataMS, 0, 6);
                                DGVElements[3] = GetMSAddressFormatted(Encoding.ASCII.GetString(DataMS));
                                break;
                            case 2:
                                DGVElements[1] = "TIS-B";
                                Buffer.BlockCopy(data, 6, DataMS, 0, 6);
                                DGVElements[3] = GetMSAddressFormatted(Encoding.ASCII.GetString(DataMS));
                                break;
                            // ATCRBS (code 5) carries no address, so column 3 is "N/A" and bytes
                            // 6-11 are not read.
                            case 5:
                                DGVElements[1] = "ATCRBS";
                                DGVElements[3] = "N/A";
                                break;
                            default:
                                DGVElements[1] = "Undefined";
                                break;
                        }

                        // Part 2: Refresh Squawk
                        short currentSquawk = (short)((data[12] << 8) | data[13]);
                        // Unlike the RTCA grid, the squawk here prints in decimal: bytes 0x04 0xB0
                        // give 1200, shown as "1200".
                        DGVElements[4] = Convert.ToString(currentSquawk).PadLeft(4, '0');

                        // Part 3: Refresh Flight Status
                        switch (data[14])
                        {
                            case 1:
                                DGVElements[6] = "Airborne";
                                break;
                            case 0:
                                DGVElements[6] = "Ground";
                                break;
                            default:
                                DGVElements[6] = "Undefined";
                                break;
                        }

                        // Part 6: Refresh Fixed fields
                        Buffer.BlockCopy(data, 15, Data4Status, 0, 4);
                        float Latitude = BitConverter.ToSingle(Data4Status, 0);

                        Buffer.BlockCopy(data, 19, Data4Status, 0, 4);
                        float Longitude = BitConverter.ToSingle(Data4Status, 0);

                        // A position of exactly 0,0 is shown as "No Data" in both columns rather
                        // than as coordinates.
                        if ((Latitude == 0) && (Longitude == 0))
                        {
                            DGVElements[8] = "No Data";
                            DGVElements[9] = "No Data";
                        }
                        else
                        {
                            DGVElements[8] = Latitude.ToString("F6", System.Globalization.CultureInfo.InvariantCulture).PadLeft(11);
                            DGVElements[9] = Longitude.ToString("F6", System.Globalization.CultureInfo.InvariantCulture).PadLeft(11);
                        }

                        Buffer.BlockCopy(data, 23, Data4Status, 0, 4);
                        float altitude = BitConverter.ToSingle(Data4Status, 0);
                        // An altitude of exactly -1300 is shown as "No Data".
                        if (altitude == (float)-1300.00)
                        {
                            DGVElements[7] = "No Data";
                        }
                        else
                        {
                            DGVElements[7] = altitude.ToString("F0", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
                        }

                        // The remaining floats at 27, 31, 35 and 39 fill columns 11, 12, 13 and 10
                        // as in the RTCA grid.
                        Buffer.BlockCopy(data, 27, Data4Status, 0, 4);
                        DGVElements[11] = BitConverter.ToSingle(Data4Status, 0).ToString("F3", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
                        Buffer.BlockCopy(data, 31, Data4Status, 0, 4);
                        DGVElements[12] = BitConverter.ToSingle(Data4Status, 0).ToString("F3", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
                        Buffer.BlockCopy(data, 35, Data4Status, 0, 4);
                        DGVElements[13] = BitConverter.ToSingle(Data4Status, 0).ToString("F0", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
                        Buffer.BlockCopy(data, 39, Data4Status, 0, 4);
                        DGVElements[10] = BitConverter.ToSingle(Data4Status, 0).ToString("F3", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);
                        Buffer.BlockCopy(data, 43, Data4Status, 0, 4);
                        // Bytes 43-46 are an unsigned integer for column 17; "F0" prints it as
                        // whole digits.
                        DGVElements[17] = BitConverter.ToUInt32(Data4Status, 0).ToString("F0", System.Globalization.CultureInfo.InvariantCulture).PadLeft(8);

                        // Byte 47 goes to column 16 as a number.
                        DGVElements[16] = data[47].ToString();

                        // Active, reply and squitter bytes (48-50) are stored per intruder number
                        // only when that number fits in lISimStatus; larger numbers still update
                        // the grid.
                        if (intruderNumber < lISimStatus.Length)
                        {
                            (lISimStatus[intruderNumber]).Active = data[48];
                            (lISimStatus[intruderNumber]).Reply = data[49];
                            (lISimStatus[intruderNumber]).Squitter = data[50];
                            (lISimStatus[intruderNumber]).Arrived = DateTime.Now;
                        }

                        // The active flag doubles as the column 2 text: zero is "Inactive",
                        // anything else "Active".
                        DGVElements[2] = (data[48] == 0) ? "Inactive" : "Active";
                        // Byte 51 is the length of the string at byte 53 (column 15), and byte 52
                        // the length of the string after it (column 5). ATCRBS skips the second
                        // and shows "N/A".
                        DGVElements[15] = System.Text.Encoding.ASCII.GetString(data, 53, data[51]);
                        DGVElements[5] = (temp == 5) ? "N/A" : System.Text.Encoding.ASCII.GetString(data, data[51] + 53, data[52]).PadLeft(8, ' ');

                        // New rows add the key and bump the type summary; cell [1,5] holds the
                        // distinct intruder total.
                        if (currentIndex == -1)  // if it is a new intruder
                        {
                            tpgeSimMode.dgdIntruders.Rows.Add(DGVElements);
                            myIntruderSIMIDList.Add(DGVElements[0]);
                            Simula_UpdateTypeSummary(DGVElements[1], 1);

                            tpgeSimMode.dgdISummary[1, 5].Value = myIntruderSIMIDList.Count.ToString();
                        }
                        else  // Already exists
                        {
                            // On a type change, the old and new type counts are moved as in the
                            // RTCA grid.
                            if (tpgeSimMode.dgdIntruders[1, currentIndex].Value.ToString().CompareTo(DGVElements[1]) != 0)
                            {
                                Simula_UpdateTypeSummary(tpgeSimMode.dgdIntruders[1, currentIndex].Value.ToString(), -1);
                                Simula_UpdateTypeSummary(DGVElements[1], 1);
                            }

                            // Column 14 is neither filled nor updated by this handler; column 0
                            // stays as the key.
                            tpgeSimMode.dgdIntruders[1, currentIndex].Value = DGVElements[1];
                            tpgeSimMode.dgdIntruders[2, currentIndex].Value = DGVElements[2];
                            tpgeSimMode.dgdIntruders[3, currentIndex].Value = DGVElements[3];
                            tpgeSimMode.dgdIntruders[4, currentIndex].Value = DGVElements[4];
                            tpgeSimMode.dgdIntruders[5, currentIndex].Value = DGVElements[5];
                            tpgeSimMode.dgdIntruders[6, currentIndex].Value = DGVElements[6];
                            tpgeSimMode.dgdIntruders[7, currentIndex].Value = DGVElements[7];
                            tpgeSimMode.dgdIntruders[8, currentIndex].Value = DGVElements[8];
                            tpgeSimMode.dgdIntruders[9, currentIndex].Value = DGVElements[9];
                            tpgeSimMode.dgdIntruders[10, currentIndex].Value = DGVElements[10];
                            tpgeSimMode.dgdIntruders[11, currentIndex].Value = DGVElements[11];
                            tpgeSimMode.dgdIntruders[12, currentIndex].Value = DGVElements[12];
                            tpgeSimMode.dgdIntruders[13, currentIndex].Value = DGVElements[13];
                            tpgeSimMode.dgdIntruders[15, currentIndex].Value = DGVElements[15];
                            tpgeSimMode.dgdIntruders[16, currentIndex].Value = DGVElements[16];
                            tpgeSimMode.dgdIntruders[17, currentIndex].Value = DGVElements[17];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorIndicator(this.txtMenuName, @"Refresh Controls - Simula_IntruderContent - " + ex.Message, "Update Failed", true);
            }
            finally
            {
                doScenarioMember.Set();  // Relinquish control of the application space.
            }
        }

        /// <summary>
        /// Same gate as the RTCA menu: the page is built only with TCAS included, and
        /// ProceedMovetoPage always runs.
        /// </summary>
        private void MoveToSimulationMenu()
        {
            if (mytools.IsTCASInclude(TxReleaseNumber, TTG7000ProductKey))
            {
                CreateTTGTCASMainPage();
                GoToPageName("Real Time Simulation Mode Menu");
            }
            ProceedMovetoPage();
        }

        /// <summary>
        /// Starts the simulation scenario under the same rules as RTCA317_Start, using the
        /// simulation form and its availability check.
        /// </summary>
        private void Simula_Start(byte source)
        {
            sourceACT = source;
            string acqvalue = (mytools.OEMSelectIndex == (byte)eOEMSelectIndex.OEMGarmin) ? "." : "*";

            if ((tpgeSimMode != null) && (tpgeSimMode.chkStartStop.Checked == false))
            {
                if (Utility.TCASSimulaScenarioAvailable())
                    tpgeSimMode.chkStartStop.Checked = true;
                else
                {
                    TTGInterface_Messages(DateTime.Now.ToString() + " - Functionality not available.", false);
                    acqvalue = "?";
                }
                
            }
            if (sourceACT != (byte)eACTSource.UI)
            {
                FromUIToKernel.Acknowledge_ACK(sourceACT, acqvalue);
                sourceACT = (byte)eACTSource.UI;
            }

            doScenarioMember.Set();  // Relinquish control of the application space.
        }

        /// <summary>
        /// Moves to the simulation page only when another menu is current; otherwise it proceeds in
        /// place.
        /// </summary>
        private void GoToSimulation()
        {
            if ((currentMenu >= 0) && (collectionMenus[currentMenu].ToString().CompareTo("Real Time Simulation Mode Menu") != 0))
                MoveToSimulationMenu();
            else
                ProceedMovetoPage();
        }

        /// <summary>
        /// Unticks the simulation start/stop box when the form exists.
        /// </summary>
        private void Simula_Stop()
        {
            if (tpgeSimMode != null)
                tpgeSimMode.chkStartStop.Checked = false;

            doScenarioMember.Set();  // Relinquish control of the application space.
        }

        /// <summary>
        /// Copies the own-source number into the simulation form's numeric control.
        /// </summary>
        private void Simula_OwnSource(byte value)
        {
            if (tpgeSimMode != null)
                tpgeSimMode.numOwnSource.Value = value;

            doScenarioMember.Set();  // Relinquish control of the application space.

        }

        /// <summary>
        /// Sets the mode check box from the byte; Convert.ToBoolean makes any nonzero value true.
        /// The acknowledgement is always the positive OEM value.
        /// </summary>
        private void Simula_OnOff(byte source, byte value)
        {
            sourceACT = source;
            string acqvalue = (mytools.OEMSelectIndex == (byte)eOEMSelectIndex.OEMGarmin) ? "." : "*";

            if (tpgeSimMode != null)
            {
                tpgeSimMode.chkMode.Checked = Convert.ToBoolean(value);
            }

            if (sourceACT != (byte)eACTSource.UI)
            {
                FromUIToKernel.Acknowledge_ACK(sourceACT, acqvalue);
                sourceACT = (byte)eACTSource.UI;
            }

            doScenarioMember.Set();  // Relinquish control of the application space.
        }

        /// <summary>
        /// Builds a 15-byte status reply for the simulation. Byte 0 is 1 only while a scenario is
        /// running and it is the simulation type. Bytes 1-13 pack two bits per intruder for
        /// intruders 1-50, and byte 14 is a rolling counter. The reply goes out only to a source
        /// other than the UI.
        /// </summary>
        private void Simula_Status(byte source)
        {
            sourceACT = source;

            byte[] currentData = new byte[15];

            // Current scenario run status
            currentData[0] = (byte)((IsScenarioRunning && (scenarioRunning == eScenarioType.SimulationMode)) ? 1 : 0);

            // intIndex1 walks output bytes 1-12, and intIndex2 is the first of the four intruders
            // packed into each byte (1, 5, 9 ... 45).
            int intIndex1 = 1;
            int intIndex2 = 1;

            // Within a byte the lowest-numbered intruder takes bits 7 and 6 (reply, squitter),
            // down to the fourth in bits 1 and 0. Each bit is its flag ANDed with Active, so flags
            // are expected to be 0 or 1. Example: intruder 1 active with reply set and all others
            // idle gives 0x80.
            while (intIndex1 < 13)
            {
                // Four intruders per byte: squitter and reply bits of each active intruder
                currentData[intIndex1] = (byte)(((lISimStatus[intIndex2 + 3].Active & lISimStatus[intIndex2 + 3].Squitter) << 0) |
                                                ((lISimStatus[intIndex2 + 3].Active & lISimStatus[intIndex2 + 3].Reply) << 1) |
                                                ((lISimStatus[intIndex2 + 2].Active & lISimStatus[intIndex2 + 2].Squitter) << 2) |
                                                ((lISimStatus[intIndex2 + 2].Active & lISimStatus[intIndex2 + 2].Reply) << 3) |
                                                ((lISimStatus[intIndex2 + 1].Active & lISimStatus[intIndex2 + 1].Squitter) << 4) |
                                                ((lISimStatus[intIndex2 + 1].Active & lISimStatus[intIndex2 + 1].Reply) << 5) |
                                                ((lISimStatus[intIndex2].Active & lISimStatus[intIndex2].Squitter) << 6) |
                                                ((lISimStatus[intIndex2].Active & lISimStatus[intIndex2].Reply) << 7));

                intIndex1++;
                intIndex2 += 4;
            }

            // After the loop intIndex2 is 49, so byte 13 carries intruders 49 and 50 in its upper
            // four bits and leaves the lower four zero; lISimStatus must have at least 51 entries.
            currentData[13] = (byte)(((lISimStatus[intIndex2 + 1].Active & lISimStatus[intIndex2 + 1].Squitter) << 4) |
                                     ((lISimStatus[intIndex2 + 1].Active & lISimStatus[intIndex2 + 1].Reply) << 5) |
                                     ((lISimStatus[intIndex2].Active & lISimStatus[intIndex2].Squitter) << 6) |
                                     ((lISimStatus[intIndex2].Active & lISimStatus[intIndex2].Reply) << 7));

            // The counter is sent before it is incremented, and as a byte it wraps from 255 to 0.
            currentData[14] = SimReponseCounter;
            SimReponseCounter++;

            if (sourceACT != (byte)eACTSource.UI)
            {
                FromUIToKernel.Simula_Status(source, currentData);
                sourceACT = (byte)eACTSource.UI;
            }

            doScenarioMember.Set();  // Relinquish control of the application space.
        }

        /// <summary>
        /// Restarts Windows at once; unlike most handlers it does not signal doScenarioMember.
        /// </summary>
        private void TTG_Reboot()
        {
            RestartWindows();

        }

        /// <summary>
        /// Shuts Windows down without signalling doScenarioMember.
        /// </summary>
        private void TTG_ShutdownWindows()
        {
            ShutdownWindows();
        }

        /// <summary>
        /// Signals first and then continues page navigation. doBackProcess is released only when
        /// doBackProcessWaitOne shows something is waiting on it.
        /// </summary>
        private void TTG_SunPass()
        {
            doScenarioMember.Set();  // Relinquish control of the application space.
            ProceedMovetoPage();
            if (this.doBackProcessWaitOne)
                doBackProcess.Set();
        }

        /// <summary>
        /// Asks the kernel for version data; this handler gives no signal.
        /// </summary>
        private void System_RefreshVersions()
        {
            FromUIToKernel.Versions();
        }

        /// <summary>
        /// Selects the System Menu page without any product check, then proceeds.
        /// </summary>
        private void MoveToSystemMenu()
        {
            GoToPageName("System Menu");

            ProceedMovetoPage();
        }

        /// <summary>
        /// Moves to the System Menu only when a menu is current and it is another menu.
        /// </summary>
        private void SystemGoTo()
        {
            if ((currentMenu >= 0) && (collectionMenus[currentMenu].ToString().CompareTo("System Menu") != 0))
                MoveToSystemMenu();
            else
                ProceedMovetoPage();
        }

        /// <summary>
        /// Copies the GPIB primary address byte into the system screen's numeric control when the
        /// screen exists.
        /// </summary>
        private void System_GPIBPAD(byte pad)
        {
            if (tpgesystemScreen != null)
                tpgesystemScreen.numGPIBAddress.Value = pad;

            doScenarioMember.Set();  // Relinquish control of the application space.
        }

        /// <summary>
        /// The payload is ASCII version text. With the system screen open it selects the matching
        /// combo box entry through mytools.GetRGSVersion; otherwise it stores the text in
        /// myVersions.RGS2000.
        /// </summary>
        private void System_SetRGSEmulatorVersion(byte[] data)
        {

            if (tpgesystemScreen != null)
                tpgesystemScreen.cboRGS2000Version.SelectedIndex = mytools.GetRGSVersion(Encoding.ASCII.GetString(data));
            else
                myVersions.RGS2000 = Encoding.ASCII.GetString(data);

            doScenarioMember.Set();  // Relinquish control of the application space.
        }

        /// <summary>
        /// Delegates the address format change to ChangeMSAddressFormat; the payload is not read.
        /// </summary>
        private void System_SetMSAddressFormat(byte[] data)
        {
            ChangeMSAddressFormat();

            doScenarioMember.Set();  // Relinquish control of the application space.
        }

        /// <summary>
        /// 0 shows the local icon and any other value the remote icon; BlockInput receives true
        /// only for exactly 1.
        /// </summary>
        private void System_RemoteLocalControl(byte value)
        {
            cmdRMT.Image = (value == 0) ? global::PelsaDex.Properties.Resources.Localremote1 : global::PelsaDex.Properties.Resources.RemoteLocal;
            PelsaDex.NativeMethods.BlockInput(value == 1 ? true : false);

            doScenarioMember.Set();  // Relinquish control of the application space.
        }

        /// <summary>
        /// Opens a reset cycle: marks it running, clears the error flag and the four unit failure
        /// flags, then sets the scenario type. Other code records unit failures into UnitTaskFailed
        /// until System_EndTTGReset.
        /// </summary>
        private void System_BeginTTGReset()
        {
            IsTTGResetRunning = true;
            TTGResetErrors = false;
            UnitTaskFailed[0] = false;
            UnitTaskFailed[1] = false;
            UnitTaskFailed[2] = false;
            UnitTaskFailed[3] = false;
            Scenario_SetType();

            doScenarioMember.Set();  // Relinquish control of the application space.
        }

        /// <summary>
        /// Closes the reset cycle. A remote requester, held in TTGResetSourceACT rather than
        /// sourceACT because the reset spans two calls, gets "?" if any unit failed and the OEM
        /// positive value otherwise.
        /// </summary>
        private void System_EndTTGReset()
        {

            if (TTGResetSourceACT != (byte)eACTSource.UI)
            {
                TTGResetErrors = UnitTaskFailed[0] || UnitTaskFailed[1] || UnitTaskFailed[2] || UnitTaskFailed[3];
                FromUIToKernel.Acknowledge_ACK(TTGResetSourceACT, (TTGResetErrors) ? "?" : ((mytools.OEMSelectIndex == (byte)eOEMSelectIndex.OEMGarmin) ? "." : "*"));
                TTGResetSourceACT = (byte)eACTSource.UI;
            }

            // All reset state is cleared whether or not an acknowledgement was sent, so the next
            // reset starts clean.
            IsTTGResetRunning = false;
            TTGResetErrors = false;
            UnitTaskFailed[0] = false;
            UnitTaskFailed[1] = false;
            UnitTaskFailed[2] = false;
            UnitTaskFailed[3] = false;

            doScenarioMember.Set();  // Relinquish control of the application space.

        }
    }
}
