/*
 * Applies binary update packets for dynamic intruders, ground stations, stop time and pulse
 * settings to the scenario's DataRows and coordination tables, reading multi-byte fields at fixed
 * offsets. Each update handler ends by calling doScenarioMember.Set. The file also builds two
 * fixed-header messages that report completion to the kernel. For UAT traffic, DoUATL turns each
 * LUATDynamics entry into a Waypoint whose FrameArray holds a tag, four command bytes and a
 * 50-byte block. SendUATL dequeues one waypoint list from QueueUATL and sends it in chunks of up
 * to 50, while the remaining methods start or cancel the background workers and set
 * IsScenarioRunningAndReadyForUATDynamic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.Linq;
using DorbeVan;
using SoltaVel;
using TPGEMessage;
using TPGEReedSol;
using AlvaLor;
using UATencoding;

namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {

        #region " Message Routine Processing "
        /// <summary>
        /// Decodes one Mode A dynamic intruder packet, which needs at least 46 bytes, and writes it
        /// into every scenario row returned for its index. Two-byte fields are assembled most
        /// significant byte first, while four-byte fields go through BitConverter in the host's
        /// byte order. A parse error is reported and stops further row writes, but the finally
        /// block still runs, so the kernel handshake and doScenarioMember.Set happen either way.
        /// </summary>
        public void HWEXEC_UpdateModeADynamicIntruder(byte[] data)
        {
            byte VerbCode = 0;
            try
            {
                byte[] values = new byte[4];
                // Bytes 0 and 1 form a big-endian index: 0x01, 0x2C gives 300. A first byte of
                // 0x80 or above yields a negative short.
                short SEIndex = (short)(((data[0] << 8) + data[1]));
                Buffer.BlockCopy(data, 2, values, 0, 4);
                // The mode word is four bytes starting at offset 2; its octal digits are split out
                // when the rows are written.
                int mode = BitConverter.ToInt32(values, 0);
                byte interval = data[6];
                byte reply = data[7];
                byte rangequadrant = data[8];
                byte bearingquadrant = data[9];
                double lat = 0;
                double lon = 0;

                // Range arrives as a big-endian short at offsets 10-11 and is stored negated, so
                // 0x00, 0x64 becomes -100. A raw -32768 stays -32768 because the short result
                // wraps.
                short trange = (short)((data[10] << 8) + data[11]);
                trange *= -1;
                Buffer.BlockCopy(data, 12, values, 0, 4);
                // Position, vel, ctrk and cvel are 32-bit floats at offsets 12 to 35, widened to
                // double. The single scratch array values is reused for every copy.
                double tgtx = BitConverter.ToSingle(values, 0);
                Buffer.BlockCopy(data, 16, values, 0, 4);
                double tgty = BitConverter.ToSingle(values, 0);
                Buffer.BlockCopy(data, 20, values, 0, 4);
                double tgtz = BitConverter.ToSingle(values, 0);
                Buffer.BlockCopy(data, 24, values, 0, 4);
                double vel = BitConverter.ToSingle(values, 0);
                Buffer.BlockCopy(data, 28, values, 0, 4);
                double ctrk = BitConverter.ToSingle(values, 0);
                Buffer.BlockCopy(data, 32, values, 0, 4);
                double cvel = BitConverter.ToSingle(values, 0);
                short cgtStart = (short)((data[36] << 8) + data[37]);
                short cgtStop = (short)((data[38] << 8) + data[39]);
                // When byte 40 is 1 and TxReleaseNumber is one of the listed values, the channel
                // is forced to 0; otherwise byte 40 is used unchanged. For example, byte 40 = 1
                // with release 20 gives 0, while with release 10 it stays 1.
                byte txchannel = (byte)((data[40] == 1) && (TxReleaseNumber == 1 || TxReleaseNumber == 2 || TxReleaseNumber == 3 || TxReleaseNumber == 4 || TxReleaseNumber == 5 || TxReleaseNumber == 6 || TxReleaseNumber == 7 || TxReleaseNumber == 8 || TxReleaseNumber == 9 || TxReleaseNumber == 20 || TxReleaseNumber == 21 || TxReleaseNumber == 50 || TxReleaseNumber == 51 || TxReleaseNumber == 52 || TxReleaseNumber == 53 || TxReleaseNumber == 54 || TxReleaseNumber == 55 || TxReleaseNumber == 80 || TxReleaseNumber == 85) ? 0 : data[40]);
                byte transperc = data[41];
                bool Self;
                // Convert.ToBoolean treats any nonzero byte as true, so only 0 gives false for
                // bytes 42 to 44.
                Self = Convert.ToBoolean(data[42]);
                bool Mode;
                Mode = Convert.ToBoolean(data[43]);
                bool ActiveTarget = Convert.ToBoolean(data[44]);
                VerbCode = data[45];

                // Every row returned for this index is overwritten in the same way. An empty
                // result leaves the scenario unchanged, but the finally block still runs.
                DataRow[] mydatarows = currentScenario.GetIntruder(SEIndex, AlvaLor.eIType.modeA);
                for (int ii = 0; ii <= mydatarows.Length - 1; ii++)
                {
                    // BeginEdit and EndEdit bracket each row so that the many column writes are
                    // committed together at EndEdit.
                    mydatarows[ii].BeginEdit();
                    mydatarows[ii][1] = "Mode C";
                    mydatarows[ii][2] = Self;
                    mydatarows[ii][49] = ActiveTarget;
                    mydatarows[ii][7] = Mode;
                    mydatarows[ii][16] = interval;
                    mydatarows[ii][17] = reply;
                    mydatarows[ii][38] = mytools.GetTxChannelName(txchannel);
                    // The range-quadrant name goes into columns 51 and 53 and the bearing-quadrant
                    // name into 52 and 54, so both column pairs carry the same two values.
                    mydatarows[ii][51] = mytools.GetReplyLocationName(rangequadrant);
                    mydatarows[ii][52] = mytools.GetReplyQuadrantName(bearingquadrant);
                    mydatarows[ii][53] = mytools.GetReplyLocationName(rangequadrant);
                    mydatarows[ii][54] = mytools.GetReplyQuadrantName(bearingquadrant);
                    // The same negated range is written to both column 13 and column 14.
                    mydatarows[ii][13] = trange;
                    mydatarows[ii][14] = trange;
                    mydatarows[ii][10] = tgtx;
                    mydatarows[ii][9] = tgty;
                    mydatarows[ii][8] = tgtz;
                    // Columns 24, 23, 22 and 21 receive the mode word's octal digits, lowest
                    // first. Mode 2565 (octal 5005) gives 5, 0, 0 and 5. Bits 12 and 13 are not
                    // stored.
                    mydatarows[ii][24] = (short)(mode & 7);
                    mydatarows[ii][23] = (short)((mode & 56) >> 3);
                    mydatarows[ii][22] = (short)((mode & 448) >> 6);
                    mydatarows[ii][21] = (short)((mode & 3584) >> 9);
                    // Bit 14 of the mode word becomes a flag: 16384, or any value with that bit
                    // set, gives true.
                    mydatarows[ii][25] = Convert.ToBoolean((short)((mode & 16384) >> 14));
                    mydatarows[ii][18] = vel;
                    mydatarows[ii][19] = ctrk;
                    mydatarows[ii][20] = cvel;
                    mydatarows[ii][3] = cgtStart;
                    mydatarows[ii][4] = cgtStop;
                    mydatarows[ii][15] = transperc;
                    // Column 6, which this handler does not write, decides the geographic
                    // position. When it is true, latitude and longitude in columns 40 and 41 are
                    // zeroed instead of computed.
                    if (Convert.ToBoolean(mydatarows[ii][6]))
                    {
                        mydatarows[ii][40] = 0.0;
                        mydatarows[ii][41] = 0.0;
                    }
                    else
                    {
                        // Otherwise the x, y, z target position is converted to latitude and
                        // longitude relative to the own-aircraft altitude, latitude and longitude,
                        // with the slant-range checkbox state passed in. lat and lon are shared
                        // across rows and overwritten by each call.
                        mytools.CalculateLatitudeLongitude(currentScenario.chkSlantRange.Checked, tgtx, tgty, tgtz, mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude, ref lat, ref lon);
                        mydatarows[ii][40] = lat;
                        mydatarows[ii][41] = lon;
                    }
                    mydatarows[ii].EndEdit();
                }
            }
            catch (Exception ex)
            {
                // Any exception, including an index past the end of a short packet, is shown on
                // the menu indicator. Rows already committed keep their new values.
                ShowErrorIndicator(txtMenuName, "Message Packet Parse - Update Mode C Dynamic -" + ex.Message, "Commands Failed", true);
            }
            finally
            {
                // VerbCode is read again from byte 45, so the handshake decision depends on the
                // packet and not on how far the try block got before failing.
                VerbCode = data[45];
                // Do not send form fill complete if fill is in continous loop due to transponder changes
                if (VerbCode == 1)
                {
                    // Only VerbCode 1 triggers the GPIB-ready message; every other value skips it.
                    FromUIToKernel.HWEXEC_ReadytoSendGPIBReady();
                }
                // doScenarioMember.Set is called on both the success path and the failure path.
                doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Decodes a Mode S dynamic intruder packet of at least 49 bytes and updates the matching
        /// scenario rows. It then rebuilds this index's coordination, one-shot coordination,
        /// broadcast, DF16 reply and UF0 tables from the per-index lists, clamping isEea/ieEfa
        /// pairs to the packet's cgtStart..cgtStop window. Special test 23 also adds one DF0
        /// one-shot row per value in that window.
        /// </summary>
        public void HWEXEC_UpdateModeSDynamicIntruder(byte[] data)
        {

            byte VerbCode = 0;
            try
            {
                byte[] values = new byte[4];
                short SEIndex = (short)(((data[0] << 8) + data[1]));
                Buffer.BlockCopy(data, 2, values, 0, 4);
                int mode = BitConverter.ToInt32(values, 0);

                // The full Mode S value places the mode word above the index: mode 0xABCD and
                // index 0x12 give 0xABCD12. The index is widened to 16 bits, so an index of 256 or
                // more also sets bits in the low byte of the shifted mode.
                UInt32 fullModeS = (UInt32)((mode << 8) | ((ushort)SEIndex));

                byte interval = data[6];
                byte reply = data[7];
                byte ctrvalue = data[8];
                byte slsweep = data[9];
                byte selfaltrdr = data[10];
                byte altimeter = data[11];
                byte lname = data[12];
                double lat = 0;
                double lon = 0;

                // Range is a big-endian short at offsets 13-14, negated as in the Mode A handler.
                // Compared with Mode A, every field from here on, up to the verb code at 48, sits
                // three bytes later.
                short crange = (short)((data[13] << 8) + data[14]);
                crange *= -1;
                Buffer.BlockCopy(data, 15, values, 0, 4);
                double xpos = BitConverter.ToSingle(values, 0);
                Buffer.BlockCopy(data, 19, values, 0, 4);
                double ypos = BitConverter.ToSingle(values, 0);
                Buffer.BlockCopy(data, 23, values, 0, 4);
                double zpos = BitConverter.ToSingle(values, 0);

                Buffer.BlockCopy(data, 27, values, 0, 4);
                double cvel = BitConverter.ToSingle(values, 0);
                Buffer.BlockCopy(data, 31, values, 0, 4);
                double ccrs = BitConverter.ToSingle(values, 0);
                Buffer.BlockCopy(data, 35, values, 0, 4);
                double cclimb = BitConverter.ToSingle(values, 0);

                short cgtStart = (short)((data[39] << 8) + data[40]);
                short cgtStop = (short)((data[41] << 8) + data[42]);
                // The channel rule is the same as in the Mode A handler but reads byte 43: a value
                // of 1 becomes 0 for the listed TxReleaseNumber values.
                byte txchannel = (byte)((data[43] == 1) && (TxReleaseNumber == 1 || TxReleaseNumber == 2 || TxReleaseNumber == 3 || TxReleaseNumber == 4 || TxReleaseNumber == 5 || TxReleaseNumber == 6 || TxReleaseNumber == 7 || TxReleaseNumber == 8 || TxReleaseNumber == 9 || TxReleaseNumber == 20 || TxReleaseNumber == 21 || TxReleaseNumber == 50 || TxReleaseNumber == 51 || TxReleaseNumber == 52 || TxReleaseNumber == 53 || TxReleaseNumber == 54 || TxReleaseNumber == 55 || TxReleaseNumber == 80 || TxReleaseNumber == 85) ? 0 : data[43]);
                byte transperc = data[44];

                bool Self = Convert.ToBoolean(data[45]);

                bool Mode = Convert.ToBoolean(data[46]);

                bool ActiveTarget = Convert.ToBoolean(data[47]);
                VerbCode = data[48];
                System.Data.DataRow[] mydatarows = currentScenario.GetIntruder(SEIndex, AlvaLor.eIType.modeA);
                for (int ii = 0; ii <= mydatarows.Length - 1; ii++)
                {
                    mydatarows[ii].BeginEdit();
                    mydatarows[ii][1] = "Mode S TCAS Only";
                    mydatarows[ii][2] = Self;
                    mydatarows[ii][49] = ActiveTarget;
                    mydatarows[ii][7] = Mode;

                    // Interval and reply are stored as names from GetRIName instead of as raw
                    // bytes as in Mode A, and ctrvalue goes through GetSLName.
                    mydatarows[ii][29] = mytools.GetRIName(interval);
                    mydatarows[ii][28] = mytools.GetRIName(reply);
                    mydatarows[ii][27] = mytools.GetSLName(ctrvalue);
                    mydatarows[ii][33] = slsweep;
                    // Column 6 is written here from byte 10, so the latitude/longitude test
                    // further down uses this packet's value and not the row's previous one.
                    mydatarows[ii][6] = Convert.ToBoolean(selfaltrdr);
                    mydatarows[ii][38] = mytools.GetTxChannelName(txchannel);
                    mydatarows[ii][12] = mytools.GetReplyLocationName(altimeter);

                    mydatarows[ii][13] = crange;
                    mydatarows[ii][14] = crange;
                    mydatarows[ii][10] = xpos;
                    mydatarows[ii][9] = ypos;
                    mydatarows[ii][8] = zpos;
                    // Column 5 receives the combined Mode S value, which is also passed to every
                    // table built below.
                    mydatarows[ii][5] = fullModeS;
                    mydatarows[ii][18] = cvel;
                    mydatarows[ii][19] = ccrs;
                    mydatarows[ii][20] = cclimb;
                    mydatarows[ii][3] = cgtStart;
                    mydatarows[ii][4] = cgtStop;
                    mydatarows[ii][15] = transperc;

                    if (Convert.ToBoolean(mydatarows[ii][6]))
                    {
                        mydatarows[ii][40] = 0.0;
                        mydatarows[ii][41] = 0.0;
                    }
                    else
                    {
                        mytools.CalculateLatitudeLongitude(currentScenario.chkSlantRange.Checked, xpos, ypos, zpos, mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude, ref lat, ref lon);
                        mydatarows[ii][40] = lat;
                        mydatarows[ii][41] = lon;
                    }
                    mydatarows[ii].EndEdit();
                }
                // Each list in DynamicCoordinations holds byte arrays with isEea at bytes 2-3 and
                // ieEfa at bytes 4-5 (big-endian), a flag at byte 6 and values at bytes 7 to 10. A
                // null entry for this index skips the section.
                if (DynamicCoordinations[SEIndex] != null)
                {
                    System.Collections.ArrayList mydynatlist = (System.Collections.ArrayList)DynamicCoordinations[SEIndex];
                    byte[] ba;
                    short isEea;
                    short ieEfa;

                    for (int ii = 0; ii < mydynatlist.Count; ii++)
                    {
                        ba = (byte[])mydynatlist[ii];

                        isEea = (short)((ba[2] << 8) + ba[3]);
                        ieEfa = (short)((ba[4] << 8) + ba[5]);

                        // An equal pair is widened first, then each bound is clamped into the
                        // cgtStart..cgtStop window. With window 10..20 and both values 5, ieEfa
                        // becomes 6, isEea is raised to 10, and ieEfa, now below 10, is set to 20.
                        if (isEea == ieEfa)
                        {
                            ieEfa++;
                        }
                        if ((isEea < cgtStart) || (isEea > cgtStop))
                        {
                            isEea = cgtStart;
                        }
                        if ((ieEfa > cgtStop) || (ieEfa < cgtStart))
                        {
                            ieEfa = cgtStop;
                        }
                        // The list position becomes the row number and position+1 the last
                        // argument. Byte 6 equal to 1 gives true for the flag argument; any other
                        // value gives false.
                        this.AddCoordinationTable(SEIndex, (short)ii, fullModeS, "Dynamic", true, 1, 0, mytools.UDSCoordination, ba[7], ba[8], ba[9], 0, 0, 0, ba[10], fullModeS, isEea, ieEfa, ((ba[6] == 1) ? 1 : 0) != 0, (short)(ii+1));
                    }
                }
                // One-shot coordinations keep rows apart with a fractional row key. index records
                // each distinct clamped isEea, and mydynatlist holds the last key issued for it.
                if (DynamicCoordinationsOneShot[SEIndex] != null)
                {
                    System.Collections.ArrayList index = new System.Collections.ArrayList();
                    System.Collections.ArrayList mydynatlist = new System.Collections.ArrayList();
                    double rowIndex = 0;
                    bool DPRC = true;
                    System.Collections.ArrayList myDynat_List = (System.Collections.ArrayList)DynamicCoordinationsOneShot[SEIndex];
                    byte[] ba;
                    short isEea;
                    short ieEfa;

                    for (int ii = 0; ii < myDynat_List.Count; ii++)
                    {
                        ba = (byte[])myDynat_List[ii];
                        DPRC = ((ba[6] == 1) ? 1 : 0) != 0;
                        isEea = (short)((ba[2] << 8) + ba[3]);
                        ieEfa = (short)((ba[4] << 8) + ba[5]);

                        if ((isEea < cgtStart) || (isEea > cgtStop))
                        {
                            isEea = cgtStart;
                        }
                        // A repeated isEea adds 0.1 to its stored key and forces the flag true. A
                        // new isEea starts at isEea when byte 6 is 1 and at isEea + 0.1 otherwise.
                        // Entries 12 (flag 1), 12 and 15 (flag 0) give keys 12.0, 12.1 and 15.1
                        // with flags true, true and false.
                        if (index.Contains(isEea))
                        {
                            DPRC = true;
                            rowIndex = (double)mydynatlist[index.IndexOf(isEea)];
                            rowIndex =(double)(rowIndex) + 0.1;
                            mydynatlist[index.IndexOf(isEea)] = (double)mydynatlist[index.IndexOf(isEea)] + 0.1;
                        }
                        else
                        {
                            index.Add(isEea);
                            if (ba[6] == 1)
                            {
                                rowIndex = isEea;
                                mydynatlist.Add((double)isEea);
                            }
                            else
                            {
                                rowIndex = isEea + 0.1;
                                mydynatlist.Add(isEea + 0.1);
                            }
                        }

                        // The same rowIndex is passed as both range bounds of the one-shot row.
                        this.AddCoordinationOneShotTable(SEIndex, (short)ii, fullModeS, "Dynamic", true, 1, 0, mytools.UDSCoordination, ba[7], ba[8], ba[9], 0, 0, 0, ba[10], fullModeS, rowIndex, rowIndex, DPRC,(short)(ii+1));
                    }
                }
                // Broadcast entries use the same isEea/ieEfa byte layout and clamping as
                // coordinations. An equal pair is not widened, and the table gets zeros in place
                // of bytes 7 to 10.
                if (DynamicBroadcast[SEIndex] != null)
                {
                    System.Collections.ArrayList mydynatlist = (System.Collections.ArrayList)DynamicBroadcast[SEIndex];
                    for (int ii = 0; ii < mydynatlist.Count; ii++)
                    {
                        byte[] ba = (byte[])mydynatlist[ii];
                        short isEea = (short)((ba[2] << 8) + ba[3]);
                        short ieEfa = (short)((ba[4] << 8) + ba[5]);

                        if ((isEea < cgtStart) || (isEea > cgtStop))
                        {
                            isEea = cgtStart;
                        }
                        if ((ieEfa > cgtStop) || (ieEfa < cgtStart))
                        {
                            ieEfa = cgtStop;
                        }

                        this.AddBroadcastTable(SEIndex, (short)ii, fullModeS, "Dynamic", true, 1, 0, mytools.UDSBroadcast, 0, 0, 0, 0, 0, 0, 0, fullModeS, isEea, ieEfa,(short)(ii+1));
                    }
                }
                // DF16 replies treat an equal isEea/ieEfa pair specially: ieEfa is set to cgtStop
                // and isEea is left unclamped, so 5/5 in window 10..20 gives 5..20. Unequal pairs
                // are clamped as elsewhere.
                if (DynamicDF16Reply[SEIndex] != null)
                {
                    System.Collections.ArrayList mydynatlist = (System.Collections.ArrayList)DynamicDF16Reply[SEIndex];
                    for (int ii = 0; ii < mydynatlist.Count; ii++)
                    {
                        byte[] ba = (byte[])mydynatlist[ii];
                        short isEea = (short)((ba[2] << 8) + ba[3]);
                        short ieEfa = (short)((ba[4] << 8) + ba[5]);
                        if (isEea == ieEfa)
                        {
                            ieEfa = cgtStop;
                        }
                        else
                        {
                            if ((isEea < cgtStart) || (isEea > cgtStop))
                            {
                                isEea = cgtStart;
                            }
                            if ((ieEfa > cgtStop) || (ieEfa < cgtStart))
                            {
                                ieEfa = cgtStop;
                            }
                        }
                        // Bytes 6-7 form a big-endian short and byte 8 is passed as a single
                        // value.
                        this.AddDF16ReplyTable(SEIndex, (short)ii, fullModeS, "Dynamic", true, 0, 0, 48, (short)((ba[6]<<8)+ba[7]), ba[8], 0, 0, isEea, ieEfa, (short)(ii+1));
                    }
                }
                // UF0 entries place isEea at bytes 4-5 and ieEfa at bytes 6-7, two bytes later
                // than in the other lists, and pass bytes 2 and 3 on directly.
                if (DynamicUF0[SEIndex] != null)
                {
                    System.Collections.ArrayList mydynatlist = (System.Collections.ArrayList)DynamicUF0[SEIndex];
                    for (int ii = 0; ii < mydynatlist.Count; ii++)
                    {
                        byte[] ba = (byte[])mydynatlist[ii];
                        short isEea = (short)((ba[4] << 8) + ba[5]);
                        short ieEfa = (short)((ba[6] << 8) + ba[7]);
                        if ((isEea < cgtStart) || (isEea > cgtStop))
                        {
                            isEea = cgtStart;
                        }
                        if ((ieEfa > cgtStop) || (ieEfa < cgtStart))
                        {
                            ieEfa = cgtStop;
                        }
                        this.AddUF0Table(SEIndex, (short)ii, fullModeS, "Dynamic", true, ba[2], ba[3], 0, isEea, ieEfa, (short)(ii+1));

                    }
                }
                // Special test 23 adds one DF0 one-shot row for each value from cgtStart to
                // cgtStop inclusive. Window 10..12 gives rows 0, 1 and 2 for values 10, 11 and 12,
                // with sequence numbers 1 to 3. A window with cgtStart above cgtStop adds none.
                if (SpecialTestNumber == 23)
                {
                    int rowIndex = 0;
                    for (int ii = cgtStart; ii <= cgtStop; ii++)
                    {
                        this.AddDF0OneShotTable(SEIndex, (short)rowIndex, fullModeS, "Dynamic", true, ii, true,(short)(rowIndex+1));

                        rowIndex ++;
                    }


                }
            }
            catch (Exception ex)
            {
                ShowErrorIndicator(txtMenuName, "Message Packet Parse - Update Mode S Dynamic -" + ex.Message, "Commands Failed", true);
            }
            finally
            {
                // The handshake is the same as in the Mode A handler, with the verb code at byte
                // 48.
                VerbCode = data[48];
                // Do not send form fill complete if fill is in continous loop due to transponder changes
                if (VerbCode == 1)
                {
                    FromUIToKernel.HWEXEC_ReadytoSendGPIBReady();
                }
                doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Rewrites every ground-station row with mytools.OwnModeSAA and a fixed description, then
        /// adds one interrogation table row for each byte array stored under that station's
        /// interrogator number. Any exception ends the loop without a report.
        /// </summary>
        public void HWEXEC_UpdateGroundStations()
        {
            short interrogator = 0;
            short isEea;
            short ieEfa = 0;
            uint confignum = 0;
            try
            {
                DataRow[] mydatarows = currentScenario.SelectGndStation("", "");
                for (int ii = 0; ii <= mydatarows.Length - 1; ii++)
                {
                    // Column 0 must convert to a short; it indexes GroundStationInterrogation
                    // below. Columns 2 and 3 are converted too, so a non-numeric value there
                    // throws and ends the loop.
                    interrogator = System.Convert.ToInt16(mydatarows[ii][0]);
                    System.Convert.ToInt16(mydatarows[ii][2]);
                    System.Convert.ToInt16(mydatarows[ii][3]);
                    // The config number is OwnModeSAA cast to uint, the same value that is written
                    // to column 4.
                    confignum = (uint)mytools.OwnModeSAA;

                    mydatarows[ii].BeginEdit();
                    mydatarows[ii][4] = mytools.OwnModeSAA;

                    mydatarows[ii][5] = ("UF20 Ground Station");
                    mydatarows[ii].EndEdit();
                    if (GroundStationInterrogation[interrogator] != null)
                    {
                        System.Collections.ArrayList a = (System.Collections.ArrayList)GroundStationInterrogation[interrogator];
                        for (int jj = 0; jj < a.Count; jj++)
                        {
                            byte[] ba = (byte[])a[jj];
                            // Each stored array holds big-endian shorts at bytes 2-3, 4-5, 6-7
                            // (isEea) and 8-9 (ieEfa). Unlike the dynamic intruder lists, these
                            // bounds are not clamped. jj+1 is the sequence number.
                            isEea = (short)((ba[6] << 8) + ba[7]);
                            ieEfa = (short)((ba[8] << 8) + ba[9]);
                            this.AddGndITable(interrogator, true, confignum, 0, 19, 7, (short)((ba[2] << 8) + ba[3]), 0, (short)((ba[4] << 8) + ba[5]), isEea, ieEfa,(short)(jj+1));
                        }
                    }

                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // The catch block discards exceptions, and doScenarioMember.Set still runs here on
                // every path.
                doScenarioMember.Set();
            }
        }

        /// <summary>
        /// Writes value into column 3 of every row of scenario table 4. With no rows, only
        /// doScenarioMember.Set runs.
        /// </summary>
        public void HWEXEC_UpdateStopTime(short value)
        {
            DataRow[] mydatarow = currentScenario.dataSetScenario.Tables[4].Select();
            for (int ii = 0; ii <= mydatarow.Length - 1; ii++)
            {
                mydatarow[ii].BeginEdit();

                mydatarow[ii][3] = value;
                mydatarow[ii].EndEdit();
            }
            doScenarioMember.Set();
        }
        #endregion

        /// <summary>
        /// Loads pulse width, position, power and enable arrays from a packet and pushes them into
        /// the scenario. A reply count of 4 selects the Mode S layout with four entries per array.
        /// Any other count selects the ATCRBS layout with 14 entries and targets ATCRBS index count
        /// minus 1.
        /// </summary>
        public void HWEXEC_PulseInformation(byte[] data)
        {
            string LevelName = "";
            byte NumberReplies = data[0];
            // Interrogator and model are big-endian shorts at bytes 1-2 and 3-4.
            short interrogator = (short)((data[1] << 8) + data[2]);
            short model = (short)((data[3] << 8) + data[4]);
            byte onTime = data[5];
            byte onTimeFuta = data[6];

            short[] pulsewidth;
            short[] pulsepos;
            short[] pulsepwr;
            byte[] pulseenable;
            if (NumberReplies == 4)
            {
                pulsewidth = new short[4];
                pulsepos = new short[4];
                pulsepwr = new short[4];
                pulseenable = new byte[4];
                // In the four-entry layout, widths start at byte 7, positions at 15 and powers at
                // 23, each as four shorts copied in the host's byte order. Four enable bytes
                // follow at 31, for 35 bytes in all.
                Buffer.BlockCopy(data, 7, pulsewidth, 0, 4 * 2);
                Buffer.BlockCopy(data, (4 * 2) + 7, pulsepos, 0, 4 * 2);
                Buffer.BlockCopy(data, (2 * 4 * 2) + 7, pulsepwr, 0, 4 * 2);
                Buffer.BlockCopy(data, (3 * 4 * 2) + 7, pulseenable, 0, 4);
            }
            else
            {
                pulsewidth = new short[16];
                pulsepos = new short[16];
                pulsepwr = new short[16];
                pulseenable = new byte[16];
                // In the fourteen-entry layout, widths start at 7, positions at 35, powers at 63
                // and enables at 91, ending at byte 105. The arrays hold 16 elements, so the last
                // two of each stay 0.
                Buffer.BlockCopy(data, 7, pulsewidth, 0, 14 * 2);
                Buffer.BlockCopy(data, (14 * 2) + 7, pulsepos, 0, 14 * 2);
                Buffer.BlockCopy(data, (2 * 14 * 2) + 7, pulsepwr, 0, 14 * 2);
                Buffer.BlockCopy(data, (3 * 14 * 2) + 7, pulseenable, 0, 14);
            }
            // Model values 50, 100, 230, 600 and 75 map to level names; any other model falls back
            // to 50/50.
            switch (model)
            {
                case 50:
                    LevelName = "50/50";
                    break;
                case 100:
                    LevelName = "100/200";
                    break;
                case 230:
                    LevelName = "230/230";
                    break;
                case 600:
                    LevelName = "600/600";
                    break;
                case 75:
                    LevelName = "Nominal";
                    break;
                default:
                    LevelName = "50/50";
                    break;

            }
            if (NumberReplies == 4)
            {
                if (currentScenario != null)
                {
                    // The same four-entry arrays and level name are applied to Mode S indices 0, 1
                    // and 2.
                    for (int ii = 0; ii < 3; ii++)
                    {
                        currentScenario.UpdatePulse(18, ii, interrogator, LevelName);
                        currentScenario.UpdateModeSPulseWidth(ii, pulsewidth);
                        currentScenario.UpdateModeSPulsePos(ii, pulsepos);
                        currentScenario.UpdateModeSPulsePwr(ii, pulsepwr);
                        currentScenario.UpdateModeSPulseEnable(ii, pulseenable);
                    }
                }
            }
            else
            {
                if (currentScenario != null)
                {
                    // For reply count n, ATCRBS index n - 1 is updated, so a count of 2 updates
                    // index 1.
                    currentScenario.UpdatePulse(18, (short)(NumberReplies - 1), interrogator, LevelName);
                    currentScenario.UpdateATCRBSPulseWidth(NumberReplies - 1, pulsewidth);
                    currentScenario.UpdateATCRBSPulsePos(NumberReplies - 1, pulsepos);
                    currentScenario.UpdateATCRBSPulsePwr(NumberReplies - 1, pulsepwr);
                    currentScenario.UpdateATCRBSPulseEnable(NumberReplies - 1, pulseenable);
                }
            }
            // Set runs only when nothing above throws, because this method has no try block.
            doScenarioMember.Set();
        }

        #region " Core Messages"

        /// <summary>
        /// Notifies the kernel that the scenario hardware execution has completed
        /// </summary>
        private void FromUIToKernel_Scenario_HWEXECCompleted()
        {
            // Builds a completion message with source 1 and an empty packet. Length 3 matches the
            // packet-length-plus-3 rule used in the RGS message.
            TPGEMessage.TMessage stuff = new TPGEMessage.TMessage();
            stuff.SyncChr = 204;
            stuff.SourceChr = 1;
            stuff.Length = 3;
            stuff.MessageID = 112;
            stuff.MessageSubID = 34;
            stuff.Packet = new byte[0];
            // The checksum is computed last, after every header field and the packet are set, so
            // it is taken from their final values.
            stuff.Checksum = stuff.GetChecksum();
            FromUIToKernel_SendMessage(stuff);
        }

        /// <summary>
        /// Method in place in case the RGS needed Number of intruders / targets.
        /// </summary>
        /// <remarks>Controlled remotely by user at RGS.</remarks>
        private void FromUIToKernel_Scenario_RGSCompleted(byte source, string svalue)
        {
            // Unlike the completion message, where the source is fixed at 1, the source byte here
            // comes from the caller.
            TPGEMessage.TMessage stuff = new TPGEMessage.TMessage();
            stuff.SyncChr = 204;
            stuff.SourceChr = source;
            stuff.MessageID = 83;
            stuff.MessageSubID = 44;
            // The string is sent as ASCII bytes, so characters outside ASCII are replaced with
            // '?'.
            stuff.Packet = System.Text.ASCIIEncoding.ASCII.GetBytes(svalue);
            // Length counts the packet plus 3, so a value of 12 gives a 2-byte packet and Length
            // 5.
            stuff.Length =(ushort)(stuff.Packet.Length + 3);
            stuff.Checksum = stuff.GetChecksum();
            FromUIToKernel_SendMessage(stuff);
        }

        #endregion

        /// <summary>
        /// Builds one Waypoint for each LUATDynamics entry for the given RegPoint. For each entry
        /// it picks the matching payload and derives attenuation or power bits. It advances moving
        /// targets and re-encodes their position and FEC into the payload bits. Finally it packs
        /// everything into a FrameArray that SendUATL reads by position. Moving entries are updated
        /// in place, so each call advances them again.
        /// </summary>
        private List<Waypoint> DoUATL(int RegPoint)
        {
            List<Waypoint> DoUATLret = new List<Waypoint>();
            byte indexFound = 0;
            int index = -1;
            short power = 0;
            byte currentFifo = 0;
            int modeS = 0;
            int attenuatorWord = 0;
            int attenuatorOrder = 0;
            // tmpCPA and tmpCPE come from row 0 of table 0 (columns 24 and 23) and feed the power
            // correction in the two non-Ready25 branches. A missing row or non-numeric value
            // throws here, before the try block.
            double tmpCPA = Convert.ToDouble(currentScenario.dataSetScenario.Tables[0].Rows[0][24]);
            double tmpCPE = Convert.ToDouble(currentScenario.dataSetScenario.Tables[0].Rows[0][23]);
            double dLat = 0;
            double dLon = 0;
            double dAlt = 0;
            byte powerMode;
            powerMode = (byte)mytools.GetPowerModeIndex(currentScenario.dataSetScenario.Tables[0].Rows[0][22].ToString());
            string StrMsg = "";   //Complete Message Encoded
            string StrFec = "";   //FEC for the above message
            try
            {
                for (int ii = 0; ii < LUATDynamics.Count; ii++)
                {
                    // A negative result from FindPayLoad falls back to payload 0 and clears
                    // indexFound, which later becomes bit 15 of the second command word.
                    index = LUATDynamics[ii].FindPayLoad(RegPoint);
                    indexFound = 1;
                    if (index < 0)
                    {
                        index = 0;
                        indexFound = 0;
                    }
                    modeS = (short)(LUATDynamics[ii].MSO);
                    currentFifo = (byte)LUATDynamics[ii].FifoId;
                    // Power is derived in one of three ways. With Ready25 set for the current E
                    // processor, the payload's Att25SW, CoarseAtt and FineAtt are packed. When
                    // table 0 row 0 column 28 names Configuration 7 or 9, the corrected PELRIZA
                    // power goes through GetPowerCorrectionValue. Otherwise GetAdjustedPower
                    // applies the release, scenario mode, TTG7000 mode and power-mode settings.
                    if (Ready25ByEProcessor[(int)WhichEProcessor])
                    {
                        attenuatorWord = LUATDynamics[ii].LPayloads[index].Att25SW;
                        attenuatorOrder = LUATDynamics[ii].LPayloads[index].CoarseAtt;
                        // In Ready25 packing, the FIFO id goes to bit 15 and Att25SW to bit 12 and
                        // up. Power is CoarseAtt shifted left by 7 with FineAtt ORed in, so coarse
                        // 3 and fine 5 give 389.
                        modeS = (short)(modeS | (short)(currentFifo << 15)) | (short)(attenuatorWord << 12);
                        power = (short)(attenuatorOrder << 7);
                        int fineIndex = LUATDynamics[ii].LPayloads[index].FineAtt;
                        power = (short)(power | fineIndex);
                    }
                    else if (currentScenario.dataSetScenario.Tables[0].Rows[0][28].ToString().Contains("Configuration 7") || currentScenario.dataSetScenario.Tables[0].Rows[0][28].ToString().Contains("Configuration 9"))
                    {
                        // The path loss is looked up through PELRIZAGenPath entry 4 for FIFO 0 and
                        // entry 5 for any other FIFO.
                        power = (short)myContainer.GetPowerCorrectionValue((short)mytools.GetCorrectPower(tmpCPA, tmpCPE, mytools.GetPELRIZAPower(LUATDynamics[ii].LPayloads[index].Power, Convert.ToInt16(mytools.PELRIZAPathLoss[mytools.PELRIZAGenPath[currentFifo == 0 ? 4: 5]]))));
                        modeS = (short)(modeS | (short)(currentFifo << 15));
                    }
                    else
                    {
                        power = (short)mytools.GetAdjustedPower(TxReleaseNumber, (short)mytools.GetCorrectPower(tmpCPA, tmpCPE, mytools.GetPELRIZAPower(LUATDynamics[ii].LPayloads[index].Power, Convert.ToInt16(mytools.PELRIZAPathLoss[mytools.PELRIZAGenPath[currentFifo == 0 ? 4: 5]]))), 0, ScenarioMode == TPGEUtilities.eTTGScenarioMode.AirOnly, TTG7000Mode == 1, powerMode, ReadyVeryLowByEProcessor[(int)WhichEProcessor]);
                        modeS = (short)(modeS | (short)(currentFifo << 15));
                    }

                    // StrMsg is the payload rendered as a bit string; position fields are later
                    // spliced into it by character offset.
                    StrMsg = mytools.GetBinFormat(LUATDynamics[ii].LPayloads[index].Payload, LUATDynamics[ii].LPayloads[index].Payload.Length);
                    // Only entries with positive velocity are moved and re-encoded. Other entries
                    // reuse the payload and its stored FEC unchanged.
                    if (LUATDynamics[ii].Velocity > 0)
                    {
                        // The encoder returns latitude, longitude and altitude deltas from the
                        // current latitude, velocity, track and vertical speed, and these are
                        // added to the stored position.
                        myUATEncoder.increments(LUATDynamics[ii].Latitude, LUATDynamics[ii].Velocity, LUATDynamics[ii].Track, LUATDynamics[ii].VerticalSpeed, ref dLat, ref dLon, ref dAlt);
                        LUATDynamics[ii].Latitude += dLat;
                        LUATDynamics[ii].Longitude += dLon;
                        LUATDynamics[ii].Altitude += dAlt;

                        // Unless OffsetOverride is set, the offset is recomputed from the new
                        // position relative to the own aircraft.
                        if (!LUATDynamics[ii].OffsetOverride)
                        {
                            LUATDynamics[ii].Offset = currentScenario.GetUATOffset(mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, LUATDynamics[ii].Latitude, LUATDynamics[ii].Longitude, LUATDynamics[ii].Altitude);
                        }
                        if (scenarioRunning == TPGEUtilities.eScenarioType.Unmanned_Aircraft && currentScenario != null)
                        {
                            double UATCPA = 0;
                            double UATCPE = 0;
                            mytools.CalculateRangeBrgPosition(LUATDynamics[ii].AGState == 2 ? (byte)0: (byte)1, LUATDynamics[ii].Latitude, LUATDynamics[ii].Longitude, mytools.OwnAltitude, mytools.OwnAltitude, mytools.OwnLatitude, mytools.OwnLongitude, ref UATCPA, ref UATCPE);
                        }
                        // The encoded latitude replaces bits 32 to 54 of StrMsg, the longitude
                        // bits 55 to 78 and the altitude bits 80 to 91. Bit 79 keeps its payload
                        // value.
                        uint ultLat = myUATEncoder.latEncode(LUATDynamics[ii].Latitude);
                        string strFormat = mytools.GetBinFormat(ultLat.ToString("X"), 23);
                        // The formatted string can come back longer than 23 characters; only the
                        // rightmost 23 are kept, and the same trimming applies to the 24-bit and
                        // 12-bit fields below.
                        if (strFormat.Length > 23)
                        {
                            strFormat = strFormat.Substring(strFormat.Length - 23);
                        }
                        StrMsg = StrMsg.Remove(32, 23).Insert(32, strFormat);
                        ultLat = myUATEncoder.lngEncode(LUATDynamics[ii].Longitude);
                        string t = mytools.GetBinFormat(ultLat.ToString("X"), 24);
                        if (t.Length > 24)
                        {
                            t = t.Substring(t.Length - 24);
                        }
                        StrMsg = StrMsg.Remove(55, 24).Insert(55, t);
                        ushort nt = myUATEncoder.altEncode(LUATDynamics[ii].Altitude);
                        t = mytools.GetBinFormat(nt.ToString("X"), 12);
                        if (t.Length > 12)
                        {
                            t = t.Substring(t.Length - 12);
                        }
                        StrMsg = StrMsg.Remove(80, 12).Insert(80, t);
                        string FecTemp;
                        // The FEC is recalculated over the updated message. Payloads of up to 36
                        // characters use the basic ADS-B FEC and longer ones the long FEC. The
                        // result is rendered as two-digit hex and converted back into a bit
                        // string.
                        FecTemp = mytools.GetString(LUATDynamics[ii].LPayloads[index].Payload.Length <= 36 ? myReedS.CalculateBasicADSBFEC(mytools.GetBytes(StrMsg)) : myReedS.CalculateLongADSBFEC(mytools.GetBytes(StrMsg)), "X2", true);
                        StrFec = mytools.GetBinFormat(FecTemp, FecTemp.Length);
                    }
                    else
                    {
                        // Non-moving entries use the FEC stored with the payload.
                        StrFec = mytools.GetBinFormat(LUATDynamics[ii].LPayloads[index].FEC, LUATDynamics[ii].LPayloads[index].FEC.Length);
                    }
                    byte isShort;
                    // isShort is 0 for payloads up to 36 characters (18 after halving) and 1 above
                    // that, matching the FEC choice for even lengths. It becomes bit 14 of the
                    // second command word.
                    isShort = (byte)(LUATDynamics[ii].LPayloads[index].Payload.Length / 2 <= 18 ? 0: 1);
                    byte eelevaint;
                    eelevaint = 0;
                    byte[] toSend;
                    byte[] toSend1;
                    byte[] offsetBytes;
                    toSend = mytools.GetBytes(StrMsg);
                    toSend1 = mytools.GetBytes(StrFec);
                    // The offset bytes are reversed from BitConverter's host order, which puts the
                    // most significant byte first on a little-endian machine.
                    offsetBytes = BitConverter.GetBytes(LUATDynamics[ii].Offset);
                    Array.Reverse(offsetBytes);
                    byte[] cmdmsg;
                    // The 50-byte block holds the message bytes from byte 0, the FEC bytes right
                    // after them and the offset from byte 48. Message and FEC bytes reaching past
                    // byte 48 would be overwritten by the offset.
                    cmdmsg = new byte[50];
                    Buffer.BlockCopy(toSend, 0, cmdmsg, 0, toSend.Length);
                    Buffer.BlockCopy(toSend1, 0, cmdmsg, toSend.Length, toSend1.Length);
                    Buffer.BlockCopy(offsetBytes, 0, cmdmsg, 48, offsetBytes.Length);

                    // The FrameArray layout is fixed and SendUATL reads elements 1 to 5 by
                    // position. Element 0 is a tag string. Elements 1-2 hold the first command
                    // word, high byte then low. Elements 3-4 hold the second word, and element 5
                    // holds the 50-byte block.
                    ArrayList uatTx = new ArrayList();
                    uatTx.Add("m_pelriza");
                    // The first word has the FIFO id in bit 15, with Att25SW from bit 12 up when
                    // Ready25 is set, ORed with modeS.
                    byte[] tobecmd = BitConverter.GetBytes(Ready25ByEProcessor[(int)WhichEProcessor] ? ((short)((UInt16)(currentFifo << 15) | (UInt16)(attenuatorWord << 12) | (UInt16)modeS)) : ((short)((UInt16)(currentFifo << 15) | (UInt16)modeS)));
                    uatTx.Add(tobecmd[1]);
                    uatTx.Add(tobecmd[0]);
                    // The second word has indexFound in bit 15 and isShort in bit 14. The low bits
                    // hold CoarseAtt shifted by 7 plus Att25SW when Ready25 is set, and power
                    // otherwise. Without Ready25, a found payload with a short message and power
                    // 0x25 gives 0x8025, sent as 0x80 then 0x25.
                    tobecmd = BitConverter.GetBytes(Ready25ByEProcessor[(int)WhichEProcessor] ? ((short)((UInt16)(indexFound << 15) | (UInt16)(isShort << 14) | (UInt16)(attenuatorOrder << 7) | (UInt16)attenuatorWord)) : ((short)((UInt16)(indexFound << 15) | (UInt16)(isShort << 14) | (UInt16)(eelevaint << 7) | (UInt16)power)));
                    uatTx.Add(tobecmd[1]);
                    uatTx.Add(tobecmd[0]);

                    uatTx.Add(cmdmsg);
                    // Each waypoint carries the MSO value, the target number and the UDS type,
                    // with the FrameArray attached.
                    DoUATLret.Add(new Waypoint((ushort)(LUATDynamics[ii].MSO), 0, 0, 0, (ushort)LUATDynamics[ii].TargetNumber, Waypoint.eWType.UDS, (ushort)(0.9), new double[] { 1 },
                       uatTx));
                }
            }
            catch (Exception errout)
            {
                // On any exception, the message is shown in the form's title bar and the waypoints
                // built so far are returned. Entries after the failing one are skipped.
                this.Text = errout.Message;
            }
            return DoUATLret;
        }

        /// <summary>
        /// Takes the oldest waypoint list from QueueUATL, orders it by Time and sends it to the
        /// kernel in chunks of up to 50 waypoints. Each chunk goes as one byte array holding 4
        /// command bytes plus the block for each waypoint. With an empty queue or list, nothing is
        /// sent.
        /// </summary>
        private void SendUATL()
        {
            if (QueueUATL.Count > 0)
            {
                List<Waypoint> ALUAT = new List<Waypoint>();
                ALUAT = QueueUATL.Dequeue();
                if (ALUAT.Count > 0)
                {
                    ALUAT.Sort((w1, w2) => w1.Time.CompareTo(w2.Time));
                    int maxPackages;
                    // maxPackages+1 chunks are attempted. 120 waypoints give maxPackages 2 and
                    // chunks 0-49, 50-99 and 100-119. Exactly 100 gives a third, empty chunk whose
                    // tidx stays 0, so it is skipped.
                    maxPackages = (int)(ALUAT.Count / 50.0);
                    int StartWP;
                    StartWP = 0;
                    int EndWP;
                    EndWP = 50;
                    ushort totalLength = 0;
                    ArrayList OneWP;
                    for (int ii = 0; ii <= maxPackages; ii++)
                    {
                        if (EndWP > ALUAT.Count)
                            EndWP = ALUAT.Count;
                        totalLength = 0;
                        // The first pass sizes the buffer from each non-empty FrameArray as block
                        // length plus 4 command bytes, for example 54 bytes for a 50-byte block.
                        // Waypoints with empty FrameArrays are left out of both passes.
                        for (int jj = StartWP; jj < EndWP; jj++)
                        {
                            if ((ALUAT[jj].FrameArray.Count > 0))
                                totalLength = (ushort)(totalLength + ((byte[])ALUAT[jj].FrameArray[5]).Length + 4);
                        }
                        byte[] toSend;
                        toSend = new byte[totalLength];
                        UInt16 tidx = 0;
                        for (int jj = StartWP; jj < EndWP; jj++)
                        {
                            if ((ALUAT[jj].FrameArray.Count > 0))
                            {
                                OneWP = ALUAT[jj].FrameArray;
                                // Elements 1 to 4 are copied as bytes and element 5 is appended,
                                // in the order DoUATL stored them.
                                toSend[tidx++] = Convert.ToByte(OneWP[1]);
                                toSend[tidx++] = Convert.ToByte(OneWP[2]);
                                toSend[tidx++] = Convert.ToByte(OneWP[3]);
                                toSend[tidx++] = Convert.ToByte(OneWP[4]);
                                Buffer.BlockCopy((byte[])OneWP[5], 0, toSend, tidx, ((byte[])OneWP[5]).Length);
                                tidx += (UInt16)((byte[])OneWP[5]).Length;
                            }
                        }
                        if (tidx > 0)
                        {
                            FromUIToKernel.Scenario_StaticUAT_FrameArray(toSend, tidx);
                            // After each non-empty chunk, ElapsedTime(50) runs before the next
                            // chunk is built.
                            mytools.ElapsedTime(50);
                        }
                        StartWP = EndWP;
                        EndWP += 50;
                    }

                }
            }
        }

        /// <summary>
        /// Starts the scenario-data worker with argument 0 only when a scenario exists and the
        /// worker is idle. A request made while it is busy is dropped.
        /// </summary>
        private void DoSendingUATL()
        {
            if ((currentScenario != null) && (backHWEXECSendScenarioData != null) && !backHWEXECSendScenarioData.IsBusy)
            {
                backHWEXECSendScenarioData.RunWorkerAsync((byte)0);
            }
        }

        /// <summary>
        /// Clears the readiness flag, then starts the UAT dynamic worker if it is idle. The flag
        /// changes even when the worker is already running and is not restarted.
        /// </summary>
        private void BeginDoUTCPCTime()
        {
            IsScenarioRunningAndReadyForUATDynamic = false;
            if (backUATDynamicList != null)
            {
                if (!backUATDynamicList.IsBusy)
                {
                    backUATDynamicList.RunWorkerAsync();
                }
            }
        }


        /// <summary>
        /// Uses the same start sequence as BeginDoUTCPCTime but sets myprivateruntime to 1 and the
        /// readiness flag to true, so the same worker runs with the flag raised.
        /// </summary>
        private void BeginDoUATL()
        {
            myprivateruntime = 1;
            IsScenarioRunningAndReadyForUATDynamic = true;
            if (backUATDynamicList != null)
            {
                if (!backUATDynamicList.IsBusy)
                {
                    backUATDynamicList.RunWorkerAsync();
                }
            }
        }


        /// <summary>
        /// Requests cancellation only when the worker is busy and the time-stamp mode is not
        /// Other_Mode_TF4_2. In every other case, including TF4_2, it only clears the readiness
        /// flag and leaves any running worker running.
        /// </summary>
        private void StopDoUATL()
        {
            if ((backUATDynamicList != null) && (backUATDynamicList.IsBusy) && (RcvrTimeStampMode != TPGEUtilities.eTimeStampMode.Other_Mode_TF4_2))
            {
                backUATDynamicList.CancelAsync();
            }
            else
            {
                IsScenarioRunningAndReadyForUATDynamic = false;
            }

        }

    }

}
