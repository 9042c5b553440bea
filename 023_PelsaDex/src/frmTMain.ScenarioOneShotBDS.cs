/*
 * Handles comma-separated ASCII update messages that change one-shot rows, BDS register payloads
 * and waypoint counts for static and dynamic intruders in currentScenario. Each handler splits the
 * bytes on commas and reads the intruder number from the first field. Unless the scenario type is
 * TCASIntruder or IFFIntruder, it then raises the matching intruder-count control so that number
 * exists, and finds or creates the scenario rows it is about to edit. One-shot handlers write a
 * value, a flag or a Mode S frame re-encoded through mytools and myContainer into the row for one
 * interval. BDS handlers splice a 56-bit payload into the register's stored frame. Failures go to
 * ShowErrorIndicator, and every handler calls doScenarioMember.Set() in its finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Linq;
using System.ServiceModel;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;
namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Updates one field of a static intruder's one-shot row. The message fields are: intruder
        /// number, field selector (0 to 3), interval number, and the new value. The row for that
        /// interval is created first if missing, so the selector switch always edits an existing
        /// row or does nothing.
        /// </summary>
        private void Scenario_StaticOSUpdateFields(byte[] data)
        {
            // Fields are positional, so a message with fewer than three commas makes a later
            // split[n] access throw IndexOutOfRangeException, which the catch block reports.
            string[] split = Encoding.ASCII.GetString(data).Split(',');

            // Number of one-shot rows to generate when rows are rebuilt or extended; it is set
            // separately in each branch that uses it.
            int numSegments = 0;
            byte bDF = 0;
            uint stateVector = 0;
            double d = 0;
            string squitterTimeStamp = "";
            // Set only when the intruder count had to be raised; it triggers the removal and
            // rebuild of this intruder's one-shot rows below.
            bool bDecreaseNumericWA = false;
            // True for TCASIntruder and IFFIntruder scenarios, where the handler skips all table
            // work and only signals doScenarioMember.
            bool nonMode = false;

            try
            {
                // Convert.ToInt16 limits the intruder number to -32768..32767; text that is not
                // numeric or is out of range throws and ends in the catch block.
                int intruderNumber = Convert.ToInt16(split[0]);
                Int16 segment = Convert.ToInt16(split[2]);
                switch (scenarioTypeSelected)
                {
                    case TPGEUtilities.eScenarioType.Quantum1090XPDR:
                        // Raises the count by exactly the shortfall. Example: Value 3 and intruder
                        // 5 give 3 - 5 = -2, Math.Abs adds 2, and Value becomes 5. A count already
                        // at or above the intruder number is left unchanged.
                        if ((currentScenario.numStatQ1090RX1.Value - intruderNumber) < 0)
                        {
                            currentScenario.numStatQ1090RX1.Value += Math.Abs((currentScenario.numStatQ1090RX1.Value - intruderNumber));
                            bDecreaseNumericWA = true;
                        }
                        break;
                    case TPGEUtilities.eScenarioType.TCASIntruder:
                    case TPGEUtilities.eScenarioType.IFFIntruder:
                        nonMode = true;
                        break;
                    default:
                        if ((currentScenario.numStatic.Value - intruderNumber) < 0)
                        {
                            currentScenario.numStatic.Value += Math.Abs((currentScenario.numStatic.Value - intruderNumber));
                            bDecreaseNumericWA = true;
                        }
                        break;
                }

                if (!nonMode)
                {
                    // The number returned by GetINumber replaces the one from the message and is
                    // used for every later lookup, filter string and new row.
                    intruderNumber = currentScenario.GetINumber(AlvaLor.eIType.Static, Convert.ToInt16(intruderNumber), Convert.ToInt16(intruderNumber), "");

                    // Table index 2 is the static intruder table; the dynamic handler passes 3.
                    // Columns 48 and 49 hold the start and end values that bound the generated
                    // rows.
                    DataRow dr = currentScenario.GetIntruderRecord(2, intruderNumber);

                    // A value that does not parse falls back to 0, so an empty cell gives a start
                    // or end of 0 and, with both 0, zero rows from the count formula below.
                    double d1090AltitudeStart = Double.TryParse(dr[48].ToString(), out d) ? d : 0;

                    double d1090AltitudeEnd = Double.TryParse(dr[49].ToString(), out d) ? d : 0;

                    if (bDecreaseNumericWA)
                    {
                        // Clears every one-shot row of this intruder before regenerating them, so
                        // the table never mixes old rows with the renumbered set.
                        currentScenario.RemoveOSs("INumber = " + intruderNumber.ToString(), AlvaLor.eIType.Static);

                        // Row count is (end - start) / 0.1 truncated to int, capped at the
                        // interval number in split[2]. Example: start 0, end 1.0 gives 10; with
                        // split[2] = 4 the count is 4. A negative span gives a negative count and
                        // the loop adds nothing.
                        numSegments = ((int)((d1090AltitudeEnd - d1090AltitudeStart) / 0.1)) > Convert.ToInt32(split[2]) ? Convert.ToInt32(split[2]) : ((int)((d1090AltitudeEnd - d1090AltitudeStart) / 0.1));

                        double a = d1090AltitudeStart;

                        double b = 0.0;

                        // Each pass adds one row starting at a and then moves a up by 0.05.
                        // Example: start 2.0 and 3 rows give rows at 2.0, 2.05 and 2.10 with
                        // indexes 0, 1, 2 and numbers 1, 2, 3.
                        for (int idx = 0; idx < numSegments; idx++)
                        {
                            b = a + 0.05;

                            // The state vector comes from column 3 of the intruder record, or 0 if
                            // it does not parse. The last argument numbers rows from 1 while the
                            // second is the zero-based index.
                            AddDF0OneShotTable(intruderNumber, (short)idx, UInt32.TryParse(dr[3].ToString(), out stateVector) ? stateVector : 0, "Static", true, a, true, (Int16)(idx + 1));

                            a = b;
                        }
                    }

                    // Looks up the row for the requested interval; the filter matches the
                    // NInterval column against split[2].
                    DataRow[] oneShot = currentScenario.SelectOSs("INumber = " + intruderNumber.ToString() + "AND NInterval = " + segment.ToString(), "", AlvaLor.eIType.Static);

                    // No row for that interval yet: rows are appended from the end of the existing
                    // set up to the requested interval, so the switch below has a row to edit.
                    if (oneShot.Length <= 0)
                    {
                        Int16 numSegment = 0;

                        double c = 0.0;

                        double e = 0.0;

                        // Sorting by NInterval descending puts the highest existing interval
                        // first, so lastSegment[0] is the row to continue from.
                        DataRow[] lastSegment = currentScenario.SelectOSs("INumber = " + intruderNumber.ToString(), "NInterval DESC", AlvaLor.eIType.Static);

                        if (lastSegment.Length > 0)
                        {
                            // Column 9 of the last row becomes the first index to add, and its
                            // column 1 value becomes the starting value c. Example: last row has
                            // column 9 = 3 and segment = 6, so indexes 3, 4 and 5 are added.
                            numSegment = Convert.ToInt16(lastSegment[0][9].ToString());

                            c = Convert.ToDouble(lastSegment[0][1].ToString());

                            // With existing rows the loop runs straight up to the requested
                            // interval, without the span cap used when no rows exist.
                            numSegments = segment;
                        }
                        else
                        {
                            // No rows at all: same capped count as the rebuild above, starting
                            // from the record's start value.
                            numSegments = ((int)((d1090AltitudeEnd - d1090AltitudeStart) / 0.1)) > segment ? segment : ((int)((d1090AltitudeEnd - d1090AltitudeStart) / 0.1));

                            c = d1090AltitudeStart;
                        }

                        // If numSegment is already at or past numSegments the loop body never runs
                        // and no row is added.
                        for (int index = numSegment; index < numSegments; index++)
                        {
                            e = c + 0.05;

                            // New rows use the same argument pattern as the rebuild loop, with the
                            // running value c and index numbers continuing from numSegment.
                            AddDF0OneShotTable(intruderNumber, (short)index, UInt32.TryParse(dr[3].ToString(), out stateVector) ? stateVector : 0, "Static", true, c, true, (Int16)(index + 1));

                            c = e;
                        }

                        // Repeats the lookup so oneShot reflects the rows just added; if the
                        // interval was not reached, it stays empty.
                        oneShot = currentScenario.SelectOSs("INumber = " + intruderNumber.ToString() + "AND NInterval = " + segment.ToString(), "", AlvaLor.eIType.Static);
                    }

                    // With no matching row the message is dropped silently; only the finally block
                    // runs.
                    if (oneShot.Length > 0)
                    {
                        // split[1] picks the column to change: 0 the numeric value in column 1, 1
                        // the flag in column 2, and 2 or 3 a frame in split[3]. Any other value
                        // does nothing.
                        switch (Convert.ToByte(split[1]))
                        {
                            case 0:
                                oneShot[0].BeginEdit();
                                oneShot[0][1] = Convert.ToDouble(split[3]);
                                oneShot[0].EndEdit();
                                break;

                            case 1:
                                oneShot[0].BeginEdit();
                                // Convert.ToBoolean accepts "True" or "False" in any letter case;
                                // any other text throws FormatException and is reported by the
                                // catch block.
                                oneShot[0][2] = Convert.ToBoolean(split[3]);
                                oneShot[0].EndEdit();
                                break;

                            case 2:
                                // An empty frame field leaves the row unchanged.
                                if (split[3].Length > 0)
                                {
                                    // The frame becomes a string of '0' and '1' characters, which
                                    // the base-2 conversions below depend on.
                                    string frame = mytools.GetBinFormat(split[3], split[3].Length);

                                    // The first five bits are the Mode S downlink format number, 0
                                    // to 31.
                                    bDF = Convert.ToByte(frame.Substring(0, 5), 2);

                                    // Formats 25 to 31 are ignored and the row is left unchanged.
                                    if (bDF <= 24)
                                    {
                                        // Up to eight input characters are treated as a short
                                        // frame padded to 56 bits; anything longer is padded to
                                        // 112. Padding only lengthens, so a longer binary string
                                        // stays longer.
                                        if (split[3].Length <= 8)
                                        {
                                            frame = frame.PadRight(56, '0');
                                        }
                                        else
                                        {
                                            frame = frame.PadRight(112, '0');
                                        }

                                        // Formats 0, 4, 5 and 11 are the Mode S short formats and
                                        // are cut to 56 bits; 16, 20, 21 and 24 are long formats
                                        // padded to 112. Any other format keeps the length set in
                                        // the step above.
                                        switch (bDF)
                                        {
                                            case 0:
                                            case 4:
                                            case 5:
                                            case 11:
                                                {
                                                    frame = frame.Substring(0, 56);

                                                    break;
                                                }
                                            case 16:
                                            case 20:
                                            case 21:
                                            case 24:
                                                frame = frame.PadRight(112, '0');

                                                break;
                                        }

                                        // A 56-bit frame is right-aligned into the 14-byte buffer
                                        // at bytes 7 to 13; a 112-bit frame fills bytes 0 to 13. A
                                        // frame longer than 112 bits overruns the buffer and
                                        // throws IndexOutOfRangeException.
                                        byte[] message = new byte[14];
                                        int idx = frame.Length == 56 ? 7 : 0;

                                        // Each pass converts eight binary characters into one
                                        // byte.
                                        for (int i = 0; i < frame.Length; i += 8)
                                        {
                                            message[idx++] = Convert.ToByte(frame.Substring(i, 8), 2);
                                        }

                                        // The second argument is 0 here and 1 in selector case 3.
                                        // Elements 1, 2 and 3 of the returned list are used below.
                                        List<object> maskoFields = myContainer.GetMaskInfo(message, 0);

                                        ushort[] frame16 = new ushort[14];

                                        uint crc = 0;

                                        // Rebuilds the frame in place from mask elements 1 and 2,
                                        // the intruder's state vector (column 3, or 0), and
                                        // OwnModeSAA; frame16 and crc are filled by the call but
                                        // not read afterwards.
                                        mytools.Encoding_ByMode(Convert.ToByte(maskoFields[1]), Convert.ToByte(maskoFields[2]), UInt32.TryParse(dr[3].ToString(), out stateVector) ? stateVector : 0, (uint)mytools.OwnModeSAA, ref frame, ref frame16, ref crc);

                                        // Converts the re-encoded binary frame back to hex for
                                        // storage.
                                        squitterTimeStamp = mytools.GetHexFormat(frame);

                                        oneShot[0].BeginEdit();
                                        // Stores the hex frame without its last six characters,
                                        // the trailing 24 bits; a result shorter than six
                                        // characters makes Substring throw.
                                        oneShot[0][5] = squitterTimeStamp.Substring(0, squitterTimeStamp.Length - 6);
                                        oneShot[0][4] = maskoFields[3].ToString();

                                        // The one-shot mode stored in column 3 is picked from mask
                                        // element 1: 1 and 2 map to entry 0; 3, 4, 8 and 11 to
                                        // entry 1; 9 to entry 2; 10 and 24 to entry 4; anything
                                        // else to entry 0.
                                        switch (Convert.ToByte(maskoFields[1]))
                                        {
                                            case 1:
                                            case 2:
                                                oneShot[0][3] = mytools.OneShotDataModes[0];
                                                break;
                                            case 9:
                                                oneShot[0][3] = mytools.OneShotDataModes[2];
                                                break;
                                            case 3:
                                            case 4:
                                            case 8:
                                            case 11:
                                                oneShot[0][3] = mytools.OneShotDataModes[1];
                                                break;
                                            case 24:
                                                oneShot[0][3] = mytools.OneShotDataModes[4];
                                                break;
                                            case 10:
                                                oneShot[0][3] = mytools.OneShotDataModes[4];
                                                break;
                                            default:
                                                oneShot[0][3] = mytools.OneShotDataModes[0];
                                                break;
                                        }

                                        // Column 3, 4 and 5 changes are committed together by this
                                        // EndEdit.
                                        oneShot[0].EndEdit();
                                    }
                                }

                                break;

                            // Same steps as case 2, except that format 17 is also padded to 112
                            // bits and GetMaskInfo receives 1 instead of 0.
                            case 3:

                                if (split[3].Length > 0)
                                {
                                    string frame = mytools.GetBinFormat(split[3], split[3].Length);

                                    bDF = Convert.ToByte(frame.Substring(0, 5), 2);

                                    if (bDF <= 24)
                                    {
                                        if (split[3].Length <= 8)
                                        {
                                            frame = frame.PadRight(56, '0');
                                        }
                                        else
                                        {
                                            frame = frame.PadRight(112, '0');
                                        }

                                        switch (bDF)
                                        {
                                            case 0:
                                            case 4:
                                            case 5:
                                            case 11:
                                                {
                                                    frame = frame.Substring(0, 56);

                                                    break;
                                                }
                                            case 16:
                                            // Format 17 is listed here, so in this case it is
                                            // always padded to 112 bits.
                                            case 17:
                                            case 20:
                                            case 21:
                                            case 24:
                                                frame = frame.PadRight(112, '0');

                                                break;
                                        }

                                        byte[] message = new byte[14];
                                        int idx = frame.Length == 56 ? 7 : 0;

                                        for (int i = 0; i < frame.Length; i += 8)
                                        {
                                            message[idx++] = Convert.ToByte(frame.Substring(i, 8), 2);
                                        }

                                        // Passes 1 as the second argument, the only difference
                                        // from case 2 once the message bytes are built.
                                        List<object> maskoFields = myContainer.GetMaskInfo(message, 1);

                                        ushort[] frame16 = new ushort[14];

                                        uint crc = 0;

                                        mytools.Encoding_ByMode(Convert.ToByte(maskoFields[1]), Convert.ToByte(maskoFields[2]), UInt32.TryParse(dr[3].ToString(), out stateVector) ? stateVector : 0, (uint)mytools.OwnModeSAA, ref frame, ref frame16, ref crc);

                                        squitterTimeStamp = mytools.GetHexFormat(frame);

                                        oneShot[0].BeginEdit();
                                        // As in case 2, the trailing six hex characters are
                                        // dropped before storing.
                                        oneShot[0][5] = squitterTimeStamp.Substring(0, squitterTimeStamp.Length - 6);
                                        oneShot[0][4] = maskoFields[3].ToString();

                                        // Same mask-to-mode mapping as case 2.
                                        switch (Convert.ToByte(maskoFields[1]))
                                        {
                                            case 1:
                                            case 2:
                                                oneShot[0][3] = mytools.OneShotDataModes[0];
                                                break;
                                            case 9:
                                                oneShot[0][3] = mytools.OneShotDataModes[2];
                                                break;
                                            case 3:
                                            case 4:
                                            case 8:
                                            case 11:
                                                oneShot[0][3] = mytools.OneShotDataModes[1];
                                                break;
                                            case 24:
                                                oneShot[0][3] = mytools.OneShotDataModes[4];
                                                break;
                                            case 10:
                                                oneShot[0][3] = mytools.OneShotDataModes[4];
                                                break;
                                            default:
                                                oneShot[0][3] = mytools.OneShotDataModes[0];
                                                break;
                                        }

                                        oneShot[0].EndEdit();
                                    }
                                }

                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including bad numbers, missing fields and table errors, is
                // reported here and the handler returns normally.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Static One-Shot Data Update Fields - " + ex.Message, "Update Failed", true);
            }
            finally
            {
                // Runs on success, early exit and exception alike, so doScenarioMember is
                // signalled once per call.
                doScenarioMember.Set();
            }
        }
        /// <summary>
        /// Dynamic-intruder counterpart of the static one-shot handler, with the same message
        /// layout and steps. It differs in the count controls (numDynQ1090RX1 and numDynamic), the
        /// intruder table index 3, the Dynamic row type, and the record columns it reads.
        /// </summary>
        private void Scenario_DynamicOSUpdateFields(byte[] data)
        {
            // Fields are intruder number, field selector, interval number and value, in that
            // order.
            string[] split = Encoding.ASCII.GetString(data).Split(',');

            int numSegments = 0;
            byte bDF = 0;
            uint stateVector = 0;
            double d = 0;
            string squitterTimeStamp = "";
            // Marks that the dynamic count was raised, which forces the one-shot rows to be
            // rebuilt below.
            bool bDecreaseNumericWA = false;
            bool nonMode = false;

            try
            {
                // Non-numeric or out-of-range text throws here and is reported by the catch block.
                int intruderNumber = Convert.ToInt16(split[0]);
                Int16 segment = Convert.ToInt16(split[2]);
                switch (scenarioTypeSelected)
                {
                    case TPGEUtilities.eScenarioType.Quantum1090XPDR:
                        if ((currentScenario.numDynQ1090RX1.Value - intruderNumber) < 0)
                        {
                            // Same shortfall arithmetic as the static handler: Value 2 and
                            // intruder 4 add 2, giving 4.
                            currentScenario.numDynQ1090RX1.Value += Math.Abs((currentScenario.numDynQ1090RX1.Value - intruderNumber));
                            bDecreaseNumericWA = true;
                        }
                        break;
                    case TPGEUtilities.eScenarioType.TCASIntruder:
                    case TPGEUtilities.eScenarioType.IFFIntruder:
                        // TCAS and IFF scenarios skip the update; only the finally signal runs.
                        nonMode = true;
                        break;
                    default:
                        if ((currentScenario.numDynamic.Value - intruderNumber) < 0)
                        {
                            currentScenario.numDynamic.Value += Math.Abs((currentScenario.numDynamic.Value - intruderNumber));
                            bDecreaseNumericWA = true;
                        }
                        break;
                }

                if (!nonMode)
                {
                    // The mapped number from GetINumber is used for all later lookups and new
                    // rows.
                    intruderNumber = currentScenario.GetINumber(AlvaLor.eIType.Dynamic, Convert.ToInt16(intruderNumber), Convert.ToInt16(intruderNumber), "");

                    // Table index 3 holds dynamic intruders; their bounds are in columns 3 and 4,
                    // and the state vector in column 5.
                    DataRow dr = currentScenario.GetIntruderRecord(3, intruderNumber);

                    double d1090AltitudeStart = Double.TryParse(dr[3].ToString(), out d) ? d : 0;

                    double d1090AltitudeEnd = Double.TryParse(dr[4].ToString(), out d) ? d : 0;

                    if (bDecreaseNumericWA)
                    {
                        // Removes all Dynamic one-shot rows for this intruder before regenerating
                        // them.
                        currentScenario.RemoveOSs("INumber = " + intruderNumber.ToString(), AlvaLor.eIType.Dynamic);

                        // Example: start 5.0, end 5.35 gives a span of 0.35 and 3 rows after
                        // truncation, further capped by split[2].
                        numSegments = ((int)((d1090AltitudeEnd - d1090AltitudeStart) / 0.1)) > Convert.ToInt32(split[2]) ? Convert.ToInt32(split[2]) : ((int)((d1090AltitudeEnd - d1090AltitudeStart) / 0.1));

                        double a = d1090AltitudeStart;

                        double b = 0.0;

                        for (int idx = 0; idx < numSegments; idx++)
                        {
                            b = a + 0.05;

                            // The state vector comes from column 5 here, not column 3 as in the
                            // static handler.
                            AddDF0OneShotTable(intruderNumber, (short)idx, UInt32.TryParse(dr[5].ToString(), out stateVector) ? stateVector : 0, "Dynamic", true, a, true, (Int16)(idx + 1));

                            a = b;
                        }
                    }

                    // Filter on intruder and interval in the Dynamic one-shot rows.
                    DataRow[] oneShot = currentScenario.SelectOSs("INumber = " + intruderNumber.ToString() + "AND NInterval = " + segment.ToString(), "", AlvaLor.eIType.Dynamic);

                    if (oneShot.Length <= 0)
                    {
                        Int16 numSegment = 0;

                        double c = 0.0;

                        double e = 0.0;

                        // Highest NInterval first, so element 0 is the last existing row.
                        DataRow[] lastSegment = currentScenario.SelectOSs("INumber = " + intruderNumber.ToString(), "NInterval DESC", AlvaLor.eIType.Dynamic);

                        if (lastSegment.Length > 0)
                        {
                            // Continues numbering from column 9 of that row and from its column 1
                            // value.
                            numSegment = Convert.ToInt16(lastSegment[0][9].ToString());

                            c = Convert.ToDouble(lastSegment[0][1].ToString());

                            numSegments = segment;
                        }
                        else
                        {
                            // Without existing rows, the span cap applies as in the rebuild
                            // branch.
                            numSegments = ((int)((d1090AltitudeEnd - d1090AltitudeStart) / 0.1)) > segment ? segment : ((int)((d1090AltitudeEnd - d1090AltitudeStart) / 0.1));

                            c = d1090AltitudeStart;
                        }

                        // Adds rows until the requested interval index; adds nothing if existing
                        // rows already reach it.
                        for (int index = numSegment; index < numSegments; index++)
                        {
                            e = c + 0.05;

                            AddDF0OneShotTable(intruderNumber, (short)index, UInt32.TryParse(dr[5].ToString(), out stateVector) ? stateVector : 0, "Dynamic", true, c, true, (Int16)(index + 1));

                            c = e;
                        }

                        // Re-reads the interval row after the additions.
                        oneShot = currentScenario.SelectOSs("INumber = " + intruderNumber.ToString() + "AND NInterval = " + segment.ToString(), "", AlvaLor.eIType.Dynamic);
                    }

                    if (oneShot.Length > 0)
                    {
                        // Selector values match the static handler: 0 value, 1 flag, 2 and 3
                        // frame; others are ignored.
                        switch (Convert.ToByte(split[1]))
                        {
                            case 0:
                                oneShot[0].BeginEdit();
                                // Current-culture parse; a failure throws before the edit begins.
                                oneShot[0][1] = Convert.ToDouble(split[3]);
                                oneShot[0].EndEdit();
                                break;

                            case 1:
                                oneShot[0].BeginEdit();
                                // Accepts only true or false text, in any letter case.
                                oneShot[0][2] = Convert.ToBoolean(split[3]);
                                oneShot[0].EndEdit();
                                break;

                            case 2:
                                if (split[3].Length > 0)
                                {
                                    // Binary-digit string of the submitted hex frame.
                                    string frame = mytools.GetBinFormat(split[3], split[3].Length);

                                    bDF = Convert.ToByte(frame.Substring(0, 5), 2);

                                    // Only downlink formats 0 to 24 are processed.
                                    if (bDF <= 24)
                                    {
                                        if (split[3].Length <= 8)
                                        {
                                            frame = frame.PadRight(56, '0');
                                        }
                                        else
                                        {
                                            frame = frame.PadRight(112, '0');
                                        }

                                        // Short formats are trimmed to 56 bits, and the listed
                                        // long formats are padded to 112.
                                        switch (bDF)
                                        {
                                            case 0:
                                            case 4:
                                            case 5:
                                            case 11:
                                                {
                                                    frame = frame.Substring(0, 56);

                                                    break;
                                                }
                                            case 16:
                                            case 20:
                                            case 21:
                                            case 24:
                                                frame = frame.PadRight(112, '0');

                                                break;
                                        }

                                        byte[] message = new byte[14];
                                        // Example: a 56-bit frame yields 7 bytes written at
                                        // message[7] to message[13], and message[0] to message[6]
                                        // stay 0.
                                        int idx = frame.Length == 56 ? 7 : 0;

                                        for (int i = 0; i < frame.Length; i += 8)
                                        {
                                            message[idx++] = Convert.ToByte(frame.Substring(i, 8), 2);
                                        }

                                        // Mask lookup with 0 for selector case 2.
                                        List<object> maskoFields = myContainer.GetMaskInfo(message, 0);

                                        ushort[] frame16 = new ushort[14];

                                        uint crc = 0;

                                        // The state vector comes from column 5 of the dynamic
                                        // record, or 0 if it does not parse.
                                        mytools.Encoding_ByMode(Convert.ToByte(maskoFields[1]), Convert.ToByte(maskoFields[2]), UInt32.TryParse(dr[5].ToString(), out stateVector) ? stateVector : 0, (uint)mytools.OwnModeSAA, ref frame, ref frame16, ref crc);

                                        squitterTimeStamp = mytools.GetHexFormat(frame);

                                        oneShot[0].BeginEdit();
                                        // Column 5 receives the hex frame minus its trailing 24
                                        // bits, and column 4 receives mask element 3.
                                        oneShot[0][5] = squitterTimeStamp.Substring(0, squitterTimeStamp.Length - 6);
                                        oneShot[0][4] = maskoFields[3].ToString();

                                        // Same mapping from mask element 1 to a OneShotDataModes
                                        // entry as in the static handler.
                                        switch (Convert.ToByte(maskoFields[1]))
                                        {
                                            case 1:
                                            case 2:
                                                oneShot[0][3] = mytools.OneShotDataModes[0];
                                                break;
                                            case 9:
                                                oneShot[0][3] = mytools.OneShotDataModes[2];
                                                break;
                                            case 3:
                                            case 4:
                                            case 8:
                                            case 11:
                                                oneShot[0][3] = mytools.OneShotDataModes[1];
                                                break;
                                            case 24:
                                                oneShot[0][3] = mytools.OneShotDataModes[4];
                                                break;
                                            case 10:
                                                oneShot[0][3] = mytools.OneShotDataModes[4];
                                                break;
                                            default:
                                                oneShot[0][3] = mytools.OneShotDataModes[0];
                                                break;
                                        }

                                        oneShot[0].EndEdit();
                                    }
                                }

                                break;

                            // Differs from case 2 only in padding format 17 to 112 bits and
                            // passing 1 to GetMaskInfo.
                            case 3:

                                if (split[3].Length > 0)
                                {
                                    string frame = mytools.GetBinFormat(split[3], split[3].Length);

                                    bDF = Convert.ToByte(frame.Substring(0, 5), 2);

                                    if (bDF <= 24)
                                    {
                                        if (split[3].Length <= 8)
                                        {
                                            frame = frame.PadRight(56, '0');
                                        }
                                        else
                                        {
                                            frame = frame.PadRight(112, '0');
                                        }

                                        switch (bDF)
                                        {
                                            case 0:
                                            case 4:
                                            case 5:
                                            case 11:
                                                {
                                                    frame = frame.Substring(0, 56);

                                                    break;
                                                }
                                            case 16:
                                            case 17:
                                            case 20:
                                            case 21:
                                            case 24:
                                                frame = frame.PadRight(112, '0');

                                                break;
                                        }

                                        byte[] message = new byte[14];
                                        int idx = frame.Length == 56 ? 7 : 0;

                                        for (int i = 0; i < frame.Length; i += 8)
                                        {
                                            message[idx++] = Convert.ToByte(frame.Substring(i, 8), 2);
                                        }

                                        // Selector case 3 passes 1 to GetMaskInfo.
                                        List<object> maskoFields = myContainer.GetMaskInfo(message, 1);

                                        ushort[] frame16 = new ushort[14];

                                        uint crc = 0;

                                        mytools.Encoding_ByMode(Convert.ToByte(maskoFields[1]), Convert.ToByte(maskoFields[2]), UInt32.TryParse(dr[5].ToString(), out stateVector) ? stateVector : 0, (uint)mytools.OwnModeSAA, ref frame, ref frame16, ref crc);

                                        squitterTimeStamp = mytools.GetHexFormat(frame);

                                        oneShot[0].BeginEdit();
                                        // Stores the frame without its last six hex characters.
                                        oneShot[0][5] = squitterTimeStamp.Substring(0, squitterTimeStamp.Length - 6);
                                        oneShot[0][4] = maskoFields[3].ToString();

                                        switch (Convert.ToByte(maskoFields[1]))
                                        {
                                            case 1:
                                            case 2:
                                                oneShot[0][3] = mytools.OneShotDataModes[0];
                                                break;
                                            case 9:
                                                oneShot[0][3] = mytools.OneShotDataModes[2];
                                                break;
                                            case 3:
                                            case 4:
                                            case 8:
                                            case 11:
                                                oneShot[0][3] = mytools.OneShotDataModes[1];
                                                break;
                                            case 24:
                                                oneShot[0][3] = mytools.OneShotDataModes[4];
                                                break;
                                            case 10:
                                                oneShot[0][3] = mytools.OneShotDataModes[4];
                                                break;
                                            default:
                                                oneShot[0][3] = mytools.OneShotDataModes[0];
                                                break;
                                        }

                                        oneShot[0].EndEdit();
                                    }
                                }

                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reports any failure of the dynamic one-shot update without rethrowing.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic One-Shot Data Update Fields - " + ex.Message, "Update Failed", true);
            }
            finally
            {
                // Always signalled, whatever the outcome.
                doScenarioMember.Set();
            }
        }
        /// <summary>
        /// Sets the data field of one BDS register for a static intruder. The message fields are
        /// intruder number, register number, and payload hex. The register row is created from the
        /// BDS mask table when missing, then its stored frame is rebuilt with the new payload in
        /// bits 32 to 87.
        /// </summary>
        private void Scenario_StaticBDSMessage(byte[] data)
        {
            // Fields are intruder number, register number, and payload text, in that order.
            string[] split = Encoding.ASCII.GetString(data).Split(',');

            byte bDS1 = 0;
            byte bDS2 = 0;
            string squitterTimeStamp = "";
            uint payload = 0;
            byte bLength = 0;
            byte squitterType = 0;
            string mutePayload = "";
            bool nonMode = false;

            try
            {
                int intruderNumber = Convert.ToInt16(split[0]);
                // The register number must fit a byte, 0 to 255; larger or non-numeric values
                // throw and are reported by the catch block.
                byte registerNumber = Convert.ToByte(split[1]);
                switch (scenarioTypeSelected)
                {
                    case TPGEUtilities.eScenarioType.Quantum1090XPDR:
                        if ((currentScenario.numStatQ1090RX1.Value - intruderNumber) < 0)
                        {
                            // Raises the static count to the intruder number when it is smaller;
                            // unlike the one-shot handlers, no rows are rebuilt here.
                            currentScenario.numStatQ1090RX1.Value += Math.Abs((currentScenario.numStatQ1090RX1.Value - intruderNumber));
                        }
                        break;
                    case TPGEUtilities.eScenarioType.TCASIntruder:
                    case TPGEUtilities.eScenarioType.IFFIntruder:
                        nonMode = true;
                        break;
                    default:
                        if ((currentScenario.numStatic.Value - intruderNumber) < 0)
                        {
                            currentScenario.numStatic.Value += Math.Abs((currentScenario.numStatic.Value - intruderNumber));
                        }
                        break;
                }

                if (!nonMode)
                {
                    // Existing register row for this intruder, if any; an empty array means it
                    // must be created from the mask table.
                    DataRow[] dr = currentScenario.GetBDSRegisterByRegisterNumber(intruderNumber, Convert.ToByte(registerNumber), AlvaLor.eIType.Static);

                    if (dr.Length <= 0)
                    {
                        // Mask definitions used to build a new register row; intruderRecord
                        // supplies the static intruder's values, matched on its Number column.
                        DataTable dtBDSMask = myContainer.GetDataTableBDSMask(new byte[] { 10 });

                        DataRow[] intruderRecord = currentScenario.dataSetScenario.Tables[2].Select("Number = " + intruderNumber.ToString());

                        if (dtBDSMask.Rows.Count > 0)
                        {
                            // Looks for a mask row with this register number; if none exists, the
                            // row for mytools.UnassignedBDS is used instead.
                            dr = dtBDSMask.Select("RegisterNumber = '" + registerNumber + "'");

                            if (dr.Length <= 0)
                            {
                                dr = dtBDSMask.Select("RegisterNumber = '" + mytools.UnassignedBDS + "'");
                            }

                            // Creation needs both a mask row and the intruder's record; without
                            // either, dr keeps the mask-table selection.
                            if (dr.Length > 0 && intruderRecord.Length > 0)
                            {
                                // Mask row columns: 0 is the type id, 1 the description, 2 the
                                // byte array passed to GetMaskIDFieldsCollection, and 5 and 4 are
                                // passed to CreateSelectedBDS.
                                Int16 squitterTypeID = Convert.ToInt16(dr[0][0].ToString());

                                string squitterTypeDescr = dr[0][1].ToString();

                                DataTable dtID = myContainer.GetMaskIDFieldsCollection(squitterTypeID, (byte[])dr[0][2]);

                                if (dtID.Rows.Count > 0)
                                {
                                    // Creates the register row from the mask fields and the
                                    // intruder's full item array, then the lookup is repeated so
                                    // dr points at the new row.
                                    currentScenario.CreateSelectedBDS(Convert.ToInt16(intruderNumber), AlvaLor.eIType.Static, squitterTypeID, squitterTypeDescr, Convert.ToInt16(dr[0][5].ToString()), Convert.ToInt16(dr[0][4].ToString()), dtID, intruderRecord[0].ItemArray, registerNumber);

                                    dr = currentScenario.GetBDSRegisterByRegisterNumber(intruderNumber, Convert.ToByte(registerNumber), AlvaLor.eIType.Static);
                                }
                            }
                        }
                    }

                    if (dr.Length > 0)
                    {
                        // Column 6 holds the frame length used to size the binary string, and
                        // column 5 holds the type passed to SplitFrameMessage.
                        bLength = Convert.ToByte(dr[0][6].ToString());

                        squitterType = Convert.ToByte(dr[0][5].ToString());

                        mutePayload = mytools.GetBinFormat(dr[0][4].ToString(), bLength);

                        // Replaces bits 32 to 87, the 56-bit data field after the first 32 bits of
                        // a long Mode S frame, with the payload. The payload is left-padded to 14
                        // hex characters, so "A1B2" becomes "0000000000A1B2". A stored frame
                        // shorter than 88 bits makes Remove throw.
                        mutePayload = mutePayload.Remove(32, 56).Insert(32, mytools.GetBinFormat(split[2].PadLeft(14, '0'), 56));

                        // Rebuilds the frame from the spliced hex using OwnModeSAA for both
                        // address arguments; the rebuilt payload comes back through mutePayload,
                        // while the other ref outputs are not used afterwards.
                        mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)mytools.OwnModeSAA, squitterType, bLength, mytools.GetHexFormat(mutePayload), ref bDS1, ref bDS2, ref squitterTimeStamp, ref payload, ref mutePayload);

                        // Writes the register number to column 2 and the rebuilt frame to column 4
                        // in a single edit.
                        dr[0].BeginEdit();
                        dr[0][2] = registerNumber;
                        dr[0][4] = mutePayload;
                        dr[0].EndEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any parse, lookup or length error is reported here instead of propagating.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Static BDS Message - " + ex.Message, "Define BDS Message", true);
            }
            finally
            {
                // Signalled on every path through the handler.
                doScenarioMember.Set();
            }
        }
        /// <summary>
        /// Dynamic counterpart of the static BDS handler. It uses the dynamic count controls, the
        /// Dynamic row type, and table index 3 for the intruder record.
        /// </summary>
        private void Scenario_DynamicBDSMessage(byte[] data)
        {
            // Fields are intruder number, register number, and payload text.
            string[] split = Encoding.ASCII.GetString(data).Split(',');

            byte bDS1 = 0;
            byte bDS2 = 0;
            string squitterTimeStamp = "";
            uint payload = 0;
            byte bLength = 0;
            byte squitterType = 0;
            string mutePayload = "";
            bool nonMode = false;

            try
            {
                int intruderNumber = Convert.ToInt16(split[0]);
                byte registerNumber = Convert.ToByte(split[1]);
                switch (scenarioTypeSelected)
                {
                    case TPGEUtilities.eScenarioType.Quantum1090XPDR:
                        if ((currentScenario.numDynQ1090RX1.Value - intruderNumber) < 0)
                        {
                            // Raises the dynamic count to the intruder number if it is smaller.
                            currentScenario.numDynQ1090RX1.Value += Math.Abs((currentScenario.numDynQ1090RX1.Value - intruderNumber));
                        }
                        break;
                    case TPGEUtilities.eScenarioType.TCASIntruder:
                    case TPGEUtilities.eScenarioType.IFFIntruder:
                        nonMode = true;
                        break;
                    default:
                        if ((currentScenario.numDynamic.Value - intruderNumber) < 0)
                        {
                            currentScenario.numDynamic.Value += Math.Abs((currentScenario.numDynamic.Value - intruderNumber));
                        }
                        break;
                }

                if (!nonMode)
                {
                    // Current Dynamic register row for this intruder and register, if one exists.
                    DataRow[] dr = currentScenario.GetBDSRegisterByRegisterNumber(intruderNumber, Convert.ToByte(registerNumber), AlvaLor.eIType.Dynamic);

                    if (dr.Length <= 0)
                    {
                        DataTable dtBDSMask = myContainer.GetDataTableBDSMask(new byte[] { 10 });

                        // The intruder record comes from table 3, the dynamic intruder table,
                        // matched on Number.
                        DataRow[] intruderRecord = currentScenario.dataSetScenario.Tables[3].Select("Number = " + intruderNumber.ToString());


                        if (dtBDSMask.Rows.Count > 0)
                        {
                            // Falls back to the mytools.UnassignedBDS mask row when no row matches
                            // this register number.
                            dr = dtBDSMask.Select("RegisterNumber = '" + registerNumber + "'");

                            if (dr.Length <= 0)
                            {
                                dr = dtBDSMask.Select("RegisterNumber = '" + mytools.UnassignedBDS + "'");
                            }

                            if (dr.Length > 0 && intruderRecord.Length > 0)
                            {
                                Int16 squitterTypeID = Convert.ToInt16(dr[0][0].ToString());

                                string squitterTypeDescr = dr[0][1].ToString();

                                DataTable dtID = myContainer.GetMaskIDFieldsCollection(squitterTypeID, (byte[])dr[0][2]);

                                if (dtID.Rows.Count > 0)
                                {
                                    // Creates the Dynamic register row, then re-reads it so the
                                    // splice below edits the new row.
                                    currentScenario.CreateSelectedBDS(Convert.ToInt16(intruderNumber), AlvaLor.eIType.Dynamic, squitterTypeID, squitterTypeDescr, Convert.ToInt16(dr[0][5].ToString()), Convert.ToInt16(dr[0][4].ToString()), dtID, intruderRecord[0].ItemArray, registerNumber);

                                    dr = currentScenario.GetBDSRegisterByRegisterNumber(intruderNumber, Convert.ToByte(registerNumber), AlvaLor.eIType.Dynamic);
                                }
                            }
                        }
                    }

                    if (dr.Length > 0)
                    {
                        // Length and type come from columns 6 and 5 of the register row.
                        bLength = Convert.ToByte(dr[0][6].ToString());

                        squitterType = Convert.ToByte(dr[0][5].ToString());

                        mutePayload = mytools.GetBinFormat(dr[0][4].ToString(), bLength);

                        // The payload is right-padded to 14 hex characters, so "A1B2" becomes
                        // "A1B20000000000", then converted to 56 bits that replace bits 32 to 87
                        // of the stored frame.
                        mutePayload = mutePayload.Remove(32, 56).Insert(32, mytools.GetBinFormat(split[2].PadRight(14, '0'), 56));

                        // Re-encodes the spliced frame; mutePayload receives the result stored in
                        // column 4.
                        mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)mytools.OwnModeSAA, squitterType, bLength, mytools.GetHexFormat(mutePayload), ref bDS1, ref bDS2, ref squitterTimeStamp, ref payload, ref mutePayload);

                        // Register number and rebuilt frame are committed together.
                        dr[0].BeginEdit();
                        dr[0][2] = registerNumber;
                        dr[0][4] = mutePayload;
                        dr[0].EndEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                // Reports failures of the dynamic BDS update.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Static BDS Message - " + ex.Message, "Define BDS Message", true);
            }
            finally
            {
                // Always signalled, as in the other handlers.
                doScenarioMember.Set();
            }
        }
        /// <summary>
        /// Regenerates a dynamic intruder's waypoint rows from a message of intruder number and
        /// waypoint count. It acts only when cboWaypoints has index 0 selected; otherwise it just
        /// signals doScenarioMember. The raw intruder number is used directly, without GetINumber.
        /// </summary>
        private void Scenario_DynamicWptNTimes(byte[] data)
        {
            // Fields are the intruder number followed by the number of waypoints to create.
            string[] split = Encoding.ASCII.GetString(data).Split(',');


            bool nonMode = false;

            try
            {
                int intruderNumber = Convert.ToInt16(split[0]);
                // With any other selection, or none (-1), the message is ignored apart from the
                // finally signal.
                if (currentScenario.cboWaypoints.SelectedIndex == 0)
                {
                    switch (scenarioTypeSelected)
                    {
                        case TPGEUtilities.eScenarioType.Quantum1090XPDR:
                            if ((currentScenario.numDynQ1090RX1.Value - intruderNumber) < 0)
                            {
                                // Raises the dynamic count to cover the intruder number.
                                currentScenario.numDynQ1090RX1.Value += Math.Abs((currentScenario.numDynQ1090RX1.Value - intruderNumber));
                            }
                            break;
                        case TPGEUtilities.eScenarioType.TCASIntruder:
                        case TPGEUtilities.eScenarioType.IFFIntruder:
                            nonMode = true;
                            break;
                        default:
                            if ((currentScenario.numDynamic.Value - intruderNumber) < 0)
                            {
                                currentScenario.numDynamic.Value += Math.Abs((currentScenario.numDynamic.Value - intruderNumber));
                            }
                            break;
                    }

                    if (!nonMode)
                    {
                        // Deletes all existing waypoints of this intruder before adding the new
                        // set, so the result holds exactly split[1] rows.
                        currentScenario.RemoveWaypoints("INumber = " + intruderNumber.ToString(), AlvaLor.eIType.Dynamic);

                        // i holds the requested count and idx runs from 0 to i-1. Example:
                        // split[1] = 3 adds waypoints numbered 1, 2 and 3; 0 or a negative count
                        // leaves the intruder with no waypoints after the removal.
                        for (int i = Convert.ToInt16(split[1]), idx = 0; idx < i; idx++)
                        {
                            AddWptScenarioTable(intruderNumber, "Dynamic", (Int16)(idx + 1));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse or table failures are reported here.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Intruder Waypoints Intervals - " + ex.Message, "Update Failed", true);
            }
            finally
            {
                // Signalled whether or not waypoints were rebuilt.
                doScenarioMember.Set();
            }
        }
    }
}
