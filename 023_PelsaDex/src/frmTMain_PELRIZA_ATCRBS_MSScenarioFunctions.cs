/*
 * Applies comma-separated edit messages to the Mode S squitter schedule tables of the current
 * scenario. The messages cover Target State and Status intervals for dynamic and static intruders,
 * and Aircraft Operational Status intervals for dynamic intruders. Each handler decodes the ASCII
 * payload and acts only for the three class-attack scenario types. It may raise the per-channel
 * intruder counters, then looks up the intruder record and finds its squitter mask. It then
 * rebuilds or extends the interval rows and writes the requested field. Every handler reports
 * failures through ShowErrorIndicator and calls doScenarioMember.Set() in its finally block, so
 * the signal is raised on every exit path.
 */
using System;
using System.Data;
using System.Text;
using TPGEMessage;
using TPGEUtilities;
using SoltaVel;
using AlvaLor;
using System.Windows.Forms;
using CYVIDOR;

namespace PelsaDex 
{
    public partial class frmTMain : Form {
        /// <summary>
        /// Edits one Target State and Status interval of a dynamic intruder, creating the intervals
        /// first if the target is new or the requested interval does not exist yet.
        /// </summary>
        private void Scenario_DynamicTargetUpdateFields(byte[] data) {
            // Payload layout: [0] intruder number, [1] field selector, [2] interval number, [3]
            // new value. A short payload throws IndexOutOfRangeException, which the catch block
            // reports.
            string[] sTgtInfo = System.Text.Encoding.ASCII.GetString(data).Split(new char[] { ',' });
            int value = 0;
            short imask = 0;
            short result = 0;
            double parsedValue = 0;
            bool newTarget = false;
            bool bCanStart = true;
            string strSelChannel = "";

            try {
                // Convert.ToInt16 throws on non-numeric text or values outside -32768..32767, so a
                // bad intruder number ends in the catch block before any table is touched.
                int iTarget = Convert.ToInt16(sTgtInfo[0]);
                short iInterval = Convert.ToInt16(sTgtInfo[2]);
                // For any other scenario type nothing is changed, but the finally block still
                // calls Set.
                if((scenarioTypeSelected == eScenarioType.SSXMPXPlusClassAttack) || (scenarioTypeSelected == eScenarioType.ClassAttack) || (scenarioTypeSelected == eScenarioType.MPXClassAttack)) {
                    // actionEvent stays DB_Update while the counters below may change. It returns
                    // to NoEvent on the reject path or before the record lookups.
                    currentScenario.actionEvent = eActionEvent.DB_Update;
                    switch(scenarioTypeSelected) {
                        case eScenarioType.MPXClassAttack:
                        case eScenarioType.SSXMPXPlusClassAttack:
                            switch(currentScenario.ChannelGrouping) {
                                case ePelrizaTxChannels.Rx1:
                                    // Adding the absolute difference sets the counter to exactly
                                    // iTarget: a counter of 3 and target 5 gives 3 + 2 = 5. The
                                    // target is then counted as new, so its intervals are rebuilt
                                    // below.
                                    if((currentScenario.numDynQ1090RX1.Value - iTarget) < 0) {
                                        currentScenario.numDynQ1090RX1.Value += System.Math.Abs(currentScenario.numDynQ1090RX1.Value - iTarget);
                                        newTarget = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Rx2:
                                    if((currentScenario.numDynQ1090RX2.Value - iTarget) < 0) {
                                        currentScenario.numDynQ1090RX2.Value += System.Math.Abs(currentScenario.numDynQ1090RX2.Value - iTarget);
                                        newTarget = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Rx3:
                                    if((currentScenario.numDynQ1090RX3.Value - iTarget) < 0) {
                                        currentScenario.numDynQ1090RX3.Value += System.Math.Abs(currentScenario.numDynQ1090RX3.Value - iTarget);
                                        newTarget = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Rx4:
                                    if((currentScenario.numDynQ1090RX4.Value - iTarget) < 0) {
                                        currentScenario.numDynQ1090RX4.Value += System.Math.Abs(currentScenario.numDynQ1090RX4.Value - iTarget);
                                        newTarget = true;
                                    }
                                    break;
                            }
                            break;
                        // Only ClassAttack reaches this branch, given the outer check. Here an
                        // intruder number above numDynamic is rejected instead of being added.
                        default:
                            if((currentScenario.numDynamic.Value - iTarget) < 0) {
                                bCanStart = false;
                                currentScenario.actionEvent = eActionEvent.NoEvent;
                                TTGInterface_Messages(System.DateTime.Now.ToString() + " - Target State and Status Squitter Schedule. " + "Invalid Intruder Number. The Dynamic Intruder Number " + iTarget.ToString() + " must be previously defined.", false);
                            }
                            break;
                    }
                    if(bCanStart) {
                        currentScenario.actionEvent = eActionEvent.NoEvent;
                        // This channel name is used only for the number lookup: MPXClassAttack
                        // uses the grouped channel, the other two types use the first entry.
                        strSelChannel = scenarioTypeSelected == eScenarioType.MPXClassAttack ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : mytools.PELRIZAAllChannels[0];
                        // iTarget is replaced by the number GetINumber returns, so the record,
                        // squitter and schedule queries below all use that number.
                        iTarget = currentScenario.GetINumber(eIType.Dynamic, (short)iTarget, (short)iTarget, strSelChannel);
                        DataRow drIntruderInfo = currentScenario.GetIntruderRecord(3, iTarget);
                        // The channel stored on new schedule rows is recomputed: MPX types take
                        // the grouped channel, ClassAttack takes the intruder's TxChannel column.
                        strSelChannel = scenarioTypeSelected == eScenarioType.MPXClassAttack || scenarioTypeSelected == eScenarioType.SSXMPXPlusClassAttack ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : drIntruderInfo["TxChannel"].ToString();
                        // Schedules are built only for intruders whose Intruder_Mode text equals
                        // the AirImSv, Mode_5 or Mode_5_Level1 entry. Any other mode only produces
                        // a message.
                        if((drIntruderInfo["Intruder_Mode"].ToString().CompareTo(mytools.AllIntruderModeScenario[(int)eIntruder_Mode_Scenario.AirImSv]) == 0) || (drIntruderInfo["Intruder_Mode"].ToString().CompareTo(mytools.AllIntruderModeScenario[(int)eIntruder_Mode_Scenario.Mode_5]) == 0) ||
                           (drIntruderInfo["Intruder_Mode"].ToString().CompareTo(mytools.AllIntruderModeScenario[(int)eIntruder_Mode_Scenario.Mode_5_Level1]) == 0)) {
                            // Epoch values that fail to parse become 0, and an unparsable power
                            // level becomes -20.
                            double intStart = double.TryParse(drIntruderInfo["EpochStart"].ToString(), out parsedValue) ? parsedValue : 0;
                            double intStop = double.TryParse(drIntruderInfo["EpochStop"].ToString(), out parsedValue) ? parsedValue : 0;
                            double intPower = double.TryParse(drIntruderInfo["Power_Level"].ToString(), out parsedValue) ? parsedValue : -20;
                            // The mask is taken from the first squitter row of this intruder whose
                            // Name contains TARGET STATE AND STATUS. mytools.TSSMaskID is used
                            // when there is no such row or its MaskID does not parse.
                            DataRow[] drTSSMaskID = currentScenario.SelectSquitters("INumber = " + iTarget.ToString() + " And " + " Name LIKE '%TARGET STATE AND STATUS%'", eIType.Dynamic);
                            if(drTSSMaskID.Length > 0) {
                                imask = short.TryParse(drTSSMaskID[0]["MaskID"].ToString(), out result) ? result : mytools.TSSMaskID;
                            }
                            else {
                                imask = mytools.TSSMaskID;
                            }
                            // For a newly counted target, all its rows for this mask are deleted
                            // and replaced by evenly spaced intervals. Example: start 0, stop 10,
                            // count 3, resolution r gives [0,1], [1+r,2+r], [2+2r,10], numbered 1
                            // to 3.
                            if(newTarget) {
                                currentScenario.RemoveMSSchedule("INumber = " + iTarget.ToString() + " AND MaskID = " + imask, eIType.Dynamic);
                                // The count is the smaller of the truncated epoch length and field
                                // [2]. A zero or negative count skips the loop and leaves one
                                // interval, numbered 1, spanning start to stop.
                                value = (int)((intStop - intStart) / 1) > Convert.ToInt32(sTgtInfo[2]) ? Convert.ToInt32(sTgtInfo[2]) : (int)((intStop - intStart) / 1);
                                double start = intStart;
                                double stop = start + 1;
                                int j = 0;
                                for(; j < (value - 1); j++) {
                                    AddMSScheduleScenarioTable(iTarget, imask, "Dynamic", true, 1, start, stop, (short)(j + 1), intPower, strSelChannel);
                                    start = stop + mytools.WptResolution;
                                    stop = start + 1;
                                }
                                // The last interval always ends at the intruder's EpochStop, so it
                                // absorbs whatever time the unit-length intervals did not use.
                                stop = intStop;
                                AddMSScheduleScenarioTable(iTarget, imask, "Dynamic", true, 1, start, stop, (short)(j + 1), intPower, strSelChannel);
                            }
                            // Looks up the row for the requested interval number under the chosen
                            // mask.
                            DataRow[] drMSSchedule = currentScenario.SelectMSSchedule("INumber = " + iTarget.ToString() + "AND NInterval = " + iInterval.ToString() + " AND MaskID = " + imask, "", eIType.Dynamic);
                            if(drMSSchedule.Length <= 0) {
                                short lastInterval = 0;
                                double startTime = 0;
                                double stopTime = 0;
                                // The highest-numbered existing interval decides where new
                                // intervals are appended.
                                DataRow[] drLastMSSchedule = currentScenario.SelectMSSchedule("INumber = " + iTarget.ToString() + " AND MaskID = " + imask, "NInterval DESC", eIType.Dynamic);
                                if(drLastMSSchedule.Length > 0) {
                                    lastInterval = Convert.ToInt16(drLastMSSchedule[0]["NInterval"].ToString());
                                    startTime = Convert.ToDouble(drLastMSSchedule[0]["StopTime"].ToString());
                                    // When rows exist, numbering continues from lastInterval up to
                                    // iInterval and new time starts at that row's StopTime.
                                    // Otherwise the count is capped by the epoch length, as in the
                                    // rebuild above.
                                    value = iInterval;
                                }
                                else {
                                    value = (int)((intStop - intStart) / 1) > iInterval ? iInterval : (int)((intStop - intStart) / 1);
                                    startTime = intStart;
                                }
                                // If the last interval already reaches EpochStop, it is cut to one
                                // unit after its start to make room. Example: last [2+2r,10] with
                                // stop 10 becomes [2+2r,3+2r], and appending resumes at 3+3r.
                                if(startTime >= intStop) {
                                    // When no rows exist and EpochStart is not below EpochStop,
                                    // indexing [0] throws here and the catch block reports it.
                                    startTime = Convert.ToDouble(drLastMSSchedule[0]["StartTime"].ToString()) + 1;
                                    if(startTime < intStop) {
                                        drLastMSSchedule[0].BeginEdit();
                                        drLastMSSchedule[0]["StopTime"] = startTime;
                                        drLastMSSchedule[0].EndEdit();
                                        startTime = startTime + mytools.WptResolution;
                                    }
                                }
                                // Continuing the example for interval 5: interval 4 is [3+3r,4+3r]
                                // and interval 5 is [4+4r,10]. When no time is left, nothing is
                                // added and an out-of-range message is shown.
                                if(startTime < intStop) {
                                    stopTime = startTime + 1;
                                    int j = lastInterval;
                                    for(; j < (value - 1); j++) {
                                        AddMSScheduleScenarioTable(iTarget, imask, "Dynamic", true, 1, startTime, stopTime, (short)(j + 1), intPower, strSelChannel);
                                        startTime = stopTime + mytools.WptResolution;
                                        stopTime = startTime + 1;
                                    }
                                    stopTime = intStop;
                                    AddMSScheduleScenarioTable(iTarget, imask, "Dynamic", true, 1, startTime, stopTime, (short)(j + 1), intPower, strSelChannel);
                                    // Queried again so the edit below applies to the interval just
                                    // created.
                                    drMSSchedule = currentScenario.SelectMSSchedule("INumber = " + iTarget.ToString() + "AND NInterval = " + iInterval.ToString() + " AND MaskID = " + imask, "", eIType.Dynamic);
                                }
                                else {
                                    TTGInterface_Messages(System.DateTime.Now.ToString() + " - Invalid Interval Defintion (out of range). Review the Target State and Status Mode S Squitter Intervals Definition for the Dynamic Target (" + strSelChannel + " Target #" + sTgtInfo[0] + ").", false);
                                }
                            }
                            if(drMSSchedule.Length > 0) {
                                // Selector values: 0 StartTime, 1 StopTime, 2 Enabled, 3
                                // Power_Level, 4 Channel. Any other value leaves the row
                                // unchanged.
                                switch(Convert.ToByte(sTgtInfo[1])) {
                                    case 0:
                                        drMSSchedule[0].BeginEdit();
                                        drMSSchedule[0]["StartTime"] = Convert.ToDouble(sTgtInfo[3]);
                                        drMSSchedule[0].EndEdit();
                                        break;
                                    case 1:
                                        drMSSchedule[0].BeginEdit();
                                        drMSSchedule[0]["StopTime"] = Convert.ToDouble(sTgtInfo[3]);
                                        drMSSchedule[0].EndEdit();
                                        break;
                                    case 2:
                                        drMSSchedule[0].BeginEdit();
                                        // Convert.ToBoolean accepts only "True" or "False" text
                                        // (any case); other text throws into the catch block.
                                        drMSSchedule[0]["Enabled"] = Convert.ToBoolean(sTgtInfo[3]);
                                        drMSSchedule[0].EndEdit();
                                        break;
                                    case 3:
                                        // Power and channel edits apply only to the two MPX
                                        // scenario types and are silently ignored for ClassAttack.
                                        if((scenarioTypeSelected == eScenarioType.MPXClassAttack) || (scenarioTypeSelected == eScenarioType.SSXMPXPlusClassAttack)) {
                                            drMSSchedule[0].BeginEdit();
                                            drMSSchedule[0]["Power_Level"] = Convert.ToDouble(sTgtInfo[3]);
                                            drMSSchedule[0].EndEdit();
                                        }
                                        break;
                                    case 4:
                                        if((scenarioTypeSelected == eScenarioType.MPXClassAttack) || (scenarioTypeSelected == eScenarioType.SSXMPXPlusClassAttack)) {
                                            drMSSchedule[0].BeginEdit();
                                            drMSSchedule[0]["Channel"] = Convert.ToDouble(sTgtInfo[3]);
                                            drMSSchedule[0].EndEdit();
                                        }
                                        break;
                                }
                            }
                        }
                        else {
                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - Target State and Status Squitter Schedule. " + "Invalid Intruder Mode. Review the definition for the Dynamic Intruder Number " + iTarget.ToString() + " (Intruder Mode).", false);
                        }
                    }
                }
            }
            catch(Exception ex) {
                // Any exception, from parsing, indexing or table access, is shown as an update
                // failure. Edits already made before the exception remain.
                ShowErrorIndicator(this.txtMenuName, "Refresh Controls - Dynamic Target State and Status Schedule Interval Update Fields - " + ex.Message, "Update Failed", true);
            }
            finally {
                // Runs on success, rejection and exception alike, so a caller waiting on this
                // handler is always released.
                doScenarioMember.Set();
            }
        }
        
        /// <summary>
        /// Static counterpart of the dynamic handler. A static intruder has a single interval
        /// spanning its whole epoch, and only Enabled and Power_Level can be edited.
        /// </summary>
        private void Scenario_StaticTargetUpdateFields(byte[] data) {
            // Payload layout: [0] intruder number, [1] field selector, [2] new value. There is no
            // interval field.
            string[] sTgtInfo = System.Text.Encoding.ASCII.GetString(data).Split(new char[] { ',' });
            // Static schedules always use interval number 1.
            short iInterval = 1;
            short imask = 0;
            short result = 0;
            double parsedValue = 0;
            bool newTarget = false;
            bool bCanStart = true;
            string strSelChannel = "";

            try {
                int iTarget = Convert.ToInt16(sTgtInfo[0]);
                if((scenarioTypeSelected == eScenarioType.SSXMPXPlusClassAttack) || (scenarioTypeSelected == eScenarioType.ClassAttack) || (scenarioTypeSelected == eScenarioType.MPXClassAttack)) {
                    currentScenario.actionEvent = eActionEvent.DB_Update;
                    switch(scenarioTypeSelected) {
                        case eScenarioType.MPXClassAttack:
                        case eScenarioType.SSXMPXPlusClassAttack:
                            switch(currentScenario.ChannelGrouping) {
                                case ePelrizaTxChannels.Rx1:
                                    // Raises the static counter of the grouped channel to iTarget,
                                    // as in the dynamic handler, and marks the target as new.
                                    if((currentScenario.numStatQ1090RX1.Value - iTarget) < 0) {
                                        currentScenario.numStatQ1090RX1.Value += System.Math.Abs(currentScenario.numStatQ1090RX1.Value - iTarget);
                                        newTarget = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Rx2:
                                    if((currentScenario.numStatQ1090RX2.Value - iTarget) < 0) {
                                        currentScenario.numStatQ1090RX2.Value += System.Math.Abs(currentScenario.numStatQ1090RX2.Value - iTarget);
                                        newTarget = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Rx3:
                                    if((currentScenario.numStatQ1090RX3.Value - iTarget) < 0) {
                                        currentScenario.numStatQ1090RX3.Value += System.Math.Abs(currentScenario.numStatQ1090RX3.Value - iTarget);
                                        newTarget = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Rx4:
                                    if((currentScenario.numStatQ1090RX4.Value - iTarget) < 0) {
                                        currentScenario.numStatQ1090RX4.Value += System.Math.Abs(currentScenario.numStatQ1090RX4.Value - iTarget);
                                        newTarget = true;
                                    }
                                    break;
                            }
                            break;
                        default:
                            // For ClassAttack, an intruder number above numStatic is rejected with
                            // a message.
                            if((currentScenario.numStatic.Value - iTarget) < 0) {
                                bCanStart = false;
                                currentScenario.actionEvent = eActionEvent.NoEvent;
                                TTGInterface_Messages(System.DateTime.Now.ToString() + " - Target State and Status Squitter Schedule. " + "Invalid Intruder Number. The Static Intruder Number " + iTarget.ToString() + " must be previously defined.", false);
                            }
                            break;
                    }
                    if(bCanStart) {
                        currentScenario.actionEvent = eActionEvent.NoEvent;
                        strSelChannel = scenarioTypeSelected == eScenarioType.MPXClassAttack ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : mytools.PELRIZAAllChannels[0];
                        iTarget = currentScenario.GetINumber(eIType.Static, (short)iTarget, (short)iTarget, strSelChannel);
                        // The record kind passed is 2 here, against 3 in the dynamic handlers.
                        DataRow drIntruderInfo = currentScenario.GetIntruderRecord(2, iTarget);
                        // ClassAttack static intruders take their channel from the Channel column,
                        // not TxChannel.
                        strSelChannel = scenarioTypeSelected == eScenarioType.MPXClassAttack || scenarioTypeSelected == eScenarioType.SSXMPXPlusClassAttack ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : drIntruderInfo["Channel"].ToString();
                        if((drIntruderInfo["Intruder_Mode"].ToString().CompareTo(mytools.AllIntruderModeScenario[(int)eIntruder_Mode_Scenario.AirImSv]) == 0) || (drIntruderInfo["Intruder_Mode"].ToString().CompareTo(mytools.AllIntruderModeScenario[(int)eIntruder_Mode_Scenario.Mode_5]) == 0) ||
                            (drIntruderInfo["Intruder_Mode"].ToString().CompareTo(mytools.AllIntruderModeScenario[(int)eIntruder_Mode_Scenario.Mode_5_Level1]) == 0)) {
                            double intStart = double.TryParse(drIntruderInfo["EpochStart"].ToString(), out parsedValue) ? parsedValue : 0;
                            double intStop = double.TryParse(drIntruderInfo["EpochStop"].ToString(), out parsedValue) ? parsedValue : 0;
                            double intPower = double.TryParse(drIntruderInfo["Power_Level"].ToString(), out parsedValue) ? parsedValue : -20;
                            DataRow[] drTSSMaskID = currentScenario.SelectSquitters("INumber = " + iTarget.ToString() + " And " + " Name LIKE '%TARGET STATE AND STATUS%'", eIType.Static);
                            if(drTSSMaskID.Length > 0) {
                                imask = short.TryParse(drTSSMaskID[0]["MaskID"].ToString(), out result) ? result : mytools.TSSMaskID;
                            }
                            else {
                                imask = mytools.TSSMaskID;
                            }
                            // A newly counted target loses any rows under this mask and gets one
                            // interval from EpochStart to EpochStop.
                            if(newTarget) {
                                currentScenario.RemoveMSSchedule("INumber = " + iTarget.ToString() + " AND MaskID = " + imask, eIType.Static);
                                AddMSScheduleScenarioTable(iTarget, imask, "Static", true, 1, intStart, intStop, iInterval, intPower, strSelChannel);
                            }
                            DataRow[] drMSSchedule = currentScenario.SelectMSSchedule("INumber = " + iTarget.ToString() + "AND NInterval = " + iInterval.ToString() + " AND MaskID = " + imask, "", eIType.Static);
                            // When interval 1 is missing, it is created with the same full-epoch
                            // span and then queried again so the edit can apply.
                            if (drMSSchedule.Length <= 0) {
                                AddMSScheduleScenarioTable(iTarget, imask, "Static", true, 1, intStart, intStop, iInterval, intPower, strSelChannel);
                                drMSSchedule = currentScenario.SelectMSSchedule("INumber = " + iTarget.ToString() + "AND NInterval = " + iInterval.ToString() + " AND MaskID = " + imask, "", eIType.Static);
                            }
                            if(drMSSchedule.Length > 0) {
                                // Only selector 2 (Enabled) and selector 3 (Power_Level, MPX types
                                // only) have an effect. Start, stop and channel cannot be changed
                                // here.
                                switch(Convert.ToByte(sTgtInfo[1])) {
                                    case 2:
                                        drMSSchedule[0].BeginEdit();
                                        drMSSchedule[0]["Enabled"] = Convert.ToBoolean(sTgtInfo[2]);
                                        drMSSchedule[0].EndEdit();
                                        break;
                                    case 3:
                                        if((scenarioTypeSelected == eScenarioType.MPXClassAttack) || (scenarioTypeSelected == eScenarioType.SSXMPXPlusClassAttack)) {
                                            drMSSchedule[0].BeginEdit();
                                            drMSSchedule[0]["Power_Level"] = Convert.ToDouble(sTgtInfo[2]);
                                            drMSSchedule[0].EndEdit();
                                        }
                                        break;
                                }
                            }
                        }
                        else {
                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - Target State and Status Squitter Schedule. " + "Invalid Intruder Mode. Review the definition for the Static Intruder Number " + iTarget.ToString() + " (Intruder Mode).", false);
                        }
                    }
                }
            }
            catch(Exception ex) {
                ShowErrorIndicator(this.txtMenuName, "Refresh Controls - Static Position Even Schedule Interval Update Fields - " + ex.Message, "Update Failed", true);
            }
            finally {
                doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Rebuilds all Aircraft Operational Status intervals of a dynamic intruder with a
        /// requested interval count. Existing intervals under that mask are always discarded.
        /// </summary>
        private void Scenario_DynamicAOSNIntervals(byte[] data) {
            // Payload layout: [0] intruder number, [1] number of intervals wanted.
            string[] sAOSInfo = System.Text.Encoding.ASCII.GetString(data).Split(new char[] { ',' });
            short imask = 0;
            short result = 0;
            double parsedValue = 0;
            string strSelChannel = "";
            bool bCanStart = true;

            try {
                int iTarget = Convert.ToInt16(sAOSInfo[0]);
                if((scenarioTypeSelected == eScenarioType.SSXMPXPlusClassAttack) || (scenarioTypeSelected == eScenarioType.ClassAttack) || (scenarioTypeSelected == eScenarioType.MPXClassAttack)) {
                    currentScenario.actionEvent = eActionEvent.DB_Update;
                    switch(scenarioTypeSelected) {
                        case eScenarioType.MPXClassAttack:
                        case eScenarioType.SSXMPXPlusClassAttack:
                            switch(currentScenario.ChannelGrouping) {
                                case ePelrizaTxChannels.Rx1:
                                    // The counter is raised as in the other handlers, but no
                                    // new-target flag is kept, because the schedule is rebuilt
                                    // regardless.
                                    if((currentScenario.numDynQ1090RX1.Value - iTarget) < 0) {
                                        currentScenario.numDynQ1090RX1.Value += System.Math.Abs(currentScenario.numDynQ1090RX1.Value - iTarget);
                                    }
                                    break;
                                case ePelrizaTxChannels.Rx2:
                                    if((currentScenario.numDynQ1090RX2.Value - iTarget) < 0) {
                                        currentScenario.numDynQ1090RX2.Value += System.Math.Abs(currentScenario.numDynQ1090RX2.Value - iTarget);
                                    }
                                    break;
                                case ePelrizaTxChannels.Rx3:
                                    if((currentScenario.numDynQ1090RX3.Value - iTarget) < 0) {
                                        currentScenario.numDynQ1090RX3.Value += System.Math.Abs(currentScenario.numDynQ1090RX3.Value - iTarget);
                                    }
                                    break;
                                case ePelrizaTxChannels.Rx4:
                                    if((currentScenario.numDynQ1090RX4.Value - iTarget) < 0) {
                                        currentScenario.numDynQ1090RX4.Value += System.Math.Abs(currentScenario.numDynQ1090RX4.Value - iTarget);
                                    }
                                    break;
                            }
                            break;
                        default:
                            if((currentScenario.numDynamic.Value - iTarget) < 0) {
                                bCanStart = false;
                                currentScenario.actionEvent = eActionEvent.NoEvent;
                                TTGInterface_Messages(System.DateTime.Now.ToString() + " - AOS Squitter Schedule. " + "Invalid Intruder Number. The Dynamic Intruder Number " + iTarget.ToString() + " must be previously defined.", false);
                            }
                            break;
                    }
                    if(bCanStart) {
                        currentScenario.actionEvent = eActionEvent.NoEvent;
                        strSelChannel = scenarioTypeSelected == eScenarioType.MPXClassAttack ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : mytools.PELRIZAAllChannels[0];
                        iTarget = currentScenario.GetINumber(eIType.Dynamic, (short)iTarget, (short)iTarget, strSelChannel);
                        DataRow drIntruderInfo = currentScenario.GetIntruderRecord(3, iTarget);
                        strSelChannel = scenarioTypeSelected == eScenarioType.MPXClassAttack || scenarioTypeSelected == eScenarioType.SSXMPXPlusClassAttack ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : drIntruderInfo["TxChannel"].ToString();
                        if ((drIntruderInfo["Intruder_Mode"].ToString().CompareTo(mytools.AllIntruderModeScenario[(int)eIntruder_Mode_Scenario.AirImSv]) == 0) || (drIntruderInfo["Intruder_Mode"].ToString().CompareTo(mytools.AllIntruderModeScenario[(int)eIntruder_Mode_Scenario.Mode_5]) == 0) ||
                            (drIntruderInfo["Intruder_Mode"].ToString().CompareTo(mytools.AllIntruderModeScenario[(int)eIntruder_Mode_Scenario.Mode_5_Level1]) == 0)) {
                            double intStart = double.TryParse(drIntruderInfo["EpochStart"].ToString(), out parsedValue) ? parsedValue : 0;
                            double intStop = double.TryParse(drIntruderInfo["EpochStop"].ToString(), out parsedValue) ? parsedValue : 0;
                            double intPower = double.TryParse(drIntruderInfo["Power_Level"].ToString(), out parsedValue) ? parsedValue : -20;
                            // The mask comes from the intruder's squitter whose Name contains
                            // AIRCRAFT OPERATIONAL STATUS, with mytools.AOSMaskID as the fallback.
                            DataRow[] drTSSMaskID = currentScenario.SelectSquitters("INumber = " + iTarget.ToString() + " And " + " Name LIKE '%AIRCRAFT OPERATIONAL STATUS%'", eIType.Dynamic);
                            if(drTSSMaskID.Length > 0) {
                                imask = short.TryParse(drTSSMaskID[0]["MaskID"].ToString(), out result) ? result : mytools.AOSMaskID;
                            }
                            else {
                                imask = mytools.AOSMaskID;
                            }
                            // Every call deletes all rows for this intruder and mask, so the old
                            // intervals and any edits to them are lost.
                            currentScenario.RemoveMSSchedule("INumber = " + iTarget.ToString() + " AND MaskID = " + imask, eIType.Dynamic);
                            // Example: EpochStart 2.5, EpochStop 8, request 10 gives a truncated
                            // length of 5, so five intervals are built. A request of 0 or less
                            // still yields one interval covering the whole epoch.
                            int value = (int)((intStop - intStart) / 1) > Convert.ToInt32(sAOSInfo[1]) ? Convert.ToInt32(sAOSInfo[1]) : (int)((intStop - intStart) / 1);
                            double start = intStart;
                            double stop = start + 1;
                            int j = 0;
                            for(; j < (value - 1); j++) {
                                AddMSScheduleScenarioTable(iTarget, imask, "Dynamic", true, 1, start, stop, (short)(j + 1), intPower, strSelChannel);
                                start = stop + mytools.WptResolution;
                                stop = start + 1;
                            }
                            // The final interval is stretched to EpochStop, as in the Target State
                            // and Status rebuild.
                            stop = intStop;
                            AddMSScheduleScenarioTable(iTarget, imask, "Dynamic", true, 1, start, stop, (short)(j + 1), intPower, strSelChannel);
                        }
                        else {
                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - AOS Squitter Schedule. " + "Invalid Intruder Mode. Review the definition for the Dynamic Intruder Number " +
                            iTarget.ToString() + " (Intruder Mode).", false);
                        }
                    }
                }
            }
            catch(Exception ex) {
                // Exceptions are reported here and leave the table as far as it was rebuilt.
                ShowErrorIndicator(this.txtMenuName, "Refresh Controls - Dynamic Intruder Aircraft Operational Status Schedule Intervals - " + ex.Message, "Update Failed", true);
            }
            finally {
                // Calls Set on every exit path, as the other two handlers do.
                doScenarioMember.Set();
            }
        }
    }
}
