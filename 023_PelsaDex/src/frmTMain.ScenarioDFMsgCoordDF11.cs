/*
 * Builds and edits rows in the scenario's message-schedule and coordination tables for dynamic and
 * static intruders, driven by comma-separated ASCII parameter strings. Each handler raises the
 * matching intruder-count control when the incoming intruder number is larger than it, resolves
 * the table intruder number through GetINumber, and reads the intruder's min/max range and slope
 * from its record. It then splits that range into numbered windows of fixed width. The
 * update-field handlers also find or create the window for a requested interval number and write
 * one column picked by a field code. Every handler reports exceptions through ShowErrorIndicator
 * and sets doScenarioMember in finally, so completion is signalled on every path.
 */
using System;
using System.Data;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;
using System.IO.Ports;
using System.ServiceProcess;
using Microsoft.Win32;
using AlvaLor;
using TPGEUtilities;
using System.ServiceModel;
using System.Net.NetworkInformation;
using SYTATIX;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using System.Drawing.Drawing2D;
using TPGEExportData;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region Variable Declarations



        //eActionEvent Enumeration defines the setting environment


        #endregion

        #region Static Scenarios updates Messages Methods

        /// <summary>
        /// Method to update the Message Schedule Interval Table Update Fields for Dynamic Targets.
        /// </summary>
        /// <param name="data">Byte array defining the Intruder Number, DF message Number, data update field number, new data to update</param>
        private void Scenario_DynamicDFMsgIntervalUpdateFields(byte[] data)
        {
            // Fields are positional: index 0 is the intruder number, 1 the DF message number, 2
            // the field code choosing which column to write, 3 the interval number and 4 the new
            // value. A missing field throws inside the try below and ends in the catch block,
            // which reports the error.
            string[] myParams = Encoding.ASCII.GetString(data).Split(',');

            int NWindowDefinition = 0;
            int NDefINumber = 0;
            uint MaskID = 0;
            double MinValue = 0, MaxValue = 0;
            // Becomes true only when the count control had to grow to reach INumber; the message
            // rows and the interval schedule for that intruder are then rebuilt from scratch.
            bool bNewINumber = false;
            string strINumbers = "";

            try
            {
                // Convert.ToInt16 throws OverflowException for values outside the short range, and
                // FormatException for non-numeric text; both are caught below.
                int INumber = Convert.ToInt16(myParams[0]);
                short MNumber = Convert.ToInt16(myParams[1]);
                short NIntervalInstances = Convert.ToInt16(myParams[3]);
                // Only these two scenario types are handled; for any other type nothing is
                // changed, but completion is still signalled in finally.
                if ((scenarioTypeSelected == eScenarioType.StaticVsDynamic) || (scenarioTypeSelected == eScenarioType.TransponderVsADSB))
                {
                    // actionEvent stays Locked while a count control may change and is returned to
                    // Configured right after the switch.
                    currentScenario.actionEvent = eActionEvent.Locked;

                    switch (currentScenario.ChannelGrouping)
                    {
                        case ePelrizaTxChannels.Q1090TX1:
                            // When the count is below INumber, adding the absolute difference sets
                            // the count to exactly INumber; for example, count 3 and INumber 5
                            // gives 3 - 5 = -2, so 2 is added and the count becomes 5.
                            if ((currentScenario.numDynQ1090RX1.Value - INumber) < 0)
                            {
                                currentScenario.numDynQ1090RX1.Value += Math.Abs(currentScenario.numDynQ1090RX1.Value - INumber);
                                bNewINumber = true;
                            }
                            break;
                        case ePelrizaTxChannels.Q1090TX2:
                            if ((currentScenario.numDynQ1090RX2.Value - INumber) < 0)
                            {
                                currentScenario.numDynQ1090RX2.Value += Math.Abs(currentScenario.numDynQ1090RX2.Value - INumber);
                                bNewINumber = true;
                            }
                            break;
                        case ePelrizaTxChannels.Q1090TX3:
                            if ((currentScenario.numDynQ1090RX3.Value - INumber) < 0)
                            {
                                currentScenario.numDynQ1090RX3.Value += Math.Abs(currentScenario.numDynQ1090RX3.Value - INumber);
                                bNewINumber = true;
                            }
                            break;
                        case ePelrizaTxChannels.Q1090TX4:
                            if ((currentScenario.numDynQ1090RX4.Value - INumber) < 0)
                            {
                                currentScenario.numDynQ1090RX4.Value += Math.Abs(currentScenario.numDynQ1090RX4.Value - INumber);
                                bNewINumber = true;
                            }
                            break;
                    }
                    currentScenario.actionEvent = eActionEvent.Configured;

                    // The channel label is picked by the channel grouping value and passed to
                    // GetINumber together with the per-channel number. The result replaces INumber
                    // for every table lookup and filter below.
                    strINumbers = mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping];
                    INumber = currentScenario.GetINumber(eIType.eDynamic, (short)INumber, (short)INumber, strINumbers);

                    double dblVal = 0;

                    // Reads the dynamic intruder record (selector 3). Columns 5, 3, 4 and 13
                    // supply the mask ID, range minimum, range maximum and slope. Unparsable
                    // values fall back to 0, or to -20 for the slope.
                    System.Data.DataRow drDynamic = currentScenario.GetIntruderRecord(3, INumber);
                    MaskID = uint.TryParse(drDynamic[5].ToString(), out uint UintVal) ? UintVal : 0;
                    MinValue = double.TryParse(drDynamic[3].ToString(), out dblVal) ? dblVal : 0;
                    MaxValue = double.TryParse(drDynamic[4].ToString(), out dblVal) ? dblVal : 0;
                    double dblCSlope = (double.TryParse(drDynamic[13].ToString(), out dblVal)) ? dblVal : -20;

                    // For a newly added intruder, its old rows are removed by INumber, and message
                    // rows 1 through MNumber are created with the same mask, range and slope.
                    if (bNewINumber)
                    {
                        //Remove the Message Schedule
                        currentScenario.RemoveOtherMS("INumber = " + INumber.ToString());

                        //Create message records for new INumber references.
                        for (short mnum = 1; mnum <= MNumber; mnum++)
                        {
                            AddDFLongMessageTable(
                                        (short)INumber, mnum,
                                        MaskID,//DF11
                                        MinValue,
                                        MaxValue,
                                        dblCSlope);
                        }
                    }

                    // Table 45 holds one row per intruder and message number. If the requested
                    // message is missing, rows are added from the highest existing MNumber + 1 up
                    // to MNumber. For example, with rows 1 and 2 present and MNumber 5, rows 3, 4
                    // and 5 are added. The table is then queried again.
                    System.Data.DataRow[] drDFLongRow = currentScenario.dataSetScenario.Tables[45].Select("INumber = " + INumber.ToString() + " AND MNumber = " + MNumber.ToString());
                    if (drDFLongRow.Length <= 0)
                    {
                        short highestMNumber = 0;
                        System.Data.DataRow[] drTemporal = currentScenario.dataSetScenario.Tables[45].Select("INumber = " +
                                    INumber.ToString(), "MNumber DESC");
                        if (drTemporal.Length > 0)
                        {
                            // The rows are sorted by MNumber descending, so column 1 of the first
                            // row is the highest message number already defined for this intruder.
                            highestMNumber = Convert.ToInt16(drTemporal[0][1].ToString());
                        }

                        for (short mnum = (short)(highestMNumber + 1); mnum <= MNumber; mnum++)
                        {
                            AddDFLongMessageTable(
                                        (short)INumber, mnum, MaskID,//DF11
                                        MinValue,
                                        MaxValue,
                                        dblCSlope);
                        }
                        drDFLongRow = currentScenario.dataSetScenario.Tables[45].Select("INumber = " + INumber.ToString() + " AND MNumber = " + MNumber.ToString());
                    }

                    // A new intruder gets a fresh interval schedule for this message. Rows
                    // filtered by INumber and MNumber are removed, then contiguous windows of
                    // width 1.0 are built, numbered from 1.
                    if (bNewINumber)
                    {
                        currentScenario.RemoveOtherMSSchedule("INumber = " + INumber.ToString() + " AND MNumber = " + MNumber.ToString());

                        // Window count is the smaller of the whole units in the range and the
                        // requested interval number. For example, Min 0, Max 4.5 and
                        // NIntervalInstances 3 gives floor(4.5) = 4, which is capped to 3.
                        NWindowDefinition = (int)((MaxValue - MinValue) / 1.0) > NIntervalInstances ? NIntervalInstances : (int)((MaxValue - MinValue) / 1.0);
                        double dblNWindowStart = MinValue, dblNWindowEnd = 0;

                        // The loop adds all windows but the last; the last one is added after the
                        // loop and stretched to MaxValue. With the numbers above this gives [0,1],
                        // [1,2] and [2,4.5]. If the range is under 1.0 the count is 0, the loop
                        // does not run, and a single window [Min, Max] numbered 1 is added.
                        for (NDefINumber = 0; NDefINumber < NWindowDefinition - 1; NDefINumber++)
                        {
                            dblNWindowEnd = dblNWindowStart + 1.0;
                            AddOtherMSScheduleScenarioTable(INumber, MNumber, true, 1.0, dblNWindowStart, dblNWindowEnd, (short)(NDefINumber + 1), dblCSlope);
                            dblNWindowStart = dblNWindowEnd;
                        }
                        dblNWindowEnd = MaxValue;
                        AddOtherMSScheduleScenarioTable(INumber, MNumber, true, 1.0, dblNWindowStart, dblNWindowEnd, (short)(NDefINumber + 1), dblCSlope);
                    }

                    // Table 46 rows are matched by intruder, message and interval number; the
                    // first match is the row the field code below writes to.
                    System.Data.DataRow[] drOtherMS = currentScenario.dataSetScenario.Tables[46].Select("INumber = " + INumber.ToString() +
                                        " AND MNumber = " +
                                        MNumber.ToString() + " AND NInterval = " + NIntervalInstances.ToString());

                    // If the requested interval does not exist, windows are appended after the
                    // highest existing one. Column 2 of the top row is its interval number and
                    // column 4 its end. Appending continues up to NIntervalInstances windows; with
                    // no rows at all, windows start at MinValue using the capped count.
                    if (drOtherMS.Length <= 0)
                    {
                        short oldNDef = 0;
                        double OldNMax = 0, dblNWindowEnd = 0;

                        System.Data.DataRow[] drTemp = currentScenario.dataSetScenario.Tables[46].Select("INumber = " +
                                                    INumber.ToString() + " AND MNumber = " + MNumber.ToString(),
                                                    "NInterval DESC");
                        //New window definition required
                        if (drTemp.Length > 0)
                        {
                            oldNDef = Convert.ToInt16(drTemp[0][2].ToString());
                            OldNMax = Convert.ToDouble(drTemp[0][4].ToString());
                            NWindowDefinition = NIntervalInstances;
                        }
                        else
                        {
                            NWindowDefinition = (int)((MaxValue - MinValue) / 1.0) > NIntervalInstances ? NIntervalInstances : (int)((MaxValue - MinValue) / 1.0);
                            OldNMax = MinValue;
                        }

                        // If the last existing window already reaches MaxValue, its end is pulled
                        // back to its start (column 3) + 1.0 to make room, but only when that is
                        // still below MaxValue. For example, a last window [2,4.5] with Max 4.5 is
                        // cut to [2,3], and new windows start at 3.
                        if (OldNMax >= MaxValue)
                        {
                            OldNMax = Convert.ToDouble(drTemp[0][3].ToString()) + 1.0;
                            if (OldNMax < MaxValue)
                            {
                                drTemp[0].BeginEdit();
                                drTemp[0][4] = OldNMax;
                                drTemp[0].EndEdit();
                            }
                        }

                        // Continuing the example with oldNDef 3 and NIntervalInstances 5: the loop
                        // adds window 4 as [3,4], then window 5 as [4,4.5]. The table is queried
                        // again so the new row can be written below.
                        if (OldNMax < MaxValue)
                        {
                            double dblNWindowStart = OldNMax;
                            for (NDefINumber = oldNDef; NDefINumber < NWindowDefinition - 1; NDefINumber++)
                            {
                                dblNWindowEnd = dblNWindowStart + 1.0;
                                AddOtherMSScheduleScenarioTable(INumber, MNumber, true, 1.0, dblNWindowStart, dblNWindowEnd, (short)(NDefINumber + 1), dblCSlope);
                                dblNWindowStart = dblNWindowEnd;
                            }
                            dblNWindowEnd = MaxValue;
                            AddOtherMSScheduleScenarioTable(INumber, MNumber, true, 1.0, dblNWindowStart, dblNWindowEnd, (short)(NDefINumber + 1), dblCSlope);

                            drOtherMS = currentScenario.dataSetScenario.Tables[46].Select("INumber = " + INumber.ToString() +
                                                " AND MNumber = " +
                                                MNumber.ToString() + " AND NInterval = " + NIntervalInstances.ToString());
                        }
                        else
                        {
                            // No window could be added because the range is already used up. The
                            // message names the channel label and the raw target number, and
                            // drOtherMS stays empty, so no field is written.
                            TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Interval Defintion (out of range). Review the DF Message Intervals Definition for the Dynamic Target (" +
                                strINumbers + " Target #" + myParams[0] + " DF Message #" + MNumber.ToString() +
                                        ").", false);
                        }
                    }

                    if (drOtherMS.Length > 0)
                    {
                        // The field code selects the column: 0 writes column 3 (window start), 1
                        // writes column 4 (window end), 2 writes boolean column 5, 3 writes column
                        // 7 and 4 writes column 6. Any other code changes nothing, and only the
                        // first matching row is edited.
                        switch (Convert.ToByte(myParams[2]))
                        {
                            case 0:
                                drOtherMS[0].BeginEdit();
                                drOtherMS[0][3] = Convert.ToDouble(myParams[4]);
                                drOtherMS[0].EndEdit();
                                break;
                            case 1:
                                drOtherMS[0].BeginEdit();
                                drOtherMS[0][4] = Convert.ToDouble(myParams[4]);
                                drOtherMS[0].EndEdit();
                                break;
                            case 2:
                                {
                                    drOtherMS[0].BeginEdit();
                                    drOtherMS[0][5] = Convert.ToBoolean(myParams[4]);
                                    drOtherMS[0].EndEdit();
                                }
                                break;
                            case 3:
                                drOtherMS[0].BeginEdit();
                                drOtherMS[0][7] = Convert.ToDouble(myParams[4]);
                                drOtherMS[0].EndEdit();
                                break;
                            case 4:
                                drOtherMS[0].BeginEdit();
                                drOtherMS[0][6] = Convert.ToDouble(myParams[4]);
                                drOtherMS[0].EndEdit();
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while parsing or editing tables is shown through the error indicator
                // and is not rethrown; rows already added before the failure remain.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Target DF Message Schedule Interval Update Fields - " + ex.Message, "Update Failed", true);
            }
            finally
            {
                //Add an exception signal to ensure the thread always signals completion, even after an exception
                doScenarioMember.Set();
            }
        }
        #endregion

        #region Coordination Tables Methods


        /// <summary>
        /// Method that process the Static Intruder Number Entry Table for the Intruder MS Coordination table in PELRIZA scenarios.
        /// </summary>
        /// <param name="data">specifies the Static target number as well as the N_Intervals Resolution requested</param>
        private void Scenario_StaticCoordinationNIntervals(byte[] data)
        {
            // Index 0 is the static intruder number and index 1 the requested number of
            // coordination windows.
            string[] myParams = Encoding.ASCII.GetString(data).Split(',');
            uint UintValue = 0;
            double dblValue = 0;
            string strINumbers = "";
            bool bGENDisabled = false;

            try
            {
                int INumber = Convert.ToInt16(myParams[0]);
                // For StaticVsDynamic, the per-channel static count is raised and the channel
                // label is set. AirportSurface and TransponderVsADSB skip window generation. Every
                // other type raises the overall static count, and strINumbers stays empty for
                // GetINumber.
                switch (scenarioTypeSelected)
                {
                    case eScenarioType.StaticVsDynamic:
                        currentScenario.actionEvent = eActionEvent.Locked;

                        switch (currentScenario.ChannelGrouping)
                        {
                            case ePelrizaTxChannels.Q1090TX1:
                                if ((currentScenario.numStatQ1090RX1.Value - INumber) < 0)
                                    currentScenario.numStatQ1090RX1.Value += Math.Abs(currentScenario.numStatQ1090RX1.Value - INumber);
                                break;
                            case ePelrizaTxChannels.Q1090TX2:
                                if ((currentScenario.numStatQ1090RX2.Value - INumber) < 0)
                                    currentScenario.numStatQ1090RX2.Value += Math.Abs(currentScenario.numStatQ1090RX2.Value - INumber);
                                break;
                            case ePelrizaTxChannels.Q1090TX3:
                                if ((currentScenario.numStatQ1090RX3.Value - INumber) < 0)
                                    currentScenario.numStatQ1090RX3.Value += Math.Abs(currentScenario.numStatQ1090RX3.Value - INumber);
                                break;
                            case ePelrizaTxChannels.Q1090TX4:
                                if ((currentScenario.numStatQ1090RX4.Value - INumber) < 0)
                                    currentScenario.numStatQ1090RX4.Value += Math.Abs(currentScenario.numStatQ1090RX4.Value - INumber);
                                break;
                        }
                        currentScenario.actionEvent = eActionEvent.Configured;

                        strINumbers = mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping];
                        break;
                    case eScenarioType.AirportSurface:
                        bGENDisabled = true;
                        break;
                    case eScenarioType.TransponderVsADSB:
                        bGENDisabled = true;
                        break;
                    default:
                        if ((currentScenario.numStatic.Value - INumber) < 0)
                            currentScenario.numStatic.Value += Math.Abs(currentScenario.numStatic.Value - INumber);
                        break;
                }

                // The static record (selector 2) gives the range in columns 48 and 49. All
                // existing coordination rows for this intruder are removed before new ones are
                // added, so each call replaces the whole set.
                if (!bGENDisabled)
                {
                    INumber = currentScenario.GetINumber(eIType.eStatic, (short)INumber, (short)INumber, strINumbers);
                    System.Data.DataRow drStatic = currentScenario.GetIntruderRecord(2, INumber);
                    double dMinValue = double.TryParse(drStatic[48].ToString(), out dblValue) ? dblValue : 0;
                    double dMaxValue = double.TryParse(drStatic[49].ToString(), out dblValue) ? dblValue : 0;

                    currentScenario.RemoveCoodinations("INumber = " + INumber.ToString(), eIType.eStatic);
                    // Windows here are 0.1 wide and the count is the smaller of the whole steps in
                    // the range and the requested count. For example, Min 0, Max 0.35 and a
                    // request of 10 gives 0.35 / 0.1 as just under 3.5, truncated to 3.
                    int NWindowDefinition = (int)((dMaxValue - dMinValue) / 0.1) > Convert.ToInt32(myParams[1]) ? Convert.ToInt32(myParams[1]) : (int)((dMaxValue - dMinValue) / 0.1);
                    double dblNWindowStart = dMinValue, dblNWindowEnd = 0;
                    // Unlike the 1.0-wide schedules, there is no final window stretched to the
                    // maximum: the loop runs exactly NWindowDefinition times. The windows
                    // therefore end at Min + N × 0.1, and a zero-width range adds no rows. In the
                    // example the windows are [0,0.1], [0.1,0.2] and [0.2,0.3].
                    for (int NDefINumber = 0; NDefINumber < NWindowDefinition; NDefINumber++)
                    {
                        dblNWindowEnd = dblNWindowStart + 0.1;
                        // Column 3 of the static record is parsed twice and passed in both mask-ID
                        // positions, falling back to 0. The window start, window end and its
                        // 1-based number vary per row; all other arguments are fixed.
                        AddCoordinationScenarioTable(INumber, uint.TryParse(drStatic[3].ToString(), out UintValue) ? UintValue : 0, "Static", true, 1, 0, mytools.UDSCoordination, 0, 0, 0, 0, 0, 0, 0,
                            uint.TryParse(drStatic[3].ToString(), out UintValue) ? UintValue : 0, dblNWindowStart, dblNWindowEnd, true, (short)(NDefINumber + 1));
                        dblNWindowStart = dblNWindowEnd;
                    }

                }
            }
            catch (Exception ex)
            {
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Static Intruder Coordination Intervals - " + ex.Message, "Update Failed", true);
            }
            finally
            {
                //Add an exception signal to ensure the thread always signals completion, even after an exception
                doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Dynamic counterpart of the static coordination handler. Index 0 is the intruder number
        /// and index 1 the requested window count. It grows the dynamic counts, reads the range
        /// from columns 3 and 4 and the mask from column 5 of the dynamic record, and replaces the
        /// intruder's coordination rows with windows 0.1 wide.
        /// </summary>
        private void Scenario_DynamicCoordinationNIntervals(byte[] data)
        {
            string[] myParams = Encoding.ASCII.GetString(data).Split(',');
            uint UintValue = 0;
            double dblValue = 0;
            string strINumbers = "";
            bool bGENDisabled = false;

            try
            {
                int INumber = Convert.ToInt16(myParams[0]);
                // Scenario types are branched the same way as in the static handler, but using the
                // dynamic count controls.
                switch (scenarioTypeSelected)
                {
                    case eScenarioType.StaticVsDynamic:
                        currentScenario.actionEvent = eActionEvent.Locked;

                        switch (currentScenario.ChannelGrouping)
                        {
                            case ePelrizaTxChannels.Q1090TX1:
                                if ((currentScenario.numDynQ1090RX1.Value - INumber) < 0)
                                    currentScenario.numDynQ1090RX1.Value += Math.Abs(currentScenario.numDynQ1090RX1.Value - INumber);
                                break;
                            case ePelrizaTxChannels.Q1090TX2:
                                if ((currentScenario.numDynQ1090RX2.Value - INumber) < 0)
                                    currentScenario.numDynQ1090RX2.Value += Math.Abs(currentScenario.numDynQ1090RX2.Value - INumber);
                                break;
                            case ePelrizaTxChannels.Q1090TX3:
                                if ((currentScenario.numDynQ1090RX3.Value - INumber) < 0)
                                    currentScenario.numDynQ1090RX3.Value += Math.Abs(currentScenario.numDynQ1090RX3.Value - INumber);
                                break;
                            case ePelrizaTxChannels.Q1090TX4:
                                if ((currentScenario.numDynQ1090RX4.Value - INumber) < 0)
                                    currentScenario.numDynQ1090RX4.Value += Math.Abs(currentScenario.numDynQ1090RX4.Value - INumber);
                                break;
                        }
                        currentScenario.actionEvent = eActionEvent.Configured;

                        strINumbers = mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping];
                        break;
                    case eScenarioType.AirportSurface:
                        bGENDisabled = true;
                        break;
                    case eScenarioType.TransponderVsADSB:
                        bGENDisabled = true;
                        break;
                    default:
                        if ((currentScenario.numDynamic.Value - INumber) < 0)
                            currentScenario.numDynamic.Value += Math.Abs(currentScenario.numDynamic.Value - INumber);
                        break;
                }

                if (!bGENDisabled)
                {
                    INumber = currentScenario.GetINumber(eIType.eDynamic, (short)INumber, (short)INumber, strINumbers);
                    System.Data.DataRow drDynamic = currentScenario.GetIntruderRecord(3, INumber);
                    double dMinValue = double.TryParse(drDynamic[3].ToString(), out dblValue) ? dblValue : 0;
                    double dMaxValue = double.TryParse(drDynamic[4].ToString(), out dblValue) ? dblValue : 0;

                    // Existing dynamic coordination rows for this intruder are removed first, so
                    // repeated calls do not pile up windows.
                    currentScenario.RemoveCoodinations("INumber = " + INumber.ToString(), eIType.eDynamic);
                    // Same 0.1-step count as the static handler; for example, a range of 1.0 and a
                    // request of 4 gives min(10, 4) = 4 windows, covering only the first 0.4 of
                    // the range.
                    int NWindowDefinition = (int)((dMaxValue - dMinValue) / 0.1) > Convert.ToInt32(myParams[1]) ? Convert.ToInt32(myParams[1]) : (int)((dMaxValue - dMinValue) / 0.1);
                    double dblNWindowStart = dMinValue, dblNWindowEnd = 0;
                    for (int NDefINumber = 0; NDefINumber < NWindowDefinition; NDefINumber++)
                    {
                        dblNWindowEnd = dblNWindowStart + 0.1;
                        AddCoordinationScenarioTable(INumber, uint.TryParse(drDynamic[5].ToString(), out UintValue) ? UintValue : 0, "Dynamic", true, 1, 0, mytools.UDSCoordination, 0, 0, 0, 0, 0, 0, 0,
                            uint.TryParse(drDynamic[5].ToString(), out UintValue) ? UintValue : 0, dblNWindowStart, dblNWindowEnd, true, (short)(NDefINumber + 1));
                        dblNWindowStart = dblNWindowEnd;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Intruder Coordination Intervals - " + ex.Message, "Update Failed", true);
            }
            finally
            {
                //Add an exception signal to ensure the thread always signals completion, even after an exception
                doScenarioMember.Set();
            }
        }
        #endregion

        #region DF11 Update Methods
        /// <summary>
        /// Rebuilds the DF11 squitter schedule of a dynamic intruder. Index 0 is the intruder
        /// number and index 1 the requested window count. Windows are 1.0 wide and separated by a
        /// gap of WptResolution.
        /// </summary>
        private void Scenario_DynamicDF11NIntervals(byte[] data)
        {
            string[] myParams = Encoding.ASCII.GetString(data).Split(',');
            double dblMValue = 0, dblNMaxValue = 0;
            string strINumbers = "";
            bool result = true;

            try
            {
                int INumber = Convert.ToInt16(myParams[0]);
                //Create the Intruder DF11 Squitter Schedule
                if ((scenarioTypeSelected == eScenarioType.StaticVsDynamic) || (scenarioTypeSelected == eScenarioType.TransponderVsADSB)
                    || (scenarioTypeSelected == eScenarioType.Standard))
                {
                    currentScenario.actionEvent = eActionEvent.Locked;

                    switch (scenarioTypeSelected)
                    {
                        case eScenarioType.StaticVsDynamic:
                        case eScenarioType.TransponderVsADSB:
                            switch (currentScenario.ChannelGrouping)
                            {
                                case ePelrizaTxChannels.Q1090TX1:
                                    if ((currentScenario.numDynQ1090RX1.Value - INumber) < 0)
                                        currentScenario.numDynQ1090RX1.Value += Math.Abs(currentScenario.numDynQ1090RX1.Value - INumber);
                                    break;
                                case ePelrizaTxChannels.Q1090TX2:
                                    if ((currentScenario.numDynQ1090RX2.Value - INumber) < 0)
                                        currentScenario.numDynQ1090RX2.Value += Math.Abs(currentScenario.numDynQ1090RX2.Value - INumber);
                                    break;
                                case ePelrizaTxChannels.Q1090TX3:
                                    if ((currentScenario.numDynQ1090RX3.Value - INumber) < 0)
                                        currentScenario.numDynQ1090RX3.Value += Math.Abs(currentScenario.numDynQ1090RX3.Value - INumber);
                                    break;
                                case ePelrizaTxChannels.Q1090TX4:
                                    if ((currentScenario.numDynQ1090RX4.Value - INumber) < 0)
                                        currentScenario.numDynQ1090RX4.Value += Math.Abs(currentScenario.numDynQ1090RX4.Value - INumber);
                                    break;
                            }
                            break;
                        // Under Standard the intruder must already exist: a number beyond
                        // numDynamic is rejected with a message, and result is set to false so
                        // nothing is built. In the channel branches above, the count is raised
                        // instead and result stays true.
                        default:
                            if ((currentScenario.numDynamic.Value - INumber) < 0)
                            {
                                result = false;
                                currentScenario.actionEvent = eActionEvent.Configured;
                                TTGInterface_Messages(DateTime.Now.ToString() + " - DF11 Squitter Schedule. Invalid Intruder Number. The Dynamic Intruder Number " + INumber.ToString() + " must be previously defined.", false);
                            }
                            break;
                    }

                    if (result)
                    {
                        currentScenario.actionEvent = eActionEvent.Configured;
                        // For the GetINumber lookup, only StaticVsDynamic uses the channel label;
                        // TransponderVsADSB and Standard use entry 0. The label is then reassigned
                        // for the schedule rows.
                        strINumbers = scenarioTypeSelected == eScenarioType.StaticVsDynamic ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping]
                            : mytools.PELRIZAAllChannels[0];
                        INumber = currentScenario.GetINumber(eIType.eDynamic, (short)INumber, (short)INumber, strINumbers);

                        System.Data.DataRow drDynamic = currentScenario.GetIntruderRecord(3, INumber);

                        // The label stored with the schedule rows is the channel label for both
                        // channel scenario types, and column 38 of the intruder record under
                        // Standard.
                        strINumbers = ((scenarioTypeSelected == eScenarioType.StaticVsDynamic) || (scenarioTypeSelected == eScenarioType.TransponderVsADSB))
                            ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping]
                            : drDynamic[38].ToString();

                        // A DF11 schedule is only built when the intruder mode in column 1 equals
                        // one of the first three entries of AllIntruderModeScenario; otherwise an
                        // invalid-mode message is sent.
                        if ((drDynamic[1].ToString().CompareTo(mytools.AllIntruderModeScenario[0]) == 0) ||
                            (drDynamic[1].ToString().CompareTo(mytools.AllIntruderModeScenario[1]) == 0) ||
                            (drDynamic[1].ToString().CompareTo(mytools.AllIntruderModeScenario[2]) == 0))
                        {
                            double dblMinValue = double.TryParse(drDynamic[3].ToString(), out dblMValue) ? dblMValue : 0;
                            double dblMaxValue = double.TryParse(drDynamic[4].ToString(), out dblNMaxValue) ? dblNMaxValue : 0;
                            double dblCSlope = (double.TryParse(drDynamic[13].ToString(), out dblNMaxValue)) ? dblNMaxValue : -20;

                            //Remove All Entries for this intruder Number squitter
                            currentScenario.RemoveMSSchedule("INumber = " + INumber.ToString() + " AND MaskID = " + mytools.DF11MaskID.ToString(), eIType.eDynamic);

                            // Window count is the smaller of the whole units in the range and the
                            // requested count. For example, Min 0, Max 3.5 and a request of 5
                            // gives floor(3.5) = 3.
                            int NWindowDefinition = (int)((dblMaxValue - dblMinValue) / 1.0) > Convert.ToInt32(myParams[1]) ?
                                Convert.ToInt32(myParams[1]) : (int)((dblMaxValue - dblMinValue) / 1.0);

                            double dblNWindowStart = dblMinValue;
                            double dblNWindowEnd = dblNWindowStart + 1.0;
                            short NDefINumber = 0;
                            // Each next window starts WptResolution after the previous end. With
                            // the numbers above and a resolution r, the windows are [0,1],
                            // [1+r,2+r] and [2+2r,3.5]; the last one always ends at the range
                            // maximum. A range under 1.0 gives a single window numbered 1.
                            for (NDefINumber = 0; NDefINumber < NWindowDefinition - 1; NDefINumber++)
                            {//Until the last added
                                AddMSScheduleScenarioTable(INumber, mytools.DF11MaskID,
                                     "Dynamic", true, 1.0, dblNWindowStart, dblNWindowEnd,
                                     (short)(NDefINumber + 1), dblCSlope, strINumbers);
                                dblNWindowStart = dblNWindowEnd + mytools.WptResolution;
                                dblNWindowEnd = dblNWindowStart + 1.0;
                            }
                            dblNWindowEnd = dblMaxValue;
                            AddMSScheduleScenarioTable(INumber, mytools.DF11MaskID,
                                 "Dynamic", true, 1.0, dblNWindowStart, dblNWindowEnd,
                                 (short)(NDefINumber + 1), dblCSlope, strINumbers);
                        }
                        else
                        {
                            TTGInterface_Messages(DateTime.Now.ToString() + " - DF11 Squitter Schedule. Invalid Intruder Mode. Review the definition for the Dynamic Intruder Number " +
                                INumber.ToString() + " (Intruder Mode).", false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Intruder DF11 Schedule Intervals - " + ex.Message, "Update Failed", true);
            }
            finally
            {
                //Add an exception signal to ensure the thread always signals completion, even after an exception
                doScenarioMember.Set();
            }
        }

        private void Scenario_DynamicDF11UpdateFields(byte[] data)
        {
            // Index 0 is the intruder number, 1 the field code, 2 the interval number and 3 the
            // new value. This order differs from the DF message update handler, where the field
            // code comes at index 2.
            string[] myParams = Encoding.ASCII.GetString(data).Split(',');
            int NWindowDefinition = 0, NDefINumber = 0;
            double dblMValue = 0;
            bool bNewINumber = false, result = true;
            string strINumbers = "";

            try
            {
                int INumber = Convert.ToInt16(myParams[0]);
                // This is the interval number whose row is edited; it also caps how many windows
                // are created when the schedule has to be extended.
                short NIntervalInstances = Convert.ToInt16(myParams[2]);
                //Create the Intruder DF11 Squitter Schedule
                if ((scenarioTypeSelected == eScenarioType.StaticVsDynamic) || (scenarioTypeSelected == eScenarioType.TransponderVsADSB)
                    || (scenarioTypeSelected == eScenarioType.Standard))
                {
                    currentScenario.actionEvent = eActionEvent.Locked;

                    // Only the channel branches can set bNewINumber. Under Standard the intruder
                    // must already exist, so a schedule is never rebuilt there, only extended or
                    // edited.
                    switch (scenarioTypeSelected)
                    {
                        case eScenarioType.StaticVsDynamic:
                        case eScenarioType.TransponderVsADSB:
                            switch (currentScenario.ChannelGrouping)
                            {
                                case ePelrizaTxChannels.Q1090TX1:
                                    if ((currentScenario.numDynQ1090RX1.Value - INumber) < 0)
                                    {
                                        currentScenario.numDynQ1090RX1.Value += Math.Abs(currentScenario.numDynQ1090RX1.Value - INumber);
                                        bNewINumber = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Q1090TX2:
                                    if ((currentScenario.numDynQ1090RX2.Value - INumber) < 0)
                                    {
                                        currentScenario.numDynQ1090RX2.Value += Math.Abs(currentScenario.numDynQ1090RX2.Value - INumber);
                                        bNewINumber = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Q1090TX3:
                                    if ((currentScenario.numDynQ1090RX3.Value - INumber) < 0)
                                    {
                                        currentScenario.numDynQ1090RX3.Value += Math.Abs(currentScenario.numDynQ1090RX3.Value - INumber);
                                        bNewINumber = true;
                                    }
                                    break;
                                case ePelrizaTxChannels.Q1090TX4:
                                    if ((currentScenario.numDynQ1090RX4.Value - INumber) < 0)
                                    {
                                        currentScenario.numDynQ1090RX4.Value += Math.Abs(currentScenario.numDynQ1090RX4.Value - INumber);
                                        bNewINumber = true;
                                    }
                                    break;
                            }
                            break;
                        default:
                            if ((currentScenario.numDynamic.Value - INumber) < 0)
                            {
                                result = false;
                                currentScenario.actionEvent = eActionEvent.Configured;
                                TTGInterface_Messages(DateTime.Now.ToString() + " - DF11 Squitter Schedule. Invalid Intruder Number. The Dynamic Intruder Number " + INumber.ToString() + " must be previously defined.", false);
                            }
                            break;
                    }

                    if (result)
                    {
                        currentScenario.actionEvent = eActionEvent.Configured;
                        // As in the schedule builder, the lookup label is the channel label only
                        // for StaticVsDynamic, and the stored label comes from column 38 of the
                        // record under Standard.
                        strINumbers = scenarioTypeSelected == eScenarioType.StaticVsDynamic ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping]
                            : mytools.PELRIZAAllChannels[0];
                        INumber = currentScenario.GetINumber(eIType.eDynamic, (short)INumber, (short)INumber, strINumbers);
                        System.Data.DataRow drDynamic = currentScenario.GetIntruderRecord(3, INumber);

                        strINumbers = ((scenarioTypeSelected == eScenarioType.StaticVsDynamic) || (scenarioTypeSelected == eScenarioType.TransponderVsADSB))
                            ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping]
                            : drDynamic[38].ToString();

                        if ((drDynamic[1].ToString().CompareTo(mytools.AllIntruderModeScenario[0]) == 0) ||
                            (drDynamic[1].ToString().CompareTo(mytools.AllIntruderModeScenario[1]) == 0) ||
                            (drDynamic[1].ToString().CompareTo(mytools.AllIntruderModeScenario[2]) == 0))
                        {
                            // Despite their names, these two values hold the intruder's whole
                            // range (record columns 3 and 4), not a single window.
                            double dblNWindowStart = double.TryParse(drDynamic[3].ToString(), out dblMValue) ? dblMValue : 0;
                            double dblNWindowEnd = double.TryParse(drDynamic[4].ToString(), out dblMValue) ? dblMValue : 0;
                            double dblCSlope = (double.TryParse(drDynamic[13].ToString(), out dblMValue)) ? dblMValue : -20;

                            //Remove Intruder squitter schedule and add a base line entry
                            if (bNewINumber)
                            {
                                currentScenario.RemoveMSSchedule("INumber = " + INumber.ToString() + " AND MaskID = " + mytools.DF11MaskID.ToString(), eIType.eDynamic);
                                NWindowDefinition = (int)((dblNWindowEnd - dblNWindowStart) / 1.0) > Convert.ToInt32(myParams[2]) ? Convert.ToInt32(myParams[2]) : (int)((dblNWindowEnd - dblNWindowStart) / 1.0);

                                double dblNDefMin = dblNWindowStart;
                                double dblNDefMax = dblNDefMin + 1.0;
                                NDefINumber = 0;
                                for (NDefINumber = 0; NDefINumber < NWindowDefinition - 1; NDefINumber++)
                                {//Until the last added
                                    AddMSScheduleScenarioTable(INumber, mytools.DF11MaskID,
                                         "Dynamic", true, 1.0, dblNDefMin, dblNDefMax,
                                         (short)(NDefINumber + 1), dblCSlope, strINumbers);
                                    dblNDefMin = dblNDefMax + mytools.WptResolution;
                                    dblNDefMax = dblNDefMin + 1.0;
                                }
                                dblNDefMax = dblNWindowEnd;
                                AddMSScheduleScenarioTable(INumber, mytools.DF11MaskID,
                                     "Dynamic", true, 1.0, dblNDefMin, dblNDefMax,
                                     (short)(NDefINumber + 1), dblCSlope, strINumbers);
                            }

                            //Update Fields
                            System.Data.DataRow[] drDF11SqSch = currentScenario.SelectMSSchedule("INumber = " + INumber.ToString() + "AND NInterval = " +
                                NIntervalInstances.ToString() + " AND MaskID = " + mytools.DF11MaskID.ToString(), "", eIType.eDynamic);
                            // When the interval is missing, windows are appended after the
                            // highest-numbered existing DF11 window, using its number (column 2)
                            // and end (column 4). Without any rows, they start at the range
                            // minimum.
                            if (drDF11SqSch.Length <= 0)
                            {
                                short oldNDef = 0; double OldNMax = 0, dblNDefStart = 0;

                                System.Data.DataRow[] drTemp = currentScenario.SelectMSSchedule("INumber = " +
                                                            INumber.ToString() + " AND MaskID = " + mytools.DF11MaskID.ToString(),
                                                            "NInterval DESC", eIType.eDynamic);
                                //New window definition required
                                if (drTemp.Length > 0)
                                {
                                    oldNDef = Convert.ToInt16(drTemp[0][2].ToString());
                                    OldNMax = Convert.ToDouble(drTemp[0][4].ToString());
                                    NWindowDefinition = NIntervalInstances;
                                }
                                else
                                {
                                    NWindowDefinition = (int)((dblNWindowEnd - dblNWindowStart) / 1.0) > NIntervalInstances ? NIntervalInstances : (int)((dblNWindowEnd - dblNWindowStart) / 1.0);
                                    OldNMax = dblNWindowStart;
                                }

                                // If the last window already reaches the range end, it is cut to
                                // start + 1.0, and the next start is moved one WptResolution
                                // further. For example, a last window [2,3.5] with end 3.5 becomes
                                // [2,3], and new windows begin at 3 + r.
                                if (OldNMax >= dblNWindowEnd)
                                {
                                    OldNMax = Convert.ToDouble(drTemp[0][3].ToString()) + 1.0;
                                    if (OldNMax < dblNWindowEnd)
                                    {
                                        drTemp[0].BeginEdit();
                                        drTemp[0][4] = OldNMax;
                                        drTemp[0].EndEdit();
                                        OldNMax += mytools.WptResolution;
                                    }
                                }

                                // When the last window ended before the range end, new windows
                                // begin exactly at its end, with no WptResolution gap before the
                                // first one. After they are added, the table is queried again for
                                // the requested interval.
                                if (OldNMax < dblNWindowEnd)
                                {
                                    dblNDefStart = OldNMax;
                                    double dblNDefMax = dblNDefStart + 1.0;
                                    for (NDefINumber = oldNDef; NDefINumber < NWindowDefinition - 1; NDefINumber++)
                                    {
                                        AddMSScheduleScenarioTable(INumber, mytools.DF11MaskID,
                                            "Dynamic", true, 1.0, dblNDefStart, dblNDefMax,
                                            (short)(NDefINumber + 1), dblCSlope, strINumbers);
                                        dblNDefStart = dblNDefMax + mytools.WptResolution;
                                        dblNDefMax = dblNDefStart + 1.0;
                                    }
                                    dblNDefMax = dblNWindowEnd;
                                    AddMSScheduleScenarioTable(INumber, mytools.DF11MaskID,
                                        "Dynamic", true, 1.0, dblNDefStart, dblNDefMax,
                                        (short)(NDefINumber + 1), dblCSlope, strINumbers);
                                    drDF11SqSch = currentScenario.SelectMSSchedule("INumber = " + INumber.ToString() + "AND NInterval = " +
                                        NIntervalInstances.ToString() + " AND MaskID = " + mytools.DF11MaskID.ToString(), "", eIType.eDynamic);
                                }
                                else
                                {
                                    // The range is used up, so no window is added and drDF11SqSch
                                    // stays empty; the field write below is skipped.
                                    TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Interval Defintion (out of range). Review the DF11 Mode S Squitter Intervals Definition for the Dynamic Target (" +
                                        strINumbers + " Target #" + myParams[0] + ").", false);
                                }
                            }

                            if (drDF11SqSch.Length > 0)
                            {
                                // Field code 0 writes column 3 (start), 1 writes column 4 (end), 2
                                // writes boolean column 5. Codes 3 and 4 write columns 7 and 6,
                                // but only for the two channel scenario types, so under Standard
                                // they change nothing. Only the first matching row is edited.
                                switch (Convert.ToByte(myParams[1]))
                                {
                                    case 0:
                                        drDF11SqSch[0].BeginEdit();
                                        drDF11SqSch[0][3] = Convert.ToDouble(myParams[3]);
                                        drDF11SqSch[0].EndEdit();
                                        break;
                                    case 1:
                                        drDF11SqSch[0].BeginEdit();
                                        drDF11SqSch[0][4] = Convert.ToDouble(myParams[3]);
                                        drDF11SqSch[0].EndEdit();
                                        break;
                                    case 2:
                                        drDF11SqSch[0].BeginEdit();
                                        drDF11SqSch[0][5] = Convert.ToBoolean(myParams[3]);
                                        drDF11SqSch[0].EndEdit();
                                        break;
                                    case 3:
                                        {
                                            if ((scenarioTypeSelected == eScenarioType.StaticVsDynamic) || (scenarioTypeSelected == eScenarioType.TransponderVsADSB))
                                            {
                                                drDF11SqSch[0].BeginEdit();
                                                drDF11SqSch[0][7] = Convert.ToDouble(myParams[3]);
                                                drDF11SqSch[0].EndEdit();
                                            }
                                        }
                                        break;
                                    case 4:
                                        {
                                            if ((scenarioTypeSelected == eScenarioType.StaticVsDynamic) || (scenarioTypeSelected == eScenarioType.TransponderVsADSB))
                                            {
                                                drDF11SqSch[0].BeginEdit();
                                                drDF11SqSch[0][6] = Convert.ToDouble(myParams[3]);
                                                drDF11SqSch[0].EndEdit();
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                        else
                        {
                            TTGInterface_Messages(DateTime.Now.ToString() + " - DF11 Squitter Schedule. Invalid Intruder Mode. Review the definition for the Dynamic Intruder Number " + INumber.ToString() + " (Intruder Mode).", false);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Parse or table errors are reported with this prefix and are not rethrown; any
                // windows added before the failure stay in the schedule.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic DF11 Schedule Interval Update Fields - " + ex.Message, "Update Failed", true);
            }
            finally
            {
                //Add an exception signal to ensure the thread always signals completion, even after an exception
                doScenarioMember.Set();
            }
        }

        #endregion
    }
}
