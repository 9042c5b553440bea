/*
 * Applies comma-separated ASCII commands that rebuild or edit the Mode S squitter schedule
 * intervals of scenario intruders: identification intervals for dynamic and static intruders, and
 * target state and status intervals for dynamic ones. Each handler decodes its fields and checks
 * the intruder number against the counts held by currentScenario. In the grouped scenario types a
 * number above a channel's count raises that count; in the nonsynchronous type it rejects the
 * command. The handler then resolves the intruder record, checks its mode, finds the squitter mask
 * ID, and removes, adds or edits schedule rows through currentScenario and
 * AddMSScheduleScenarioTable. currentScenario.actionEvent is switched to ProgrammaticEvent while
 * the count controls may change, and back to ManualEvent before any schedule row is touched. Every
 * handler sets doScenarioMember in its finally block, so a waiting caller is released however the
 * command ends.
 */
using System;
using System.Text;


using System.Data;
using System.Windows.Forms;


using AlvaLor;
using TPGEUtilities;


namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Command fields are the intruder number and the requested interval count. The
        /// identification schedule of one dynamic intruder is discarded and rebuilt as 5-unit
        /// blocks across its TBegin..TEnd span. A closing interval then carries the schedule up to
        /// TEnd.
        /// </summary>
        private void Scenario_DynamicIdentNIntervals(byte[] data)
        {
            // The bytes are read as ASCII and split on commas with no count check, so a missing
            // field only shows up as an IndexOutOfRangeException when it is first indexed.
            // Example: a command holding only "3" passes validation and the mask lookup, removes
            // the old intervals, and then fails at the count calculation. The catch then reports
            // it, and no new rows have been added.
            string[] instSplit = System.Text.Encoding.ASCII.GetString(data).Split(',');


            // caMaskIDTemp only receives the short.TryParse result, while caMaskID keeps the mask
            // used by the remove and add calls.
            short caMaskID = 0;
            short caMaskIDTemp = 0;

            // This is the shared out target for every double.TryParse below; each result is read
            // straight after its parse, so no value carries from one field to the next.
            double tempdouble = 0;

            // caChan is assigned twice: first the channel used to resolve the intruder number,
            // then the channel written into every new schedule row.
            string caChan = "";

            // This flag is cleared only in the nonsynchronous branch. The grouped types always
            // continue, because they raise the count instead of rejecting.
            bool proceed = true;

            try
            {
                // Convert.ToInt16 throws on text that is not a whole number in short range, and
                // the catch takes it before any scenario state has been changed. The result is
                // widened to int so it can be compared with the count controls and later replaced
                // by the GetINumber result.
                int caINum = System.Convert.ToInt16(instSplit[0]);
                // For any other scenario type the command is dropped without a message, and only
                // the finally block runs.
                if (scenarioTypeSelected == eScenarioType.Channels12And34 ||
                    scenarioTypeSelected == eScenarioType.Channels123And4 || scenarioTypeSelected == eScenarioType.CustomNonsynchronous)
                {
                    // While the controls are changed by this command the scenario is marked as a
                    // programmatic event. Every path that continues sets it back to manual.
                    currentScenario.actionEvent = eActionEvent.ProgrammaticEvent;

                    #region Validation

                    // Validation ends in one of three ways: the number is within the count and
                    // nothing changes, a grouped type raises the count, or the nonsynchronous type
                    // rejects the command.
                    switch (scenarioTypeSelected)
                    {
                        case eScenarioType.Channels12And34:
                        case eScenarioType.Channels123And4:

                            // ChannelGrouping picks which of the four per-channel dynamic counts
                            // the number is checked against. A grouping outside CHANNEL1..CHANNEL4
                            // matches no case, and the command continues without any check.
                            switch (currentScenario.ChannelGrouping)
                            {
                                case ePelrizaTxChannels.CHANNEL1:
                                    {
                                        // In the channel-grouped scenario types, an intruder
                                        // number above the channel's current count raises that
                                        // count up to the number instead of rejecting the command.
                                        // Example: a count of 3 with intruder 5 becomes 5.
                                        if ((currentScenario.numDynQ1090RX1.Value - caINum) < 0)
                                            currentScenario.numDynQ1090RX1.Value += System.Math.Abs(currentScenario.numDynQ1090RX1.Value - caINum);
                                    }
                                    break;

                                // Channels 2 to 4 apply the channel 1 rule to their own dynamic
                                // counts.
                                case ePelrizaTxChannels.CHANNEL2:
                                    {
                                        if ((currentScenario.numDynQ1090RX2.Value - caINum) < 0)
                                            currentScenario.numDynQ1090RX2.Value += System.Math.Abs(currentScenario.numDynQ1090RX2.Value - caINum);
                                    }
                                    break;

                                case ePelrizaTxChannels.CHANNEL3:
                                    {
                                        if ((currentScenario.numDynQ1090RX3.Value - caINum) < 0)
                                            currentScenario.numDynQ1090RX3.Value += System.Math.Abs(currentScenario.numDynQ1090RX3.Value - caINum);
                                    }
                                    break;

                                case ePelrizaTxChannels.CHANNEL4:
                                    {
                                        if ((currentScenario.numDynQ1090RX4.Value - caINum) < 0)
                                            currentScenario.numDynQ1090RX4.Value += System.Math.Abs(currentScenario.numDynQ1090RX4.Value - caINum);
                                    }
                                    break;
                            }

                            break;

                        // Given the outer condition, only CustomNonsynchronous reaches this
                        // branch. It checks the single numDynamic count instead of a per-channel
                        // one.
                        default:

                            // In the nonsynchronous type an undefined intruder number is rejected.
                            // The event source is set back to manual, because the normal reset
                            // further down is skipped.
                            if ((currentScenario.numDynamic.Value - caINum) < 0)
                            {
                                proceed = false;
                                currentScenario.actionEvent = eActionEvent.ManualEvent;
                                TTGInterface_Messages(DateTime.Now.ToString() + " - Identification Squitter Schedule. Invalid Intruder Number. The Dynamic Intruder Number " + caINum.ToString() + " must be previously defined.", false);
                            }
                            break;
                    }

                    #endregion

                    if (proceed)
                    {
                        // pfPower is read once from the intruder record, so every interval written
                        // in this rebuild gets the same power.
                        double ident_begin, ident_end, pfPower;

                        // The reset comes before any schedule row is removed or added, so those
                        // table changes run while the scenario is marked as a manual event.
                        currentScenario.actionEvent = eActionEvent.ManualEvent;

                        // For Channels123And4 the lookup channel comes from the grouping. The
                        // other methods in this file use PELRIZAAllChannels[0] for that type, so
                        // this line does not match them.
                        caChan = (scenarioTypeSelected == eScenarioType.Channels12And34) ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : mytools.PELRIZAAllChannels[0];
                        // From here on caINum holds the value that GetINumber returns for the
                        // command number and the lookup channel. The record lookup, the squitter
                        // and schedule filters, every new row and the invalid-mode message all use
                        // that returned value.
                        caINum = currentScenario.GetINumber(eIType.Dynamic, (short)caINum, (short)caINum, caChan);

                        // If the record were null, the column indexing below would throw a
                        // NullReferenceException, which the catch reports as an update failure.
                        DataRow drDyn = currentScenario.GetIntruderRecord((byte)eScenarioTables.DynamicIntruder, caINum);
                        // For the grouped types the channel always comes from the grouping. In the
                        // nonsynchronous type it is taken from the intruder record itself.
                        caChan = scenarioTypeSelected == eScenarioType.Channels12And34 || scenarioTypeSelected == eScenarioType.Channels123And4 ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : drDyn["Channel"].ToString();
                        

                        // CompareTo returns 0 only when the ModeControl text equals one of the
                        // first three AllIntruderModeScenario entries. Any other mode leaves the
                        // schedule untouched and only logs the invalid-mode message.
                        if (drDyn["ModeControl"].ToString().CompareTo(mytools.AllIntruderModeScenario[0]) == 0 ||
                            drDyn["ModeControl"].ToString().CompareTo(mytools.AllIntruderModeScenario[1]) == 0 ||
                            drDyn["ModeControl"].ToString().CompareTo(mytools.AllIntruderModeScenario[2]) == 0) // Mode A or Mode AC
                        {
                            // A TBegin or TEnd that cannot be parsed counts as 0 and a missing
                            // PFPower counts as -20. Because of this, a bad record yields a
                            // zero-length span and not an exception.
                            ident_begin = double.TryParse(drDyn["TBegin"].ToString(), out tempdouble) ? tempdouble : 0;
                            ident_end = double.TryParse(drDyn["TEnd"].ToString(), out tempdouble) ? tempdouble : 0;
                            pfPower = double.TryParse(drDyn["PFPower"].ToString(), out tempdouble) ? tempdouble : -20;

                            #region Find MaskID

                            // The mask ID is taken from column 7 of the first squitter whose name
                            // contains IDENTIFICATION. If there is no such row, or the value does
                            // not parse, mytools.IdentMaskID is used.
                            var drs = currentScenario.SelectSquitters(
                                    "INumber = " + caINum.ToString() + " And  Name LIKE '%IDENTIFICATION%'",
                                    eIType.Dynamic);

                            if (drs.Length > 0)
                            {
                                // Only the first matching row is used, so if several squitter
                                // names contain IDENTIFICATION, the order SelectSquitters returns
                                // decides the mask. A value in column 7 that is not a short falls
                                // back to the default rather than stopping the command.
                                caMaskID = short.TryParse(drs[0][7].ToString(), out caMaskIDTemp) ? caMaskIDTemp : mytools.IdentMaskID;
                            }
                            else
                            {
                                // With no identification squitter defined for this intruder, the
                                // removal and the new rows use the default identification mask ID.
                                caMaskID = mytools.IdentMaskID;
                            }

                            #endregion

                            // Every existing interval for this intruder and mask is removed first,
                            // so the rebuilt schedule replaces the old one instead of adding to
                            // it.
                            currentScenario.RemoveMSSchedule("INumber = " + caINum.ToString() + " AND MaskID = " + caMaskID, eIType.Dynamic);

                            // The interval count is the smaller of the requested count and the
                            // whole number of 5-unit blocks in TBegin..TEnd. Example: TBegin 0,
                            // TEnd 23, request 10 gives min(4, 10) = 4 intervals.
                            int MaxNinterval = (((int)((ident_end - ident_begin) / 5)) > System.Convert.ToInt32(instSplit[1]) ? System.Convert.ToInt32(instSplit[1]) : ((int)((ident_end - ident_begin) / 5)));

                            double InBegin = ident_begin;
                            // The first block starts exactly at TBegin, with no WptResolution
                            // offset before it.
                            double InEnd = InBegin + 5;

                            int j;
                            // All but the last interval are written here as fixed 5-unit blocks,
                            // each starting one WptResolution after the previous end. With 4
                            // intervals and TBegin 0 the blocks are 0-5, 5+r to 10+r and 10+2r to
                            // 15+2r, where r is WptResolution.
                            for (j = 0; j < MaxNinterval - 1; j++)
                            {
                                // Once a block would run past TEnd nothing more is written, but j
                                // keeps counting, so the final interval's number still follows
                                // from the loop count and not from the number of rows added.
                                if (InBegin <= ident_end && InEnd <= ident_end)
                                {
                                    // Worked trace for TBegin 0, TEnd 23 and four intervals: rows
                                    // 1, 2 and 3 are added here and j ends at 3. The closing row 4
                                    // then runs from 15+3r to 23, where r is WptResolution.
                                    AddMSScheduleScenarioTable(caINum, caMaskID, "Dynamic", true, 5, InBegin, InEnd, (short)( j + 1 ), pfPower, caChan);
                                    // WptResolution separates consecutive blocks, so a block
                                    // starts WptResolution after the previous one ends rather than
                                    // at the same instant.
                                    InBegin = InEnd + mytools.WptResolution;
                                    InEnd = InBegin + 5;
                                }
                            }

                            // The last interval always runs from where the loop stopped up to
                            // TEnd, so the schedule reaches TEnd even when the span is not a
                            // multiple of 5.
                            InEnd = ident_end;

                            // This row is added even when MaxNinterval is zero or negative. In
                            // that case the loop does not run, j is 0, and a single interval 1
                            // from TBegin to TEnd is written.
                            AddMSScheduleScenarioTable(caINum, caMaskID, "Dynamic", true, 5, InBegin, InEnd, (short)(j + 1), pfPower, caChan);

                        }
                        else
                        {
                            // Reached when the mode check fails. No intervals were removed on this
                            // path, so the previous schedule stays as it was.
                            TTGInterface_Messages(DateTime.Now.ToString() + " - Identification Squitter Schedule. Invalid Intruder Mode. Review the definition for the Dynamic Intruder Number " + caINum.ToString() + " (Intruder Mode).", false);
                        }
                    }
                }

            }
            catch (Exception excep)
            {
                // The catch neither rolls back table changes nor resets actionEvent. Rows removed
                // or added before the exception stay that way. So does a ProgrammaticEvent state
                // that was set before the reset to ManualEvent was reached.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Intruder Identification Schedule Intervals - " + excep.Message, "Update Failed", true);
            }
            finally
            {
                // The wait handle is set on every exit path, including rejection and exceptions,
                // so whatever waits on doScenarioMember is always released.
                doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Fields are intruder number, field selector, interval number and new value. The interval
        /// schedule is rebuilt only when validation had to raise the channel's intruder count.
        /// </summary>
        private void Scenario_DynamicIdentUpdateFields(byte[] data)
        {
            // Field 0 is the intruder number, field 1 the field selector, field 2 the interval
            // number and field 3 the new value. Fields 1 and 3 are read only once the edit itself
            // is reached.
            string[] instSplit = System.Text.Encoding.ASCII.GetString(data).Split(',');

            #region VariableDeclaration

            // tempint holds the highest interval number that the extension below is meant to
            // reach.
            int tempint = 0;

            short caMaskID = 0, caMaskIDTemp = 0;
            double tempdouble = 0;

            // IntervalsUpdate becomes true only when a grouped scenario type had to raise a
            // channel's dynamic count. That forces a full rebuild of the intervals before the
            // edit.
            bool IntervalsUpdate = false;

            #endregion

            bool proceed = true;

            string caChan = "";
            try
            {
                int caINum = System.Convert.ToInt16(instSplit[0]);
                // The interval number is also used as the requested count when the schedule is rebuilt
                // below.
                short caNInterval = System.Convert.ToInt16(instSplit[2]);
                if (scenarioTypeSelected == eScenarioType.Channels12And34 ||
                    scenarioTypeSelected == eScenarioType.Channels123And4 || scenarioTypeSelected == eScenarioType.CustomNonsynchronous)
                {
                    // Validation matches the rebuild method, except that raising a count here also
                    // sets IntervalsUpdate.
                    currentScenario.actionEvent = eActionEvent.ProgrammaticEvent;

                    #region Validation

                    switch (scenarioTypeSelected)
                    {
                        case eScenarioType.Channels12And34:
                        case eScenarioType.Channels123And4:

                            // As in the rebuild method, a grouping outside the four channel values
                            // leaves IntervalsUpdate false and skips the count check.
                            switch (currentScenario.ChannelGrouping)
                            {
                                case ePelrizaTxChannels.CHANNEL1:
                                    {
                                        if ((currentScenario.numDynQ1090RX1.Value - caINum) < 0)
                                        {
                                            currentScenario.numDynQ1090RX1.Value += System.Math.Abs(currentScenario.numDynQ1090RX1.Value - caINum);
                                            IntervalsUpdate = true;
                                        }
                                    }
                                    break;

                                case ePelrizaTxChannels.CHANNEL2:
                                    {
                                        if ((currentScenario.numDynQ1090RX2.Value - caINum) < 0)
                                        {
                                            currentScenario.numDynQ1090RX2.Value += System.Math.Abs(currentScenario.numDynQ1090RX2.Value - caINum);
                                            IntervalsUpdate = true;
                                        }
                                    }
                                    break;

                                case ePelrizaTxChannels.CHANNEL3:
                                    {
                                        if ((currentScenario.numDynQ1090RX3.Value - caINum) < 0)
                                        {
                                            currentScenario.numDynQ1090RX3.Value += System.Math.Abs(currentScenario.numDynQ1090RX3.Value - caINum);
                                            IntervalsUpdate = true;
                                        }
                                    }
                                    break;

                                case ePelrizaTxChannels.CHANNEL4:
                                    {
                                        if ((currentScenario.numDynQ1090RX4.Value - caINum) < 0)
                                        {
                                            currentScenario.numDynQ1090RX4.Value += System.Math.Abs(currentScenario.numDynQ1090RX4.Value - caINum);
                                            IntervalsUpdate = true;
                                        }
                                    }
                                    break;
                            }

                            break;

                        default:

                            // The nonsynchronous type never sets IntervalsUpdate, so it never
                            // takes the rebuild path. It either stops here or goes straight to the
                            // interval lookup.
                            if ((currentScenario.numDynamic.Value - caINum) < 0)
                            {
                                proceed = false;
                                currentScenario.actionEvent = eActionEvent.ManualEvent;
                                TTGInterface_Messages(DateTime.Now.ToString() + " - Identification Squitter Schedule. Invalid Intruder Number. The Dynamic Intruder Number " + caINum.ToString() + " must be previously defined.", false);
                            }
                            break;
                    }

                    #endregion

                    if (proceed)
                    {
                        // No pfPower is declared here; it is read inside the mode-valid branch and
                        // used by the rebuild, the extension and the closing rows alike.
                        double ident_begin, ident_end;

                        currentScenario.actionEvent = eActionEvent.ManualEvent;

                        // Unlike the channel chosen later, Channels123And4 uses
                        // PELRIZAAllChannels[0] for the intruder-number lookup here.
                        caChan = scenarioTypeSelected == eScenarioType.Channels12And34 ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : mytools.PELRIZAAllChannels[0];
                        // After this line every filter, row and the invalid-mode message use the
                        // number GetINumber returns. The out-of-range message further down is the
                        // exception, because it reports raw field 0.
                        caINum = currentScenario.GetINumber(eIType.Dynamic, (short)caINum, (short)caINum, caChan);

                        DataRow drDyn = currentScenario.GetIntruderRecord((byte)eScenarioTables.DynamicIntruder, caINum);
                        caChan = scenarioTypeSelected == eScenarioType.Channels12And34 || scenarioTypeSelected == eScenarioType.Channels123And4 ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : drDyn["Channel"].ToString();
                        

                        // This is the same three-mode check as in the rebuild method. A failed
                        // check skips the rebuild, the extension and the field edit.
                        if (drDyn["ModeControl"].ToString().CompareTo(mytools.AllIntruderModeScenario[0]) == 0 ||
                            drDyn["ModeControl"].ToString().CompareTo(mytools.AllIntruderModeScenario[1]) == 0 ||
                            drDyn["ModeControl"].ToString().CompareTo(mytools.AllIntruderModeScenario[2]) == 0) // Mode A or Mode AC
                        {
                            // If neither TBegin nor TEnd parses, the span is 0..0, so the block
                            // count used by the rebuild and by an empty-schedule extension is 0.
                            ident_begin = double.TryParse(drDyn["TBegin"].ToString(), out tempdouble) ? tempdouble : 0;
                            ident_end = double.TryParse(drDyn["TEnd"].ToString(), out tempdouble) ? tempdouble : 0;
                            double pfPower = double.TryParse(drDyn["PFPower"].ToString(), out tempdouble) ? tempdouble : -20;

                            #region Find MaskID

                            // The mask is looked up on every update, not only on a rebuild,
                            // because the interval lookup and the edit filter on it too.
                            var drs = currentScenario.SelectSquitters(
                                    "INumber = " + caINum.ToString() + " And  Name LIKE '%IDENTIFICATION%'",
                                    eIType.Dynamic);

                            if (drs.Length > 0)
                            {
                                caMaskID = short.TryParse(drs[0][7].ToString(), out caMaskIDTemp) ? caMaskIDTemp : mytools.IdentMaskID;
                            }
                            else
                            {
                                caMaskID = mytools.IdentMaskID;
                            }

                            #endregion

                            #region ModifiedInterval

                            if (IntervalsUpdate)
                            {
                                // Every interval for this intruder and mask is removed, including
                                // any changed by earlier update commands, so those earlier edits
                                // are lost in the rebuild.
                                currentScenario.RemoveMSSchedule("INumber = " + caINum.ToString() + " AND MaskID = " + caMaskID, eIType.Dynamic);

                                // This is the same min(5-unit blocks, requested count) rule as the
                                // rebuild method, but the count comes from field 2 because field 1
                                // here is the field selector.
                                int MaxNinterval = (((int)((ident_end - ident_begin) / 5)) > System.Convert.ToInt32(instSplit[2]) ? System.Convert.ToInt32(instSplit[2]) : ((int)((ident_end - ident_begin) / 5)));

                                // The rebuild lays out blocks exactly as the rebuild method does;
                                // only the requested count differs.
                                double InBegin = ident_begin;
                                double InEnd = InBegin + 5;

                                int j;
                                // j survives the loop, and its final value numbers the closing
                                // interval, as in the rebuild method.
                                for (j = 0; j < MaxNinterval - 1; j++)
                                {
                                    if (InBegin <= ident_end && InEnd <= ident_end)
                                    {
                                        AddMSScheduleScenarioTable(caINum, caMaskID, "Dynamic", true, 5, InBegin, InEnd, (short)(j + 1), pfPower, caChan);
                                        InBegin = InEnd + mytools.WptResolution;
                                        InEnd = InBegin + 5;
                                    }
                                }

                                InEnd = ident_end;

                                // Worked trace for TBegin 0, TEnd 12 and requested interval 3: the
                                // block count is 2. The rebuild therefore writes row 1 from 0 to 5
                                // and row 2 from 5+r to 12. Interval 3 is then still missing, so
                                // the extension below creates it.
                                AddMSScheduleScenarioTable(caINum, caMaskID, "Dynamic", true, 5, InBegin, InEnd, (short)(j + 1), pfPower, caChan);
                            }

                            #endregion

                            // No space separates the intruder number from AND in this filter
                            // string.
                            DataRow[] dr = currentScenario.SelectMSSchedule("INumber = " + caINum.ToString() + "AND NInterval = " + caNInterval.ToString() + " AND MaskID = " + caMaskID, "", eIType.Dynamic);
                            #region ModifiedvData_grdXPDR (creation Mask previously deleted)

                            // If the requested interval does not exist yet, the schedule is
                            // extended from its current last interval up to that interval number.
                            if (dr.Length <= 0)
                            {
                                // lastMN stays 0 when the schedule is empty, so the extension loop
                                // then numbers new intervals from 1.
                                short lastMN = 0;
                                // iBIdent and iEIdent are the start and end of the block being
                                // written during the extension.
                                double iBIdent = 0, iEIdent = 0;
                                int j;

                                // The intervals are sorted by NInterval descending, so row 0 is
                                // the highest existing interval and its end time (column 4) is
                                // where the extension starts.
                                var drsIden = currentScenario.SelectMSSchedule("INumber = " + caINum.ToString() + " AND MaskID = " + caMaskID, "NInterval DESC", eIType.Dynamic);

                                if (drsIden.Length > 0)
                                {
                                    // Column 2 of the highest row is its interval number and
                                    // column 4 its end time.
                                    lastMN = System.Convert.ToInt16(drsIden[0][2].ToString());
                                    iBIdent = System.Convert.ToDouble(drsIden[0][4].ToString());

                                    // With existing intervals the target is the requested number
                                    // itself, not capped by the 5-unit block count as in the empty
                                    // case below.
                                    tempint = caNInterval;
                                }
                                else
                                {
                                    // With no existing intervals, the extension starts at TBegin
                                    // and is capped by the same 5-unit block count as a full
                                    // rebuild.
                                    tempint = (((int)((ident_end - ident_begin) / 5)) > caNInterval ? caNInterval : ((int)((ident_end - ident_begin) / 5)));
                                    iBIdent = ident_begin;
                                }

                                // If the last interval already ends at or after TEnd, its end is
                                // pulled back to its start plus 5 so there is room for a new
                                // interval. This reads drsIden[0], which assumes the schedule is
                                // not empty.
                                if (iBIdent >= ident_end)
                                {
                                    // Column 3 is the last interval's start, so the shortened
                                    // interval keeps a length of 5. Continuing the trace above:
                                    // row 2 starts at 5+r and ends at 12, so iBIdent becomes 10+r.
                                    // If that is below 12, row 2 now ends at 10+r and the new
                                    // interval starts at 10+2r.
                                    iBIdent = System.Convert.ToDouble(drsIden[0][3].ToString()) + 5;

                                    if (iBIdent < ident_end)
                                    {
                                        // Between BeginEdit and EndEdit the DataRow holds the new
                                        // end as a proposed value, and EndEdit commits it.
                                        drsIden[0].BeginEdit();
                                        drsIden[0][4] = iBIdent;
                                        drsIden[0].EndEdit();

                                        // This step is applied only after the previous end was
                                        // shortened. When continuing from an existing end that is
                                        // inside the span, the new interval starts exactly at that
                                        // end with no WptResolution gap.
                                        iBIdent += mytools.WptResolution;
                                    }
                                }

                                // If the start is still at or past TEnd, nothing is added and dr
                                // stays empty. The out-of-range message is logged instead of an
                                // edit.
                                if (iBIdent < ident_end)
                                {
                                    iEIdent = iBIdent + 5;

                                    // Numbering continues from the last existing interval number.
                                    // If lastMN is already at or beyond tempint - 1 the loop is
                                    // skipped and only the closing interval is added, as lastMN +
                                    // 1 in that case.
                                    for (j = lastMN; j < tempint - 1; j++)
                                    {
                                        // In the trace above, lastMN is 2 and tempint is 3, so
                                        // this loop does not run. Only the closing interval 3,
                                        // from 10+2r to 12, is added.
                                        if (iBIdent <= ident_end && iEIdent <= ident_end)
                                        {
                                            AddMSScheduleScenarioTable(caINum, caMaskID, "Dynamic", true, 5, iBIdent, iEIdent, (short)(j + 1), pfPower, caChan);

                                            // Blocks after the first are spaced by WptResolution,
                                            // as in the rebuild.
                                            iBIdent = iEIdent + mytools.WptResolution;
                                            iEIdent = iBIdent + 5;
                                        }
                                    }
                                    // The closing interval always ends at TEnd, so the extended
                                    // schedule reaches the end of the intruder's span.
                                    iEIdent = ident_end;

                                    // When the loop did not run, this row is numbered lastMN + 1.
                                    // With an empty schedule that is interval 1, from TBegin to
                                    // TEnd.
                                    AddMSScheduleScenarioTable(caINum, caMaskID, "Dynamic", true, 5, iBIdent, iEIdent, (short)(j + 1), pfPower, caChan);

                                    // The query is run again so the edit below applies to the
                                    // interval that was just created, if its number matches.
                                    dr = currentScenario.SelectMSSchedule("INumber = " + caINum.ToString() + "AND NInterval = " + caNInterval.ToString() + " AND MaskID = " + caMaskID, "", eIType.Dynamic);
                                }
                                else
                                {
                                    // This message reports the raw field 0 and caChan, where the
                                    // other messages report the number GetINumber returned.
                                    TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Interval Defintion (out of range). Review the Identification Mode S Squitter Intervals Definition for the Dynamic Target (" + caChan + " Target #" + instSplit[0] + ").", false);
                                }
                            }

                            #endregion
                            // dr can still be empty when the new rows did not receive the
                            // requested number. Example: intervals 1, 2, 4 and 5 exist and 3 is
                            // requested, with room left before TEnd. lastMN is 5, so the loop is
                            // skipped and the closing row is numbered 6. Interval 3 is then
                            // neither created nor edited, and no message is logged.
                            if (dr.Length > 0)
                            {
                                // Selector 0 sets the start time (column 3), 1 the end, 2 the
                                // enabled flag, 3 the power (column 7) and 4 the variation (column
                                // 6). Power and variation are applied only in the grouped scenario
                                // types.
                                switch (System.Convert.ToByte(instSplit[1]))
                                {
                                    case 0: // Ident Start Time

                                        dr[0].BeginEdit();
                                        // The value is stored as sent, without comparison against
                                        // TBegin, TEnd or the neighbouring intervals. The
                                        // start-time and end-time edits can therefore produce
                                        // overlapping or reversed intervals.
                                        dr[0][3] = System.Convert.ToDouble(instSplit[3]);
                                        dr[0].EndEdit();
                                        break;

                                    case 1: // Ident End Time

                                        dr[0].BeginEdit();
                                        // Changing only the end does not move the start of the
                                        // following interval.
                                        dr[0][4] = System.Convert.ToDouble(instSplit[3]);
                                        dr[0].EndEdit();
                                        break;

                                    case 2: // Squitter Status

                                        dr[0].BeginEdit();
                                        // Convert.ToBoolean on a string accepts only "True" or
                                        // "False" in any letter case. Text such as "1" throws a
                                        // FormatException, which the catch reports.
                                        dr[0][5] = System.Convert.ToBoolean(instSplit[3]);
                                        dr[0].EndEdit();
                                        break;

                                    case 3: // Power Level

                                        // In the nonsynchronous type a power or variation command
                                        // matches no inner case. It changes nothing and logs no
                                        // message.
                                        switch (scenarioTypeSelected)
                                        {
                                            case eScenarioType.Channels12And34:
                                            case eScenarioType.Channels123And4:

                                                dr[0].BeginEdit();
                                                // Only the interval selected by caNInterval gets the
                                                // new power. Its other intervals keep the PFPower
                                                // value they were created with.
                                                dr[0][7] = System.Convert.ToDouble(instSplit[3]);
                                                dr[0].EndEdit();

                                                break;
                                        }
                                        break;

                                    case 4: // Variation

                                        switch (scenarioTypeSelected)
                                        {
                                            case eScenarioType.Channels12And34:
                                            case eScenarioType.Channels123And4:

                                                dr[0].BeginEdit();
                                                dr[0][6] = System.Convert.ToDouble(instSplit[3]);
                                                dr[0].EndEdit();

                                                break;
                                        }
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // The mode-check failure is logged and no interval is rebuilt,
                            // extended or edited.
                            TTGInterface_Messages(DateTime.Now.ToString() + " - Identification Squitter Schedule. Invalid Intruder Mode. Review the definition for the Dynamic Intruder Number " + caINum.ToString() + " (Intruder Mode).", false);
                        }
                    }
                }
            }
            catch (Exception excep)
            {
                // As in the rebuild method, rows changed before an exception stay changed.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Identification Schedule Interval Update Fields - " + excep.Message, "Update Failed", true);
            }
            finally
            {
                doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Fields are intruder number, field selector and value. A static intruder always has a
        /// single interval, number 1, covering TunixBegin..TunixEnd.
        /// </summary>
        private void Scenario_StaticIdentUpdateFields(byte[] data)
        {
            // Field 0 is the intruder number, field 1 the selector and field 2 the value, since a
            // static intruder has no interval-number field.
            string[] instSplit = System.Text.Encoding.ASCII.GetString(data).Split(',');

            #region VariableDeclaration

            // Every lookup, recreation and edit in this method targets interval 1.
            short caNInterval = 1;

            short caMaskID = 0;
            short caMaskIDTemp = 0;

            double tempdouble = 0;

            // IntervalsUpdate is set only when a grouped type raises a static count. It then
            // forces interval 1 to be removed and re-added before the edit.
            bool IntervalsUpdate = false;

            #endregion

            bool proceed = true;

            string caChan = "";

            try
            {
                int caINum = System.Convert.ToInt16(instSplit[0]);
                if (scenarioTypeSelected == eScenarioType.Channels12And34 ||
                    scenarioTypeSelected == eScenarioType.Channels123And4 || scenarioTypeSelected == eScenarioType.CustomNonsynchronous)
                {
                    // The static path follows the same event and validation order as the dynamic
                    // update method, but against the static counts.
                    currentScenario.actionEvent = eActionEvent.ProgrammaticEvent;

                    #region Validation

                    switch (scenarioTypeSelected)
                    {
                        case eScenarioType.Channels12And34:
                        case eScenarioType.Channels123And4:

                            switch (currentScenario.ChannelGrouping)
                            {
                                case ePelrizaTxChannels.CHANNEL1:
                                    {
                                        // Static intruders are checked against the numStatQ1090RX
                                        // counts, not the dynamic counts used by the other three
                                        // methods.
                                        if ((currentScenario.numStatQ1090RX1.Value - caINum) < 0)
                                        {
                                            currentScenario.numStatQ1090RX1.Value += System.Math.Abs(currentScenario.numStatQ1090RX1.Value - caINum);
                                            IntervalsUpdate = true;
                                        }
                                    }
                                    break;

                                case ePelrizaTxChannels.CHANNEL2:
                                    {
                                        if ((currentScenario.numStatQ1090RX2.Value - caINum) < 0)
                                        {
                                            currentScenario.numStatQ1090RX2.Value += System.Math.Abs(currentScenario.numStatQ1090RX2.Value - caINum);
                                            IntervalsUpdate = true;
                                        }
                                    }
                                    break;

                                case ePelrizaTxChannels.CHANNEL3:
                                    {
                                        if ((currentScenario.numStatQ1090RX3.Value - caINum) < 0)
                                        {
                                            currentScenario.numStatQ1090RX3.Value += System.Math.Abs(currentScenario.numStatQ1090RX3.Value - caINum);
                                            IntervalsUpdate = true;
                                        }
                                    }
                                    break;

                                case ePelrizaTxChannels.CHANNEL4:
                                    {
                                        if ((currentScenario.numStatQ1090RX4.Value - caINum) < 0)
                                        {
                                            currentScenario.numStatQ1090RX4.Value += System.Math.Abs(currentScenario.numStatQ1090RX4.Value - caINum);
                                            IntervalsUpdate = true;
                                        }
                                    }
                                    break;
                            }

                            break;

                        default:

                            // In the nonsynchronous type the number is checked against numStatic,
                            // and a number above it rejects the command.
                            if ((currentScenario.numStatic.Value - caINum) < 0)
                            {
                                proceed = false;
                                currentScenario.actionEvent = eActionEvent.ManualEvent;
                                TTGInterface_Messages(DateTime.Now.ToString() + " - Identification Squitter Schedule. Invalid Intruder Number. The Static Intruder Number " + caINum.ToString() + " must be previously defined.", false);
                            }
                            break;
                    }

                    #endregion

                    if (proceed)
                    {
                        currentScenario.actionEvent = eActionEvent.ManualEvent;

                        caChan = scenarioTypeSelected == eScenarioType.Channels12And34 ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : mytools.PELRIZAAllChannels[0];
                        // The number is resolved with eIType.Static, so it refers to the static
                        // intruder table.
                        caINum = currentScenario.GetINumber(eIType.Static, (short)caINum, (short)caINum, caChan);

                        DataRow drStat = currentScenario.GetIntruderRecord((byte)eScenarioTables.StaticIntruder, caINum);
                        // The row channel comes from ChannelGrouping in the grouped types and from
                        // the static record's Channel column otherwise.
                        caChan = scenarioTypeSelected == eScenarioType.Channels12And34 || scenarioTypeSelected == eScenarioType.Channels123And4 ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : drStat["Channel"].ToString();

                        if (drStat["ModeControl"].ToString().CompareTo(mytools.AllIntruderModeScenario[0]) == 0 ||
                            drStat["ModeControl"].ToString().CompareTo(mytools.AllIntruderModeScenario[1]) == 0 ||
                            drStat["ModeControl"].ToString().CompareTo(mytools.AllIntruderModeScenario[2]) == 0) // Mode A or Mode AC
                        {
                            // The static span comes from TunixBegin and TunixEnd rather than
                            // TBegin and TEnd, with the same 0 and -20 fallbacks for values that
                            // do not parse.
                            double sqStart = double.TryParse(drStat["TunixBegin"].ToString(), out tempdouble) ? tempdouble : 0;
                            double sqEnd = double.TryParse(drStat["TunixEnd"].ToString(), out tempdouble) ? tempdouble : 0;
                            double pfPower = double.TryParse(drStat["PFPower"].ToString(), out tempdouble) ? tempdouble : -20;

                            #region Find MaskID

                            // The mask search is the same identification search as in the dynamic
                            // methods, run against the static squitters.
                            DataRow[] drs = currentScenario.SelectSquitters(
                                "INumber = " + caINum.ToString() + " And  Name LIKE '%IDENTIFICATION%'",
                                eIType.Static);
                            if (drs.Length > 0)
                            {
                                caMaskID = short.TryParse(drs[0][7].ToString(), out caMaskIDTemp) ? caMaskIDTemp : mytools.IdentMaskID;
                            }
                            else
                            {
                                caMaskID = mytools.IdentMaskID;
                            }

                            #endregion

                            if (IntervalsUpdate)
                            {
                                // Removing and re-adding interval 1 discards any earlier edits
                                // made to it.
                                currentScenario.RemoveMSSchedule("INumber = " + caINum.ToString() + " AND MaskID = " + caMaskID, eIType.Static);
                                // A static schedule is rebuilt as one interval. Unlike the dynamic
                                // case, it is not split into blocks.
                                AddMSScheduleScenarioTable(caINum, caMaskID, "Static", true, 1, sqStart, sqEnd, caNInterval, pfPower, caChan);
                            }

                            // Interval 1 for this mask is looked up after any rebuild has run.
                            DataRow[] dr = currentScenario.SelectMSSchedule(
                                "INumber = " + caINum.ToString() + "AND NInterval = " + caNInterval.ToString() + " AND MaskID = " + caMaskID,
                                "",
                                eIType.Static);

                            #region ModifiedvData_grdXPDRCreateMask
                            // When interval 1 is missing it is recreated from the intruder's whole
                            // Tunix span before the edit.
                            if (dr.Length <= 0)
                            {
                                // The recreation uses the same arguments as the rebuild, so a
                                // recreated row has the same shape as a rebuilt one.
                                AddMSScheduleScenarioTable(caINum, caMaskID, "Static", true, 1, sqStart, sqEnd, caNInterval, pfPower, caChan);

                                dr = currentScenario.SelectMSSchedule(
                                    "INumber = " + caINum.ToString() + "AND NInterval = " + caNInterval.ToString() + " AND MaskID = " + caMaskID,
                                    "",
                                    eIType.Static);
                            }
                            #endregion
                            // If the lookup still finds no row, the command ends without an edit
                            // and without a message.
                            if (dr.Length > 0)
                            {
                                // Only selector 2 (enabled flag) and selector 3 (power, grouped
                                // types only) apply to static intruders. Other selectors are
                                // ignored.
                                switch (System.Convert.ToByte(instSplit[1]))
                                {

                                    case 2: // Squitter Status
                                        dr[0].BeginEdit();
                                        // The value comes from field 2, not field 3 as in the
                                        // dynamic method, and must be True or False text.
                                        dr[0][5] = (System.Convert.ToBoolean(instSplit[2]));
                                        dr[0].EndEdit();
                                        break;

                                    // Start, end and variation selectors, which the dynamic method
                                    // accepts, are ignored for static intruders.
                                    case 3: // Power Level
                                        switch (scenarioTypeSelected)
                                        {
                                            case eScenarioType.Channels12And34:
                                            case eScenarioType.Channels123And4:
                                                dr[0].BeginEdit();
                                                // The power is parsed from field 2. A non-numeric
                                                // value throws and is reported by the catch.
                                                dr[0][7] = System.Convert.ToDouble(instSplit[2]);
                                                dr[0].EndEdit();

                                                break;
                                        }
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // The mode-check failure is logged and interval 1 is neither recreated
                            // nor edited.
                            TTGInterface_Messages(DateTime.Now.ToString() + " - Identification Squitter Schedule. Invalid Intruder Mode. Review the definition for the Static Intruder Number " + caINum.ToString() + " (Intruder Mode).", false);
                        }
                    }
                }
            }
            catch (Exception excep)
            {
                // Any parse or lookup failure ends up here, and rows already removed or added stay
                // that way.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Static Position Even Schedule Interval Update Fields - " + excep.Message, "Update Failed", true);
            }
            finally
            {
                doScenarioMember.Set();
            }
        }

        /// <summary>
        /// This works like the identification rebuild but with 1-unit blocks and the target state
        /// and status mask. Fields are intruder number and requested interval count.
        /// </summary>
        private void Scenario_DynamicTargetNIntervals(byte[] data)
        {
            // Field 0 is the intruder number and field 1 the requested interval count.
            string[] instSplit = System.Text.Encoding.ASCII.GetString(data).Split(',');


            short caMaskID = 0, caMaskIDTemp = 0;
            double tempdouble = 0;

            string caChan = "";

            bool proceed = true;

            try
            {
                // As in the identification rebuild, a non-numeric or out-of-range number is caught
                // before any state changes.
                int caINum = System.Convert.ToInt16(instSplit[0]);
                if (scenarioTypeSelected == eScenarioType.Channels12And34 ||
                    scenarioTypeSelected == eScenarioType.Channels123And4 || scenarioTypeSelected == eScenarioType.CustomNonsynchronous)
                {
                    currentScenario.actionEvent = eActionEvent.ProgrammaticEvent;

                    #region Validation
                    // Validation matches the identification rebuild. This method rebuilds on every
                    // accepted command, whether or not a count was raised.
                    switch (scenarioTypeSelected)
                    {
                        case eScenarioType.Channels12And34:
                        case eScenarioType.Channels123And4:

                            switch (currentScenario.ChannelGrouping)
                            {
                                case ePelrizaTxChannels.CHANNEL1:
                                    {
                                        if ((currentScenario.numDynQ1090RX1.Value - caINum) < 0)
                                            currentScenario.numDynQ1090RX1.Value += System.Math.Abs(currentScenario.numDynQ1090RX1.Value - caINum);
                                    }
                                    break;

                                case ePelrizaTxChannels.CHANNEL2:
                                    {
                                        if ((currentScenario.numDynQ1090RX2.Value - caINum) < 0)
                                            currentScenario.numDynQ1090RX2.Value += System.Math.Abs(currentScenario.numDynQ1090RX2.Value - caINum);
                                    }
                                    break;

                                case ePelrizaTxChannels.CHANNEL3:
                                    {
                                        if ((currentScenario.numDynQ1090RX3.Value - caINum) < 0)
                                            currentScenario.numDynQ1090RX3.Value += System.Math.Abs(currentScenario.numDynQ1090RX3.Value - caINum);
                                    }
                                    break;

                                case ePelrizaTxChannels.CHANNEL4:
                                    {
                                        if ((currentScenario.numDynQ1090RX4.Value - caINum) < 0)
                                            currentScenario.numDynQ1090RX4.Value += System.Math.Abs(currentScenario.numDynQ1090RX4.Value - caINum);
                                    }
                                    break;
                            }

                            break;

                        default:

                            if ((currentScenario.numDynamic.Value - caINum) < 0)
                            {
                                proceed = false;
                                currentScenario.actionEvent = eActionEvent.ManualEvent;
                                // Only the message text differs from the identification rebuild's
                                // rejection; the count check is the same.
                                TTGInterface_Messages(DateTime.Now.ToString() + " - Target State and Status Squitter Schedule. Invalid Intruder Number. The Dynamic Intruder Number " + caINum.ToString() + " must be previously defined.", false);
                            }
                            break;
                    }
                    #endregion

                    if (proceed)
                    {
                        double ident_begin, ident_end, pfPower;

                        currentScenario.actionEvent = eActionEvent.ManualEvent;

                        // As in the update methods, Channels123And4 looks up the number with
                        // PELRIZAAllChannels[0], while the rows get the grouping's channel.
                        caChan = scenarioTypeSelected == eScenarioType.Channels12And34 ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : mytools.PELRIZAAllChannels[0];
                        caINum = currentScenario.GetINumber(eIType.Dynamic, (short)caINum, (short)caINum, caChan);

                        DataRow drDyn = currentScenario.GetIntruderRecord((byte)eScenarioTables.DynamicIntruder, caINum);
                        caChan = scenarioTypeSelected == eScenarioType.Channels12And34 || scenarioTypeSelected == eScenarioType.Channels123And4 ? mytools.PELRIZAAllChannels[(byte)currentScenario.ChannelGrouping] : drDyn["Channel"].ToString();

                        if (drDyn["ModeControl"].ToString().CompareTo(mytools.AllIntruderModeScenario[0]) == 0 ||
                            drDyn["ModeControl"].ToString().CompareTo(mytools.AllIntruderModeScenario[1]) == 0 ||
                            drDyn["ModeControl"].ToString().CompareTo(mytools.AllIntruderModeScenario[2]) == 0) // Mode A or Mode AC
                        {
                            // This schedule uses the same TBegin and TEnd span and fallbacks as
                            // the identification schedule, so both squitter schedules cover the
                            // same window.
                            ident_begin = double.TryParse(drDyn["TBegin"].ToString(), out tempdouble) ? tempdouble : 0;
                            ident_end = double.TryParse(drDyn["TEnd"].ToString(), out tempdouble) ? tempdouble : 0;
                            pfPower = double.TryParse(drDyn["PFPower"].ToString(), out tempdouble) ? tempdouble : -20;

                            #region Find MaskID

                            DataRow[] drs = currentScenario.SelectSquitters(
                                    "INumber = " + caINum.ToString() + " And  Name LIKE '%TARGET STATE AND STATUS%'",
                                    eIType.Dynamic);

                            if (drs.Length > 0)
                            {
                                // The lookup matches squitter names containing TARGET STATE AND
                                // STATUS. It falls back to mytools.TSSMaskID.
                                caMaskID = short.TryParse(drs[0][7].ToString(), out caMaskIDTemp) ? caMaskIDTemp : mytools.TSSMaskID;
                            }
                            else
                            {
                                caMaskID = mytools.TSSMaskID;
                            }

                            #endregion

                            // Only intervals with this mask ID are removed, so identification
                            // intervals stored under a different mask stay in place.
                            currentScenario.RemoveMSSchedule("INumber = " + caINum.ToString() + " AND MaskID = " + caMaskID, eIType.Dynamic);

                            // Example: TBegin 0, TEnd 4.5 and a request of 10 give min(4, 10) = 4
                            // intervals: 0-1, 1+r to 2+r, 2+2r to 3+2r, and then the last one up
                            // to 4.5.
                            int MaxNinterval = (((int)((ident_end - ident_begin) / 1)) > System.Convert.ToInt32(instSplit[1]) ? System.Convert.ToInt32(instSplit[1]) : ((int)((ident_end - ident_begin) / 1)));

                            double InBegin = ident_begin;
                            // Blocks here are 1 unit long instead of 5.
                            double InEnd = InBegin + 1;

                            int j;

                            // This loop matches the identification rebuild's loop, and j again
                            // numbers the closing interval after the loop ends.
                            for (j = 0; j < MaxNinterval - 1; j++)
                            {
                                if (InBegin <= ident_end && InEnd <= ident_end)
                                {
                                    // Each block is written only while it fits before TEnd. Once
                                    // it would not, j keeps counting and no more rows are added.
                                    AddMSScheduleScenarioTable(caINum, caMaskID, "Dynamic", true, 1, InBegin, InEnd, (short)( j + 1 ), pfPower, caChan);
                                    InBegin = InEnd + mytools.WptResolution;
                                    InEnd = InBegin + 1;
                                }
                            }
                            // The closing interval ends at TEnd and may be shorter or longer than
                            // 1 unit.
                            InEnd = ident_end;

                            // Zero-length example: TBegin and TEnd both 7 give a block count of 0.
                            // The loop does not run, and one interval 1 from 7 to 7 is written.
                            AddMSScheduleScenarioTable(caINum, caMaskID, "Dynamic", true, 1, InBegin, InEnd, (short)(j + 1), pfPower, caChan);
                        }
                        else
                        {
                            // The mode-check failure is logged, and the schedule is left untouched
                            // because nothing was removed on this path.
                            TTGInterface_Messages(DateTime.Now.ToString() + " - Target State and Status Squitter Schedule. Invalid Intruder Mode. Review the definition for the Dynamic Intruder Number " + caINum.ToString() + " (Intruder Mode).", false);
                        }
                    }
                }
            }
            catch (Exception excep)
            {
                // Rows removed or added before the exception stay as they were.
                ShowErrorIndicator(txtMenuName, "Refresh Controls - Dynamic Intruder Target State and Status Schedule Intervals - " + excep.Message, "Update Failed", true);
            }
            finally
            {
                doScenarioMember.Set();
            }
        }

    }
}
