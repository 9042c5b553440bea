/*
 * Builds or updates one intruder's waypoints in a shared waypoint list so that its squitter flag
 * bits follow the scenario's squitter schedule over time. The method first reads the intruder row
 * and its squitter rows and sorts each squitter into a map category by its name. It then collects
 * every time at which a flag may change: schedule starts, stop-plus-0.1 times, and the times of
 * existing waypoints inside each schedule window that carry the dictionary word for value 0. That
 * list is sorted by time and walked once. Each entry either rewrites one bit of a matching
 * waypoint's 16-bit word or appends a new waypoint whose word is copied from the latest earlier
 * one or built from scenario defaults. WPL is edited in place and re-sorted on every pass, and one
 * try block reports any failure through ShowErrorIndicator.
 */
using System;
using System.Windows.Forms;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {





        /// <summary>
        /// Build schedule waypoints.
        /// </summary>
        /// <param name="nintruder">Select intruder to execute.</param>
        /// <param name="intruderid">Intruder ID</param>
        /// <param name="itype">Intruder type</param>
        /// <param name="scenario">Simulator scenario index</param>
        /// <param name="irow">Intruder table data.</param>
        /// <param name="WPL">Waypoint list</param>
        private void DoSquitterScheWPL(short nintruder, ushort intruderid, AlvaLor.eIType itype, byte scenario, object[] irow, ref System.Collections.Generic.List<Waypoint> WPL)
        {
            string intrudermode;
            bool intrudersurveillance;
            string intrudertype;
            byte intruderpostype = 0;
            byte intruderstype = 0;
            ushort wptime = 0;
            Waypoint.eWType wptype = Waypoint.eWType.Content;
            ushort wpstarttime = 0;
            ushort wpstoptime = 0;
            ushort inttmp = 0;
            ushort intvalue = 0;
            byte[] bytvalue;
            int wpindex;
            string rstsquittername;
            string rstsqtsquittername = "";
            int squittermaskid;
            // Three doubles handed to each new Waypoint; only index 0 ever gets a non-zero value,
            // set from the Mode C text of the intruder row.
            double[] bitvalue = new double[3];
            System.Collections.ArrayList wpvalue;
            TPGEUtilities.eSqtsMap rstsqtsmap = TPGEUtilities.eSqtsMap.CSQTs_APos;
            // Eight mask-id slots that start at -1 and are filled by GetSquittersMaskIDCollection
            // before the main loop. Slots 0 to 5 seed bits 0 to 5 of a default value-27 word, and
            // slots 7 and 6 seed bits 12 and 13 of a default value-0 word.
            int[] rstsqtsmaskid = new int[] { -1, -1, -1, -1, -1, -1, -1, -1 };
            byte intruderpostypebyte = 0;
            string intrudersendmodescenario;
            int rstsqtsmaxindex;
            int tSqtscount;
            double st;
            double ed;
            // Holds one SSchedule per moment at which a squitter flag may change, with its map
            // category, waypoint word name and mask id. It is sorted by time before any waypoint
            // is touched.
            System.Collections.Generic.List<SSchedule> sscheList = new System.Collections.Generic.List<SSchedule>();
            // Mirrors bit 1 of the value-0 word. Every scheduled flag bit is written as this value
            // AND the scenario flag, so when bit 1 is clear the scheduled bit is always written as
            // 0.
            bool intruder_send_mode_c = false;
            double ielapse;
            bool intrudercheups0 = false;

            Waypoint.eWType wptypetemp;
            System.Collections.Generic.List<Waypoint> wpltemp;
            int wpwvalue;
            int indexpre;
            int indexup;
            // Both predicates are closures, so they capture variables rather than values. matchup
            // is built once and keeps reading the current wptime and wptype on later passes.
            // matchpre is reset to null on every pass, so it is rebuilt with the current word
            // name.
            System.Predicate<Waypoint> matchpre = null;
            System.Predicate<Waypoint> matchup = null;
            System.Data.DataRow[] up2drs;

            // Everything runs inside one try block. A failing conversion or query stops the whole
            // build, and later schedule entries are skipped.
            try
            {
                // The intruder row is read by column position. Only the surveillance flag depends
                // on itype: column 49 for a target, column 47 for an intruder.
                intrudermode = itype == AlvaLor.eIType.CIType_Target ? irow[1].ToString() : irow[1].ToString();
                intrudersurveillance = itype == AlvaLor.eIType.CIType_Target ? (System.Convert.ToBoolean(irow[49].ToString())) : (System.Convert.ToBoolean(irow[47].ToString()));
                intrudertype = itype == AlvaLor.eIType.CIType_Target ? irow[171].ToString() : irow[171].ToString();
                mytools.GetCPREncodingIndex(itype == AlvaLor.eIType.CIType_Target ? irow[180].ToString() : irow[180].ToString());
                // st is the time used to read the default flag values for newly built words. ed
                // limits when a stop-plus-0.1 entry is added in the schedule loop.
                st = Convert.ToDouble(irow[3].ToString());
                ed = Convert.ToDouble(irow[4].ToString());
                // Squitter rows for this intruder number, fetched with a filter string built by
                // concatenation. An empty result leaves sscheList empty, and WPL is left
                // unchanged.
                System.Data.DataRow[] rsts = currentScenario.SelectSquitters("INumber = " + nintruder.ToString(), itype);
                // Fills the eight mask-id slots by reference. This must run before the loop
                // because the default words built later read those slots.
                GetSquittersMaskIDCollection(intrudermode, intrudertype, rsts, ref rstsqtsmaskid);
                //enumerate MT builder.for schedule waypoint
                for (rstsqtsmaxindex = 0; rstsqtsmaxindex < rsts.Length; rstsqtsmaxindex++)
                {
                    // Columns of a squitter row as used here: 3 is the name (upper-cased so the
                    // Contains checks ignore case), 5 is the type, 2 is the value to render in
                    // binary, and 7 is the mask id.
                    rstsquittername = rsts[rstsqtsmaxindex][3].ToString().ToUpper();
                    intruderstype = Convert.ToByte(rsts[rstsqtsmaxindex][5].ToString());
                    // GetBinFormat yields base-2 digit text. Single characters of it are later
                    // parsed with Convert.ToByte(..., 2), so a text shorter than the index read
                    // makes Substring throw, and the catch block handles it.
                    intrudersendmodescenario = mytools.GetBinFormat(rsts[rstsqtsmaxindex][2].ToString(), intruderstype);
                    squittermaskid = Convert.ToInt32(rsts[rstsqtsmaxindex][7].ToString());
                    Convert.ToInt64(rsts[rstsqtsmaxindex][6].ToString());
                    // Picks the dictionary parameter for this squitter: "Squitter" for
                    // operational-status and target-state squitters, "Squitters Flag" for all
                    // others. The name is later turned into a word value, and only values 0 and 27
                    // get a bit written.
                    rstsqtsquittername = rstsquittername.Contains("AIRCRAFT OPERATIONAL STATUS") || rstsquittername.Contains("TARGET STATE AND STATUS") ? "Squitter" : "Squitters Flag";
                    // rstsqtsmap is declared outside the loop and is never reset. A squitter whose
                    // name matches none of these checks therefore keeps the category of the
                    // previous squitter row, or CSQTs_APos for the first row.
                    if (rstsquittername.Contains("AIRCRAFT OPERATIONAL STATUS"))
                    {
                        rstsqtsmap = TPGEUtilities.eSqtsMap.CSQTs_ACOP;
                    }
                    else if (rstsquittername.Contains("TARGET STATE AND STATUS"))
                    {
                        rstsqtsmap = TPGEUtilities.eSqtsMap.CSQTs_TGt;
                    }
                    else
                    {
                        // Position squitters choose between airborne and surface categories from
                        // one bit of the squitter's binary text. That bit is always 0 or 1, so the
                        // switch below covers every parsed value.
                        if (rstsquittername.Contains("AIRBORNE POSITION") || rstsquittername.Contains("SURFACE POSITION") || rstsquittername.Contains("NO POSITION INFORMATION"))
                        {
                            rstsqtsmap = TPGEUtilities.eSqtsMap.CSQTs_APos;
                            // The bit is read at index 63 only when the mode matches
                            // AllIntruderModeScenario[1] and the type matches TISBPosTypes[2].
                            // Every other combination reads index 53.
                            if (intrudermode.Contains(mytools.AllIntruderModeScenario[1]))
                            {
                                if (intrudertype.Contains(mytools.TISBPosTypes[2]))
                                {
                                    //Position Type: UAT Surface Position
                                    intruderpostype = Convert.ToByte(intrudersendmodescenario.Substring(63, 1), 2);
                                }
                                else
                                {
                                    intruderpostype = Convert.ToByte(intrudersendmodescenario.Substring(53, 1), 2);
                                }
                            }
                            else
                            {
                                intruderpostype = Convert.ToByte(intrudersendmodescenario.Substring(53, 1), 2);
                            }
                            // A value of 0 maps to CSQTs_APos and 1 maps to CSQTs_SPos.
                            intruderpostypebyte = intruderpostype;
                            switch (intruderpostypebyte)
                            {
                                case 0:
                                    rstsqtsmap = TPGEUtilities.eSqtsMap.CSQTs_APos;
                                    break;
                                case 1:
                                    rstsqtsmap = TPGEUtilities.eSqtsMap.CSQTs_SPos;
                                    break;
                            }
                        }
                        else if (rstsquittername.Contains("VELOCITY OVER GROUND") || rstsquittername.Contains("AIRSPEED AND HEADING"))
                        {
                            rstsqtsmap = TPGEUtilities.eSqtsMap.CSQTs_Vel;
                        }
                        else if (rstsquittername.Contains("IDENTIFICATION"))
                        {
                            rstsqtsmap = TPGEUtilities.eSqtsMap.CSQTs_IDENTIFICATION;
                        }
                        else if (rstsquittername.Contains("AIRCRAFT STATUS"))
                        {
                            rstsqtsmap = TPGEUtilities.eSqtsMap.CSQTs_ACSTS;
                        }
                        //"DF11"
                        else if (rstsquittername.Contains("DF11"))
                        {
                            rstsqtsmap = TPGEUtilities.eSqtsMap.CSQTs_SQT11;
                        }
                    }
                    // Schedule rows for this intruder and this squitter's mask id, in ascending
                    // start time. Column 3 is the start, column 4 is the stop, and column 5 is a
                    // boolean that matters only for the last row.
                    System.Data.DataRow[] drmss = currentScenario.SelectMSSchedule("INumber = " + nintruder.ToString() + " And MaskID = " + rsts[rstsqtsmaxindex][7].ToString(), "StartTime ASC", itype);
                    //squitter must in to MSSchedule.
                    for (int mi = 0; mi < drmss.Length; mi++)
                    {
                        // Every schedule row adds an entry at its start time. Its start and stop
                        // are also converted to waypoint time to bound the search for existing
                        // waypoints below.
                        ielapse = Convert.ToDouble(drmss[mi][3]);
                        wpstarttime = mytools.GetWaypointTime(ielapse, false);
                        wpstoptime = mytools.GetWaypointTime(Convert.ToDouble(drmss[mi][4].ToString()), false);
                        sscheList.Add(new SSchedule(ielapse, rstsqtsmap, rstsqtsquittername, squittermaskid));
                        // No stop-plus-0.1 entry is added when a row ends at or after ed.
                        if (Convert.ToDouble(drmss[mi][4].ToString()) < ed)
                        {
                            // A stop-plus-0.1 entry is added for the last row only if its column 5
                            // is true. For an earlier row it is added only if the next row does
                            // not start exactly 0.1 later. For example, rows 1.0–2.0 and 2.1–3.0
                            // add nothing here, while rows 1.0–2.0 and 3.0–4.0 add an entry at
                            // 2.1.
                            if ((mi + 1 == drmss.Length && Convert.ToBoolean(drmss[mi][5].ToString())) || (mi + 1 < drmss.Length) && Convert.ToDouble(drmss[mi][4].ToString()) + 0.1d != Convert.ToDouble(drmss[mi + 1][3].ToString()))
                            {
                                ielapse = Convert.ToDouble(drmss[mi][4]) + 0.1d;
                                sscheList.Add(new SSchedule(ielapse, rstsqtsmap, rstsqtsquittername, squittermaskid));
                            }
                        }
                        //in MSSchedule add to sscheList for squitter flags update.
                        wptypetemp = Waypoint.eWType.Content;
                        // Existing waypoints of this intruder that carry the value-0 word inside
                        // the schedule window get an entry at their own time. This makes the flag
                        // bits be written again on each of them.
                        wpltemp = WPL;
                        // The window is inclusive at both ends, in waypoint-time units, and the
                        // search reads WPL as it stands when this loop runs.
                        Predicate<Waypoint> matchfg = (w1) => w1.Type == wptypetemp && w1.IntruderNumber == intruderid && w1.Time >= wpstarttime && w1.Time <= wpstoptime && w1.FrameArray.Contains(myTTG7000Dictionary.TTG7000WPW_GetKey(0));
                        var foundfg = wpltemp.FindAll(matchfg);
                        foreach (Waypoint c in foundfg)
                        {
                            // Waypoint time is scaled by 0.1 before it is queued alongside the
                            // schedule times.
                            sscheList.Add(new SSchedule(c.Time * 0.1d, rstsqtsmap, rstsqtsquittername, squittermaskid));
                        }
                    }
                }

                //sort by time
                sscheList.Sort((s1, s2) => s1.Time.CompareTo(s2.Time));

                //for all Waypoints
                for (tSqtscount = 0; tSqtscount < sscheList.Count; tSqtscount++)
                {
                    // sscheList has been sorted by time, so entries are applied in order. New
                    // waypoints copy their word from the latest earlier waypoint with the same
                    // word, so earlier changes must already be in WPL when later ones are built.
                    ielapse = Convert.ToDouble(sscheList[tSqtscount].Time);
                    wptime = mytools.GetWaypointTime(ielapse, false);
                    //get word value
                    wpwvalue = myTTG7000Dictionary.TTG7000WPW_GetValue(sscheList[tSqtscount].WPParameter);
                    wptype = Waypoint.eWType.Content;
                    //check word name from Dictionary TTG7000 waypoint word
                    if (wpwvalue != myTTG7000Dictionary.KeyNotFound)
                    {
                        // Cleared so that matchpre is rebuilt below with this pass's word name.
                        matchpre = null;
                        //replace exist WPL by time.
                        WPL.Sort((w1, w2) => w1.Time.CompareTo(w2.Time));
                        // The word name is read back from the value, and the search and any new
                        // waypoint both use it.
                        string wordname = myTTG7000Dictionary.TTG7000WPW_GetKey(wpwvalue);
                        //has waypoint in waypoint list for replace.
                        wpindex = WPL.FindIndex(w1 => w1.Type == wptype && w1.Time == wptime && w1.IntruderNumber == intruderid && w1.FrameArray.Contains(wordname));
                        if (wpindex >= 0)
                        {
                            // Only word values 0 and 27 are handled. Value 0 updates bits 12 and
                            // 13, and value 27 updates bits 0 to 5.
                            switch (wpwvalue)
                            {
                                //0: PRE UF0 CF0 CCF0 CUF0 4 Byte
                                case 0:
                                    //squitter in header
                                    switch (sscheList[tSqtscount].SqtMap)
                                    {
                                        //Target State and Status
                                        case TPGEUtilities.eSqtsMap.CSQTs_TGt:
                                            // FrameArray[3] holds the 16-bit word and
                                            // FrameArray[4] holds its bytes. Bit 1 of the stored
                                            // word decides whether the scheduled flag may be set
                                            // at all.
                                            intvalue = Convert.ToUInt16(WPL[wpindex].FrameArray[3]);
                                            intruder_send_mode_c = Convert.ToBoolean((intvalue & 0x2) >> 1);
                                            //Unique 12
                                            inttmp = 0x1000;
                                            // Clears bit 12, then sets it when send mode C is on
                                            // and the scenario flag for this mask id is on at this
                                            // time. For example, 0x07FF with the flag true becomes
                                            // 0x17FF; 0x07FD, where bit 1 is clear, stays 0x07FD.
                                            intvalue =(ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(intruder_send_mode_c && currentScenario.GetSquitterFlagAt(nintruder, sscheList[tSqtscount].MaskId, ielapse, itype)) << 12));
                                            WPL[wpindex].FrameArray[3] = intvalue;
                                            // BitConverter returns host byte order. Reversing it
                                            // puts the high byte first on a little-endian host, so
                                            // 0x17FF is stored as 0x17, 0xFF.
                                            bytvalue = BitConverter.GetBytes(intvalue);
                                            Array.Reverse(bytvalue);
                                            // FrameArray[3] and FrameArray[4] are always written
                                            // together so the value and its bytes agree.
                                            WPL[wpindex].FrameArray[4] = bytvalue;
                                            //update visiable byte.
                                            WPL[wpindex].Visible += inttmp;
                                            break;
                                        //Aircraft OPERATIONAL Status
                                        case TPGEUtilities.eSqtsMap.CSQTs_ACOP:
                                            // Same steps as the target-state case, but for bit 13
                                            // (mask 0x2000).
                                            intvalue = Convert.ToUInt16(WPL[wpindex].FrameArray[3]);
                                            intruder_send_mode_c = Convert.ToBoolean((intvalue & 0x2) >> 1);
                                            //Unique 13
                                            inttmp = 0x2000;
                                            // For example, 0x07FF with the flag true becomes
                                            // 0x27FF.
                                            intvalue =(ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(intruder_send_mode_c && currentScenario.GetSquitterFlagAt(nintruder, sscheList[tSqtscount].MaskId, ielapse, itype)) << 13));
                                            WPL[wpindex].FrameArray[3] = intvalue;
                                            bytvalue = BitConverter.GetBytes(intvalue);
                                            Array.Reverse(bytvalue);
                                            WPL[wpindex].FrameArray[4] = bytvalue;
                                            //update visiable byte.
                                            WPL[wpindex].Visible += inttmp;
                                            break;
                                    }
                                    break;
                                // First:27: UF0
                                case 27:
                                    System.Collections.Generic.List<Waypoint> fupwpltemp;
                                    wptypetemp = Waypoint.eWType.Content;
                                    fupwpltemp = WPL;
                                    // Send mode C for a value-27 word is not stored in that word.
                                    // It is taken from the latest value-0 waypoint of this
                                    // intruder at or before this time.
                                    Predicate<Waypoint> fupfindhead = (w1) => w1.Type == wptypetemp && w1.IntruderNumber == intruderid && w1.Time <= wptime && w1.FrameArray.Contains(myTTG7000Dictionary.TTG7000WPW_GetKey(0));
                                    indexup = fupwpltemp.FindLastIndex(fupfindhead);
                                    if (indexup >= 0)
                                    {
                                        // Bit 1 of that value-0 word gives the send-mode-C state.
                                        intruder_send_mode_c = Convert.ToBoolean((Convert.ToUInt16(WPL[indexup].FrameArray[3]) & 0x2) >> 1);
                                    }
                                    else
                                    {
                                        // When no value-0 waypoint exists yet, the surveillance
                                        // column read at the start stands in.
                                        intruder_send_mode_c = intrudersurveillance;
                                    }
                                    // Each category owns one bit of the value-27 word: airborne
                                    // position is bit 0, surface position bit 1, identification
                                    // bit 2, velocity bit 3, aircraft status bit 4 and DF11 bit 5.
                                    // Other categories leave the waypoint unchanged.
                                    switch (sscheList[tSqtscount].SqtMap)
                                    {
                                        case TPGEUtilities.eSqtsMap.CSQTs_APos:
                                            intvalue = Convert.ToUInt16(WPL[wpindex].FrameArray[3]);
                                            //Squitter Flag 1
                                            inttmp = 0x1;
                                            // For example, word 0x0065 with send mode C on and the
                                            // flag false becomes 0x0064.
                                            intvalue =(ushort)( (intvalue & ~inttmp) | Convert.ToUInt16(intruder_send_mode_c && currentScenario.GetSquitterFlagAt(nintruder, sscheList[tSqtscount].MaskId, ielapse, itype)));
                                            WPL[wpindex].FrameArray[3] = intvalue;
                                            bytvalue = BitConverter.GetBytes(intvalue);
                                            Array.Reverse(bytvalue);
                                            WPL[wpindex].FrameArray[4] = bytvalue;
                                            //update visiable byte.
                                            WPL[wpindex].Visible += inttmp;
                                            break;
                                        case TPGEUtilities.eSqtsMap.CSQTs_SPos:
                                            intvalue = Convert.ToUInt16(WPL[wpindex].FrameArray[3]);
                                            //Squitter Flag 2
                                            inttmp = 0x2;
                                            // Bit 1: for example 0x0064 with both conditions true
                                            // becomes 0x0066.
                                            intvalue =(ushort)( (intvalue & ~inttmp) | Convert.ToUInt16(intruder_send_mode_c && currentScenario.GetSquitterFlagAt(nintruder, sscheList[tSqtscount].MaskId, ielapse, itype)) << 1);
                                            WPL[wpindex].FrameArray[3] = intvalue;
                                            bytvalue = BitConverter.GetBytes(intvalue);
                                            Array.Reverse(bytvalue);
                                            WPL[wpindex].FrameArray[4] = bytvalue;
                                            //update visiable byte.
                                            WPL[wpindex].Visible += inttmp;
                                            break;
                                        case TPGEUtilities.eSqtsMap.CSQTs_IDENTIFICATION:
                                            intvalue = Convert.ToUInt16(WPL[wpindex].FrameArray[3]);
                                            //Squitter Flag 3
                                            inttmp = 0x4;
                                            // Bit 2 follows the same rule, with the shifted flag
                                            // replacing the old bit.
                                            intvalue =(ushort)( (intvalue & ~inttmp) | Convert.ToUInt16(intruder_send_mode_c && currentScenario.GetSquitterFlagAt(nintruder, sscheList[tSqtscount].MaskId, ielapse, itype)) << 2);
                                            WPL[wpindex].FrameArray[3] = intvalue;
                                            bytvalue = BitConverter.GetBytes(intvalue);
                                            Array.Reverse(bytvalue);
                                            WPL[wpindex].FrameArray[4] = bytvalue;
                                            //update visiable byte.
                                            WPL[wpindex].Visible += inttmp;
                                            break;
                                        case TPGEUtilities.eSqtsMap.CSQTs_Vel:
                                            intvalue = Convert.ToUInt16(WPL[wpindex].FrameArray[3]);
                                            //Squitter Flag 4
                                            inttmp = 0x8;
                                            // Bit 3 follows the same rule.
                                            intvalue =(ushort)( (intvalue & ~inttmp) | Convert.ToUInt16(intruder_send_mode_c && currentScenario.GetSquitterFlagAt(nintruder, sscheList[tSqtscount].MaskId, ielapse, itype)) << 3);
                                            WPL[wpindex].FrameArray[3] = intvalue;
                                            bytvalue = BitConverter.GetBytes(intvalue);
                                            Array.Reverse(bytvalue);
                                            WPL[wpindex].FrameArray[4] = bytvalue;
                                            //update visiable byte.
                                            WPL[wpindex].Visible += inttmp;
                                            break;
                                        case TPGEUtilities.eSqtsMap.CSQTs_ACSTS:
                                            intvalue = Convert.ToUInt16(WPL[wpindex].FrameArray[3]);
                                            //Squitter Flag 5
                                            inttmp = 0x10;
                                            // Bit 4 follows the same rule.
                                            intvalue =(ushort)( (intvalue & ~inttmp) | Convert.ToUInt16(intruder_send_mode_c && currentScenario.GetSquitterFlagAt(nintruder, sscheList[tSqtscount].MaskId, ielapse, itype)) << 4);
                                            WPL[wpindex].FrameArray[3] = intvalue;
                                            bytvalue = BitConverter.GetBytes(intvalue);
                                            Array.Reverse(bytvalue);
                                            WPL[wpindex].FrameArray[4] = bytvalue;
                                            //update visiable byte.
                                            WPL[wpindex].Visible += inttmp;
                                            break;
                                        case TPGEUtilities.eSqtsMap.CSQTs_SQT11:
                                            intvalue = Convert.ToUInt16(WPL[wpindex].FrameArray[3]);
                                            //Squitter Flag 6
                                            inttmp = 0x20;
                                            // Bit 5 follows the same rule for DF11 squitters.
                                            intvalue =(ushort)( (intvalue & ~inttmp) | Convert.ToUInt16(intruder_send_mode_c && currentScenario.GetSquitterFlagAt(nintruder, sscheList[tSqtscount].MaskId, ielapse, itype)) << 5);
                                            WPL[wpindex].FrameArray[3] = intvalue;
                                            bytvalue = BitConverter.GetBytes(intvalue);
                                            Array.Reverse(bytvalue);
                                            WPL[wpindex].FrameArray[4] = bytvalue;
                                            //update visiable byte.
                                            WPL[wpindex].Visible += inttmp;
                                            break;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            //clear
                            inttmp = 0;
                            // A fresh array for each new waypoint, because the Waypoint
                            // constructor receives this reference. inttmp has just been reset to
                            // 0, so it ends up reflecting only masks set while this waypoint is
                            // built.
                            bitvalue = new double[3];
                            switch (itype)
                            {
                                case AlvaLor.eIType.CIType_Target:
                                    // Both intruder types read column 1 here, so index 0 is 1
                                    // exactly when the mode text contains "Mode C".
                                    bitvalue[0] = (irow[1].ToString().Contains("Mode C") ? 1 : 0);
                                    break;
                                case AlvaLor.eIType.CIType_Intruder:
                                    bitvalue[0] = (irow[1].ToString().Contains("Mode C") ? 1 : 0);
                                    break;
                            }
                            bitvalue[1] = 0;
                            bitvalue[2] = 0;
                            // The value list of a new waypoint starts with the word name and two
                            // bytes that depend on the word. The 16-bit word and its big-endian
                            // bytes follow, appended only when the category matches a case below.
                            wpvalue = new System.Collections.ArrayList();
                            //word name
                            wpvalue.Add(wordname);

                            //find pre waypoint from parameter
                            System.Collections.Generic.List<Waypoint> prewpl = WPL;
                            if (matchpre == null)
                            {
                                // Strictly earlier time and the same word name. The matching
                                // waypoint, if any, is the one whose state the new word inherits.
                                matchpre = (w1) => w1.Type == wptype && w1.IntruderNumber == intruderid && w1.Time < wptime && w1.FrameArray.Contains(wordname);
                            }
                            // WPL was sorted by time on this pass, so the last match is the latest
                            // earlier waypoint with this word.
                            indexpre = prewpl.FindLastIndex(matchpre);
                            switch (wpwvalue)
                            {
                                //pre
                                case 0:
                                    // A value-0 word is prefixed with the bytes 0 and 2.
                                    wpvalue.Add((byte)0);
                                    //4bytes
                                    wpvalue.Add((byte)2);
                                    // Copying the previous word carries every earlier bit forward.
                                    // Only the scheduled bit 12 or 13 is rewritten below.
                                    if (indexpre >= 0)
                                    {
                                        intvalue = Convert.ToUInt16(WPL[indexpre].FrameArray[3]);
                                    }
                                    else
                                    {
                                        // The default word starts with bits 0 to 10 set, and the
                                        // steps below force each field in turn. For example,
                                        // surveillance false, column 7 or 5 false, no UF0 row, a
                                        // type of 1, and nothing else enabled gives 0x07F9, then
                                        // 0x07FD, then 0x05F5, then 0x0515 (bits 4–5 set to type
                                        // 1, bits 6–8 cleared); with both start flags true it
                                        // becomes 0x3515.
                                        intvalue = 0x7ff;

                                        // Bit 1 is the send-mode-C bit that is read back below and
                                        // by later value-27 waypoints.
                                        inttmp = 0x2;
                                        //Squither Flag 1
                                        switch (itype)
                                        {
                                            case AlvaLor.eIType.CIType_Target:
                                                // The target uses column 49 and the intruder uses
                                                // column 47, the same columns as the surveillance
                                                // flag read at the start.
                                                intvalue =(ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(Convert.ToBoolean(irow[49].ToString())) << 1));
                                                break;
                                            case AlvaLor.eIType.CIType_Intruder:
                                                intvalue =(ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(Convert.ToBoolean(irow[47].ToString())) << 1));
                                                break;
                                        }
                                        //Squither Flag 2
                                        inttmp = 0x4;
                                        switch (itype)
                                        {
                                            case AlvaLor.eIType.CIType_Target:
                                                // Bit 2 comes from column 7 for a target and column
                                                // 5 for an intruder.
                                                intvalue =(ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(Convert.ToBoolean(irow[7].ToString())) << 2));
                                                break;
                                            case AlvaLor.eIType.CIType_Intruder:
                                                intvalue =(ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(Convert.ToBoolean(irow[5].ToString())) << 2));
                                                break;
                                        }
                                        //Find UF0 
                                        up2drs = currentScenario.SelectUF0s("INumber = " + nintruder.ToString() + " And StartTime  = 0 And Enable = True", "StartTime ASC", itype);
                                        // Bit 3 is set only when at least one enabled UF0 row
                                        // starts at time 0. Bits 9 and 10 then come from columns
                                        // 11 and 12 of the first such row; when there is no such
                                        // row, all three bits are cleared.
                                        if (up2drs.Length > 0)
                                        {
                                            //UF0 default: exist one in UF0.
                                            inttmp = 0x8;
                                            intvalue =(ushort)( (intvalue & ~inttmp) | inttmp);
                                            inttmp = 0x200;
                                            // The column value is shifted as read, so a value of 1
                                            // sets bit 9 and a value of 0 clears it.
                                            intvalue = (ushort)((intvalue & ~inttmp) | (Convert.ToUInt16(up2drs[0][11].ToString()) << 9));
                                            inttmp = 0x400;
                                            intvalue =(ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(up2drs[0][12].ToString()) << 10));
                                        }
                                        else
                                        {
                                            //UF0 default: Not used 
                                            inttmp = 0x8;
                                            // With no UF0 row at start, bits 3, 9 and 10 are
                                            // cleared.
                                            intvalue = (ushort)(intvalue & ~inttmp);
                                            inttmp = 0x200;
                                            intvalue =(ushort)( intvalue & ~inttmp);
                                            inttmp = 0x400;
                                            intvalue =(ushort)( intvalue & ~inttmp);
                                        }
                                        //Mode S
                                        inttmp = 0x30;
                                        // The type and position type are recomputed from the
                                        // intruder row here, replacing the values parsed from the
                                        // last squitter row.
                                        switch (itype)
                                        {
                                            //8 VS
                                            //10 ICAO
                                            case AlvaLor.eIType.CIType_Target:
                                                intruderstype = mytools.GetModeSType(irow[1].ToString());
                                                intruderpostype = mytools.GetTISBPosTypeIndex(irow[171].ToString());
                                                rstsquittername = irow[50].ToString();
                                                intrudercheups0 = Convert.ToBoolean(irow[57]);
                                                break;
                                            case AlvaLor.eIType.CIType_Intruder:
                                                intruderstype = mytools.GetModeSType(irow[1].ToString());
                                                intruderpostype = mytools.GetTISBPosTypeIndex(irow[171].ToString());
                                                rstsquittername = irow[50].ToString();
                                                intrudercheups0 = Convert.ToBoolean(irow[57]);
                                                break;
                                        }
                                        // Types 0 to 3 are written into bits 4 and 5; for example,
                                        // type 2 gives 0x20. Bit 15 is changed only when the type
                                        // is 2; it is set when the position type index is also 2
                                        // and cleared otherwise.
                                        if (intruderstype <= 3)
                                        {
                                            intvalue = (ushort)((intvalue & ~inttmp) | (intruderstype << 4));
                                            //TIBS needed
                                            //8 VS/16
                                            //10 ICAO/16
                                            if (intruderstype == 2)
                                            {
                                                //UAT
                                                //11:10 Position Type
                                                if (intruderpostype == 2)
                                                {
                                                    //6: Surface Position (Uplinked)
                                                    inttmp = 0x8000;
                                                    // Setting bit 15 adds 0x8000; for example 0x0525
                                                    // becomes 0x8525.
                                                    intvalue =(ushort)( (intvalue & ~inttmp) | inttmp);
                                                }
                                                else
                                                {
                                                    //4: Airborne Position (Uplinked) 
                                                    inttmp = 0x8000;
                                                    intvalue =(ushort)( (intvalue & ~inttmp));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //All call 8 VS/16 no TIBS /10
                                            intvalue =(ushort)( intvalue & ~inttmp);
                                            // Types above 3 clear bits 4 and 5, set bit 14 and
                                            // clear bit 15.
                                            inttmp = 0x4000;
                                            intvalue =(ushort)( (intvalue & ~inttmp) | inttmp);
                                            inttmp = 0x8000;
                                            intvalue =(ushort)( intvalue & ~inttmp);
                                        }
                                        //Check UF0 Position
                                        if (currentScenario.SelectCoodinations("INumber = " + nintruder.ToString() + " And StartTime  = 0 And Enable = True And INI = True", "StartTime ASC", itype).Length > 0)
                                        {
                                            // Bit 6 reflects enabled coordination rows at time 0
                                            // with INI true.
                                            inttmp = 0x40;
                                            intvalue =(ushort)( (intvalue & ~inttmp) | inttmp);
                                        }
                                        else
                                        {
                                            inttmp = 0x40;
                                            intvalue =(ushort)( intvalue & ~inttmp);
                                        }
                                        if (currentScenario.SelectCoodinations("INumber = " + nintruder.ToString() + " And StartTime  = 0 And Enable = True And INI = False", "StartTime ASC", itype).Length > 0)
                                        {
                                            // Bit 11 reflects enabled coordination rows at time 0
                                            // with INI false. The two queries are separate, so
                                            // both bits can be set at once.
                                            inttmp = 0x800;
                                            intvalue = (ushort)((intvalue & ~inttmp) | inttmp);
                                        }
                                        else
                                        {
                                            inttmp = 0x800;
                                            intvalue =(ushort)( (intvalue & ~inttmp));
                                        }
                                        //Check DF16
                                        if (intrudercheups0 && currentScenario.SelectDF16Replies("INumber = " + nintruder.ToString() + " And StartTime  = 0 And Enable = True", "StartTime ASC", itype).Length > 0)
                                        {
                                            // Bit 7 is set only when column 57 of the intruder row
                                            // is true and an enabled DF16 reply exists at time 0.
                                            inttmp = 0x80;
                                            intvalue = (ushort)((intvalue & ~inttmp) | inttmp);
                                        }
                                        else
                                        {
                                            inttmp = 0x80;
                                            intvalue =(ushort)( (intvalue & ~inttmp));
                                        }
                                        //Check Broadcast
                                        if (currentScenario.SelectBroadcasts("INumber = " + nintruder.ToString() + " And StartTime  = 0 And Enable = True", "StartTime ASC", itype).Length > 0)
                                        {
                                            // Bit 8 reflects any enabled broadcast at time 0.
                                            inttmp = 0x100;
                                            intvalue =(ushort)( (intvalue & ~inttmp) | inttmp);
                                        }
                                        else
                                        {
                                            inttmp = 0x100;
                                            intvalue =(ushort)( (intvalue & ~inttmp));
                                        }
                                        //Squitter
                                        inttmp = 0x1000;
                                        // Bits 12 and 13 start from the flag states at the
                                        // intruder's start time st, read through mask-id slots 7
                                        // and 6. The scheduled category may overwrite one of them
                                        // just below.
                                        intvalue =(ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(currentScenario.GetSquitterFlagAt(nintruder, rstsqtsmaskid[7], st, itype)) << 12));
                                        //Squitters Flag
                                        inttmp = 0x2000;
                                        intvalue = (ushort) ((intvalue & ~inttmp) | (Convert.ToUInt16(currentScenario.GetSquitterFlagAt(nintruder, rstsqtsmaskid[6], st, itype)) << 13));
                                    }
                                    //squitter in header
                                    intruder_send_mode_c = Convert.ToBoolean((intvalue & 0x2) >> 1);
                                    // Only the target-state and operational-status categories
                                    // append the word and its bytes to the value list. These use
                                    // the send-mode-C state of the word just built or copied.
                                    switch (sscheList[tSqtscount].SqtMap)
                                    {
                                        //Target State and Status
                                        case TPGEUtilities.eSqtsMap.CSQTs_TGt:
                                            //Unique 12
                                            inttmp = 0x1000;
                                            // The same bit-12 rule as for an existing waypoint,
                                            // evaluated at this entry's time.
                                            intvalue = (ushort)((intvalue & ~inttmp) | (Convert.ToUInt16(intruder_send_mode_c && currentScenario.GetSquitterFlagAt(nintruder, sscheList[tSqtscount].MaskId, ielapse, itype)) << 12));
                                            // The 16-bit value is appended first and its reversed
                                            // bytes after it, matching the layout read back
                                            // through FrameArray[3] and FrameArray[4].
                                            wpvalue.Add(intvalue);
                                            bytvalue = BitConverter.GetBytes(intvalue);
                                            Array.Reverse(bytvalue);
                                            wpvalue.Add(bytvalue);
                                            break;
                                        //Aircraft OPERATIONAL Status
                                        case TPGEUtilities.eSqtsMap.CSQTs_ACOP:
                                            //Unique 13
                                            inttmp = 0x2000;
                                            intvalue = (ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(intruder_send_mode_c && currentScenario.GetSquitterFlagAt(nintruder, sscheList[tSqtscount].MaskId, ielapse, itype)) << 13));
                                            wpvalue.Add(intvalue);
                                            bytvalue = BitConverter.GetBytes(intvalue);
                                            Array.Reverse(bytvalue);
                                            wpvalue.Add(bytvalue);
                                            break;
                                    }
                                    break;
                                // other
                                case 27:
                                    // A value-27 word is prefixed with the bytes 91 and 2.
                                    wpvalue.Add((byte)91);
                                    //DWORD 00000000
                                    wpvalue.Add((byte)2);
                                    //find pre FG waypoint from parameter
                                    System.Collections.Generic.List<Waypoint> prefgl = WPL;
                                    if (matchup == null)
                                    {
                                        // Uses at-or-before, unlike matchpre, so a value-0
                                        // waypoint at the same time also counts. Because it is
                                        // built only once and captures variables, it always uses
                                        // the current wptime and wptype.
                                        matchup = (w1) => w1.Type == wptype && w1.IntruderNumber == intruderid && w1.Time <= wptime && w1.FrameArray.Contains(myTTG7000Dictionary.TTG7000WPW_GetKey(0));
                                    }
                                    indexup = prefgl.FindLastIndex(matchup);
                                    // The send-mode-C state comes from the latest value-0
                                    // waypoint, or from the surveillance column when there is
                                    // none.
                                    if (indexup >= 0)
                                    {
                                        intruder_send_mode_c = Convert.ToBoolean((Convert.ToUInt16(WPL[indexup].FrameArray[3]) & 0x2) >> 1);
                                    }
                                    else
                                    {
                                        intruder_send_mode_c = intrudersurveillance;
                                    }
                                    // A previous value-27 word is copied whole, so bits 6 and 7
                                    // and the unscheduled flag bits carry forward unchanged.
                                    if (indexpre >= 0)
                                    {
                                        //same as pre waypoint, +1 temp cu fg; +2 temp u fg.
                                        intvalue = Convert.ToUInt16(WPL[indexpre].FrameArray[3]);
                                    }
                                    else
                                    {
                                        // The default word starts as 0x000F, and bits 0 to 4 are
                                        // replaced by the flag states at start time for mask-id
                                        // slots 0 to 4. For example, flags true, false, true,
                                        // false, false give 0x0005; bit 5 forced to 1 gives
                                        // 0x0025; column 55 true gives 0x0065.
                                        intvalue = 0xf;
                                        //Temp Up FG 1
                                        inttmp = 0x1;
                                        intvalue =(ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(currentScenario.GetSquitterFlagAt(nintruder, rstsqtsmaskid[0], st, itype))));
                                        //Temp Up FG 2
                                        inttmp = 0x2;
                                        intvalue =(ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(currentScenario.GetSquitterFlagAt(nintruder, rstsqtsmaskid[1], st, itype)) << 1));
                                        //Temp Up FG 3
                                        inttmp = 0x4;
                                        intvalue =(ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(currentScenario.GetSquitterFlagAt(nintruder, rstsqtsmaskid[2], st, itype)) << 2));
                                        //Temp Up FG 4
                                        inttmp = 0x8;
                                        intvalue =(ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(currentScenario.GetSquitterFlagAt(nintruder, rstsqtsmaskid[3], st, itype)) << 3));
                                        //Temp Up FG 5
                                        inttmp = 0x10;
                                        intvalue =(ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(currentScenario.GetSquitterFlagAt(nintruder, rstsqtsmaskid[4], st, itype)) << 4));
                                        //Temp Up FG 6
                                        inttmp = 0x20;
                                        //not used for UF16
                                        if (!intrudermode.Contains("Mode S TCAS Only"))
                                        {
                                            //Temp Up FG 6
                                            intvalue =(ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(currentScenario.GetSquitterFlagAt(nintruder, rstsqtsmaskid[5], st, itype)) << 5));
                                        }
                                        else
                                        {
                                            // For a "Mode S TCAS Only" intruder, bit 5 is always 1
                                            // and slot 5 is not read.
                                            intvalue = (ushort)((intvalue & ~inttmp) | (Convert.ToUInt16(1) << 5));
                                        }
                                        //check UF0
                                        inttmp = 0x40;
                                        switch (itype)
                                        {
                                            case AlvaLor.eIType.CIType_Target:
                                                // Bit 6 comes from column 55 of the intruder row,
                                                // and bit 7 comes from column 56, for both intruder
                                                // types.
                                                intvalue = (ushort)((intvalue & ~inttmp) | (Convert.ToUInt16(irow[55]) << 6));
                                                break;
                                            case AlvaLor.eIType.CIType_Intruder:
                                                intvalue = (ushort)((intvalue & ~inttmp) | (Convert.ToUInt16(irow[55]) << 6));
                                                break;
                                        }
                                        //check DF16
                                        inttmp = 0x80;
                                        switch (itype)
                                        {
                                            case AlvaLor.eIType.CIType_Target:
                                                intvalue = (ushort)((intvalue & ~inttmp) | (Convert.ToUInt16(irow[56]) << 7));
                                                break;
                                            case AlvaLor.eIType.CIType_Intruder:
                                                intvalue = (ushort)((intvalue & ~inttmp) | (Convert.ToUInt16(irow[56]) << 7));
                                                break;
                                        }
                                    }
                                    // The scheduled category's bit is written last, so it
                                    // overrides the copied or default value for that bit.
                                    switch (sscheList[tSqtscount].SqtMap)
                                    {
                                        case TPGEUtilities.eSqtsMap.CSQTs_APos:
                                            inttmp = 0x1;
                                            // For example, word 0x0065 with send mode C on and the
                                            // airborne-position flag false becomes 0x0064. That
                                            // value and its bytes 0x00, 0x64 are appended.
                                            intvalue =(ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(intruder_send_mode_c && currentScenario.GetSquitterFlagAt(nintruder, sscheList[tSqtscount].MaskId, ielapse, itype))));
                                            wpvalue.Add(intvalue);
                                            bytvalue = BitConverter.GetBytes(intvalue);
                                            Array.Reverse(bytvalue);
                                            wpvalue.Add(bytvalue);
                                            break;
                                        case TPGEUtilities.eSqtsMap.CSQTs_SPos:
                                            inttmp = 0x2;
                                            intvalue =(ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(intruder_send_mode_c && currentScenario.GetSquitterFlagAt(nintruder, sscheList[tSqtscount].MaskId, ielapse, itype)) << 1));
                                            wpvalue.Add(intvalue);
                                            bytvalue = BitConverter.GetBytes(intvalue);
                                            Array.Reverse(bytvalue);
                                            wpvalue.Add(bytvalue);
                                            break;
                                        case TPGEUtilities.eSqtsMap.CSQTs_IDENTIFICATION:
                                            inttmp = 0x4;
                                            intvalue =(ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(intruder_send_mode_c && currentScenario.GetSquitterFlagAt(nintruder, sscheList[tSqtscount].MaskId, ielapse, itype)) << 2));
                                            wpvalue.Add(intvalue);
                                            bytvalue = BitConverter.GetBytes(intvalue);
                                            Array.Reverse(bytvalue);
                                            wpvalue.Add(bytvalue);
                                            break;
                                        case TPGEUtilities.eSqtsMap.CSQTs_Vel:
                                            inttmp = 0x8;
                                            intvalue =(ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(intruder_send_mode_c && currentScenario.GetSquitterFlagAt(nintruder, sscheList[tSqtscount].MaskId, ielapse, itype)) << 3));
                                            wpvalue.Add(intvalue);
                                            bytvalue = BitConverter.GetBytes(intvalue);
                                            Array.Reverse(bytvalue);
                                            wpvalue.Add(bytvalue);
                                            break;
                                        case TPGEUtilities.eSqtsMap.CSQTs_ACSTS:
                                            inttmp = 0x10;
                                            intvalue =(ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(intruder_send_mode_c && currentScenario.GetSquitterFlagAt(nintruder, sscheList[tSqtscount].MaskId, ielapse, itype)) << 4));
                                            wpvalue.Add(intvalue);
                                            bytvalue = BitConverter.GetBytes(intvalue);
                                            Array.Reverse(bytvalue);
                                            wpvalue.Add(bytvalue);
                                            break;
                                        case TPGEUtilities.eSqtsMap.CSQTs_SQT11:
                                            inttmp = 0x20;
                                            intvalue =(ushort)( (intvalue & ~inttmp) | (Convert.ToUInt16(intruder_send_mode_c && currentScenario.GetSquitterFlagAt(nintruder, sscheList[tSqtscount].MaskId, ielapse, itype)) << 5));
                                            wpvalue.Add(intvalue);
                                            bytvalue = BitConverter.GetBytes(intvalue);
                                            Array.Reverse(bytvalue);
                                            wpvalue.Add(bytvalue);
                                            break;
                                    }
                                    break;
                            }
                            // The new waypoint is appended at the end, and the next pass sorts WPL
                            // again. Its three doubles come from columns 40, 41 and 8 of the
                            // intruder row. inttmp holds the mask of the last bit assigned above,
                            // or 0 if none was assigned.
                            WPL.Add(new Waypoint(wptime, Convert.ToDouble(irow[40]), Convert.ToDouble(irow[41]), Convert.ToDouble(irow[8]), intruderid, wptype, inttmp, bitvalue, wpvalue));
                        }
                        //end insert.
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception ends the build and is shown with its message. Waypoints already
                // changed or added stay in WPL because the list is edited in place.
                ShowErrorIndicator(txtMenuName, "Waypoint List - " + ex.Message, "Create List Failed", true);
            }
        }
    }
}
