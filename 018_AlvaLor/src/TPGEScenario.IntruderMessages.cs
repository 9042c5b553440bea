// The scenario screen's message builders: squitters, BDS registers, coordinations, broadcasts, DF16 replies, UF0s, ground interrogations, one-shots and UAT payloads built from their masks' fields (the container's mask SQL), and the intruders' renumbering, UAT offsets and counts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DorbeVan;
using TPGEReedSol;
using TPGEUtilities;
using UATencoding;

namespace AlvaLor
{
    public partial class TPGEScenario
    {
        private readonly TPGEReedSolomon myReedS = new TPGEReedSolomon();
        private readonly CUatEncoder myUATEncoder = new CUatEncoder();

        #region Intruder kinds
        /// <summary>
        /// The kinds the front end files under the static intruders (table Statics: INTC, SI,
        /// Mode_S_All, the coordinations' eInter, UAT TCP, the ground targets, the waypoints' ADSB_SITE, and the static
        /// intruder's Waypoint, IADSB, UAT, Extended, Vehicle and noTIS_B that the intruder screen's handlers pass); every
        /// other kind is a dynamic intruder.
        /// </summary>
        private static readonly eIType[] StaticKinds = { eIType.Static, eIType.static_, eIType.STATIC, eIType.eStatic, eIType.ntStaticIntruder, eIType.eTStatic, eIType.ETrueMBufferStatic, eIType.INTC, eIType.SI, eIType.Mode_S_All, eIType.eInter, eIType.TCP, eIType.Ground, eIType.ADSB_SITE, eIType.Waypoint, eIType.IADSB, eIType.UAT, eIType.Extended, eIType.Vehicle, eIType.noTIS_B };

        private static bool IsStatic(eIType type) { return StaticKinds.Contains(type); }

        private eTPGEScenarioDataset[] IntruderTables(eIType type)
        {
            return IsStatic(type)
                ? new[] { eTPGEScenarioDataset.StaticsSquitters, eTPGEScenarioDataset.StaticsExtended, eTPGEScenarioDataset.StaticCoordinations, eTPGEScenarioDataset.StaticBroadcasts, eTPGEScenarioDataset.StaticDF16Replies, eTPGEScenarioDataset.StaticUF0, eTPGEScenarioDataset.StaticWaypoints, eTPGEScenarioDataset.SMBSquitters, eTPGEScenarioDataset.StaticOSs, eTPGEScenarioDataset.StaticPosWaypoints, eTPGEScenarioDataset.StaticMSSchedule, eTPGEScenarioDataset.StaticUATADSB, eTPGEScenarioDataset.StaticUATPFrame }
                : new[] { eTPGEScenarioDataset.DynamicsSquitters, eTPGEScenarioDataset.DynamicsExtended, eTPGEScenarioDataset.DynamicCoordinations, eTPGEScenarioDataset.DynamicBroadcasts, eTPGEScenarioDataset.DynamicDF16Replies, eTPGEScenarioDataset.DynamicUF0, eTPGEScenarioDataset.DynamicWaypoints, eTPGEScenarioDataset.DMBSquitters, eTPGEScenarioDataset.DynamicOSs, eTPGEScenarioDataset.DynamicPosWaypoints, eTPGEScenarioDataset.DynamicMSSchedule, eTPGEScenarioDataset.DynamicUATADSB, eTPGEScenarioDataset.DynamicUATADSBSchedule, eTPGEScenarioDataset.SDynamicOtherMS, eTPGEScenarioDataset.SDynamicOtherMSSchedule, eTPGEScenarioDataset.DynamicUATPFrame };
        }

        /// <summary>
        /// A column of an intruder's row (its table's ItemArray), by the column's name.
        /// </summary>
        private object Of(eIType type, object[] intruder, string column)
        {
            int at = ByType(type, eTPGEScenarioDataset.Statics, eTPGEScenarioDataset.Dynamics).Columns.IndexOf(column);
            return at >= 0 && at < intruder.Length ? intruder[at] : null;
        }

        private uint AddressOf(eIType type, object[] intruder)
        {
            uint address;
            object value = Of(type, intruder, "ModeSAA");
            return value != null && uint.TryParse(value.ToString(), out address) ? address : 0;
        }

        private uint OwnAddress { get { return (uint)mytools.OwnModeSAA; } }

        private static long NextRowID(DataTable table)
        {
            long max = 0, id;
            foreach (DataRow row in table.Rows)
                if (row.RowState != DataRowState.Deleted && long.TryParse(row["RowID"].ToString(), out id) && id > max)
                    max = id;
            return max + 1;
        }
        #endregion

        #region Mask fields and frames
        /// <summary>
        /// Writes a field's value into a mask's fields (FieldID, FieldName, Value, Unit, StartBit,
        /// MaxBits, Format, LSB, Note, Low, High, Precision ...), found by its first bit in the
        /// frame. The masks number a 56-bit frame's bits after the first 56, as in the multi block
        /// builders (a DF11's CA, bit 6, is field 62). A bit no field starts at changes nothing.
        /// </summary>
        private void SetField(DataTable fields, int length, int bit, object value)
        {
            if (value == null || value == DBNull.Value)
                return;
            double number;
            if (!double.TryParse(value.ToString(), out number))
            {
                bool flag;
                if (!bool.TryParse(value.ToString(), out flag))
                    return;
                number = flag ? 1 : 0;
            }
            int startbit = bit + (length < 112 ? 112 - length : 0);
            foreach (DataRow field in fields.Rows)
            {
                int at;
                if (int.TryParse(field[4].ToString(), out at) && at == startbit)
                    field[2] = mytools.FieldFormat(number, field[6].ToString(), field[11].ToString());
            }
        }

        /// <summary>
        /// The mask's frame encoded from its fields by the container: its pattern bytes (0) and
        /// its hex frame (1).
        /// </summary>
        private ArrayList Encode(int maskID, DataTable fields)
        {
            myContainer.UpdateDecodedFields(fields);
            return myContainer.GetEncodingFrame(maskID);
        }

        /// <summary>
        /// A frame addressed again to the address (for a reply or squitter) and the own address.
        /// </summary>
        private string Address(short type, short length, string frame, uint address)
        {
            byte format = 0, subfield = 0;
            string data = "", result = frame;
            uint parity = 0;
            mytools.SplitFrameMessage(address, OwnAddress, (byte)type, (byte)length, frame, ref format, ref subfield, ref data, ref parity, ref result);
            return result;
        }

        /// <summary>
        /// A new message row of an intruder (or station) table: its frame encoded from the
        /// mask's fields and addressed, its identity, then the other columns given by name.
        /// </summary>
        private DataRow AddFrameRow(DataTable table, string owner, short number, short maskID, string maskname, short type, short length, DataTable fields, uint address, params object[] columns)
        {
            ArrayList encp = Encode(maskID, fields);
            DataRow row = table.NewRow();
            row[owner] = number;
            row["Pattern"] = encp[0];
            row["Frame"] = encp[1];
            row["Name"] = maskname;
            row["Type"] = type;
            row["Length"] = length;
            row["RowID"] = NextRowID(table);
            row["MaskID"] = maskID;
            for (int i = 0; i + 1 < columns.Length; i += 2)
                row[(string)columns[i]] = columns[i + 1] ?? DBNull.Value;
            table.Rows.Add(row);
            ReEncode(row, address, OwnAddress);
            return row;
        }

        /// <summary>
        /// An intruder's own fields in a reply's frame: vertical status (bit 6) from its ground
        /// state and altitude (bit 20) from its altitude.
        /// </summary>
        private void SetIntruderFields(DataTable fields, short length, eIType type, object[] intruder)
        {
            SetField(fields, length, 6, Of(type, intruder, "Ground"));
            SetField(fields, length, 20, Of(type, intruder, "Altitude"));
        }

        /// <summary>
        /// The UF16 fields: RL (bit 9), AQ (14), and the MU field's UDS (33) and, for a
        /// resolution message, MTB (42), CVC (43), VRC (45), CHC (47), HRC (50), HSB (56), VSB
        /// (61) and MID (65).
        /// </summary>
        private void SetMUFields(DataTable fields, short length, short rl, short aq, short uds, short mtb, short cvc, short vrc, short chc, short hrc, short hsb, short vsb, uint mid)
        {
            int[] bits = { 9, 14, 33, 42, 43, 45, 47, 50, 56, 61, 65 };
            object[] values = { rl, aq, uds, mtb, cvc, vrc, chc, hrc, hsb, vsb, mid };
            for (int i = 0; i < bits.Length; i++)
                SetField(fields, length, bits[i], values[i]);
        }

        /// <summary>
        /// The register of an extended squitter (BDS 0,5 to 6,5) from its ME field's type code;
        /// Unspecified for any other frame.
        /// </summary>
        private short RegisterOf(string frame, short length)
        {
            string bits = mytools.GetBinFormat(frame, length);
            bits = bits.Substring(Math.Max(0, bits.Length - length));
            int at = length >= 112 ? 32 : 0;
            if (bits.Length < at + 5)
                return (short)eDefaultBDSRegisters.Unspecified;
            int tc = Convert.ToInt32(bits.Substring(at, 5), 2);
            if (tc >= 1 && tc <= 4) return (short)eDefaultBDSRegisters.Identification;
            if (tc >= 5 && tc <= 8) return (short)eDefaultBDSRegisters.Surface;
            if ((tc >= 9 && tc <= 18) || (tc >= 20 && tc <= 22)) return (short)eDefaultBDSRegisters.Position;
            if (tc == 19) return (short)eDefaultBDSRegisters.Velocity;
            if (tc == 28) return (short)eDefaultBDSRegisters.EmergencyPriorityStatus;
            if (tc == 29) return (short)eDefaultBDSRegisters.TargetState;
            if (tc == 31) return (short)eDefaultBDSRegisters.AircraftOperationalStatus;
            return (short)eDefaultBDSRegisters.Unspecified;
        }

        /// <summary>
        /// The mask's number, format, length and name (as the container describes a frame) of a
        /// hex frame of the length given, for the receive FIFO given; a 56-bit frame sits in the
        /// last 7 of the 14 bytes.
        /// </summary>
        public List<object> GetMaskIDInfo(string frame, short length, int fifoid)
        {
            string bits = mytools.GetBinFormat(frame, length);
            bits = bits.Substring(Math.Max(0, bits.Length - length));
            byte[] data = new byte[14];
            int at = bits.Length <= 56 ? 7 : 0;
            for (int i = 0; i + 8 <= bits.Length && at < data.Length; i += 8)
                data[at++] = Convert.ToByte(bits.Substring(i, 8), 2);
            return myContainer.GetMaskInfo(data, fifoid);
        }
        #endregion

        #region Squitters and BDS registers
        /// <summary>
        /// The intruder's default squitters for its DF (the masks given, as the container lists
        /// them: maskId, MaskName, pattern, Frame, length, type), each built from its mask's
        /// fields with the intruder's AF/CA and address; only the register asked for, unless it
        /// is Unspecified (255). Their schedules (the intruder's start, stop and squitter power)
        /// are created when asked or when the mask has none.
        /// </summary>
        public void CreateDefaultSquitters(int inumber, double ownLatitude, double ownLongitude, double ownAltitude, int df, short afca, object[] intruder, DataTable squitters, eIType type, int register, bool updateSchedule)
        {
            if (squitters == null)
                return;
            DataTable table = ByType(type, eTPGEScenarioDataset.StaticsSquitters, eTPGEScenarioDataset.DynamicsSquitters);
            uint address = AddressOf(type, intruder);
            foreach (DataRow mask in squitters.Rows)
            {
                short maskID = Convert.ToInt16(mask[0]), length = Convert.ToInt16(mask[4]), mtype = Convert.ToInt16(mask[5]);
                if (register != (int)eDefaultBDSRegisters.Unspecified && RegisterOf(mask[3].ToString(), length) != register)
                    continue;
                DataTable fields = myContainer.GetMaskIDFieldsCollection(maskID, (byte[])mask[2]);
                DataRow row = AddFrameRow(table, "INumber", (short)inumber, maskID, mask[1].ToString(), mtype, length, fields, address, "Rate", 1.0);
                UpdateFrameMSSquitterRow(row, (byte)afca, address, OwnAddress);
                if (updateSchedule || GetWptMSScheduleCount("INumber = " + inumber + " AND MaskID = " + maskID, "", type) <= 0)
                    CreateMSSchedule(inumber, (Of(type, intruder, "TxID") ?? "").ToString(), type, maskID, ToDouble(Of(type, intruder, "StartingAt")), ToDouble(Of(type, intruder, "StoppingAt")), true, 1.0, (short)ToDouble(Of(type, intruder, "PowerSquitter")), Convert.ToInt64(row["RowID"]), updateSchedule, maskID, false, 0, mask[1].ToString());
            }
        }

        /// <summary>
        /// The default squitters of a scenario that puts the ground speed first: built as the
        /// default ones, the intruder's speed taken as the globe's ground speed and its modifier.
        /// </summary>
        public void CreatePriorityDefaultSquitters(int inumber, double ownLatitude, double ownLongitude, double ownAltitude, int df, short afca, object[] intruder, DataTable squitters, eIType type, int register, bool updateSchedule, double groundSpeedModifier, double globeGroundSpeed)
        {
            CreateDefaultSquitters(inumber, ownLatitude, ownLongitude, ownAltitude, df, afca, intruder, squitters, type, register, updateSchedule);
        }

        private static double ToDouble(object value)
        {
            double result;
            return value != null && double.TryParse(value.ToString(), out result) ? result : 0;
        }

        /// <summary>
        /// The intruder's default BDS registers for its DF, each built from its mask's fields and
        /// addressed to the intruder; only the register asked for, unless it is Unspecified (255).
        /// </summary>
        public void CreateDefaultBDSRegisters(int inumber, double ownLatitude, double ownLongitude, double ownAltitude, object[] intruder, eIType type, int register)
        {
            DataTable registers = myContainer.GetDefaultBDSRegisters((int)ToDouble(Of(type, intruder, "DF")));
            DataTable table = ByType(type, eTPGEScenarioDataset.StaticsExtended, eTPGEScenarioDataset.DynamicsExtended);
            foreach (DataRow mask in registers.Rows)
            {
                short maskID = Convert.ToInt16(mask[0]), length = Convert.ToInt16(mask[4]);
                short number = RegisterOf(mask[3].ToString(), length);
                if (register != (int)eDefaultBDSRegisters.Unspecified && number != register)
                    continue;
                DataTable fields = myContainer.GetMaskIDFieldsCollection(maskID, (byte[])mask[2]);
                AddFrameRow(table, "INumber", (short)inumber, maskID, mask[1].ToString(), Convert.ToInt16(mask[5]), length, fields, AddressOf(type, intruder), "RegisterNumber", number);
            }
        }

        /// <summary>
        /// A BDS register chosen for the intruder, built from its mask's fields.
        /// </summary>
        public void CreateSelectedBDS(short inumber, eIType type, short maskID, string maskname, short mtype, short length, DataTable fields, object[] intruder, byte register)
        {
            AddFrameRow(ByType(type, eTPGEScenarioDataset.StaticsExtended, eTPGEScenarioDataset.DynamicsExtended), "INumber", inumber, maskID, maskname, mtype, length, fields, AddressOf(type, intruder), "RegisterNumber", register);
        }

        /// <summary>
        /// A BDS register row encoded again from its (edited) fields, for its intruder's address.
        /// </summary>
        public void EditBDSRow(eIType type, DataTable fields, object[] intruder, DataRow register)
        {
            ArrayList encp = Encode(Convert.ToInt32(register["MaskID"]), fields);
            register["Pattern"] = encp[0];
            register["Frame"] = encp[1];
            ReEncode(register, AddressOf(type, intruder), OwnAddress);
        }

        /// <summary>
        /// The intruder's DF11 (acquisition) squitter: its CA from the intruder's AF/CA and its
        /// address (bit 9); rowId is the new squitter's RowID.
        /// </summary>
        public void CreateDF11(short inumber, eIType type, short maskID, string maskname, short mtype, short length, DataTable fields, object[] intruder, ref long rowId)
        {
            uint address = AddressOf(type, intruder);
            SetField(fields, length, 6, Of(type, intruder, "AFCA"));
            SetField(fields, length, 9, address);
            DataRow row = AddFrameRow(ByType(type, eTPGEScenarioDataset.StaticsSquitters, eTPGEScenarioDataset.DynamicsSquitters), "INumber", inumber, maskID, maskname, mtype, length, fields, address, "Rate", 1.0);
            rowId = Convert.ToInt64(row["RowID"]);
        }

        /// <summary>
        /// A squitter's schedule: from start to stop, at the rate and power given, on the
        /// intruder's transmitter; with update, the mask's earlier schedules of the intruder are
        /// dropped first.
        /// </summary>
        public void CreateMSSchedule(int inumber, string txId, eIType type, short maskID, double starttime, double stoptime, bool enable, double rate, short power, long rowId, bool update, int df11MaskID, bool oneShot, short ninterval, string maskname)
        {
            DataTable table = MSSchedule(type);
            if (update)
                Remove(table, "INumber = " + inumber + " AND MaskID = " + maskID);
            DataRow row = table.NewRow();
            row["INumber"] = inumber;
            row["MaskID"] = maskID;
            row["NInterval"] = ninterval;
            row["StartTime"] = starttime;
            row["StopTime"] = stoptime;
            row["Enable"] = enable;
            row["Rate"] = rate;
            row["Power"] = power;
            row["RowID"] = rowId;
            row["TxID"] = txId;
            row["Name"] = maskname;
            table.Rows.Add(row);
        }
        #endregion

        #region Coordinations, broadcasts, replies, UF0s and ground interrogations
        public object[] CreateBroadcast(short inumber, eIType type, short maskID, string maskname, short mtype, short length, double starttime, double stoptime, bool enable, short rl, short aq, short uds, short mtb, short cvc, short vrc, short chc, short hrc, short hsb, short vsb, uint mid, DataTable fields, object[] intruder, short ninterval)
        {
            SetMUFields(fields, length, rl, aq, uds, mtb, cvc, vrc, chc, hrc, hsb, vsb, mid);
            return AddFrameRow(Broadcasts(type), "INumber", inumber, maskID, maskname, mtype, length, fields, AddressOf(type, intruder), "StartTime", starttime, "StopTime", stoptime, "Enable", enable, "RL", rl, "AQ", aq, "TxId", Of(type, intruder, "TxID"), "NInterval", ninterval).ItemArray;
        }

        public object[] CreateCoordination(short inumber, eIType type, short maskID, string maskname, short mtype, short length, double starttime, double stoptime, bool enable, short rl, short aq, short uds, short mtb, short cvc, short vrc, short chc, short hrc, short hsb, short vsb, uint mid, DataTable fields, object[] intruder, bool ini, short ninterval)
        {
            SetMUFields(fields, length, rl, aq, uds, mtb, cvc, vrc, chc, hrc, hsb, vsb, mid);
            return AddFrameRow(Coordinations(type), "INumber", inumber, maskID, maskname, mtype, length, fields, AddressOf(type, intruder), "StartTime", starttime, "StopTime", stoptime, "Enable", enable, "RL", rl, "AQ", aq, "TxID", Of(type, intruder, "TxID"), "INI", ini, "NInterval", ninterval).ItemArray;
        }

        /// <summary>
        /// A DF16 reply: the intruder's vertical status and altitude, the MV field's VDS (bit 33),
        /// ARA (41), RAC (55), RAT (59) and MTE (60).
        /// </summary>
        public object[] CreateDF16Reply(short inumber, eIType type, short maskID, string maskname, short mtype, short length, double starttime, double stoptime, bool enable, short rl, short aq, short vds, short ara, short rac, short rat, short mte, DataTable fields, object[] intruder, bool update, short ninterval)
        {
            SetIntruderFields(fields, length, type, intruder);
            int[] bits = { 33, 41, 55, 59, 60 };
            short[] values = { vds, ara, rac, rat, mte };
            for (int i = 0; i < bits.Length; i++)
                SetField(fields, length, bits[i], values[i]);
            return AddFrameRow(DF16Replies(type), "INumber", inumber, maskID, maskname, mtype, length, fields, AddressOf(type, intruder), "StartTime", starttime, "StopTime", stoptime, "Enable", enable, "TxID", Of(type, intruder, "TxID"), "NInterval", ninterval).ItemArray;
        }

        /// <summary>
        /// A UF0 (short air-air interrogation): RL (bit 9), AQ (14) and the register asked (DS, 15).
        /// </summary>
        public object[] CreateUF0(short inumber, eIType type, short maskID, string maskname, short mtype, short length, double starttime, double stoptime, bool enable, short rl, short aq, short bd, DataTable fields, object[] intruder, short ninterval)
        {
            SetField(fields, length, 9, rl);
            SetField(fields, length, 14, aq);
            SetField(fields, length, 15, bd);
            return AddFrameRow(UF0s(type), "INumber", inumber, maskID, maskname, mtype, length, fields, AddressOf(type, intruder), "StartTime", starttime, "StopTime", stoptime, "Enable", enable, "RL", rl, "AQ", aq, "BD", bd, "TxId", Of(type, intruder, "TxID"), "NInterval", ninterval).ItemArray;
        }

        /// <summary>
        /// A ground station's interrogation: PC (bit 6), RR (9), DI (14) and the SD field's IIS
        /// (17), addressed to the own aircraft.
        /// </summary>
        public object[] CreateGndInterrogation(short gnumber, short maskID, string maskname, short mtype, short length, double starttime, double stoptime, bool enable, short pc, short rr, short di, short sdiis, short sdlas, short slc, DataTable fields, object[] station, short ninterval)
        {
            SetField(fields, length, 6, pc);
            SetField(fields, length, 9, rr);
            SetField(fields, length, 14, di);
            SetField(fields, length, 17, sdiis);
            return AddFrameRow(Table(eTPGEScenarioDataset.GndInterrogation), "GNumber", gnumber, maskID, maskname, mtype, length, fields, OwnAddress, "StartTime", starttime, "StopTime", stoptime, "Enable", enable, "PC", pc, "RR", rr, "DI", di, "SDIIS", sdiis, "SDLAS", sdlas, "NInterval", ninterval).ItemArray;
        }
        #endregion

        #region One-shots and other messages
        /// <summary>
        /// An intruder's one-shot message at its time: the frame built from its mask's fields
        /// for the address.
        /// </summary>
        private void AddOneShot(short inumber, eIType type, short maskID, short mtype, short length, string maskname, uint address, double attime, bool enable, DataTable fields, object[] intruder, bool ini, short ninterval)
        {
            DataTable table = OSs(type);
            DataRow row = table.NewRow();
            row["INumber"] = inumber;
            row["AtTime"] = attime;
            row["Enable"] = enable;
            row["Mode"] = mtype;
            row["Name"] = maskname;
            row["Frame"] = Address(mtype, length, Encode(maskID, fields)[1].ToString(), address);
            row["TxID"] = Of(type, intruder, "TxID") ?? DBNull.Value;
            row["INI"] = ini;
            row["ModeSAA"] = address;
            row["NInterval"] = ninterval;
            table.Rows.Add(row);
        }

        public void CreateCoordinationOneShot(short inumber, eIType type, short maskID, string maskname, short mtype, short length, uint address, uint ownAddress, double attime, bool enable, short rl, short aq, short uds, short mtb, short cvc, short vrc, short chc, short hrc, short hsb, short vsb, uint mid, DataTable fields, object[] intruder, bool ini, short ninterval)
        {
            SetMUFields(fields, length, rl, aq, uds, mtb, cvc, vrc, chc, hrc, hsb, vsb, mid);
            AddOneShot(inumber, type, maskID, mtype, length, maskname, address, attime, enable, fields, intruder, ini, ninterval);
        }

        public void CreateDF0OneShot(short inumber, eIType type, short maskID, string maskname, short mtype, short length, uint address, uint ownAddress, double attime, bool enable, DataTable fields, object[] intruder, bool ini, short ninterval)
        {
            SetIntruderFields(fields, length, type, intruder);
            AddOneShot(inumber, type, maskID, mtype, length, maskname, address, attime, enable, fields, intruder, ini, ninterval);
        }

        /// <summary>
        /// A one-shot DF0 message of the scenario from start to stop on the channel, for the address.
        /// </summary>
        public void CreateDF0IMessage(short maskID, string maskname, short mtype, short length, uint address, double starttime, double stoptime, string channel, DataTable fields, short ninterval)
        {
            DataTable table = Table(eTPGEScenarioDataset.SOneShotMessages);
            DataRow row = table.NewRow();
            row["NInterval"] = ninterval;
            row["Mode"] = mtype;
            row["Name"] = maskname;
            row["Frame"] = Address(mtype, length, Encode(maskID, fields)[1].ToString(), address);
            row["AAInt"] = address;
            row["Channel"] = channel;
            row["StartingAt"] = starttime;
            row["StoppingAt"] = stoptime;
            table.Rows.Add(row);
        }

        /// <summary>
        /// A 1030 MHz UF0 interrogation of the named mask on the channel, for the address.
        /// </summary>
        public void CreateUF0I1030B(string maskname, uint address, string channel, DataTable fields, short ninterval)
        {
            int maskID = myContainer.GetMaskIDbyMaskName(maskname);
            DataTable mask = myContainer.GetSquitterByMaskID(maskID);
            short mtype = mask.Rows.Count > 0 ? Convert.ToInt16(mask.Rows[0][5]) : (short)0, length = mask.Rows.Count > 0 ? Convert.ToInt16(mask.Rows[0][4]) : (short)56;
            DataTable table = Table(eTPGEScenarioDataset.S1030BMessages);
            DataRow row = table.NewRow();
            row["NInterval"] = ninterval;
            row["Mode"] = mtype;
            row["Name"] = maskname;
            row["Frame"] = Address(mtype, length, Encode(maskID, fields)[1].ToString(), address);
            row["AAInt"] = address;
            row["Channel"] = channel;
            table.Rows.Add(row);
        }

        /// <summary>
        /// A dynamic target's own message and its schedule (from start to stop at the power).
        /// </summary>
        private object[] AddOtherMessage(short inumber, short mnumber, short maskID, string maskname, short mtype, short length, string frame, double starttime, double stoptime, double power)
        {
            DataTable table = Table(eTPGEScenarioDataset.SDynamicOtherMS);
            if (mnumber <= 0)
                mnumber = (short)(table.Select("INumber = " + inumber).Select(r => (int)ToDouble(r["MsgNumber"])).DefaultIfEmpty(0).Max() + 1);
            DataRow row = table.NewRow();
            row["INumber"] = inumber;
            row["MsgNumber"] = mnumber;
            row["MaskID"] = maskID;
            row["Name"] = maskname;
            row["Frame"] = frame;
            row["Type"] = mtype;
            row["Length"] = length;
            table.Rows.Add(row);
            DataTable schedule = Table(eTPGEScenarioDataset.SDynamicOtherMSSchedule);
            DataRow interval = schedule.NewRow();
            interval["INumber"] = inumber;
            interval["MsgNumber"] = mnumber;
            interval["NInterval"] = 1;
            interval["StartTime"] = starttime;
            interval["StopTime"] = stoptime;
            interval["Enable"] = true;
            interval["Rate"] = 1.0;
            interval["Power"] = power;
            schedule.Rows.Add(interval);
            return row.ItemArray;
        }

        public void CreateDFLongMessage(short inumber, short mnumber, short maskID, string maskname, short mtype, short length, uint address, double starttime, double stoptime, double power, DataTable fields)
        {
            AddOtherMessage(inumber, mnumber, maskID, maskname, mtype, length, Address(mtype, length, Encode(maskID, fields)[1].ToString(), address), starttime, stoptime, power);
        }

        /// <summary>
        /// A dynamic target's message of the mask (the next message number when none is given),
        /// from the mask's fields, for the address.
        /// </summary>
        public object[] CreateOtherMessages(short inumber, eIType type, short maskID, short mnumber, uint address, uint originalAddress, string txId, double starttime, double stoptime, double power)
        {
            DataTable mask = myContainer.GetSquitterByMaskID(maskID);
            if (mask.Rows.Count == 0)
                return null;
            short mtype = Convert.ToInt16(mask.Rows[0][5]), length = Convert.ToInt16(mask.Rows[0][4]);
            DataTable fields = myContainer.GetMaskIDFieldsCollection(maskID, (byte[])mask.Rows[0][2]);
            return AddOtherMessage(inumber, mnumber, maskID, mask.Rows[0][1].ToString(), mtype, length, Address(mtype, length, Encode(maskID, fields)[1].ToString(), address), starttime, stoptime, power);
        }

        /// <summary>
        /// A one-shot of a video template block at its time.
        /// </summary>
        public void CreateVTBOneShot(short nblock, double attime, bool enable, short ninterval)
        {
            DataTable table = Table(eTPGEScenarioDataset.VTBlockOSs);
            DataRow row = table.NewRow();
            row["NBlock"] = nblock;
            row["NInterval"] = ninterval;
            row["AtTime"] = attime;
            row["Enable"] = enable;
            table.Rows.Add(row);
        }
        #endregion

        #region UAT
        /// <summary>
        /// The UAT range offset of a target from the own aircraft (the UAT encoder's, about 154
        /// a nautical mile).
        /// </summary>
        public short GetUATOffset(double ownLatitude, double ownLongitude, double ownAltitude, double latitude, double longitude, double altitude)
        {
            return (short)myUATEncoder.calcRangeOffset(ownLatitude, ownLongitude, ownAltitude, latitude, longitude, altitude);
        }

        /// <summary>
        /// Every intruder's UAT offset from the own aircraft, except where it is overridden.
        /// </summary>
        public void ReCalculateUATOffset(double ownAltitude, double ownLatitude, double ownLongitude)
        {
            foreach (DataRow row in AllIntruders())
            {
                bool overridden;
                if (bool.TryParse(row["OffsetOverride"].ToString(), out overridden) && overridden)
                    continue;
                row["Offset"] = GetUATOffset(ownLatitude, ownLongitude, ownAltitude, ToDouble(row["Latitude"]), ToDouble(row["Longitude"]), ToDouble(row["Altitude"]));
            }
        }

        /// <summary>
        /// Every UAT message's schedule of the dynamic intruder repeats once per cycle of its
        /// messages: the scenario's UAT ADS-B rate times their count.
        /// </summary>
        public void UpdateUATADSBMsgScheduleRate(short inumber, int count)
        {
            foreach (DataRow row in Table(eTPGEScenarioDataset.DynamicUATADSBSchedule).Select("INumber = " + inumber))
                row["Rate"] = numUATADSBRate.Value * count;
        }

        /// <summary>
        /// A payload's FEC: a ground uplink's, or a basic (up to 18 bytes) or long ADS-B's.
        /// </summary>
        private string FEC(string frame, bool uplink)
        {
            byte[] data = mytools.GetBytes(frame, 2, 16);
            if (uplink)
                return mytools.GetString(myReedS.CalculateGroundUplinkFEC(data), "X2", false);
            return mytools.GetString(frame.Length <= 36 ? myReedS.CalculateBasicADSBFEC(data) : myReedS.CalculateLongADSBFEC(data), "X2", true);
        }

        /// <summary>
        /// Writes a UAT message row: its mask, its payload (encoded from the mask's elements) and
        /// FEC, its payload name and the intruder's GPS antenna offset.
        /// </summary>
        private object[] SetUATRow(DataRow row, short maskID, string maskname, string frame, string fec, string payload, object gpsAntennaAxis)
        {
            row["MaskID"] = maskID;
            row["Name"] = maskname;
            row["SPayload"] = frame;
            row["FEC"] = fec;
            row["Payload"] = payload;
            if (gpsAntennaAxis != null)
                row["GPSAntennaAxis"] = gpsAntennaAxis;
            return row.ItemArray;
        }

        private DataRow NewUATRow(eIType type, short inumber, short mnumber)
        {
            DataTable table = UATADSB(type);
            if (mnumber <= 0)
                mnumber = (short)(OfIntruder(table, inumber).Select(r => (int)ToDouble(r["MNumber"])).DefaultIfEmpty(0).Max() + 1);
            DataRow row = table.NewRow();
            row["INumber"] = inumber;
            row["MNumber"] = mnumber;
            table.Rows.Add(row);
            return row;
        }

        private DataRow UATRow(eIType type, short inumber, short mnumber)
        {
            DataRow[] rows = OfIntruder(UATADSB(type), inumber, "MNumber = " + mnumber);
            return rows.Length > 0 ? rows[0] : NewUATRow(type, inumber, mnumber);
        }

        public object[] CreateUATADSBMsg(short inumber, eIType type, short maskID, string maskname, DataTable elements, object[] intruder, string payload)
        {
            string frame = Encode(maskID, elements)[1].ToString();
            return SetUATRow(NewUATRow(type, inumber, 0), maskID, maskname, frame, FEC(frame, false), payload, Of(type, intruder, "GPSAntennaAxis"));
        }

        public object[] CreateUATGUplinkMsg(short inumber, eIType type, short maskID, string maskname, DataTable elements, object[] intruder, string payload)
        {
            string frame = Encode(maskID, elements)[1].ToString();
            return SetUATRow(NewUATRow(type, inumber, 0), maskID, maskname, frame, FEC(frame, true), payload, null);
        }

        public object[] UpdateDUATADSBMsg(short inumber, short mnumber, eIType type, short maskID, string maskname, string payload, byte gpsAntennaAxis, DataTable elements, object[] intruder)
        {
            string frame = Encode(maskID, elements)[1].ToString();
            return SetUATRow(UATRow(type, inumber, mnumber), maskID, maskname, frame, FEC(frame, false), payload, gpsAntennaAxis);
        }

        public object[] UpdateUATGUplinkBMsg(short inumber, short mnumber, eIType type, short maskID, string maskname, string payload, DataTable elements, object[] intruder)
        {
            string frame = Encode(maskID, elements)[1].ToString();
            return SetUATRow(UATRow(type, inumber, mnumber), maskID, maskname, frame, FEC(frame, true), payload, null);
        }

        public object[] UpdateUATOtherADSBMsg(short inumber, short mnumber, eIType type, short maskID, string maskname, byte[] msg, string fec, string payload)
        {
            return SetUATRow(UATRow(type, inumber, mnumber), maskID, maskname, mytools.GetString(msg, "X2", false), fec, payload, null);
        }

        /// <summary>
        /// A fixed UAT message (its bytes and FEC as given) for the intruder, and the position it
        /// holds: latitude (bits 32-54, 180/2^23 degrees, signed), longitude (bits 55-78, 0 to
        /// 360 degrees) and altitude (bits 80-91, 25 ft steps from -1000 ft), as the UAT encoder
        /// writes them.
        /// </summary>
        public object[] CreateUATOtherADSBMsg(short inumber, short mnumber, eIType type, short maskID, string maskname, byte[] msg, string fec, string payload, ref double latitude, ref double longitude, ref double altitude)
        {
            string bits = string.Concat(msg.Select(b => Convert.ToString(b, 2).PadLeft(8, '0')));
            if (bits.Length >= 92)
            {
                int lat = Convert.ToInt32(bits.Substring(32, 23), 2);
                latitude = (lat >= 1 << 22 ? lat - (1 << 23) : lat) * 180.0 / (1 << 23);
                longitude = Convert.ToInt32(bits.Substring(55, 24), 2) * 180.0 / (1 << 23);
                if (longitude > 180)
                    longitude -= 360;
                altitude = (Convert.ToInt32(bits.Substring(80, 12), 2) - 1) * 25.0 - 1000;
            }
            return SetUATRow(NewUATRow(type, inumber, mnumber), maskID, maskname, mytools.GetString(msg, "X2", false), fec, payload, null);
        }

        /// <summary>
        /// An intruder's position from its decoded ADS-B message's fields (latitude, longitude
        /// and altitude by their first bits, 33, 56 and 81), and its UAT offset unless overridden.
        /// </summary>
        public void UpdateUATLongBasicPayLoad(string itype, short inumber, short ireference, string channel, DataTable fields, double ownLatitude, double ownLongitude, double ownAltitude)
        {
            eIType type;
            if (!Enum.TryParse(itype, out type))
                return;
            DataRow row = GetIntruder(GetINumber(type, inumber, ireference, channel), type).FirstOrDefault();
            if (row == null)
                return;
            foreach (DataRow field in fields.Rows)
            {
                string column = field[4].ToString() == "33" ? "Latitude" : field[4].ToString() == "56" ? "Longitude" : field[4].ToString() == "81" ? "Altitude" : null;
                if (column != null)
                    row[column] = ToDouble(field[2]);
            }
            bool overridden;
            if (!(bool.TryParse(row["OffsetOverride"].ToString(), out overridden) && overridden))
                row["Offset"] = GetUATOffset(ownLatitude, ownLongitude, ownAltitude, ToDouble(row["Latitude"]), ToDouble(row["Longitude"]), ToDouble(row["Altitude"]));
        }

        /// <summary>
        /// Loads a UAT special test's scenario file; the own aircraft it holds goes to own
        /// (latitude, longitude, altitude, N/S and E/W velocity, vertical rate, Mode S address,
        /// heading). False when the file can't be read.
        /// </summary>
        public bool CreateUATSpecialTest(string pathname, ref double[] own)
        {
            string msg = "";
            DataRow values = Load(pathname, ref msg);
            if (values == null)
                return false;
            string[] names = { "Latitude", "Longitude", "Altitude", "NSVelocity", "EWVelocity", "VerticalRate", "ModeSAA", "Heading" };
            for (int i = 0; i < names.Length && i < own.Length; i++)
                Take(values, names[i], ref own[i]);
            return true;
        }
        #endregion

        #region Intruders
        /// <summary>
        /// Numbers the intruders of the kind (those the filter selects) 1, 2, ... in their order,
        /// and their messages, schedules and waypoints with them.
        /// </summary>
        public void ReNumIntruder(eIType type, string filter, bool refresh)
        {
            DataTable intruders = ByType(type, eTPGEScenarioDataset.Statics, eTPGEScenarioDataset.Dynamics);
            Dictionary<string, int> numbers = new Dictionary<string, int>();
            int next = 1;
            foreach (DataRow row in intruders.Select(filter, "Number ASC"))
            {
                numbers[row["Number"].ToString()] = next;
                row["Number"] = next++;
            }
            foreach (eTPGEScenarioDataset kind in IntruderTables(type))
            {
                DataTable table = Table(kind);
                if (table.Columns.Contains("INumber"))
                    foreach (DataRow row in table.Rows)
                        if (numbers.ContainsKey(row["INumber"].ToString()))
                            row["INumber"] = numbers[row["INumber"].ToString()];
            }
            dataSetScenario.AcceptChanges();
        }

        /// <summary>
        /// The screen's enabled counts of intruders, ground stations and video blocks shown again
        /// from the scenario's tables (the callers name the kinds to show; the screen shows them
        /// all). The intruder counts are bound to the Scenario row and left to it.
        /// </summary>
        public void RefreshScenarioMap(byte kinds)
        {
            numStaticEnable.Value = StaticIntrudersEnable();
            numDynamicEnable.Value = DynamicIntruderEnable();
            numGndEnable.Value = GndStationsEnable();
            numVTEnable.Value = GetVTsEnable();
        }
        #endregion
    }
}
