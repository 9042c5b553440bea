/*
 * Handles comma-separated ASCII messages that edit the interval schedule of one dynamic intruder
 * in the current scenario. It covers the aircraft status squitter, cut into one-unit intervals,
 * and the even position squitter, cut into half-unit intervals. Each handler first gates on the
 * scenario type and the intruder number: Fruit and Fighter Sweep raise the channel's dynamic
 * counter, while Record rejects a number it does not know. It then maps the number through
 * currentScenario.GetINumber and reads the intruder's mode, positions and power. Schedule rows for
 * that intruder and squitter mask are then rebuilt or extended through RemoveMSSchedule,
 * SelectMSSchedule and AddMSScheduleScenarioTable, and the UpdateFields handlers finally write one
 * new value into the chosen interval row. Problems go to TTGInterface_Messages or
 * ShowErrorIndicator, and each handler sets frmTMain.doScenarioMember from a finally block.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.ServiceProcess;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

// Utility Defined DLLs
//
using AlvaLor;
using TPGEUtilities;
using TPGEReedSol;
using TPGEExportData;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region frmFTMain members
        // AS 732 - Scenario Interval_Dynamic_OnDataAvailable
        //
        #region Interval dynamic works
        private void Scenario_DynamicASUpdateFields(Byte[] data)
        {
            // Data = dynamicIndex + "," + updateControl + "," + dynamicSkew + "," + newValue
            //
            System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
            // Fields are only indexed inside the try below, so a message with too few
            // comma-separated fields raises IndexOutOfRangeException there and is reported through
            // the catch instead of escaping.
            String[] dynamicBuild = asciiEncoding.GetString(data).Split(",".ToCharArray());
            // NoInterval is the count of intervals to generate; the rebuild path and the append
            // path below each compute it their own way.
            int NoInterval = 0;

            // tmpMaskID only receives the short.TryParse output; TMaskID is the mask that scopes
            // every schedule select, remove and add in this method.
            short tmpMaskID = 0;
            short TMaskID = 0;
            // Declared outside the loops because its value after a loop gives the number of the
            // closing interval.
            int i = 0;

            double DValue = 0.0;
            // grouping turns true only when a Fruit or Fighter Sweep channel counter had to be
            // raised, and that is what triggers a full rebuild of the schedule.
            bool grouping = false;
            // correctGroup turns false only in Record when the intruder number exceeds numDynamic,
            // and then no schedule work is done at all.
            bool correctGroup = true;

            // Holds a channel or intruder label; it is passed to GetINumber and written into every
            // schedule row added here.
            string attenuator = "";

            try             // Dynamic Intruder Work
            {
                // Convert.ToInt16 restricts the number to short range, so text above 32767 throws
                // OverflowException and non-numeric text throws FormatException, both ending in
                // the catch.
                int dynamicIndex = Convert.ToInt16(dynamicBuild[0]);
                // dynamicSkew is read as the interval number (NInterval) of the row that will
                // receive the new value.
                short dynamicSkew = Convert.ToInt16(dynamicBuild[2]);
                // Only these three scenario types are handled; for any other type nothing changes
                // and only the finally block runs.
                if (scenarioTypeSelected == eScenarioType.FighterSweepScenario || scenarioTypeSelected == eScenarioType.FruitScenario || scenarioTypeSelected == eScenarioType.Record)
                {
                    // actionEvent stays UpdateFields only while the counters below may be changed;
                    // both outcome branches put it back to Idle before any schedule table work.
                    currentScenario.actionEvent = eActionEvent.UpdateFields;
                    switch (scenarioTypeSelected)
                    {
                        case eScenarioType.FruitScenario:
                        case eScenarioType.FighterSweepScenario:
                            {
                                // Check to see if the number of Dynamic Targets has changed
                                // - If they have, add the increase to the Q value
                                // - If they haven't, don't change the Q or do anything else
                                //
                                switch (currentScenario.ChannelGrouping)
                                {
                                    case ePelrizaTxChannels.RX1:
                                        // The selected channel's counter is raised to exactly
                                        // dynamicIndex when it is lower: with Value 3 and index 5
                                        // the difference is -2, so Value becomes 3 + 2 = 5 and
                                        // grouping is set. With Value 5 or more nothing changes
                                        // and the existing schedule is kept.
                                        if (currentScenario.numDynQ1090RX1.Value - dynamicIndex < 0)
                                        { currentScenario.numDynQ1090RX1.Value = currentScenario.numDynQ1090RX1.Value + Math.Abs(currentScenario.numDynQ1090RX1.Value - dynamicIndex); grouping = true; }
                                        break;
                                    case ePelrizaTxChannels.RX2:
                                        if (currentScenario.numDynQ1090RX2.Value - dynamicIndex < 0)
                                        { currentScenario.numDynQ1090RX2.Value = currentScenario.numDynQ1090RX2.Value + Math.Abs(currentScenario.numDynQ1090RX2.Value - dynamicIndex); grouping = true; }
                                        break;
                                    case ePelrizaTxChannels.RX3:
                                        if (currentScenario.numDynQ1090RX3.Value - dynamicIndex < 0)
                                        { currentScenario.numDynQ1090RX3.Value = currentScenario.numDynQ1090RX3.Value + Math.Abs(currentScenario.numDynQ1090RX3.Value - dynamicIndex); grouping = true; }
                                        break;
                                    case ePelrizaTxChannels.RX4:
                                        if (currentScenario.numDynQ1090RX4.Value - dynamicIndex < 0)
                                        { currentScenario.numDynQ1090RX4.Value = currentScenario.numDynQ1090RX4.Value + Math.Abs(currentScenario.numDynQ1090RX4.Value - dynamicIndex); grouping = true; }
                                        break;
                                    // Any other ChannelGrouping leaves the counters and grouping
                                    // untouched, so no rebuild happens for it.
                                    default:
                                        break;
                                }
                            }
                            break;
                        // Given the outer check, only Record reaches this branch. An intruder
                        // number above numDynamic is rejected, not added, and grouping stays
                        // false, so Record never takes the rebuild path.
                        default:
                            // Check to see if the number of Dynamic Targets has changed
                            // - If they have, add the increase to the Q value
                            // - If they haven't, don't change the Q or do anything else
                            //
                            if (currentScenario.numDynamic.Value - dynamicIndex < 0)
                            {
                                // Revert to the previous value so that the numerator incremental event doesn't do anything
                                // - And tell them it failed
                                //
                                correctGroup = false;
                                currentScenario.actionEvent = eActionEvent.Idle;
                                // The message shows the number as received, because GetINumber has
                                // not been applied yet.
                                TTGInterface_Messages(System.DateTime.Now.ToString() + " - Aircraft Status Squitter Schedule. Invalid Intruder Number. The Dynamic Intruder Number " + dynamicIndex + " must be previously defined.", false);
                            }
                            break;
                    }
                    if (correctGroup)
                    {
                        // Reset to Idle before GetINumber and the schedule table edits run.
                        currentScenario.actionEvent = eActionEvent.Idle;
                        // Get all of the fields that we need to fill in the grid correctly
                        // using the semaphore
                        //
                        attenuator = scenarioTypeSelected == eScenarioType.FighterSweepScenario ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : mytools.PELRIZAAllChannels[0];
                        // GetINumber gets the received number as both of its number arguments,
                        // plus the label from the line above: the grouping channel for Fighter
                        // Sweep, the first channel name otherwise. From here on dynamicIndex holds
                        // the returned number, which picks the intruder record and scopes every
                        // schedule query.
                        dynamicIndex = currentScenario.GetINumber(eIType.Dynamic, (short)dynamicIndex, (short)dynamicIndex, attenuator);
                        // The intruder row is read by column position: 1 is compared with the mode
                        // list, 3 and 4 give the start and end positions, 13 the power and, for
                        // Record, 38 the label.
                        DataRow intruder = currentScenario.GetIntruderRecord(3, dynamicIndex);
                        // The label is recomputed now that the record is known. Fighter Sweep and
                        // Fruit use the grouping channel name, and Record takes column 38 of the
                        // intruder row. This value goes into every added row and into the
                        // out-of-range message.
                        attenuator = scenarioTypeSelected == eScenarioType.FighterSweepScenario || scenarioTypeSelected == eScenarioType.FruitScenario ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : intruder[38].ToString();

                        // Make sure that we're dealing with the correct schedule element
                        //
                        if (intruder[1].ToString().CompareTo(mytools.AllIntruderModeScenario[0]) == 0 ||
                            intruder[1].ToString().CompareTo(mytools.AllIntruderModeScenario[2]) == 0)
                        {
                            // Unparsable positions fall back to 0 and power to -20.0, so a blank
                            // final position gives a zero span and a single interval.
                            double initialPosition = double.TryParse(intruder[3].ToString(), out DValue) ? DValue : 0;
                            double finalPosition = double.TryParse(intruder[4].ToString(), out DValue) ? DValue : 0;
                            double power = double.TryParse(intruder[13].ToString(), out DValue) ? DValue : -20.0;
                            // The first matching aircraft status squitter, if any, supplies the
                            // mask from its column 7. When there is no match or the cell is not a
                            // valid short, mytools.ASEPSMaskID is used instead.
                            DataRow[] tmpRecords = currentScenario.SelectSquitters("INumber = " + dynamicIndex + " And  Name LIKE '%AIRCRAFT STATUS%'", eIType.Dynamic);

                            if (tmpRecords.Length > 0)
                                TMaskID = short.TryParse(tmpRecords[0][7].ToString(), out tmpMaskID) ? tmpMaskID : mytools.ASEPSMaskID;
                            else
                                TMaskID = mytools.ASEPSMaskID;

                            // Need to add intervals due to calculated parameters first
                            //
                            if (grouping)
                            {
                                // The rebuild first deletes every existing row of this intruder
                                // and mask, so the new intervals can be numbered from 1 without
                                // meeting old rows.
                                currentScenario.RemoveMSSchedule("INumber = " + dynamicIndex + " AND MaskID = " + TMaskID, eIType.Dynamic);
                                // The count is the span in whole units, capped by field 2 and
                                // truncated. Initial 0, final 5.5 and a cap of 3 give 5.5 > 3, so
                                // 3; with a cap of 8 it is (int)5.5 = 5.
                                NoInterval = (int)(((finalPosition - initialPosition) / 1.0) > Convert.ToInt32(dynamicBuild[2])
                                    ? Convert.ToInt32(dynamicBuild[2]) : ((finalPosition - initialPosition) / 1.0));

                                // Work through each interval to calculate parameters and add as needed to schedule
                                //
                                double intervalStart = initialPosition;
                                // The aircraft status schedule uses one-unit intervals, matching
                                // the 1.0 width passed to every added row.
                                double intervalStop = intervalStart + 1.0;

                                // The loop writes NoInterval - 1 full rows, and the closing row
                                // after it stretches to finalPosition. With 3 intervals from 0 to
                                // 5.5 the rows are [0,1] #1, [1+r,2+r] #2 and [2+2r,5.5] #3, where
                                // r is mytools.WptResolution. With a count of 0 or 1 the loop is
                                // skipped and a single row [initial,final] #1 is written.
                                for (i = 0; i < (NoInterval - 1); i++)
                                {
                                    AddMSScheduleScenarioTable(dynamicIndex, TMaskID, "Dynamic", true, 1.0, intervalStart, intervalStop, (short)(i + 1), power, attenuator);
                                    // Each next interval starts one WptResolution after the
                                    // previous stop, so neighbouring rows never share a boundary
                                    // value.
                                    intervalStart = intervalStop + mytools.WptResolution;
                                    intervalStop = intervalStart + 1D;
                                }

                                // After the loop i equals the number of full rows, so i + 1
                                // numbers the closing row.
                                intervalStop = finalPosition;
                                AddMSScheduleScenarioTable(dynamicIndex, TMaskID, "Dynamic", true, 1.0, intervalStart, intervalStop, (short)(i + 1), power, attenuator);
                            }

                            // Add row schedule and carry on
                            //
                            DataRow[] tmpRows = currentScenario.SelectMSSchedule("INumber = " + dynamicIndex + "AND NInterval = " + dynamicSkew + " AND MaskID = " + TMaskID, "", eIType.Dynamic);
                            // No row exists yet for the requested interval number, so rows are
                            // appended after the current last one until that number is reached.
                            if (tmpRows.Length <= 0)   // Add the new row for interval dynamic
                            {
                                short currentInterval = 0;
                                double intervalFrom = 0.0, intervalTo = 0.0;
                                // Ordering by NInterval descending makes aRows[0] the
                                // highest-numbered existing interval.
                                DataRow[] aRows = currentScenario.SelectMSSchedule("INumber = " + dynamicIndex + " AND MaskID = " + TMaskID, "NInterval DESC", eIType.Dynamic);

                                if (aRows.Length > 0)              // Use previous interval value
                                {
                                    // Column 2 is read as the last interval number and column 4 as
                                    // its stop. New rows start exactly at that stop, and
                                    // NoInterval becomes the requested number with no span cap.
                                    currentInterval = Convert.ToInt16(aRows[0][2].ToString());
                                    intervalFrom = Convert.ToDouble(aRows[0][4].ToString());
                                    NoInterval = dynamicSkew;
                                }
                                else                                // Calculate parameters and add as needed to schedule
                                {
                                    // With no rows at all, the same capped count as the rebuild is
                                    // used, and numbering starts at interval 1 from
                                    // initialPosition.
                                    NoInterval = (int)(((finalPosition - initialPosition) / 1.0) > dynamicSkew
                                        ? dynamicSkew : ((finalPosition - initialPosition) / 1.0));
                                    intervalFrom = initialPosition;
                                }

                                // Adjust next value if needed
                                //
                                if (intervalFrom >= finalPosition)
                                {
                                    // When the last stop already reaches finalPosition, the last
                                    // row is cut to one unit after its own start (column 3) to
                                    // make room. For example, last row [3.02,5.5] with final 5.5
                                    // gives 4.02, so that row now stops at 4.02 and new rows start
                                    // at 4.02 + r.
                                    intervalFrom = Convert.ToDouble(aRows[0][3].ToString()) + 1.0;
                                    if (intervalFrom < finalPosition)
                                    {
                                        aRows[0].BeginEdit();
                                        aRows[0][4] = intervalFrom;
                                        aRows[0].EndEdit();
                                        intervalFrom = intervalFrom + mytools.WptResolution;
                                    }
                                }

                                // Appending only happens while there is room before finalPosition;
                                // otherwise the out-of-range message is shown and nothing is
                                // added.
                                if (intervalFrom < finalPosition)
                                {
                                    // Numbering continues from the last existing interval. With
                                    // last #2 stopping at 2.01, request 4 and final 5.5, it writes
                                    // [2.01,3.01] #3 and then the closing [3.01+r,5.5] #4. If the
                                    // last number is already at or above NoInterval - 1, only one
                                    // closing row, numbered one above the last, is added.
                                    for (i = currentInterval; i < (NoInterval - 1); i++)
                                    {
                                        intervalTo = intervalFrom + 1.0;
                                        AddMSScheduleScenarioTable(dynamicIndex, TMaskID, "Dynamic", true, 1.0, intervalFrom,
                                            intervalTo, (short)(i + 1), power, attenuator);
                                        intervalFrom = intervalTo + mytools.WptResolution;
                                    }

                                    intervalTo = finalPosition;
                                    AddMSScheduleScenarioTable(dynamicIndex, TMaskID, "Dynamic", true, 1.0, intervalFrom, intervalTo, (short)(i + 1), power, attenuator);

                                    // Re-queried so the update below hits the row just created. It
                                    // stays empty when the appended numbering does not land on
                                    // dynamicSkew, and then no value is written.
                                    tmpRows = currentScenario.SelectMSSchedule("INumber = " + dynamicIndex + "AND NInterval = " + dynamicSkew + " AND MaskID = " + TMaskID, "", eIType.Dynamic);
                                }
                                else
                                    TTGInterface_Messages(System.DateTime.Now.ToString() + " - Invalid Interval Defintion (out of range). Review the Aircraft Status Mode S Squitter Intervals Definition for the Dynamic Target (" + attenuator + " Target #" + dynamicBuild[0] + ").", false);
                            }

                            // Now calculate and assign parameters
                            //
                            if (tmpRows.Length > 0)
                            {
                                // Field 1 chooses which column of the target row receives field 3:
                                // initial position goes to column 3, final position to 4, toggle
                                // to 5, jitter to 6 and power to 7.
                                switch (Convert.ToByte(dynamicBuild[1]))
                                {
                                    case (byte)eInterval.InitialPosition:
                                        tmpRows[0].BeginEdit();
                                        // A non-numeric new value throws FormatException in the
                                        // conversion and is reported by the catch.
                                        tmpRows[0][3] = Convert.ToDouble(dynamicBuild[3]);
                                        tmpRows[0].EndEdit();
                                        break;
                                    case (byte)eInterval.IncFinalPosition:
                                        tmpRows[0].BeginEdit();
                                        tmpRows[0][4] = Convert.ToDouble(dynamicBuild[3]);
                                        tmpRows[0].EndEdit();
                                        break;
                                    case (byte)eInterval.Toggle:
                                        tmpRows[0].BeginEdit();
                                        // Convert.ToBoolean on a string accepts only "True" or
                                        // "False", ignoring case; any other text throws
                                        // FormatException.
                                        tmpRows[0][5] = Convert.ToBoolean(dynamicBuild[3]);
                                        tmpRows[0].EndEdit();
                                        break;
                                    case (byte)eInterval.Power:
                                        // Power and jitter are written only in Fruit and Fighter
                                        // Sweep scenarios; in Record such requests pass through
                                        // without effect.
                                        if (scenarioTypeSelected == eScenarioType.FruitScenario || scenarioTypeSelected == eScenarioType.FighterSweepScenario)
                                        {
                                            tmpRows[0].BeginEdit();
                                            tmpRows[0][7] = Convert.ToDouble(dynamicBuild[3]);
                                            tmpRows[0].EndEdit();
                                        }
                                        break;
                                    case (byte)eInterval.RandomJitterVal:
                                        if (scenarioTypeSelected == eScenarioType.FruitScenario || scenarioTypeSelected == eScenarioType.FighterSweepScenario)
                                        {
                                            tmpRows[0].BeginEdit();
                                            tmpRows[0][6] = Convert.ToDouble(dynamicBuild[3]);
                                            tmpRows[0].EndEdit();
                                        }
                                        break;
                                    // Unknown selector codes leave the row unchanged.
                                    default:
                                        break;
                                }
                            }
                        }
                        else
                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - Aircraft Status Squitter Schedule. Invalid Intruder Mode. Review the definition for the Dynamic Intruder Number " + dynamicIndex + " (Intruder Mode).", false);
                    }
                }
            }
            catch (Exception updtExp)
            {
                // Any exception from parsing, the scenario calls or the row edits ends here and is
                // shown on txtMenuName. Rows already added before the failure stay in the
                // schedule.
                this.ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Aircraft Status Schedule Interval Update Fields - " + updtExp.Message, "Update Failed", true);
            }
            finally
            {
                // Runs whether the update succeeded, was rejected or threw, so doScenarioMember is
                // set on every path through the try.
                frmTMain.doScenarioMember.Set();
            }
        }
        #endregion
        // PositionEven 736 - Scenario Interval_Dynamic_OnDataAvailable
        //
        #region Interval dynamic works
        // Create work for Dynamic
        //
        private void Scenario_DynamicPOSEvenNIntervals(byte[] data)
        {
            // Data = dynamicIndex + "," + initialPosition + "," + dynamicSkew
            //
            System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
            // Only fields 0 and 1 are read: the intruder number, and the cap on how many intervals
            // to generate.
            String[] dynamicBuild = asciiEncoding.GetString(data).Split(",".ToCharArray());
            short TMaskID = 0;
            short tmpMaskID = 0;

            // phasor turns false only when a Record scenario receives a number above numDynamic,
            // and then the schedule is left untouched.
            bool phasor = true;
            string attenuator = "";

            try             // Dynamic Intruder Work
            {
                int dynamicIndex = Convert.ToInt16(dynamicBuild[0]);
                // Same scenario-type gate as the aircraft status handler; other types only reach
                // the finally block.
                if (scenarioTypeSelected == eScenarioType.FighterSweepScenario || scenarioTypeSelected == eScenarioType.FruitScenario || scenarioTypeSelected == eScenarioType.Record)
                {
                    currentScenario.actionEvent = eActionEvent.UpdateFields;

                    switch (scenarioTypeSelected)
                    {
                        case eScenarioType.FruitScenario:
                        case eScenarioType.FighterSweepScenario:
                            {
                                // Check to see if the number of Dynamic Targets has changed
                                // - If they have, add the increase to the Q value
                                // - If they haven't, don't change the Q or do anything else
                                //
                                switch (currentScenario.ChannelGrouping)
                                {
                                    case ePelrizaTxChannels.RX1:
                                        // Raising the counter here sets no flag, because this
                                        // handler rebuilds the schedule in every accepted case
                                        // anyway.
                                        if (currentScenario.numDynQ1090RX1.Value - dynamicIndex < 0)
                                            currentScenario.numDynQ1090RX1.Value = currentScenario.numDynQ1090RX1.Value + Math.Abs(currentScenario.numDynQ1090RX1.Value - dynamicIndex);
                                        break;
                                    case ePelrizaTxChannels.RX2:
                                        if (currentScenario.numDynQ1090RX2.Value - dynamicIndex < 0)
                                            currentScenario.numDynQ1090RX2.Value = currentScenario.numDynQ1090RX2.Value + Math.Abs(currentScenario.numDynQ1090RX2.Value - dynamicIndex);
                                        break;
                                    case ePelrizaTxChannels.RX3:
                                        if (currentScenario.numDynQ1090RX3.Value - dynamicIndex < 0)
                                            currentScenario.numDynQ1090RX3.Value = currentScenario.numDynQ1090RX3.Value + Math.Abs(currentScenario.numDynQ1090RX3.Value - dynamicIndex);
                                        break;
                                    case ePelrizaTxChannels.RX4:
                                        if (currentScenario.numDynQ1090RX4.Value - dynamicIndex < 0)
                                            currentScenario.numDynQ1090RX4.Value = currentScenario.numDynQ1090RX4.Value + Math.Abs(currentScenario.numDynQ1090RX4.Value - dynamicIndex);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            break;
                        default:
                            // Check to see if the number of Dynamic Targets has changed
                            // - If they have, add the increase to the Q value
                            // - If they haven't, don't change the Q or do anything else
                            //
                            if (currentScenario.numDynamic.Value - dynamicIndex < 0)
                            {
                                // Revert to the previous value so that the numerator incremental event doesn't do anything
                                // - And tell them it failed
                                //
                                phasor = false;
                                currentScenario.actionEvent = eActionEvent.Idle;
                                // The reported number is the raw one; GetINumber has not run yet.
                                TTGInterface_Messages(System.DateTime.Now.ToString() + " - Even Position Squitter Schedule. Invalid Intruder Number. The Dynamic Intruder Number " + dynamicIndex + " must be previously defined.", false);
                            }
                            break;
                    }
                    if (phasor)
                    {
                        currentScenario.actionEvent = eActionEvent.Idle;

                        // Get all of the fields that we need to fill in the grid correctly
                        // using the semaphore
                        //
                        attenuator = scenarioTypeSelected == eScenarioType.FighterSweepScenario ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : mytools.PELRIZAAllChannels[0];
                        // From here dynamicIndex is the number returned by GetINumber, and it
                        // scopes the record lookup and all schedule edits.
                        dynamicIndex = currentScenario.GetINumber(eIType.Dynamic, (short)dynamicIndex, (short)dynamicIndex, attenuator);
                        DataRow intruder = currentScenario.GetIntruderRecord(3, dynamicIndex);
                        // Record scenarios take the label from intruder column 36 in the even
                        // position handlers.
                        attenuator = scenarioTypeSelected == eScenarioType.FruitScenario || scenarioTypeSelected == eScenarioType.FighterSweepScenario ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : intruder[36].ToString();

                        // Make sure that we're dealing with the correct schedule element
                        //
                        if (intruder[1].ToString().CompareTo(mytools.AllIntruderModeScenario[0]) == 0 ||
                            intruder[1].ToString().CompareTo(mytools.AllIntruderModeScenario[1]) == 0 ||
                            intruder[1].ToString().CompareTo(mytools.AllIntruderModeScenario[2]) == 0)
                        {
                            // temp is shared by the three TryParse calls, and each result is
                            // copied out before the next call overwrites it.
                            double temp = 0.0;
                            double initialPosition = double.TryParse(intruder[3].ToString(), out temp) ? temp : 0.0;
                            double finalPosition = double.TryParse(intruder[4].ToString(), out temp) ? temp : 0.0;
                            double power = double.TryParse(intruder[13].ToString(), out temp) ? temp : -20.0;
                            // Only squitters named airborne or surface position whose name also
                            // contains EVEN count. The first match's column 7 gives the mask,
                            // otherwise mytools.PositionMaskID is used.
                            DataRow[] tmpRecords = currentScenario.SelectSquitters("INumber = " + dynamicIndex + " And ( Name LIKE '%AIRBORNE POSITION%' OR Name LIKE '%SURFACE POSITION%') And Name LIKE '%EVEN%'", eIType.Dynamic);
                            int NoInterval;

                            if (tmpRecords.Length > 0)
                                TMaskID = short.TryParse(tmpRecords[0][7].ToString(), out tmpMaskID) ? tmpMaskID : mytools.PositionMaskID;
                            else
                                TMaskID = mytools.PositionMaskID;

                            // Need to add intervals due to calculated parameters first
                            //
                            currentScenario.RemoveMSSchedule("INumber = " + dynamicIndex + " AND MaskID = " + TMaskID, eIType.Dynamic);
                            // The rows of this intruder and mask have just been removed, so the
                            // schedule is always rebuilt from scratch. The count is the span in
                            // half units capped by field 1: initial 0, final 2.2 and a cap of 10
                            // give 4.4, truncated to 4.
                            NoInterval = (int)(((finalPosition - initialPosition) / 0.5) > Convert.ToInt32(dynamicBuild[1])
                                ? Convert.ToInt32(dynamicBuild[1]) : ((finalPosition - initialPosition) / 0.5));

                            // Work through each interval to calculate parameters and add as needed to schedule
                            //
                            double intervalStart = initialPosition;
                            // Even position intervals are half a unit wide, matching the 0.5 width
                            // passed to each row.
                            double intervalStop = intervalStart + 0.5;
                            int i = 0;

                            // Continuing the example with r = WptResolution, the rows are [0,0.5]
                            // #1, [0.5+r,1+r] #2 and [1+2r,1.5+2r] #3. The closing row
                            // [1.5+3r,2.2] #4 follows the loop. A count of 0 or 1 yields one row
                            // from initial to final.
                            for (i = 0; i < (NoInterval - 1); i++)
                            {
                                AddMSScheduleScenarioTable(dynamicIndex, TMaskID, "Dynamic", true, 0.5, intervalStart,
                                    intervalStop, (short)(i + 1), power, attenuator);
                                intervalStart = intervalStop + mytools.WptResolution;
                                intervalStop = intervalStart + 0.5;
                            }

                            intervalStop = finalPosition;
                            // i now equals the number of full rows, so the closing row takes the
                            // next number and ends exactly at finalPosition.
                            AddMSScheduleScenarioTable(dynamicIndex, TMaskID, "Dynamic", true, 0.5, intervalStart, intervalStop, (short)(i + 1), power, attenuator);
                        }
                        else
                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - Even Position Squitter Schedule. Invalid Intruder Mode. Review the definition for the Dynamic Intruder Number " + dynamicIndex + " (Intruder Mode).", false);
                    }
                }
            }
            catch (Exception updtExp)
            {
                // Exceptions after the removal can leave the schedule partly rebuilt; the message
                // is shown on txtMenuName.
                this.ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Intruder Even Position Schedule Intervals - " + updtExp.Message, "Update Failed", true);
            }
            finally
            {
                // Set in every outcome once the try block is entered, whether the rebuild
                // finished, was rejected or threw.
                frmTMain.doScenarioMember.Set();
            }
        }

        // Process data for Dynamic
        //
        private void Scenario_DynamicPOSEvenUpdateFields(byte[] data)
        {
            // Data = dynamicIndex + "," + updateControl + "," + dynamicSkew + "," + newValue
            //
            System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
            // Fields are indexed only inside the try, so a short message ends in the catch instead
            // of escaping.
            String[] dynamicBuild = asciiEncoding.GetString(data).Split(",".ToCharArray());
            int NoInterval = 0;

            short tmpMaskID = 0;
            short TMaskID = 0;
            int i = 0;

            double DValue = 0.0;
            // grouping marks a raised Fruit or Fighter Sweep counter, which forces a rebuild;
            // correctGroup false means a rejected Record number and skips everything else.
            bool grouping = false, correctGroup = true;
            string attenuator = "";

            try             // Dynamic Intruder Work
            {
                // Out-of-range or non-numeric numbers throw during Convert.ToInt16 and are
                // reported by the catch.
                int dynamicIndex = Convert.ToInt16(dynamicBuild[0]);
                // dynamicSkew is the interval number whose row receives the new value.
                short dynamicSkew = Convert.ToInt16(dynamicBuild[2]);
                if (scenarioTypeSelected == eScenarioType.FruitScenario || scenarioTypeSelected == eScenarioType.FighterSweepScenario || scenarioTypeSelected == eScenarioType.Record)
                {
                    // UpdateFields is held only while the channel counters may change; Idle is
                    // restored in both branches below.
                    currentScenario.actionEvent = eActionEvent.UpdateFields;

                    switch (scenarioTypeSelected)
                    {
                        case eScenarioType.FruitScenario:
                        case eScenarioType.FighterSweepScenario:
                            {
                                // Check to see if the number of Dynamic Targets has changed
                                // - If they have, add the increase to the Q value
                                // - If they haven't, don't change the Q or do anything else
                                //
                                switch (currentScenario.ChannelGrouping)
                                {
                                    case ePelrizaTxChannels.RX1:
                                        // Raised to exactly dynamicIndex when lower: Value 2 and
                                        // index 4 give 2 + |2 - 4| = 4, and grouping is set so the
                                        // half-unit schedule is rebuilt.
                                        if (currentScenario.numDynQ1090RX1.Value - dynamicIndex < 0)
                                        { currentScenario.numDynQ1090RX1.Value = currentScenario.numDynQ1090RX1.Value + Math.Abs(currentScenario.numDynQ1090RX1.Value - dynamicIndex); grouping = true; }
                                        break;
                                    case ePelrizaTxChannels.RX2:
                                        if (currentScenario.numDynQ1090RX2.Value - dynamicIndex < 0)
                                        { currentScenario.numDynQ1090RX2.Value = currentScenario.numDynQ1090RX2.Value + Math.Abs(currentScenario.numDynQ1090RX2.Value - dynamicIndex); grouping = true; }
                                        break;
                                    case ePelrizaTxChannels.RX3:
                                        if (currentScenario.numDynQ1090RX3.Value - dynamicIndex < 0)
                                        { currentScenario.numDynQ1090RX3.Value = currentScenario.numDynQ1090RX3.Value + Math.Abs(currentScenario.numDynQ1090RX3.Value - dynamicIndex); grouping = true; }
                                        break;
                                    case ePelrizaTxChannels.RX4:
                                        if (currentScenario.numDynQ1090RX4.Value - dynamicIndex < 0)
                                        { currentScenario.numDynQ1090RX4.Value = currentScenario.numDynQ1090RX4.Value + Math.Abs(currentScenario.numDynQ1090RX4.Value - dynamicIndex); grouping = true; }
                                        break;
                                    default:
                                        break;
                                }
                            }
                            break;
                        // Only Record gets here. Numbers above numDynamic are rejected, and
                        // grouping stays false, so Record only appends rows or updates existing
                        // ones.
                        default:
                            // Check to see if the number of Dynamic Targets has changed
                            // - If they have, add the increase to the Q value
                            // - If they haven't, don't change the Q or do anything else
                            //
                            if (currentScenario.numDynamic.Value - dynamicIndex < 0)
                            {
                                // Revert to the previous value so that the numerator incremental event doesn't do anything
                                // - And tell them it failed
                                //
                                correctGroup = false;
                                currentScenario.actionEvent = eActionEvent.Idle;
                                TTGInterface_Messages(System.DateTime.Now.ToString() + " - Even Position Squitter Schedule. Invalid Intruder Number. The Dynamic Intruder Number " + dynamicIndex + " must be previously defined.", false);
                            }
                            break;
                    }
                    if (correctGroup)
                    {
                        currentScenario.actionEvent = eActionEvent.Idle;

                        // Get all of the fields that we need to fill in the grid correctly
                        // using the semaphore
                        //
                        attenuator = scenarioTypeSelected == eScenarioType.FighterSweepScenario ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : mytools.PELRIZAAllChannels[0];
                        // GetINumber maps the received number using the channel label chosen
                        // above; the result selects the intruder row and scopes all later queries.
                        dynamicIndex = currentScenario.GetINumber(eIType.Dynamic, (short)dynamicIndex, (short)dynamicIndex, attenuator);
                        DataRow intruder = currentScenario.GetIntruderRecord(3, dynamicIndex);
                        // Fruit and Fighter Sweep use the grouping channel name, Record uses
                        // intruder column 36; the label goes into every added row and the
                        // out-of-range message.
                        attenuator = scenarioTypeSelected == eScenarioType.FruitScenario || scenarioTypeSelected == eScenarioType.FighterSweepScenario ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : intruder[36].ToString();

                        // Make sure that we're dealing with the correct schedule element
                        //
                        if (intruder[1].ToString().CompareTo(mytools.AllIntruderModeScenario[0]) == 0 ||
                            intruder[1].ToString().CompareTo(mytools.AllIntruderModeScenario[1]) == 0 ||
                            intruder[1].ToString().CompareTo(mytools.AllIntruderModeScenario[2]) == 0)
                        {
                            // Unparsable positions become 0 and power -20.0, so a blank final
                            // position leaves no room for any appended interval.
                            double initialPosition = double.TryParse(intruder[3].ToString(), out DValue) ? DValue : 0;
                            double finalPosition = double.TryParse(intruder[4].ToString(), out DValue) ? DValue : 0;
                            double power = double.TryParse(intruder[13].ToString(), out DValue) ? DValue : -20.0;
                            // Mask comes from column 7 of the first even position squitter found,
                            // otherwise from mytools.PositionMaskID.
                            DataRow[] tmpRecords = currentScenario.SelectSquitters("INumber = " + dynamicIndex + " And ( Name LIKE '%AIRBORNE POSITION%' OR Name LIKE '%SURFACE POSITION%') And Name LIKE '%EVEN%'", eIType.Dynamic);

                            if (tmpRecords.Length > 0)
                                TMaskID = short.TryParse(tmpRecords[0][7].ToString(), out tmpMaskID) ? tmpMaskID : mytools.PositionMaskID;
                            else
                                TMaskID = mytools.PositionMaskID;

                            // Need to add intervals due to calculated parameters first
                            //
                            if (grouping)
                            {
                                // Clearing this intruder's rows for the mask lets the rebuild
                                // number intervals from 1.
                                currentScenario.RemoveMSSchedule("INumber = " + dynamicIndex + " AND MaskID = " + TMaskID, eIType.Dynamic);
                                // Span in half units capped by field 2: initial 1, final 3 and a
                                // cap of 2 give 4 > 2, so 2 intervals.
                                NoInterval = (int)(((finalPosition - initialPosition) / 0.5) > Convert.ToInt32(dynamicBuild[2])
                                    ? Convert.ToInt32(dynamicBuild[2]) : ((finalPosition - initialPosition) / 0.5));

                                // Work through each interval to calculate parameters and add as needed to schedule
                                //
                                double intervalStart = initialPosition;
                                double intervalStop = intervalStart + 0.5;

                                // In that example the rows are [1,1.5] #1 and then the closing
                                // [1.5+r,3] #2, where r is mytools.WptResolution.
                                for (i = 0; i < (NoInterval - 1); i++)
                                {
                                    AddMSScheduleScenarioTable(dynamicIndex, TMaskID, "Dynamic", true, 0.5, intervalStart, intervalStop, (short)(i + 1), power, attenuator);
                                    intervalStart = intervalStop + mytools.WptResolution;
                                    intervalStop = intervalStart + 0.5;
                                }

                                // i after the loop equals the number of full rows, so the closing
                                // row gets i + 1 and stops at finalPosition.
                                intervalStop = finalPosition;
                                AddMSScheduleScenarioTable(dynamicIndex, TMaskID, "Dynamic", true, 0.5, intervalStart, intervalStop, (short)(i + 1), power, attenuator);
                            }

                            // Add row schedule and carry on
                            //
                            DataRow[] tmpRows = currentScenario.SelectMSSchedule("INumber = " + dynamicIndex + "AND NInterval = " + dynamicSkew + " AND MaskID = " + TMaskID, "", eIType.Dynamic);
                            // The requested interval row does not exist yet, so rows are appended
                            // after the current last interval.
                            if (tmpRows.Length <= 0)   // Add the new row for interval dynamic
                            {
                                short currentInterval = 0;
                                double intervalFrom = 0.0, intervalTo = 0.0;
                                // Descending NInterval order puts the highest-numbered interval in
                                // aRows[0].
                                DataRow[] aRows = currentScenario.SelectMSSchedule("INumber = " + dynamicIndex + " AND MaskID = " + TMaskID, "NInterval DESC", eIType.Dynamic);

                                if (aRows.Length > 0)              // Use previous interval value
                                {
                                    // Column 2 is read as the last interval number and column 4 as
                                    // its stop; NoInterval becomes the requested number with no
                                    // span cap.
                                    currentInterval = Convert.ToInt16(aRows[0][2].ToString());
                                    intervalFrom = Convert.ToDouble(aRows[0][4].ToString());
                                    NoInterval = dynamicSkew;
                                }
                                else                                // Calculate parameters and add as needed to schedule
                                {
                                    // Without existing rows the count uses the same half-unit cap
                                    // as the rebuild, starting at initialPosition with interval 1.
                                    NoInterval = (int)(((finalPosition - initialPosition) / 0.5) > dynamicSkew
                                        ? dynamicSkew : ((finalPosition - initialPosition) / 0.5));
                                    intervalFrom = initialPosition;
                                }

                                // Adjust next value if needed
                                //
                                if (intervalFrom >= finalPosition)
                                {
                                    // When the last stop already reaches finalPosition, that row
                                    // is cut to half a unit after its start. Last row [2.0,3.0]
                                    // with final 3.0 gives 2.5, so it stops at 2.5 and new rows
                                    // begin at 2.5 + r.
                                    intervalFrom = Convert.ToDouble(aRows[0][3].ToString()) + 0.5;
                                    if (intervalFrom < finalPosition)
                                    {
                                        aRows[0].BeginEdit();
                                        aRows[0][4] = intervalFrom;
                                        aRows[0].EndEdit();
                                        intervalFrom = intervalFrom + mytools.WptResolution;
                                    }
                                }

                                // Rows are appended only if there is room before finalPosition;
                                // otherwise the out-of-range message is shown.
                                if (intervalFrom < finalPosition)
                                {
                                    // Numbering continues from the last existing interval up to
                                    // the requested one. If the last number is already at or past
                                    // NoInterval - 1, only the closing row, one number higher, is
                                    // added.
                                    for (i = currentInterval; i < (NoInterval - 1); i++)
                                    {
                                        intervalTo = intervalFrom + 0.5;
                                        AddMSScheduleScenarioTable(dynamicIndex, TMaskID, "Dynamic", true, 0.5, intervalFrom,
                                            intervalTo, (short)(i + 1), power, attenuator);
                                        // Appended rows in this handler share their boundary: each
                                        // next start equals the previous stop, with no
                                        // WptResolution gap, unlike the rebuild loop above.
                                        intervalFrom = intervalTo;
                                    }

                                    intervalTo = finalPosition;
                                    AddMSScheduleScenarioTable(dynamicIndex, TMaskID, "Dynamic", true, 0.5, intervalFrom, intervalTo, (short)(i + 1), power, attenuator);

                                    // Re-queried so the update targets the new row; it stays empty
                                    // when the appended numbering did not reach dynamicSkew.
                                    tmpRows = currentScenario.SelectMSSchedule("INumber = " + dynamicIndex + "AND NInterval = " + dynamicSkew + " AND MaskID = " + TMaskID, "", eIType.Dynamic);
                                }
                                else
                                    TTGInterface_Messages(System.DateTime.Now.ToString() + " - Invalid Interval Defintion (out of range). Review the Even Position Mode S Squitter Intervals Definition for the Dynamic Target (" + attenuator + " Target #" + dynamicBuild[0] + ").", false);
                            }

                            // Now calculate and assign parameters
                            //
                            if (tmpRows.Length > 0)
                            {
                                // Field 1 selects the column that takes field 3: 3 initial
                                // position, 4 final position, 5 toggle, 6 jitter, 7 power.
                                switch (Convert.ToByte(dynamicBuild[1]))
                                {
                                    case (byte)eInterval.InitialPosition:
                                        tmpRows[0].BeginEdit();
                                        tmpRows[0][3] = Convert.ToDouble(dynamicBuild[3]);
                                        tmpRows[0].EndEdit();
                                        break;
                                    case (byte)eInterval.IncFinalPosition:
                                        tmpRows[0].BeginEdit();
                                        tmpRows[0][4] = Convert.ToDouble(dynamicBuild[3]);
                                        tmpRows[0].EndEdit();
                                        break;
                                    case (byte)eInterval.Toggle:
                                        tmpRows[0].BeginEdit();
                                        tmpRows[0][5] = Convert.ToBoolean(dynamicBuild[3]);
                                        tmpRows[0].EndEdit();
                                        break;
                                    case (byte)eInterval.Power:
                                        // Power and jitter changes take effect only in Fruit and
                                        // Fighter Sweep; Record ignores them.
                                        if (scenarioTypeSelected == eScenarioType.FruitScenario || scenarioTypeSelected == eScenarioType.FighterSweepScenario)
                                        {
                                            tmpRows[0].BeginEdit();
                                            tmpRows[0][7] = Convert.ToDouble(dynamicBuild[3]);
                                            tmpRows[0].EndEdit();
                                        }
                                        break;
                                    case (byte)eInterval.RandomJitterVal:
                                        if (scenarioTypeSelected == eScenarioType.FruitScenario || scenarioTypeSelected == eScenarioType.FighterSweepScenario)
                                        {
                                            tmpRows[0].BeginEdit();
                                            tmpRows[0][6] = Convert.ToDouble(dynamicBuild[3]);
                                            tmpRows[0].EndEdit();
                                        }
                                        break;
                                    default:
                                        // Unrecognised selector codes leave the row as it is.
                                        break;
                                }
                            }
                        }
                        else
                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - Even Position Squitter Schedule. Invalid Intruder Mode. Review the definition for the Dynamic Intruder Number " + dynamicIndex + " (Intruder Mode).", false);
                    }
                }
            }
            catch (Exception updtExp)
            {
                // Any failure in parsing, lookups or row edits is shown on txtMenuName; rows added
                // earlier in this call remain.
                this.ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Even Position Schedule Interval Update Fields - " + updtExp.Message, "Update Failed", true);
            }
            finally
            {
                // Raised on every path through the try, including rejected numbers, wrong modes
                // and exceptions.
                frmTMain.doScenarioMember.Set();
            }
        }
        #endregion
        #endregion
    }
}
