/*
 * Handles comma-separated ASCII command messages that create or edit per-interval schedule rows
 * for the squitter masks of static and dynamic intruders in the current scenario. Each handler
 * splits the byte payload into fields and checks the intruder number against the counter for the
 * active channel group, raising that counter when needed. It then resolves the intruder's data
 * row, checks its mode against the first three allowed modes and finds the squitter mask ID. Next
 * it makes sure a schedule row exists, creating or rebuilding rows through
 * AddMSScheduleScenarioTable, and writes the requested value into that row. Static intruders
 * always use interval 1 with their fixed latitude and longitude, while dynamic intruders split
 * their latitude span into 0.5-wide intervals. Work is done only for the Scenario, Multi and P97
 * types, and doScenarioMember is signalled in a finally block on every exit.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.ServiceModel.Description;
using System.Text;
using System.Windows.Forms;
using TPGEUtilities;
using AlvaLor;
using TPGEFruitPower;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.ServiceModel;
using System.Media;

namespace PelsaDex {
	public partial class frmTMain : Form
    {
        /// <summary>
        /// Applies one field update to interval 1 of the even-position squitter schedule of a
        /// static intruder. The payload is ASCII split on commas: field 0 is the intruder number,
        /// field 1 the action code and field 2 the new value. A missing field or a field that does
        /// not parse throws, and the catch block below reports it.
        /// </summary>
        private void Scenario_StaticPosEvenUpdateFields(byte[] data)
        {
            // 0 = (Static Intruder Number)
            // 1 = eSIUpdateProperties.eSIIntervalFieldEvent (Action Event)
            //		2 =	Send Intervals
            //		3 =	Rep Rate 
            // 2 = Boolean or Double
            
            string[] dataACP = Encoding.ASCII.GetString(data).Split(',');
            
            // Static intruders have a single schedule interval, so every lookup and insert in this
            // method uses NInterval 1.
            short ivNInterval = Convert.ToInt16(1);
            
            // Taken from column 7 of the first matching squitter row, or mytools.PositionMaskID
            // when no row matches or the column does not parse as a short.
            short maskID = 0;
            // Scratch target shared by the TryParse calls; only the value from the most recent
            // parse is used.
            double numVal = 0;
            // boValExists turns false only when Scenario mode rejects the number.
            // boIntruderNumRangeRead turns true only when a Multi or P97 counter had to be raised,
            // which marks the intruder as new on that channel so its schedule row is recreated.
            bool boValExists = true, boIntruderNumRangeRead = false;
            // First holds the filter passed to GetINumber, then is replaced by the filter stored
            // with new schedule rows.
            String strWhereFilter = "";

            try
            {
                // Convert.ToInt16 parses the text, so a number outside the short range, such as
                // "40000", throws OverflowException and ends in the catch block; the result is
                // then widened to Int32.
                Int32 ivINumber = Convert.ToInt16(dataACP[0]);
                
                 // Any other scenario type skips all work, but the finally block still signals
                 // doScenarioMember.
                 if (scenarioTypeSelected == eScenarioType.Scenario || scenarioTypeSelected == eScenarioType.Multi || scenarioTypeSelected == eScenarioType.P97)
                {
                    // The action event stays Undefined while the number is checked; both the
                    // rejection path and the accepted path set it to NoEventSelected.
                    currentScenario.actionEvent = eActionEvent.Undefined;

                    // Verify the Intruder Number in the Range
                    switch (scenarioTypeSelected)
                    {
                        // In Multi and P97 a number above the active channel group's counter is
                        // never rejected; the counter is raised to match it instead.
                        case eScenarioType.Multi:
                        case eScenarioType.P97:
                            switch (currentScenario.ChannelGrouping)
                            {
                                // A ChannelGrouping outside the four listed channels matches no
                                // case, so no counter changes and the flag stays false.
                                case ePelrizaTxChannels.Chnl_1030_1:
                                    // Example: counter 3 and number 5 give 3 - 5 = -2, so the
                                    // counter grows by |-2| to 5 and the flag is set. A number at
                                    // or below the counter leaves both unchanged.
                                    if ((currentScenario.numStatQ1090RX1.Value - ivINumber) < 0)
                                    {
                                        currentScenario.numStatQ1090RX1.Value += Math.Abs(currentScenario.numStatQ1090RX1.Value - ivINumber);
                                        boIntruderNumRangeRead = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Chnl_1030_2:
                                    if ((currentScenario.numStatQ1090RX2.Value - ivINumber) < 0)
                                    {
                                        currentScenario.numStatQ1090RX2.Value += Math.Abs(currentScenario.numStatQ1090RX2.Value - ivINumber);
                                        boIntruderNumRangeRead = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Chnl_1030_3:
                                    if ((currentScenario.numStatQ1090RX3.Value - ivINumber) < 0)
                                    {
                                        currentScenario.numStatQ1090RX3.Value += Math.Abs(currentScenario.numStatQ1090RX3.Value - ivINumber);
                                        boIntruderNumRangeRead = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Chnl_1030_4:
                                    if ((currentScenario.numStatQ1090RX4.Value - ivINumber) < 0)
                                    {
                                        currentScenario.numStatQ1090RX4.Value += Math.Abs(currentScenario.numStatQ1090RX4.Value - ivINumber);
                                        boIntruderNumRangeRead = true;
                                    }
                                    break;
                            }
                            break;
                        // Scenario mode never raises the counter: a number above numStatic is
                        // refused with a message, and nothing else in the scenario changes.
                        default:
                            if ((currentScenario.numStatic.Value - ivINumber) < 0)
                            {
                                boValExists = false;
                                currentScenario.actionEvent = eActionEvent.NoEventSelected;
                                TTGInterface_Messages(DateTime.Now.ToString() + " - Even Position Squitter Schedule. Invalid Intruder Number. The Static Intruder Number " + ivINumber.ToString() + " must be previously defined.", false);
                            }
                            break;
                    }
                    
                    if (boValExists)
                    {
                        currentScenario.actionEvent = eActionEvent.NoEventSelected;

                        // Multi looks the intruder up with the active channel group's entry of
                        // PELRIZAAllChannels; Scenario and P97 use entry 0.
                        strWhereFilter = scenarioTypeSelected == eScenarioType.Multi ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : mytools.PELRIZAAllChannels[0];

                        // The number from the message is replaced by the one GetINumber returns
                        // for that filter. GetIntruderRecord is then called with selector 2, the
                        // value the static handlers in this file pass.
                        ivINumber = Convert.ToInt32(currentScenario.GetINumber(AlvaLor.eIType.Static, (short)ivINumber, (short)ivINumber, strWhereFilter));
                        DataRow drSISelected = currentScenario.GetIntruderRecord(2, ivINumber);
                        
                        // Filter stored with new schedule rows: Multi and P97 take the active
                        // channel group's entry, Scenario takes column 36 of the intruder row. For
                        // P97 this differs from the entry 0 used for the lookup above.
                        strWhereFilter = scenarioTypeSelected == eScenarioType.Multi || scenarioTypeSelected == eScenarioType.P97 ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : drSISelected[36].ToString();

                        // The intruder is accepted only when column 1 equals one of the first
                        // three entries of AllIntruderModeScenario. String.CompareTo is a
                        // culture-sensitive comparison in which a case difference counts as a
                        // mismatch.
                        if ((drSISelected[1].ToString().CompareTo(mytools.AllIntruderModeScenario[0]) == 0) ||
                            (drSISelected[1].ToString().CompareTo(mytools.AllIntruderModeScenario[1]) == 0) ||
                            (drSISelected[1].ToString().CompareTo(mytools.AllIntruderModeScenario[2]) == 0))
                        {
                            // Columns 48 and 49 supply latitude and longitude, and column 11 the
                            // altitude. Text that does not parse falls back to 0 for the
                            // coordinates and -20 for altitude, and TryParse reads numbers in the
                            // current culture.
                            double dblInitLat = double.TryParse(drSISelected[48].ToString(), out numVal) ? numVal : 0;
                            double dblInitLon = double.TryParse(drSISelected[49].ToString(), out numVal) ? numVal : 0;
                            double altitude = double.TryParse(drSISelected[11].ToString(), out numVal) ? numVal : -20;

                            // Searches table 5 of the scenario data set for this intruder's rows
                            // whose Name contains "EVEN" together with either position phrase, in
                            // ascending RowID order so the earliest row decides the mask ID.
                            DataRow[] dataRowsSquitterPosEven = currentScenario.dataSetScenario.Tables[5].Select(
                                    "INumber = " + ivINumber.ToString() + " And ( Name LIKE '%AIRBORNE POSITION%' OR Name LIKE '%SURFACE POSITION%') And Name LIKE '%EVEN%'", "RowID ASC");

                            // On failure short.TryParse writes 0 into maskID, but the conditional
                            // then replaces it with mytools.PositionMaskID.
                            if (dataRowsSquitterPosEven.Length > 0)
                                maskID = short.TryParse(dataRowsSquitterPosEven[0][7].ToString(), out maskID) ? maskID : mytools.PositionMaskID;
                            else
                                maskID = mytools.PositionMaskID;

                            // Only an intruder whose Multi or P97 counter was just raised has
                            // every row for this mask removed and interval 1 recreated. Intruders
                            // that already existed keep their rows and earlier edits.
                            if (boIntruderNumRangeRead)
                            {
                                currentScenario.RemoveMSSchedule("INumber = " + ivINumber.ToString() + " AND MaskID = " + maskID, eIType.Static);
                                // The rate argument is 1 in Multi and P97 and 0.5 in Scenario; the
                                // coordinates go in as the two position arguments.
                                AddMSScheduleScenarioTable(ivINumber,
                                                            maskID,
                                                            "Static",
                                                            true,
                                                            scenarioTypeSelected == eScenarioType.Multi || scenarioTypeSelected == eScenarioType.P97 ? 1 : 0.5,
                                                            dblInitLat, dblInitLon, ivNInterval, altitude,
                                                            strWhereFilter);
                            }

                            // Looks up interval 1 for this mask. When it is absent, for example on
                            // first use in Scenario mode, the row is added and looked up again so
                            // the update below has a row to write; after a rebuild above, the row
                            // is found and no second row is added.
                            DataRow[] dataRowsSISchedule = currentScenario.SelectMSSchedule("INumber = " + ivINumber.ToString() + "AND NInterval = " + ivNInterval.ToString() + " AND MaskID = " + maskID, "", eIType.Static);
                            if (dataRowsSISchedule.Length <= 0)
                            {
                                AddMSScheduleScenarioTable(ivINumber,
                                                            maskID,
                                                            "Static",
                                                            true,
                                                            scenarioTypeSelected == eScenarioType.Multi || scenarioTypeSelected == eScenarioType.P97 ? 1 : 0.5,
                                                            dblInitLat, dblInitLon, ivNInterval, altitude,
                                                            strWhereFilter);

                                dataRowsSISchedule = currentScenario.SelectMSSchedule("INumber = " + ivINumber.ToString() + "AND NInterval = " + ivNInterval.ToString() + " AND MaskID = " + maskID, "", eIType.Static);
                            }
                            
                            // The edit touches only the first matching row; if the row still
                            // cannot be found, the action is dropped without a message.
                            if (dataRowsSISchedule.Length > 0)
                            {
                                // Action codes other than the two handled fall through with no
                                // change. Convert.ToBoolean accepts "True" or "False" in any
                                // letter case and throws on other text.
                                switch (Convert.ToByte(dataACP[1]))
                                {
                                    case (byte)eSIUpdateProperties.eSIIntervalSendEvent:
                                        dataRowsSISchedule[0].BeginEdit();
                                        // Column 5 receives the boolean from field 2.
                                        dataRowsSISchedule[0][5] = Convert.ToBoolean(dataACP[2]);
                                        dataRowsSISchedule[0].EndEdit();
                                        break;
                                    case (byte)eSIUpdateProperties.eSIIntervalUpdRateEvent:
                                        // Column 7 is written only in Multi and P97; in Scenario
                                        // mode a rate request is silently ignored.
                                        if (scenarioTypeSelected == eScenarioType.Multi || scenarioTypeSelected == eScenarioType.P97)
                                        {
                                            dataRowsSISchedule[0].BeginEdit();
                                            dataRowsSISchedule[0][7] = Convert.ToDouble(dataACP[2]);
                                            dataRowsSISchedule[0].EndEdit();
                                        }
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // For a mode not among the first three entries, only a message is
                            // issued and the schedule stays untouched.
                            TTGInterface_Messages(DateTime.Now.ToString() + " - Even Position Squitter Schedule. Invalid Intruder Mode. Review the definition for the Static Intruder Number " + ivINumber.ToString() + " (Intruder Mode).", false);
                        }
                    }
                }
            }
            catch (Exception Exc)
            {
                // Every exception in the handler, including bad field counts, parse failures and
                // row access errors, is shown through ShowErrorIndicator instead of propagating to
                // the caller.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Static Position Even Schedule Interval Update Fields - " + Exc.Message, "Update Failed", true);
            }
            finally
            {
                // Wait for The Event to Complete
                doScenarioMember.Set();
            }
        }
        /// <summary>
        /// Rebuilds the whole velocity schedule of one dynamic intruder as a chain of 0.5-wide
        /// latitude intervals. Field 0 of the payload is the intruder number and field 1 the
        /// requested number of intervals. Existing rows for the mask are always removed first, so
        /// each call replaces the schedule instead of extending it.
        /// </summary>
        private void Scenario_DynamicVelNIntervals(byte[] data)
        {
            string[] dataACP = Encoding.ASCII.GetString(data).Split(',');
            short maskID = 0;
            // Loop counter for the intervals; after the loop it also numbers the final interval.
            short ivMaskID = 0;
            double numVal = 0;
            bool boValExists = true;
            String strWhereFilter = "";

            try
            {
                // As in the static handler, text outside the short range throws OverflowException,
                // which the catch block reports.
                Int32 ivINumber = Convert.ToInt16(dataACP[0]);
                
                 if (scenarioTypeSelected == eScenarioType.Scenario || scenarioTypeSelected == eScenarioType.Multi || scenarioTypeSelected == eScenarioType.P97)
                {
                    currentScenario.actionEvent = eActionEvent.Undefined;

                    // Verify the Intruder Number in the Range
                    switch (scenarioTypeSelected)
                    {
                        case eScenarioType.Multi:
                        case eScenarioType.P97:
                            switch (currentScenario.ChannelGrouping)
                            {
                                // The counter is raised without setting a flag because this method
                                // rebuilds the schedule in every mode.
                                case ePelrizaTxChannels.Chnl_1030_1:
                                    if ((currentScenario.numDynQ1090RX1.Value - ivINumber) < 0)
                                        currentScenario.numDynQ1090RX1.Value += Math.Abs(currentScenario.numDynQ1090RX1.Value - ivINumber);
                                    break;
                                case ePelrizaTxChannels.Chnl_1030_2:
                                    if ((currentScenario.numDynQ1090RX2.Value - ivINumber) < 0)
                                        currentScenario.numDynQ1090RX2.Value += Math.Abs(currentScenario.numDynQ1090RX2.Value - ivINumber);
                                    break;
                                case ePelrizaTxChannels.Chnl_1030_3:
                                    if ((currentScenario.numDynQ1090RX3.Value - ivINumber) < 0)
                                        currentScenario.numDynQ1090RX3.Value += Math.Abs(currentScenario.numDynQ1090RX3.Value - ivINumber);
                                    break;
                                case ePelrizaTxChannels.Chnl_1030_4:
                                    if ((currentScenario.numDynQ1090RX4.Value - ivINumber) < 0)
                                        currentScenario.numDynQ1090RX4.Value += Math.Abs(currentScenario.numDynQ1090RX4.Value - ivINumber);
                                    break;
                            }
                            break;
                        default:
                            // Scenario mode refuses a number above numDynamic and leaves the
                            // schedule unchanged.
                            if ((currentScenario.numDynamic.Value - ivINumber) < 0)
                            {
                                boValExists = false;
                                currentScenario.actionEvent = eActionEvent.NoEventSelected;
                                TTGInterface_Messages(DateTime.Now.ToString() + " - Velocity Squitter Schedule. Invalid Intruder Number. The Dynamic Intruder Number " + ivINumber.ToString() + " must be previously defined.", false);
                            }
                            break;
                    }

                    if (boValExists)
                    {
                        currentScenario.actionEvent = eActionEvent.NoEventSelected;
                        
                        // Multi uses the active channel group's entry for the lookup; Scenario and
                        // P97 use entry 0.
                        strWhereFilter = scenarioTypeSelected == eScenarioType.Multi ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : mytools.PELRIZAAllChannels[0];

                        ivINumber = Convert.ToInt32(currentScenario.GetINumber(AlvaLor.eIType.Dynamic, (short)ivINumber, (short)ivINumber, strWhereFilter));
                        // Selector 3 is the value the dynamic handlers in this file pass to
                        // GetIntruderRecord.
                        DataRow drSISelected = currentScenario.GetIntruderRecord(3, ivINumber);
                        
                        // Multi and P97 store the active channel group's entry with new rows;
                        // Scenario uses column 38 of the intruder row.
                        strWhereFilter = scenarioTypeSelected == eScenarioType.Multi || scenarioTypeSelected == eScenarioType.P97 ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : drSISelected[38].ToString();

                        if ((drSISelected[1].ToString().CompareTo(mytools.AllIntruderModeScenario[0]) == 0) ||
                            (drSISelected[1].ToString().CompareTo(mytools.AllIntruderModeScenario[1]) == 0) ||
                            (drSISelected[1].ToString().CompareTo(mytools.AllIntruderModeScenario[2]) == 0))
                        {
                            // Columns 3 and 4 give the start and end latitude of the intruder's
                            // span, and column 13 its altitude. Values that do not parse become 0
                            // for latitude and -20 for altitude.
                            double dblInitLat = double.TryParse(drSISelected[3].ToString(), out numVal) ? numVal : 0;
                            double dblFinalLat = double.TryParse(drSISelected[4].ToString(), out numVal) ? numVal : 0;
                            double altitude = double.TryParse(drSISelected[13].ToString(), out numVal) ? numVal : -20;
                            
                            // Any velocity-over-ground or airspeed-and-heading squitter of this
                            // dynamic intruder supplies the mask ID from column 7 of its first
                            // row.
                            DataRow[] dataRowsSquitterVelocity = currentScenario.SelectSquitters("INumber = " + ivINumber.ToString() + " And ( Name LIKE '%VELOCITY OVER GROUND%' OR Name LIKE '%AIRSPEED AND HEADING%')", AlvaLor.eIType.Dynamic);

                            if (dataRowsSquitterVelocity.Length > 0)
                                maskID = short.TryParse(dataRowsSquitterVelocity[0][7].ToString(), out maskID) ? maskID : mytools.VelocityMaskID;
                            else
                                maskID = mytools.VelocityMaskID;
                            

                            // Every interval for this intruder and mask is deleted before the
                            // chain is rebuilt.
                            currentScenario.RemoveMSSchedule("INumber = " + ivINumber.ToString() + " AND MaskID = " + maskID, AlvaLor.eIType.Dynamic);
                            
                            // The interval count is the smaller of the span divided by 0.5,
                            // truncated toward zero, and the requested count. Example: span 10 to
                            // 12 gives 4, a request of 3 gives 3, and a span of 10 to 11.9 gives
                            // 3.8, which truncates to 3.
                            int NIntervals = (int)((dblFinalLat - dblInitLat) / 0.5) > Convert.ToInt32(dataACP[1]) ? Convert.ToInt32(dataACP[1]) : (int)((dblFinalLat - dblInitLat) / 0.5);
                            double initLat = dblInitLat;
                            double incLatInterval = (initLat + 0.5);
                            // Adds NIntervals - 1 fixed-width intervals. Example with NIntervals 3
                            // and resolution r: [10, 10.5] as interval 1, then [10.5+r, 11+r] as
                            // interval 2, leaving the next start at 11+2r.
                            for (ivMaskID = 0; ivMaskID < NIntervals-1; ivMaskID++)
                            {
                                // Intervals are numbered from 1 and all use rate 0.5; the two
                                // latitude arguments are the interval's start and end.
                                AddMSScheduleScenarioTable(ivINumber, maskID, "Dynamic", true, 0.5, initLat, incLatInterval, (short)(ivMaskID + 1), altitude, strWhereFilter);
                                
                                // Update the Initial Value
                                initLat = incLatInterval + mytools.WptResolution;
                                // The next end is always 0.5 above the new start, so consecutive
                                // intervals are separated by one WptResolution step.
                                incLatInterval = (initLat + 0.5);
                            }
                            // The last interval always ends exactly at the final latitude,
                            // whatever its width. Example: span 10 to 14 with a request of 2 gives
                            // [10, 10.5] and then [10.5+r, 14]. If the final latitude is at or
                            // below the start, the loop is skipped and one interval, numbered 1,
                            // runs from start to final.
                            incLatInterval = dblFinalLat;
                            AddMSScheduleScenarioTable(ivINumber, maskID, "Dynamic", true, 0.5, initLat, incLatInterval, (short)(ivMaskID+1), altitude, strWhereFilter);
                        }
                        else
                        {
                            // For a mode not among the first three entries, only a message is
                            // issued; the earlier removal was not reached, so the old rows remain.
                            TTGInterface_Messages(DateTime.Now.ToString() + " - Velocity Squitter Schedule. Invalid Intruder Mode. Review the definition for the Dynamic Intruder Number " + ivINumber.ToString() + " (Intruder Mode).", false);
                        }
                    }
                }
            }
            catch (Exception Exc)
            {
                // Exceptions are shown through ShowErrorIndicator and do not propagate to the
                // caller.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Intruder Velocity Schedule Intervals - " + Exc.Message, "Update Failed", true);
            }
            finally
            {
                // Wait for The Event to Complete
                doScenarioMember.Set();
            }
        }
        /// <summary>
        /// Edits one field of one velocity interval of a dynamic intruder, creating missing
        /// intervals up to the requested number first. Fields: 0 intruder number, 1 action code, 2
        /// interval number, 3 new value.
        /// </summary>
        private void Scenario_DynamicVelUpdateFields(byte[] data)
        {
            // 0 = (Dynamic Intruder Number)
            // 1 = eDSUpdateProperties.eDSInitialLatEvent
            //		eDSUpdateProperties.eDSFinalLatEvent
            //		eDSUpdateProperties.eDSIntervalSendEvent,
            //		eDSUpdateProperties.eDSIntervalUpdRateEvent,
            //		eDSUpdateProperties.eDSMaxIntervalsEffRate
            // 2 = Interval Number
            // 3 = Boolean or Double
            
            string[] dataACP = Encoding.ASCII.GetString(data).Split(',');
            short maskID = 0;
            short ivMaskID = 0;
            // Interval loop counter for both the rebuild and the extension loops; after either
            // loop it numbers the final interval added.
            int ivTmpMaskID = 0;
            // Target interval count, set by the rebuild and reset in the extension block.
            int NIntervals = 0;
            double numVal = 0;
            // boPosExists turns true only when a Multi or P97 counter is raised, which triggers a
            // full rebuild below; boValExists turns false only on a Scenario-mode rejection.
            bool boPosExists = false, boValExists = true;
            String strWhereFilter = "";

            try
            {
                // Intruder and interval numbers both go through Convert.ToInt16, so out-of-range
                // or non-numeric text throws and lands in the catch block.
                Int32 ivINumber = Convert.ToInt16(dataACP[0]);
                short ivNInterval = Convert.ToInt16(dataACP[2]);
                
                if (scenarioTypeSelected == eScenarioType.Scenario || scenarioTypeSelected == eScenarioType.Multi || scenarioTypeSelected == eScenarioType.P97)
                {
                    currentScenario.actionEvent = eActionEvent.Undefined;

                    // Verify the Intruder Number in the Range
                    switch (scenarioTypeSelected)
                    {
                        case eScenarioType.Multi:
                        case eScenarioType.P97:
                            switch (currentScenario.ChannelGrouping)
                            {
                                case ePelrizaTxChannels.Chnl_1030_1:
                                    if ((currentScenario.numDynQ1090RX1.Value - ivINumber) < 0)
                                    {
                                        currentScenario.numDynQ1090RX1.Value += Math.Abs(currentScenario.numDynQ1090RX1.Value - ivINumber);
                                        // A raised counter marks the intruder as new on this
                                        // channel, so its velocity schedule is rebuilt from the
                                        // intruder's span.
                                        boPosExists = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Chnl_1030_2:
                                    if ((currentScenario.numDynQ1090RX2.Value - ivINumber) < 0)
                                    {
                                        currentScenario.numDynQ1090RX2.Value += Math.Abs(currentScenario.numDynQ1090RX2.Value - ivINumber);
                                        boPosExists = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Chnl_1030_3:
                                    if ((currentScenario.numDynQ1090RX3.Value - ivINumber) < 0)
                                    {
                                        currentScenario.numDynQ1090RX3.Value += Math.Abs(currentScenario.numDynQ1090RX3.Value - ivINumber);
                                        boPosExists = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Chnl_1030_4:
                                    if ((currentScenario.numDynQ1090RX4.Value - ivINumber) < 0)
                                    {
                                        currentScenario.numDynQ1090RX4.Value += Math.Abs(currentScenario.numDynQ1090RX4.Value - ivINumber);
                                        boPosExists = true;
                                    }
                                    break;
                            }
                            break;
                        default:
                            // Scenario mode refuses unknown numbers and never rebuilds, so
                            // boPosExists stays false there.
                            if ((currentScenario.numDynamic.Value - ivINumber) < 0)
                            {
                                boValExists = false;
                                currentScenario.actionEvent = eActionEvent.NoEventSelected;
                                TTGInterface_Messages(DateTime.Now.ToString() + " - Velocity Squitter Schedule. Invalid Intruder Number. The Dynamic Intruder Number " + ivINumber.ToString() + " must be previously defined.", false);
                            }
                            break;
                    }
                    
                    if (boValExists)
                    {
                        currentScenario.actionEvent = eActionEvent.NoEventSelected;
                        
                        // Lookup filter: the channel group entry for Multi, entry 0 for Scenario
                        // and P97.
                        strWhereFilter = scenarioTypeSelected == eScenarioType.Multi ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : mytools.PELRIZAAllChannels[0];

                        ivINumber = Convert.ToInt32(currentScenario.GetINumber(AlvaLor.eIType.Dynamic, (short)ivINumber, (short)ivINumber, strWhereFilter));
                        DataRow drSISelected = currentScenario.GetIntruderRecord(3, ivINumber);
                        
                        // Row filter: the channel group entry for Multi and P97, column 38 of the
                        // intruder row for Scenario.
                        strWhereFilter = scenarioTypeSelected == eScenarioType.Multi || scenarioTypeSelected == eScenarioType.P97 ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : drSISelected[38].ToString();

                        if ((drSISelected[1].ToString().CompareTo(mytools.AllIntruderModeScenario[0]) == 0) ||
                            (drSISelected[1].ToString().CompareTo(mytools.AllIntruderModeScenario[1]) == 0) ||
                            (drSISelected[1].ToString().CompareTo(mytools.AllIntruderModeScenario[2]) == 0))
                        {
                            // Same columns and fallbacks as the interval builder: 3 and 4 for the
                            // latitude span, 13 for altitude.
                            double dblInitLat = double.TryParse(drSISelected[3].ToString(), out numVal) ? numVal : 0;
                            double dblFinalLat = double.TryParse(drSISelected[4].ToString(), out numVal) ? numVal : 0;
                            double altitude = double.TryParse(drSISelected[13].ToString(), out numVal) ? numVal : -20;

                            DataRow[] dataRowsSquitterVelocity = currentScenario.SelectSquitters("INumber = " + ivINumber.ToString() + " And ( Name LIKE '%VELOCITY OVER GROUND%' OR Name LIKE '%AIRSPEED AND HEADING%')", AlvaLor.eIType.Dynamic);

                            // Here the parse writes into ivMaskID, and maskID receives either that
                            // value or mytools.VelocityMaskID.
                            if (dataRowsSquitterVelocity.Length > 0)
                                maskID = short.TryParse(dataRowsSquitterVelocity[0][7].ToString(), out ivMaskID) ? ivMaskID : mytools.VelocityMaskID;
                            else
                                maskID = mytools.VelocityMaskID;


                            // It is Everytime Reviewed to Always Contain all the Intruder Info
                            if (boPosExists)
                            {
                                // Only a newly raised intruder has its rows for this mask removed
                                // and rebuilt; existing intruders keep their rows.
                                currentScenario.RemoveMSSchedule("INumber = " + ivINumber.ToString() + " AND MaskID = " + maskID, eIType.Dynamic);

                                // The rebuild caps the count with field 2, the interval number
                                // being edited. Example: span 10 to 13 gives 6 possible intervals,
                                // and a request for interval 4 builds exactly 4, so the requested
                                // row exists afterwards.
                                NIntervals = (int)((dblFinalLat - dblInitLat) / 0.5) > Convert.ToInt32(dataACP[2]) ? Convert.ToInt32(dataACP[2]) : (int)((dblFinalLat - dblInitLat) / 0.5);
                                double initLat = dblInitLat;
                                double incLatInterval = (initLat + 0.5);
                                for (ivTmpMaskID = 0; ivTmpMaskID < NIntervals-1; ivTmpMaskID++)
                                {
                                    AddMSScheduleScenarioTable(ivINumber, maskID, "Dynamic", true, 0.5, initLat, incLatInterval, (short)(ivTmpMaskID + 1), altitude, strWhereFilter);

                                    // Update the Initial Value
                                    initLat = incLatInterval + mytools.WptResolution;
                                    incLatInterval = (initLat + 0.5);
                                }
                                incLatInterval = dblFinalLat;
                                AddMSScheduleScenarioTable(ivINumber, maskID, "Dynamic", true, 0.5, initLat, incLatInterval, (short)(ivTmpMaskID + 1), altitude, strWhereFilter);
                            }

                            // Looks up the requested interval; the block below runs only when it
                            // does not exist yet.
                            DataRow[] dataRowsVSchedule = currentScenario.SelectMSSchedule("INumber = " + ivINumber.ToString() + "AND NInterval = " + ivNInterval.ToString() + " AND MaskID = " + maskID, "", eIType.Dynamic);
                            if (dataRowsVSchedule.Length <= 0)
                            {
                                short NIntervalMax = 0;
                                double dblInitLatTmp = 0, dblCurrLatInterval = 0;

                                // Rows come back with the highest NInterval first, so row 0 is the
                                // current last interval.
                                DataRow[] dataMSSchedule = currentScenario.SelectMSSchedule("INumber = " + ivINumber.ToString() + " AND MaskID = " + maskID, "NInterval DESC", eIType.Dynamic);
                                if (dataMSSchedule.Length > 0)
                                {
                                    // Column 2 is the last interval's number and column 4 its end
                                    // latitude, which becomes the start of the extension; the
                                    // target count is the requested interval number.
                                    NIntervalMax = Convert.ToInt16(dataMSSchedule[0][2].ToString());
                                    dblInitLatTmp = Convert.ToDouble(dataMSSchedule[0][4].ToString());
                                    NIntervals = ivNInterval;
                                }
                                else
                                {
                                    // With no rows yet, the chain starts at the span's start and
                                    // the count is the smaller of the span divided by 0.5
                                    // (truncated) and the requested number.
                                    NIntervals = (int)((dblFinalLat - dblInitLat) / 0.5) > ivNInterval ? ivNInterval : (int)((dblFinalLat - dblInitLat) / 0.5);
                                    dblInitLatTmp = dblInitLat;
                                }

                                // It Determines if there is a New Interval Selection
                                if (dblInitLatTmp >= dblFinalLat)
                                {
                                    // When the last interval already reaches the final latitude,
                                    // it is shortened to 0.5 above its own start if that still
                                    // lies below the final latitude. Example: last row [11, 12]
                                    // with final 12 gives 11.5, so that row now ends at 11.5.
                                    dblInitLatTmp = Convert.ToDouble(dataMSSchedule[0][3].ToString()) + 0.5;
                                    if (dblInitLatTmp < dblFinalLat)
                                    {
                                        // Update the Max Interval
                                        dataMSSchedule[0].BeginEdit();
                                        // Column 4 of the last existing row takes the shortened
                                        // end.
                                        dataMSSchedule[0][4] = dblInitLatTmp;
                                        dataMSSchedule[0].EndEdit();

                                        // The new chain starts one resolution step after the
                                        // shortened end.
                                        dblInitLatTmp += mytools.WptResolution;
                                    }
                                }

                                // Room must remain below the final latitude; otherwise no interval
                                // is created and a message is issued instead.
                                if (dblInitLatTmp < dblFinalLat)
                                {
                                    dblCurrLatInterval = dblInitLatTmp + 0.5;

                                    // Continues numbering after the current maximum. Example: last
                                    // interval 2 ends at 11, final 12, requested 4, resolution r:
                                    // it adds [11, 11.5] as interval 3, exits with the counter at
                                    // 3, and the call below adds [11.5+r, 12] as interval 4.
                                    for (ivTmpMaskID = NIntervalMax; ivTmpMaskID < NIntervals - 1; ivTmpMaskID++)
                                    {
                                        AddMSScheduleScenarioTable(ivINumber, maskID, "Dynamic", true, 0.5, dblInitLatTmp, dblCurrLatInterval, (short)(ivTmpMaskID + 1), altitude, strWhereFilter);

                                        // Update the Initial Value
                                        dblInitLatTmp = dblCurrLatInterval + mytools.WptResolution;
                                        dblCurrLatInterval = dblInitLatTmp + 0.5;
                                    }
                                    dblCurrLatInterval = dblFinalLat;
                                    // As in the builder, the closing interval ends exactly at the
                                    // final latitude.
                                    AddMSScheduleScenarioTable(ivINumber, maskID, "Dynamic", true, 0.5, dblInitLatTmp, dblCurrLatInterval, (short)(ivTmpMaskID + 1), altitude, strWhereFilter);

                                    // Repeats the lookup so the switch below can edit the interval
                                    // just created.
                                    dataRowsVSchedule = currentScenario.SelectMSSchedule("INumber = " + ivINumber.ToString() + "AND NInterval = " + ivNInterval.ToString() + " AND MaskID = " + maskID, "", eIType.Dynamic);
                                }
                                else
                                {
                                    // The message quotes the row filter and the raw intruder
                                    // number text from field 0.
                                    TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Interval Defintion (out of range). Review the Velocity Mode S Squitter Intervals Definition for the Dynamic Target (" + strWhereFilter + " Target #" + dataACP[0] + ").", false);
                                }
                            }

                            // Only the first matching row is edited; when the interval still does
                            // not exist, the action is dropped.
                            if (dataRowsVSchedule.Length > 0)
                            {
                                // Column map: 3 interval start, 4 interval end, 5 send flag, 6 and
                                // 7 the two rate values; unknown action codes change nothing.
                                switch (Convert.ToByte(dataACP[1]))
                                {
                                    case (byte)eDSUpdateProperties.eDSInitialLatEvent:
                                        dataRowsVSchedule[0].BeginEdit();
                                        dataRowsVSchedule[0][3] = Convert.ToDouble(dataACP[3]);
                                        dataRowsVSchedule[0].EndEdit();
                                        break;
                                    case (byte)eDSUpdateProperties.eDSIntervalEndEvent:
                                        dataRowsVSchedule[0].BeginEdit();
                                        dataRowsVSchedule[0][4] = Convert.ToDouble(dataACP[3]);
                                        dataRowsVSchedule[0].EndEdit();
                                        break;
                                    case (byte)eDSUpdateProperties.eDSIntervalSendEvent:
                                        dataRowsVSchedule[0].BeginEdit();
                                        // Convert.ToBoolean accepts "True" or "False" in any
                                        // letter case and throws on other text.
                                        dataRowsVSchedule[0][5] = Convert.ToBoolean(dataACP[3]);
                                        dataRowsVSchedule[0].EndEdit();
                                        break;
                                    case (byte)eDSUpdateProperties.eDSIntervalUpdRateEvent:
                                        // Column 7 is written only in Multi and P97; Scenario mode
                                        // ignores this action.
                                        if (scenarioTypeSelected == eScenarioType.Multi || scenarioTypeSelected == eScenarioType.P97)
                                        {
                                            dataRowsVSchedule[0].BeginEdit();
                                            dataRowsVSchedule[0][7] = Convert.ToDouble(dataACP[3]);
                                            dataRowsVSchedule[0].EndEdit();
                                        }
                                        break;
                                    case (byte)eDSUpdateProperties.eDSMaxIntervalsEffRate:
                                        // Column 6 is likewise written only in Multi and P97.
                                        if (scenarioTypeSelected == eScenarioType.Multi || scenarioTypeSelected == eScenarioType.P97)
                                        {
                                            dataRowsVSchedule[0].BeginEdit();
                                            dataRowsVSchedule[0][6] = Convert.ToDouble(dataACP[3]);
                                            dataRowsVSchedule[0].EndEdit();
                                        }
                                        break;
                                }
                            }

                        }
                        else
                        {
                            // For a mode not among the first three entries, only a message is
                            // issued and no rows change.
                            TTGInterface_Messages(DateTime.Now.ToString() + " - Velocity Squitter Schedule. Invalid Intruder Mode. Review the definition for the Dynamic Intruder Number " + ivINumber.ToString() + " (Intruder Mode).", false);
                        }
                    }
                }
            }
            catch (Exception Exc)
            {
                // Exceptions are reported through ShowErrorIndicator instead of propagating to the
                // caller.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Velocity Schedule Interval Update Fields - " + Exc.Message, "Update Failed", true);
            }
            finally
            {
                // Wait for The Event to Complete
                doScenarioMember.Set();
            }
        }
        /// <summary>
        /// Applies one field update to interval 1 of the velocity squitter schedule of a static
        /// intruder. It follows the even-position handler above, except that the mask comes from
        /// velocity squitters, the rate argument is always 1 and a third action edits column 6.
        /// Fields: 0 intruder number, 1 action code, 2 new value.
        /// </summary>
        private void Scenario_StaticVelUpdateFields(byte[] data)
        {
            // 0 = (Static Intruder Number)
            // 1 = eSIUpdateProperties.eSIIntervalFieldEvent (Action Event)
            //		2 =	Send Intervals
            //		3 =	Rep Rate 
            // 2 = Boolean or Double
            
            string[] dataACP = Encoding.ASCII.GetString(data).Split(',');
            // Static intruders have only interval 1, so all lookups and inserts use it.
            short ivNInterval = Convert.ToInt16(1);

            short maskID = 0;
            double numVal = 0;
            // boPosExists turns true only when a Multi or P97 counter is raised; boValExists turns
            // false only on a Scenario-mode rejection.
            bool boPosExists = false, boValExists = true;
            String strWhereFilter = "";

            try
            {
                Int32 ivINumber = Convert.ToInt16(dataACP[0]);
                
                
                if (scenarioTypeSelected == eScenarioType.Scenario || scenarioTypeSelected == eScenarioType.Multi || scenarioTypeSelected == eScenarioType.P97)
                {
                    currentScenario.actionEvent = eActionEvent.Undefined;

                    // Verify the Intruder Number in the Range
                    switch (scenarioTypeSelected)
                    {
                        case eScenarioType.Multi:
                        case eScenarioType.P97:
                            switch (currentScenario.ChannelGrouping)
                            {
                                case ePelrizaTxChannels.Chnl_1030_1:
                                    if ((currentScenario.numStatQ1090RX1.Value - ivINumber) < 0)
                                    {
                                        currentScenario.numStatQ1090RX1.Value += Math.Abs(currentScenario.numStatQ1090RX1.Value - ivINumber);
                                        // A raised counter marks the intruder as new on this
                                        // channel, so its row for this mask is recreated below.
                                        boPosExists = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Chnl_1030_2:
                                    if ((currentScenario.numStatQ1090RX2.Value - ivINumber) < 0)
                                    {
                                        currentScenario.numStatQ1090RX2.Value += Math.Abs(currentScenario.numStatQ1090RX2.Value - ivINumber);
                                        boPosExists = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Chnl_1030_3:
                                    if ((currentScenario.numStatQ1090RX3.Value - ivINumber) < 0)
                                    {
                                        currentScenario.numStatQ1090RX3.Value += Math.Abs(currentScenario.numStatQ1090RX3.Value - ivINumber);
                                        boPosExists = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Chnl_1030_4:
                                    if ((currentScenario.numStatQ1090RX4.Value - ivINumber) < 0)
                                    {
                                        currentScenario.numStatQ1090RX4.Value += Math.Abs(currentScenario.numStatQ1090RX4.Value - ivINumber);
                                        boPosExists = true;
                                    }
                                    break;
                            }
                            break;
                        default:
                            // Scenario mode refuses a number above numStatic with a message and
                            // makes no change.
                            if ((currentScenario.numStatic.Value - ivINumber) < 0)
                            {
                                boValExists = false;
                                currentScenario.actionEvent = eActionEvent.NoEventSelected;
                                TTGInterface_Messages(DateTime.Now.ToString() + " - Velocity Squitter Schedule. Invalid Intruder Number. The Static Intruder Number " + ivINumber.ToString() + " must be previously defined.", false);
                            }
                            break;
                    }
                    
                    if (boValExists)
                    {
                        currentScenario.actionEvent = eActionEvent.NoEventSelected;

                        strWhereFilter = scenarioTypeSelected == eScenarioType.Multi ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : mytools.PELRIZAAllChannels[0];

                        // Same resolution as the position handler: GetINumber with the lookup
                        // filter, then GetIntruderRecord with selector 2.
                        ivINumber = Convert.ToInt32(currentScenario.GetINumber(AlvaLor.eIType.Static, (short)ivINumber, (short)ivINumber, strWhereFilter));
                        DataRow drSISelected = currentScenario.GetIntruderRecord(2, ivINumber);
                        
                        // Multi and P97 store the channel group entry with new rows; Scenario uses
                        // column 36 of the intruder row.
                        strWhereFilter = scenarioTypeSelected == eScenarioType.Multi || scenarioTypeSelected == eScenarioType.P97 ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : drSISelected[36].ToString();

                        if ((drSISelected[1].ToString().CompareTo(mytools.AllIntruderModeScenario[0]) == 0) ||
                            (drSISelected[1].ToString().CompareTo(mytools.AllIntruderModeScenario[1]) == 0) ||
                            (drSISelected[1].ToString().CompareTo(mytools.AllIntruderModeScenario[2]) == 0))
                        {
                            // Coordinates come from columns 48 and 49 and altitude from column 11,
                            // with fallbacks of 0, 0 and -20.
                            double dblInitLat = double.TryParse(drSISelected[48].ToString(), out numVal) ? numVal : 0;
                            double dblInitLon = double.TryParse(drSISelected[49].ToString(), out numVal) ? numVal : 0;
                            double altitude = double.TryParse(drSISelected[11].ToString(), out numVal) ? numVal : -20;

                            // Any velocity-over-ground or airspeed-and-heading squitter of this
                            // static intruder supplies the mask ID from column 7 of its first row.
                            DataRow[] dataRowsSquitterVelocity = currentScenario.SelectSquitters(
                                    "INumber = " + ivINumber.ToString() + " And ( Name LIKE '%VELOCITY OVER GROUND%' OR Name LIKE '%AIRSPEED AND HEADING%')", AlvaLor.eIType.Static);

                            
                            if (dataRowsSquitterVelocity.Length > 0)
                                maskID = short.TryParse(dataRowsSquitterVelocity[0][7].ToString(), out maskID) ? maskID : mytools.VelocityMaskID;
                            else
                                maskID = mytools.VelocityMaskID;

                            // Only a newly raised intruder has every row for this mask removed and
                            // interval 1 recreated.
                            if (boPosExists)
                            {
                                currentScenario.RemoveMSSchedule("INumber = " + ivINumber.ToString() + " AND MaskID = " + maskID, eIType.Static);
                                // The rate argument is 1 in every mode, unlike the 1 or 0.5 used
                                // for even-position rows.
                                AddMSScheduleScenarioTable(ivINumber, maskID,
                                                            "Static",
                                                            true,
                                                            1,
                                                            dblInitLat, dblInitLon, ivNInterval, altitude, strWhereFilter);
                            }

                            // When interval 1 is missing it is added and looked up again, so the
                            // switch below normally has a row to edit.
                            DataRow[] dataRowsSISchedule = currentScenario.SelectMSSchedule("INumber = " + ivINumber.ToString() + "AND NInterval = " + ivNInterval.ToString() + " AND MaskID = " + maskID, "", eIType.Static);
                            if (dataRowsSISchedule.Length <= 0)
                            {
                                AddMSScheduleScenarioTable(ivINumber,
                                                            maskID,
                                                            "Static",
                                                            true,
                                                            1,
                                                            dblInitLat, dblInitLon, ivNInterval, altitude, strWhereFilter);

                                dataRowsSISchedule = currentScenario.SelectMSSchedule("INumber = " + ivINumber.ToString() + "AND NInterval = " + ivNInterval.ToString() + " AND MaskID = " + maskID, "", eIType.Static);
                            }

                            if (dataRowsSISchedule.Length > 0)
                            {
                                // Column 5 takes the send flag, and columns 7 and 6 take the two
                                // rate values, which are written only in Multi and P97; other
                                // action codes change nothing.
                                switch (Convert.ToByte(dataACP[1]))
                                {
                                    case (byte)eSIUpdateProperties.eSIIntervalSendEvent:
                                        dataRowsSISchedule[0].BeginEdit();
                                        dataRowsSISchedule[0][5] = Convert.ToBoolean(dataACP[2]);
                                        dataRowsSISchedule[0].EndEdit();
                                        break;
                                    case (byte)eSIUpdateProperties.eSIIntervalUpdRateEvent:
                                        if (scenarioTypeSelected == eScenarioType.Multi || scenarioTypeSelected == eScenarioType.P97)
                                        {
                                            dataRowsSISchedule[0].BeginEdit();
                                            dataRowsSISchedule[0][7] = Convert.ToDouble(dataACP[2]);
                                            dataRowsSISchedule[0].EndEdit();
                                        }
                                        break;
                                    // Column 6 accepts the value only in Multi and P97; Scenario
                                    // mode ignores this action.
                                    case (byte)eSIUpdateProperties.eSIMaxIntervalsEffRate:
                                        if (scenarioTypeSelected == eScenarioType.Multi || scenarioTypeSelected == eScenarioType.P97)
                                        {
                                            dataRowsSISchedule[0].BeginEdit();
                                            dataRowsSISchedule[0][6] = Convert.ToDouble(dataACP[2]);
                                            dataRowsSISchedule[0].EndEdit();
                                        }
                                        break;
                                }
                            }

                        }
                        else
                        {
                            // For a mode not among the first three entries, only a message is
                            // issued and the schedule stays untouched.
                            TTGInterface_Messages(DateTime.Now.ToString() + " - Velocity Squitter Schedule. Invalid Intruder Mode. Review the definition for the Static Intruder Number " + ivINumber.ToString() + " (Intruder Mode).", false);
                        }
                    }
                }
            }
            catch (Exception Exc)
            {
                // Exceptions are reported through ShowErrorIndicator and do not reach the caller.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Static Position Even Schedule Interval Update Fields - " + Exc.Message, "Update Failed", true);
            }
            finally
            {
                // Wait for The Event to Complete
                doScenarioMember.Set();
            }
        }
}
}
