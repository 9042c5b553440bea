/*
 * Builds one intruder's VT transponder waypoints from the scenario's waypoint table and merges
 * them into a caller-owned list, and maps squitter table rows to mask ids. DoVTWPL reads the
 * intruder's enabled rows in ascending time order. Velocity parameters are merged into three-value
 * AbsoluteVelocity waypoints. Other parameters are renamed, looked up in myTTG7000Dictionary and
 * stored as Content waypoints whose Data[1] packs several bit fields. Values a row does not set
 * are carried forward from the latest earlier waypoint of the same kind, or seeded from the
 * intruder row irow. GetSquittersMaskIDCollection is a separate static helper that writes each
 * squitter row's column 7 into a fixed slot of lmaskid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Read by DoVTWPL for every non-velocity row to turn a parameter name into a word value
        /// and key. If it is null, the resulting exception is caught in DoVTWPL and ends list
        /// building.
        /// </summary>
        public SoltaVel.TDictionary myTTG7000Dictionary;

        /// <summary>
        /// Given the scenario table, build the vt transponder waypoint list
        /// </summary>
        /// <param name="nintruder"></param>
        /// <param name="intruderid"></param>
        /// <param name="scenario"></param>
        /// <param name="irow"></param>
        /// <param name="WPL"></param>
        private void DoVTWPL(short nintruder, ushort intruderid, byte scenario, object[] irow, ref List<Waypoint> WPL)
        {
            // gi is passed to each new Content waypoint. It is reassigned only for word values 25
            // and 26, so for other words it keeps the value from the last row that set it,
            // starting at 1.
            ushort gi = 1, lvalue = 0, kcontent = 0;
            int MySpeedHeadingTitleIndex = 0, wpindex = -1;
            ushort wptime = 0;
            string CBofID = "";
            String tblgetname = "", tblgetvalue = "", tblgettype = "";
            double[] data = new double[3];
            System.Collections.ArrayList FrameArray;
            System.Data.DataRow[] VTWaypointRows;
            Waypoint.eWType wptype;

            try
            {
                // The intruder type text; new content waypoints test it for "Mode C" to set
                // Data[0] and to choose which irow column seeds the WS field.
                tblgettype = irow[3].ToString();
                //get velocity names
                System.Collections.ArrayList myVelNames = mytools.GetVelocityWPCollections();
                //get vt waypoints, select them by table
                VTWaypointRows = currentScenario.SelectVTWaypoints("INumber = " + nintruder.ToString(), "AtTime ASC");
                // Rows arrive sorted by AtTime, so when a row is handled, every earlier row has
                // already been added to WPL. This is what lets the FindLastIndex calls inherit the
                // latest earlier values.
                for (int k = 0; k < VTWaypointRows.Length; k++)
                {
                    // Column 2 is the enable flag. Convert.ToBoolean accepts only "True" or
                    // "False" in any case; any other text throws, which drops all remaining rows
                    // through the catch.
                    if (System.Convert.ToBoolean(VTWaypointRows[k][2].ToString()))
                    {
                        // Matching below compares this converted ushort time, so table times that
                        // convert to the same value merge into one waypoint.
                        wptime = mytools.GetWaypointTime(System.Convert.ToDouble(VTWaypointRows[k][1]), false);
                        tblgetname = VTWaypointRows[k][3].ToString();
                        tblgetvalue = VTWaypointRows[k][4].ToString();
                        // -1 means the name is not a velocity parameter, so the row takes the
                        // content branch.
                        MySpeedHeadingTitleIndex = myVelNames.IndexOf(tblgetname);
                        //if velocity parameter
                        if (MySpeedHeadingTitleIndex >= 0)
                        {
                            //find out if table velocity entry exists in current list of scenario
                            wpindex = WPL.FindIndex(w1 => w1.Type == Waypoint.eWType.AbsoluteVelocity && w1.Time == wptime && w1.IntruderNumber == intruderid);
                            // A velocity waypoint already exists at this time, so only the
                            // component named by this row is overwritten. This is how separate
                            // rows for each component at the same time combine into one waypoint.
                            if (wpindex >= 0)
                            {
                                // The three velocity parameter names map to Data indices 0, 1 and
                                // 2. A velocity name matching none of them leaves the waypoint
                                // unchanged.
                                if (myVelNames[MySpeedHeadingTitleIndex].ToString().CompareTo(mytools.VelocityParametersName[0]) == 0)
                                    WPL[wpindex].Data[0] = System.Convert.ToDouble(tblgetvalue);
                                if (myVelNames[MySpeedHeadingTitleIndex].ToString().CompareTo(mytools.VelocityParametersName[1]) == 0)
                                    WPL[wpindex].Data[1] = System.Convert.ToDouble(tblgetvalue);
                                if (myVelNames[MySpeedHeadingTitleIndex].ToString().CompareTo(mytools.VelocityParametersName[2]) == 0)
                                    WPL[wpindex].Data[2] = System.Convert.ToDouble(tblgetvalue);

                            }
                            else
                            {
                                //get previous value from existing list
                                data = new double[3];
                                // Carries the other two components forward. Example: a waypoint at
                                // time 10 holds (200, 90, x) and a row at time 20 sets index 1 to
                                // 180; the new waypoint is (200, 180, x).
                                wpindex = WPL.FindLastIndex(w1 => w1.Type == Waypoint.eWType.AbsoluteVelocity && w1.IntruderNumber == intruderid && w1.Time < wptime);
                                if (wpindex >= 0)
                                {
                                    data[0] = System.Convert.ToDouble(WPL[wpindex].Data[0]);
                                    data[1] = System.Convert.ToDouble(WPL[wpindex].Data[1]);
                                    data[2] = System.Convert.ToDouble(WPL[wpindex].Data[2]);
                                }
                                else
                                {
                                    // With no earlier velocity waypoint, the start values come
                                    // from intruder row columns 13, 11 and 12, filling Data 0, 1
                                    // and 2 in that order.
                                    data[0] = System.Convert.ToDouble(irow[13]);
                                    data[1] = System.Convert.ToDouble(irow[11]);
                                    data[2] = System.Convert.ToDouble(irow[12]);
                                }
                                wptype = Waypoint.eWType.AbsoluteVelocity;
                                FrameArray = new System.Collections.ArrayList();
                                if (myVelNames[MySpeedHeadingTitleIndex].ToString().CompareTo(mytools.VelocityParametersName[0]) == 0)
                                    data[0] = System.Convert.ToDouble(tblgetvalue);
                                if (myVelNames[MySpeedHeadingTitleIndex].ToString().CompareTo(mytools.VelocityParametersName[1]) == 0)
                                    data[1] = System.Convert.ToDouble(tblgetvalue);
                                if (myVelNames[MySpeedHeadingTitleIndex].ToString().CompareTo(mytools.VelocityParametersName[2]) == 0)
                                    data[2] = System.Convert.ToDouble(tblgetvalue);
                                // Velocity waypoints carry zero position values, the constant 257
                                // and an empty frame array, so they never match the key searches
                                // used for content waypoints.
                                WPL.Add(new Waypoint(wptime, 0.0, 0.0, 0.0, intruderid, wptype, 257, data, FrameArray));
                            }
                        }
                        else
                        {
                            //mode specific, convert
                            wptype = Waypoint.eWType.Content;
                            // Each check tests the possibly renamed name, converting the table's
                            // mode-specific names into the names the dictionary knows.
                            if (tblgetname.CompareTo(mytools.VT_ModeCParametersName[0]) == 0)
                                tblgetname = "VT Reply";
                            if (tblgetname.CompareTo(mytools.VT_ModeCParametersName[1]) == 0)
                                tblgetname = "VT Tx Channel";
                            if (tblgetname.CompareTo(mytools.VT_ModeCParametersName[2]) == 0)
                                tblgetname = "VT WS";
                            if (tblgetname.CompareTo(mytools.VT_ModeCParametersName[3]) == 0)
                                tblgetname = "VT Reply Antenna";
                            if (tblgetname.CompareTo(mytools.VT_ModeCParametersName[4]) == 0)
                                tblgetname = "VT Reply Quadrant";
                            //Copy of word
                            int wordvalue = myTTG7000Dictionary.TTG7000WPW_GetValue(tblgetname);
                            // Names the dictionary does not know are skipped without creating a
                            // waypoint.
                            if (wordvalue != myTTG7000Dictionary.KeyNotFound)
                            {
                                // The key is stored in the waypoint's FrameArray, so content
                                // waypoints for different words at the same time stay separate.
                                CBofID = myTTG7000Dictionary.TTG7000WPW_GetKey(wordvalue);
                                // An existing content waypoint for the same intruder, time and key
                                // is updated in place instead of being added again.
                                wpindex = WPL.FindIndex(w1 => w1.Type == wptype && w1.Time == wptime && w1.IntruderNumber == intruderid && w1.FrameArray.Contains(CBofID));
                                if (wpindex >= 0)
                                {
                                    //words
                                    switch (wordvalue)
                                    {
                                        // Word 19 only toggles visibility. Word values other than
                                        // 19 and 26 leave an existing waypoint unchanged.
                                        case 19:
                                            WPL[wpindex].Visible = mytools.GetOnOffValue(tblgetvalue);
                                            break;
                                        case 26:
                                            // Word 26 packs fields into Data[1] as a 16-bit value:
                                            // bit 2 location, bits 3-5 quadrant, bits 6-7 tx
                                            // channel, bits 8-15 WS. Each case clears its field
                                            // with the mask, then ORs in the shifted new value.
                                            switch (myTTG7000Dictionary.TTG7000WP_GetValue(tblgetname))
                                            {
                                                case 49: //encoded location combobox
                                                    lvalue = (ushort)WPL[wpindex].Data[1];
                                                    kcontent = 0b100; // 1 0 0
                                                    // The helper's result is not masked, so it must fit
                                                    // the cleared field or it also sets neighbouring
                                                    // bits.
                                                    lvalue = (ushort)((lvalue & ~kcontent) | (mytools.GetReplyLocation(tblgetvalue) << 2));
                                                    WPL[wpindex].Data[1] = lvalue;
                                                    break;
                                                case 48: //encoded quadrant
                                                    lvalue = (ushort)WPL[wpindex].Data[1];
                                                    kcontent = 0b111000; // 0 1 1 1 0 0 0
                                                    // Example: lvalue 0xFFFF with quadrant 2 gives
                                                    // 0xFFFF & ~0x38 = 0xFFC7, then OR 2<<3 = 0x10,
                                                    // giving 0xFFD7.
                                                    lvalue = (ushort)((lvalue & ~kcontent) | (mytools.GetReplyQuadrant(tblgetvalue) << 3));
                                                    WPL[wpindex].Data[1] = lvalue;
                                                    break;
                                                case 50: //encoded tx channel
                                                    lvalue = (ushort)WPL[wpindex].Data[1];
                                                    kcontent = 0b11000000; // 1 1 0 0 0 0 0 0 
                                                    lvalue = (ushort)((lvalue & ~kcontent) | (mytools.GetTxChannel(tblgetvalue) << 6));
                                                    WPL[wpindex].Data[1] = lvalue;
                                                    break;
                                                case 47: //encoded Ws for mode s
                                                    lvalue = (ushort)WPL[wpindex].Data[1];
                                                    kcontent = 0b1111111100000000; // 1 1 1 1 1 1 1 1 0 0 0 0 0 0 0 0
                                                    // The shift is done in int and the cast keeps the
                                                    // low 16 bits, so a WS above 255 loses its high
                                                    // bits. Text that does not parse throws into the
                                                    // catch.
                                                    lvalue = (ushort)((lvalue & ~kcontent) | (Convert.ToUInt16(tblgetvalue) << 8));
                                                    WPL[wpindex].Data[1] = lvalue;
                                                    break;
                                            }
                                            break;
                                    }
                                }
                                else
                                {
                                    // A new content waypoint. Data[0] is 1 for a Mode C intruder
                                    // type and 0 otherwise; Data[2] stays 0.
                                    kcontent = 0;
                                    data = new double[3];
                                    data[0] = tblgettype.Contains("Mode C") ? 1 : 0;
                                    data[1] = 0;
                                    data[2] = 0;
                                    FrameArray = new System.Collections.ArrayList();
                                    FrameArray.Add(CBofID);
                                    // Finds the latest earlier waypoint with the same key, so a
                                    // packed word can inherit the fields this row does not set.
                                    wpindex = WPL.FindLastIndex(w1 => w1.Type == wptype && w1.IntruderNumber == intruderid && w1.Time < wptime && w1.FrameArray.Contains(CBofID));
                                    // For word 25, gi comes from the row's on/off value; for word
                                    // 26, gi is set to 1.
                                    if (myTTG7000Dictionary.TTG7000WPW_GetValue(tblgetname) == 25)
                                    {
                                        gi = mytools.GetOnOffValue(tblgetvalue);
                                    }
                                    else if (myTTG7000Dictionary.TTG7000WPW_GetValue(tblgetname) == 26)
                                    {
                                        if (wpindex >= 0)
                                            lvalue = (ushort)WPL[wpindex].Data[1];
                                        else
                                        {
                                            // With no earlier word, start from all ones and
                                            // overwrite each field from intruder row columns 17,
                                            // 18 and 19. Bits 0-1 are never cleared, so they stay
                                            // 1.
                                            lvalue = 0xffff;
                                            kcontent = 0b100;
                                            lvalue = (ushort)((lvalue & ~kcontent) | (mytools.GetReplyLocation(irow[17].ToString()) << 2));
                                            kcontent = 0b111000;
                                            lvalue = (ushort)((lvalue & ~kcontent) | (mytools.GetReplyQuadrant(irow[18].ToString()) << 3));
                                            kcontent = 0b11000000;
                                            lvalue = (ushort)((lvalue & ~kcontent) | (mytools.GetTxChannel(irow[19].ToString()) << 6));
                                            kcontent = 0b1111111100000000;
                                            // The WS field is seeded from column 4 for Mode C and
                                            // from column 5 otherwise.
                                            if (tblgettype.Contains("Mode C"))
                                                lvalue = (ushort)((lvalue & ~kcontent) | (Convert.ToUInt16(irow[4].ToString()) << 8));
                                            else
                                                lvalue = (ushort)((lvalue & ~kcontent) | (Convert.ToInt32(irow[5].ToString()) << 8));
                                        }
                                        gi = 1;
                                        // The row's own field is then written over the inherited
                                        // or seeded word. If the word value is not 47-50, data[1]
                                        // stays 0 even though lvalue was computed.
                                        switch (myTTG7000Dictionary.TTG7000WP_GetValue(tblgetname))
                                        {
                                            case 49: //encoded location combobox
                                                kcontent = 0b100;
                                                lvalue = (ushort)((lvalue & ~kcontent) | (mytools.GetReplyLocation(tblgetvalue) << 2));
                                                data[1] = lvalue;
                                                break;
                                            case 48: //encoded quadrant
                                                kcontent = 0b111000; // 0 1 1 1 0 0 0
                                                lvalue = (ushort)((lvalue & ~kcontent) | (mytools.GetReplyQuadrant(tblgetvalue) << 3));
                                                data[1] = lvalue;
                                                break;
                                            case 50: //encoded tx channel
                                                kcontent = 0b11000000; // 1 1 0 0 0 0 0 0 
                                                lvalue = (ushort)((lvalue & ~kcontent) | (mytools.GetTxChannel(tblgetvalue) << 6));
                                                data[1] = lvalue;
                                                break;
                                            case 47: //encoded Ws for mode s
                                                kcontent = 0b1111111100000000; // 1 1 1 1 1 1 1 1 0 0 0 0 0 0 0 0
                                                lvalue = (ushort)((lvalue & ~kcontent) | (Convert.ToUInt16(tblgetvalue) << 8));
                                                data[1] = lvalue;
                                                break;
                                        }
                                    }
                                    // Appended rather than inserted. Sort order of WPL relies on
                                    // rows arriving by ascending time and on whatever WPL held
                                    // before.
                                    WPL.Add(new Waypoint(wptime, 0.0, 0.0, 0.0, intruderid, wptype, gi, data, FrameArray));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows processed before the exception keep their changes to WPL; the rest are not
                // processed.
                ShowErrorIndicator(txtMenuName, "VT Waypoint List - " + ex.Message, "Create List Failed", true);
            }
        }

        /// <summary>
        /// get the squitter id for selected mode s word
        /// </summary>
        /// <param name="imode"></param>
        /// <param name="postype"></param>
        /// <param name="squitterRows"></param>
        /// <param name="lmaskid"></param>
        public static void GetSquittersMaskIDCollection(string imode, string postype, System.Data.DataRow[] squitterRows, ref int[] lmaskid)
        {
            // mybyte is assigned in each position branch before the switch reads it.
            byte mybyte = 0;
            // Rows are not de-duplicated; a later row of the same kind overwrites the earlier
            // slot, so the last match wins.
            for (int i = 0; i < squitterRows.Length; i++)
            {
                // Upper-casing makes the Contains tests below case-insensitive.
                string eword = squitterRows[i][3].ToString().ToUpper();
                // Column 5 is converted for every row, not only position rows. A bad value throws
                // out of this method, which has no catch of its own.
                byte elsb = System.Convert.ToByte(squitterRows[i][5].ToString());
                string bf = mytools.GetBinFormat(squitterRows[i][2].ToString(), elsb);
                // Slots used: 0 and 1 position, 2 identification, 3 velocity, 4 aircraft status, 5
                // DF11, 6 operational status, 7 target state. lmaskid needs at least 8 elements,
                // and rows matching none leave the slots untouched.
                if (eword.Contains("AIRCRAFT OPERATIONAL STATUS"))
                {
                    lmaskid[6] = System.Convert.ToInt32(squitterRows[i][7].ToString());
                }
                else if (eword.Contains("TARGET STATE AND STATUS"))
                {
                    lmaskid[7] = System.Convert.ToInt32(squitterRows[i][7].ToString());
                }
                else
                {
                    // Position rows are split by one bit of the binary string bf: index 63 for
                    // TIS-B with TISBPosTypes[2], index 53 otherwise. bf must therefore be long
                    // enough for the chosen index.
                    if (eword.Contains("AIRBORNE POSITION") || eword.Contains("SURFACE POSITION") || eword.Contains("NO POSITION INFORMATION"))
                    {
                        if (imode.Contains(mytools.AllIntruderModeScenario[1]))
                        {
                            //tisb
                            if (postype.Contains(mytools.TISBPosTypes[2]))
                                mybyte = System.Convert.ToByte(bf.Substring(63, 1), 2);
                            else
                                mybyte = System.Convert.ToByte(bf.Substring(53, 1), 2);
                        }
                        else
                            mybyte = System.Convert.ToByte(bf.Substring(53, 1), 2);

                        // A single binary digit parses only to 0 or 1, so every position row lands
                        // in slot 0 or slot 1.
                        switch (mybyte)
                        {
                            case 0:
                                lmaskid[0] = System.Convert.ToInt32(squitterRows[i][7].ToString());
                                break;
                            case 1:
                                lmaskid[1] = System.Convert.ToInt32(squitterRows[i][7].ToString());
                                break;
                        }
                    }
                    else if (eword.Contains("VELOCITY OVER GROUND") || eword.Contains("AIRSPEED AND HEADING"))
                    {
                        // This test runs before the identification test, so a name containing both
                        // phrases goes to slot 3.
                        lmaskid[3] = System.Convert.ToInt32(squitterRows[i][7].ToString());
                    }
                    else if (eword.Contains("IDENTIFICATION"))
                    {
                        // Identification words go to slot 2.
                        lmaskid[2] = System.Convert.ToInt32(squitterRows[i][7].ToString());
                    }
                    else if (eword.Contains("AIRCRAFT STATUS"))
                    {
                        // "AIRCRAFT OPERATIONAL STATUS" was matched earlier, and it does not
                        // contain "AIRCRAFT STATUS" as one piece of text, so the two slots stay
                        // distinct.
                        lmaskid[4] = System.Convert.ToInt32(squitterRows[i][7].ToString());
                    }
                    else if (eword.Contains("DF11"))
                    {
                        // Any remaining row naming DF11 fills slot 5.
                        lmaskid[5] = System.Convert.ToInt32(squitterRows[i][7].ToString());
                    }
                }
            }
        }
    }
}
