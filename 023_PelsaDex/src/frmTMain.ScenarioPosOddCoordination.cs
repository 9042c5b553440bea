/*
 * Four handlers turn comma-separated ASCII payloads into edits of the current scenario's interval
 * tables for one target. They cover the odd-position Mode S squitter schedule of a dynamic
 * intruder and the coordination intervals of static and dynamic intruders. Each handler first
 * makes sure the scenario's intruder count covers the requested target number, raising the
 * relevant count or refusing the request according to scenarioTypeSelected, then resolves the
 * target's record and its start and end bounds. The first handler rebuilds the odd-position
 * schedule on every accepted request. The other three rebuild only after a count was raised, then
 * append missing intervals up to the requested N and overwrite one column of that row. All four
 * share currentScenario, mytools and scenarioTypeSelected, report problems through
 * TTGInterface_Messages or ShowErrorIndicator, and signal doScenarioMember in their finally
 * blocks.
 */
using System;

using System.Timers;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Data;
using System.Media;
using System.Text;

using TPGEUtilities;
using AlvaLor;
using TPGEMessage;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using UATencoding;
using System.ServiceModel;
using System.Data.SqlClient;
using System.ServiceModel.Description;

namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the odd-position squitter schedule of one dynamic intruder from scratch. After
        /// the target count check, it deletes the intruder's rows for the resolved mask and lays
        /// down 0.5-wide intervals from the record's column 3 value to its column 4 value, capped
        /// at the count requested in field 1. Only the three scenario types tested below do any
        /// work; for any other type the method just signals doScenarioMember. Too few fields, or
        /// unparsable field 0 or field 1, raise exceptions that end in ShowErrorIndicator.
        /// </summary>
        private void Scenario_DynamicPOSOddNIntervals(byte[] data)
        {
            // The payload is comma-separated ASCII. Field 0 is the target number and field 1 is
            // the requested interval count.
            string[] stringsTempData = System.Text.Encoding.ASCII.GetString(data).Split(',');
            // Cleared only when the target number is refused; it gates all table work below.
            bool boolState = true;
            // Holds the channel key first, for GetINumber. Afterwards, outside PELRIZA and the
            // random-sequence type, it holds the record's column 36 value, which is passed to
            // every new schedule row.
            string stringRuleGroup = "";
            try
            {
                // Convert.ToInt16 limits the target number to -32768..32767; text such as "40000"
                // or "abc" throws and is reported by the catch block.
                int intNumber = System.Convert.ToInt16(stringsTempData[0]);
                // eScenarioTargetMessage, eStaticdynamicWithRandomSequence and PELRIZA are the
                // only types handled. The inner test below splits them into the channel path (the
                // last two) and the numDynamic path.
                if (PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.eScenarioTargetMessage || PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.eStaticdynamicWithRandomSequence || PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.PELRIZA)
                {
                    // actionEvent stays ProgramEvent while intruder counts may be changed here. It
                    // is set back to NoEvent on the reject path, and on the accept path before any
                    // table work.
                    PelsaDex.frmTMain.currentScenario.actionEvent = eActionEvent.ProgramEvent;
                    short MaskIdValue = 0;
                    short NIntervalValue = 0;
                    double dblVdHcValue = 0;
                    double tempMaximumValue;
                    double dblPowerValue;

                    //assign scenario total intruders
                    if (PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.eStaticdynamicWithRandomSequence || PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.PELRIZA)
                    {
                        // Only the count for the selected channel group is raised. A
                        // ChannelGrouping outside TX001..TX004 leaves every count unchanged and
                        // still proceeds.
                        switch (PelsaDex.frmTMain.currentScenario.ChannelGrouping)
                        {
                            case TPGEUtilities.ePelrizaTxChannels.TX001:
                                // A negative difference means the target lies beyond the channel's
                                // defined count, and adding its absolute value makes the count
                                // equal the target. For example, a count of 3 and a target of 5
                                // give 3 - 5 = -2, so the count becomes 5. In this method the
                                // raise sets no flag, since the schedule is rebuilt anyway.
                                if (PelsaDex.frmTMain.currentScenario.numDynQ1090RX1.Value - intNumber < 0)
                                {
                                    PelsaDex.frmTMain.currentScenario.numDynQ1090RX1.Value += Math.Abs(PelsaDex.frmTMain.currentScenario.numDynQ1090RX1.Value - intNumber);
                                }
                                break;
                            case TPGEUtilities.ePelrizaTxChannels.TX002:
                                if (PelsaDex.frmTMain.currentScenario.numDynQ1090RX2.Value - intNumber < 0)
                                {
                                    PelsaDex.frmTMain.currentScenario.numDynQ1090RX2.Value += Math.Abs(PelsaDex.frmTMain.currentScenario.numDynQ1090RX2.Value - intNumber);
                                }
                                break;
                            case TPGEUtilities.ePelrizaTxChannels.TX003:
                                if (PelsaDex.frmTMain.currentScenario.numDynQ1090RX3.Value - intNumber < 0)
                                {
                                    PelsaDex.frmTMain.currentScenario.numDynQ1090RX3.Value += Math.Abs(PelsaDex.frmTMain.currentScenario.numDynQ1090RX3.Value - intNumber);
                                }
                                break;
                            case TPGEUtilities.ePelrizaTxChannels.TX004:
                                if (PelsaDex.frmTMain.currentScenario.numDynQ1090RX4.Value - intNumber < 0)
                                {
                                    PelsaDex.frmTMain.currentScenario.numDynQ1090RX4.Value += Math.Abs(PelsaDex.frmTMain.currentScenario.numDynQ1090RX4.Value - intNumber);
                                }
                                break;
                            default: break;
                        }
                    }
                    else
                    {
                        // Outside the channel types nothing is raised. A target above numDynamic
                        // is refused with a message, and the finally block still signals
                        // doScenarioMember.
                        if (PelsaDex.frmTMain.currentScenario.numDynamic.Value - intNumber < 0)
                        {
                            boolState = false;
                            PelsaDex.frmTMain.currentScenario.actionEvent = eActionEvent.NoEvent;
                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - Odd Position Squitter Schedule. Invalid Intruder Number. The Dynamic Intruder Number " + intNumber.ToString() + " must be previously defined.", false);
                        }
                    }

                    if (boolState == true)
                    {
                        PelsaDex.frmTMain.currentScenario.actionEvent = eActionEvent.NoEvent;
                        // For the channel types, the channel key comes from PELRIZAAllChannels
                        // indexed by the ChannelGrouping value cast to byte; otherwise it is fixed
                        // at index 0. GetINumber receives the target number as both short
                        // arguments plus that key, and its result replaces intNumber for every
                        // later lookup and filter.
                        stringRuleGroup = PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.eStaticdynamicWithRandomSequence || PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.PELRIZA ? PelsaDex.frmTMain.mytools.PELRIZAAllChannels[(byte)PelsaDex.frmTMain.currentScenario.ChannelGrouping] : PelsaDex.frmTMain.mytools.PELRIZAAllChannels[0];
                        intNumber = PelsaDex.frmTMain.currentScenario.GetINumber(eIType.eDynamic, (short)intNumber, (short)intNumber, stringRuleGroup);
                        // Argument 3 selects the dynamic intruder record here; the static handler
                        // passes 2. Column 1 holds the mode tested next, columns 3 and 4 the
                        // schedule bounds and column 13 the power.
                        System.Data.DataRow rowIntrudersList = PelsaDex.frmTMain.currentScenario.GetIntruderRecord(3, intNumber);
                        // Recomputed after the record is fetched. Outside the channel types, new
                        // rows then carry the record's own column 36 value instead of the index-0
                        // key used for the lookup.
                        stringRuleGroup = PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.eStaticdynamicWithRandomSequence || PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.PELRIZA ? PelsaDex.frmTMain.mytools.PELRIZAAllChannels[(byte)PelsaDex.frmTMain.currentScenario.ChannelGrouping] : rowIntrudersList[36].ToString();
                        // Column 1 must equal one of the first three AllIntruderModeScenario
                        // entries under the culture-sensitive String.CompareTo. Any other mode
                        // only produces the Invalid Intruder Mode message and leaves the schedule
                        // untouched.
                        if (rowIntrudersList[1].ToString().CompareTo(PelsaDex.frmTMain.mytools.AllIntruderModeScenario[0]) == 0 || rowIntrudersList[1].ToString().CompareTo(PelsaDex.frmTMain.mytools.AllIntruderModeScenario[1]) == 0 || rowIntrudersList[1].ToString().CompareTo(PelsaDex.frmTMain.mytools.AllIntruderModeScenario[2]) == 0)
                        {
                            // Unparsable bound texts fall back to 0, so a record with neither
                            // bound set gives a zero span and, below, a single interval N1 from 0
                            // to 0.
                            dblVdHcValue = (double.TryParse(rowIntrudersList[3].ToString(), out tempMaximumValue) ? tempMaximumValue : 0);
                            double dblHdHcValue = (double.TryParse(rowIntrudersList[4].ToString(), out tempMaximumValue) ? tempMaximumValue : 0);
                            // Power defaults to -20 when column 13 is empty or not a number; every
                            // row built below carries this one value.
                            dblPowerValue = (double.TryParse(rowIntrudersList[13].ToString(), out tempMaximumValue) ? tempMaximumValue : -20);
                            // Looks for an existing dynamic squitter of this intruder whose name
                            // contains ODD together with AIRBORNE POSITION or SURFACE POSITION.
                            // Column 7 of the first match supplies the mask id for the schedule
                            // rows.
                            System.Data.DataRow[] MRows = PelsaDex.frmTMain.currentScenario.SelectSquitters("INumber = " + intNumber.ToString() + " And ( Name LIKE '%AIRBORNE POSITION%' OR Name LIKE '%SURFACE POSITION%') And Name LIKE '%ODD%'", eIType.eDynamic);
                            // NIntervalValue serves only as the TryParse output here. A column 7
                            // that is not a short, or no match at all, falls back to
                            // PositionOddMaskID.
                            if (MRows.Length > 0)
                                MaskIdValue = Int16.TryParse(MRows[0][7].ToString(), out NIntervalValue) ? NIntervalValue : PelsaDex.frmTMain.mytools.PositionOddMaskID;
                            else
                                MaskIdValue = PelsaDex.frmTMain.mytools.PositionOddMaskID;
                            // Deleting this intruder's rows for the mask before adding keeps the
                            // rebuilt N numbers 1..n from sitting beside rows left by an earlier
                            // build.
                            PelsaDex.frmTMain.currentScenario.RemoveMSSchedule("INumber = " + intNumber.ToString() + " AND MaskID = " + MaskIdValue, eIType.eDynamic);
                            // The interval count is the smaller of field 1 and the span in 0.5
                            // steps, truncated toward zero. For example, bounds 10 and 12 with
                            // field 1 = 10 give (int)(2 / 0.5) = 4, so 4 intervals; with field 1 =
                            // 3 the result is 3.
                            int intSquittersInterval = (int)((dblHdHcValue - dblVdHcValue) / 0.5) > System.Convert.ToInt32(stringsTempData[1]) ? System.Convert.ToInt32(stringsTempData[1]) : (int)((dblHdHcValue - dblVdHcValue) / 0.5);
                            double dblStartValue = dblVdHcValue;
                            double dblStopValue = dblStartValue + 0.5;

                            int intSquitIntervals = 0;
                            // The loop writes count - 1 full 0.5-wide rows, placing each next
                            // start WptResolution after the previous stop. Tracing bounds 10 to
                            // 12, count 4 and resolution r gives N1 = 10..10.5, N2 = 10.5+r..11+r
                            // and N3 = 11+2r..11.5+2r, leaving a start of 11.5+3r for the last
                            // row.
                            for (intSquitIntervals = 0; intSquitIntervals < intSquittersInterval - 1; intSquitIntervals++)
                            {
                                AddMSScheduleScenarioTable(intNumber, MaskIdValue, "Dynamic", true, 0.5, dblStartValue, dblStopValue, (short)(intSquitIntervals + 1), dblPowerValue, stringRuleGroup);
                                dblStartValue = dblStopValue + PelsaDex.frmTMain.mytools.WptResolution;
                                dblStopValue = dblStartValue + 0.5;
                            }

                            // The last row ends exactly at the upper bound and takes whatever the
                            // 0.5 steps and resolution gaps left over; in the trace above, N4 =
                            // 11.5+3r..12. A count of 0 or less skips the loop and yields this
                            // single row as N1.
                            dblStopValue = dblHdHcValue;
                            AddMSScheduleScenarioTable(intNumber, MaskIdValue, "Dynamic", true, 0.5, dblStartValue, dblStopValue, (short)(intSquitIntervals + 1), dblPowerValue, stringRuleGroup);
                        }
                        else
                        {
                            // Reported only; on this path no schedule rows are removed or added.
                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - Odd Position Squitter Schedule. Invalid Intruder Mode. Review the definition for the Dynamic Intruder Number " + intNumber.ToString() + " (Intruder Mode).", false);
                        }

                    }
                }

            }
            catch (System.Exception Ex)
            {
                // Exceptions from parsing any payload field, or from the scenario table calls, end
                // here and are shown against txtMenuName with the Update Failed caption.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Intruder Odd Position Schedule Intervals - " + Ex.Message, "Update Failed", true);
            }
            finally
            {
                // Runs on every exit, including a refused target, an unhandled scenario type and
                // exceptions, so doScenarioMember is signalled once per call.
                PelsaDex.frmTMain.doScenarioMember.Set();
            }

        }

        /// <summary>
        /// Edits one field of one odd-position squitter interval of a dynamic intruder. The payload
        /// fields are the target number (0), a selector for the column to change (1), the interval
        /// number N (2) and the new value (3). The schedule is rebuilt only when a channel count
        /// had to be raised. If interval N is still missing afterwards, intervals are appended
        /// after the last existing one up to N, and the selected column of interval N is then
        /// overwritten.
        /// </summary>
        private void Scenario_DynamicPOSOddUpdateFields(byte[] data)
        {
            string[] stringsTempData = System.Text.Encoding.ASCII.GetString(data).Split(',');
            // Used twice: first as the rebuild count, then as the upper bound of the append loop.
            int iIntervalsCount = 0;
            short iNIntervalCount = 0;
            short MaskIdValue = 0;
            int iIntervalCount = 0;
            double dblVdHcValue = 0;
            // Set only when a channel count was raised for this target; it is the sole trigger for
            // the full schedule rebuild.
            bool boolNewNInt = false;
            bool bState = true;
            string stringRuleGroup = "";
            try
            {
                // Field 2 is parsed before field 0, so a payload with fewer than three fields
                // fails here with IndexOutOfRangeException and reaches the catch block.
                short NIntervalID = System.Convert.ToInt16(stringsTempData[2]);
                int intNumber = System.Convert.ToInt16(stringsTempData[0]);
                if (PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.eScenarioTargetMessage || PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.eStaticdynamicWithRandomSequence || PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.PELRIZA)
                {
                    PelsaDex.frmTMain.currentScenario.actionEvent = eActionEvent.ProgramEvent;
                    // define NI auto-increment instruction
                    if (PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.eStaticdynamicWithRandomSequence || PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.PELRIZA)
                    {
                        // Counts are checked only for the selected group; an unknown grouping
                        // neither raises a count nor sets the rebuild flag.
                        switch (PelsaDex.frmTMain.currentScenario.ChannelGrouping)
                        {
                            case TPGEUtilities.ePelrizaTxChannels.TX001:
                                // Follows the same raise-to-target rule as the first handler, so a
                                // count of 2 and a target of 4 become 4. Unlike there, the raise
                                // marks the target as new, so its schedule is rebuilt from the
                                // bounds below.
                                if (PelsaDex.frmTMain.currentScenario.numDynQ1090RX1.Value - intNumber < 0)
                                {
                                    PelsaDex.frmTMain.currentScenario.numDynQ1090RX1.Value += Math.Abs(PelsaDex.frmTMain.currentScenario.numDynQ1090RX1.Value - intNumber);
                                    boolNewNInt = true;
                                }
                                break;
                            case TPGEUtilities.ePelrizaTxChannels.TX002:
                                if (PelsaDex.frmTMain.currentScenario.numDynQ1090RX2.Value - intNumber < 0)
                                {
                                    PelsaDex.frmTMain.currentScenario.numDynQ1090RX2.Value += Math.Abs(PelsaDex.frmTMain.currentScenario.numDynQ1090RX2.Value - intNumber);
                                    boolNewNInt = true;
                                }
                                break;
                            case TPGEUtilities.ePelrizaTxChannels.TX003:
                                if (PelsaDex.frmTMain.currentScenario.numDynQ1090RX3.Value - intNumber < 0)
                                {
                                    PelsaDex.frmTMain.currentScenario.numDynQ1090RX3.Value += Math.Abs(PelsaDex.frmTMain.currentScenario.numDynQ1090RX3.Value - intNumber);
                                    boolNewNInt = true;
                                }
                                break;
                            case TPGEUtilities.ePelrizaTxChannels.TX004:
                                if (PelsaDex.frmTMain.currentScenario.numDynQ1090RX4.Value - intNumber < 0)
                                {
                                    PelsaDex.frmTMain.currentScenario.numDynQ1090RX4.Value += Math.Abs(PelsaDex.frmTMain.currentScenario.numDynQ1090RX4.Value - intNumber);
                                    boolNewNInt = true;
                                }
                                break;
                            default: break;
                        }
                    }
                    else
                    {
                        // The eScenarioTargetMessage type never raises a count, so it never
                        // rebuilds; an undefined target is refused here.
                        if (PelsaDex.frmTMain.currentScenario.numDynamic.Value - intNumber < 0)
                        {
                            bState = false;
                            PelsaDex.frmTMain.currentScenario.actionEvent = eActionEvent.NoEvent;
                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - Odd Position Squitter Schedule. Invalid Intruder Number. The Dynamic Intruder Number " + intNumber.ToString() + " must be previously defined.", false);
                        }
                    }

                    if (bState == true)
                    {
                        PelsaDex.frmTMain.currentScenario.actionEvent = eActionEvent.NoEvent;
                        stringRuleGroup = PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.eStaticdynamicWithRandomSequence || PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.PELRIZA ? PelsaDex.frmTMain.mytools.PELRIZAAllChannels[(byte)PelsaDex.frmTMain.currentScenario.ChannelGrouping] : PelsaDex.frmTMain.mytools.PELRIZAAllChannels[0];
                        intNumber = PelsaDex.frmTMain.currentScenario.GetINumber(eIType.eDynamic, (short)intNumber, (short)intNumber, stringRuleGroup);
                        System.Data.DataRow rowIntruderRecord = PelsaDex.frmTMain.currentScenario.GetIntruderRecord(3, intNumber);
                        // Outside the channel types, rows added below use the record's column 36
                        // value rather than the index-0 key used for the lookup.
                        stringRuleGroup = PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.eStaticdynamicWithRandomSequence || PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.PELRIZA ? PelsaDex.frmTMain.mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : rowIntruderRecord[36].ToString();
                        if (rowIntruderRecord[1].ToString().CompareTo(PelsaDex.frmTMain.mytools.AllIntruderModeScenario[0]) == 0 || rowIntruderRecord[1].ToString().CompareTo(PelsaDex.frmTMain.mytools.AllIntruderModeScenario[1]) == 0 || rowIntruderRecord[1].ToString().CompareTo(PelsaDex.frmTMain.mytools.AllIntruderModeScenario[2]) == 0)
                        {
                            double dblHdHcValue = 0;
                            double tempMaximumValue;
                            // Unparsable bounds become 0 and unparsable power becomes -20, as in
                            // the rebuild handler.
                            dblVdHcValue = (double.TryParse(rowIntruderRecord[3].ToString(), out tempMaximumValue) ? tempMaximumValue : 0);
                            dblHdHcValue = (double.TryParse(rowIntruderRecord[4].ToString(), out tempMaximumValue) ? tempMaximumValue : 0);
                            double dblPowerValue = (double.TryParse(rowIntruderRecord[13].ToString(), out tempMaximumValue) ? tempMaximumValue : -20);

                            System.Data.DataRow[] MRows = PelsaDex.frmTMain.currentScenario.SelectSquitters("INumber = " + intNumber.ToString() + " And ( Name LIKE '%AIRBORNE POSITION%' OR Name LIKE '%SURFACE POSITION%') And Name LIKE '%ODD%'", eIType.eDynamic);
                            // iNIntervalCount is only the TryParse output for the mask id here and
                            // is not read again.
                            if (MRows.Length > 0)
                                MaskIdValue = Int16.TryParse(MRows[0][7].ToString(), out iNIntervalCount) ? iNIntervalCount : PelsaDex.frmTMain.mytools.PositionOddMaskID;
                            else
                                MaskIdValue = PelsaDex.frmTMain.mytools.PositionOddMaskID;

                            // The rebuild happens only after a count raise, and its cap comes from
                            // field 2, the requested interval number. For example, a raise with
                            // bounds 10 to 12 and N = 3 lays down 3 rows ending at 12.
                            if (boolNewNInt == true)
                            {
                                PelsaDex.frmTMain.currentScenario.RemoveMSSchedule("INumber = " + intNumber.ToString() + " AND MaskID = " + MaskIdValue, eIType.eDynamic);
                                iIntervalsCount = (int)((dblHdHcValue - dblVdHcValue) / 0.5) > System.Convert.ToInt32(stringsTempData[2]) ? System.Convert.ToInt32(stringsTempData[2]) : (int)((dblHdHcValue - dblVdHcValue) / 0.5);
                                double dblStartValue = dblVdHcValue;
                                double dblStopValue = dblStartValue + 0.5;
                                // Same pattern as the rebuild handler: count - 1 rows of width 0.5
                                // separated by WptResolution, then a last row clipped to the upper
                                // bound.
                                for (iIntervalCount = 0; iIntervalCount < iIntervalsCount - 1; iIntervalCount++)
                                {
                                    AddMSScheduleScenarioTable(intNumber, MaskIdValue, "Dynamic", true, 0.5, dblStartValue, dblStopValue, (short)(iIntervalCount + 1), dblPowerValue, stringRuleGroup);
                                    dblStartValue = dblStopValue + PelsaDex.frmTMain.mytools.WptResolution;
                                    dblStopValue = dblStartValue + 0.5;
                                }
                                dblStopValue = dblHdHcValue;
                                AddMSScheduleScenarioTable(intNumber, MaskIdValue, "Dynamic", true, 0.5, dblStartValue, dblStopValue, (short)(iIntervalCount + 1), dblPowerValue, stringRuleGroup);
                            }

                            // Looks up interval N of this intruder for the resolved mask; an empty
                            // result sends control into the append branch.
                            System.Data.DataRow[] rowsAssignedIntruder = PelsaDex.frmTMain.currentScenario.SelectMSSchedule("INumber = " + intNumber.ToString() + "AND NInterval = " + NIntervalID.ToString() + " AND MaskID = " + MaskIdValue.ToString(), "", eIType.eDynamic);
                            /* assignation */
                            if (rowsAssignedIntruder.Length <= 0)
                            {
                                short iNIntIndex = 0;
                                double dblVest = 0;
                                double dblHest = 0;
                                // Sorted by NInterval descending, so element 0 is the
                                // highest-numbered interval. Its column 2 gives that N, and its
                                // column 4 gives the point where appending resumes.
                                System.Data.DataRow[] rowsIntruderIntervals = PelsaDex.frmTMain.currentScenario.SelectMSSchedule("INumber = " + intNumber.ToString() + " AND MaskID = " + MaskIdValue.ToString(), "NInterval DESC", eIType.eDynamic);
                                if (rowsIntruderIntervals.Length > 0)
                                {
                                    // With rows present, the loop bound becomes N itself, so
                                    // appending runs from the last N up to the requested one.
                                    iNIntIndex = System.Convert.ToInt16(rowsIntruderIntervals[0][2].ToString());
                                    dblVest = System.Convert.ToDouble(rowsIntruderIntervals[0][4].ToString());
                                    iIntervalsCount = NIntervalID;
                                }
                                else
                                {
                                    // With no rows at all, appending starts at the lower bound and
                                    // stops at the smaller of N and the span in 0.5 steps. For
                                    // example, bounds 10 to 11 with N = 5 give (int)(1 / 0.5) = 2
                                    // intervals.
                                    iIntervalsCount = (int)((dblHdHcValue - dblVdHcValue) / 0.5) > NIntervalID ? NIntervalID : (int)((dblHdHcValue - dblVdHcValue) / 0.5);
                                    dblVest = dblVdHcValue;
                                }
                                // defines the VEst for the new N Interval
                                if (dblVest >= dblHdHcValue)
                                {
                                    // When the resume point is already at or past the upper bound,
                                    // it is recomputed as the last row's column 3 value plus 0.5.
                                    // If that lies below the bound, the last row is shortened to
                                    // end there and appending resumes WptResolution later;
                                    // otherwise the out-of-range message below is shown.
                                    dblVest = System.Convert.ToDouble(rowsIntruderIntervals[0][3].ToString()) + 0.5;
                                    if (dblVest < dblHdHcValue)
                                    {
                                        // BeginEdit and EndEdit wrap the single-column change, so
                                        // the DataRow commits it as one edit.
                                        rowsIntruderIntervals[0].BeginEdit();
                                        rowsIntruderIntervals[0][4] = dblVest;
                                        rowsIntruderIntervals[0].EndEdit();
                                        dblVest = dblVest + PelsaDex.frmTMain.mytools.WptResolution;
                                    }
                                }

                                // Appended rows are contiguous: each starts where the previous
                                // ended, with no WptResolution gap. Tracing a last N of 3 ending
                                // at 11.5, an upper bound of 13 and N = 5, the loop adds N4 =
                                // 11.5..12 and the final row N5 = 12..13 takes the remainder. If
                                // the loop does not run, the single row added gets N = last N + 1.
                                if (dblVest < dblHdHcValue)
                                {
                                    for (iIntervalCount = iNIntIndex; iIntervalCount < iIntervalsCount - 1; iIntervalCount++)
                                    {
                                        dblHest = dblVest + 0.5;
                                        AddMSScheduleScenarioTable(intNumber, MaskIdValue, "Dynamic", true, 0.5, dblVest, dblHest, (short)(iIntervalCount + 1), dblPowerValue, stringRuleGroup);
                                        dblVest = dblHest;
                                    }
                                    dblHest = dblHdHcValue;
                                    AddMSScheduleScenarioTable(intNumber, MaskIdValue, "Dynamic", true, 0.5, dblVest, dblHest, (short)(iIntervalCount + 1), dblPowerValue, stringRuleGroup);
                                    // Re-queried so that the field edit below can reach row N if
                                    // the append just created it.
                                    rowsAssignedIntruder = PelsaDex.frmTMain.currentScenario.SelectMSSchedule("INumber = " + intNumber.ToString() + "AND NInterval = " + NIntervalID.ToString() + " AND MaskID = " + MaskIdValue.ToString(), "", eIType.eDynamic);
                                }
                                else
                                {
                                    // No rows are appended on this path and interval N stays
                                    // missing, so the field edit below is skipped.
                                    TTGInterface_Messages(System.DateTime.Now.ToString() + " - Invalid Interval Defintion (out of range). Review the Odd Position Mode S Squitter Intervals Definition for the Dynamic Target (" + rowIntruderRecord[0].ToString() + " Target #" + stringsTempData[0] + ").", false);
                                }

                            }
                            if (rowsAssignedIntruder.Length > 0)/* assignation */
                            {
                                // Field 1 picks the column. Selectors 0 and 1 write doubles to
                                // columns 3 and 4, selector 2 writes a boolean to column 5, and
                                // selectors 3 and 4 write doubles to columns 7 and 6, but only for
                                // the channel types. Any other selector changes nothing, and only
                                // the first matching row is edited.
                                switch (System.Convert.ToByte(stringsTempData[1]))
                                {
                                    case 0:
                                        rowsAssignedIntruder[0].BeginEdit();
                                        rowsAssignedIntruder[0][3] = System.Convert.ToDouble(stringsTempData[3]);
                                        rowsAssignedIntruder[0].EndEdit();
                                        break;
                                    case 1:
                                        rowsAssignedIntruder[0].BeginEdit();
                                        rowsAssignedIntruder[0][4] = System.Convert.ToDouble(stringsTempData[3]);
                                        rowsAssignedIntruder[0].EndEdit();
                                        break;
                                    case 2:
                                        rowsAssignedIntruder[0].BeginEdit();
                                        // Convert.ToBoolean accepts only "True" or "False", in any
                                        // letter case and with surrounding white space. "1" or
                                        // "yes" throws and ends in the catch block.
                                        rowsAssignedIntruder[0][5] = System.Convert.ToBoolean(stringsTempData[3]);
                                        rowsAssignedIntruder[0].EndEdit();
                                        break;
                                    case 3:
                                        // For eScenarioTargetMessage, selector 3 and 4 edits are
                                        // ignored without a message.
                                        if (PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.eStaticdynamicWithRandomSequence || PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.PELRIZA)
                                        {
                                            rowsAssignedIntruder[0].BeginEdit();
                                            rowsAssignedIntruder[0][7] = System.Convert.ToDouble(stringsTempData[3]);
                                            rowsAssignedIntruder[0].EndEdit();
                                        }
                                        break;
                                    case 4:
                                        if (PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.eStaticdynamicWithRandomSequence || PelsaDex.frmTMain.scenarioTypeSelected == eScenarioType.PELRIZA)
                                        {
                                            rowsAssignedIntruder[0].BeginEdit();
                                            rowsAssignedIntruder[0][6] = System.Convert.ToDouble(stringsTempData[3]);
                                            rowsAssignedIntruder[0].EndEdit();
                                        }
                                        break;
                                    default: break;
                                }
                            }
                        }
                        else
                        {
                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - Odd Position Squitter Schedule. Invalid Intruder Mode. Review the definition for the Dynamic Intruder Number " + intNumber.ToString() + " (Intruder Mode).", false);
                        }
                    }
                }
            }
            catch (System.Exception Ex)
            {
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Odd Position Schedule Interval Update Fields - " + Ex.Message, "Update Failed", true);
            }
            finally
            {
                // As in every handler here, the signal is raised even when nothing was changed.
                PelsaDex.frmTMain.doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Edits one field of one static coordination interval, using the same payload layout as
        /// the squitter update: target (0), column selector (1), interval N (2), value (3).
        /// Intervals are 0.1 wide and run from the record's column 48 value toward its column 49
        /// value. Every new row carries the record's column 3 value, parsed as an unsigned 32-bit
        /// number, in both address positions. Selectors 3, 5 and 6 rewrite the row's encoded
        /// message text instead of a plain column.
        /// </summary>
        private void Scenario_StaticCoordinationUpdateFields(byte[] data)
        {
            string[] stringsTempData = System.Text.Encoding.ASCII.GetString(data).Split(',');
            int iIntervalsCount = 0;
            // TypeValue, PayloadLengthValue, rowPayloadMessageData and AddressAnnouncementValue
            // only receive ref outputs of SplitFrameMessage. Of those outputs, only bStringData is
            // written back to the row.
            byte TypeValue = 0;
            byte FormatValue = 0;
            string rowPayloadMessageData = "";
            UInt32 AddressAnnouncementValue = 0;
            byte LengthValue = 0;
            byte PayloadLengthValue = 0;
            UInt32 iAddress = 0;
            double TempValue = 0;
            string bStringData = "";
            bool boolNewIntervals = false;
            bool bState = true;
            try
            {
                // Converted with ToInt16, so target numbers beyond 32767 throw before any count is
                // touched.
                int intNumber = System.Convert.ToInt16(stringsTempData[0]);
                short NIntervalID = System.Convert.ToInt16(stringsTempData[2]);
                // PELRIZA grows the first static channel count and the default case grows
                // numStatic. ModeSAA and the random-sequence type are not handled at all. Growth
                // marks the target as new, and only then is the schedule rebuilt.
                switch (PelsaDex.frmTMain.scenarioTypeSelected)
                {
                    case eScenarioType.PELRIZA:
                        // For example, a count of 4 and a target of 6 give 4 - 6 = -2, so the
                        // count rises by 2 to exactly 6. A target at or below the count changes
                        // nothing and keeps the existing rows.
                        if (PelsaDex.frmTMain.currentScenario.numStatQ1090RX1.Value - intNumber < 0)
                        {
                            PelsaDex.frmTMain.currentScenario.numStatQ1090RX1.Value += Math.Abs(PelsaDex.frmTMain.currentScenario.numStatQ1090RX1.Value - intNumber);
                            boolNewIntervals = true;
                        }
                        break;
                    case eScenarioType.ModeSAA:
                    case eScenarioType.eStaticdynamicWithRandomSequence:
                        bState = false;
                        break;
                    default:
                        if (PelsaDex.frmTMain.currentScenario.numStatic.Value - intNumber < 0)
                        {
                            PelsaDex.frmTMain.currentScenario.numStatic.Value += Math.Abs(PelsaDex.frmTMain.currentScenario.numStatic.Value - intNumber);
                            boolNewIntervals = true;
                        }
                        break;
                }
                // Unlike the squitter handlers, static coordination never refuses a target that
                // exceeds the count; it raises the count instead.
                if (bState == true)
                {
                    // The static lookup passes an empty rule-group key, and the record comes from
                    // GetIntruderRecord with argument 2.
                    intNumber = PelsaDex.frmTMain.currentScenario.GetINumber(eIType.eStatic, (short)intNumber, (short)intNumber, "");
                    System.Data.DataRow rowIntruderRecord = PelsaDex.frmTMain.currentScenario.GetIntruderRecord(2, intNumber);
                    // Bounds come from columns 48 and 49 of the static record, each 0 when
                    // unparsable; TempValue is only the TryParse output.
                    double dblVdHcValue = (double.TryParse(rowIntruderRecord[48].ToString(), out TempValue) ? TempValue : 0);
                    double dblHdHcValue = (double.TryParse(rowIntruderRecord[49].ToString(), out TempValue) ? TempValue : 0);

                    if (boolNewIntervals == true)
                    {
                        // All coordination rows of the target are deleted, whatever their N,
                        // before the rebuild.
                        PelsaDex.frmTMain.currentScenario.RemoveCoodinations("INumber = " + intNumber.ToString(), eIType.eStatic);
                        // The count is the smaller of field 2 and the span in 0.1 steps,
                        // truncated. For example, bounds 2 to 2.35 give about 3.5 before
                        // truncation, so 3; with field 2 = 5, the rebuild writes 3 rows.
                        iIntervalsCount = (int)((dblHdHcValue - dblVdHcValue) / 0.1) > System.Convert.ToInt32(stringsTempData[2]) ? System.Convert.ToInt32(stringsTempData[2]) : (int)((dblHdHcValue - dblVdHcValue) / 0.1);
                        double dblStartValue = dblVdHcValue;
                        double dblStopValue = 0;
                        // Unlike the squitter schedule, every coordination row is 0.1 wide and the
                        // last one is not clipped to the upper bound. The trace above therefore
                        // gives about 2..2.1, 2.1..2.2 and 2.2..2.3, with N numbers 1 to 3.
                        for (int iCount = 0; iCount < iIntervalsCount; iCount++)
                        {
                            dblStopValue = dblStartValue + 0.1;
                            // The column 3 value is parsed twice, once per address argument, and
                            // becomes 0 in both when it is not an unsigned 32-bit number. The
                            // remaining constants, including UDSCoordination, are the same for
                            // every row built here.
                            AddCoordinationScenarioTable(intNumber, UInt32.TryParse(rowIntruderRecord[3].ToString(), out iAddress) ? iAddress : 0, "Static", true, 1, 0, PelsaDex.frmTMain.mytools.UDSCoordination, 0, 0, 0, 0, 0, 0, 0, UInt32.TryParse(rowIntruderRecord[3].ToString(), out iAddress) ? iAddress : 0, dblStartValue, dblStopValue, true, (short)(iCount + 1));
                            dblStartValue = dblStopValue;
                        }
                    }

                    // Looks up interval N; the append branch runs only when that row is missing.
                    DataRow[] rowsIntruders = PelsaDex.frmTMain.currentScenario.SelectCoodinations("INumber = " + intNumber.ToString() + "AND NInterval = " + NIntervalID.ToString(), "", eIType.eStatic);
                    if (rowsIntruders.Length <= 0)
                    {
                        short iNIntIndex = 0;
                        double dblVest = 0;
                        double dblHest = 0;
                        // Sorted by NInterval descending, so element 0's column 15 is the highest
                        // N and its column 9 is the point where appending resumes.
                        DataRow[] rowsIntruderIntervals = PelsaDex.frmTMain.currentScenario.SelectCoodinations("INumber = " + intNumber.ToString(), "NInterval DESC", eIType.eStatic);
                        if (rowsIntruderIntervals.Length > 0)
                        {
                            iNIntIndex = System.Convert.ToInt16(rowsIntruderIntervals[0][15].ToString());
                            dblVest = System.Convert.ToDouble(rowsIntruderIntervals[0][9].ToString());
                            // With existing rows, appending goes from the last N up to the
                            // requested N, and the bounds read above play no part. For example, a
                            // last N of 3 ending at 2.3 and N = 6 add rows 4, 5 and 6, each 0.1
                            // wide.
                            iIntervalsCount = NIntervalID;
                        }
                        else
                        {
                            // With no rows, appending starts at the lower bound and is capped by
                            // both N and the span in 0.1 steps.
                            iIntervalsCount = (int)((dblHdHcValue - dblVdHcValue) / 0.1) > NIntervalID ? NIntervalID : (int)((dblHdHcValue - dblVdHcValue) / 0.1);
                            dblVest = dblVdHcValue;
                        }

                        // Each appended row is 0.1 wide and starts where the previous one ended;
                        // when the start index already reaches the bound, nothing is added.
                        for (int i = iNIntIndex; i < iIntervalsCount; i++)
                        {
                            dblHest = dblVest + 0.1;
                            AddCoordinationScenarioTable(intNumber, UInt32.TryParse(rowIntruderRecord[3].ToString(), out iAddress) ? iAddress : 0, "Static", true, 1, 0, PelsaDex.frmTMain.mytools.UDSCoordination, 0, 0, 0, 0, 0, 0, 0, UInt32.TryParse(rowIntruderRecord[3].ToString(), out iAddress) ? iAddress : 0, dblVest, dblHest, true, (short)(i + 1));
                            dblVest = dblHest;
                        }

                        // Re-queried so that the field edit can reach the row just added.
                        rowsIntruders = PelsaDex.frmTMain.currentScenario.SelectCoodinations("INumber = " + intNumber.ToString() + "AND NInterval = " + NIntervalID.ToString(), "", eIType.eStatic);
                    }

                    if (rowsIntruders.Length > 0)
                    {
                        // Selectors 0, 1 and 2 write columns 8 (double), 9 (double) and 10
                        // (boolean), and selector 4 writes column 14 (boolean). Selectors 3 and 5
                        // set one character of the encoded message and record the value in columns
                        // 11 and 12, and selector 6 replaces a 56-character span of it. Any other
                        // selector changes nothing.
                        switch (System.Convert.ToByte(stringsTempData[1]))
                        {
                            case 0:
                                rowsIntruders[0].BeginEdit();
                                rowsIntruders[0][8] = System.Convert.ToDouble(stringsTempData[3]);
                                rowsIntruders[0].EndEdit();
                                break;
                            case 1:
                                rowsIntruders[0].BeginEdit();
                                rowsIntruders[0][9] = System.Convert.ToDouble(stringsTempData[3]);
                                rowsIntruders[0].EndEdit();
                                break;
                            case 2:
                                rowsIntruders[0].BeginEdit();
                                rowsIntruders[0][10] = System.Convert.ToBoolean(stringsTempData[3]);
                                rowsIntruders[0].EndEdit();
                                break;
                            case 5:
                                // Field 3 must fit a byte (0..255), or ToByte throws.
                                byte PilotTypeValue = System.Convert.ToByte(stringsTempData[3]);
                                // Column 5 gives the format and column 4 the length; they are used
                                // to convert column 2's text to binary and back.
                                FormatValue = System.Convert.ToByte(rowsIntruders[0][5].ToString());
                                LengthValue = System.Convert.ToByte(rowsIntruders[0][4].ToString());
                                bStringData = PelsaDex.frmTMain.mytools.GetBinFormat(rowsIntruders[0][2].ToString(), FormatValue);
                                // Replaces the character at index 13 of the binary text with the
                                // decimal text of field 3; the values 0 and 1 keep the text's
                                // length unchanged. A binary text shorter than 14 characters
                                // throws ArgumentOutOfRangeException.
                                bStringData = bStringData.Remove(13, 1).Insert(13, PilotTypeValue.ToString());
                                // bStringData is passed by ref, so column 2 below receives
                                // whatever SplitFrameMessage leaves in it. OwnModeSAA is passed
                                // for both address arguments.
                                PelsaDex.frmTMain.mytools.SplitFrameMessage((UInt32)PelsaDex.frmTMain.mytools.OwnModeSAA, (UInt32)PelsaDex.frmTMain.mytools.OwnModeSAA, LengthValue, FormatValue, PelsaDex.frmTMain.mytools.GetHexFormat(bStringData), ref TypeValue, ref PayloadLengthValue, ref rowPayloadMessageData, ref AddressAnnouncementValue, ref bStringData);
                                rowsIntruders[0].BeginEdit();
                                // Column 12 keeps the plain number alongside the re-encoded text.
                                rowsIntruders[0][12] = System.Convert.ToInt16(stringsTempData[3]);
                                rowsIntruders[0][2] = bStringData;
                                rowsIntruders[0].EndEdit();
                                break;
                            case 3:
                                byte SpareValue = System.Convert.ToByte(stringsTempData[3]);
                                FormatValue = System.Convert.ToByte(rowsIntruders[0][5].ToString());
                                LengthValue = System.Convert.ToByte(rowsIntruders[0][4].ToString());
                                bStringData = PelsaDex.frmTMain.mytools.GetBinFormat(rowsIntruders[0][2].ToString(), FormatValue);
                                // Same edit at index 8, with column 11 receiving the plain number;
                                // the binary text must be at least 9 characters long.
                                bStringData = bStringData.Remove(8, 1).Insert(8, SpareValue.ToString());
                                PelsaDex.frmTMain.mytools.SplitFrameMessage((UInt32)PelsaDex.frmTMain.mytools.OwnModeSAA, (UInt32)PelsaDex.frmTMain.mytools.OwnModeSAA, LengthValue, FormatValue, PelsaDex.frmTMain.mytools.GetHexFormat(bStringData), ref TypeValue, ref PayloadLengthValue, ref rowPayloadMessageData, ref AddressAnnouncementValue, ref bStringData);
                                rowsIntruders[0].BeginEdit();
                                rowsIntruders[0][11] = System.Convert.ToInt16(stringsTempData[3]);
                                rowsIntruders[0][2] = bStringData;
                                rowsIntruders[0].EndEdit();
                                break;
                            case 4:
                                rowsIntruders[0].BeginEdit();
                                rowsIntruders[0][14] = System.Convert.ToBoolean(stringsTempData[3]);
                                rowsIntruders[0].EndEdit();
                                break;
                            case 6:
                                // The binary text must hold at least 88 characters (32 + 56) for
                                // the Remove below, or it throws.
                                FormatValue = System.Convert.ToByte(rowsIntruders[0][5].ToString());
                                LengthValue = System.Convert.ToByte(rowsIntruders[0][4].ToString());
                                bStringData = PelsaDex.frmTMain.mytools.GetBinFormat(rowsIntruders[0][2].ToString(), FormatValue);
                                // 56 bits starting at bit 32 are replaced by
                                // field 3, which is left-padded to 14 characters before
                                // conversion. After re-encoding, column 1 is refreshed too, so the
                                // stored bytes match the new string.
                                bStringData = bStringData.Remove(32, 56).Insert(32, PelsaDex.frmTMain.mytools.GetBinFormat(stringsTempData[3].PadLeft(14, '0'), 56));
                                PelsaDex.frmTMain.mytools.SplitFrameMessage((UInt32)PelsaDex.frmTMain.mytools.OwnModeSAA, (UInt32)PelsaDex.frmTMain.mytools.OwnModeSAA, LengthValue, FormatValue, PelsaDex.frmTMain.mytools.GetHexFormat(bStringData), ref TypeValue, ref PayloadLengthValue, ref rowPayloadMessageData, ref AddressAnnouncementValue, ref bStringData);
                                rowsIntruders[0].BeginEdit();
                                rowsIntruders[0][2] = bStringData;
                                // GetBinFormat with FormatValue turns the stored text back to
                                // binary before GetBytes, so column 1 follows column 2 as
                                // SplitFrameMessage left it.
                                rowsIntruders[0][1] = PelsaDex.frmTMain.mytools.GetBytes(PelsaDex.frmTMain.mytools.GetBinFormat(bStringData, FormatValue));
                                rowsIntruders[0].EndEdit();
                                break;
                            default: break;
                        }

                    }
                }
            }
            catch (System.Exception Ex)
            {
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Static Coordination Interval Update Fields - " + Ex.Message, "Update Failed", true);
            }
            finally
            {
                PelsaDex.frmTMain.doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Dynamic counterpart of the static coordination update, with the same payload layout,
        /// selector map, 0.1-wide interval rules and message edits. It uses the dynamic intruder
        /// record (argument 3), takes its bounds from columns 3 and 4 and its address value from
        /// column 5, and raises the dynamic counts instead of the static ones.
        /// </summary>
        private void Scenario_DynamicCoordinationUpdateFields(byte[] data)
        {
            string[] stringsTempData = System.Text.Encoding.ASCII.GetString(data).Split(',');
            int iIntervalsCount = 0;
            byte TypeValue = 0;
            byte FormatValue = 0;
            string rowPayloadMessageData = "";
            UInt32 AddressAnnouncementValue = 0;
            byte LengthValue = 0;
            byte PayloadLengthValue = 0;
            UInt32 iAddress = 0;
            double TempValue = 0;
            string bStringData = "";
            bool boolNewIntervals = false;
            bool bState = true;
            try
            {
                // Target and N are both converted with ToInt16, so an out-of-range or non-numeric
                // field ends in the catch block before any count changes.
                int intNumber = System.Convert.ToInt16(stringsTempData[0]);
                short NIntervalID = System.Convert.ToInt16(stringsTempData[2]);
                switch (PelsaDex.frmTMain.scenarioTypeSelected)
                {
                    // PELRIZA always grows the channel 1 dynamic count, whatever ChannelGrouping
                    // is selected.
                    case eScenarioType.PELRIZA:
                        if (PelsaDex.frmTMain.currentScenario.numDynQ1090RX1.Value - intNumber < 0)
                        {
                            PelsaDex.frmTMain.currentScenario.numDynQ1090RX1.Value += Math.Abs(PelsaDex.frmTMain.currentScenario.numDynQ1090RX1.Value - intNumber);
                            boolNewIntervals = true;
                        }
                        break;
                    case eScenarioType.ModeSAA:
                    // Both types skip all table work, yet the finally block still signals
                    // doScenarioMember.
                    case eScenarioType.eStaticdynamicWithRandomSequence:
                        bState = false;
                        break;
                    default:
                        // For every other scenario type, including eScenarioTargetMessage,
                        // numDynamic is raised to the target instead of the target being refused,
                        // unlike in the squitter handlers.
                        if (PelsaDex.frmTMain.currentScenario.numDynamic.Value - intNumber < 0)
                        {
                            PelsaDex.frmTMain.currentScenario.numDynamic.Value += Math.Abs(PelsaDex.frmTMain.currentScenario.numDynamic.Value - intNumber);
                            boolNewIntervals = true;
                        }
                        break;
                }

                if (bState == true)
                {
                    // Uses an empty rule-group key, as in the static handler; the channel key
                    // logic of the squitter handlers is not used here.
                    intNumber = PelsaDex.frmTMain.currentScenario.GetINumber(eIType.eDynamic, (short)intNumber, (short)intNumber, "");
                    System.Data.DataRow rowIntruderRecord = PelsaDex.frmTMain.currentScenario.GetIntruderRecord(3, intNumber);
                    double dblVdHcValue = (double.TryParse(rowIntruderRecord[3].ToString(), out TempValue) ? TempValue : 0);
                    double dblHdHcValue = (double.TryParse(rowIntruderRecord[4].ToString(), out TempValue) ? TempValue : 0);

                    if (boolNewIntervals == true)
                    {
                        // Every dynamic coordination row of the target is deleted before the
                        // rebuild.
                        PelsaDex.frmTMain.currentScenario.RemoveCoodinations("INumber = " + intNumber.ToString(), eIType.eDynamic);
                        // The cap is the smaller of field 2 and (int)(span / 0.1). For example,
                        // bounds 0 to 0.55 give about 5.5, truncated to 5, so field 2 = 8 still
                        // yields 5 rows.
                        iIntervalsCount = (int)((dblHdHcValue - dblVdHcValue) / 0.1) > System.Convert.ToInt32(stringsTempData[2]) ? System.Convert.ToInt32(stringsTempData[2]) : (int)((dblHdHcValue - dblVdHcValue) / 0.1);
                        double dblStartValue = dblVdHcValue;
                        double dblStopValue = 0;
                        for (int iCount = 0; iCount < iIntervalsCount; iCount++)
                        {
                            dblStopValue = dblStartValue + 0.1;
                            // Both address arguments come from record column 5 and are 0 when it
                            // is not an unsigned 32-bit number.
                            AddCoordinationScenarioTable(intNumber, UInt32.TryParse(rowIntruderRecord[5].ToString(), out iAddress) ? iAddress : 0, "Dynamic", true, 1, 0, PelsaDex.frmTMain.mytools.UDSCoordination, 0, 0, 0, 0, 0, 0, 0, UInt32.TryParse(rowIntruderRecord[5].ToString(), out iAddress) ? iAddress : 0, dblStartValue, dblStopValue, true, (short)(iCount + 1));
                            dblStartValue = dblStopValue;
                        }
                    }

                    // NInterval lookup for the dynamic table; the same append-then-edit sequence
                    // as in the static handler follows.
                    DataRow[] rowsIntruders = PelsaDex.frmTMain.currentScenario.SelectCoodinations("INumber = " + intNumber.ToString() + "AND NInterval = " + NIntervalID.ToString(), "", eIType.eDynamic);
                    if (rowsIntruders.Length <= 0)
                    {
                        short iNIntIndex = 0;
                        double dblVest = 0;
                        double dblHest = 0;
                        DataRow[] rowsIntruderIntervals = PelsaDex.frmTMain.currentScenario.SelectCoodinations("INumber = " + intNumber.ToString(), "NInterval DESC", eIType.eDynamic);
                        if (rowsIntruderIntervals.Length > 0)
                        {
                            // Column 15 is read as the last N and column 9 as the resume point,
                            // matching the static coordination layout.
                            iNIntIndex = System.Convert.ToInt16(rowsIntruderIntervals[0][15].ToString());
                            dblVest = System.Convert.ToDouble(rowsIntruderIntervals[0][9].ToString());
                            iIntervalsCount = NIntervalID;
                        }
                        else
                        {
                            // For example, bounds 0 to 0.55 and N = 3 with no rows give min(5, 3)
                            // = 3 rows starting at 0.
                            iIntervalsCount = (int)((dblHdHcValue - dblVdHcValue) / 0.1) > NIntervalID ? NIntervalID : (int)((dblHdHcValue - dblVdHcValue) / 0.1);
                            dblVest = dblVdHcValue;
                        }

                        // Rows continue in 0.1 steps from the resume point. With existing rows the
                        // bound is N itself, so a last N of 2 and N = 4 add rows 3 and 4.
                        for (int i = iNIntIndex; i < iIntervalsCount; i++)
                        {
                            dblHest = dblVest + 0.1;
                            AddCoordinationScenarioTable(intNumber, UInt32.TryParse(rowIntruderRecord[5].ToString(), out iAddress) ? iAddress : 0, "Dynamic", true, 1, 0, PelsaDex.frmTMain.mytools.UDSCoordination, 0, 0, 0, 0, 0, 0, 0, UInt32.TryParse(rowIntruderRecord[5].ToString(), out iAddress) ? iAddress : 0, dblVest, dblHest, true, (short)(i + 1));
                            dblVest = dblHest;
                        }

                        rowsIntruders = PelsaDex.frmTMain.currentScenario.SelectCoodinations("INumber = " + intNumber.ToString() + "AND NInterval = " + NIntervalID.ToString(), "", eIType.eDynamic);
                    }

                    if (rowsIntruders.Length > 0)
                    {
                        // Selector values act exactly as in the static handler, on the dynamic
                        // row.
                        switch (System.Convert.ToByte(stringsTempData[1]))
                        {
                            case 0:
                                rowsIntruders[0].BeginEdit();
                                rowsIntruders[0][8] = System.Convert.ToDouble(stringsTempData[3]);
                                rowsIntruders[0].EndEdit();
                                break;
                            case 1:
                                rowsIntruders[0].BeginEdit();
                                rowsIntruders[0][9] = System.Convert.ToDouble(stringsTempData[3]);
                                rowsIntruders[0].EndEdit();
                                break;
                            case 2:
                                rowsIntruders[0].BeginEdit();
                                rowsIntruders[0][10] = System.Convert.ToBoolean(stringsTempData[3]);
                                rowsIntruders[0].EndEdit();
                                break;
                            case 5:
                                byte PilotTypeValue = System.Convert.ToByte(stringsTempData[3]);
                                FormatValue = System.Convert.ToByte(rowsIntruders[0][5].ToString());
                                LengthValue = System.Convert.ToByte(rowsIntruders[0][4].ToString());
                                bStringData = PelsaDex.frmTMain.mytools.GetBinFormat(rowsIntruders[0][2].ToString(), FormatValue);
                                // Index 13 of the binary text takes field 3's decimal text, and
                                // column 12 keeps the number.
                                bStringData = bStringData.Remove(13, 1).Insert(13, PilotTypeValue.ToString());
                                PelsaDex.frmTMain.mytools.SplitFrameMessage((UInt32)PelsaDex.frmTMain.mytools.OwnModeSAA, (UInt32)PelsaDex.frmTMain.mytools.OwnModeSAA, LengthValue, FormatValue, PelsaDex.frmTMain.mytools.GetHexFormat(bStringData), ref TypeValue, ref PayloadLengthValue, ref rowPayloadMessageData, ref AddressAnnouncementValue, ref bStringData);
                                rowsIntruders[0].BeginEdit();
                                rowsIntruders[0][12] = System.Convert.ToInt16(stringsTempData[3]);
                                rowsIntruders[0][2] = bStringData;
                                rowsIntruders[0].EndEdit();
                                break;
                            case 3:
                                byte SpareValue = System.Convert.ToByte(stringsTempData[3]);
                                FormatValue = System.Convert.ToByte(rowsIntruders[0][5].ToString());
                                LengthValue = System.Convert.ToByte(rowsIntruders[0][4].ToString());
                                bStringData = PelsaDex.frmTMain.mytools.GetBinFormat(rowsIntruders[0][2].ToString(), FormatValue);
                                // Index 8 gets the spare value, and column 11 keeps it as a
                                // number.
                                bStringData = bStringData.Remove(8, 1).Insert(8, SpareValue.ToString());
                                PelsaDex.frmTMain.mytools.SplitFrameMessage((UInt32)PelsaDex.frmTMain.mytools.OwnModeSAA, (UInt32)PelsaDex.frmTMain.mytools.OwnModeSAA, LengthValue, FormatValue, PelsaDex.frmTMain.mytools.GetHexFormat(bStringData), ref TypeValue, ref PayloadLengthValue, ref rowPayloadMessageData, ref AddressAnnouncementValue, ref bStringData);
                                rowsIntruders[0].BeginEdit();
                                rowsIntruders[0][11] = System.Convert.ToInt16(stringsTempData[3]);
                                rowsIntruders[0][2] = bStringData;
                                rowsIntruders[0].EndEdit();
                                break;
                            case 4:
                                rowsIntruders[0].BeginEdit();
                                rowsIntruders[0][14] = System.Convert.ToBoolean(stringsTempData[3]);
                                rowsIntruders[0].EndEdit();
                                break;
                            case 6:
                                FormatValue = System.Convert.ToByte(rowsIntruders[0][5].ToString());
                                LengthValue = System.Convert.ToByte(rowsIntruders[0][4].ToString());
                                bStringData = PelsaDex.frmTMain.mytools.GetBinFormat(rowsIntruders[0][2].ToString(), FormatValue);
                                // Field 3 is left-padded with zeros to 14 characters before
                                // GetBinFormat converts it for the span that replaces the 56
                                // characters removed at index 32. For example, "ABC" becomes
                                // eleven zeros followed by ABC.
                                bStringData = bStringData.Remove(32, 56).Insert(32, PelsaDex.frmTMain.mytools.GetBinFormat(stringsTempData[3].PadLeft(14, '0'), 56));
                                PelsaDex.frmTMain.mytools.SplitFrameMessage((UInt32)PelsaDex.frmTMain.mytools.OwnModeSAA, (UInt32)PelsaDex.frmTMain.mytools.OwnModeSAA, LengthValue, FormatValue, PelsaDex.frmTMain.mytools.GetHexFormat(bStringData), ref TypeValue, ref PayloadLengthValue, ref rowPayloadMessageData, ref AddressAnnouncementValue, ref bStringData);
                                rowsIntruders[0].BeginEdit();
                                rowsIntruders[0][2] = bStringData;
                                // Column 1 is rebuilt from the final column 2 text, keeping the
                                // two in step.
                                rowsIntruders[0][1] = PelsaDex.frmTMain.mytools.GetBytes(PelsaDex.frmTMain.mytools.GetBinFormat(bStringData, FormatValue));
                                rowsIntruders[0].EndEdit();
                                break;
                            default: break;
                        }
                    }
                }
            }
            catch (System.Exception Ex)
            {
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Coordination Interval Update Fields - " + Ex.Message, "Update Failed", true);
            }
            finally
            {
                // Signalled whatever the outcome, as in the other three handlers.
                PelsaDex.frmTMain.doScenarioMember.Set();
            }
        }
    }
}
