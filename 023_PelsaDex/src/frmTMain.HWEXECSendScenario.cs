/*
 * Uploads the scenario held in currentScenario.dataSetScenario to the kernel through a long fixed
 * series of FromUIToKernel calls, each followed by a pause. Table 0 row 0 supplies ownship and
 * global settings, table 3 the dynamic intruders, table 2 the static ones, table 4 the ground
 * stations, and tables 33 and 34 the video templates. The intruder tables are walked twice: once
 * to collect register numbers and once to define each intruder and turn its timed entries into
 * frames. Because one status value runs through every frame, the order in which intruders and
 * entries are visited shapes each status payload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.ServiceProcess;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.PropertyGridInternal;
using TPGEUtilities;
using AlvaLor;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NumericEntry;
using TPGEMessage;
using DorbeVan;
namespace PelsaDex
{
    partial class frmTMain
    {
        /// <summary>
        /// This method sends the whole current scenario to the kernel. It resets the scenario,
        /// defines ownship, the register table, Mode S and Mode C intruders, ground stations and
        /// video templates, then sends the sorted waypoints in batches and finally the one-shots.
        /// Each string column is read with Convert, so a malformed cell throws and stops the upload
        /// part way.
        /// </summary>
        private void HWEXEC_SendScenarioData() {

			// The row arrays are reused across sections. dataSetCoordinations later holds a ground
			// station's interrogation rows, and dataSetBroadcasts its interrogations in start-time
			// order.
			DataRow[] dataSetCoordinations;
            DataRow[] dataSetBroadcasts;
            DataRow[] dataSetUF0s;
            DataRow[] dataSetOSs;
            DataRow[] dataSetDF16Replies;
            // bds holds a register number as a short before it is narrowed to a byte for bdsTable.
            short bds;
            // lBDSCount is used only for ground stations, where it holds a frame's bit length from
            // column 5.
            short lBDSCount;
            short intruderEnc;
            double selOwnAltitude;
            ArrayList bdsTable = new ArrayList();
            ArrayList dataBDS;
            int i;
            int j;
            // counter is the number of Mode C intruders collected for sorting. It is reset between
            // the dynamic and static passes and later reused as a loop index during frame packing.
            int counter = 0;
            // bdsIndex is a position in bdsTable that is turned into a register slot offset for
            // DF16 data frames.
            int bdsIndex;
            // total is reused three times: a one-shot's bit count, the byte size of all frames,
            // and the byte size of each batch's frames. As a short it wraps past 32767.
            short total;
            // status is one bit set shared by every intruder and every frame in this method. Each
            // frame changes only its own bits and keeps the others from earlier frames. The Mode S
            // definition calls may also change it, because it is passed by ref. It starts at 2047,
            // which has the low 11 bits set and bit 2048 clear.
            ushort status = 2047;
            // Up to 432 Mode C intruders can be collected per pass. A 433rd enabled one throws
            // IndexOutOfRangeException.
            ModeC[] mSortedArray = new ModeC[432];
            // data is replaced for every frame, so each byte array already stored in a frame list
            // is never overwritten by a later frame.
            byte[] data = new byte[8];
            // data7 is always replaced by a new 14-byte array before use, so this first 7-byte
            // array is never sent.
            byte[] data7 = new byte[7];
            // address holds the mask of the status bit being changed. After a coordination frame
            // it is left at 2048.
            ushort address = 0;
            // mEnvelope becomes the first element of the envelope array given to every intruder
            // waypoint.
            double mEnvelope = 0;
            // ds carries hex and then binary text for one-shots and the 56-bit ground frames.
            // smode holds a one-shot's mode name for the lookup.
            string ds = "";
            string smode = "";
            // Added to wait a new synch from ATSRUI after a synch error has occurred
            WaitingForTISISyncronization = false;

            // WPBy only decides whether DoWPL is called for each dynamic intruder.
            TPGEUtilities.eScenarioWaypointsBy WPBy = eScenarioWaypointsBy.Ownship;
            // receiver_mode is the list of one-shot mode names whose positions become the switch
            // cases.
            string[] receiver_mode;


            // The order of the checks matters: text that contains "Ownship" wins over "Time", and
            // anything else means elapsed.
            if (currentScenario.dataSetScenario.Tables[0].Rows[0][15].ToString().Contains("Ownship"))
            {
                WPBy = eScenarioWaypointsBy.Ownship;
            }
            else if (currentScenario.dataSetScenario.Tables[0].Rows[0][15].ToString().Contains("Time"))
            {
                WPBy = eScenarioWaypointsBy.Time;
            }
            else
            {
                // An empty column 15, or any text without either word, also lands here.
                WPBy = eScenarioWaypointsBy.Elapsed;
            }

			// waypointList collects every timed frame from intruders, ground stations and
			// templates. oneShotList keeps one-shot replies apart; they are sorted and sent only
			// after all waypoint batches.
			List<Waypoint> waypointList = new List<Waypoint>();
            List<Waypoint> oneShotList = new List<Waypoint>();
            selOwnAltitude = System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[0].Rows[0][0].ToString());
            // ownPAR, antennaGain and rxGain are form fields, not locals, so they keep this
            // scenario's values after the upload. The byte cast keeps only the low 8 bits of the
            // power mode index.
            ownPAR = (byte)mytools.GetPowerModeIndex(currentScenario.dataSetScenario.Tables[0].Rows[0][22].ToString());
            antennaGain = System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[0].Rows[0][24]);
            // Receiver gain comes from column 23 and antenna gain from column 24. Both are passed
            // to every intruder and template definition below.
            rxGain = System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[0].Rows[0][23]);

            // Traffic Display Resets
            tcasdisplayScreen.trafficDisplay.LIntruders.Clear();
            // Both intruder lists are cleared, so the traffic display holds none from an earlier
            // scenario.
            tcasdisplayScreen.trafficDisplay.LAPIntruders.Clear();

            // Reset TCAS Information
            TCAS_ResetGenerators();
            
            // Each kernel call is followed by a fixed pause before the next one.
            mytools.ElapsedTime(25);

            //Scenario Reset
            FromUIToKernel.Scenario_Reset(0);
            // After the kernel reset come ownship, repetition interval, antenna and pulse
            // settings, all before any intruder is defined.
            mytools.ElapsedTime(25);
            
            // Define Ownship information (MSAA)
            FromUIToKernel.SystemStatus_OwnMSAA();
            mytools.ElapsedTime(25);

            // Ownship Position
            FromUIToKernel.OwnAircraft_Position();
            mytools.ElapsedTime(25);

            // Define Scenario Repetition Interval
            FromUIToKernel.Scenario_CoordinationRepetitionInterval(System.Convert.ToUInt16(currentScenario.dataSetScenario.Tables[0].Rows[0][11].ToString()));
            // The repetition interval above comes from column 11 through ToUInt16. Negative or
            // oversized text throws OverflowException once the reset has already been sent.
            mytools.ElapsedTime(25);

            // Antenna Configuration
            FromUIToKernel.Receiver_AntennaConfiguration(mytools.GetAntennaConfiguration(currentScenario.dataSetScenario.Tables[0].Rows[0][19].ToString()));
            // The antenna configuration is looked up from the text in column 19.
            mytools.ElapsedTime(25);
            // Define Pulse Information - SLS
            SendPulseInformation(currentScenario.ScenarioType);
            // Pulse information depends only on the scenario type. It is sent before the register
            // table and the intruders.
            mytools.ElapsedTime(25);
            // Coordinations
            for (i = 0; i < currentScenario.dataSetScenario.Tables[3].Rows.Count; i++)
            {
                // Column 2 is the enable flag. Convert.ToBoolean accepts only True or False text,
                // in any case, and throws FormatException on anything else, including a blank
                // cell.
                if (System.Convert.ToBoolean(currentScenario.dataSetScenario.Tables[3].Rows[i][2].ToString()))
                {
                    // Column 0 is the intruder's encoder number, the key for every lookup of its
                    // entries below.
                    intruderEnc = System.Convert.ToInt16(currentScenario.dataSetScenario.Tables[3].Rows[i][0].ToString());

                    // bdsTable collects each register number once, in order of first appearance
                    // across dynamic intruders and then static ones. The DF16 offset and the
                    // intruder definitions depend on that order.
                    foreach (DataRow dsrCoordination in currentScenario.GetBDSRegisterFromIntruder(intruderEnc, eIType.eTDynamic))
                    {
                        // Column 2 of a register row holds the register number.
                        bds = System.Convert.ToInt16(dsrCoordination[2].ToString());
                        // Default registers are skipped, except 98 and 101, which are always kept.
                        if ( !mytools.IsDefaultBDSRegister(bds) || 
                            (mytools.IsDefaultBDSRegister(bds) && (bds == 98 || bds == 101)))
                        {
                            // bdsTable stores boxed bytes, and ArrayList.Contains compares with
                            // Equals. The byte cast is therefore what makes duplicates match; a
                            // boxed short of the same number would not.
                            if (!bdsTable.Contains((byte)bds))
                            {
                                bdsTable.Add((byte)bds);                                    
                            }
                        }
                    }
                    // The DF16 register is added once if any enabled intruder has at least one
                    // DF16 reply, whatever its own register rows hold.
                    dataSetDF16Replies = currentScenario.GetDF16RepliesFromIntruder(intruderEnc, eIType.eTDynamic);
                    // Only the number of DF16 rows matters here, not whether any of them is
                    // enabled.
                    if (dataSetDF16Replies.Length > 0)
                    {
                        // The DF16 register number goes through the same byte cast and duplicate
                        // test as the register rows.
                        bds = mytools.DF16ReplyBDSNumber;
                        if (!bdsTable.Contains((byte)bds))
                        {
                            bdsTable.Add((byte)bds);
                        }
                    }
                }
            }
            
            // Static Intruders
            for (i = 0; i < currentScenario.dataSetScenario.Tables[2].Rows.Count; i++)
            {
                // This pass runs after the dynamic one, so a register already seen keeps its
                // dynamic position and new ones are appended after it.
                if (System.Convert.ToBoolean(currentScenario.dataSetScenario.Tables[2].Rows[i][2].ToString()))
                {
                    intruderEnc = System.Convert.ToInt16(currentScenario.dataSetScenario.Tables[2].Rows[i][0].ToString());

                    foreach (DataRow dsrCoordination in currentScenario.GetBDSRegisterFromIntruder(intruderEnc, eIType.eTStatic))
                    {
                        bds = System.Convert.ToInt16(dsrCoordination[2].ToString());
                        if ( !mytools.IsDefaultBDSRegister(bds) ||
                            (mytools.IsDefaultBDSRegister(bds) && (bds == 98 || bds == 101)))
                        {
                            if (!bdsTable.Contains((byte)bds))
                            {
                                bdsTable.Add((byte)bds);
                            }
                        }
                    }
                    // Static intruders add the DF16 register on the same terms as dynamic ones.
                    dataSetDF16Replies = currentScenario.GetDF16RepliesFromIntruder(intruderEnc, eIType.eTStatic);
                    if (dataSetDF16Replies.Length > 0)
                    {
                        bds = mytools.DF16ReplyBDSNumber;
                        if (!bdsTable.Contains((byte)bds))
                        {
                            bdsTable.Add((byte)bds);
                        }
                    }
                }
            }
            
            // The table must be defined before any Mode S intruder, because the intruder
            // definitions below receive bdsTable.
            byte[] dbds = (byte[])bdsTable.ToArray(typeof(byte));
            // An empty ArrayList gives an empty array, which is still sent, so the table is
            // defined even with no Mode S intruders.
            FromUIToKernel.Scenario_DefineBDSTable(dbds);
            mytools.ElapsedTime(25);
            // Dynamic Intruders
            if (ScenarioMode == eTTGScenarioMode.eTTGScenarioMode_SLS)
            {
                // In SLS mode the first envelope value of every intruder waypoint is 3. Otherwise
                // it is 0.
                mEnvelope = 3;
            }
            else
            {
                mEnvelope = 0;
            }
            for (i = 0; i < currentScenario.dataSetScenario.Tables[3].Rows.Count; i++)
            {
                // This is the same enable test as the collection pass, so exactly the intruders
                // that added registers are defined here.
                if (System.Convert.ToBoolean(currentScenario.dataSetScenario.Tables[3].Rows[i][2].ToString()))
                {
                    intruderEnc = System.Convert.ToInt16(currentScenario.dataSetScenario.Tables[3].Rows[i][0].ToString());

                    // Only these type texts are defined as Mode S. Any other type becomes Mode C.
                    if (currentScenario.dataSetScenario.Tables[3].Rows[i][1].ToString().Contains("FFS") ||
                        currentScenario.dataSetScenario.Tables[3].Rows[i][1].ToString().Contains("Mode S Extended") ||
                        currentScenario.dataSetScenario.Tables[3].Rows[i][1].ToString().Contains("Mode S TCAS Only") ||
                        currentScenario.dataSetScenario.Tables[3].Rows[i][1].ToString().Contains("TIS-B Only"))
                    {
                        // The definition gets the whole intruder row, the shared bdsTable and the
                        // status by ref. Any status it leaves behind is the starting point for
                        // this intruder's frames. Column 26 of the scenario row is passed as a
                        // flag to every intruder definition.
                        FromUIToKernel.Scenario_DefineDynamicIntruder_ModeS(
							intruderEnc,
							selOwnAltitude,
							ownPAR,
							antennaGain,
							rxGain, 
							currentScenario.dataSetScenario.Tables[3].Rows[i].ItemArray, 
							bdsTable,
							System.Convert.ToBoolean(currentScenario.dataSetScenario.Tables[0].Rows[0][26]),
							currentScenario.ScenarioType,
                            ref status);

                        mytools.ElapsedTime(25);
                        // Coordination rows use column 2 for the message hex, columns 8 and 9 for
                        // start and end time, column 10 for enable and column 14 for the transmit
                        // choice.
                        dataSetCoordinations = currentScenario.GetCoordinationsFromIntruder(intruderEnc, eIType.eTDynamic);
                        for (j = 0; j < dataSetCoordinations.Length; j++)
                        {
                            // A disabled entry produces no frames at all, but its enable value
                            // still decides whether the entry before it gets an off frame.
                            if (System.Convert.ToBoolean(dataSetCoordinations[j][10].ToString()))
                            {
                                // An entry with start time 0 or less gets no start frames, but its
                                // end can still add an off frame below.
                                if (System.Convert.ToDouble(dataSetCoordinations[j][8].ToString()) > 0)
                                {
                                    // Column 14 true selects a transmit coordination, and false a
                                    // receive one.
                                    if (System.Convert.ToBoolean(dataSetCoordinations[j][14].ToString()))
                                    { // Transmit Coordination
                                        // Every waypoint frame list has five entries: a name tag,
                                        // a header byte, a length code, the status value or 0, and
                                        // the payload array. In this method the code is 2 for the
                                        // 2-byte status payload, 5 for a 7-byte copy and 8 for a
                                        // 14-byte frame.
                                        dataBDS = new ArrayList();
                                        dataBDS.Add("m_status");
                                        dataBDS.Add((byte)0);
                                        dataBDS.Add(2);
                                        address = 64;
                                        // Transmit sets bit 64 and clears bit 2048. Receive below
                                        // does the opposite. The value passed to Waypoint is 2048
                                        // | 64 in both cases, because address holds 2048 at that
                                        // point.
                                        status = (ushort)((status & ~address) | address); // SLS Interrogation
                                        address = 2048; // Turn-On Mode C Transmission
                                        status = (ushort)(status & ~address);
                                        // The status is stored as a number at index 3 and in byte
                                        // form at index 4. Only index 4 is packed later.
                                        dataBDS.Add(status);
                                        // BitConverter gives the bytes low byte first on Windows.
                                        // Reversing puts the high byte first. For example, status
                                        // 2047 gives bytes 0x07, 0xFF.
                                        data = BitConverter.GetBytes(status);
                                        Array.Reverse(data);
                                        dataBDS.Add(data);
                                        // Every waypoint of a dynamic intruder takes its three
                                        // position values from columns 40, 41 and 8 and uses the
                                        // encoder number as its id. Only the time, type, control
                                        // value and frames change between them.
                                        waypointList.Add(new Waypoint(
                                            mytools.GetWaypointTime(System.Convert.ToDouble(dataSetCoordinations[j][8].ToString()), true),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][40]),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][41]),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][8]),
                                            (ushort)intruderEnc,
                                            Waypoint.eWType.eModeSControlField,
                                            (ushort)(address | 64),
                                            new double[] { mEnvelope, 0, 0 },
                                            dataBDS));
                                    }
                                    else
                                    { // Receive Coordination
                                        dataBDS = new ArrayList();
                                        dataBDS.Add("m_status");
                                        dataBDS.Add((byte)0);
                                        dataBDS.Add(2);
                                        address = 64;
                                        // Worked from the starting 2047, a transmit frame leaves
                                        // 2047 (bytes 0x07 0xFF). A receive frame clears 64 to
                                        // give 1983 and then sets 2048 to give 4031 (bytes 0x0F
                                        // 0xBF).
                                        status = (ushort)((status & ~address) );
                                        address = 2048; // Turn-On Mode C Transmission
                                        status = (ushort)((status & ~address) | address);
                                        dataBDS.Add(status);
                                        data = BitConverter.GetBytes(status);
                                        Array.Reverse(data);
                                        dataBDS.Add(data);
                                        waypointList.Add(new Waypoint(
                                            mytools.GetWaypointTime(System.Convert.ToDouble(dataSetCoordinations[j][8].ToString()), true),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][40]),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][41]),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][8]),
                                            (ushort)intruderEnc,
                                            Waypoint.eWType.eModeSControlField,
                                            (ushort)(address | 64),
                                            new double[] { mEnvelope, 0, 0 },
                                            dataBDS));
                                    }
                                    // A new buffer is needed because the previous data array is
                                    // already held by the status frame list.
                                    data = new byte[8];
                                    // The 112-bit binary form of the message is cut to bits 32-87.
                                    // That is 56 bits, or 7 bytes, copied into an 8-byte buffer
                                    // whose last byte stays zero.
                                    Buffer.BlockCopy(mytools.GetBytes(mytools.GetBinFormat(dataSetCoordinations[j].ItemArray[2].ToString(), 112).Substring(32, 56)), 0, data, 0, 7);
                                    // The data frame has 0 at index 3 because it carries no
                                    // status. Its header byte is 103 and its length code 5.
                                    dataBDS = new ArrayList();
                                    dataBDS.Add("m_coord");
                                    dataBDS.Add((byte)103);
                                    dataBDS.Add(5);
                                    dataBDS.Add(0);
                                    dataBDS.Add(data);
                                    // The data waypoint shares the status waypoint's start time
                                    // and position, so both frames reach the kernel with the same
                                    // time value.
                                    waypointList.Add(new Waypoint(
                                        mytools.GetWaypointTime(System.Convert.ToDouble(dataSetCoordinations[j][8].ToString()), true),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][40]),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][41]),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][8]),
                                        (ushort)intruderEnc,
                                        Waypoint.eWType.eModeSDataField,
                                        (ushort)Waypoint.eWMDataType.eded_ELM,
                                        new double[] { mEnvelope, 0, 0 },
                                        dataBDS));
                                }
                                // No off frame is needed when the entry ends at or after the
                                // intruder's own end time in column 4. Entries are assumed to be
                                // ordered by start time, because only the next entry is checked.
                                if (System.Convert.ToDouble(dataSetCoordinations[j][9].ToString())
                                    < System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][4].ToString()))
                                {
                                    // An "off" frame is added at the end time only when nothing
                                    // continues the entry. That holds when this is the last entry,
                                    // when the next entry starts at a different time, or when it
                                    // starts at this exact end but is disabled. Two back-to-back
                                    // enabled entries therefore do not toggle off and on at the
                                    // join.
                                    if (j + 1 == dataSetCoordinations.Length ||
                                        (j + 1 < dataSetCoordinations.Length &&
                                        (System.Convert.ToDouble(dataSetCoordinations[j][9].ToString()) !=
                                        System.Convert.ToDouble(dataSetCoordinations[j + 1][8].ToString()) ||
                                        (System.Convert.ToDouble(dataSetCoordinations[j][9].ToString()) ==
                                        System.Convert.ToDouble(dataSetCoordinations[j + 1][8].ToString()) &&
                                        !System.Convert.ToBoolean(dataSetCoordinations[j + 1][10].ToString())))))
                                    {
                                        // Continuing the receive example, clearing 64 in 4031
                                        // gives 3967, and clearing 2048 then gives 1919 (bytes
                                        // 0x07 0x7F).
                                        dataBDS = new ArrayList();
                                        dataBDS.Add("m_status");
                                        dataBDS.Add((byte)0);
                                        dataBDS.Add(2);
                                        address = 64;
                                        // The off frame clears both 64 and 2048 whichever way the
                                        // coordination ran.
                                        status = (ushort)((status & ~address) );
                                        address = 2048; // Turn-On Mode C Transmission
                                        status = (ushort)((status & ~address) );
                                        dataBDS.Add(status);
                                        data = BitConverter.GetBytes(status);
                                        Array.Reverse(data);
                                        dataBDS.Add(data); 
                                        // The off waypoint is timed from the entry's end in column
                                        // 9, with the same position and id as its on frames.
                                        waypointList.Add(new Waypoint(
                                            mytools.GetWaypointTime(System.Convert.ToDouble(dataSetCoordinations[j][9].ToString()), true),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][40]),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][41]),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][8]),
                                            (ushort)intruderEnc,
                                            Waypoint.eWType.eModeSControlField,
                                            (ushort)(address | 64),
                                            new double[] { mEnvelope, 0, 0 },
                                            dataBDS));

                                    }
                                }
                            }
                        }
                        // Broadcast rows use the same column layout as coordinations, with the
                        // message hex in column 2 and no transmit column.
                        dataSetBroadcasts = currentScenario.GetBroadcastsFromIntruder(intruderEnc, eIType.eTDynamic);
                        for (j = 0; j < dataSetBroadcasts.Length; j++)
                        {
                            if (System.Convert.ToBoolean(dataSetBroadcasts[j][10].ToString()))
                            {
                                if (System.Convert.ToDouble(dataSetBroadcasts[j][8].ToString()) > 0)
                                {
                                    dataBDS = new ArrayList();
                                    dataBDS.Add("m_status");
                                    dataBDS.Add((byte)0);
                                    dataBDS.Add(2);
                                    // The broadcast on frame sets bit 256, and the off frame
                                    // clears only that bit.
                                    address = 256; // ES Broadcast Message
                                    // Starting from 2047, setting 256 changes nothing because 256
                                    // is already among the low 11 bits. The later off frame turns
                                    // 2047 into 1791 (bytes 0x06 0xFF).
                                    status = (ushort)((status & ~address) | address); 
                                    dataBDS.Add(status);
                                    data = BitConverter.GetBytes(status);
                                    Array.Reverse(data);
                                    dataBDS.Add(data); 
                                    // Broadcast times pass false to GetWaypointTime, while
                                    // coordinations, UF0s and DF16s pass true.
                                    waypointList.Add(new Waypoint(
                                        mytools.GetWaypointTime(System.Convert.ToDouble(dataSetBroadcasts[j][8].ToString()), false),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][40]),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][41]),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][8]),
                                        (ushort)intruderEnc,
                                        Waypoint.eWType.eModeSControlField,
                                        address,
                                        new double[] { mEnvelope, 0, 0 },
                                        dataBDS));
                                    data = new byte[8];
                                    Buffer.BlockCopy(mytools.GetBytes(mytools.GetBinFormat(dataSetBroadcasts[j].ItemArray[2].ToString(), 112).Substring(32, 56)), 0, data, 0, 7);
                                    dataBDS = new ArrayList();
                                    dataBDS.Add("m_brdCst");
                                    // The broadcast data frame uses header byte 107 where the
                                    // coordination uses 103. The length code 5, index 3 value 0
                                    // and 7-byte copy are the same.
                                    dataBDS.Add((byte)107);
                                    dataBDS.Add(5);
                                    dataBDS.Add(0);
                                    dataBDS.Add(data); 
                                    // The data waypoint's control value combines 64 with the
                                    // broadcast message type, while its status waypoint passes
                                    // only 256.
                                    waypointList.Add(new Waypoint(
                                        mytools.GetWaypointTime(System.Convert.ToDouble(dataSetBroadcasts[j][8].ToString()), false),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][40]),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][41]),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][8]),
                                        (ushort)intruderEnc,
                                        Waypoint.eWType.eModeSDataField,
                                        64 | (ushort)Waypoint.eWMDataType.eEBMessage,
                                        new double[] { mEnvelope, 0, 0 },
                                        dataBDS));

                                }
                                // Broadcast off frames follow the same end-time and next-entry
                                // rules as coordinations, using column 4 of the intruder row.
                                if (System.Convert.ToDouble(dataSetBroadcasts[j][9].ToString())
                                    < System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][4].ToString()))
                                {
                                    if (j + 1 == dataSetBroadcasts.Length ||
                                        (j + 1 < dataSetBroadcasts.Length &&
                                        (System.Convert.ToDouble(dataSetBroadcasts[j][9].ToString()) !=
                                        System.Convert.ToDouble(dataSetBroadcasts[j + 1][8].ToString()) ||
                                        (System.Convert.ToDouble(dataSetBroadcasts[j][9].ToString()) ==
                                        System.Convert.ToDouble(dataSetBroadcasts[j + 1][8].ToString()) &&
                                        !System.Convert.ToBoolean(dataSetBroadcasts[j + 1][10].ToString())))))
                                    {
                                        dataBDS = new ArrayList();
                                        dataBDS.Add("m_status");
                                        dataBDS.Add((byte)0);
                                        dataBDS.Add(2);
                                        address = 256;
                                        // Only bit 256 is cleared, so any bits left by
                                        // coordination, UF0 or DF16 frames stay as they were.
                                        status = (ushort)((status & ~address));
                                        dataBDS.Add(status);
                                        data = BitConverter.GetBytes(status);
                                        Array.Reverse(data);
                                        dataBDS.Add(data);
                                        waypointList.Add(new Waypoint(
                                            mytools.GetWaypointTime(System.Convert.ToDouble(dataSetBroadcasts[j][9].ToString()), false),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][40]),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][41]),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][8]),
                                            (ushort)intruderEnc,
                                            Waypoint.eWType.eModeSControlField,
                                            address,
                                            new double[] { mEnvelope, 0, 0 },
                                            dataBDS));

                                    }
                                }
                            }
                        }
                        // UF0 rows add column 11 for the a-select value and column 12 for the
                        // roll-call value to the usual layout.
                        dataSetUF0s = currentScenario.GetUF0sFromIntruder(intruderEnc, eIType.eTDynamic);
                        for (j = 0; j < dataSetUF0s.Length; j++)
                        {
                            if (System.Convert.ToBoolean(dataSetUF0s[j][10].ToString()))
                            {
                                if (System.Convert.ToDouble(dataSetUF0s[j][8].ToString()) > 0)
                                {
                                    dataBDS = new ArrayList();
                                    dataBDS.Add("m_status");
                                    dataBDS.Add((byte)0);
                                    dataBDS.Add(2);
                                    // The on frame sets bit 8. The off frame below clears it but
                                    // rewrites the two indicator bits from the same row.
                                    address = 8; //switch on SLS flag
                                    status = (ushort)((status & ~address) | address);
                                    address = 512; //set the value of the a-select indicator
                                    // The a-select value from column 11 goes to bit 512 and the
                                    // roll-call value from column 12 goes to bit 1024. Both are
                                    // expected to be 0 or 1, because a value of 2 shifted by 9
                                    // lands on bit 1024 instead.
                                    status = (ushort)((status & ~address) | (ushort)(System.Convert.ToUInt16(dataSetUF0s[j][11].ToString()) << 9));
                                    address = 1024; //set the value of the roll call indicator
                                    // Starting from 2047 with column 11 at 0 and column 12 at 1,
                                    // setting 8 changes nothing, clearing 512 gives 1535, and
                                    // setting 1024 leaves 1535 (bytes 0x05 0xFF).
                                    status = (ushort)((status & ~address) | (ushort)(System.Convert.ToUInt16(dataSetUF0s[j][12].ToString()) << 10));
                                    dataBDS.Add(status);
                                    data = BitConverter.GetBytes(status);
                                    Array.Reverse(data);
                                    dataBDS.Add(data); 
                                    // Both the UF0 on and off waypoints pass the control value 8
                                    // combined with the SI list control field type.
                                    waypointList.Add(new Waypoint(
                                        mytools.GetWaypointTime(System.Convert.ToDouble(dataSetUF0s[j][8].ToString()), true),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][40]),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][41]),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][8]),
                                        (ushort)intruderEnc,
                                        Waypoint.eWType.eModeSControlField,
                                        8 | (ushort)Waypoint.eWMControlField.eces_SIList,
                                        new double[] { mEnvelope, 0, 0 },
                                        dataBDS));

                                }
                                if (System.Convert.ToDouble(dataSetUF0s[j][9].ToString())
                                    < System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][4].ToString()))
                                {
                                    if (j + 1 == dataSetUF0s.Length ||
                                        (j + 1 < dataSetUF0s.Length &&
                                        (System.Convert.ToDouble(dataSetUF0s[j][9].ToString()) !=
                                        System.Convert.ToDouble(dataSetUF0s[j + 1][8].ToString()) ||
                                        (System.Convert.ToDouble(dataSetUF0s[j][9].ToString()) ==
                                        System.Convert.ToDouble(dataSetUF0s[j + 1][8].ToString()) &&
                                        !System.Convert.ToBoolean(dataSetUF0s[j + 1][10].ToString())))))
                                    {
                                        dataBDS = new ArrayList();
                                        dataBDS.Add("m_status");
                                        dataBDS.Add((byte)0);
                                        dataBDS.Add(2);
                                        address = 8; //switch on SLS flag
                                        // Continuing the example, the off frame clears 8 in 1535
                                        // to give 1527. Rewriting 512 with 0 and 1024 with 1
                                        // leaves it at 1527 (bytes 0x05 0xF7).
                                        status = (ushort)((status & ~address));
                                        address = 512; //set the value of the a-select indicator
                                        status = (ushort)((status & ~address) | (ushort)(System.Convert.ToUInt16(dataSetUF0s[j][11].ToString()) << 9));
                                        address = 1024; //set the value of the roll call indicator
                                        status = (ushort)((status & ~address) | (ushort)(System.Convert.ToUInt16(dataSetUF0s[j][12].ToString()) << 10));
                                        dataBDS.Add(status);
                                        data = BitConverter.GetBytes(status);
                                        Array.Reverse(data);
                                        dataBDS.Add(data);
                                        waypointList.Add(new Waypoint(
                                            mytools.GetWaypointTime(System.Convert.ToDouble(dataSetUF0s[j][9].ToString()), true),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][40]),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][41]),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][8]),
                                            (ushort)intruderEnc,
                                            Waypoint.eWType.eModeSControlField,
                                            8 | (ushort)Waypoint.eWMControlField.eces_SIList,
                                            new double[] { mEnvelope, 0, 0 },
                                            dataBDS));

                                    }
                                }
                            }
                        }
                        // DF16 rows follow the same column layout, and each enabled row yields a
                        // status frame and, when the register is in bdsTable, a data frame.
                        dataSetDF16Replies = currentScenario.GetDF16RepliesFromIntruder(intruderEnc, eIType.eTDynamic);
                        for (j = 0; j < dataSetDF16Replies.Length; j++)
                        {
                            if (System.Convert.ToBoolean(dataSetDF16Replies[j][10].ToString()))
                            {
                                if (System.Convert.ToDouble(dataSetDF16Replies[j][8].ToString()) > 0)
                                {
                                    dataBDS = new ArrayList();
                                    dataBDS.Add("m_status");
                                    dataBDS.Add((byte)0);
                                    dataBDS.Add(2);
                                    // The DF16 on frame sets bit 128, and the off frame clears
                                    // only that bit.
                                    address = 128;
                                    // Bit 128 is already set in the starting 2047, so a first DF16
                                    // on frame leaves 2047, and the off frame then gives 1919.
                                    status = (ushort)((status & ~address) | address);
                                    dataBDS.Add(status);
                                    data = BitConverter.GetBytes(status);
                                    Array.Reverse(data);
                                    dataBDS.Add(data); 
                                    waypointList.Add(new Waypoint(
                                        mytools.GetWaypointTime(System.Convert.ToDouble(dataSetDF16Replies[j][8].ToString()), true),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][40]),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][41]),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][8]),
                                        (ushort)intruderEnc,
                                        Waypoint.eWType.eModeSControlField,
                                        128,
                                        new double[] { mEnvelope, 0, 0 },
                                        dataBDS));
                                    data = new byte[8];
                                    Buffer.BlockCopy(mytools.GetBytes(mytools.GetBinFormat(dataSetDF16Replies[j].ItemArray[2].ToString(), 112).Substring(32, 56)), 0, data, 0, 7);
                                    dataBDS = new ArrayList();
                                    // The DF16 data frame goes out only if the DF16 register
                                    // number made it into bdsTable during the collection passes.
                                    // Otherwise only the status frame above is queued.
                                    bdsIndex = bdsTable.IndexOf(mytools.DF16ReplyBDSNumber);

                                    if (bdsIndex >= 0)
                                    {
                                        dataBDS.Add("m_df16");
                                        // The register slot offset is 39 plus 4 per position in
                                        // bdsTable. For example, position 2 gives 47. The order of
                                        // bdsTable is therefore part of the frame layout.
                                        bdsIndex = 39 + (bdsIndex * 4);
                                        // The offset is stored as an int and narrowed to a byte
                                        // only during packing. Position 54 gives 39 + 216 = 255,
                                        // the largest value that fits.
                                        dataBDS.Add(bdsIndex);
                                        dataBDS.Add(5);
                                        dataBDS.Add(0);
                                        dataBDS.Add(data);
                                        // The DF16 data waypoint's control value combines 32 with
                                        // the register type, and its index 3 is 0 like the other
                                        // data frames.
                                        waypointList.Add(new Waypoint(
                                            mytools.GetWaypointTime(System.Convert.ToDouble(dataSetDF16Replies[j][8].ToString()), true),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][40]),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][41]),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][8]),
                                            (ushort)intruderEnc,
                                            Waypoint.eWType.eModeSDataField,
                                            32 | (ushort)Waypoint.eWMDataType.eEHBDSRegister,
                                            new double[] { mEnvelope, 0, 0 },
                                            dataBDS));

                                    }
                                }
                                if (System.Convert.ToDouble(dataSetDF16Replies[j][9].ToString())
                                    < System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][4].ToString()))
                                {
                                    if (j + 1 == dataSetDF16Replies.Length ||
                                        (j + 1 < dataSetDF16Replies.Length &&
                                        (System.Convert.ToDouble(dataSetDF16Replies[j][9].ToString()) !=
                                        System.Convert.ToDouble(dataSetDF16Replies[j + 1][8].ToString()) ||
                                        (System.Convert.ToDouble(dataSetDF16Replies[j][9].ToString()) ==
                                        System.Convert.ToDouble(dataSetDF16Replies[j + 1][8].ToString()) &&
                                        !System.Convert.ToBoolean(dataSetDF16Replies[j + 1][10].ToString())))))
                                    {
                                        dataBDS = new ArrayList();
                                        dataBDS.Add("m_status");
                                        dataBDS.Add((byte)0);
                                        dataBDS.Add(2);
                                        address = 128;
                                        status = (ushort)((status & ~address));
                                        dataBDS.Add(status);
                                        data = BitConverter.GetBytes(status);
                                        Array.Reverse(data);
                                        dataBDS.Add(data);
                                        waypointList.Add(new Waypoint(
                                            mytools.GetWaypointTime(System.Convert.ToDouble(dataSetDF16Replies[j][9].ToString()), true),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][40]),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][41]),
                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][8]),
                                            (ushort)intruderEnc,
                                            Waypoint.eWType.eModeSControlField,
                                            address,
                                            new double[] { mEnvelope, 0, 0 },
                                            dataBDS));

                                    }
                                }
                            }
                        }
                        // Only "Mode S TCAS Only" intruders carry one-shot replies.
                        if (currentScenario.dataSetScenario.Tables[3].Rows[i][1].ToString().Contains("Mode S TCAS Only"))
                        {
                            // One-shot rows use column 1 for time, 2 for enable, 3 for the mode
                            // name, 5 for the hex data, 7 for the RI choice and 8 for an address
                            // passed to the parity routine.
                            dataSetOSs = currentScenario.GetOSsFromIntruder(intruderEnc, eIType.eTDynamic);
                            for (j = 0; j < dataSetOSs.Length; j++)
                            {
                                if (System.Convert.ToBoolean(dataSetOSs[j][2].ToString()))
                                {
                                    // Six hex zeros are appended before the length is taken, so
                                    // the bit count is the hex length times 4. For example, 22 hex
                                    // characters plus 6 gives 112 bits, and 8 plus 6 gives 56.
                                    ds = dataSetOSs[j].ItemArray[5].ToString() + "000000";
                                    total = (short)(ds.Length * 4);
                                    smode = dataSetOSs[j].ItemArray[3].ToString();
                                    // The hex text with its appended zeros becomes a bit string
                                    // exactly total bits long.
                                    ds = mytools.GetBinFormat(ds, total);
                                    receiver_mode = mytools.OneShotDataModes;

                                    // A mode name not found in OneShotDataModes gives -1, and the
                                    // one-shot is dropped. The case numbers below are positions in
                                    // that list.
                                    int modetype = Array.FindIndex(receiver_mode,
                                        delegate(string s)
                                        {
                                            // Names must match exactly, including case.
                                            return s == smode;
                                        });
                                    if (modetype >= 0)
                                    {
                                        // The buffer is 14 bytes for both lengths. A 56-bit reply
                                        // fills the first 7 and leaves the rest zero.
                                        data = new byte[14];
                                        // Parity is written into ds by ref, so the copy below must
                                        // come after this call.
                                        mytools.AddressedSquittersParity((byte)modetype,
                                        System.Convert.ToUInt32(dataSetOSs[j].ItemArray[8].ToString()),
                                        (uint)mytools.OwnModeSAA, ref ds);
                                        // A 112-bit reply copies 14 bytes with length code 8. Any
                                        // other length copies 7 bytes with code 5.
                                        Buffer.BlockCopy(mytools.GetBytes(ds), 0, data, 0, total == 112 ? 14 : 7);
                                        // One-shot frame lists hold only three entries: header
                                        // byte 39, the length code and the data, without the name
                                        // tag and status of waypoint frames. They go only into
                                        // oneShotList, which is never packed into a frame array.
                                        dataBDS = new ArrayList();
                                        dataBDS.Add((byte)39);
                                        dataBDS.Add(total == 112 ? 8 : 5);
                                        dataBDS.Add(data);

										// A mode position above 4 matches no case, so such a
										// one-shot adds nothing.
										switch (modetype)
										{
											case 0: // DF0
                                                // One-shots have control value 0 and an envelope of
                                                // three zeros, and their time comes from
                                                // GetOneShotTime. DF0 picks its type by length: 112
                                                // bits gives the addressed squitter type, anything
                                                // else the ACAS inhibited type.
                                                oneShotList.Add(new Waypoint(
                                                    mytools.GetOneShotTime(System.Convert.ToDouble(dataSetOSs[j][1].ToString()), false),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][40]),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][41]),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][8]),
                                                    (ushort)intruderEnc,
                                                    (total == 112 ? Waypoint.eWType.eDF0withAddressedSquitter : Waypoint.eWType.eDF0withACASInhibited),
                                                    0,
                                                    new double[3],
                                                    dataBDS));
												break;
											case 1: // DF4
                                                // A DF4 reply whose first 5 bits equal 16 and whose
                                                // bits 32-39 equal the coordination UDS is marked
                                                // RI9 or RI11 by column 7. Any other DF4 reply is
                                                // marked other.
                                                if (System.Convert.ToByte(ds.Substring(0, 5), 2) == 16 &&
                                                    System.Convert.ToInt16(ds.Substring(32, 8), 2) == mytools.UDSCoordination)
												{
													// Column 7 true gives RI9, and false gives RI11. For
													// example, a reply whose bits start 10000 has a
													// 5-bit value of 16 and passes the first test.
													if ( System.Convert.ToBoolean(dataSetOSs[j][7].ToString()) )
													{
                                                        oneShotList.Add( new Waypoint(
                                                            mytools.GetOneShotTime(System.Convert.ToDouble(dataSetOSs[j][1].ToString()), false),
                                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][40]),
                                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][41]),
                                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][8]),
                                                            (ushort)intruderEnc,
                                                            Waypoint.eWType.eDF4withRI9,
                                                            0,
                                                            new double[3],
                                                            dataBDS));
                                                    }
													else
													{
                                                        oneShotList.Add(new Waypoint(
                                                            mytools.GetOneShotTime(System.Convert.ToDouble(dataSetOSs[j][1].ToString()), false),
                                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][40]),
                                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][41]),
                                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][8]),
                                                            (ushort)intruderEnc,
                                                            Waypoint.eWType.eDF4withRI11TCAS,
                                                            0,
                                                            new double[3],
                                                            dataBDS));
													}
												}
												else
												{
                                                    oneShotList.Add(new Waypoint(
                                                            mytools.GetOneShotTime(System.Convert.ToDouble(dataSetOSs[j][1].ToString()), false),
                                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][40]),
                                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][41]),
                                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][8]),
                                                            (ushort)intruderEnc,
                                                            Waypoint.eWType.eDF4withOtherResponseType,
                                                            0,
                                                            new double[3],
                                                            dataBDS));
												}
												break;
											case 2: // DF5
                                                // DF5 chooses its type by length the same way as
                                                // DF0.
                                                oneShotList.Add(new Waypoint(
                                                    mytools.GetOneShotTime(System.Convert.ToDouble(dataSetOSs[j][1].ToString()), false),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][40]),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][41]),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][8]),
                                                    (ushort)intruderEnc,
                                                    (total == 112 ? Waypoint.eWType.eDF5withAddressedSquitter : Waypoint.eWType.eDF5withACASInhibited),
                                                    0,
                                                    new double[3],
                                                    dataBDS));
											    break;
											case 3: // DF11
                                                // DF11 uses a single type whatever the reply length.
                                                oneShotList.Add(new Waypoint(
                                                    mytools.GetOneShotTime(System.Convert.ToDouble(dataSetOSs[j][1].ToString()), false),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][40]),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][41]),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][8]),
                                                    (ushort)intruderEnc,
                                                    (Waypoint.eWType.eDF11),
                                                    0,
                                                    new double[3],
                                                    dataBDS));
											    break;
											case 4: // DF24
                                                oneShotList.Add(new Waypoint(
                                                    mytools.GetOneShotTime(System.Convert.ToDouble(dataSetOSs[j][1].ToString()), false),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][40]),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][41]),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][8]),
                                                    (ushort)intruderEnc,
                                                    (Waypoint.eWType.eDF11),
                                                    0,
                                                    new double[3],
                                                    dataBDS));
											    break;
										}
                                    }
                                }
                            }							
                        }

                    }
                    else if (ScenarioMode == eTTGScenarioMode.eTTGScenarioMode_SLS)
                    {
                        // In SLS mode, non-Mode S dynamic intruders are defined here at once in
                        // table order instead of being collected for sorting.
                        FromUIToKernel.Scenario_DefineDynamicIntruder_ModeC(
							intruderEnc,
							selOwnAltitude,
							ownPAR,
							antennaGain,
							rxGain, 
							currentScenario.dataSetScenario.Tables[3].Rows[i].ItemArray,
							System.Convert.ToBoolean(currentScenario.dataSetScenario.Tables[0].Rows[0][26]),
                            currentScenario.ScenarioType);
                    }
                    else
                    {
                        // Non-Mode S intruders outside SLS mode are collected here and defined in
                        // sorted order after the loop.
                        if (mSortedArray[counter] == null)
                        {
                            // The dynamic sort key is column 10 of the intruder row, while the
                            // static pass uses column 8.
                            mSortedArray[counter] = new ModeC(
                                (ushort)intruderEnc,
                                System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[3].Rows[i][10].ToString()));
                            counter++;
                        }
                    }
                    // Ownship-based waypoints are added only in that mode. Time and elapsed
                    // scenarios rely on the timed entries above.
                    if (WPBy == eScenarioWaypointsBy.Ownship)
                    {
                        // DoWPL gets the shared list by ref and the encoder number as both
                        // intruder and id, the same id the timed entries use.
                        DoWPL(intruderEnc,
                            (ushort)intruderEnc,
                            eIType.eTDynamic, ownPAR,
                            currentScenario.dataSetScenario.Tables[3].Rows[i].ItemArray, ref waypointList);
                    }
                }
            }
            // In SLS mode the dynamic Mode C intruders were already defined inside the loop, so
            // nothing was collected.
            if (ScenarioMode != eTTGScenarioMode.eTTGScenarioMode_SLS)
            {
                // Only the first counter slots are sorted, because the rest of the 432-slot array
                // is null. The order comes from the ModeC comparison.
                Array.Sort(mSortedArray, 0, counter);
                // Definitions follow the sorted order, not the table order.
                for (j = 0; j < counter; j++)
                {
                    // The row is found as IntruderNumber - 1, so encoder number n must sit at row
                    // n - 1 of table 3. For example, encoder 5 reads row 4.
                    FromUIToKernel.Scenario_DefineDynamicIntruder_ModeC(
                        (short)mSortedArray[j].IntruderNumber,
                        selOwnAltitude,
                        ownPAR,
                        antennaGain,
                        rxGain, 
                        currentScenario.dataSetScenario.Tables[3].Rows[mSortedArray[j].IntruderNumber - 1].ItemArray,
                        System.Convert.ToBoolean(currentScenario.dataSetScenario.Tables[0].Rows[0][26]),
                        currentScenario.ScenarioType);
                    mytools.ElapsedTime(25);
                }
                // The array and count are cleared so the static Mode C pass starts empty.
                mSortedArray = new ModeC[432];
                counter = 0;
            }
            // Static Intruders
            for (i = 0; i < currentScenario.dataSetScenario.Tables[2].Rows.Count; i++)
            {
                if (System.Convert.ToBoolean(currentScenario.dataSetScenario.Tables[2].Rows[i][2].ToString()))
                {
                    intruderEnc = System.Convert.ToInt16(currentScenario.dataSetScenario.Tables[2].Rows[i][0].ToString());

                    // Static intruders use the same four type texts to decide Mode S.
                    if (currentScenario.dataSetScenario.Tables[2].Rows[i][1].ToString().Contains("FFS") ||
                        currentScenario.dataSetScenario.Tables[2].Rows[i][1].ToString().Contains("Mode S Extended") ||
                        currentScenario.dataSetScenario.Tables[2].Rows[i][1].ToString().Contains("Mode S TCAS Only") ||
                        currentScenario.dataSetScenario.Tables[2].Rows[i][1].ToString().Contains("TIS-B Only"))
                    {
                        // Static Mode S definitions continue from whatever status the dynamic pass
                        // left.
                        FromUIToKernel.Scenario_DefineStaticIntruder_ModeS(
							intruderEnc,
							selOwnAltitude,
							ownPAR,
							antennaGain,
							rxGain,
							currentScenario.dataSetScenario.Tables[2].Rows[i].ItemArray, 
							bdsTable,
							System.Convert.ToBoolean(currentScenario.dataSetScenario.Tables[0].Rows[0][26]),
                            currentScenario.ScenarioType,
                            ref status);
                        mytools.ElapsedTime(25);

                        // Static entries are built as for dynamic ones, except for the id, the
                        // position columns and the end-time column.
                        dataSetCoordinations = currentScenario.GetCoordinationsFromIntruder(intruderEnc, eIType.eTStatic);
                        for (j = 0; j < dataSetCoordinations.Length; j++)
                        {
                            if (System.Convert.ToBoolean(dataSetCoordinations[j][10].ToString()))
                            {
                                if (System.Convert.ToDouble(dataSetCoordinations[j][8].ToString()) > 0)
                                {
                                    if (System.Convert.ToBoolean(dataSetCoordinations[j][14].ToString()))
                                    { // Transmit Coordination
                                        // Static transmit and receive frames change bits 64 and
                                        // 2048 exactly as the dynamic ones do.
                                        dataBDS = new ArrayList();
                                        dataBDS.Add("m_status");
                                        dataBDS.Add((byte)0);
                                        dataBDS.Add(2);
                                        address = 64;
                                        status = (ushort)((status & ~address) | address); // SLS Interrogation
                                        address = 2048; // Turn-On Mode C Transmission
                                        status = (ushort)(status & ~address);
                                        dataBDS.Add(status);
                                        data = BitConverter.GetBytes(status);
                                        Array.Reverse(data);
                                        dataBDS.Add(data);
                                        // Static intruder waypoints use the encoder number plus 32
                                        // as their waypoint id. Position comes from columns 38, 39
                                        // and 6 instead of the dynamic columns 40, 41 and 8.
                                        waypointList.Add(new Waypoint(
											mytools.GetWaypointTime(System.Convert.ToDouble(dataSetCoordinations[j][8].ToString()), true),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][38]),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][39]),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][6]),
											(ushort)(intruderEnc + 32),
											Waypoint.eWType.eModeSControlField,
											(ushort)(address | 64),
											new double[] { mEnvelope, 0, 0 },
											dataBDS));
                                    }
                                    else
                                    { // Receive Coordination
                                        dataBDS = new ArrayList();
                                        dataBDS.Add("m_status");
                                        dataBDS.Add((byte)0);
                                        dataBDS.Add(2);
                                        address = 64;
                                        status = (ushort)((status & ~address));
                                        address = 2048; // Turn-On Mode C Transmission
                                        status = (ushort)((status & ~address) | address);
                                        dataBDS.Add(status);
                                        data = BitConverter.GetBytes(status);
                                        Array.Reverse(data);
                                        dataBDS.Add(data);
                                        waypointList.Add(new Waypoint(
											mytools.GetWaypointTime(System.Convert.ToDouble(dataSetCoordinations[j][8].ToString()), true),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][38]),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][39]),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][6]),
											(ushort)(intruderEnc + 32),
											Waypoint.eWType.eModeSControlField,
											(ushort)(address | 64),
											new double[] { mEnvelope, 0, 0 },
											dataBDS));
                                    }
                                    data = new byte[8];
                                    Buffer.BlockCopy(mytools.GetBytes(mytools.GetBinFormat(dataSetCoordinations[j].ItemArray[2].ToString(), 112).Substring(32, 56)), 0, data, 0, 7);
                                    dataBDS = new ArrayList();
                                    dataBDS.Add("m_coord");
                                    dataBDS.Add((byte)103);
                                    dataBDS.Add(5);
                                    dataBDS.Add(0);
                                    dataBDS.Add(data);
                                    // Static data waypoints also use the id plus 32, so all frames
                                    // of one static intruder share that id.
                                    waypointList.Add(new Waypoint(
                                        mytools.GetWaypointTime(System.Convert.ToDouble(dataSetCoordinations[j][8].ToString()), true),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][38]),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][39]),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][6]),
                                        (ushort)(intruderEnc + 32),
                                        Waypoint.eWType.eModeSDataField,
                                        (ushort)Waypoint.eWMDataType.eded_ELM,
                                        new double[] { mEnvelope, 0, 0 },
                                        dataBDS));
                                }
                                // For static intruders the end time is compared with column 49
                                // instead of column 4.
                                if (System.Convert.ToDouble(dataSetCoordinations[j][9].ToString())
                                    < System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][49].ToString()))
                                {
                                    if (j + 1 == dataSetCoordinations.Length ||
                                        (j + 1 < dataSetCoordinations.Length &&
                                        (System.Convert.ToDouble(dataSetCoordinations[j][9].ToString()) !=
                                        System.Convert.ToDouble(dataSetCoordinations[j + 1][8].ToString()) ||
                                        (System.Convert.ToDouble(dataSetCoordinations[j][9].ToString()) ==
                                        System.Convert.ToDouble(dataSetCoordinations[j + 1][8].ToString()) &&
                                        !System.Convert.ToBoolean(dataSetCoordinations[j + 1][10].ToString())))))
                                    {
                                        dataBDS = new ArrayList();
                                        dataBDS.Add("m_status");
                                        dataBDS.Add((byte)0);
                                        dataBDS.Add(2);
                                        address = 64;
                                        status = (ushort)((status & ~address) );
                                        address = 2048; // Turn-On Mode C Transmission
                                        status = (ushort)((status & ~address) );
                                        dataBDS.Add(status);
                                        data = BitConverter.GetBytes(status);
                                        Array.Reverse(data);
                                        dataBDS.Add(data);
                                        waypointList.Add(new Waypoint(
											mytools.GetWaypointTime(System.Convert.ToDouble(dataSetCoordinations[j][9].ToString()), true),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][38]),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][39]),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][6]),
											(ushort)(intruderEnc + 32),
											Waypoint.eWType.eModeSControlField,
											(ushort)(address | 64),
											new double[] { mEnvelope, 0, 0 },
											dataBDS));

                                    }
                                }
                            }
                        }
                        // Static broadcasts follow the dynamic rules, with the static id, the
                        // static position columns and column 49 as the end time.
                        dataSetBroadcasts = currentScenario.GetBroadcastsFromIntruder(intruderEnc, eIType.eTStatic);
                        for (j = 0; j < dataSetBroadcasts.Length; j++)
                        {
                            if (System.Convert.ToBoolean(dataSetBroadcasts[j][10].ToString()))
                            {
                                if (System.Convert.ToDouble(dataSetBroadcasts[j][8].ToString()) > 0)
                                {
                                    dataBDS = new ArrayList();
                                    dataBDS.Add("m_status");
                                    dataBDS.Add((byte)0);
                                    dataBDS.Add(2);
                                    address = 256; // ES Broadcast Message
                                    status = (ushort)((status & ~address) | address); 
                                    dataBDS.Add(status);
                                    data = BitConverter.GetBytes(status);
                                    Array.Reverse(data);
                                    dataBDS.Add(data); 
                                    waypointList.Add(new Waypoint(
										mytools.GetWaypointTime(System.Convert.ToDouble(dataSetBroadcasts[j][8].ToString()), false),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][38]),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][39]),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][6]),
                                        (ushort)(intruderEnc + 32),
                                        Waypoint.eWType.eModeSControlField,
                                        address ,
                                        new double[] { mEnvelope, 0, 0 },
                                        dataBDS));
                                    data = new byte[8];
                                    Buffer.BlockCopy(mytools.GetBytes(mytools.GetBinFormat(dataSetBroadcasts[j].ItemArray[2].ToString(), 112).Substring(32, 56)), 0, data, 0, 7);
                                    dataBDS = new ArrayList();
                                    dataBDS.Add("m_brdCst");
                                    dataBDS.Add((byte)107);
                                    dataBDS.Add(5);
                                    dataBDS.Add(0);
                                    dataBDS.Add(data); 
                                    waypointList.Add(new Waypoint(
                                        mytools.GetWaypointTime(System.Convert.ToDouble(dataSetBroadcasts[j][8].ToString()), false),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][38]),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][39]),
                                        System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][6]),
                                        (ushort)(intruderEnc + 32),
                                        Waypoint.eWType.eModeSDataField,
                                        64 | (ushort)Waypoint.eWMDataType.eEBMessage,
                                        new double[] { mEnvelope, 0, 0 },
                                        dataBDS));

                                }
                                if (System.Convert.ToDouble(dataSetBroadcasts[j][9].ToString())
                                    < System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][49].ToString()))
                                {
                                    if (j + 1 == dataSetBroadcasts.Length ||
                                        (j + 1 < dataSetBroadcasts.Length &&
                                        (System.Convert.ToDouble(dataSetBroadcasts[j][9].ToString()) !=
                                        System.Convert.ToDouble(dataSetBroadcasts[j + 1][8].ToString()) ||
                                        (System.Convert.ToDouble(dataSetBroadcasts[j][9].ToString()) ==
                                        System.Convert.ToDouble(dataSetBroadcasts[j + 1][8].ToString()) &&
                                        !System.Convert.ToBoolean(dataSetBroadcasts[j + 1][10].ToString())))))
                                    {
                                        dataBDS = new ArrayList();
                                        dataBDS.Add("m_status");
                                        dataBDS.Add((byte)0);
                                        dataBDS.Add(2);
                                        address = 256;
                                        status = (ushort)((status & ~address));
                                        dataBDS.Add(status);
                                        data = BitConverter.GetBytes(status);
                                        Array.Reverse(data);
                                        dataBDS.Add(data);
                                        waypointList.Add(new Waypoint(
											mytools.GetWaypointTime(System.Convert.ToDouble(dataSetBroadcasts[j][9].ToString()), false),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][38]),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][39]),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][6]),
											(ushort)(intruderEnc + 32),
											Waypoint.eWType.eModeSControlField,
											address,
											new double[] { mEnvelope, 0, 0 },
											dataBDS));

                                    }
                                }
                            }
                        }
                        // Static UF0 entries follow the dynamic ones, including the indicator bits
                        // from columns 11 and 12.
                        dataSetUF0s = currentScenario.GetUF0sFromIntruder(intruderEnc, eIType.eTStatic);
                        for (j = 0; j < dataSetUF0s.Length; j++)
                        {
                            if (System.Convert.ToBoolean(dataSetUF0s[j][10].ToString()))
                            {
                                if (System.Convert.ToDouble(dataSetUF0s[j][8].ToString()) > 0)
                                {
                                    dataBDS = new ArrayList();
                                    dataBDS.Add("m_status");
                                    dataBDS.Add((byte)0);
                                    dataBDS.Add(2);
                                    address = 8; //switch on SLS flag
                                    status = (ushort)((status & ~address) | address);
                                    address = 512; //set the value of the a-select indicator
                                    status = (ushort)((status & ~address) | (ushort)(System.Convert.ToUInt16(dataSetUF0s[j][11].ToString()) << 9));
                                    address = 1024; //set the value of the roll call indicator
                                    status = (ushort)((status & ~address) | (ushort)(System.Convert.ToUInt16(dataSetUF0s[j][12].ToString()) << 10));
                                    dataBDS.Add(status);
                                    data = BitConverter.GetBytes(status);
                                    Array.Reverse(data);
                                    dataBDS.Add(data); 
                                    waypointList.Add(new Waypoint(
										mytools.GetWaypointTime(System.Convert.ToDouble(dataSetUF0s[j][8].ToString()), true),
										System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][38]),
										System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][39]),
										System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][6]),
										(ushort)(intruderEnc + 32),
										Waypoint.eWType.eModeSControlField,
                                        8 | (ushort)Waypoint.eWMControlField.eces_SIList,
										new double[] { mEnvelope, 0, 0 },
										dataBDS));

                                }
                                if (System.Convert.ToDouble(dataSetUF0s[j][9].ToString())
                                    < System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][49].ToString()))
                                {
                                    if (j + 1 == dataSetUF0s.Length ||
                                        (j + 1 < dataSetUF0s.Length &&
                                        (System.Convert.ToDouble(dataSetUF0s[j][9].ToString()) !=
                                        System.Convert.ToDouble(dataSetUF0s[j + 1][8].ToString()) ||
                                        (System.Convert.ToDouble(dataSetUF0s[j][9].ToString()) ==
                                        System.Convert.ToDouble(dataSetUF0s[j + 1][8].ToString()) &&
                                        !System.Convert.ToBoolean(dataSetUF0s[j + 1][10].ToString())))))
                                    {
                                        dataBDS = new ArrayList();
                                        dataBDS.Add("m_status");
                                        dataBDS.Add((byte)0);
                                        dataBDS.Add(2);
                                        address = 8; //switch on SLS flag
                                        status = (ushort)((status & ~address));
                                        address = 512; //set the value of the a-select indicator
                                        status = (ushort)((status & ~address) | (ushort)(System.Convert.ToUInt16(dataSetUF0s[j][11].ToString()) << 9));
                                        address = 1024; //set the value of the roll call indicator
                                        status = (ushort)((status & ~address) | (ushort)(System.Convert.ToUInt16(dataSetUF0s[j][12].ToString()) << 10));
                                        dataBDS.Add(status);
                                        data = BitConverter.GetBytes(status);
                                        Array.Reverse(data);
                                        dataBDS.Add(data);
                                        waypointList.Add(new Waypoint(
											mytools.GetWaypointTime(System.Convert.ToDouble(dataSetUF0s[j][9].ToString()), true),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][38]),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][39]),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][6]),
											(ushort)(intruderEnc + 32),
											Waypoint.eWType.eModeSControlField,
                                            8 | (ushort)Waypoint.eWMControlField.eces_SIList,
											new double[] { mEnvelope, 0, 0 },
											dataBDS));

                                    }
                                }
                            }
                        }
                        // Static DF16 entries follow the dynamic ones, with the status bit 128 and
                        // the same register offset rule.
                        dataSetDF16Replies = currentScenario.GetDF16RepliesFromIntruder(intruderEnc, eIType.eTStatic);
                        for (j = 0; j < dataSetDF16Replies.Length; j++)
                        {
                            if (System.Convert.ToBoolean(dataSetDF16Replies[j][10].ToString()))
                            {
                                if (System.Convert.ToDouble(dataSetDF16Replies[j][8].ToString()) > 0)
                                {
                                    dataBDS = new ArrayList();
                                    dataBDS.Add("m_status");
                                    dataBDS.Add((byte)0);
                                    dataBDS.Add(2);
                                    address = 128;
                                    status = (ushort)((status & ~address) | address);
                                    dataBDS.Add(status);
                                    data = BitConverter.GetBytes(status);
                                    Array.Reverse(data);
                                    dataBDS.Add(data); 
                                    waypointList.Add(new Waypoint(
										mytools.GetWaypointTime(System.Convert.ToDouble(dataSetDF16Replies[j][8].ToString()), true),
										System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][38]),
										System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][39]),
										System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][6]),
										(ushort)(intruderEnc + 32),
										Waypoint.eWType.eModeSControlField,
										128,
										new double[] { mEnvelope, 0, 0 },
										dataBDS));
                                    data = new byte[8];
                                    Buffer.BlockCopy(mytools.GetBytes(mytools.GetBinFormat(dataSetDF16Replies[j].ItemArray[2].ToString(), 112).Substring(32, 56)), 0, data, 0, 7);
                                    dataBDS = new ArrayList();
                                    // This is the same lookup as for dynamic intruders, so static
                                    // and dynamic DF16 frames get the same offset.
                                    bdsIndex = bdsTable.IndexOf(mytools.DF16ReplyBDSNumber);

                                    if (bdsIndex >= 0)
                                    {
                                        dataBDS.Add("m_df16");
                                        bdsIndex = 39 + (bdsIndex * 4);
                                        dataBDS.Add(bdsIndex);
                                        dataBDS.Add(5);
                                        dataBDS.Add(0);
                                        dataBDS.Add(data);
                                        waypointList.Add(new Waypoint(
											mytools.GetWaypointTime(System.Convert.ToDouble(dataSetDF16Replies[j][8].ToString()), true),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][38]),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][39]),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][6]),
											(ushort)(intruderEnc + 32),
											Waypoint.eWType.eModeSDataField,
											32 | (ushort)Waypoint.eWMDataType.eEHBDSRegister,
											new double[] { mEnvelope, 0, 0 },
											dataBDS));

                                    }
                                }
                                if (System.Convert.ToDouble(dataSetDF16Replies[j][9].ToString())
                                    < System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][49].ToString()))
                                {
                                    if (j + 1 == dataSetDF16Replies.Length ||
                                        (j + 1 < dataSetDF16Replies.Length &&
                                        (System.Convert.ToDouble(dataSetDF16Replies[j][9].ToString()) !=
                                        System.Convert.ToDouble(dataSetDF16Replies[j + 1][8].ToString()) ||
                                        (System.Convert.ToDouble(dataSetDF16Replies[j][9].ToString()) ==
                                        System.Convert.ToDouble(dataSetDF16Replies[j + 1][8].ToString()) &&
                                        !System.Convert.ToBoolean(dataSetDF16Replies[j + 1][10].ToString())))))
                                    {
                                        dataBDS = new ArrayList();
                                        dataBDS.Add("m_status");
                                        dataBDS.Add((byte)0);
                                        dataBDS.Add(2);
                                        address = 128;
                                        status = (ushort)((status & ~address));
                                        dataBDS.Add(status);
                                        data = BitConverter.GetBytes(status);
                                        Array.Reverse(data);
                                        dataBDS.Add(data);
                                        waypointList.Add(new Waypoint(
											mytools.GetWaypointTime(System.Convert.ToDouble(dataSetDF16Replies[j][9].ToString()), true),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][38]),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][39]),
											System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][6]),
											(ushort)(intruderEnc + 32),
											Waypoint.eWType.eModeSControlField,
											address,
											new double[] { mEnvelope, 0, 0 },
											dataBDS));

                                    }
                                }
                            }
                        }
                        // Only Mode S TCAS Only static intruders get one-shots, built as for
                        // dynamic intruders with the id plus 32 and static positions.
                        if (currentScenario.dataSetScenario.Tables[2].Rows[i][1].ToString().Contains("Mode S TCAS Only"))
                        {
                            dataSetOSs = currentScenario.GetOSsFromIntruder(intruderEnc, eIType.eTStatic);
                            for (j = 0; j < dataSetOSs.Length; j++)
                            {
                                if (System.Convert.ToBoolean(dataSetOSs[j][2].ToString()))
                                {
                                    ds = dataSetOSs[j].ItemArray[5].ToString() + "000000";
                                    total = (short)(ds.Length * 4);
                                    smode = dataSetOSs[j].ItemArray[3].ToString();

                                    ds = mytools.GetBinFormat(ds, total);
                                    receiver_mode = mytools.OneShotDataModes;
                                    int modetype = Array.FindIndex(receiver_mode,
                                        delegate(string s)
                                        {
                                            return s == smode;
                                        });
                                    if (modetype >= 0)
                                    {
                                        data = new byte[14];
                                        mytools.AddressedSquittersParity((byte)modetype,
										System.Convert.ToUInt32(dataSetOSs[j].ItemArray[8].ToString()),
                                        (uint)mytools.OwnModeSAA, ref ds);
                                        Buffer.BlockCopy(mytools.GetBytes(ds), 0, data, 0, total == 112 ? 14 : 7);
                                        dataBDS = new ArrayList();
                                        dataBDS.Add((byte)39);
                                        dataBDS.Add(total == 112 ? 8 : 5);
                                        dataBDS.Add(data);
										switch (modetype)
										{
											case 0: // DF0
                                                oneShotList.Add(new Waypoint(
													mytools.GetOneShotTime(System.Convert.ToDouble(dataSetOSs[j][1].ToString()), false),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][38]),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][39]),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][6]),
                                                    (ushort)(intruderEnc + 32),
                                                    (total == 112 ? Waypoint.eWType.eDF0withAddressedSquitter : Waypoint.eWType.eDF0withACASInhibited),
                                                    0,
                                                    new double[3],
                                                    dataBDS));
												break;
											case 1: // DF4
                                                if (System.Convert.ToByte(ds.Substring(0, 5), 2) == 16 &&
                                                    System.Convert.ToInt16(ds.Substring(32, 8), 2) == mytools.UDSCoordination)
												{
													if ( System.Convert.ToBoolean(dataSetOSs[j][7].ToString()) )
													{
                                                        oneShotList.Add(new Waypoint(
                                                            mytools.GetOneShotTime(System.Convert.ToDouble(dataSetOSs[j][1].ToString()), false),
                                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][38]),
                                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][39]),
                                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][6]),
                                                            (ushort)(intruderEnc + 32),
                                                            Waypoint.eWType.eDF4withRI9,
                                                            0,
                                                            new double[3],
                                                            dataBDS));
                                                    }
													else
													{
                                                        oneShotList.Add(new Waypoint(
                                                            mytools.GetOneShotTime(System.Convert.ToDouble(dataSetOSs[j][1].ToString()), false),
                                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][38]),
                                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][39]),
                                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][6]),
                                                            (ushort)(intruderEnc + 32),
                                                            Waypoint.eWType.eDF4withRI11TCAS,
                                                            0,
                                                            new double[3],
                                                            dataBDS));
													}
												}
												else
												{
                                                    oneShotList.Add(new Waypoint(
                                                            mytools.GetOneShotTime(System.Convert.ToDouble(dataSetOSs[j][1].ToString()), false),
                                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][38]),
                                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][39]),
                                                            System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][6]),
                                                            (ushort)(intruderEnc + 32),
                                                            Waypoint.eWType.eDF4withOtherResponseType,
                                                            0,
                                                            new double[3],
                                                            dataBDS));
												}
												break;
											case 2: // DF5
                                                oneShotList.Add(new Waypoint(
                                                    mytools.GetOneShotTime(System.Convert.ToDouble(dataSetOSs[j][1].ToString()), false),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][38]),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][39]),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][6]),
                                                    (ushort)(intruderEnc + 32),
                                                    (total == 112 ? Waypoint.eWType.eDF5withAddressedSquitter : Waypoint.eWType.eDF5withACASInhibited),
                                                    0,
                                                    new double[3],
                                                    dataBDS));
												break;
											case 3: // DF11
                                                oneShotList.Add(new Waypoint(
                                                    mytools.GetOneShotTime(System.Convert.ToDouble(dataSetOSs[j][1].ToString()), false),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][38]),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][39]),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][6]),
                                                    (ushort)(intruderEnc + 32),
                                                    (Waypoint.eWType.eDF11),
                                                    0,
                                                    new double[3],
                                                    dataBDS));
												break;
											case 4: // DF24
                                                oneShotList.Add(new Waypoint(
                                                    mytools.GetOneShotTime(System.Convert.ToDouble(dataSetOSs[j][1].ToString()), false),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][38]),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][39]),
                                                    System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][6]),
                                                    (ushort)(intruderEnc + 32),
                                                    (Waypoint.eWType.eDF11),
                                                    0,
                                                    new double[3],
                                                    dataBDS));
												break;
										}
                                    }
                                }
                            }							
                        }
                    }
                    else
                    {
                        // Static non-Mode S intruders are collected for the sorted Mode C pass
                        // below in every scenario mode.
                        if (mSortedArray[counter] == null)
                        {
                            // Static Mode C intruders sort on column 8.
                            mSortedArray[counter] = new ModeC(
                                (ushort)intruderEnc,
                                System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[2].Rows[i][8].ToString()));
                            counter++;
                        }
                    }
                }
            }
            // In SLS mode counter is still 0 here because the dynamic pass collected nothing, so
            // only static intruders are sorted.
            Array.Sort(mSortedArray, 0, counter);
            for (j = 0; j < counter; j++)
            {
                // Rows are found as IntruderNumber - 1 in table 2, so static encoder numbers must
                // match their row positions too.
                FromUIToKernel.Scenario_DefineStaticIntruder_ModeC(
                    (short)mSortedArray[j].IntruderNumber,
                    selOwnAltitude,
                    ownPAR,
                    antennaGain,
                    rxGain, 
                    currentScenario.dataSetScenario.Tables[2].Rows[mSortedArray[j].IntruderNumber - 1].ItemArray,
                    System.Convert.ToBoolean(currentScenario.dataSetScenario.Tables[0].Rows[0][26]),
                    currentScenario.ScenarioType);
                mytools.ElapsedTime(25);
            }
            // The end-of-Mode C marker is sent only after at least one static Mode C definition.
            if (counter > 0)
            {
                FromUIToKernel.Scenario_DefineStaticIntruder_EndOfModeC();
            }
            
            // Test 23 rewrites the ground interrogations with the own Mode S address before they
            // are read below.
            if (SpecialTestNumber == 23)
            {
                currentScenario.UpdateGndInterrogationByOwnAddress((uint)mytools.OwnModeSAA);
            }

            // Ground Stations
            for (i = 0; i < currentScenario.dataSetScenario.Tables[4].Rows.Count; i++)
            {
                // Ground stations use column 1 as their enable flag, unlike the intruders' column
                // 2.
                if (System.Convert.ToBoolean(currentScenario.dataSetScenario.Tables[4].Rows[i][1].ToString()))
                {
                    intruderEnc = System.Convert.ToInt16(currentScenario.dataSetScenario.Tables[4].Rows[i][0].ToString());
                    // The 14-byte buffer is sent as created when the station has no interrogation
                    // rows.
                    data7 = new byte[14];

                    // The first row by start time defines the station's own frame.
                    dataSetBroadcasts = currentScenario.SelectGndStationInterrogation("GNumber = " + intruderEnc.ToString(),"StartTime ASC");
                    // The filter is built from the station number, and rows come back in
                    // start-time order, so element 0 is the earliest.
                    if (dataSetBroadcasts.Length > 0)
                    {
                        // Column 5 is the frame's bit length. Any value other than 112 is handled
                        // as 56 bits.
                        lBDSCount = System.Convert.ToInt16(dataSetBroadcasts[0].ItemArray[5]);
                        // The message's last 24 bits are replaced by the own address padded to 24
                        // binary digits. For example, address 1 gives 23 zeros and then a 1.
                        if (lBDSCount == 112)
                        {
                            // For a 112-bit frame, the first 88 bits are kept and the 24-bit own
                            // address is appended, giving 112 bits, or 14 bytes.
                            Buffer.BlockCopy(mytools.GetBytes(
                                    mytools.GetBinFormat(dataSetBroadcasts[0].ItemArray[2].ToString(), 112).Substring(0, 88) +
                                    Convert.ToString(mytools.OwnModeSAA, 2).PadLeft(24, '0')), 0, data7, 0, 14);
                        }
                        else
                        {
                            // For a 56-bit frame, 32 bits plus the 24-bit own address give 56
                            // bits. These are padded with zeros to 112 so the copy always fills 14
                            // bytes.
                            ds = mytools.GetBinFormat(dataSetBroadcasts[0].ItemArray[2].ToString(), 56).Substring(0, 32) +
                                    Convert.ToString(mytools.OwnModeSAA, 2).PadLeft(24, '0');
                            Buffer.BlockCopy(mytools.GetBytes(ds.PadRight(112, '0')), 0, data7, 0, 14);
                        }
                    }

                    // The station is defined before its waypoints are built, with the untouched
                    // 14-byte buffer when it has no rows.
                    FromUIToKernel.Scenario_DefineGroundStation(intruderEnc, data7);

                    // Waypoints
                    dataSetCoordinations = currentScenario.GetInterrogationFromGndStation(intruderEnc);
                    // The off-frame check below compares each row with the next one in the order
                    // this call returns them.
                    for (j = 0; j < dataSetCoordinations.Length; j++)
                    {
                        if (System.Convert.ToBoolean(dataSetCoordinations[j][10].ToString()))
                        {
                            // A new buffer per row keeps each frame list's payload separate.
                            data7 = new byte[14];
                            lBDSCount = System.Convert.ToInt16(dataSetCoordinations[j].ItemArray[5]);
                            if (lBDSCount == 112)
                            {
                                Buffer.BlockCopy(mytools.GetBytes(
                                        mytools.GetBinFormat(dataSetCoordinations[j].ItemArray[2].ToString(), 112).Substring(0, 88) +
                                        Convert.ToString(mytools.OwnModeSAA, 2).PadLeft(24, '0')), 0, data7, 0, 14);
                            }
                            else
                            {
                                ds = mytools.GetBinFormat(dataSetCoordinations[j].ItemArray[2].ToString(), 56).Substring(0, 32) +
                                        Convert.ToString(mytools.OwnModeSAA, 2).PadLeft(24, '0');
                                Buffer.BlockCopy(mytools.GetBytes(ds.PadRight(112, '0')), 0, data7, 0, 14);
                            }
                            // Ground frames carry header byte 0, length code 8 and the 14-byte
                            // payload. The same list is shared by the on and off waypoints.
                            dataBDS = new ArrayList();
                            dataBDS.Add("m_grnd");
                            dataBDS.Add((byte)0);
                            dataBDS.Add(8);
                            dataBDS.Add(0);
                            dataBDS.Add(data7); 
                            // Ground stations accept a start time of 0, unlike intruders, which
                            // need a start time greater than 0.
                            if (System.Convert.ToDouble(dataSetCoordinations[j][8].ToString()) >= 0)
                            {
                                // The on frame uses control value 257 and the off frame uses 256.
                                // The envelope for both is 2.
                                waypointList.Add(new Waypoint(
                                    mytools.GetWaypointTime(System.Convert.ToDouble(dataSetCoordinations[j][8].ToString()), true),
                                    0.0,
                                    0.0,
                                    0.0,
                                    (ushort)intruderEnc,
                                    Waypoint.eWType.eModeSControlField,
                                    257,
                                    new double[] { 2, 0, 0 },
                                    dataBDS));
                            }
                            // For ground stations the end time is compared with column 3 of the
                            // station row.
                            if (System.Convert.ToDouble(dataSetCoordinations[j][9].ToString())
                                    < System.Convert.ToDouble(currentScenario.dataSetScenario.Tables[4].Rows[i][3].ToString()))
                            {
                                // This is the same continuation test as for intruders, using the
                                // ground station row's end time.
                                if (j + 1 == dataSetCoordinations.Length ||
                                    (j + 1 < dataSetCoordinations.Length &&
                                    (System.Convert.ToDouble(dataSetCoordinations[j][9].ToString()) !=
                                    System.Convert.ToDouble(dataSetCoordinations[j + 1][8].ToString()) ||
                                    (System.Convert.ToDouble(dataSetCoordinations[j][9].ToString()) ==
                                    System.Convert.ToDouble(dataSetCoordinations[j + 1][8].ToString()) &&
                                    !System.Convert.ToBoolean(dataSetCoordinations[j + 1][10].ToString())))))
                                {
                                    // When start and end are equal, the off frame is placed 1 time
                                    // unit later so it cannot sort level with the on frame.
                                    if (System.Convert.ToDouble(dataSetCoordinations[j][9].ToString()) ==
                                        System.Convert.ToDouble(dataSetCoordinations[j][8].ToString()))
                                    {
                                        // For an entry that starts and ends at 10, the off
                                        // waypoint is computed from 11.
                                        waypointList.Add(new Waypoint(
                                            mytools.GetWaypointTime((System.Convert.ToDouble(dataSetCoordinations[j][9].ToString()) + 1), true),
                                            0.0,
                                            0.0,
                                            0.0,
                                            (ushort)intruderEnc,
                                            Waypoint.eWType.eModeSControlField,
                                            256,
                                            new double[] { 2, 0, 0 },
                                            dataBDS));
                                    }
                                    else
                                    {
                                        waypointList.Add(new Waypoint(
                                        mytools.GetWaypointTime(System.Convert.ToDouble(dataSetCoordinations[j][9].ToString()), true),
                                        0.0,
                                        0.0,
                                        0.0,
                                        (ushort)intruderEnc,
                                        Waypoint.eWType.eModeSControlField,
                                        256,
                                        new double[] { 2, 0, 0 },
                                        dataBDS));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Video Templates
            byte range = System.Convert.ToByte(currentScenario.dataSetScenario.Tables[34].Rows[0][1].ToString());

            // Table 34 row 0 column 1 holds the range. Exactly 25 selects sr25, and any other
            // value selects sr10.
            for (i = 0; i < currentScenario.dataSetScenario.Tables[33].Rows.Count; i++)
            {
                // Column 2 of table 33 is the template's enable flag.
                if (System.Convert.ToBoolean(currentScenario.dataSetScenario.Tables[33].Rows[i][2].ToString()))
                {
                    intruderEnc = System.Convert.ToInt16(currentScenario.dataSetScenario.Tables[33].Rows[i][0].ToString());

                    // Templates get the same ownship values and column 26 flag as intruders, but
                    // no register table or status.
                    FromUIToKernel.Scenario_DefineDynamicIntruder_VideoTemplate(
                        intruderEnc,
                        selOwnAltitude,
                        ownPAR,
                        antennaGain,
                        rxGain,
                        ((range == 25)?(byte)sRange.sr25:(byte)sRange.sr10),
                        currentScenario.dataSetScenario.Tables[33].Rows[i].ItemArray, 
                        System.Convert.ToBoolean(currentScenario.dataSetScenario.Tables[0].Rows[0][26]));

                    mytools.ElapsedTime(25);

                    // The data block follows the template definition for the same number, each
                    // with its own delay.
                    FromUIToKernel.Scenario_VideoTemplateDataBlock((byte)(intruderEnc), mytools.GetTxChannel(currentScenario.dataSetScenario.Tables[33].Rows[i][19].ToString()), mytools.GetVDB(currentScenario.dataSetScenario.Tables[33].Rows[i][1].ToString(), currentScenario.dataSetScenario.Tables[33].Rows[i][14].ToString()));
                    mytools.ElapsedTime(25);

                    // Template waypoints use the encoder number plus 432 as their id, beside the
                    // bare number for dynamic intruders and the number plus 32 for static ones.
                    DoVTWPL(
                        intruderEnc,
                        (ushort)(intruderEnc + 432),
                        ownPAR,
                        currentScenario.dataSetScenario.Tables[33].Rows[i].ItemArray,ref waypointList);
                }
            }

            // Waypoints from all intruders, ground stations and templates are merged into one list
            // ordered by time. List.Sort is not stable, so waypoints with equal times may not keep
            // the order in which they were added.
            waypointList.Sort(delegate(Waypoint w1, Waypoint w2) { return w1.Time.CompareTo(w2.Time); });
            // total first sums the frame bytes of every waypoint to give the size sent ahead of
            // the batches. As a short it wraps above 32767.
            total = 0;
            for (i = 0; i < waypointList.Count; i++)
            {
                // A waypoint with an empty frame list adds nothing here and is skipped in packing.
                if (waypointList[i].FrameArray.Count > 0)
                {
                    // Each waypoint that carries a frame adds its payload length plus 2 bytes,
                    // because only FrameArray[1] and FrameArray[2] go ahead of the payload in the
                    // packed block. A 2-byte status payload counts 4, a 7-byte copy into an 8-byte
                    // buffer counts 10, and a 14-byte ground frame counts 16.
                    total += (short)(((byte[])waypointList[i].FrameArray[4]).Length + 2);
                }
            }

            // The kernel gets the frame area size in 16-bit words, so the byte total is halved.
            // For example, 4 + 10 = 14 bytes gives 7 words. The integer division drops an odd
            // byte, so 13 bytes gives 6.
            FromUIToKernel.Scenario_FrameArraySize((ushort)(total / 2));
            mytools.ElapsedTime(25);

            // Waypoints go out in batches of 100, and the loop runs maxS + 1 times. For 250
            // waypoints, maxS is 2 and the batches are 0-99, 100-199 and 200-249. For exactly 200
            // waypoints the third pass has minS = maxFS = 200 and sends nothing.
            int maxS = (int)(waypointList.Count / 100d);
            // minS and maxFS bound the current batch as a half-open range, starting at 0 to 100.
            int minS = 0;
            int maxFS = 100;
            for (i = 0; i <= maxS; i++)
            {
                // The last batch is cut at the end of the list.
                if (maxFS > waypointList.Count)
                {
                    maxFS = waypointList.Count;
                }
                // Each batch's byte count starts again at 0.
                total = 0;
                for (j = minS; j < maxFS; j++)
                {
                    if (waypointList[j].FrameArray.Count > 0)
                    {
                        total += (short)(((byte[])waypointList[j].FrameArray[4]).Length + 2);
                    }
                    // Every waypoint in the batch is sent, whether or not it has a frame. Frames
                    // are packed and sent once after the batch.
                    FromUIToKernel.Scenario_WaypointList(waypointList[j]);
                    // Each waypoint call waits 50, twice the pause used after definitions.
                    mytools.ElapsedTime(50);
                }
                // The buffer is sized from this batch's own total, so the copy loop below must use
                // the same frames in the same order or the offsets will run past the end.
                byte[] dataArray = new byte[total];
                // offset is the write position in dataArray. For a batch with one status frame and
                // one coordination data frame the block is 0, 2, the two status bytes, then 103, 5
                // and eight data bytes, 14 bytes in all.
                ushort offset = 0;
                // counter is reused here as a plain index. Its Mode C count is no longer needed
                // because the static Mode C intruders were already sent.
                for (counter = minS; counter < maxFS; counter++)
                {
                    if (waypointList[counter].FrameArray.Count > 0)
                    {
                        dataBDS = waypointList[counter].FrameArray;
                        // Only FrameArray[1] and FrameArray[2] go into the packed block as its two
                        // header bytes. FrameArray[0] is the name tag and FrameArray[3] is not
                        // sent. Convert.ToByte throws OverflowException for values above 255.
                        dataArray[offset++] = System.Convert.ToByte(dataBDS[1]);
                        // The length codes 2, 5 and 8 used in this method all fit a byte.
                        dataArray[offset++] = System.Convert.ToByte(dataBDS[2]);
                        // Each payload follows its two header bytes directly, with no padding
                        // between frames.
                        Buffer.BlockCopy((byte[])dataBDS[4], 0, dataArray, offset, ((byte[])dataBDS[4]).Length);
                        // offset is a ushort. Frames built in this method add at most 16 bytes
                        // each, so a batch of 100 of them stays within 1600 bytes.
                        offset += (ushort)((byte[])dataBDS[4]).Length;
                    }
                }
                // An empty batch, or one whose waypoints carry no frames, leaves offset at 0 and
                // skips the frame array call. This covers the extra pass when the count is a
                // multiple of 100.
                if (offset > 0)
                {
                    // offset is passed as the length of the packed data and ends equal to the
                    // batch total when every frame was copied.
                    FromUIToKernel.Scenario_WaypointList_FrameArray(dataArray, offset);
                    mytools.ElapsedTime(30);
                }
                // The next batch starts where this one ended.
                minS = maxFS;
                maxFS += 100;
            }

            // One-shot replies are sent one by one in time order after all waypoint batches. Like
            // the waypoint sort, this sort does not keep the insertion order of equal times.
            oneShotList.Sort(delegate(Waypoint w1, Waypoint w2) { return w1.Time.CompareTo(w2.Time); });
            // One-shots carry their own three-entry frame lists and are sent whole, without any
            // frame array call.
            for (i = 0; i < oneShotList.Count; i++)
            {
                FromUIToKernel.Scenario_OneShotList(oneShotList[i]);
                // Each one-shot is followed by the standard pause, so a long list adds its count
                // times 25 to the upload.
                mytools.ElapsedTime(25);
            }
        }
    }
}
