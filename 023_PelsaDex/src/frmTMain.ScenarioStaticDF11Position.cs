/*
 * Applies comma-separated ASCII edit messages to the current scenario's Mode S squitter schedule
 * rows for one intruder: DF11 and odd-position rows for static intruders, and position rows split
 * into 0.5-wide intervals for dynamic intruders. Each handler parses the target number first. For
 * FIXED and ACAI it raises that channel's intruder counter up to the target, and for EFTC it
 * rejects a target above the defined count. It then resolves the scenario INumber through
 * GetINumber and checks the intruder mode before touching schedule rows. Three handlers create a
 * missing row with AddMSScheduleScenarioTable, reselect it and edit one column picked by a
 * selector field, while Scenario_DynamicPOSNIntervals rebuilds the whole interval set. Failures go
 * to ShowErrorIndicator, and each handler signals doScenarioMember in its finally block on every
 * exit path.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TPGEUtilities;
using SoltaVel;
using DorbeVan;
using TPGEMessage;
using AlvaLor;
using SYTATIX;
using System.ServiceModel;
using CYVIDOR;
using System.ServiceProcess;
using TrafficDisplay;
using GarneVik;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using TPGEFruitPower;
using System.Text;
using TPGEExportData;


namespace PelsaDex
{
    partial class frmTMain
    {

        #region Static Intruders DF 11
        /// <summary>
        /// DF11 All Call Reply data array received. Firstly the Target Number and then Nominal Number of Intervals have to be defined.
        /// </summary>
        /// <param name="data"></param>
        private void Scenario_StaticDF11UpdateFields(byte[] data)
        {
            // The payload is read as ASCII and split on commas: field 0 is the static target
            // number, field 1 selects which schedule column to change and field 2 carries the new
            // value. A payload with fewer fields makes a later index throw, and the catch below
            // reports it.
            string[] dataString = (System.Text.Encoding.ASCII.GetString(data).Split(new Char[] { ',' }));
            // nInterval stays 1 throughout this method, so every select and insert below targets
            // interval 1 of the DF11 schedule.
            Int16 nInterval = 1;
            double dblResult = 0;
            // Set only when a FIXED or ACAI channel counter had to be raised to reach the target;
            // it forces the target's DF11 schedule rows to be removed and recreated further down.
            bool staticIntruderNumberChanged = false;
            // Cleared only by the EFTC branch when the target exceeds numStatic; it blocks all
            // table work, while the finally block still runs.
            bool continueProcess = true;
            string pelrizaChannel = "";

            try
            {
                // Convert.ToInt16 throws on non-numeric text and on values outside -32768..32767,
                // so such a message lands in the catch and is shown as an update failure before
                // any table is touched.
                int targetNumber = Convert.ToInt16(dataString[0]);
                // Only these three scenario types are handled; for any other selection nothing
                // changes, and the finally block still signals doScenarioMember.
                if (scenarioTypeSelected == eScenarioType.FIXED ||
                    scenarioTypeSelected == eScenarioType.EFTC ||
                    scenarioTypeSelected == eScenarioType.ACAI)
                {

                    // actionEvent is held at doNone while the channel counter may be raised below,
                    // and it is switched to NoTableUpdate before any schedule row is read or
                    // edited.
                    currentScenario.actionEvent = eActionEvent.doNone;

                    switch (scenarioTypeSelected)
                    {
                        case eScenarioType.FIXED:
                        case eScenarioType.ACAI:
                            // FIXED and ACAI grow the static counter of the active channel group
                            // instead of rejecting the target. Example: numStatQ1090RX1 at 3 and
                            // target 5 gives 3 - 5 = -2, so the value becomes 3 + 2 = 5. The
                            // counter is raised exactly to the target, and a target at or below
                            // the counter leaves it unchanged.
                            switch (currentScenario.ChannelGrouping)
                            {
                                case ePelrizaTxChannels.Channel_1:
                                    if (currentScenario.numStatQ1090RX1.Value - targetNumber < 0)
                                    {
                                        currentScenario.numStatQ1090RX1.Value = currentScenario.numStatQ1090RX1.Value + Math.Abs(currentScenario.numStatQ1090RX1.Value - targetNumber);
                                        staticIntruderNumberChanged = true;
                                    }
                                    break;
                                // Channels 2 to 4 repeat the same raise-to-target rule on their
                                // own counters. A grouping outside the four channels changes
                                // nothing and leaves staticIntruderNumberChanged false.
                                case ePelrizaTxChannels.Channel_2:
                                    if (currentScenario.numStatQ1090RX2.Value - targetNumber < 0)
                                    {
                                        currentScenario.numStatQ1090RX2.Value = currentScenario.numStatQ1090RX2.Value + Math.Abs(currentScenario.numStatQ1090RX2.Value - targetNumber);
                                        staticIntruderNumberChanged = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Channel_3:
                                    if (currentScenario.numStatQ1090RX3.Value - targetNumber < 0)
                                    {
                                        currentScenario.numStatQ1090RX3.Value = currentScenario.numStatQ1090RX3.Value + Math.Abs(currentScenario.numStatQ1090RX3.Value - targetNumber);
                                        staticIntruderNumberChanged = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Channel_4:
                                    if (currentScenario.numStatQ1090RX4.Value - targetNumber < 0)
                                    {
                                        currentScenario.numStatQ1090RX4.Value = currentScenario.numStatQ1090RX4.Value + Math.Abs(currentScenario.numStatQ1090RX4.Value - targetNumber);
                                        staticIntruderNumberChanged = true;
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Only EFTC reaches this branch, because the outer test admits just FIXED,
                        // EFTC and ACAI. Here the target must already lie within numStatic; a
                        // larger number stops processing and posts a message instead of growing a
                        // counter.
                        default:
                            if (currentScenario.numStatic.Value - targetNumber < 0)
                            {
                                continueProcess = false;
                                currentScenario.actionEvent = eActionEvent.NoTableUpdate;
                                TTGInterface_Messages(DateTime.Now.ToString() + " - DF11 Squitter Schedule. Invalid Intruder Number. The Static Intruder Number " + targetNumber.ToString() + " must be previously defined.", false);
                            }
                            break;
                    }

                    if (continueProcess)
                    {
                        currentScenario.actionEvent = eActionEvent.NoTableUpdate;
                        // This channel is used only to resolve the scenario INumber. FIXED uses
                        // the channel of the current grouping, while ACAI and EFTC use entry 0 of
                        // PELRIZAAllChannels.
                        pelrizaChannel = scenarioTypeSelected == eScenarioType.FIXED ?
                            mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] :
                            mytools.PELRIZAAllChannels[0];

                        // GetINumber maps the received target number, together with the channel
                        // chosen above, to the INumber used by the scenario tables. targetNumber
                        // is overwritten, so every later filter, insert and message uses the
                        // resolved value.
                        targetNumber = currentScenario.GetINumber(eIType.STATIC, (Int16)targetNumber, (Int16)targetNumber, pelrizaChannel);

                        // Table selector 2 is used for static intruder records, while the dynamic
                        // handlers below pass 3. Columns of this row are read by position, so a
                        // change in the table's column order changes which values are taken.
                        System.Data.DataRow iRecord = currentScenario.GetIntruderRecord(2, targetNumber);

                        //Get the target's pelriza freq record
                        pelrizaChannel = scenarioTypeSelected == eScenarioType.FIXED || scenarioTypeSelected == eScenarioType.ACAI ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : iRecord[36].ToString();

                        //Valid intruders only (BDS records has to be defined or DF11 if Intruder mode is BDS 3.0, 3.1, Auto; check under IntruderMode_Update().
                        if (iRecord[1].ToString().CompareTo(mytools.AllIntruderModeScenario[0]) == 0
                        || iRecord[1].ToString().CompareTo(mytools.AllIntruderModeScenario[1]) == 0
                        || iRecord[1].ToString().CompareTo(mytools.AllIntruderModeScenario[2]) == 0)
                        {

                            // Durations come from record columns 48 and 49 and fall back to 0 when
                            // the text does not parse. Power comes from column 11 with a fallback
                            // of -20. TryParse keeps an empty or malformed cell from aborting the
                            // update.
                            double durationLow = double.TryParse(iRecord[48].ToString(), out dblResult) ? dblResult : 0;
                            double durationHigh = double.TryParse(iRecord[49].ToString(), out dblResult) ? dblResult : 0;
                            double powerLevel = double.TryParse(iRecord[11].ToString(), out dblResult) ? dblResult : -20;

                            //Add schedule entry first;
                            if (staticIntruderNumberChanged)
                            {
                                // When the counter was raised, any existing DF11 row for this
                                // INumber is dropped and a fresh one is added. The row is
                                // therefore rebuilt from the record's current durations, power and
                                // channel rather than kept from before.
                                currentScenario.RemoveMSSchedule("INumber = " + targetNumber.ToString() + " AND MaskID = " + mytools.DF11MaskID, eIType.STATIC);

                                AddMSScheduleScenarioTable(targetNumber, mytools.DF11MaskID, "Static", true, 1, durationLow, durationHigh, nInterval, powerLevel, pelrizaChannel);
                            }

                            // The lookup matches INumber, interval 1 and the DF11 mask. The filter
                            // text is built by concatenation, so targetNumber and DF11MaskID must
                            // render as plain numbers for the expression to parse.
                            DataRow[] iSchedule = currentScenario.SelectMSSchedule(
                                "INumber = " + targetNumber.ToString() + "AND NInterval = " + nInterval.ToString() + " AND MaskID = " + mytools.DF11MaskID,
                                "", eIType.STATIC);

                            // If the select finds nothing, a row is created with the same
                            // arguments as the rebuild above and the select is repeated, so the
                            // field edit below has a row to act on.
                            if (iSchedule.Length <= 0)
                            {
                                AddMSScheduleScenarioTable(targetNumber, mytools.DF11MaskID, "Static", true, 1, durationLow, durationHigh, nInterval, powerLevel, pelrizaChannel);

                                iSchedule = currentScenario.SelectMSSchedule(
                                "INumber = " + targetNumber.ToString() + "AND NInterval = " + nInterval.ToString() + " AND MaskID = " + mytools.DF11MaskID,
                                "", eIType.STATIC);
                            }

                            // Only the first matching row is edited. If no row could be found even
                            // after the insert, the message changes nothing.
                            if (iSchedule.Length > 0)
                            {
                                // Field 1 is the selector, compared against eDF11_SQx values; an
                                // unknown selector falls to default and changes nothing.
                                switch (Convert.ToByte(dataString[1]))
                                {
                                    case (int)eDF11_SQx.DF11SQ_INTERVAL_COUNT:
                                        iSchedule[0].BeginEdit();
                                        // Column 5 takes a Boolean parsed from field 2.
                                        // Convert.ToBoolean accepts "True" or "False" in any
                                        // letter case and throws on other text, which the catch
                                        // reports.
                                        iSchedule[0][5] = Convert.ToBoolean(dataString[2]);
                                        iSchedule[0].EndEdit();
                                        break;
                                    // Power edits apply only to FIXED and ACAI. Under EFTC this
                                    // selector is accepted but ignored, and column 7 keeps the
                                    // power set when the row was created.
                                    case (int)eDF11_SQx.DF11SQ_SQUITTER_POWER:
                                        if (scenarioTypeSelected == eScenarioType.FIXED || scenarioTypeSelected == eScenarioType.ACAI)
                                        {
                                            iSchedule[0].BeginEdit();
                                            iSchedule[0][7] = Convert.ToDouble(dataString[2]);
                                            iSchedule[0].EndEdit();
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Reached when the record's mode text equals none of the first three
                            // AllIntruderModeScenario entries. No schedule row is touched, though
                            // a channel counter raised above stays raised.
                            TTGInterface_Messages(DateTime.Now.ToString() + " - DF11 Squitter Schedule. Invalid Intruder Mode. Review the definition for the Static Intruder Number " + targetNumber.ToString() + " (Intruder Mode).", false);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Any parse, index or table exception ends the update here. Changes made before
                // the throw, such as a raised counter or a removed schedule row, stay in place.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Static DF11 Schedule Interval Update Fields - " + err.Message, "Update Failed", true);
            }
            finally
            {
                // Runs on every exit: after normal completion, after the EFTC rejection, for
                // unsupported scenario types and after exceptions. doScenarioMember is therefore
                // signalled once per call.
                doScenarioMember.Set();
            }
        }
        #endregion



        #region Mode S Squitter Intervals Position/Odd Static

        /// <summary>
        /// Position data array read from client.
        /// </summary>
        /// <param name="data"></param>
        private void Scenario_StaticPosOddUpdateFields(byte[] data)
        {
            // Same field layout as the DF11 message: field 0 target, field 1 selector, field 2
            // value. The schedule row here is keyed by the intruder's odd-position mask instead of
            // the DF11 mask.
            string[] dataString = (System.Text.Encoding.ASCII.GetString(data).Split(new Char[] { ',' }));
            Int16 nInterval = 1;
            // maskID is filled later from the intruder's squitter table, with PositionOddMaskID as
            // the fallback; maskIDResult only receives the TryParse output.
            Int16 maskID = 0;
            Int16 maskIDResult = 0;
            double dblResult = 0;
            // Raised by the FIXED/ACAI counter branch below; it forces the odd-position schedule
            // row for the target to be removed and recreated.
            bool staticIntruderNumberChanged = false;
            bool continueProcess = true;
            string pelrizaChannel = "";

            try
            {
                // A non-numeric or out-of-range target throws here and is reported by the catch
                // without touching any table.
                int targetNumber = Convert.ToInt16(dataString[0]);
                if (scenarioTypeSelected == eScenarioType.FIXED ||
                    scenarioTypeSelected == eScenarioType.EFTC ||
                    scenarioTypeSelected == eScenarioType.ACAI)
                {

                    currentScenario.actionEvent = eActionEvent.doNone;

                    switch (scenarioTypeSelected)
                    {
                        case eScenarioType.FIXED:
                        case eScenarioType.ACAI:
                            // Same raise-to-target rule as the DF11 handler. A counter below the
                            // target is set to the target, and staticIntruderNumberChanged then
                            // forces the odd-position row to be rebuilt.
                            switch (currentScenario.ChannelGrouping)
                            {
                                case ePelrizaTxChannels.Channel_1:
                                    if (currentScenario.numStatQ1090RX1.Value - targetNumber < 0)
                                    {
                                        currentScenario.numStatQ1090RX1.Value = currentScenario.numStatQ1090RX1.Value + Math.Abs(currentScenario.numStatQ1090RX1.Value - targetNumber);
                                        staticIntruderNumberChanged = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Channel_2:
                                    if (currentScenario.numStatQ1090RX2.Value - targetNumber < 0)
                                    {
                                        currentScenario.numStatQ1090RX2.Value = currentScenario.numStatQ1090RX2.Value + Math.Abs(currentScenario.numStatQ1090RX2.Value - targetNumber);
                                        staticIntruderNumberChanged = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Channel_3:
                                    if (currentScenario.numStatQ1090RX3.Value - targetNumber < 0)
                                    {
                                        currentScenario.numStatQ1090RX3.Value = currentScenario.numStatQ1090RX3.Value + Math.Abs(currentScenario.numStatQ1090RX3.Value - targetNumber);
                                        staticIntruderNumberChanged = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Channel_4:
                                    if (currentScenario.numStatQ1090RX4.Value - targetNumber < 0)
                                    {
                                        currentScenario.numStatQ1090RX4.Value = currentScenario.numStatQ1090RX4.Value + Math.Abs(currentScenario.numStatQ1090RX4.Value - targetNumber);
                                        staticIntruderNumberChanged = true;
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // EFTC path: a target above numStatic stops processing with a message, and
                        // no counter grows.
                        default:
                            if (currentScenario.numStatic.Value - targetNumber < 0)
                            {
                                continueProcess = false;
                                currentScenario.actionEvent = eActionEvent.NoTableUpdate;
                                TTGInterface_Messages(DateTime.Now.ToString() + " - Odd Position Squitter Schedule. Invalid Intruder Number. The Static Intruder Number " + targetNumber.ToString() + " must be previously defined.", false);
                            }
                            break;
                    }

                    if (continueProcess)
                    {
                        currentScenario.actionEvent = eActionEvent.NoTableUpdate;
                        // As in the DF11 handler, FIXED resolves the INumber on the grouping
                        // channel and ACAI/EFTC on entry 0. After the record is read, FIXED and
                        // ACAI switch to the grouping channel and EFTC to the record's column 36.
                        pelrizaChannel = scenarioTypeSelected == eScenarioType.FIXED ?
                            mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] :
                            mytools.PELRIZAAllChannels[0];

                        // From here on targetNumber holds the resolved INumber used by the record
                        // lookup, the squitter query and every schedule filter.
                        targetNumber = currentScenario.GetINumber(eIType.STATIC, (Int16)targetNumber, (Int16)targetNumber, pelrizaChannel);

                        System.Data.DataRow iRecord = currentScenario.GetIntruderRecord(2, targetNumber);

                        //Get the target's pelriza freq record
                        pelrizaChannel = scenarioTypeSelected == eScenarioType.FIXED || scenarioTypeSelected == eScenarioType.ACAI ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : iRecord[36].ToString();

                        //Valid intruders only (BDS records has to be defined or DF11 if Intruder mode is BDS 3.0, 3.1, Auto; check under IntruderMode_Update().
                        if (iRecord[1].ToString().CompareTo(mytools.AllIntruderModeScenario[0]) == 0
                        || iRecord[1].ToString().CompareTo(mytools.AllIntruderModeScenario[1]) == 0
                        || iRecord[1].ToString().CompareTo(mytools.AllIntruderModeScenario[2]) == 0)
                        {

                            // Same column sources and defaults as the DF11 handler: 48 and 49 for
                            // durations (0 if unparsable), 11 for power (-20 if unparsable).
                            double durationLow = double.TryParse(iRecord[48].ToString(), out dblResult) ? dblResult : 0;
                            double durationHigh = double.TryParse(iRecord[49].ToString(), out dblResult) ? dblResult : 0;
                            double powerLevel = double.TryParse(iRecord[11].ToString(), out dblResult) ? dblResult : -20;

                            //Get the position record from Scneario Intruder Squitters Masks (airborne or surface), to be able to use
                            //its MaskID to edit Misc Squitter bursts for PELRIZA
                            DataRow[] iSquittersPos = currentScenario.dataSetScenario.Tables[5].Select(
                                "INumber = " + targetNumber.ToString() + " And ( Name LIKE '%AIRBORNE POSITION%' OR Name LIKE '%SURFACE POSITION%') And Name LIKE '%ODD%'",
                                "RowID ASC");

                            // The query on table 5 keeps squitter names containing AIRBORNE
                            // POSITION or SURFACE POSITION together with ODD, ordered by RowID
                            // ascending, so the lowest RowID wins when both kinds exist. Column 7
                            // of that row supplies the mask ID.
                            if (iSquittersPos.Length > 0)
                            {
                                // short.TryParse also fails for values beyond the Int16 range, so
                                // such a cell uses PositionOddMaskID just like a missing match.
                                maskID = short.TryParse(iSquittersPos[0][7].ToString(), out maskIDResult) ? maskIDResult : mytools.PositionOddMaskID;
                            }
                            else
                            {
                                maskID = mytools.PositionOddMaskID;
                            }

                            //Add schedule entry first;
                            if (staticIntruderNumberChanged)
                            {
                                // Rebuilds the row after a counter raise, as in the DF11 handler,
                                // but keyed by the mask found above rather than a fixed one.
                                currentScenario.RemoveMSSchedule("INumber = " + targetNumber.ToString() + " AND MaskID = " + maskID, eIType.STATIC);

                                // The fifth argument is 1 for FIXED and ACAI and 0.5 for EFTC. The
                                // same choice is repeated in the fallback insert below, so both
                                // creation paths produce identical rows.
                                AddMSScheduleScenarioTable(targetNumber, maskID, "Static", true,
                                    scenarioTypeSelected == eScenarioType.FIXED || scenarioTypeSelected == eScenarioType.ACAI ? 1 : 0.5,
                                    durationLow, durationHigh, nInterval, powerLevel, pelrizaChannel);
                            }

                            // Looks up interval 1 for the resolved mask; when it is missing, a row
                            // is created with the same arguments and the select is repeated.
                            DataRow[] iSchedule = currentScenario.SelectMSSchedule(
                                "INumber = " + targetNumber.ToString() + "AND NInterval = " + nInterval.ToString() + " AND MaskID = " + maskID,
                                "", eIType.STATIC);

                            if (iSchedule.Length <= 0)
                            {
                                AddMSScheduleScenarioTable(targetNumber, maskID, "Static", true,
                                    scenarioTypeSelected == eScenarioType.FIXED || scenarioTypeSelected == eScenarioType.ACAI ? 1 : 0.5,
                                    durationLow, durationHigh, nInterval, powerLevel, pelrizaChannel);

                                iSchedule = currentScenario.SelectMSSchedule(
                                "INumber = " + targetNumber.ToString() + "AND NInterval = " + nInterval.ToString() + " AND MaskID = " + maskID,
                                "", eIType.STATIC);
                            }

                            if (iSchedule.Length > 0)
                            {
                                // Selector values come from ePOS_ODD_Static. Only the
                                // interval-count flag and, for FIXED or ACAI, the power can be
                                // changed; any other selector is ignored.
                                switch (Convert.ToByte(dataString[1]))
                                {
                                    case (int)ePOS_ODD_Static.POS_ODD_INTERVAL_COUNT:
                                        iSchedule[0].BeginEdit();
                                        iSchedule[0][5] = Convert.ToBoolean(dataString[2]);
                                        iSchedule[0].EndEdit();
                                        break;

                                    // Under EFTC the power selector is ignored, and column 7 keeps
                                    // the value given when the row was added.
                                    case (int)ePOS_ODD_Static.POS_ODD_SQUITTER_POWER:
                                        if (scenarioTypeSelected == eScenarioType.FIXED || scenarioTypeSelected == eScenarioType.ACAI)
                                        {
                                            iSchedule[0].BeginEdit();
                                            iSchedule[0][7] = Convert.ToDouble(dataString[2]);
                                            iSchedule[0].EndEdit();
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // No odd-position row is created or edited when the mode check fails,
                            // though a counter raised earlier stays raised.
                            TTGInterface_Messages(DateTime.Now.ToString() + " - Odd Position Squitter Schedule. Invalid Intruder Mode. Review the definition for the Static Intruder Number " + targetNumber.ToString() + " (Intruder Mode).", false);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Exceptions from parsing, indexing or the table calls end here; a row removed
                // before the throw is not restored.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Static Position Odd Schedule Interval Update Fields - " + err.Message, "Update Failed", true);
            }
            finally
            {
                // Signals doScenarioMember on every exit, including rejected targets, unsupported
                // scenario types and exceptions.
                doScenarioMember.Set();
            }
        }

        #endregion


        #region Mode S Squitter Intervals Position Dynamic

        /// <summary>
        /// Dynamic data array read from client to gather Fields and Init & End points.
        /// </summary>
        /// <param name="data">array of bytes</param>
        private void Scenario_DynamicPOSNIntervals(byte[] data)
        {
            // Here field 0 is the dynamic target number and field 1 the requested number of
            // intervals. There is no selector or value, because the whole position schedule for
            // the target is rebuilt.
            string[] dataString = (System.Text.Encoding.ASCII.GetString(data).Split(new Char[] { ',' }));
            Int16 maskID = 0;
            Int16 maskIDResult = 0;
            // nInterval is the loop counter below and keeps its last value after the loop, which
            // numbers the closing interval.
            int nInterval = 0;
            double dblResult = 0;
            string pelrizaChannel = "";
            bool continueProcess = true;

            try
            {
                int targetNumber = Convert.ToInt16(dataString[0]);
                if (scenarioTypeSelected == eScenarioType.FIXED ||
                    scenarioTypeSelected == eScenarioType.EFTC ||
                    scenarioTypeSelected == eScenarioType.ACAI)
                {
                    currentScenario.actionEvent = eActionEvent.doNone;

                    switch (scenarioTypeSelected)
                    {
                        case eScenarioType.FIXED:
                        case eScenarioType.ACAI:
                            // For FIXED and ACAI the dynamic counter of the active channel is
                            // raised to the target with the same arithmetic as the static
                            // handlers. No flag is kept, because this method removes and rebuilds
                            // the schedule in every case that passes the mode check.
                            switch (currentScenario.ChannelGrouping)
                            {
                                case ePelrizaTxChannels.Channel_1:
                                    if (currentScenario.numDynQ1090RX1.Value - targetNumber < 0)
                                    {
                                        currentScenario.numDynQ1090RX1.Value = currentScenario.numDynQ1090RX1.Value + Math.Abs(currentScenario.numDynQ1090RX1.Value - targetNumber);
                                    }
                                    break;
                                case ePelrizaTxChannels.Channel_2:
                                    if (currentScenario.numDynQ1090RX2.Value - targetNumber < 0)
                                    {
                                        currentScenario.numDynQ1090RX2.Value = currentScenario.numDynQ1090RX2.Value + Math.Abs(currentScenario.numDynQ1090RX2.Value - targetNumber);
                                    }
                                    break;
                                case ePelrizaTxChannels.Channel_3:
                                    if (currentScenario.numDynQ1090RX3.Value - targetNumber < 0)
                                    {
                                        currentScenario.numDynQ1090RX3.Value = currentScenario.numDynQ1090RX3.Value + Math.Abs(currentScenario.numDynQ1090RX3.Value - targetNumber);
                                    }
                                    break;
                                case ePelrizaTxChannels.Channel_4:
                                    if (currentScenario.numDynQ1090RX4.Value - targetNumber < 0)
                                    {
                                        currentScenario.numDynQ1090RX4.Value = currentScenario.numDynQ1090RX4.Value + Math.Abs(currentScenario.numDynQ1090RX4.Value - targetNumber);
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        default:
                            // EFTC path: a target above numDynamic is rejected with a message and
                            // nothing is rebuilt.
                            if (currentScenario.numDynamic.Value - targetNumber < 0)
                            {
                                continueProcess = false;
                                currentScenario.actionEvent = eActionEvent.NoTableUpdate;
                                TTGInterface_Messages(DateTime.Now.ToString() + " - Position Squitter Schedule. Invalid Intruder Number. The Dynamic Intruder Number " + targetNumber.ToString() + " must be previously defined.", false);
                            }
                            break;
                    }

                    if (continueProcess)
                    {
                        currentScenario.actionEvent = eActionEvent.NoTableUpdate;

                        // The dynamic handlers use the grouping channel for every scenario type,
                        // both to resolve the INumber and for the inserted rows; there is no
                        // column-36 lookup as in the static handlers.
                        pelrizaChannel = mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping];

                        targetNumber = currentScenario.GetINumber(eIType.DYNAMIC, (Int16)targetNumber, (Int16)targetNumber, pelrizaChannel);

                        // Selector 3 reads the dynamic intruder record; its columns are addressed
                        // by position below.
                        System.Data.DataRow iRecord = currentScenario.GetIntruderRecord(3, targetNumber);

                        //Valid intruders only (BDS records has to be defined or DF11 if Intruder mode is BDS 3.0, 3.1, Auto; check under IntruderMode_Update().
                        if (iRecord[1].ToString().CompareTo(mytools.AllIntruderModeScenario[0]) == 0
                        || iRecord[1].ToString().CompareTo(mytools.AllIntruderModeScenario[1]) == 0
                        || iRecord[1].ToString().CompareTo(mytools.AllIntruderModeScenario[2]) == 0)
                        {
                            // The schedule spans from record column 3, held in latitude, to column
                            // 4, held in longitud, each defaulting to 0 when unparsable. Power
                            // comes from column 13 with a -20 fallback.
                            double latitude = double.TryParse(iRecord[3].ToString(), out dblResult) ? dblResult : 0;
                            double longitud = double.TryParse(iRecord[4].ToString(), out dblResult) ? dblResult : 0;
                            double powerLevel = double.TryParse(iRecord[13].ToString(), out dblResult) ? dblResult : -20;

                            //Read Positions Squitter - If airborne, get airborne squitter mask, if Surface - Surface squitter mask
                            DataRow[] iSquittersPos = currentScenario.SelectSquitters("INumber = " + targetNumber.ToString() + " And ( Name LIKE '%AIRBORNE POSITION%' OR Name LIKE '%SURFACE POSITION%')", eIType.DYNAMIC);
                            // SelectSquitters is filtered for airborne or surface position names
                            // without the ODD restriction used for static targets. The first row's
                            // column 7 gives the mask; otherwise PositionMaskID is used.
                            if (iSquittersPos.Length > 0)
                            {
                                maskID = short.TryParse(iSquittersPos[0][7].ToString(), out maskIDResult) ? maskIDResult : mytools.PositionMaskID;
                            }
                            else
                            {
                                maskID = mytools.PositionMaskID;
                            }

                            //Remove the current schedule of bursts before the intervals are defined again
                            currentScenario.RemoveMSSchedule("INumber = " + targetNumber.ToString() + " AND MaskID = " + maskID, eIType.DYNAMIC);

                            // The interval count is the smaller of the request in field 1 and the
                            // span divided into 0.5 steps, truncated toward zero. Example:
                            // latitude 10, longitud 11.8 and a request of 10 give 1.8 / 0.5 = 3.6,
                            // truncated to 3, so maxInterval is 3.
                            int maxInterval = (int)((longitud - latitude) / (double)0.5) > Convert.ToInt32(dataString[1]) ? Convert.ToInt32(dataString[1]) : (int)((longitud - latitude) / (double)0.5);
                            double dblInt1 = latitude;
                            double dblInt2 = 0;

                            // The loop writes maxInterval - 1 consecutive 0.5-wide rows numbered
                            // from 1, each starting where the previous one ended. With maxInterval
                            // 3 it adds 1:[10,10.5] and 2:[10.5,11], leaving nInterval at 2 and
                            // dblInt1 at 11.
                            for (nInterval = 0; nInterval < maxInterval - 1; nInterval++)
                            {
                                dblInt2 = dblInt1 + 0.5;

                                AddMSScheduleScenarioTable(targetNumber, maskID, "Dynamic", true, (double)0.5, dblInt1, dblInt2, (Int16)(nInterval + 1), powerLevel, pelrizaChannel);

                                dblInt1 = dblInt2;
                            }

                            // The closing row ends at longitud and absorbs any remainder beyond
                            // the last 0.5 step; continuing the example it adds 3:[11,11.8]. When
                            // maxInterval is 0, 1 or negative, the loop is skipped and a single
                            // row 1 covers latitude to longitud.
                            dblInt2 = longitud;

                            AddMSScheduleScenarioTable(targetNumber, maskID, "Dynamic", true, (double)0.5, dblInt1, dblInt2, (Int16)(nInterval + 1), powerLevel, pelrizaChannel);
                        }
                        else
                        {
                            // The mode check fails before the removal, so an intruder with an
                            // unaccepted mode keeps its existing schedule rows.
                            TTGInterface_Messages(DateTime.Now.ToString() + " - Position Squitter Schedule. Invalid Intruder Mode. Review the definition for the Dynamic Intruder Number " + targetNumber.ToString() + " (Intruder Mode).", false);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // The removal runs before the inserts, so an exception during the rebuild leaves
                // only the rows added before the throw.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Intruder Position Schedule Intervals - " + err.Message, "Update Failed", true);

            }
            finally
            {
                // Signals doScenarioMember on every exit path of the rebuild.
                doScenarioMember.Set();
            }
        }
        
        
        /// <summary>
        /// Dynamic data array read from client to update Fields and Init & End points.
        /// </summary>
        /// <param name="data"></param>
        private void Scenario_DynamicPOSUpdateFields(byte[] data)
        {
            // Fields: 0 is the target, 1 a selector from ePOS_DINT, 2 the interval number to edit
            // and 3 the new value. Field 2 also serves as the interval count when the schedule is
            // rebuilt below.
            string[] dataString = (System.Text.Encoding.ASCII.GetString(data).Split(new Char[] { ',' }));
            int maxInterval = 0;
            Int16 maskID = 0;
            Int16 maskIDResult = 0;
            // iNotUsed1 is the interval counter for both rebuild loops below, and its value after
            // a loop numbers the closing interval.
            int iNotUsed1 = 0;
            double dblResult = 0;
            // Set when a FIXED or ACAI dynamic counter is raised to the target; it triggers a full
            // rebuild of the target's position schedule before the edit.
            bool pelrizaFreqChanged = false;
            bool continueProcess = true;
            string pelrizaChannel = "";

            try
            {
                // The interval number is parsed before the target and before any scenario check,
                // so a malformed field 2 throws first.
                Int16 nInterval = Convert.ToInt16(dataString[2]);
                int targetNumber = Convert.ToInt16(dataString[0]);
                if (scenarioTypeSelected == eScenarioType.FIXED ||
                    scenarioTypeSelected == eScenarioType.EFTC ||
                    scenarioTypeSelected == eScenarioType.ACAI)
                {
                    currentScenario.actionEvent = eActionEvent.doNone;

                    switch (scenarioTypeSelected)
                    {
                        case eScenarioType.FIXED:
                        case eScenarioType.ACAI:
                            // Same raise-to-target rule on the dynamic counters; any raise also
                            // marks the schedule for a rebuild through pelrizaFreqChanged.
                            switch (currentScenario.ChannelGrouping)
                            {
                                case ePelrizaTxChannels.Channel_1:
                                    if (currentScenario.numDynQ1090RX1.Value - targetNumber < 0)
                                    {
                                        currentScenario.numDynQ1090RX1.Value = currentScenario.numDynQ1090RX1.Value + Math.Abs(currentScenario.numDynQ1090RX1.Value - targetNumber);
                                        pelrizaFreqChanged = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Channel_2:
                                    if (currentScenario.numDynQ1090RX2.Value - targetNumber < 0)
                                    {
                                        currentScenario.numDynQ1090RX2.Value = currentScenario.numDynQ1090RX2.Value + Math.Abs(currentScenario.numDynQ1090RX2.Value - targetNumber);
                                        pelrizaFreqChanged = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Channel_3:
                                    if (currentScenario.numDynQ1090RX3.Value - targetNumber < 0)
                                    {
                                        currentScenario.numDynQ1090RX3.Value = currentScenario.numDynQ1090RX3.Value + Math.Abs(currentScenario.numDynQ1090RX3.Value - targetNumber);
                                        pelrizaFreqChanged = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Channel_4:
                                    if (currentScenario.numDynQ1090RX4.Value - targetNumber < 0)
                                    {
                                        currentScenario.numDynQ1090RX4.Value = currentScenario.numDynQ1090RX4.Value + Math.Abs(currentScenario.numDynQ1090RX4.Value - targetNumber);
                                        pelrizaFreqChanged = true;
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        default:
                            // EFTC path: a target above numDynamic is rejected with a message and
                            // no row is edited.
                            if (currentScenario.numDynamic.Value - targetNumber < 0)
                            {
                                continueProcess = false;
                                currentScenario.actionEvent = eActionEvent.NoTableUpdate;
                                TTGInterface_Messages(DateTime.Now.ToString() + " - Position Squitter Schedule. Invalid Intruder Number. The Dynamic Intruder Number " + targetNumber.ToString() + " must be previously defined.", false);
                            }
                            break;
                    }

                    if (continueProcess)
                    {
                        currentScenario.actionEvent = eActionEvent.NoTableUpdate;

                        // As in the rebuild handler, the grouping channel is used for every
                        // scenario type.
                        pelrizaChannel = mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping];

                        targetNumber = currentScenario.GetINumber(eIType.DYNAMIC, (Int16)targetNumber, (Int16)targetNumber, pelrizaChannel);

                        System.Data.DataRow iRecord = currentScenario.GetIntruderRecord(3, targetNumber);

                        //Valid intruders only (BDS records has to be defined or DF11 if Intruder mode is BDS 3.0, 3.1, Auto; check under IntruderMode_Update().
                        if (iRecord[1].ToString().CompareTo(mytools.AllIntruderModeScenario[0]) == 0
                        || iRecord[1].ToString().CompareTo(mytools.AllIntruderModeScenario[1]) == 0
                        || iRecord[1].ToString().CompareTo(mytools.AllIntruderModeScenario[2]) == 0)
                        {
                            // Same sources as the rebuild handler: columns 3 and 4 bound the
                            // schedule (0 if unparsable) and column 13 gives power (-20 if
                            // unparsable).
                            double latitude = double.TryParse(iRecord[3].ToString(), out dblResult) ? dblResult : 0;
                            double longitud = double.TryParse(iRecord[4].ToString(), out dblResult) ? dblResult : 0;
                            double powerLevel = double.TryParse(iRecord[13].ToString(), out dblResult) ? dblResult : -20;

                            //Read Positions Squitter - If airborne, get airborne squitter mask, if Surface - Surface squitter mask
                            DataRow[] iSquittersPos = currentScenario.SelectSquitters("INumber = " + targetNumber.ToString() + " And ( Name LIKE '%AIRBORNE POSITION%' OR Name LIKE '%SURFACE POSITION%')", eIType.DYNAMIC);
                            // The mask comes from the first airborne or surface position squitter,
                            // otherwise PositionMaskID; it keys every removal, select and insert
                            // below.
                            if (iSquittersPos.Length > 0)
                            {
                                maskID = short.TryParse(iSquittersPos[0][7].ToString(), out maskIDResult) ? maskIDResult : mytools.PositionMaskID;
                            }
                            else
                            {
                                maskID = mytools.PositionMaskID;
                            }

                            // The rebuild runs only after a counter raise. It mirrors
                            // Scenario_DynamicPOSNIntervals but takes its count from field 2, the
                            // interval being edited. Example: span 10 to 12 and interval 3 give 2
                            // / 0.5 = 4 > 3, so rows 1:[10,10.5], 2:[10.5,11] and the closing
                            // 3:[11,12] are written.
                            if (pelrizaFreqChanged)
                            {
                                currentScenario.RemoveMSSchedule("INumber = " + targetNumber.ToString() + " AND MaskID = " + maskID, eIType.DYNAMIC);

                                maxInterval = (int)((longitud - latitude) / (double)0.5) > Convert.ToInt32(dataString[2]) ?
                                Convert.ToInt32(dataString[2]) :
                                (int)((longitud - latitude) / (double)0.5);
                                double dblInt1 = latitude;
                                double dblInt2 = 0;

                                for (iNotUsed1 = 0; iNotUsed1 < maxInterval - 1; iNotUsed1++)
                                {
                                    dblInt2 = dblInt1 + 0.5;

                                    AddMSScheduleScenarioTable(targetNumber, maskID, "Dynamic", true, (double)0.5, dblInt1, dblInt2, (Int16)(iNotUsed1 + 1), powerLevel, pelrizaChannel);

                                    dblInt1 = dblInt2;
                                }

                                dblInt2 = longitud;

                                AddMSScheduleScenarioTable(targetNumber, maskID, "Dynamic", true, (double)0.5, dblInt1, dblInt2, (Int16)(iNotUsed1 + 1), powerLevel, pelrizaChannel);
                            }


                            //Verify if the interval of bursts present in the tables is correct regardless of whether the
                            //nInterval pressed corresponds to the one corrected above
                            DataRow[] iSchedule = currentScenario.SelectMSSchedule(
                                "INumber = " + targetNumber.ToString() + "AND NInterval = " + nInterval.ToString() + " AND MaskID = " + maskID,
                                "", eIType.DYNAMIC);

                            // When the requested interval has no row, the schedule is extended
                            // from its last row instead of being rebuilt, so rows already present
                            // keep their values.
                            if (iSchedule.Length <= 0)
                            {
                                Int16 currentNInterval = 0;
                                double latitudeResult = 0;
                                double deltaIntervals = 0;

                                //Access the table with data of MS schedule. Sort by NInterval DESC. Get NInterval record & latitude. Also, check difference (0.5) between Latitude and Longitud in last interval saved.
                                //If batch has finished, or seed not achieved, interval has been modified, so latitude to fill the gap (nInterval Up Down).
                                DataRow[] iTableMS = currentScenario.SelectMSSchedule(
                                    "INumber = " + targetNumber.ToString() + " AND MaskID = " + maskID,
                                    "NInterval DESC", eIType.DYNAMIC);

                                // With existing rows, the highest NInterval and its end (column 4)
                                // become the starting number and position, and the requested
                                // interval becomes the last one written. Without rows, the count
                                // is capped by the span as in a rebuild and writing starts at
                                // latitude.
                                if (iTableMS.Length > 0)
                                {
                                    currentNInterval = Convert.ToInt16(iTableMS[0][2].ToString());
                                    latitudeResult = Convert.ToDouble(iTableMS[0][4].ToString());
                                    maxInterval = nInterval; //Starting from here until its completition
                                }
                                else
                                {
                                    maxInterval = (int)((longitud - latitude) / (double)0.5) > nInterval ? nInterval : (int)((longitud - latitude) / (double)0.5);
                                    latitudeResult = latitude;
                                }

                                // If the last row already reaches longitud, its start (column 3)
                                // plus 0.5 becomes the new start, and the row is shortened to end
                                // there when that point is still below longitud. Example: rows
                                // 1:[10,10.5] and 2:[10.5,11.8], longitud 11.8 and interval 3
                                // requested: 10.5 + 0.5 = 11 < 11.8, so row 2 now ends at 11.
                                if (latitudeResult >= longitud)
                                {
                                    latitudeResult = Convert.ToDouble(iTableMS[0][3].ToString()) + 0.5;
                                    if (latitudeResult < longitud)
                                    {
                                        iTableMS[0].BeginEdit();
                                        iTableMS[0][4] = latitudeResult;
                                        iTableMS[0].EndEdit();
                                    }
                                }

                                // Continuing the example: currentNInterval 2 and maxInterval 3
                                // give no loop pass, so only the closing row 3:[11,11.8] is added.
                                // With a longer gap the loop adds 0.5-wide rows numbered from
                                // currentNInterval + 1. The select is then repeated so the edit
                                // can land on the new row.
                                if (latitudeResult < longitud)
                                {
                                    for (iNotUsed1 = currentNInterval; iNotUsed1 < maxInterval - 1; iNotUsed1++)
                                    {
                                        deltaIntervals = latitudeResult + 0.5;

                                        AddMSScheduleScenarioTable(targetNumber, maskID, "Dynamic", true, (double)0.5, latitudeResult, deltaIntervals, (Int16)(iNotUsed1 + 1), powerLevel, pelrizaChannel);

                                        latitudeResult = deltaIntervals;
                                    }

                                    deltaIntervals = longitud;

                                    AddMSScheduleScenarioTable(targetNumber, maskID, "Dynamic", true, (double)0.5, latitudeResult, deltaIntervals, (Int16)(iNotUsed1 + 1), powerLevel, pelrizaChannel);

                                    iSchedule = currentScenario.SelectMSSchedule(
                                        "INumber = " + targetNumber.ToString() + "AND NInterval = " + nInterval.ToString() + " AND MaskID = " + maskID,
                                        "", eIType.DYNAMIC);
                                }
                                else
                                {
                                    // When no room is left below longitud, nothing is added. The
                                    // message names the channel and the target number as received
                                    // in field 0, not the resolved INumber.
                                    TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Interval Defintion (out of range). Review the Position Mode S Squitter Intervals Definition for the Dynamic Target (" + pelrizaChannel + " Target #" + dataString[0] + ").", false);
                                }
                            }

                            // If the interval still has no row, the edit is dropped; any gap
                            // filling done above stays.
                            if (iSchedule.Length > 0)
                            {
                                // Selector values from ePOS_DINT map onto columns: latitude 3,
                                // longitud 4, interval count 5 (Boolean), power 7 and climb rate
                                // 6, each taking field 3. Unlike the static handlers, power can be
                                // edited for every scenario type here.
                                switch (Convert.ToByte(dataString[1]))
                                {
                                    case (int)ePOS_DINT.POS_DINT_LATITUDE:
                                        iSchedule[0].BeginEdit();
                                        // Only this row changes; neighbouring rows keep their
                                        // bounds, so moving a start or end here does not shift the
                                        // adjacent intervals.
                                        iSchedule[0][3] = Convert.ToDouble(dataString[3]);
                                        iSchedule[0].EndEdit();
                                        break;

                                    case (int)ePOS_DINT.POS_DINT_LONGITUD:
                                        iSchedule[0].BeginEdit();
                                        iSchedule[0][4] = Convert.ToDouble(dataString[3]);
                                        iSchedule[0].EndEdit();
                                        break;

                                    case (int)ePOS_DINT.POS_DINT_INTERVAL_COUNT:
                                        iSchedule[0].BeginEdit();
                                        // Convert.ToBoolean throws for text other than True or
                                        // False in any letter case, and the catch reports it.
                                        iSchedule[0][5] = Convert.ToBoolean(dataString[3]);
                                        iSchedule[0].EndEdit();
                                        break;

                                    case (int)ePOS_DINT.POS_DINT_SQUITTER_POWER:
                                        iSchedule[0].BeginEdit();
                                        iSchedule[0][7] = Convert.ToDouble(dataString[3]);
                                        iSchedule[0].EndEdit();
                                        break;

                                    case (int)ePOS_DINT.POS_DINT_CLIMB_RATE:
                                        iSchedule[0].BeginEdit();
                                        iSchedule[0][6] = Convert.ToDouble(dataString[3]);
                                        iSchedule[0].EndEdit();
                                        break;

                                    default:
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // A failed mode check leaves the schedule untouched, though a dynamic
                            // counter raised above stays raised.
                            TTGInterface_Messages(DateTime.Now.ToString() + " - Position Squitter Schedule. Invalid Intruder Mode. Review the definition for the Dynamic Intruder Number " + targetNumber.ToString() + " (Intruder Mode).", false);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Rows rebuilt, shortened or added before an exception stay in the table; nothing
                // is rolled back here.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Position Schedule Interval Update Fields - " + err.Message, "Update Failed", true);

            }
            finally
            {
                // Signals doScenarioMember on every exit path, including rejected targets and
                // exceptions.
                doScenarioMember.Set();
            }
        }
        #endregion

    }
}
