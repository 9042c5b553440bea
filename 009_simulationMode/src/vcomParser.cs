/*
 * Decodes binary traffic buffers made of one MTGCOUNTER header followed by fixed 277-byte MTGPARAM
 * target records. It keeps a list of known intruders across calls and turns each buffer into a
 * compact byte stream of DSP messages plus one report row per target. updateParmsList reads the
 * records, routes own-aircraft ids to the own position, and sends every other id through
 * updateIntruder, which compares the new record with the stored one and has updateField append
 * messages only for changed fields. All messages collect in the shared dspMsg buffer; its write
 * index is reset at the start of each updateParmsList or endParmsList call, and the filled part is
 * returned. Each stream ends with an END_OF_LIST message, after which inactive intruders are
 * purged from the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace simulationMode
{
    public partial class vcomParser
    {
        #region  ------------------------------------------------ DATA MEMBERS ------------------------------------------------
        /// <summary>
        /// Number of bytes written so far into dspMsg for the current call; append2DspCmd advances
        /// it, and it becomes the length of the returned array.
        /// </summary>
        private int dspMsgIdx;
        public SimulationModes simulationMode;
        /// <summary>
        /// Age limit in seconds: killNonActiveInDSP deactivates any stored intruder whose time is
        /// more than this many seconds behind ownTime.
        /// </summary>
        public int LongTimeNoSee;
        /// <summary>
        /// Compared with OwnPosSources.VCOM; only then do own-aircraft records (ids 1001 to 1003)
        /// update the own position and produce a report row.
        /// </summary>
        public int OwnPosSource;
        /// <summary>
        /// Own position and its validity flag, written either by updateOwnPos or by an own-aircraft
        /// record when OwnPosSource is VCOM.
        /// </summary>
        private double ownLat;
        private double ownLng;
        private bool ownInfoValid;

        // Start offset of every parser field inside an MTGPARAM record (indexed by parserIdx).
        private int[] fieldPos = new int[] { 0, 28, 29, 37, 53, 54, 70, 74, 82, 83, 99, 103, 107, 119, 135, 139, 182, 188, 190, 194, 196, 198, 200, 201, 205, 209, 213, 277 };
        /// <summary>
        /// Tracked intruders, one entry per intruderId, because updateIntruder adds a record only
        /// when no entry with that id exists; entries persist between calls until their active flag
        /// is 0 at the end of a call.
        /// </summary>
        private List<MTGPARAM> intrParmsList = new List<MTGPARAM>();
        /// <summary>
        /// Output buffer shared by all append methods; it starts at 10000 bytes, and append2DspCmd
        /// only ever enlarges it.
        /// </summary>
        private byte[] dspMsg = new byte[10000];
        /// <summary>
        /// Used only by GetModeACode.
        /// </summary>
        private DorbeVan.TPGEContainer myContainer = new DorbeVan.TPGEContainer();

        /// <summary>
        /// Defaults to 1001 and is replaced by the id of each own-aircraft record accepted in
        /// updateParmsList.
        /// </summary>
        public int OwnAircraftID = 1001;
        /// <summary>
        /// These sizes match the packed structs: MTGCOUNTER is 4 + 4 + 4 + 2 + 1 = 15 bytes, and
        /// MTGPARAM ends at byte 277, the last fieldPos entry.
        /// </summary>
        public int SizeOfMTCOUNTER = 15;
        public int SizeOfMTGPARAM = 277;
        /// <summary>
        /// Compared with the first eight bytes of a buffer read as one Int64, which span
        /// MTGCOUNTER's headerID and size fields; a buffer that differs is rejected.
        /// </summary>
        public ulong HeaderMTCOUNTER = 64424509444ul;
        /// <summary>
        /// Time of the first record in the latest buffer; it is the reference clock for expiry and
        /// is stamped onto every known intruder that reappears.
        /// </summary>
        private Stime ownTime = default(Stime);
        #endregion

        public vcomParser()
        {
        }

        #region  ------------------------------------------------ PUBLIC METHODS ------------------------------------------------
        /// <summary>
        /// Sets the own position from outside, writing the same fields an own-aircraft record
        /// writes when OwnPosSource is VCOM.
        /// </summary>
        public void updateOwnPos(double ownLatPrm, double ownLngParm)
        {
            ownInfoValid = true;
            ownLat = ownLatPrm;
            ownLng = ownLngParm;
        }

        /// <summary>
        /// Returns null without changing any state in three cases: the buffer is shorter than the
        /// header, it carries a different header, or it is too short for the declared number of
        /// records. Otherwise it returns the DSP messages for this buffer and adds to reportAL one
        /// row per intruder record, per expired intruder and per accepted own record.
        /// </summary>
        public byte[] updateParmsList(byte[] rcvdBuffer, ArrayList reportAL)
        {
            if (rcvdBuffer.Length < SizeOfMTCOUNTER)
            {
                return null;
            }

            // The buffer is pinned so Marshal can read it through raw addresses; each return path
            // below frees the handle.
            GCHandle handle = GCHandle.Alloc(rcvdBuffer, GCHandleType.Pinned);
            ulong header = (ulong)Marshal.ReadInt64(handle.AddrOfPinnedObject());
            if (HeaderMTCOUNTER != header)
            {
                handle.Free();
                return null;
            }

            MTGCOUNTER counter = (MTGCOUNTER)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(MTGCOUNTER));
            // The product is computed as long; for example, 3 targets need 15 + 3 * 277 = 846
            // bytes, so an 845-byte buffer is rejected.
            if (SizeOfMTCOUNTER + (long)counter.targetCounter * SizeOfMTGPARAM > rcvdBuffer.Length)
            {
                handle.Free();
                return null;
            }
            // Reset only after the buffer is accepted, so the result holds just this buffer's
            // messages.
            dspMsgIdx = 0;

            for (int target = 0; target < counter.targetCounter; target++)
            {
                MTGPARAM param = (MTGPARAM)Marshal.PtrToStructure(
                    Marshal.UnsafeAddrOfPinnedArrayElement(rcvdBuffer, SizeOfMTCOUNTER + target * SizeOfMTGPARAM),
                    typeof(MTGPARAM));

                // ownTime comes from the first record whatever its id, so it is set before any
                // intruder is compared against it.
                if (target == 0)
                {
                    ownTime = param.hmsf;
                }

                // Ids 1001 to 1003 are own aircraft: they never enter intrParmsList, and when
                // OwnPosSource is not VCOM they are ignored with no report row.
                if (param.intruderId > 1000 && param.intruderId < 1004)
                {
                    // Own aircraft record
                    if (OwnPosSource == (int)OwnPosSources.VCOM)
                    {
                        ownInfoValid = true;
                        OwnAircraftID = param.intruderId;
                        ownLat = param.lat;
                        ownLng = param.lng;
                        reportAL.Add(intruderReport(param));
                    }
                }
                else
                {
                    // The report row uses the incoming record, not the merged entry kept in the
                    // list.
                    updateIntruder(ref param);
                    reportAL.Add(intruderReport(param));
                }
            }

            // Expiry runs after all records, so intruders seen in this buffer already carry the
            // new ownTime. Purging comes last so that entries deactivated here or by
            // updateIntruder have already had their messages and report rows produced.
            killNonActiveInDSP(reportAL);
            appendShortMessage((byte)DspMsgID.END_OF_LIST, 0xFFFF);
            intrParmsList.RemoveAll(m => m.active == 0);
            handle.Free();

            // Only the filled part of dspMsg is copied out, so the caller gets exactly dspMsgIdx
            // bytes.
            byte[] result = new byte[dspMsgIdx];
            Buffer.BlockCopy(dspMsg, 0, result, 0, dspMsgIdx);
            return result;
        }

        /// <summary>
        /// Deactivates every tracked intruder whose Mode S address is valid, sending INTRUDER_ID
        /// and ACTIVE 0 and adding a report row for each. Entries without a valid address are
        /// untouched and stay in the list while active.
        /// </summary>
        public byte[] endParmsList(ArrayList reportAL)
        {
            dspMsgIdx = 0;
            List<MTGPARAM> addressed = intrParmsList.FindAll(m => hasValidAddress(m));

            foreach (MTGPARAM intruder in addressed)
            {
                int intruderId = intruder.intruderId;
                appendShortMessage((byte)DspMsgID.INTRUDER_ID, (ushort)intruderId);
                appendShortMessage((byte)DspMsgID.ACTIVE, 0);
                // MTGPARAM is a struct, so the changed copy must be written back by index for the
                // list entry to become inactive and be removed by the purge.
                int index = intrParmsList.FindIndex(m => m.intruderId == intruderId);
                MTGPARAM inactive = intruder;
                inactive.active = 0;
                intrParmsList[index] = inactive;
                reportAL.Add(intruderReport(inactive));
            }

            appendShortMessage((byte)DspMsgID.END_OF_LIST, 0xFFFF);
            intrParmsList.RemoveAll(m => m.active == 0);

            byte[] result = new byte[dspMsgIdx];
            Buffer.BlockCopy(dspMsg, 0, result, 0, dspMsgIdx);
            return result;
        }

        /// <summary>
        /// Forgets all intruders without sending any DSP message.
        /// </summary>
        public void removeAllIntruders()
        {
            intrParmsList.Clear();
        }
        #endregion

        #region  ------------------------------------------------ REPORT ------------------------------------------------
        /// <summary>
        /// Builds one report row in a fixed column order: time, active, id, equipment, Mode S
        /// address, Mode A code, flight id, vertical status, latitude, longitude, barometric
        /// altitude, east-west and south-north velocity, vertical rate, TCAS operating flag and
        /// heading.
        /// </summary>
        private ArrayList intruderReport(MTGPARAM param)
        {
            ArrayList report = new ArrayList();

            // The parts are joined without padding, with a literal 0 between seconds and the
            // fraction; for example, 12, 5, 9, 3 gives "12:5:903".
            string time = param.hmsf.hour.ToString() + ":" + param.hmsf.min.ToString() + ":"
                + param.hmsf.s.ToString() + "0" + param.hmsf.f.ToString();
            report.Add(time);
            report.Add(param.active);
            report.Add(param.intruderId);

            // ModeC_eq sits in the twos place and ModeS_eq in the ones place, so both set gives 3.
            ushort equipment = (ushort)(param.ModeC_eq * 2 + param.ModeS_eq);
            report.Add(equipment);

            // Text stops at the first NUL, or after all 6 address (or 8 flight id) characters when
            // there is none.
            int addressLength = 0;
            for (; addressLength < 6; addressLength++)
            {
                if (param.hexModeSAddress[addressLength] == 0)
                {
                    break;
                }
            }
            report.Add(new string(param.hexModeSAddress, 0, addressLength));

            // Reads the four characters as octal digits, most significant first, with weights 512,
            // 64, 8 and 1. "1200" gives 512 + 2 * 64 = 640, and any character outside '0'..'7'
            // makes the whole code 0.
            int digit = 0;
            int weight = 512;
            ushort modeACode = 0;
            while (digit < 4)
            {
                if (param.ModeAcode[digit] > '7' || param.ModeAcode[digit] < '0')
                {
                    modeACode = 0;
                    break;
                }
                modeACode += (ushort)((param.ModeAcode[digit] - '0') * weight);
                digit++;
                weight /= 8;
            }
            report.Add(modeACode);

            int flightIdLength = 0;
            for (; flightIdLength < 8; flightIdLength++)
            {
                if (param.flightId[flightIdLength] == 0)
                {
                    break;
                }
            }
            report.Add(new string(param.flightId, 0, flightIdLength));

            report.Add(param.VertSt);
            report.Add((float)param.lat);
            report.Add((float)param.lng);
            report.Add(param.BaroAltitude);
            report.Add(param.wev);
            report.Add(param.snv);
            report.Add(param.VertRate);
            report.Add(param.TCAS_oper);

            // A nonzero True_Magn selects the true heading, otherwise the magnetic one.
            float heading = param.True_Magn != 0 ? param.True_Heading : param.Mag_Heading;
            report.Add(heading);

            return report;
        }
        #endregion

        #region  ------------------------------------------------ INTRUDER LIST ------------------------------------------------
        /// <summary>
        /// Deactivates every tracked intruder whose time is too old, sending INTRUDER_ID, ACTIVE 0
        /// and a report row for each, with no check on the address. Removal is left to the purge in
        /// updateParmsList.
        /// </summary>
        private void killNonActiveInDSP(ArrayList reportAL)
        {
            // secondsDiff gives the entry's time minus ownTime. With LongTimeNoSee 5, own time
            // 10:00:10 and entry time 10:00:04, the difference is -6, which is below -5, so the
            // entry expires.
            List<MTGPARAM> expired = intrParmsList.FindAll(m => ownTime.secondsDiff(m.hmsf) < -LongTimeNoSee);

            foreach (MTGPARAM intruder in expired)
            {
                int intruderId = intruder.intruderId;
                appendShortMessage((byte)DspMsgID.INTRUDER_ID, (ushort)intruderId);
                appendShortMessage((byte)DspMsgID.ACTIVE, 0);
                int index = intrParmsList.FindIndex(m => m.intruderId == intruderId);
                MTGPARAM inactive = intruder;
                inactive.active = 0;
                intrParmsList[index] = inactive;
                reportAL.Add(intruderReport(inactive));
            }
        }

        /// <summary>
        /// True when at least one of the six characters is '0' or above; an all-NUL address runs
        /// the loop to 6 and gives false. This result decides whether an intruder gets DSP messages
        /// at all.
        /// </summary>
        private bool hasValidAddress(MTGPARAM param)
        {
            int index = 0;
            for (; index < 6; index++)
            {
                // Stops at the first qualifying character.
                if (param.hexModeSAddress[index] >= '0')
                {
                    break;
                }
            }
            return index < 6;
        }

        /// <summary>
        /// Merges an incoming intruder record into intrParmsList and appends DSP messages for it,
        /// but only for entries with a valid Mode S address; other entries are tracked without any
        /// messages.
        /// </summary>
        private void updateIntruder(ref MTGPARAM param)
        {
            int intruderId = param.intruderId;
            int index = intrParmsList.FindIndex(m => m.intruderId == intruderId);

            // For an unknown id, an inactive record is dropped and an active one is stored as it
            // arrived; it is sent to the DSP in full only when its address is valid.
            if (index < 0)
            {
                if (param.active != 0)
                {
                    intrParmsList.Add(param);
                    if (hasValidAddress(param))
                    {
                        createNewIntruderPackage(ref param);
                    }
                }
                return;
            }

            // The stored copy is restamped with ownTime so killNonActiveInDSP sees the target as
            // fresh.
            MTGPARAM stored = intrParmsList[index];
            stored.hmsf = ownTime;
            bool validAddress = hasValidAddress(stored);
            if (!validAddress && param.active != 0 && hasValidAddress(param))
            {
                // The target was never sent to the DSP, so it is created in full now.
                stored = param;
                stored.hmsf = ownTime;
                intrParmsList[index] = stored;
                createNewIntruderPackage(ref param);
                return;
            }
            // INTRUDER_ID heads the group, so the ACTIVE or field messages that follow apply to
            // this target.
            if (validAddress)
            {
                appendShortMessage((byte)DspMsgID.INTRUDER_ID, (ushort)intruderId);
            }

            // An entry that is already inactive is left as it was and not written back. Otherwise
            // it is marked inactive here and removed by the caller's purge at the end of the call.
            if (param.active == 0)
            {
                if (stored.active == 0)
                {
                    return;
                }
                stored.active = 0;
                if (validAddress)
                {
                    appendShortMessage((byte)DspMsgID.ACTIVE, 0);
                }
                intrParmsList[index] = stored;
                return;
            }

            // Field changes are diffed and sent only for addressed entries; an unaddressed entry
            // keeps its old fields and gets just the new time.
            if (validAddress)
            {
                createIntruderPackage(ref param, ref stored);
            }
            intrParmsList[index] = stored;
        }

        /// <summary>
        /// Sends a new target to the DSP by diffing it against an all-zero record, so every field
        /// from FLIGHT_ID on goes out, except dummy ranges and fields whose updateField check finds
        /// them equal to zero. For example, zero wev and snv give no velocity message. The blank
        /// record is scratch space and is discarded afterwards.
        /// </summary>
        private void createNewIntruderPackage(ref MTGPARAM param)
        {
            appendShortMessage((byte)DspMsgID.INTRUDER_ID, (ushort)param.intruderId);

            // Marshalling a zeroed byte array gives a record whose arrays exist and hold zeros, so
            // updateField can index into them and write them.
            byte[] blankBytes = new byte[SizeOfMTGPARAM];
            GCHandle handle = GCHandle.Alloc(blankBytes, GCHandleType.Pinned);
            MTGPARAM blank = (MTGPARAM)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(MTGPARAM));
            handle.Free();

            // INTRUDER_TYPE runs first and copies ModeS_eq, ModeC_eq and ADSB_TISB into blank, so
            // ALSO_INTRUDER_TYPE, reached later in the loop, finds them equal and sends nothing.
            // Field 19 is skipped in the loop because it has already run.
            updateField((int)parserIdx.INTRUDER_TYPE, ref param, ref blank);
            for (int field = (int)parserIdx.FLIGHT_ID; field < fieldPos.Length; field++)
            {
                if (field != (int)parserIdx.INTRUDER_TYPE)
                {
                    updateField(field, ref param, ref blank);
                }
            }
        }

        /// <summary>
        /// Packs the four octal digits of value into 3-bit groups at bits 9, 6, 3 and 0, then
        /// passes the result with 13 to myContainer.SetModeACode. For the inputs updateField
        /// supplies (0 to 4095, four octal digits), the packed code equals value: 640 is "1200" and
        /// packs to 512 + 128 = 640.
        /// </summary>
        private ushort GetModeACode(ushort value)
        {
            ushort digit;
            // PadLeft keeps four digits for small values, so 8 becomes "0010".
            string octal = Convert.ToString(value, 8).PadLeft(4, '0');
            ushort code = 0;

            // Each mask clears the 3-bit slot before the digit is ORed in; a character that fails
            // to parse counts as 0.
            code = (ushort)((code & 0xF1FF) | ((ushort.TryParse(octal[0].ToString(), out digit) ? digit : 0) << 9));
            code = (ushort)((code & 0xFE3F) | ((ushort.TryParse(octal[1].ToString(), out digit) ? digit : 0) << 6));
            code = (ushort)((code & 0xFFC7) | ((ushort.TryParse(octal[2].ToString(), out digit) ? digit : 0) << 3));
            code = (ushort)((code & 0xFFF8) | (ushort.TryParse(octal[3].ToString(), out digit) ? digit : 0));

            return (ushort)myContainer.SetModeACode(code, 13);
        }

        /// <summary>
        /// Finds changed fields by comparing the byte images of the incoming and stored records
        /// from the FLIGHT_ID offset on. It calls updateField once for each field that has a
        /// differing byte, and updateField updates stored and appends the messages.
        /// </summary>
        private void createIntruderPackage(ref MTGPARAM param, ref MTGPARAM stored)
        {
            byte[] newBytes = new byte[SizeOfMTGPARAM];
            byte[] storedBytes = new byte[SizeOfMTGPARAM];
            GCHandle newHandle = GCHandle.Alloc(newBytes, GCHandleType.Pinned);
            GCHandle storedHandle = GCHandle.Alloc(storedBytes, GCHandleType.Pinned);
            // Both records are serialized so that their bytes line up with fieldPos.
            Marshal.StructureToPtr(param, newHandle.AddrOfPinnedObject(), false);
            Marshal.StructureToPtr(stored, storedHandle.AddrOfPinnedObject(), false);

            int field = (int)parserIdx.FLIGHT_ID;
            // position walks byte by byte, while field tracks which fieldPos range it lies in and
            // advances whenever position reaches the next field's start.
            for (int position = fieldPos[field]; position < SizeOfMTGPARAM; position++)
            {
                if (position >= fieldPos[field + 1])
                {
                    field++;
                    if (field + 1 >= fieldPos.Length)
                    {
                        break;
                    }
                }

                // Fields that are not forwarded to the DSP are skipped.
                switch ((parserIdx)field)
                {
                    // A dummy range jumps straight to the next field's start: dummy1 at 37 jumps
                    // to VERTICAL_STS at 53, and dummy5 at 139 jumps to MODE_S_ADDRESS at 182.
                    case parserIdx.dummy1:
                    case parserIdx.dummy2:
                    case parserIdx.dummy3:
                    case parserIdx.dummy4:
                    case parserIdx.dummy5:
                    case parserIdx.EOF:
                        field++;
                        position = fieldPos[field];
                        break;
                }

                // On the first differing byte the field is handled and position jumps to the end
                // of its range, so each field triggers at most one updateField call. A differing
                // byte only selects the field: updateField may still send nothing when its own
                // check finds the values equal, as with the spare bytes inside GPS_VFOM's range
                // 213..276.
                if (newBytes[position] != storedBytes[position])
                {
                    updateField(field, ref param, ref stored);
                    field++;
                    position = fieldPos[field] - 1;
                }
            }

            newHandle.Free();
            storedHandle.Free();
        }
        #endregion

        #region  ------------------------------------------------ DSP MESSAGES ------------------------------------------------
        /// <summary>
        /// Converts one uppercase hexadecimal character: 'A'..'F' give 10..15 and '0'..'9' give
        /// 0..9.
        /// </summary>
        private static int HexValue(char digit)
        {
            return digit >= 'A' ? digit - 55 : digit - 48;
        }

        /// <summary>
        /// Copies one field group from param into stored and appends its DSP message. Several cases
        /// first compare with stored and return without a message when nothing changed, and dummy
        /// indices and EOF fall to default and produce nothing.
        /// </summary>
        private void updateField(int fieldIdx, ref MTGPARAM param, ref MTGPARAM stored)
        {
            switch ((parserIdx)fieldIdx)
            {
                case parserIdx.FLIGHT_ID:
                    {
                        // Byte 1 holds the message id, byte 3 the wake vortex category and bytes
                        // 4..11 the flight id, with each NUL shown as a space; bytes 0 and 2 stay
                        // 0.
                        byte[] message = new byte[12];
                        message[1] = (byte)DspMsgID.FLIGHT_ID;
                        stored.wakeVortexCategory = param.wakeVortexCategory;
                        message[3] = (byte)stored.wakeVortexCategory;
                        for (int i = 4; i < 12; i++)
                        {
                            stored.flightId[i - 4] = param.flightId[i - 4];
                            // flightId is an array, so when stored was copied from a list entry it
                            // shares the array with that entry, and these writes reach the entry
                            // directly.
                            message[i] = (byte)(stored.flightId[i - 4] == 0 ? ' ' : stored.flightId[i - 4]);
                        }
                        append2DspCmd(message);
                        return;
                    }
                case parserIdx.VERTICAL_STS:
                    stored.VertSt = param.VertSt;
                    appendShortMessage((byte)DspMsgID.VERTICAL_STS, (ushort)(stored.VertSt == 0 ? 0 : 1));
                    return;
                case parserIdx.COORDINATES:
                    {
                        // Coordinates are always sent when this case is reached, with both values
                        // narrowed to float by appendLongMessage.
                        double[] values = new double[] { param.lat, param.lng };
                        stored.lat = param.lat;
                        stored.lng = param.lng;
                        appendLongMessage((byte)DspMsgID.COORDINATES, 0, values);
                        return;
                    }
                case parserIdx.VELOCITY_EW_SN:
                    {
                        // Sent only when either velocity component changed.
                        if (stored.wev == param.wev && stored.snv == param.snv)
                        {
                            return;
                        }
                        double[] values = new double[] { param.wev, param.snv };
                        stored.wev = param.wev;
                        stored.snv = param.snv;
                        appendLongMessage((byte)DspMsgID.VELOCITY_EW_SN, 0, values);
                        return;
                    }
                case parserIdx.TRUE_MAGNETIC:
                    stored.True_Magn = param.True_Magn;
                    appendShortMessage((byte)DspMsgID.TRUE_MAGNETIC, (ushort)(stored.True_Magn == 0 ? 0 : 1));
                    return;
                case parserIdx.SPEED_HEADING:
                    {
                        // Nothing is sent or stored while the incoming VertSt is nonzero, so the
                        // stored speed and heading keep their old values until a record with
                        // VertSt 0 arrives.
                        if ((stored.grdSpeed == param.grdSpeed && stored.Mag_Heading == param.Mag_Heading) || param.VertSt != 0)
                        {
                            return;
                        }
                        stored.grdSpeed = param.grdSpeed;
                        stored.Mag_Heading = param.Mag_Heading;
                        double[] values = new double[] { param.grdSpeed, param.Mag_Heading };
                        appendLongMessage((byte)DspMsgID.SPEED_HEADING, 0, values);
                        return;
                    }
                case parserIdx.TRUE_IND:
                    // Updates the stored airspeeds and TrueTrack without sending any DSP message.
                    if (stored.TAS == param.TAS && stored.IAS == param.IAS)
                    {
                        return;
                    }
                    stored.TAS = param.TAS;
                    stored.IAS = param.IAS;
                    stored.TrueTrack = param.TrueTrack;
                    return;
                case parserIdx.VERTICAL_RATE:
                    {
                        double[] values = new double[] { param.VertRate };
                        stored.VertRate = param.VertRate;
                        appendLongMessage((byte)DspMsgID.VERTICAL_RATE, 0, values);
                        return;
                    }
                case parserIdx.BARO_ALTITUDE:
                    {
                        double[] values = new double[] { param.BaroAltitude };
                        stored.BaroAltitude = param.BaroAltitude;
                        appendLongMessage((byte)DspMsgID.BARO_ALTITUDE, 0, values);
                        return;
                    }
                case parserIdx.MODE_S_ADDRESS:
                    {
                        // Bytes 2 and 3 carry address characters 2..3 and 4..5, and byte 5 carries
                        // characters 0..1. "A1B2C3" gives 0xB2, 0xC3 and 0xA1, with bytes 0 and 4
                        // left at 0.
                        byte[] message = new byte[6];
                        message[1] = (byte)DspMsgID.MODE_S_ADDRESS;
                        for (int i = 0; i < 6; i++)
                        {
                            stored.hexModeSAddress[i] = param.hexModeSAddress[i];
                        }
                        message[2] = (byte)(16 * HexValue(stored.hexModeSAddress[2]) + HexValue(stored.hexModeSAddress[3]));
                        message[3] = (byte)(16 * HexValue(stored.hexModeSAddress[4]) + HexValue(stored.hexModeSAddress[5]));
                        message[5] = (byte)(16 * HexValue(stored.hexModeSAddress[0]) + HexValue(stored.hexModeSAddress[1]));
                        append2DspCmd(message);
                        return;
                    }
                case parserIdx.MODE_A_CODE:
                    {
                        // Uses the same octal parse as intruderReport, but also copies each digit
                        // into stored as it goes. After a non-octal character the code is 0 and
                        // the remaining digits are not copied.
                        int digit = 0;
                        int weight = 512;
                        ushort modeACode = 0;
                        while (digit < 4)
                        {
                            stored.ModeAcode[digit] = param.ModeAcode[digit];
                            if (stored.ModeAcode[digit] > '7' || stored.ModeAcode[digit] < '0')
                            {
                                modeACode = 0;
                                break;
                            }
                            modeACode += (ushort)((stored.ModeAcode[digit] - '0') * weight);
                            digit++;
                            weight /= 8;
                        }
                        modeACode = GetModeACode(modeACode);
                        appendShortMessage((byte)DspMsgID.MODE_A_CODE, modeACode);
                        return;
                    }
                // ALSO_INTRUDER_TYPE covers bytes 188..189 (ModeA_eq, ModeC_eq) and INTRUDER_TYPE
                // covers bytes 194..195 (ModeS_eq, ADSB_TISB), so a change in either range resends
                // the intruder type.
                case parserIdx.ALSO_INTRUDER_TYPE:
                    {
                        if (stored.ModeS_eq == param.ModeS_eq && stored.ModeC_eq == param.ModeC_eq && stored.ADSB_TISB == param.ADSB_TISB)
                        {
                            return;
                        }
                        ushort intruderType;
                        // In VCOM mode only the low bit of each flag counts, and a result of 0 is
                        // sent as 3. ModeC_eq 0, ModeS_eq 0 and ADSB_TISB 'A' give 3 | 0x10 =
                        // 0x13.
                        if (simulationMode == SimulationModes.VCOM)
                        {
                            intruderType = (ushort)((param.ModeC_eq & 1) * 2 + (param.ModeS_eq & 1));
                            if (intruderType == 0)
                            {
                                intruderType = 3;
                            }
                        }
                        else
                        {
                            intruderType = (ushort)(param.ModeC_eq * 2 + param.ModeS_eq);
                        }
                        stored.ModeS_eq = param.ModeS_eq;
                        stored.ModeC_eq = param.ModeC_eq;
                        stored.ADSB_TISB = param.ADSB_TISB;
                        // ADS-B source 'A' sets bit 4 and 'B' sets bit 5; any other value adds
                        // nothing.
                        switch (stored.ADSB_TISB)
                        {
                            case 'A':
                                intruderType |= 0x10;
                                break;
                            case 'B':
                                intruderType |= 0x20;
                                break;
                        }
                        appendShortMessage((byte)DspMsgID.INTRUDER_TYPE, intruderType);
                        return;
                    }
                case parserIdx.INTRUDER_TYPE:
                    {
                        if (stored.ModeS_eq == param.ModeS_eq && stored.ModeC_eq == param.ModeC_eq && stored.ADSB_TISB == param.ADSB_TISB)
                        {
                            return;
                        }
                        ushort intruderType = (ushort)(param.ModeC_eq * 2 + param.ModeS_eq);
                        stored.ModeS_eq = param.ModeS_eq;
                        stored.ModeC_eq = param.ModeC_eq;
                        stored.ADSB_TISB = param.ADSB_TISB;
                        switch (stored.ADSB_TISB)
                        {
                            case 'A':
                                intruderType |= 0x10;
                                break;
                            case 'B':
                                intruderType |= 0x20;
                                break;
                        }
                        appendShortMessage((byte)DspMsgID.INTRUDER_TYPE, intruderType);
                        return;
                    }
                case parserIdx.TCAS_EQUIPPED:
                    {
                        stored.TCAS_eq = param.TCAS_eq;
                        stored.TCAS_oper = param.TCAS_oper;
                        // Bit 0 is TCAS equipped and bit 1 TCAS operating, so both set gives 3.
                        byte tcas = (byte)((stored.TCAS_eq == 0 ? 0 : 1) | (stored.TCAS_oper != 0 ? 2 : 0));
                        appendShortMessage((byte)DspMsgID.TCAS_EQUIPPED, tcas);
                        return;
                    }
                case parserIdx.TCAS_SL:
                    stored.TCAS_SL = param.TCAS_SL;
                    appendShortMessage((byte)DspMsgID.TCAS_SL, stored.TCAS_SL);
                    return;
                case parserIdx.CDTI_TRF_DISP:
                    stored.CDTI_eq = param.CDTI_eq;
                    appendShortMessage((byte)DspMsgID.CDTI_TRF_DISP, (ushort)(stored.CDTI_eq == 0 ? 0 : 1));
                    return;
                // GPS_HIL and GPS_VIL each send the HIL and VIL pair as one GPS_IL message. If
                // both changed, the first case stores both values, so the second finds no change
                // and the pair is not sent twice; the FOM pair works the same way.
                case parserIdx.GPS_HIL:
                    {
                        if (stored.GPS_HIL == param.GPS_HIL)
                        {
                            return;
                        }
                        double[] values = new double[] { param.GPS_HIL, param.GPS_VIL };
                        stored.GPS_HIL = param.GPS_HIL;
                        stored.GPS_VIL = param.GPS_VIL;
                        appendLongMessage((byte)DspMsgID.GPS_IL, 0, values);
                        return;
                    }
                case parserIdx.GPS_VIL:
                    {
                        if (stored.GPS_VIL == param.GPS_VIL)
                        {
                            return;
                        }
                        double[] values = new double[] { param.GPS_HIL, param.GPS_VIL };
                        stored.GPS_HIL = param.GPS_HIL;
                        stored.GPS_VIL = param.GPS_VIL;
                        appendLongMessage((byte)DspMsgID.GPS_IL, 0, values);
                        return;
                    }
                case parserIdx.GPS_HFOM:
                    {
                        if (stored.GPS_HFOM == param.GPS_HFOM)
                        {
                            return;
                        }
                        double[] values = new double[] { param.GPS_HFOM, param.GPS_VFOM };
                        stored.GPS_HFOM = param.GPS_HFOM;
                        stored.GPS_VFOM = param.GPS_VFOM;
                        appendLongMessage((byte)DspMsgID.GPS_FOM, 0, values);
                        return;
                    }
                case parserIdx.GPS_VFOM:
                    {
                        if (stored.GPS_VFOM == param.GPS_VFOM)
                        {
                            return;
                        }
                        double[] values = new double[] { param.GPS_HFOM, param.GPS_VFOM };
                        stored.GPS_HFOM = param.GPS_HFOM;
                        stored.GPS_VFOM = param.GPS_VFOM;
                        appendLongMessage((byte)DspMsgID.GPS_FOM, 0, values);
                        return;
                    }
                default:
                    return;
            }
        }

        /// <summary>
        /// Byte 1 holds the id and bytes 2..3 hold iVal, high byte first, followed by four bytes
        /// per value. Only dVal[0] and dVal[1] are written, and every caller passes one or two
        /// values.
        /// </summary>
        private void appendLongMessage(byte msgId, ushort iVal, double[] dVal)
        {
            byte[] message = new byte[4 * dVal.Length + 4];
            message[1] = msgId;
            message[2] = (byte)(iVal >> 8);
            message[3] = (byte)(iVal & 0xFF);

            // The float's bytes are placed in the order 1, 0, 3, 2, which on a little-endian host
            // puts each 16-bit half high byte first while keeping the low half first. 1.0f, bytes
            // 00 00 80 3F, becomes 00 00 3F 80.
            byte[] floatBytes = BitConverter.GetBytes((float)dVal[0]);
            message[4] = floatBytes[1];
            message[5] = floatBytes[0];
            message[6] = floatBytes[3];
            message[7] = floatBytes[2];

            if (dVal.Length > 1)
            {
                floatBytes = BitConverter.GetBytes((float)dVal[1]);
                message[8] = floatBytes[1];
                message[9] = floatBytes[0];
                message[10] = floatBytes[3];
                message[11] = floatBytes[2];
            }
            append2DspCmd(message);
        }

        /// <summary>
        /// Writes a four-byte message: 0, msgId, then iVal high byte first. END_OF_LIST with 0xFFFF
        /// gives 00 FF FF FF.
        /// </summary>
        private void appendShortMessage(byte msgId, ushort iVal)
        {
            byte[] message = new byte[4];
            message[1] = msgId;
            message[2] = (byte)(iVal >> 8);
            message[3] = (byte)(iVal & 0xFF);
            append2DspCmd(message);
        }

        /// <summary>
        /// Grows dspMsg to at least double its size when a message would not fit. With 10000 bytes
        /// and dspMsgIdx at 9998, a 4-byte message resizes it to 20000.
        /// </summary>
        private void append2DspCmd(byte[] fieldArray)
        {
            int required = dspMsgIdx + fieldArray.Length;
            if (required > dspMsg.Length)
            {
                Array.Resize(ref dspMsg, Math.Max(dspMsg.Length * 2, required));
            }
            for (int i = 0; i < fieldArray.Length; i++)
            {
                dspMsg[dspMsgIdx + i] = fieldArray[i];
            }
            dspMsgIdx += fieldArray.Length;
        }
        #endregion

        #region  ------------------------------------------------ TYPES ------------------------------------------------
        /// <summary>
        /// Four uints, 16 bytes packed, occupying bytes 12..27 of MTGPARAM.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Stime
        {
            public uint hour;
            public uint min;
            public uint s;
            public uint f;

            public int secondsDiff(Stime t1)
            {
                // Returns t1 minus this time in whole seconds, ignoring f. Each uint difference
                // wraps, and the int cast turns it back into a negative value, so hours 9 minus 10
                // gives -3600.
                return (int)(t1.hour - hour) * 3600 + (int)(t1.min - min) * 60 + (int)(t1.s - s);
            }
        }

        /// <summary>
        /// Value written into byte 1 of each DSP message.
        /// </summary>
        private enum DspMsgID : int
        {
            INTRUDER_ID = 0,
            ACTIVE = 1,
            FLIGHT_ID = 2,
            VERTICAL_STS = 3,
            COORDINATES = 4,
            VELOCITY_EW_SN = 5,
            GROUND_SPEED = 6,
            TRUE_MAGNETIC = 7,
            SPEED_HEADING = 8,
            TRUE_AIRSPEED = 9,
            IND_AIRSPEED = 10,
            TRUE_IND = 11,
            VERTICAL_RATE = 12,
            BARO_ALTITUDE = 13,
            MODE_S_ADDRESS = 14,
            INTRUDER_TYPE = 15,
            MODE_A_CODE = 16,
            TCAS_EQUIPPED = 17,
            TCAS_SL = 18,
            MAX_AIRSPEED = 19,
            CDTI_TRF_DISP = 20,
            GPS_IL = 21,
            GPS_FOM = 22,
            END_OF_LIST = 255,
        }

        /// <summary>
        /// Packed 15-byte header; targetCounter is the number of MTGPARAM records that follow it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MTGCOUNTER
        {
            private int headerID;
            private int size;
            public int cycleCounter;
            public ushort targetCounter;
            public byte type;
        }

        /// <summary>
        /// Packed 277-byte record. Its chars and char arrays marshal as one byte each under the
        /// default ANSI character set, and the offsets in fieldPos rely on this.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct MTGPARAM
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            private byte[] sync;
            public int intruderId;
            public Stime hmsf;
            public byte active;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public char[] flightId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            private char[] regNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            private char[] airlineLogo;
            public byte VertSt;
            public double lat;
            public double lng;
            public float grdSpeed;
            public float wev;
            public float snv;
            public byte True_Magn;
            public float Mag_Heading;
            public float True_Heading;
            public float Mag_Track;
            public float TrueTrack;
            public float TrackRate;
            public float VertRate;
            public float TAS;
            public float IAS;
            private float Mach;
            private float RollAng;
            private float PitchAng;
            private float AbsAltitude;
            private float RadioAltitude;
            public float BaroAltitude;
            private float BaroAltRate;
            private float BaroPresureSetting;
            private float RelRange;
            private float RelRangeRate;
            private float RelBearing;
            private float RelAltRate;
            public char wakeVortexCategory;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            private char[] ModelDesignator;
            public float maxAirspeed;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            private byte[] lights;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public char[] hexModeSAddress;
            public byte ModeA_eq;
            public byte ModeC_eq;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public char[] ModeAcode;
            public byte ModeS_eq;
            public char ADSB_TISB;
            public byte TCAS_eq;
            public byte TCAS_oper;
            public byte TCAS_SL;
            public byte TCAS_RA_active;
            public byte CDTI_eq;
            public float GPS_HIL;
            public float GPS_HFOM;
            public float GPS_VIL;
            public float GPS_VFOM;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
            private byte[] spare;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            private byte[] TACAN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            private byte[] eq_parm;
        }

        public enum OwnPosSources : int
        {
            Manual = 0,
            RS429 = 1,
            External = 2,
            UUT = 3,
            VCOM = 4,
        }

        public enum SimulationModes : int
        {
            VCOM = 0,
            DO317 = 1,
            // The kernel's modes of the traffic source
            None,
            Simulation,
            Live,
            ABTGTransparentMode,
        }

        /// <summary>
        /// Indices into fieldPos, in record order; the dummy entries name byte ranges that
        /// createIntruderPackage skips and updateField ignores.
        /// </summary>
        private enum parserIdx : int
        {
            INTRUDER_ID = 0,
            ACTIVE = 1,
            FLIGHT_ID = 2,
            dummy1 = 3,
            VERTICAL_STS = 4,
            COORDINATES = 5,
            dummy2 = 6,
            VELOCITY_EW_SN = 7,
            TRUE_MAGNETIC = 8,
            SPEED_HEADING = 9,
            dummy3 = 10,
            VERTICAL_RATE = 11,
            TRUE_IND = 12,
            dummy4 = 13,
            BARO_ALTITUDE = 14,
            dummy5 = 15,
            MODE_S_ADDRESS = 16,
            ALSO_INTRUDER_TYPE = 17,
            MODE_A_CODE = 18,
            INTRUDER_TYPE = 19,
            TCAS_EQUIPPED = 20,
            TCAS_SL = 21,
            CDTI_TRF_DISP = 22,
            GPS_HIL = 23,
            GPS_HFOM = 24,
            GPS_VIL = 25,
            GPS_VFOM = 26,
            EOF = 27,
        }
        #endregion
    }
}
