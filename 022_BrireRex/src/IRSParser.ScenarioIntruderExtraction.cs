/*
 * Turns the parser's intruder table into scenario display calls on the form. It first sorts
 * entries 0 through current_intruder in place. It then marks MODEC and MODES entries as dynamic
 * when any of their per-waypoint settings is reported discontinuous, and pushes the scenario time
 * and the static, dynamic and video template counts to the form. A second walk over the same
 * entries sends one message per intruder, read from its starting waypoint, followed by waypoint
 * rows for later slots whose values change; entries of any other type go through the video
 * template calls. The counters m, n and num_tar number static, dynamic and template rows, and the
 * waypoint rows reuse the number just assigned, so the message switch must run before the waypoint
 * switch for each entry.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using MELRITIX;
using RGS2000;


namespace BrireRex
{
	public partial class IRSParser
	{
        /// <summary>
        /// Runs two passes over the same leading run of active entries. The first pass decides each
        /// MODEC and MODES entry's dyn_static flag, and the second reads that flag to choose
        /// between dynamic and static UI calls, so swapping the passes would send entries under the
        /// wrong kind. Nothing is returned: output goes through myform's FromKernelToUI_Scenario_
        /// methods. The state written back is the sorted order, the dyn_static flags and the two
        /// intruder counts on myform.myRGS2000Parser.
        /// </summary>
        void DoExtractIntruderFromStructure()
        {
            // index walks the intruder array in both passes; time_index is the waypoint slot each
            // entry's message values are read from and is recomputed for every entry.
            int index = 0;
            int time_index = 0;
            short m = 0;
            short n = 0;
            short num_tar = 0;
            // intCounter holds the result of several Array.FindIndex searches in turn; FindIndex
            // returns -1 when nothing matches, and the tests below treat that as no match.
            int intCounter = 0;
            // ON and BIT_ERROR are compared with byte-valued waypoint fields: a waypoint value
            // equal to BIT_ERROR is never sent as a change, and ON is passed as a fixed argument
            // in the Mode S messages. MODEC and MODES are matched against each entry's type, and
            // any other type value falls to the default branches.
            const byte ON = 1;
            const byte MODEC = 67;
            const byte MODES = 83;
            const byte BIT_ERROR = 0xFF;
            // rpc holds the low seven bits of reply_criteria_1 after the bit 6 rule below; it is
            // reused for each entry's message and again for each waypoint change.
            short rpc = 0;
            double dynamic_intruder_endtime = 0;
            double current_vs = 0;
            double current_vel = 0;
            double current_track = 0;
            // Bounds of the time window sent with a coordination reply string: the start is the
            // slot's own time, and the end is one less than the time of the next non-empty reply,
            // or stop_time when there is none.
            double endevcoordreplytime = 0;
            double startevcoordreplytime = 0;


            // An array variable is a reference, so this alias and myform.myRGS2000Parser.intruder
            // name the same array; the in-place sort and the dyn_static updates below are seen
            // through both names.
            RGS2000.intruder_settings[] intruder = myform.myRGS2000Parser.intruder;


            dynamic_intruder_endtime = 0;
            // The comparer decides the order in which entries are processed, and therefore which
            // number each intruder receives in the UI rows.
            IComparer compare2 = new myCompareClass();

            // Sorts only indices 0 through current_intruder in place, so current_intruder acts as
            // the last used index. For example, current_intruder = 4 sorts five entries, and any
            // entries after index 4 keep their positions.
            Array.Sort(myform.myRGS2000Parser.intruder, 0, (int)myform.myRGS2000Parser.current_intruder + 1, compare2);
            index = 0;

            // The loop ends at the first entry whose active flag is false, so only the leading run
            // of active entries after sorting is examined. If index 0 is inactive, neither this
            // pass nor the second one processes any entry.
            while ((index < (myform.myRGS2000Parser.current_intruder + 1)) && (intruder[index].active == true))
            {

                if (intruder[index].stop_time > dynamic_intruder_endtime)
                {
                    dynamic_intruder_endtime = intruder[index].stop_time;
                }

                // Only MODEC and MODES entries get a discontinuity check. Entries of any other
                // type keep the dyn_static value they already had, and that value later decides
                // how their template velocity, vertical speed and track are picked.
                switch (intruder[index].type)
                {
                    case MODEC:
                        {
                            // An entry already marked dynamic stays dynamic, because this pass can
                            // only set the flag and never clears it.
                            if (intruder[index].dyn_static == false)
                            {

                                // Six Mode C settings are tested. Each call receives one setting
                                // array plus the entry's time array, stop_time and waypoint count,
                                // and the || chain stops at the first call that returns true, so
                                // the remaining arrays are not tested once one matches.
                                if (myform.mytools.Discontinuity(intruder[index].ws0, intruder[index].time, intruder[index].stop_time, intruder[index].waypoints) ||
                                    myform.mytools.Discontinuity(intruder[index].ws1, intruder[index].time, intruder[index].stop_time, intruder[index].waypoints) ||
                                    myform.mytools.Discontinuity(intruder[index].doreply, intruder[index].time, intruder[index].stop_time, intruder[index].waypoints) ||
                                    myform.mytools.Discontinuity(intruder[index].antenna, intruder[index].time, intruder[index].stop_time, intruder[index].waypoints) ||
                                    myform.mytools.Discontinuity(intruder[index].power, intruder[index].time, intruder[index].stop_time, intruder[index].waypoints) ||
                                    myform.mytools.Discontinuity(intruder[index].quadrant, intruder[index].time, intruder[index].stop_time, intruder[index].waypoints))
                                {
                                    // Once set here, the entry is counted as dynamic and sent
                                    // through the dynamic calls in the second pass.
                                    intruder[index].dyn_static = true;
                                }
                            }
                        }
                        break;
                    case MODES:
                        {
                            if (intruder[index].dyn_static == false)
                            {

                                // The Mode S test covers nine settings, adding the probability,
                                // crosslink, sensitivity and RI arrays, but it does not test ws0,
                                // ws1 or quadrant as the Mode C test does.
                                if (myform.mytools.Discontinuity(intruder[index].doreply, intruder[index].time, intruder[index].stop_time, intruder[index].waypoints) ||
                                    myform.mytools.Discontinuity(intruder[index].cc, intruder[index].time, intruder[index].stop_time, intruder[index].waypoints) ||
                                    myform.mytools.Discontinuity(intruder[index].reply_probability, intruder[index].time, intruder[index].stop_time, intruder[index].waypoints) ||
                                    myform.mytools.Discontinuity(intruder[index].squitter_probability, intruder[index].time, intruder[index].stop_time, intruder[index].waypoints) ||
                                    myform.mytools.Discontinuity(intruder[index].antenna, intruder[index].time, intruder[index].stop_time, intruder[index].waypoints) ||
                                    myform.mytools.Discontinuity(intruder[index].power, intruder[index].time, intruder[index].stop_time, intruder[index].waypoints) ||
                                    myform.mytools.Discontinuity(intruder[index].ri_aq, intruder[index].time, intruder[index].stop_time, intruder[index].waypoints) ||
                                    myform.mytools.Discontinuity(intruder[index].ri_trk, intruder[index].time, intruder[index].stop_time, intruder[index].waypoints) ||
                                    myform.mytools.Discontinuity(intruder[index].sl, intruder[index].time, intruder[index].stop_time, intruder[index].waypoints))
                                {
                                    intruder[index].dyn_static = true;
                                }
                            }

                        }
                        break;
                }

                index++;
            }

            // Both counts scan the whole intruder array with Array.FindAll rather than only the
            // sorted range the loops stop in. They include only active MODEC or MODES entries, so
            // entries of any other type appear in neither count.
            myform.myRGS2000Parser.num_dynamic_intruder = (uint)Array.FindAll(intruder, intdef => ((intdef.active) && (intdef.dyn_static) && ((intdef.type == MODEC) || (intdef.type == MODES)))).Length;

            myform.myRGS2000Parser.num_static_intruder = (uint)Array.FindAll(intruder, intdef => ((intdef.active) && (!intdef.dyn_static) && ((intdef.type == MODEC) || (intdef.type == MODES)))).Length;


            // The summary values are sent before any per-intruder rows, so the form receives the
            // scenario time and the three counts first; the counts are narrowed to short for these
            // calls.
            myform.FromKernelToUI_Scenario_ScenarioTime(myform.mytools.ScenarioRunTimeDuration);
            myform.FromKernelToUI_Scenario_NumberStatics((short)myform.myRGS2000Parser.num_static_intruder);


            myform.FromKernelToUI_Scenario_NumberDynamics((short)myform.myRGS2000Parser.num_dynamic_intruder);


            // num_tdb_intruder is passed as it stands; this method neither computes nor changes
            // it, and num_tar below counts template entries separately.
            myform.FromKernelToUI_Scenario_NumberVideoTemplate((short)myform.myRGS2000Parser.num_tdb_intruder);


            myform.FromKernelToUI_Scenario_RGS2000Mode();

            myform.FromKernelToUI_Scenario_GarminTISI(1);


            m = 0; //static counter
            n = 0; //dynamic counter
            num_tar = 0; //Dynamic TDB Intruders counter
            // index and time_index are reset so the second pass starts again at the first sorted
            // entry.
            index = 0;
            time_index = 0;

            // The stopping rule is the same as in the first pass, so exactly the same entries are
            // visited and the dyn_static flags read here are the ones just set.
            while ((index < (myform.myRGS2000Parser.current_intruder + 1)) && (intruder[index].active == true))
            {
                time_index = 0;
                // Finds the first slot whose wpttime is positive. Example: wpttime starting {0, 0,
                // 5, ...} gives intCounter 2, and the messages are then read from slot 1.
                intCounter = Array.FindIndex(intruder[index].wpttime, 0, wpttime => wpttime > 0);

                // A match at slot 0, a match past the waypoint count, or no match (-1) leaves
                // time_index at 0; only a match p with 1 <= p <= waypoints gives time_index = p -
                // 1.
                if ((intCounter > 0) && (intCounter <= intruder[index].waypoints))
                {
                    time_index = (intCounter - 1);
                }

                switch (intruder[index].type)
                {
                    case MODEC:
                        {
                            // n is incremented before the call, so dynamic rows are numbered from
                            // 1, and the waypoint rows in the next switch reuse the same n for
                            // this entry.
                            if (intruder[index].dyn_static == true)
                            {
                                n++;
                                // The dynamic Mode C message carries velocity, vertical speed and
                                // track from time_index, which the static message omits.
                                // Convert.ToByte of the negated non_altitude_report passes 1 when
                                // the flag is false and 0 when it is true.
                                myform.FromKernelToUI_Scenario_DynamicModeCMessage(n, Convert.ToByte(intruder[index].enable), Convert.ToByte(intruder[index].tx), intruder[index].mode_a_code, intruder[index].ws0[time_index], intruder[index].antenna[time_index], intruder[index].quadrant[time_index], intruder[index].ws1[time_index], intruder[index].ws1antenna[time_index], intruder[index].ws1quadrant[time_index], intruder[index].power[time_index], intruder[index].range[time_index], intruder[index].bearing[time_index], intruder[index].altitude[time_index], intruder[index].velocity[time_index], intruder[index].vert_speed[time_index], intruder[index].track[time_index], intruder[index].start_time, intruder[index].stop_time, 0, Convert.ToByte(!(intruder[index].non_altitude_report)), intruder[index].doreply[time_index], intruder[index].ws0_reply_criteria1[time_index], intruder[index].ws1_reply_criteria1[time_index]);
                            }
                            else
                            {
                                // m numbers static rows the way n numbers dynamic rows. The two
                                // sequences are independent, so a static entry and a dynamic entry
                                // can both be number 1.
                                m++;
                                // The static argument order differs from the dynamic one: here the
                                // 0 and the altitude-report byte come before start_time and
                                // stop_time, while the dynamic call puts them after.
                                myform.FromKernelToUI_Scenario_StaticModeCMessage(m, Convert.ToByte(intruder[index].enable), Convert.ToByte(intruder[index].tx), intruder[index].mode_a_code, intruder[index].ws0[time_index], intruder[index].antenna[time_index], intruder[index].quadrant[time_index], intruder[index].ws1[time_index], intruder[index].ws1antenna[time_index], intruder[index].ws1quadrant[time_index], intruder[index].power[time_index], intruder[index].range[time_index], intruder[index].bearing[time_index], intruder[index].altitude[time_index], 0, Convert.ToByte(!(intruder[index].non_altitude_report)), intruder[index].start_time, intruder[index].stop_time, intruder[index].doreply[time_index], intruder[index].ws0_reply_criteria1[time_index], intruder[index].ws1_reply_criteria1[time_index]);
                            }

                        }
                        break;
                    case MODES:
                        {
                            // The coordination reply window for the message is computed only when
                            // the starting slot holds a non-empty reply string. Example: time =
                            // {0, 10, 20, 30}, time_index = 1, coordreply[2] empty and
                            // coordreply[3] non-empty gives a start of 10 and an end of 30 - 1 =
                            // 29.
                            if (intruder[index].coordreply[time_index].Length > 0)
                            {
                                // The window opens at the starting slot's own time.
                                startevcoordreplytime = intruder[index].time[time_index];
                                // Searches from the slot after time_index for the next non-empty
                                // reply string; -1 means none is left.
                                intCounter = Array.FindIndex(intruder[index].coordreply, time_index + 1, coordreply => coordreply.Length > 0);

                                // Because the search starts after time_index, any match is already
                                // greater than time_index, so this test only turns away the -1
                                // result.
                                if ((intCounter > 0) && (intCounter > time_index))
                                {
                                    // WARNING: There is no valid coordreply string at time_index + 1. Search for next valid
                                    endevcoordreplytime = (intruder[index].time[intCounter] - 1);
                                }
                                else
                                {
                                    // With no later reply string, the window runs to the entry's
                                    // stop_time.
                                    endevcoordreplytime = intruder[index].stop_time;
                                }
                            }

                            // Keeps the low seven bits of reply_criteria_1. Example: 0x1C5 & 0x7F
                            // = 0x45.
                            rpc = (short)(intruder[index].reply_criteria_1[time_index] & 0x7F);

                            // Because rpc is at most 0x7F, shifting right by 6 gives 1 exactly
                            // when bit 6 is set; then only bits 4 to 6 are kept. Example: 0x45 has
                            // bit 6 set and becomes 0x45 & 0x70 = 0x40, while 0x25 stays 0x25.
                            if (((rpc) >> 6) == 1)
                            {
                                rpc &= 0x70; // del WS
                            }
                            // dyn_static picks the message kind; the rpc byte and the reply window
                            // computed above are passed to both kinds.
                            if (intruder[index].dyn_static == true)
                            {
                                n++;

                                // The dynamic Mode S message sends velocity, vertical speed and
                                // track from time_index, and places start_time and stop_time
                                // before ON and the two probability bytes. The static call drops
                                // the three motion values and moves the times after the
                                // probabilities, so the two argument lists cannot be edited in
                                // step by position.
                                myform.FromKernelToUI_Scenario_DynamicModeSMessage(n,
                                        Convert.ToByte(intruder[index].enable),
                                        Convert.ToByte(intruder[index].tx),
                                        (int)intruder[index].mode_s_address[time_index],
                                        Convert.ToByte(intruder[index].ri_aq[time_index]),
                                        Convert.ToByte(intruder[index].ri_trk[time_index]),
                                        Convert.ToByte(intruder[index].sl[time_index]),
                                        Convert.ToByte(intruder[index].cc[time_index]),
                                        Convert.ToByte(intruder[index].vs[time_index]),
                                        Convert.ToByte(intruder[index].antenna[time_index]),
                                        Convert.ToInt16(intruder[index].power[time_index]),
                                        Convert.ToInt16(intruder[index].squitter_power[time_index]),
                                        Convert.ToDouble(intruder[index].range[time_index]),
                                        Convert.ToDouble(intruder[index].bearing[time_index]),
                                        Convert.ToDouble(intruder[index].altitude[time_index]),
                                        Convert.ToDouble(intruder[index].velocity[time_index]),
                                        Convert.ToDouble(intruder[index].vert_speed[time_index]),
                                        Convert.ToDouble(intruder[index].track[time_index]),
                                        intruder[index].start_time,
                                        intruder[index].stop_time,
                                        ON,
                                        Convert.ToByte(intruder[index].reply_probability[time_index]),
                                        Convert.ToByte(intruder[index].squitter_probability[time_index]),
                                        startevcoordreplytime,
                                        endevcoordreplytime,
                                        intruder[index].coordreply[time_index],
                                        intruder[index].time[time_index],
                                        intruder[index].oneshotdata[time_index],
                                        intruder[index].doreply[time_index],
                                        intruder[index].ws0[time_index],
                                        intruder[index].aqreply[time_index],
                                        intruder[index].trkreply[time_index],
                                        intruder[index].docoordreply[time_index],
                                        intruder[index].replyto[time_index],
                                        intruder[index].oneshotbytime[time_index],
                                        (byte)rpc);

                            }
                            else
                            {
                                // Static Mode S rows share the m counter with static Mode C rows,
                                // so numbering runs across both types in sorted order; dynamic
                                // rows share n in the same way.
                                m++;

                                myform.FromKernelToUI_Scenario_StaticModeSMessage(m,
                                        Convert.ToByte(intruder[index].enable),
                                        Convert.ToByte(intruder[index].tx),
                                        (int)intruder[index].mode_s_address[time_index],
                                        Convert.ToByte(intruder[index].ri_aq[time_index]),
                                        Convert.ToByte(intruder[index].ri_trk[time_index]),
                                        Convert.ToByte(intruder[index].sl[time_index]),
                                        Convert.ToByte(intruder[index].cc[time_index]),
                                        Convert.ToByte(intruder[index].vs[time_index]),
                                        Convert.ToByte(intruder[index].antenna[time_index]),
                                        Convert.ToInt16(intruder[index].power[time_index]),
                                        Convert.ToInt16(intruder[index].squitter_power[time_index]),
                                        Convert.ToDouble(intruder[index].range[time_index]),
                                        Convert.ToDouble(intruder[index].bearing[time_index]),
                                        Convert.ToDouble(intruder[index].altitude[time_index]),
                                        ON,
                                        Convert.ToByte(intruder[index].reply_probability[time_index]),
                                        Convert.ToByte(intruder[index].squitter_probability[time_index]),
                                        intruder[index].start_time,
                                        intruder[index].stop_time,
                                        startevcoordreplytime,
                                        endevcoordreplytime,
                                        intruder[index].coordreply[time_index],
                                        intruder[index].time[time_index],
                                        intruder[index].oneshotdata[time_index],
                                        intruder[index].doreply[time_index],
                                        intruder[index].ws0[time_index],
                                        intruder[index].aqreply[time_index],
                                        intruder[index].trkreply[time_index],
                                        intruder[index].docoordreply[time_index],
                                        intruder[index].replyto[time_index],
                                        intruder[index].oneshotbytime[time_index],
                                        (byte)rpc);
                            }

                        }
                        break;
                    // Every type other than MODEC and MODES is sent as a video template row. These
                    // rows are numbered by num_tar from 1 in processing order, whatever the
                    // entry's dyn_static flag holds.
                    default:
                        {
                            num_tar++;


                            // Velocity, vertical speed and track start as the values at
                            // time_index; for dynamic templates they may be replaced by later
                            // values found below.
                            current_vel = Convert.ToDouble(intruder[index].velocity[time_index]);
                            current_vs = Convert.ToDouble(intruder[index].vert_speed[time_index]);
                            current_track = Convert.ToDouble(intruder[index].track[time_index]);
                            // For a dynamic template, each of the three values becomes the first
                            // positive element at or after time_index. The intCounter > 0 test
                            // only skips a match at slot 0, which can occur only when time_index
                            // is 0, and that element is the value already taken. Example: velocity
                            // = {0, 0, 250} with time_index 0 gives intCounter 2 and current_vel
                            // 250, while an array with no positive value keeps the starting value.
                            if (intruder[index].dyn_static == true)
                            {
                                intCounter = Array.FindIndex(intruder[index].velocity, time_index, velocity => velocity > 0);
                                if (intCounter > 0)
                                {
                                    current_vel = Convert.ToDouble(intruder[index].velocity[intCounter]);
                                }
                                intCounter = Array.FindIndex(intruder[index].vert_speed, time_index, vert_speed => vert_speed > 0);
                                if (intCounter > 0)
                                {
                                    current_vs = Convert.ToDouble(intruder[index].vert_speed[intCounter]);
                                }
                                intCounter = Array.FindIndex(intruder[index].track, time_index, track => track > 0);
                                if (intCounter > 0)
                                {
                                    current_track = Convert.ToDouble(intruder[index].track[intCounter]);
                                }
                            }

                            // Null data_block or video_block strings are passed as empty strings
                            // through the null-coalescing operator, and reply_criteria_1 is
                            // narrowed to ushort for the template message.
                            myform.FromKernelToUI_Scenario_VideoTemplateMessage(
                                      num_tar,
                                      Convert.ToByte(intruder[index].enable),
                                      (int)intruder[index].mode_s_address[time_index],
                                      intruder[index].ws0[time_index],
                                      intruder[index].ws1[time_index],
                                      Convert.ToInt16(intruder[index].power[time_index]),
                                      Convert.ToDouble(intruder[index].range[time_index]),
                                      Convert.ToDouble(intruder[index].bearing[time_index]),
                                      Convert.ToDouble(intruder[index].altitude[time_index]),
                                      current_vel,
                                      current_vs,
                                      current_track,
                                      intruder[index].start_time,
                                      intruder[index].stop_time,
                                      intruder[index].antenna[time_index],
                                      intruder[index].quadrant[time_index],
                                      intruder[index].data_block ?? "",
                                      intruder[index].video_block ?? "",
                                      (ushort)intruder[index].reply_criteria_1[time_index],
                                      Convert.ToByte(intruder[index].tx),
                                      intruder[index].oneshotbytime[time_index]);
                        }
                        break;
                }

                // The second switch sends waypoint rows for the entry just messaged. It reuses n,
                // m or num_tar as the first switch left them, so the rows attach to that entry's
                // number.
                switch (intruder[index].type)
                {
                    case MODEC:
                    case MODES:
                        {
                            if (intruder[index].dyn_static == true)
                            {
                                // Bearing rate and radial rate at the starting slot are sent for
                                // every MODEC and MODES entry before any change rows. They are
                                // formatted with three decimals and the invariant culture's dot
                                // separator, so 1.5 becomes 1.500 whatever the machine's locale.
                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[time_index], 0, 0, System.Convert.ToByte(true), "Bearing Rate", intruder[index].bearingrate[time_index].ToString("F3", CultureInfo.InvariantCulture), 0, 0, "", 1, 0, 0);
                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[time_index], 0, 0, System.Convert.ToByte(true), "Radial Rate", intruder[index].radialrate[time_index].ToString("F3", CultureInfo.InvariantCulture), 0, 0, "", 1, 0, 0);
                            }
                            else
                            {
                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[time_index], 0, 0, System.Convert.ToByte(true), "Bearing Rate", intruder[index].bearingrate[time_index].ToString("F3", CultureInfo.InvariantCulture), 0, 0, "", 1, 0, 0);
                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[time_index], 0, 0, System.Convert.ToByte(true), "Radial Rate", intruder[index].radialrate[time_index].ToString("F3", CultureInfo.InvariantCulture), 0, 0, "", 1, 0, 0);
                            }

                            // Per-waypoint change rows are sent only for dynamic entries whose
                            // waypoint count is above 0.
                            if (intruder[index].waypoints > 0)
                            {
                                if (intruder[index].dyn_static == true)
                                {
                                    // Slots time_index + 1 through waypoints inclusive are
                                    // visited, so every per-waypoint array is read up to index
                                    // waypoints. Each check compares slot i with slot i - 1 and
                                    // sends a row only when the value changed. Example: power =
                                    // {10, 10, 12} with waypoints 2 and time_index 0 sends nothing
                                    // for slot 1 and Reply Power 12 for slot 2.
                                    for (int i = time_index + 1; i <= intruder[index].waypoints; i++)
                                    {
                                        // Every check also needs time[i] to be positive and not
                                        // after stop_time, so slots with a zero time or past the
                                        // entry's end are skipped. WS rows here are sent only for
                                        // MODEC entries, and a ws0 equal to BIT_ERROR is never
                                        // reported. A value following a BIT_ERROR slot counts as a
                                        // change, because it is compared with BIT_ERROR.
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].type == MODEC && intruder[index].ws0[i] != BIT_ERROR && intruder[index].ws0[i] != intruder[index].ws0[i - 1])
                                        {
                                            if (intruder[index].dyn_static == true)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "WS 1", intruder[index].ws0[i].ToString(), 0, 0, "", 2, 0, 0);
                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "WS 1", intruder[index].ws0[i].ToString(), 0, 0, "", 2, 0, 0);
                                            }
                                        }

                                        // ws1 changes follow the same rules and are sent under the
                                        // WS 2 label.
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].type == MODEC && intruder[index].ws1[i] != BIT_ERROR && intruder[index].ws1[i] != intruder[index].ws1[i - 1])
                                        {
                                            if (intruder[index].dyn_static == true)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "WS 2", intruder[index].ws1[i].ToString(), 0, 0, "", 2, 0, 0);

                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "WS 2", intruder[index].ws1[i].ToString(), 0, 0, "", 2, 0, 0);

                                            }
                                        }
                                        // Reply power and squitter power have no type test, so
                                        // their changes are reported for both MODEC and MODES
                                        // entries.
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].power[i] != BIT_ERROR && intruder[index].power[i] != intruder[index].power[i - 1])
                                        {
                                            if (intruder[index].dyn_static == true)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Reply Power", intruder[index].power[i].ToString(), 0, 0, "", 1, 0, 0);
                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Reply Power", intruder[index].power[i].ToString(), 0, 0, "", 1, 0, 0);
                                            }
                                        }
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].squitter_power[i] != BIT_ERROR && intruder[index].squitter_power[i] != intruder[index].squitter_power[i - 1])
                                        {
                                            if (intruder[index].dyn_static == true)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Squitter Power", intruder[index].squitter_power[i].ToString(), 0, 0, "", 1, 0, 0);
                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Squitter Power", intruder[index].squitter_power[i].ToString(), 0, 0, "", 1, 0, 0);
                                            }
                                        }
                                        // The rate arrays use 0xFFFFFF rather than BIT_ERROR as
                                        // the value that is not reported, and their changes use
                                        // the same three-decimal invariant formatting as the
                                        // starting rows.
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && (intruder[index].bearingrate[i] != 0xFFFFFF) && (intruder[index].bearingrate[i] != intruder[index].bearingrate[i - 1]))
                                        {

                                            if (intruder[index].dyn_static == true)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Bearing Rate", intruder[index].bearingrate[i].ToString("F3", CultureInfo.InvariantCulture), 0, 0, "", 1, 0, 0);
                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Bearing Rate", intruder[index].bearingrate[i].ToString("F3", CultureInfo.InvariantCulture), 0, 0, "", 1, 0, 0);
                                            }
                                        }

                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && (intruder[index].radialrate[i] != 0xFFFFFF) && (intruder[index].radialrate[i] != intruder[index].radialrate[i - 1]))
                                        {

                                            if (intruder[index].dyn_static)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Radial Rate", intruder[index].radialrate[i].ToString("F3", CultureInfo.InvariantCulture), 0, 0, "", 1, 0, 0);
                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Radial Rate", intruder[index].radialrate[i].ToString("F3", CultureInfo.InvariantCulture), 0, 0, "", 1, 0, 0);
                                            }
                                        }

                                        // Vertical speed uses 0xFFF, which is 4095, the same value
                                        // the template branch skips for velocity, vertical speed
                                        // and track.
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && (intruder[index].vert_speed[i] != 0xFFF) && (intruder[index].vert_speed[i] != intruder[index].vert_speed[i - 1]))
                                        {

                                            if (intruder[index].dyn_static == true)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Vertical Speed", intruder[index].vert_speed[i].ToString(), 0, 0, "", 1, 0, 0);

                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Vertical Speed", intruder[index].vert_speed[i].ToString(), 0, 0, "", 1, 0, 0);
                                            }
                                        }
                                        // Reply probability changes are sent as a pattern name
                                        // from GetProbabilityPatternName rather than as the raw
                                        // number.
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].reply_probability[i] != BIT_ERROR && intruder[index].reply_probability[i] != intruder[index].reply_probability[i - 1])
                                        {
                                            if (intruder[index].dyn_static == true)
                                            {
                                                // A pattern outside 0-5 is sent as pattern 0.
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Reply Prob. Pattern", myform.mytools.GetProbabilityPatternName((intruder[index].reply_probability[i] >= 0) && (intruder[index].reply_probability[i] <= 0x05) ? ((byte)intruder[index].reply_probability[i]) : ((byte)0)), 0, 0, "", 0, 0, 0);
                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Reply Prob. Pattern", myform.mytools.GetProbabilityPatternName((intruder[index].reply_probability[i] >= 0) && (intruder[index].reply_probability[i] <= 0x05) ? ((byte)intruder[index].reply_probability[i]) : ((byte)0)), 0, 0, "", 0, 0, 0);
                                            }
                                        }

                                        // Squitter probability uses the same 0 to 5 range and the
                                        // same fallback to pattern 0.
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].squitter_probability[i] != BIT_ERROR && intruder[index].squitter_probability[i] != intruder[index].squitter_probability[i - 1])
                                        {
                                            if (intruder[index].dyn_static == true)
                                            {

                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Squitter Prob. Pattern", myform.mytools.GetProbabilityPatternName((intruder[index].squitter_probability[i] >= 0) && (intruder[index].squitter_probability[i] <= 0x05) ? ((byte)intruder[index].squitter_probability[i]) : ((byte)0)), 0, 0, "", 0, 0, 0);
                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Squitter Prob. Pattern", myform.mytools.GetProbabilityPatternName((intruder[index].squitter_probability[i] >= 0) && (intruder[index].squitter_probability[i] <= 0x05) ? ((byte)intruder[index].squitter_probability[i]) : ((byte)0)), 0, 0, "", 0, 0, 0);
                                            }
                                        }

                                        // Crosslink capability shows On only for the value 1; any
                                        // other value that is not BIT_ERROR, such as 2, shows Off.
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].cc[i] != BIT_ERROR && intruder[index].cc[i] != intruder[index].cc[i - 1])
                                        {
                                            if (intruder[index].dyn_static == true)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Crosslink Capability", intruder[index].cc[i] == 1 ? "On" : "Off", 0, 0, "", 3, 0, 0);
                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Crosslink Capability", intruder[index].cc[i] == 1 ? "On" : "Off", 0, 0, "", 3, 0, 0);
                                            }
                                        }

                                        // Sensitivity level values 0 to 7 are named by GetSLName,
                                        // and any other value that passes the change test is named
                                        // as 0.
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].sl[i] != BIT_ERROR && intruder[index].sl[i] != intruder[index].sl[i - 1])
                                        {
                                            if (intruder[index].dyn_static == true)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Sensitivity Level", myform.mytools.GetSLName((intruder[index].sl[i] >= 0) && (intruder[index].sl[i] <= 0x07) ? intruder[index].sl[i] : ((byte)0)), 0, 0, "", 0, 0, 0);
                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Sensitivity Level", myform.mytools.GetSLName((intruder[index].sl[i] >= 0) && (intruder[index].sl[i] <= 0x07) ? intruder[index].sl[i] : ((byte)0)), 0, 0, "", 0, 0, 0);
                                            }
                                        }
                                        // RI values 0 to 15 are named by GetRIName. Outside that
                                        // range this row substitutes 8, while the ri_trk row below
                                        // substitutes 0.
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].ri_aq[i] != BIT_ERROR && intruder[index].ri_aq[i] != intruder[index].ri_aq[i - 1])
                                        {
                                            if (intruder[index].dyn_static == true)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "RI (AQ=1 Max Airspeed)", myform.mytools.GetRIName((intruder[index].ri_aq[i] >= 0) && (intruder[index].ri_aq[i] <= 0x0F) ? intruder[index].ri_aq[i] : ((byte)8)), 0, 0, "", 0, 0, 0);
                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "RI (AQ=1 Max Airspeed)", myform.mytools.GetRIName((intruder[index].ri_aq[i] >= 0) && (intruder[index].ri_aq[i] <= 0x0F) ? intruder[index].ri_aq[i] : ((byte)8)), 0, 0, "", 0, 0, 0);
                                            }
                                        }
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].ri_trk[i] != BIT_ERROR && intruder[index].ri_trk[i] != intruder[index].ri_trk[i - 1])
                                        {
                                            if (intruder[index].dyn_static == true)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "RI (AQ=0 Equipage)", myform.mytools.GetRIName((intruder[index].ri_trk[i] >= 0) && (intruder[index].ri_trk[i] <= 0x0F) ? intruder[index].ri_trk[i] : ((byte)0)), 0, 0, "", 0, 0, 0);
                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "RI (AQ=0 Equipage)", myform.mytools.GetRIName((intruder[index].ri_trk[i] >= 0) && (intruder[index].ri_trk[i] <= 0x0F) ? intruder[index].ri_trk[i] : ((byte)0)), 0, 0, "", 0, 0, 0);
                                            }
                                        }

                                        // Coordination replies are not change-tested: every
                                        // non-empty reply string in an in-window slot is sent. Its
                                        // window ends one before the next non-empty reply's time,
                                        // or at stop_time. Example: non-empty replies at slots 2
                                        // and 4 with time[4] = 40 give slot 2 an end of 39.
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].coordreply[i].Length > 0)
                                        {
                                            startevcoordreplytime = intruder[index].time[i];
                                            intCounter = Array.FindIndex(intruder[index].coordreply, i + 1, coordreply => coordreply.Length > 0);

                                            // The search starts at i + 1, so any match is above i
                                            // and this test only rejects the -1 result.
                                            if ((intCounter > 0) && (intCounter > i))
                                            {
                                                endevcoordreplytime = intruder[index].time[intCounter] - 1;
                                            }
                                            else
                                            {
                                                endevcoordreplytime = intruder[index].stop_time;
                                            }

                                            if (intruder[index].dyn_static == true)
                                            {
                                                // The Mode S address sent here is the one stored at
                                                // slot i, not at time_index.
                                                myform.FromKernelToUI_Scenario_DynamicCoordinationReply(n, (int)intruder[index].mode_s_address[i], intruder[index].start_time, intruder[index].stop_time, startevcoordreplytime, endevcoordreplytime, intruder[index].coordreply[i]);
                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticCoordinationReply(m, (int)intruder[index].mode_s_address[i], intruder[index].start_time, intruder[index].stop_time, startevcoordreplytime, endevcoordreplytime, intruder[index].coordreply[i]);
                                            }

                                        }
                                        // The reply, acquisition reply, track reply, coordination
                                        // reply and reply-to-interrogation flags all show On only
                                        // for 1. Like the other settings, they skip BIT_ERROR and
                                        // unchanged values.
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].doreply[i] != BIT_ERROR && intruder[index].doreply[i] != intruder[index].doreply[i - 1])
                                        {
                                            if (intruder[index].dyn_static == true)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Reply", intruder[index].doreply[i] == 1 ? "On" : "Off", 0, 0, "", 3, 0, 0);

                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Reply", intruder[index].doreply[i] == ON ? "On" : "Off", 0, 0, "", 3, 0, 0);

                                            }

                                        }

                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].aqreply[i] != BIT_ERROR && intruder[index].aqreply[i] != intruder[index].aqreply[i - 1])
                                        {
                                            if (intruder[index].dyn_static == true)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Acquisition Reply", intruder[index].aqreply[i] == 1 ? "On" : "Off", 0, 0, "", 3, 0, 0);

                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Acquisition Reply", intruder[index].aqreply[i] == ON ? "On" : "Off", 0, 0, "", 3, 0, 0);

                                            }

                                        }
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].trkreply[i] != BIT_ERROR && intruder[index].trkreply[i] != intruder[index].trkreply[i - 1])
                                        {
                                            if (intruder[index].dyn_static == true)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Track Reply", intruder[index].trkreply[i] == 1 ? "On" : "Off", 0, 0, "", 3, 0, 0);

                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Track Reply", intruder[index].trkreply[i] == ON ? "On" : "Off", 0, 0, "", 3, 0, 0);

                                            }

                                        }
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].docoordreply[i] != BIT_ERROR && intruder[index].docoordreply[i] != intruder[index].docoordreply[i - 1])
                                        {
                                            if (intruder[index].dyn_static == true)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Coordination Reply", intruder[index].docoordreply[i] == 1 ? "On" : "Off", 0, 0, "", 3, 0, 0);

                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Coordination Reply", intruder[index].docoordreply[i] == 1 ? "On" : "Off", 0, 0, "", 3, 0, 0);

                                            }

                                        }
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].replyto[i] != BIT_ERROR && intruder[index].replyto[i] != intruder[index].replyto[i - 1])
                                        {
                                            if (intruder[index].dyn_static == true)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Reply To MS Interr", intruder[index].replyto[i] == 1 ? "On" : "Off", 0, 0, "", 3, 0, 0);

                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Reply To MS Interr", intruder[index].replyto[i] == 1 ? "On" : "Off", 0, 0, "", 3, 0, 0);

                                            }

                                        }
                                        // One-shot data, like coordination replies, is sent for
                                        // every in-window slot with a non-empty string, not only
                                        // on change, together with that slot's address and
                                        // oneshotbytime.
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].oneshotdata[i].Length > 0)
                                        {
                                            startevcoordreplytime = (Int16)intruder[index].time[i];
                                            if (intruder[index].dyn_static == true)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicOneShotData(n, (int)intruder[index].mode_s_address[i], intruder[index].time[i], intruder[index].oneshotdata[i], intruder[index].oneshotbytime[i]);

                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticOneShotData(m, (int)intruder[index].mode_s_address[i], intruder[index].time[i], intruder[index].oneshotdata[i], intruder[index].oneshotbytime[i]);

                                            }
                                        }

                                        // This check applies only to MODEC entries; each change
                                        // sends two rows at time[i], each carrying the
                                        // ws0_reply_criteria1 value as text.
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].type == MODEC && intruder[index].ws0_reply_criteria1[i] != BIT_ERROR && intruder[index].ws0_reply_criteria1[i] != intruder[index].ws0_reply_criteria1[i - 1])
                                        {
                                            if (intruder[index].dyn_static == true)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "WS 2 Reply Criteria", intruder[index].ws0_reply_criteria1[i].ToString(), 0, 0, "", 0, 0, 0);
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "WS 1 Reply Criteria", intruder[index].ws0_reply_criteria1[i].ToString(), 0, 0, "", 0, 0, 0);

                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "WS 2 Reply Criteria", intruder[index].ws0_reply_criteria1[i].ToString(), 0, 0, "", 0, 0, 0);
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "WS 1 Reply Criteria", intruder[index].ws0_reply_criteria1[i].ToString(), 0, 0, "", 0, 0, 0);

                                            }
                                        }

                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].type == MODEC && intruder[index].ws1_reply_criteria1[i] != BIT_ERROR && intruder[index].ws1_reply_criteria1[i] != intruder[index].ws1_reply_criteria1[i - 1])
                                        {
                                            if (intruder[index].dyn_static == true)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "WS 1 Reply Criteria", intruder[index].ws1_reply_criteria1[i].ToString(), 0, 0, "", 0, 0, 0);
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "WS 2 Reply Criteria", intruder[index].ws1_reply_criteria1[i].ToString(), 0, 0, "", 0, 0, 0);

                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "WS 1 Reply Criteria", intruder[index].ws1_reply_criteria1[i].ToString(), 0, 0, "", 0, 0, 0);
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "WS 2 Reply Criteria", intruder[index].ws1_reply_criteria1[i].ToString(), 0, 0, "", 0, 0, 0);

                                            }
                                        }

                                        // The change test compares only the low seven bits, so a
                                        // difference confined to higher bits sends nothing.
                                        // Example: 0x245 following 0x045 masks to 0x45 both times.
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].type == MODES && intruder[index].reply_criteria_1[i] != BIT_ERROR && (intruder[index].reply_criteria_1[i] & 0x7F) != (intruder[index].reply_criteria_1[i - 1] & 0x7F))
                                        {

                                            // The same bit 6 rule as in the message applies here:
                                            // 0x45 becomes 0x40 and is sent as the decimal text
                                            // 64.
                                            rpc = (short)(intruder[index].reply_criteria_1[i] & 0x7F);

                                            if (((rpc) >> 6) == 1)
                                            {
                                                rpc &= 0x70; // del WS
                                            }

                                            if (intruder[index].dyn_static == true)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "MS Reply Criteria", rpc.ToString(), 0, 0, "", 0, 0, 0);

                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "MS Reply Criteria", rpc.ToString(), 0, 0, "", 0, 0, 0);

                                            }
                                        }

                                        // For MODES entries, ws0 changes are reported under the
                                        // Reply Criteria II label instead of a WS label.
                                        if ((intruder[index].time[i] > 0) && (intruder[index].time[i] <= intruder[index].stop_time) && intruder[index].type == MODES && intruder[index].ws0[i] != BIT_ERROR && intruder[index].ws0[i] != intruder[index].ws0[i - 1])
                                        {
                                            if (intruder[index].dyn_static == true)
                                            {
                                                myform.FromKernelToUI_Scenario_DynamicWaypoint(n, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Reply Criteria II", intruder[index].ws0[i].ToString(), 0, 0, "", 2, 0, 0);
                                            }
                                            else
                                            {
                                                myform.FromKernelToUI_Scenario_StaticWaypoint(m, intruder[index].time[i], 0, 0, System.Convert.ToByte(true), "Reply Criteria II", intruder[index].ws0[i].ToString(), 0, 0, "", 2, 0, 0);
                                            }
                                        }
                                    }
                                }

                            }
                        }
                        break;
                    // Template entries get their own rows through
                    // FromKernelToUI_Scenario_VTWaypoint, numbered by num_tar. They send no
                    // bearing or radial rate rows, and they use 4095 as the unreported value for
                    // velocity, vertical speed and track.
                    default:
                        {
                            // A waypoint count of 0 sends no template rows, which also keeps the k
                            // - 1 lookup below from reaching index -1.
                            if (intruder[index].waypoints != 0)
                            {
                                // The loop starts and ends at waypoints, so velocity, vertical
                                // speed and track are compared only between the last waypoint slot
                                // and the one before it. Example: waypoints 3 compares slot 3 with
                                // slot 2.
                                for (int k = intruder[index].waypoints; k <= intruder[index].waypoints; k++)
                                {
                                    if ((intruder[index].time[k] > 0) && (intruder[index].time[k] <= intruder[index].stop_time) && intruder[index].velocity[k] != 4095 && intruder[index].velocity[k] != intruder[index].velocity[k - 1])
                                    {
                                        myform.FromKernelToUI_Scenario_VTWaypoint(num_tar, intruder[index].time[k], 0, 0, System.Convert.ToByte(true), "Velocity", intruder[index].velocity[k].ToString(), 0, 0, "", 1, 0, 0);
                                    }
                                    if ((intruder[index].time[k] > 0) && (intruder[index].time[k] <= intruder[index].stop_time) && intruder[index].vert_speed[k] != 4095 && intruder[index].vert_speed[k] != intruder[index].vert_speed[k - 1])
                                    {

                                        myform.FromKernelToUI_Scenario_VTWaypoint(num_tar, intruder[index].time[k], 0, 0, System.Convert.ToByte(true), "Vertical Speed", intruder[index].vert_speed[k].ToString(), 0, 0, "", 1, 0, 0);
                                    }
                                    if ((intruder[index].time[k] > 0) && (intruder[index].time[k] <= intruder[index].stop_time) && ((intruder[index].track[k] != 4095)) && (intruder[index].track[k] != intruder[index].track[k - 1]))
                                    {

                                        myform.FromKernelToUI_Scenario_VTWaypoint(num_tar, intruder[index].time[k], 0, 0, System.Convert.ToByte(true), "Track", intruder[index].track[k].ToString(), 0, 0, "", 1, 0, 0);
                                    }
                                }

                                // These rows cover slots time_index + 1 through waypoints, the
                                // same range and the same time-window and change tests as the Mode
                                // C and Mode S loop.
                                for (int j = time_index + 1; j <= intruder[index].waypoints; j++)
                                {
                                    // Bit 9 of the starting waypoint's reply_criteria_1 (not the
                                    // current waypoint's) controls the WS and quadrant entries for
                                    // every waypoint. When that bit is set, they are not sent. The
                                    // ws1 check sends its own value under the same "WS"
                                    // label.
                                    if ((intruder[index].time[j] > 0) && (intruder[index].time[j] <= intruder[index].stop_time) && (((byte)(intruder[index].reply_criteria_1[time_index] >> 9) & 0x0001) == 0) && (intruder[index].ws0[j] != BIT_ERROR) && (intruder[index].ws0[j] != intruder[index].ws0[j - 1]))
                                    {
                                        myform.FromKernelToUI_Scenario_VTWaypoint(num_tar, intruder[index].time[j], 0, 0, System.Convert.ToByte(true), "WS", intruder[index].ws0[j].ToString(), 0, 0, "", 2, 0, 0);
                                    }
                                    if ((intruder[index].time[j] > 0) && (intruder[index].time[j] <= intruder[index].stop_time) && (((byte)(intruder[index].reply_criteria_1[time_index] >> 9) & 0x0001) == 0) && (intruder[index].ws1[j] != BIT_ERROR) && (intruder[index].ws1[j] != intruder[index].ws1[j - 1]))
                                    {
                                        myform.FromKernelToUI_Scenario_VTWaypoint(num_tar, intruder[index].time[j], 0, 0, System.Convert.ToByte(true), "WS", intruder[index].ws1[j].ToString(), 0, 0, "", 2, 0, 0);
                                    }
                                    // The Reply On/Off row does not depend on bit 9, so it is sent
                                    // whatever that bit holds.
                                    if ((intruder[index].time[j] > 0) && (intruder[index].time[j] <= intruder[index].stop_time) && intruder[index].doreply[j] != BIT_ERROR && intruder[index].doreply[j] != intruder[index].doreply[j - 1])
                                    {
                                        myform.FromKernelToUI_Scenario_VTWaypoint(num_tar, intruder[index].time[j], 0, 0, System.Convert.ToByte(true), "Reply", intruder[index].doreply[j] == 1 ? "On" : "Off", 0, 0, "", 3, 0, 0);
                                    }
                                    // The Reply Antenna row reads ws1antenna while bit 9 of
                                    // reply_criteria_1[time_index] is clear and antenna when it is
                                    // set; values outside 0 to 1 are named as 1. Example:
                                    // reply_criteria_1[time_index] = 0x200 shifts to 1, so antenna
                                    // is used.
                                    if ((intruder[index].time[j] > 0) && (intruder[index].time[j] <= intruder[index].stop_time))
                                    {
                                        if (((byte)(intruder[index].reply_criteria_1[time_index] >> 9) & 0x0001) == 0)
                                        {
                                            if (intruder[index].ws1antenna[j] != BIT_ERROR && intruder[index].ws1antenna[j] != intruder[index].ws1antenna[j - 1])
                                            {
                                                myform.FromKernelToUI_Scenario_VTWaypoint(num_tar, intruder[index].time[j], 0, 0, System.Convert.ToByte(true), "Reply Antenna", myform.mytools.GetReplyLocationName((intruder[index].ws1antenna[j] >= 0) && (intruder[index].ws1antenna[j] <= 0x01) ? intruder[index].ws1antenna[j] : ((byte)1)), 0, 0, "", 0, 0, 0);
                                            }
                                        }
                                        else if (intruder[index].antenna[j] != BIT_ERROR && intruder[index].antenna[j] != intruder[index].antenna[j - 1])
                                        {
                                            myform.FromKernelToUI_Scenario_VTWaypoint(num_tar, intruder[index].time[j], 0, 0, System.Convert.ToByte(true), "Reply Antenna", myform.mytools.GetReplyLocationName((intruder[index].antenna[j] >= 0) && (intruder[index].antenna[j] <= 0x01) ? intruder[index].antenna[j] : ((byte)1)), 0, 0, "", 0, 0, 0);
                                        }
                                    }

                                    // Quadrant rows read ws1quadrant, and values outside 0 to 4
                                    // are named as 4.
                                    if ((intruder[index].time[j] > 0) && (intruder[index].time[j] <= intruder[index].stop_time) && (((byte)(intruder[index].reply_criteria_1[time_index] >> 9) & 0x0001) == 0) && (intruder[index].ws1quadrant[j] != BIT_ERROR) && (intruder[index].ws1quadrant[j] != intruder[index].ws1quadrant[j - 1]))
                                    {
                                        myform.FromKernelToUI_Scenario_VTWaypoint(num_tar, intruder[index].time[j], 0, 0, System.Convert.ToByte(true), "Reply Quadrant", myform.mytools.GetReplyQuadrantName((intruder[index].ws1quadrant[j] >= 0) && (intruder[index].ws1quadrant[j] <= 0x04) ? intruder[index].ws1quadrant[j] : ((byte)4)), 0, 0, "", 0, 0, 0);
                                    }
                                    // One-shot template rows send only the template number and
                                    // time. They are sent for every in-window slot with a positive
                                    // oneshotbytime, whether or not it changed.
                                    if (((intruder[index].time[j] > 0) && (intruder[index].time[j] <= intruder[index].stop_time)) && (intruder[index].oneshotbytime[j] > 0))
                                    {
                                        myform.FromKernelToUI_Scenario_VTBOneShotData(num_tar, intruder[index].time[j], System.Convert.ToByte(true));
                                    }
                                }
                            }
                        }
                        break;
                } //end switch

                // index advances only after both switches, so an entry's message and its waypoint
                // rows use the same entry and the same row number.
                index++;
            }

        }//end void DoExtractIntruderFromStructure()

    }//end class IRSParser
}
