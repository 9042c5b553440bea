/*
 * Handles scenario updates for the main form. The largest method parses a comma-separated ASCII
 * command and edits the dynamic UAT ADS-B schedule of one target in the shared static
 * currentScenario. It first makes sure the addressed message exists in table 49, then makes sure
 * the addressed interval exists in table 50, and only then writes one field of that interval. The
 * other methods set the ground-station count, or return the scenario controls and tables to their
 * defaults. Every method signals a wait handle when it finishes: doScenarioMember in most cases,
 * doAddGndStations on the hardware ground-station path, and only when doset is true in
 * TCASSystem_ScenarioReset.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Net.NetworkInformation;
using TPGEUtilities;
using TPGEMessage;
using TPGEReedSol;
using SYTATIX;
using System.Security.Cryptography;
using Microsoft.Win32;
using SoltaVel;
using DorbeVan;
using uctrlScope;
using NationalInstruments.UI;
using System.ServiceModel;
using NationalInstruments.UI.WindowsForms;
using AlvaLor;

namespace PelsaDex

{
    public partial class frmTMain : System.Windows.Forms.Form
    {


        /// <summary>
        /// Passed as the control argument to ShowErrorIndicator when the interval update throws.
        /// </summary>
        public TextBox txtMenuName;

        private eActionEvent actionEvent = eActionEvent.None;

        /// <summary>
        /// Set back to 0 by both RefreshScenarioInitialize and TCASSystem_ScenarioReset.
        /// </summary>
        public byte FruitBoardNumber = 0;

        /// <summary>
        /// Created unsignaled and set by HWEXEC_ScenarioNumGround after it writes the
        /// ground-station count. As an AutoResetEvent it releases one waiter and then returns to
        /// unsignaled by itself.
        /// </summary>
        public AutoResetEvent doAddGndStations = new AutoResetEvent(false);

        /// <summary>
        /// Static, so it is shared across form instances. The interval update picks its branch from
        /// this value, and RefreshScenarioNumGround needs it to be GroundST.
        /// </summary>
        public static eScenarioType scenarioTypeSelected;
        /// <summary>
        /// Read by RefreshScenarioInitialize. The static-target checkbox is visible only in Normal
        /// or BulkTraffic mode.
        /// </summary>
        public static eTTGScenarioMode ScenarioMode;



        /// <summary>
        /// Creates any missing messages and intervals up to the addressed one, then changes one
        /// field of a dynamic UAT ADS-B schedule interval. Fields in the payload: 0 is the target
        /// number, 1 the message number (MaxMNumber), 2 selects which interval column to write, 3
        /// the interval number (held in MNumber), and 4 the new value, which also caps the interval
        /// count when a schedule is rebuilt.
        /// </summary>
        private void Scenario_DynamicUATADSBIntervalUpdateFields(byte[] data)
        {
            string tmpString = Encoding.ASCII.GetString(data);
            // Split keeps empty fields, so an empty entry reaches Convert and throws
            // FormatException. Fewer than four fields makes the nargs[3] read throw. Both cases
            // end in the catch block.
            string[] nargs = tmpString.Split(new char[] { ',' });
            int AddRecs = 0;
            int index = 0;
            uint uint_tmp = 0;
            double double_value = 0;
            // Set only in the UAT channel branch, when the target count had to grow. It then
            // forces the target's messages and the addressed message's intervals to be rebuilt.
            bool doMSGS = false;
            string target_type = "";

            try
            {
                // Convert.ToInt16 throws OverflowException for any value outside -32768..32767, so
                // the parsed target number always fits a short even though INumber is declared
                // int.
                short MaxMNumber = Convert.ToInt16(nargs[1]);
                short MNumber = Convert.ToInt16(nargs[3]);
                int INumber = Convert.ToInt16(nargs[0]);
                // Only DynamicAircraft, WeatherAircraft and UATDFDTraffic do any work. For any
                // other type nothing changes, but the finally block still signals.
                switch (scenarioTypeSelected)
                {
                    case eScenarioType.DynamicAircraft:
                    case eScenarioType.WeatherAircraft:
                        {
                            // Only the UAT1 and UAT2 groupings are handled. Any other grouping
                            // posts an invalid-channel message and skips the whole update.
                            if (currentScenario.ChannelGrouping == ePelrizaTxChannels.UAT1 || currentScenario.ChannelGrouping == ePelrizaTxChannels.UAT2)
                            {
                                // The count control is changed only while the scenario's
                                // actionEvent is DynamicUpdate. It is set back to None right after
                                // the switch.
                                currentScenario.actionEvent = eActionEvent.DynamicUpdate;

                                switch (currentScenario.ChannelGrouping)
                                {
                                    case ePelrizaTxChannels.UAT1:
                                        // Raises the UAT1 dynamic count to INumber when it is
                                        // lower. value + |value − INumber| equals INumber in this
                                        // case, for example 3 + |3 − 5| = 5. A count already at or
                                        // above INumber is left as it is.
                                        if ((currentScenario.numDynQUATRX1.Value - INumber) < 0)
                                        {
                                            currentScenario.numDynQUATRX1.Value = currentScenario.numDynQUATRX1.Value + Math.Abs(currentScenario.numDynQUATRX1.Value - INumber);
                                            doMSGS = true;
                                        }
                                        break;
                                    case ePelrizaTxChannels.UAT2:
                                        // Same raise-to-INumber rule for the UAT2 count.
                                        if ((currentScenario.numDynQUATRX2.Value - INumber) < 0)
                                        {
                                            currentScenario.numDynQUATRX2.Value = currentScenario.numDynQUATRX2.Value + Math.Abs(currentScenario.numDynQUATRX2.Value - INumber);
                                            doMSGS = true;
                                        }
                                        break;
                                }

                                currentScenario.actionEvent = eActionEvent.None;
                                // Channel name looked up by the grouping's byte value. It is
                                // passed to GetINumber and shown in the out-of-range message.
                                target_type = mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping];

                                // The number from the command is replaced with the one GetINumber
                                // returns for this dynamic target and channel. Every table filter
                                // below uses the returned value.
                                INumber = currentScenario.GetINumber(eIType.Dynamic, (short)INumber, (short)INumber, target_type);
                                // Record row from GetIntruderRecord with selector 3. Columns 3 and
                                // 4 give the range start and stop, column 13 the transmit power,
                                // and column 74 is passed to GetUATAGState.
                                DataRow INums = currentScenario.GetIntruderRecord(3, INumber);

                                uint.TryParse(INums[5].ToString(), out uint_tmp);
                                // Start and stop fall back to 0 when they do not parse. The
                                // transmit power falls back to -20.
                                double IStartXRange = double.TryParse(INums[3].ToString(), out double_value) ? double_value : 0;
                                double IStopXRange = double.TryParse(INums[4].ToString(), out double_value) ? double_value : 0;
                                double txPower = double.TryParse(INums[13].ToString(), out double_value) ? double_value : -20;
                                short A14State = mytools.GetUATAGState(INums[74].ToString());
                                
                                // After the count grew, all UAT ADS-B messages and schedule rows
                                // of the target are removed. MaxMNumber messages are then created
                                // again, each followed by a schedule-rate update that uses how
                                // many messages the target has at that moment.
                                if (doMSGS)
                                {
                                    currentScenario.RemoveUATADSB("INumber = " + INumber.ToString(), eIType.Dynamic);
                                    currentScenario.RemoveDUATADSBMsgSchedule("INumber = " + INumber.ToString());
                                    for (short mNumber = 1; mNumber <= MaxMNumber; ++mNumber)
                                    {
                                        this.CreatePayLoadMsgData((short)INumber, "Dynamic", 0, A14State, false, false);
                                        currentScenario.UpdateUATADSBMsgScheduleRate((short)INumber, currentScenario.SelectUATADSBMsg("INumber = " + (short)INumber, "", eIType.Dynamic).Length);
                                    }
                                }

                                // Checks table 49 for the addressed message (INumber, MaxMNumber).
                                // If it is missing, messages are created from one past the highest
                                // existing MNumber up to MaxMNumber.
                                DataRow[] messageRows = currentScenario.dataSetScenario.Tables[49].Select("INumber = " + INumber.ToString() + " AND MNumber = " + MaxMNumber.ToString());
                                if (messageRows.Length <= 0)
                                {
                                    short highestMNumber = 0;

                                    // Sorted by MNumber descending, so row 0 has the highest, and
                                    // its column 1 is read as that MNumber. With no rows,
                                    // highestMNumber stays 0 and creation starts at 1.
                                    DataRow[] mNumberRows = currentScenario.dataSetScenario.Tables[49].Select("INumber = " + INumber.ToString(), "MNumber DESC");
                                    if (mNumberRows.Length > 0)
                                        highestMNumber = Convert.ToInt16(mNumberRows[0][1].ToString());

                                    int intruderNumber = INumber;

                                    // Example: highest existing MNumber 2 and MaxMNumber 4 give
                                    // two passes, for 3 and 4. When the highest is already at or
                                    // above MaxMNumber the loop does nothing.
                                    for (short mNumber = (short)(highestMNumber + 1); mNumber <= MaxMNumber; ++mNumber)
                                    {
                                        this.CreatePayLoadMsgData((short)intruderNumber, "Dynamic", 0, A14State, false, false);
                                        currentScenario.UpdateUATADSBMsgScheduleRate((short)intruderNumber, currentScenario.SelectUATADSBMsg("INumber = " + (short)intruderNumber, "", eIType.Dynamic).Length);
                                    }
                                    messageRows = currentScenario.dataSetScenario.Tables[49].Select("INumber = " + INumber.ToString() + " AND MNumber = " + MaxMNumber.ToString());
                                }

                                // Rebuild of the addressed message's intervals after the target
                                // was regrown. Its old schedule rows are removed, then the range
                                // is cut into rate-sized steps.
                                if (doMSGS)
                                {
                                    currentScenario.RemoveDUATADSBMsgSchedule("INumber = " + INumber.ToString() + " AND MNumber = " + MaxMNumber.ToString());
                                    // AddRecs is the smaller of two numbers: how many whole
                                    // rate-sized steps fit in the range (truncated toward zero),
                                    // and the count in field 4. Example: start 0, stop 100 and
                                    // rate 30 give 3.33, cast to 3; with field 4 = 5, AddRecs = 3.
                                    AddRecs = (int)((IStopXRange - IStartXRange) / Convert.ToDouble(currentScenario.numUATADSBRate.Value)) > Convert.ToInt32(nargs[4]) ? Convert.ToInt32(nargs[4]) : (int)((IStopXRange - IStartXRange) / Convert.ToDouble(currentScenario.numUATADSBRate.Value));
                                    double startX = IStartXRange;
                                    double stopX = 0;
                                    // Adds AddRecs − 1 fixed-width intervals numbered from 1.
                                    // Continuing the example: [0,30] as 1 and [30,60] as 2, which
                                    // leaves index at 2.
                                    for (index = 0; index < AddRecs - 1; ++index)
                                    {
                                        stopX = startX + Convert.ToDouble(currentScenario.numUATADSBRate.Value);
                                        // Each call gets the target, the message number, true, the
                                        // rate, the interval's start and stop, its 1-based number
                                        // and the transmit power.
                                        AddDUATADSBScheduleScenarioTable(INumber, MaxMNumber, true, Convert.ToDouble(currentScenario.numUATADSBRate.Value), startX, stopX, (short)(index + 1), txPower);
                                        startX = stopX;
                                    }
                                    // The last interval always ends at the range stop, so it takes
                                    // the remainder: [60,100] as 3. With AddRecs 0 or 1 the loop
                                    // is skipped and one interval covers the whole range as number
                                    // 1.
                                    stopX = IStopXRange;
                                    AddDUATADSBScheduleScenarioTable(INumber, MaxMNumber, true, Convert.ToDouble(currentScenario.numUATADSBRate.Value), startX, stopX, (short)(index + 1), txPower);
                                }

                                // Looks up the addressed interval, using field 3 (MNumber) as
                                // NInterval. If it is absent, intervals are appended after the
                                // latest one until it exists.
                                DataRow[] intervalRows = currentScenario.dataSetScenario.Tables[50].Select("INumber = " + INumber.ToString() + " AND MNumber = " + MaxMNumber.ToString() + " AND NInterval = " + MNumber.ToString());
                                if (intervalRows.Length <= 0)
                                {
                                    short lastNInterval = 0;
                                    double startX = 0;
                                    double stopX = 0;

                                    // Sorted by NInterval descending, so row 0 is the latest
                                    // interval. Its column 2 is taken as the last NInterval, and
                                    // its column 4 as where the next interval starts.
                                    DataRow[] existingIntervalRows = currentScenario.dataSetScenario.Tables[50].Select("INumber = " + INumber.ToString() + " AND MNumber = " + MaxMNumber.ToString(), "NInterval DESC");
                                    if (existingIntervalRows.Length > 0)
                                    {
                                        lastNInterval = Convert.ToInt16(existingIntervalRows[0][2].ToString());
                                        startX = Convert.ToDouble(existingIntervalRows[0][4].ToString());
                                        // When intervals already exist, AddRecs is just the
                                        // requested interval number and is not capped by the
                                        // range.
                                        AddRecs = MNumber;
                                    }
                                    else
                                    {
                                        // With no earlier intervals, AddRecs is the requested
                                        // number capped by the rate-sized steps that fit the
                                        // range, the same way as in the rebuild above.
                                        AddRecs = (int)((IStopXRange - IStartXRange) / Convert.ToDouble(currentScenario.numUATADSBRate.Value)) > MNumber ? MNumber : (int)((IStopXRange - IStartXRange) / Convert.ToDouble(currentScenario.numUATADSBRate.Value));
                                        startX = IStartXRange;
                                    }

                                    // Ensure start position is less than end position
                                    if (startX >= IStopXRange)
                                    {
                                        // The continuation point is at or past the range stop. A
                                        // new start is worked out as column 3 of the latest row
                                        // plus one rate step; if that falls inside the range, it
                                        // replaces that row's column 4. This reads
                                        // existingIntervalRows[0], so with no earlier interval the
                                        // index throws and the catch block reports it.
                                        startX = Convert.ToDouble(existingIntervalRows[0][3]) + Convert.ToDouble(currentScenario.numUATADSBRate.Value);

                                        if (startX < IStopXRange)
                                        {
                                            existingIntervalRows[0].BeginEdit();
                                            existingIntervalRows[0][4] = startX;
                                            existingIntervalRows[0].EndEdit();
                                        }
                                    }

                                    // Proceed with ADS-B message interval computation only if the start position is less than the end position                            
                                    if (startX < IStopXRange)
                                    {
                                        // Calculate the UAT ADS-B message intervals
                                        for (index = lastNInterval; index < AddRecs - 1; ++index)
                                        {
                                            // Starting from lastNInterval keeps the numbering
                                            // continuous. Example: latest interval 2 continuing at
                                            // 60, requested interval 4, rate 30, stop 200. Pass
                                            // index 2 adds [60,90] as 3, the loop stops at index
                                            // 3, and the final interval [90,200] becomes 4.
                                            stopX = startX + Convert.ToDouble(currentScenario.numUATADSBRate.Value);
                                            AddDUATADSBScheduleScenarioTable(INumber, MaxMNumber, true, Convert.ToDouble(currentScenario.numUATADSBRate.Value), startX, stopX, (short)(index + 1), txPower);
                                            startX = stopX;
                                        }

                                        // Add the final interval
                                        stopX = IStopXRange;
                                        // The final appended interval always runs to IStopXRange
                                        // and is numbered one past the last loop index. The
                                        // re-select below then looks for the requested interval
                                        // among the new rows.
                                        AddDUATADSBScheduleScenarioTable(INumber, MaxMNumber, true, Convert.ToDouble(currentScenario.numUATADSBRate.Value), startX, stopX, (short)(index + 1), txPower);

                                        // Refresh the DataTable
                                        intervalRows = currentScenario.dataSetScenario.Tables[50].Select("INumber = " + INumber.ToString() + " AND MNumber = " + MaxMNumber.ToString() + " AND NInterval = " + MNumber.ToString());
                                    }
                                    else
                                    {
                                        // When no interval can fit before IStopXRange, only this
                                        // message is raised. intervalRows stays empty, so the
                                        // field edit below is skipped.
                                        TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Interval Defintion (out of range). Review the UAT ADS-B Intervals Definition for the Dynamic Target (" +
                                            target_type + " Target #" + nargs[0] + " ADS-B #" + MaxMNumber.ToString() + ").", false);
                                    }
                                }

                                if (intervalRows.Length > 0)
                                {
                                    // Field 2 picks the column that field 4 is written to. 4 and 5
                                    // store a double in columns 3 and 4. 6 stores a bool in column
                                    // 5 (byte zero is false, any other value true). 7 stores a
                                    // double in column 7. Any other selector changes nothing.
                                    switch (Convert.ToByte(nargs[2]))
                                    {
                                        case 4:
                                            // BeginEdit and EndEdit wrap each write, so the change
                                            // is committed to the row as one edit.
                                            intervalRows[0].BeginEdit();
                                            intervalRows[0][3] = Convert.ToDouble(nargs[4]);
                                            intervalRows[0].EndEdit();
                                            break;
                                        case 5:
                                            intervalRows[0].BeginEdit();
                                            intervalRows[0][4] = Convert.ToDouble(nargs[4]);
                                            intervalRows[0].EndEdit();
                                            break;
                                        case 6:
                                            intervalRows[0].BeginEdit();
                                            intervalRows[0][5] = Convert.ToBoolean(Convert.ToByte(nargs[4]));
                                            intervalRows[0].EndEdit();
                                            break;
                                        case 7:
                                            intervalRows[0].BeginEdit();
                                            intervalRows[0][7] = Convert.ToDouble(nargs[4]);
                                            intervalRows[0].EndEdit();
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            else
                                this.TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Channel Grouping (" + mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] + ") for add dynamic ADS-B messages.", false);

                            break;
                        }

                    // Runs only when the current scenario's own type is also UATDFDTraffic. It
                    // raises numDynamic instead of a per-channel count, passes an empty channel
                    // name, and otherwise repeats the steps of the UAT branch.
                    case eScenarioType.UATDFDTraffic:

                        if (currentScenario.ScenarioType == eScenarioType.UATDFDTraffic)
                        {
                            currentScenario.actionEvent = eActionEvent.DynamicUpdate;
                            // Raises numDynamic to INumber using the same value + |value −
                            // INumber| rule.
                            if ((currentScenario.numDynamic.Value - INumber) < 0)
                                currentScenario.numDynamic.Value = currentScenario.numDynamic.Value + Math.Abs(currentScenario.numDynamic.Value - INumber);

                            currentScenario.actionEvent = eActionEvent.None;
                            // The empty channel name goes to GetINumber and also appears in the
                            // out-of-range message.
                            target_type = "";

                            INumber = currentScenario.GetINumber(eIType.Dynamic, (short)INumber, (short)INumber, target_type);
                            DataRow INums = currentScenario.GetIntruderRecord(3, INumber);

                            uint.TryParse(INums[5].ToString(), out uint_tmp);
                            double IStartXRange = double.TryParse(INums[3].ToString(), out double_value) ? double_value : 0;
                            double IStopXRange = double.TryParse(INums[4].ToString(), out double_value) ? double_value : 0;
                            double txPower = double.TryParse(INums[13].ToString(), out double_value) ? double_value : -20;
                            short A14State = mytools.GetUATAGState(INums[74].ToString());

                            if (doMSGS)
                            {
                                currentScenario.RemoveUATADSB("INumber = " + INumber.ToString(), eIType.Dynamic);
                                currentScenario.RemoveDUATADSBMsgSchedule("INumber = " + INumber.ToString());
                                for (short mNumber = 1; mNumber <= MaxMNumber; ++mNumber)
                                {
                                    this.CreatePayLoadMsgData((short)INumber, "Dynamic", 0, A14State, false, false);
                                    currentScenario.UpdateUATADSBMsgScheduleRate((short)INumber, currentScenario.SelectUATADSBMsg("INumber = " + (short)INumber, "", eIType.Dynamic).Length);
                                }
                            }

                            // Same check-and-fill of missing messages in table 49 as in the UAT
                            // branch.
                            DataRow[] messageRows = currentScenario.dataSetScenario.Tables[49].Select("INumber = " + INumber.ToString() + " AND MNumber = " + MaxMNumber.ToString());
                            if (messageRows.Length <= 0)
                            {
                                short highestMNumber = 0;

                                DataRow[] mNumberRows = currentScenario.dataSetScenario.Tables[49].Select("INumber = " + INumber.ToString(), "MNumber DESC");
                                if (mNumberRows.Length > 0)
                                    highestMNumber = Convert.ToInt16(mNumberRows[0][1].ToString());

                                int intruderNumber = INumber;

                                for (short mNumber = (short)(highestMNumber + 1); mNumber <= MaxMNumber; ++mNumber)
                                {
                                    this.CreatePayLoadMsgData((short)intruderNumber, "Dynamic", 0, A14State, false, false);
                                    currentScenario.UpdateUATADSBMsgScheduleRate((short)intruderNumber, currentScenario.SelectUATADSBMsg("INumber = " + (short)intruderNumber, "", eIType.Dynamic).Length);
                                }
                                messageRows = currentScenario.dataSetScenario.Tables[49].Select("INumber = " + INumber.ToString() + " AND MNumber = " + MaxMNumber.ToString());
                            }

                            if (doMSGS)
                            {
                                currentScenario.RemoveDUATADSBMsgSchedule("INumber = " + INumber.ToString() + " AND MNumber = " + MaxMNumber.ToString());
                                AddRecs = (int)((IStopXRange - IStartXRange) / Convert.ToDouble(currentScenario.numUATADSBRate.Value)) > Convert.ToInt32(nargs[4]) ? Convert.ToInt32(nargs[4]) : (int)((IStopXRange - IStartXRange) / Convert.ToDouble(currentScenario.numUATADSBRate.Value));
                                double startX = IStartXRange;
                                double stopX = 0;
                                for (index = 0; index < AddRecs - 1; ++index)
                                {
                                    stopX = startX + Convert.ToDouble(currentScenario.numUATADSBRate.Value);
                                    AddDUATADSBScheduleScenarioTable(INumber, MaxMNumber, true, Convert.ToDouble(currentScenario.numUATADSBRate.Value), startX, stopX, (short)(index + 1), txPower);
                                    startX = stopX;
                                }
                                stopX = IStopXRange;
                                AddDUATADSBScheduleScenarioTable(INumber, MaxMNumber, true, Convert.ToDouble(currentScenario.numUATADSBRate.Value), startX, stopX, (short)(index + 1), txPower);
                            }

                            // Same interval lookup and append as in the UAT branch, keyed by
                            // (INumber, MaxMNumber, MNumber).
                            DataRow[] intervalRows = currentScenario.dataSetScenario.Tables[50].Select("INumber = " + INumber.ToString() + " AND MNumber = " + MaxMNumber.ToString() + " AND NInterval = " + MNumber.ToString());
                            if (intervalRows.Length <= 0)
                            {
                                short lastNInterval = 0;
                                double startX = 0;
                                double stopX = 0;

                                DataRow[] existingIntervalRows = currentScenario.dataSetScenario.Tables[50].Select("INumber = " + INumber.ToString() + " AND MNumber = " + MaxMNumber.ToString(), "NInterval DESC");
                                if (existingIntervalRows.Length > 0)
                                {
                                    lastNInterval = Convert.ToInt16(existingIntervalRows[0][2].ToString());
                                    startX = Convert.ToDouble(existingIntervalRows[0][4].ToString());
                                    AddRecs = MNumber;
                                }
                                else
                                {
                                    AddRecs = (int)((IStopXRange - IStartXRange) / Convert.ToDouble(currentScenario.numUATADSBRate.Value)) > MNumber ? MNumber : (int)((IStopXRange - IStartXRange) / Convert.ToDouble(currentScenario.numUATADSBRate.Value));
                                    startX = IStartXRange;
                                }

                                // Ensure start position is less than end position
                                if (startX >= IStopXRange)
                                {
                                    // Same recompute and write-back as above. It also needs an
                                    // existing interval row.
                                    startX = Convert.ToDouble(existingIntervalRows[0][3]) + Convert.ToDouble(currentScenario.numUATADSBRate.Value);

                                    if (startX < IStopXRange)
                                    {
                                        existingIntervalRows[0].BeginEdit();
                                        existingIntervalRows[0][4] = startX;
                                        existingIntervalRows[0].EndEdit();
                                    }
                                }

                                // Proceed with ADS-B message interval computation only if the start position is less than the end position                            
                                if (startX < IStopXRange)
                                {
                                    // Calculate the UAT ADS-B message intervals
                                    for (index = lastNInterval; index < AddRecs - 1; ++index)
                                    {
                                        stopX = startX + Convert.ToDouble(currentScenario.numUATADSBRate.Value);
                                        AddDUATADSBScheduleScenarioTable(INumber, MaxMNumber, true, Convert.ToDouble(currentScenario.numUATADSBRate.Value), startX, stopX, (short)(index + 1), txPower);
                                        startX = stopX;
                                    }

                                    // Add the final interval
                                    stopX = IStopXRange;
                                    AddDUATADSBScheduleScenarioTable(INumber, MaxMNumber, true, Convert.ToDouble(currentScenario.numUATADSBRate.Value), startX, stopX, (short)(index + 1), txPower);

                                    // Refresh the DataTable
                                    intervalRows = currentScenario.dataSetScenario.Tables[50].Select("INumber = " + INumber.ToString() + " AND MNumber = " + MaxMNumber.ToString() + " AND NInterval = " + MNumber.ToString());
                                }
                                else
                                {
                                    TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Interval Defintion (out of range). Review the UAT ADS-B Intervals Definition for the Dynamic Target (" +
                                        target_type + " Target #" + nargs[0] + " ADS-B #" + MaxMNumber.ToString() + ").", false);
                                }
                            }

                            if (intervalRows.Length > 0)
                            {
                                // Same selector mapping as above: 4, 5 and 7 write doubles to
                                // columns 3, 4 and 7, and 6 writes a bool to column 5.
                                switch (Convert.ToByte(nargs[2]))
                                {
                                    case 4:
                                        intervalRows[0].BeginEdit();
                                        intervalRows[0][3] = Convert.ToDouble(nargs[4]);
                                        intervalRows[0].EndEdit();
                                        break;
                                    case 5:
                                        intervalRows[0].BeginEdit();
                                        intervalRows[0][4] = Convert.ToDouble(nargs[4]);
                                        intervalRows[0].EndEdit();
                                        break;
                                    case 6:
                                        intervalRows[0].BeginEdit();
                                        intervalRows[0][5] = Convert.ToBoolean(Convert.ToByte(nargs[4]));
                                        intervalRows[0].EndEdit();
                                        break;
                                    case 7:
                                        intervalRows[0].BeginEdit();
                                        intervalRows[0][7] = Convert.ToDouble(nargs[4]);
                                        intervalRows[0].EndEdit();
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception exc)
            {
                // Any parse, conversion or lookup failure lands here and is reported with the
                // exception message. Table edits made before the failure stay in place.
                this.ShowErrorIndicator(this.txtMenuName, "Refresh Controls - Dynamic UAT Target ADSB Message Schedule Interval Update Fields - " + exc.Message, "Update Failed", true);
            }
            finally
            {
                // Signaled in finally, so whoever waits on doScenarioMember is released after
                // success, after an error, and for scenario types that do nothing.
                frmTMain.doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Writes the ground-station count only when all of these hold: IsTCASInclude accepts the
        /// release and product key, GroundST is selected, and a current scenario exists whose own
        /// type is none of DynamicAircraft, WeatherAircraft, UATDFDTraffic or UATGroundST. It
        /// signals doScenarioMember in every case.
        /// </summary>
        private void RefreshScenarioNumGround(double value)
        {
            // The null check comes before the ScenarioType reads, and && stops at the first false
            // test, so a null scenario is never dereferenced.
            if (mytools.IsTCASInclude(frmTMain.TxReleaseNumber, frmTMain.TTG7000ProductKey) && frmTMain.scenarioTypeSelected == eScenarioType.GroundST && 
                frmTMain.currentScenario != null && frmTMain.currentScenario.ScenarioType != eScenarioType.DynamicAircraft &&
                frmTMain.currentScenario.ScenarioType != eScenarioType.WeatherAircraft && frmTMain.currentScenario.ScenarioType != eScenarioType.UATDFDTraffic &&
                frmTMain.currentScenario.ScenarioType != eScenarioType.UATGroundST)
                currentScenario.numGndStations.Value = value;

            doScenarioMember.Set();
        }

        /// <summary>
        /// Writes the count whenever a scenario exists, without the other checks, and signals
        /// doAddGndStations instead of doScenarioMember.
        /// </summary>
        private void HWEXEC_ScenarioNumGround(double value)
        {
            if (frmTMain.currentScenario != null)
                currentScenario.numGndStations.Value = value;

            doAddGndStations.Set();
        }

        /// <summary>
        /// Returns the scenario controls to defaults and empties a set of its tables. Tables 49 and
        /// 50, which the interval update uses, are not touched here. doScenarioMember is signaled
        /// whether or not a scenario exists.
        /// </summary>
        private void RefreshScenarioInitialize()
        {
            if (frmTMain.currentScenario != null)
            {
                currentScenario.chkStaticTM.Visible = (ScenarioMode == eTTGScenarioMode.Normal || ScenarioMode == eTTGScenarioMode.BulkTraffic);
                currentScenario.chkStaticTM.Checked = false;
                currentScenario.chkStartStop.Checked = false;
                currentScenario.chkReplyIntFruits.Checked = false;
                currentScenario.chkTISI.Checked = false;
                currentScenario.numDynamic.Value = 0;
                currentScenario.numStatic.Value = 0;
                currentScenario.numGndStations.Value = 0;
                currentScenario.numVT.Value = 0;

                currentScenario.numDynQ1090RX1.Value = 0;
                currentScenario.numDynQ1090RX2.Value = 0;
                currentScenario.numDynQ1090RX3.Value = 0;
                currentScenario.numDynQ1090RX4.Value = 0;

                currentScenario.numDynQUATRX1.Value = 0;
                currentScenario.numDynQUATRX2.Value = 0;

                currentScenario.numRunTime.Value = 0;
                currentScenario.numDynamicEnable.Value = 0;
                currentScenario.numStaticEnable.Value = 0;
                currentScenario.numGndEnable.Value = 0;
                // Set to 1000 here, while TCASSystem_ScenarioReset sets it to 10000.
                currentScenario.numCReplyI.Value = 1000;
                currentScenario.cboSpecialTest.SelectedIndex = 0;
                currentScenario.chkSlantRange.Checked = true;
                currentScenario.chkDoSquitter.Checked = true;
                currentScenario.chkDoSquitterRcvd.Checked = false;
                currentScenario.cboAntennaConfig.SelectedIndex = 0;
                currentScenario.cboWaypoints.SelectedIndex = 0;
                // Both resets select index 1 for cboVResolution, not 0.
                currentScenario.cboVResolution.SelectedIndex = 1;

                currentScenario.swhData1090Rx1.Value = true;
                currentScenario.swhData1090Rx2.Value = true;
                currentScenario.swhData1090Rx3.Value = true;
                currentScenario.swhData1090Rx4.Value = true;

                this.FruitBoardNumber = 0;
                SpecialTestNumber = 0;

                // Only rows are removed. Tables and their columns stay, so later Select calls run
                // against empty tables and do not fail.
                currentScenario.dataSetScenario.Tables[2].Rows.Clear();
                currentScenario.dataSetScenario.Tables[3].Rows.Clear();
                currentScenario.dataSetScenario.Tables[10].Rows.Clear();
                currentScenario.dataSetScenario.Tables[9].Rows.Clear();
                currentScenario.dataSetScenario.Tables[12].Rows.Clear();
                currentScenario.dataSetScenario.Tables[11].Rows.Clear();
                currentScenario.dataSetScenario.Tables[14].Rows.Clear();
                currentScenario.dataSetScenario.Tables[13].Rows.Clear();
                currentScenario.dataSetScenario.Tables[16].Rows.Clear();
                currentScenario.dataSetScenario.Tables[15].Rows.Clear();

                currentScenario.dataSetScenario.Tables[17].Rows.Clear();

                currentScenario.dataSetScenario.Tables[4].Rows.Clear();
                currentScenario.dataSetScenario.Tables[5].Rows.Clear();
                currentScenario.dataSetScenario.Tables[6].Rows.Clear();
                currentScenario.dataSetScenario.Tables[7].Rows.Clear();
                currentScenario.dataSetScenario.Tables[8].Rows.Clear();
                currentScenario.dataSetScenario.Tables[28].Rows.Clear();
                currentScenario.dataSetScenario.Tables[29].Rows.Clear();
                currentScenario.dataSetScenario.Tables[31].Rows.Clear();
                currentScenario.dataSetScenario.Tables[(int)eTPGEScenarioDataset.DMBSquitters].Rows.Clear();
                currentScenario.dataSetScenario.Tables[33].Rows.Clear();

                currentScenario.dataSetScenario.Tables[39].Rows.Clear();
                currentScenario.dataSetScenario.Tables[47].Rows.Clear();
            }
            frmTMain.doScenarioMember.Set();
        }

        /// <summary>
        /// A fuller reset than RefreshScenarioInitialize. It clears more tables (including 49, 50
        /// and 52), rebuilds the pulse-info and random-schema tables, and stops the scope. setst
        /// decides whether the special-test selection is reset. doset decides whether
        /// doScenarioMember is signaled; when it is false, this call releases no waiter.
        /// </summary>
        private void TCASSystem_ScenarioReset(bool setst, bool doset)
        {
            // Called for indexes 0, 1 and 2 with the same 0 and 1 arguments, whether or not a
            // scenario exists.
            FromUIToKernel.TransmitterSettings_RotateIQTable(0, 0, 1);
            FromUIToKernel.TransmitterSettings_RotateIQTable(1, 0, 1);
            FromUIToKernel.TransmitterSettings_RotateIQTable(2, 0, 1);

            if (currentScenario != null)
            {
                currentScenario.dataSetScenario.Tables[2].Rows.Clear();
                currentScenario.dataSetScenario.Tables[3].Rows.Clear();
                currentScenario.dataSetScenario.Tables[10].Rows.Clear();
                currentScenario.dataSetScenario.Tables[9].Rows.Clear();
                currentScenario.dataSetScenario.Tables[12].Rows.Clear();
                currentScenario.dataSetScenario.Tables[11].Rows.Clear();
                currentScenario.dataSetScenario.Tables[14].Rows.Clear();
                currentScenario.dataSetScenario.Tables[13].Rows.Clear();
                currentScenario.dataSetScenario.Tables[16].Rows.Clear();
                currentScenario.dataSetScenario.Tables[15].Rows.Clear();
                currentScenario.dataSetScenario.Tables[17].Rows.Clear();
                currentScenario.dataSetScenario.Tables[4].Rows.Clear();
                currentScenario.dataSetScenario.Tables[5].Rows.Clear();
                currentScenario.dataSetScenario.Tables[6].Rows.Clear();
                currentScenario.dataSetScenario.Tables[7].Rows.Clear();
                currentScenario.dataSetScenario.Tables[8].Rows.Clear();
                currentScenario.dataSetScenario.Tables[28].Rows.Clear();
                currentScenario.dataSetScenario.Tables[29].Rows.Clear();
                currentScenario.dataSetScenario.Tables[35].Rows.Clear();
                currentScenario.dataSetScenario.Tables[36].Rows.Clear();
                currentScenario.dataSetScenario.Tables[31].Rows.Clear();
                currentScenario.dataSetScenario.Tables[(int)eTPGEScenarioDataset.DMBSquitters].Rows.Clear();
                currentScenario.dataSetScenario.Tables[33].Rows.Clear();
                currentScenario.dataSetScenario.Tables[39].Rows.Clear();
                currentScenario.dataSetScenario.Tables[40].Rows.Clear();

                currentScenario.dataSetScenario.Tables[41].Rows.Clear();
                currentScenario.dataSetScenario.Tables[42].Rows.Clear();
                currentScenario.dataSetScenario.Tables[44].Rows.Clear();
                currentScenario.dataSetScenario.Tables[45].Rows.Clear();
                currentScenario.dataSetScenario.Tables[46].Rows.Clear();
                currentScenario.dataSetScenario.Tables[47].Rows.Clear();
                currentScenario.dataSetScenario.Tables[48].Rows.Clear();
                currentScenario.dataSetScenario.Tables[49].Rows.Clear();
                currentScenario.dataSetScenario.Tables[50].Rows.Clear();
                currentScenario.dataSetScenario.Tables[52].Rows.Clear();

                // These run after all the Rows.Clear calls, so the clears do not wipe what they
                // write.
                currentScenario.InitializePulseInfoTables(frmTMain.TxReleaseNumber);

                currentScenario.InitializeRandomSchemaTable(true);

                currentScenario.chkStartStop.Checked = false;
                currentScenario.chkReplyIntFruits.Checked = false;
                currentScenario.chkTISI.Checked = false;
                currentScenario.chkStaticTM.Checked = false;
                currentScenario.chkManualWS.Checked = true;
                currentScenario.numDynamic.Value = 0;
                currentScenario.numStatic.Value = 0;
                currentScenario.numDynQUATRX1.Value = 0;
                currentScenario.numDynQUATRX2.Value = 0;
                currentScenario.numTotal1030RX1.Value = 0;
                currentScenario.numTotal1090RX1.Value = 0;
                currentScenario.numTotal1090RX2.Value = 0;
                currentScenario.numTotal1090RX3.Value = 0;
                currentScenario.numTotal1090RX4.Value = 0;
                currentScenario.numTotalUATRX1.Value = 0;
                currentScenario.numTotalUATRX2.Value = 0;
                currentScenario.numStatE1090RX1.Value = 0;
                currentScenario.numStatE1090RX2.Value = 0;
                currentScenario.numStatE1090RX3.Value = 0;
                currentScenario.numStatE1090RX4.Value = 0;
                currentScenario.numStatEUATRX1.Value = 0;
                currentScenario.numStatEUATRX2.Value = 0;
                currentScenario.numDynE1090RX1.Value = 0;
                currentScenario.numDynE1090RX2.Value = 0;
                currentScenario.numDynE1090RX3.Value = 0;
                currentScenario.numDynE1090RX4.Value = 0;
                currentScenario.numDynEUATRX1.Value = 0;
                currentScenario.numDynEUATRX2.Value = 0;
                currentScenario.numOS1030RX1.Value = 0;
                currentScenario.numOS1090RX1.Value = 0;
                currentScenario.numOS1090RX2.Value = 0;
                currentScenario.numOS1090RX3.Value = 0;
                currentScenario.numOS1090RX4.Value = 0;
                currentScenario.numOSUATRX1.Value = 0;
                currentScenario.numOSUATRX2.Value = 0;
                currentScenario.numDynQ1090RX1.Value = 0;
                currentScenario.numDynQ1090RX2.Value = 0;
                currentScenario.numDynQ1090RX3.Value = 0;
                currentScenario.numDynQ1090RX4.Value = 0;
                currentScenario.numStatQ1090RX1.Value = 0;
                currentScenario.numStatQ1090RX2.Value = 0;
                currentScenario.numStatQ1090RX3.Value = 0;
                currentScenario.numStatQ1090RX4.Value = 0;
                currentScenario.numStatQUATRX1.Value = 0;
                currentScenario.numStatQUATRX2.Value = 0;
                currentScenario.numGndStations.Value = 0;
                currentScenario.numRunTime.Value = 0;
                currentScenario.numDynamicEnable.Value = 0;
                currentScenario.numStaticEnable.Value = 0;
                currentScenario.numGndEnable.Value = 0;
                currentScenario.numCReplyI.Value = 10000;
                // With setst false, the special-test selection is kept while everything else is
                // reset.
                if (setst)
                    currentScenario.cboSpecialTest.SelectedIndex = 0;

                currentScenario.chkSlantRange.Checked = true;
                currentScenario.chkDoSquitter.Checked = true;
                currentScenario.chkDoSquitterRcvd.Checked = false;
                currentScenario.cboAntennaConfig.SelectedIndex = 0;
                currentScenario.cboWaypoints.SelectedIndex = 0;
                currentScenario.numVT.Value = 0;
                currentScenario.cboVResolution.SelectedIndex = 1;
                currentScenario.cboSConfigs.SelectedIndex = 0;
                currentScenario.numSecs.Value = 6550.0;
                currentScenario.numUATDynMSO.Value = 752.0;
                currentScenario.numUATDynStep.Value = 2.0;
                currentScenario.numUATStaticMSO.Value = 755.0;
                currentScenario.numUATStaticStep.Value = 2.0;
                currentScenario.cboInterrType.SelectedIndex = 0;
                currentScenario.numPRF.Value = 100.0;
                currentScenario.numPower.Value = -20;
                currentScenario.chkRandomSpacing.Checked = false;

                FruitBoardNumber = 0;
                SpecialTestNumber = 0;
            }

            // The scope part runs even when no scenario is loaded. stopMeasurement is called
            // first, and defaults is called only when objIts is not null.
            if (frmTMain.currentScope != null)
            {
                frmTMain.currentScope.stopMeasurement();
                if (frmTMain.currentScope.objIts != null)
                    frmTMain.currentScope.objIts.defaults();
            }

            // Unlike the other methods here, this one signals only on request.
            if (doset)
                doScenarioMember.Set();
        }

    }
}
