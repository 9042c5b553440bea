/*
 * Builds the byte-level transmit data used by the form: fixed 22-byte MR1030 message buffers,
 * timed MR1030 burst waypoints read from the scenario dataset, UAT attenuator settings read from
 * the UAT dataset, and swept copies of MR1090 waypoints. Multi-byte words are stored high byte
 * first, either by reversing BitConverter output or by adding element [1] before element [0]. Both
 * MR1030 methods use the same type code (0 for interrogation, 2 to 7 for the six other kinds) and
 * the static FIFO derived from the channel, but they pack these into different bit layouts. Power
 * passes through GetPELRIZAPower and GetCorrectPower with pwrmin and pwrmax, and then through
 * either myContainer's correction table or GetAdjustedPower. All methods read shared form state
 * such as currentScenario, TxReleaseNumber, WhichEProcessor, mytools and myContainer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.ServiceModel;

using SoltaVel;
using DorbeVan;
using TPGEMessage;
using TPGEUtilities;
using AlvaLor;
using TPGEExportData;

using System.Xml.Serialization;
using System.Xml.Schema;

using System.Resources;

using System.Collections;
using System.Security.Permissions;


using System.ServiceProcess;

using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;

using NumericEntry;
using System.Data.SqlTypes;
using System.Linq;

using System.Data.SqlClient;





namespace PelsaDex
{
public partial class frmTMain : System.Windows.Forms.Form
{






    #region Methods


    #region MR1030 Methods

    /// <summary>
    /// The result has bytes 0-3 holding a count from the PRF control, bytes 4-5 the type word,
    /// bytes 6-7 the power word and bytes 8-21 the message area. The array starts zeroed, so any
    /// byte that is not written stays 0. If type is above 6, no case matches: the type word is not
    /// written, and the power word and message area land two bytes earlier.
    /// </summary>
    private byte[] CreateMR1030MessageBuffer(byte type, double power, string path, double phase, string msframe, byte scenario, string channel, double pwrmin, double pwrmax)
        {
            byte[] sendbuffer = new byte[22];
            int byteOffset = 0;
            int session;
            string binmsframe;

            byte[] b4;

            // The (int) cast truncates the result. For example, numPRF 100 gives (110 * 1000) / 25
            // = 4400.
            session = (int)(((currentScenario.numPRF.Value + 10) * 1000) / 25);
            System.Buffer.BlockCopy(mytools.SwapFourBytesFPGA(BitConverter.GetBytes(session)), 0, sendbuffer, byteOffset, 4);
            byteOffset += 4;  //Numer of messages in burst.

            ushort fpgatype = 0;
            ushort fpgatype_mask = 0;
            // Type word layout: bits 0-3 hold the code, bits 4-6 the static FIFO, and bits 7-10
            // the index of path in TxPaths. Each field is cleared with its mask before it is OR-ed
            // in. For example, type 2, FIFO 1 and path index 3 give 4 | 16 | 384 = 0x0194.
            switch (type)   //calculate MRType
            {
                case 0: fpgatype_mask = 0xF; fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | 2);
                        fpgatype_mask = 0x70; fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | (ushort)(mytools.GetSStaticFifo(channel) << 4));
                        fpgatype_mask = 0x780;
                        fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | (ushort)Array.FindIndex<string>(mytools.TxPaths, s => s == path) << 7);  //phaseshift
                        // BitConverter gives the low byte first on the usual little-endian host,
                        // so reversing stores the word high byte first.
                        b4 = BitConverter.GetBytes(fpgatype); Array.Reverse(b4);   //0 = mr1030
                        System.Buffer.BlockCopy(b4, 0, sendbuffer, byteOffset, 2);
                        byteOffset += 2;
                        break;
                case 1: fpgatype_mask = 0xF; fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | 3);
                        fpgatype_mask = 0x70; fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | (ushort)(mytools.GetSStaticFifo(channel) << 4));
                        fpgatype_mask = 0x780;
                        fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | (ushort)Array.FindIndex<string>(mytools.TxPaths, s => s == path) << 7);  //phaseshift
                        b4 = BitConverter.GetBytes(fpgatype); Array.Reverse(b4);   //0 = mr1030
                        System.Buffer.BlockCopy(b4, 0, sendbuffer, byteOffset, 2);
                        byteOffset += 2;
                        break;
                case 2: fpgatype_mask = 0xF; fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | 4);
                        fpgatype_mask = 0x70; fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | (ushort)(mytools.GetSStaticFifo(channel) << 4));
                        fpgatype_mask = 0x780;
                        fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | (ushort)Array.FindIndex<string>(mytools.TxPaths, s => s == path) << 7);  //phaseshift
                        b4 = BitConverter.GetBytes(fpgatype); Array.Reverse(b4);   //0 = mr1030
                        System.Buffer.BlockCopy(b4, 0, sendbuffer, byteOffset, 2);
                        byteOffset += 2;
                        break;
                case 3: fpgatype_mask = 0xF; fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | 5);
                        fpgatype_mask = 0x70; fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | (ushort)(mytools.GetSStaticFifo(channel) << 4));
                        fpgatype_mask = 0x780;
                        fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | (ushort)Array.FindIndex<string>(mytools.TxPaths, s => s == path) << 7);  //phaseshift
                        b4 = BitConverter.GetBytes(fpgatype); Array.Reverse(b4);   //0 = mr1030
                        System.Buffer.BlockCopy(b4, 0, sendbuffer, byteOffset, 2);
                        byteOffset += 2;
                        break;
                case 4: fpgatype_mask = 0xF; fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | 6);
                        fpgatype_mask = 0x70; fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | (ushort)(mytools.GetSStaticFifo(channel) << 4));
                        fpgatype_mask = 0x780;
                        fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | (ushort)Array.FindIndex<string>(mytools.TxPaths, s => s == path) << 7);  //phaseshift
                        b4 = BitConverter.GetBytes(fpgatype); Array.Reverse(b4);   //0 = mr1030
                        System.Buffer.BlockCopy(b4, 0, sendbuffer, byteOffset, 2);
                        byteOffset += 2;
                        break;
                case 5: fpgatype_mask = 0xF; fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | 7);
                        fpgatype_mask = 0x70; fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | (ushort)(mytools.GetSStaticFifo(channel) << 4));
                        fpgatype_mask = 0x780;
                        fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | (ushort)Array.FindIndex<string>(mytools.TxPaths, s => s == path) << 7);  //phaseshift
                        b4 = BitConverter.GetBytes(fpgatype); Array.Reverse(b4);   //0 = mr1030
                        System.Buffer.BlockCopy(b4, 0, sendbuffer, byteOffset, 2);
                        byteOffset += 2;
                        break;
                // Interrogation only clears bits 0-3, which leaves code 0.
                case 6: fpgatype_mask = 0xF; fpgatype = (ushort)((fpgatype & ~fpgatype_mask));  //interrogation = 0
                        fpgatype_mask = 0x70; fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | (ushort)(mytools.GetSStaticFifo(channel) << 4));
                        fpgatype_mask = 0x780;
                        fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | (ushort)Array.FindIndex<string>(mytools.TxPaths, s => s == path) << 7);  //phaseshift
                        b4 = BitConverter.GetBytes(fpgatype); Array.Reverse(b4);   //0 = mr1030
                        System.Buffer.BlockCopy(b4, 0, sendbuffer, byteOffset, 2);
                        byteOffset += 2;
                        break;
            }
            
            ushort _power;
            byte pwrMSB;
            
            // For scenario 1 the corrected value is split: its low 7 bits go to _power and the
            // higher bits go to pwrMSB. For example, 300 gives _power 44 and pwrMSB 2.
            if (scenario == 1)
            {
                short pwrPCent = (short)myContainer.GetPowerCorrectionValue((short)mytools.GetCorrectPower(pwrmin, pwrmax, mytools.GetPELRIZAPower(power, 0)));   //Sweep

                _power = (ushort)(pwrPCent & 0x7F);
                pwrMSB = (byte)((pwrPCent >> 7));
            }
            else
            {
                // Other scenarios take a single adjusted value from GetAdjustedPower, using phase,
                // the Air and IFF mode flags and the current processor's ReadyVeryLow flag. pwrMSB
                // is then 0.
                _power = mytools.GetAdjustedPower(TxReleaseNumber,
                                                (short)mytools.GetCorrectPower(pwrmin, pwrmax, mytools.GetPELRIZAPower(power, 0)),
                                                  phase, ScenarioMode == eTTGScenarioMode.eTTGScenarioModeAir, 
                                                  TTG7000Mode == (byte)eTTG7000Mode.eTTG7000ModeIFF, 
                                                  scenario, ReadyVeryLowByEProcessor[(byte)frmTMain.WhichEProcessor]);
                pwrMSB = 0;
            }

                // Power word layout: bits 0-8 hold pwrMSB and bits 9-15 hold _power. The ushort
                // cast keeps only the low 7 bits of _power. For example, 44 and 2 give (44 << 9) |
                // 2 = 0x5802, stored as 0x58 then 0x02.
                fpgatype_mask = 0x1FF;
                fpgatype = 0;
                fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | pwrMSB);
                fpgatype_mask = 0xFE00;
                fpgatype = (ushort)((fpgatype & ~fpgatype_mask) | (_power << 9));
                b4 = BitConverter.GetBytes(fpgatype);
                Array.Reverse(b4);
                System.Buffer.BlockCopy(b4, 0, sendbuffer, byteOffset, 2);
                byteOffset += 2;

            // The message area fills bytes 8-21, so byteOffset ends at 22, the buffer length.
            switch (type)   //MR message 14 hex chars
            {
                case 6:   //interrogation
                    // Two hex characters make one byte. For example, 28 characters give 112 bits,
                    // exactly the 14 bytes available. BlockCopy throws ArgumentException if the
                    // converted frame is longer than 14 bytes.
                    binmsframe = mytools.GetBinFormat(msframe, msframe.ToString().Length / 2 * 8);

                    byte[] b56 = mytools.GetBytes(binmsframe);
                    System.Buffer.BlockCopy(b56, 0, sendbuffer, byteOffset, b56.Length);
                    byteOffset += 14;
                    break;
                default:
                    // Non-interrogation types copy this 16-character value starting at byte 20.
                    // Bytes 8-19 stay zero.
                    binmsframe = "0000000000000000";

                    byte[] b7 = mytools.GetBytes(binmsframe);
                    System.Buffer.BlockCopy(b7, 0, sendbuffer, byteOffset + 12, b7.Length);
                    byteOffset += 14;
                    break;
            }

            return sendbuffer;
        }
    /// <summary>
    /// Appends one waypoint per message to L1030, spaced 1/prf seconds apart and starting at time
    /// 0. The message kind, power, address and hex frame come from row 0 of dataset table 53,
    /// columns 7, 1, 9 and 15.
    /// </summary>
    private void DoMR1030Msgs(byte scenario, string channel, double prf, double pwrmin, double pwrmax, ref List<Waypoint> L1030)
        {
            double dPeriod = (1 / prf);
            int iTotalMessgesInBurst;

            // For example, prf 1000 gives 100 messages 1 ms apart. A prf below 10 or above 10000
            // is used directly as the count after truncation.
            if (prf >= 10 && prf <= 10000)
            {
                iTotalMessgesInBurst = (int)(prf / 10);
            }
            else
            {
                iTotalMessgesInBurst = (int)prf;
            }

            string smode = currentScenario.dataSetScenario.Tables[53].Rows[0][7].ToString();


            string binmsframe = "";
            byte[] mr56b = new byte[14];

            // FindIndex returns -1 when the name is not in the list. In that case t stays 0 and
            // the loop below adds no waypoints.
            int imr = Array.FindIndex<string>(mytools.InterrogationTypeName,  //find which type of interrogation
                delegate(string s) { return s == smode; });

            if (imr == 6)   //interrogation
            {
                // Each hex character is 4 bits, so a 28-character frame gives length 112.
                short length =
                       (short)(currentScenario.dataSetScenario.Tables[53].Rows[0][15].ToString().Length * 4);
                
                binmsframe = mytools.GetBinFormat(currentScenario.dataSetScenario.Tables[53].Rows[0][15].ToString(), length);
                // The column 9 value is passed as both numeric arguments, and binmsframe is
                // rewritten through ref.
                mytools.AddressedSquittersParity(1,
                                                  Convert.ToUInt32(currentScenario.dataSetScenario.Tables[53].Rows[0][9].ToString()),  //AA
                                                  Convert.ToUInt32(currentScenario.dataSetScenario.Tables[53].Rows[0][9].ToString()),  //SPI see UF11 
                                                  ref binmsframe);

                if (binmsframe.Length > 0)
                {
                    byte[] mr56 = mytools.GetBytes(binmsframe);
                    // A 112-bit frame fills all 14 bytes. Any other length copies only the first 7
                    // bytes and leaves the rest zero. For non-interrogation kinds mr56b stays all
                    // zero.
                    System.Buffer.BlockCopy(mr56, 0, mr56b, 0, (length == 112 ? 14 : 7));
                }
            }

            // Power is adjusted with phase 0, so every message in the burst gets the same value p.
            short p = (short)mytools.GetAdjustedPower(TxReleaseNumber,
                                                      (short)mytools.GetCorrectPower(pwrmin, pwrmax, mytools.GetPELRIZAPower(
                                                                                        Convert.ToDouble(currentScenario.dataSetScenario.Tables[53].Rows[0][1].ToString()),  //power
                                                                                        0)),
                                                                                        0,  //phase
                                                                                        ScenarioMode == eTTGScenarioMode.eTTGScenarioModeAir,
                                                                                        TTG7000Mode == (byte)eTTG7000Mode.eTTG7000ModeIFF,
                                                                                        scenario, 
                                                                                        ReadyVeryLowByEProcessor[(byte)frmTMain.WhichEProcessor]);
            byte t = 0;  //round robin to sg
            byte fifo = mytools.GetSStaticFifo(channel);
            byte[] pwrank = new byte[2];
            double st = 0;
            ArrayList c;

            // This mapping matches the type codes in CreateMR1030MessageBuffer: interrogation is
            // 0, and the other six kinds are 2 to 7.
            switch (imr)
            {
                case 6: t = 0; break;   //interrogation
                case 0: t = 2; break;
                case 1: t = 3; break;
                case 2: t = 4; break;
                case 3: t = 5; break;
                case 4: t = 6; break;
                case 5: t = 7; break;
            }

            for (int i = 0; i < iTotalMessgesInBurst; i++)
            {
                if (imr >= 0)
                {
                    string s = "m_pelriza";
                    c = new ArrayList();
                    c.Add(s);

                    // Bits 13-15 hold t, bits 9-12 hold the FIFO and the low bits hold p. For
                    // example, t 2, FIFO 1 and p 100 give 16384 + 512 + 100 = 0x4264.
                    pwrank = BitConverter.GetBytes((short)((t << 13) | (fifo << 9) | p));

                    // The high byte (0x42 in that example) is added before the low byte, matching
                    // the big-endian order used elsewhere.
                    c.Add(pwrank[1]);
                    c.Add(pwrank[0]);
                    c.Add((byte)0);
                    c.Add(mr56b);
                    
                    // Time is converted to microseconds. The ushort cast can only hold times up to
                    // 65535 µs.
                    L1030.Add(new Waypoint((ushort)(st * 1000000), 0, 0, 0, 0, Waypoint.eWType.TTG, 0, new double[] { 1, 0, 0 }, c));
                    st += dPeriod;
                }
            }
        }

    #endregion MR1030 Methods

    #region UAT

    /// <summary>
    /// Works out the antenna power switch and the coarse and fine attenuator codes for a UAT test
    /// mode, reference power and transmit channel. The results are returned through the three ref
    /// parameters.
    /// </summary>
    private void GetUATSceAttQuarterResolution(string testmode,double refpwr,string txchannel,
                                                       ref int sw, ref int coarse_att, ref int fine_att)
    {
        int mode = mytools.GetUATTestMode(testmode);
        // A negative test mode is treated as row 0 of the schema table.
        byte strigger = mytools.TTGUATGensSchema[(mode >= 0 ? mode : 0), mytools.GetSUATChannel(txchannel)];
        int b = 0, imegs = 0, imegs2 = 0;

        DataTable T;
	
        // Modes 1 and 12 use switch 0 for the attenuation lookup. Every other mode takes the
        // switch from GetAntennaPwrSwitch using the processor's Ready25 flag.
        if (mode == 1 || mode == 12)
        {
            sw = 0;
        }
        else
        {
            sw = mytools.GetAntennaPwrSwitch(TxReleaseNumber,
                                             Ready25ByEProcessor[(byte)WhichEProcessor], 
                                             refpwr, 0);
        }
        

        coarse_att = 0;
        fine_att = 0;

        // strigger 0 to 5 selects dataset table strigger + 2. Any other value leaves the frequency
        // and path index at 0.
        switch (strigger)
        {
            case 0:
                // Column 0 is read as an integer frequency, and 978 is used when it does not
                // parse.
                imegs = Int32.TryParse(tpgeUAT.datasetUAT.Tables[2].Rows[0][0].ToString(), out imegs2) ? imegs2 : 978;
                // Column 2 names the path. On 7000 releases, path numbers up to 3 map to 0 and
                // higher ones to 1. Otherwise a path containing the first TTG5000 path name maps
                // to 0, and any other path maps to 1.
                if (mytools.Is7000(TxReleaseNumber)) 
                { 
                    b = mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[2].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                }
                else
                { 
                    b = tpgeUAT.datasetUAT.Tables[2].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1; 
                }
                break;
            case 1:
                imegs = Int32.TryParse(tpgeUAT.datasetUAT.Tables[3].Rows[0][0].ToString(), out imegs2) ? imegs2 : 978;
                if (mytools.Is7000(TxReleaseNumber)) 
                { 
                    b = mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[3].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                }
                else
                { 
                    b = tpgeUAT.datasetUAT.Tables[3].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1; 
                }
             break;
            case 2:
                imegs = Int32.TryParse(tpgeUAT.datasetUAT.Tables[4].Rows[0][0].ToString(), out imegs2) ? imegs2 : 978;
                if (mytools.Is7000(TxReleaseNumber)) 
                { 
                    b = mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[4].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                }
                else
                { 
                    b = tpgeUAT.datasetUAT.Tables[4].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                }
             break;
            case 3:
                imegs = Int32.TryParse(tpgeUAT.datasetUAT.Tables[5].Rows[0][0].ToString(), out imegs2) ? imegs2 : 978;
                if (mytools.Is7000(TxReleaseNumber)) 
                { 
                    b = mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[5].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                }
                else
                { 
                    b = tpgeUAT.datasetUAT.Tables[5].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                }
                break;
            case 4:
                imegs = Int32.TryParse(tpgeUAT.datasetUAT.Tables[6].Rows[0][0].ToString(), out imegs2) ? imegs2 : 978;
                if (mytools.Is7000(TxReleaseNumber)) 
                { 
                    b = mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[6].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                }
                else
                { 
                    b = tpgeUAT.datasetUAT.Tables[6].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1;
                }
             break;
            case 5:
                imegs = Int32.TryParse(tpgeUAT.datasetUAT.Tables[7].Rows[0][0].ToString(), out imegs2) ? imegs2 : 978;
                if (mytools.Is7000(TxReleaseNumber)) 
                { 
                    b = mytools.GetPath(TxReleaseNumber, tpgeUAT.datasetUAT.Tables[7].Rows[0][2].ToString()) <= 3 ? 0 : 1;
                }
                else
                { 
                    b = tpgeUAT.datasetUAT.Tables[7].Rows[0][2].ToString().ToUpper().Contains(mytools.TTG5000TxPaths[0].ToUpper()) ? 0 : 1; 
                }
             break;
        }
       
        // The attenuation table lookup is keyed on the quarter-resolution power, the path index,
        // the trigger, the frequency group and the switch.
        T = myContainer.GetAttCode(mytools.GetDot25Power(refpwr), b,
                                                strigger, mytools.GetFrequencyGroup(imegs), sw);

        if (T.Rows.Count > 0)
        {
            // Column 1 packs both codes. For example, 1234 gives coarse 4 and fine 210. The
            // unboxing cast requires the column to hold an Int32. When the lookup returns no rows,
            // both codes stay 0.
            coarse_att = (Int32)T.Rows[0][1] / 256;
	        fine_att = (Int32)T.Rows[0][1] % 256;
        }

        // The switch value 0 was used for the lookup, but it is reported to the caller as 3.
        if (sw == 0) { sw = 3; }
    }

    #endregion UAT Methods

    #region MR1090 Methods

        /// <summary>
        /// For each waypoint in l whose time is between 776 and 815, appends copies at later times,
        /// every step up to maxmso. The copies carry the new time inside their frame bytes.
        /// </summary>
        private void CreateSweepCollection(ushort[] step, int[] maxmso, List<Waypoint> l)
        {
            ushort _time = 0;
            byte[] _data = new byte[2];
            ArrayList c;
            List<Waypoint> sw_wp = new List<Waypoint>();

            // FindAll returns a separate list, so the waypoints added to l later are not swept
            // again.
            IEnumerable<Waypoint> L1090 = l.FindAll((w) => w.Time >= 776 && w.Time <= 815);

            ushort ut, ptpower;
            byte ssync_type;
            
            foreach (var w in L1090)
            {
                // Frame elements 1-2 and 3-4 are read as big-endian words, with element [1] as the
                // high byte. These elements must be boxed bytes for the casts to succeed.
                ut = BitConverter.ToUInt16(new byte[] { (byte)w.FrameArray[2], (byte)w.FrameArray[1] }, 0);  //0 = odd index, 1 = even
                ptpower = BitConverter.ToUInt16(new byte[] { (byte)w.FrameArray[4], (byte)w.FrameArray[3] }, 0);

                // The top bit of the first word selects which entries of step and maxmso apply,
                // index 0 or 1.
                ssync_type = (byte)(ut >> 15);
                _time = (ushort)(w.Time + step[ssync_type]);

                // For example, time 780, step 10 and maxmso 800 produce copies at 790 and 800.
                for (; _time <= maxmso[ssync_type]; _time += step[ssync_type])
                {
                    // The copy keeps the top 4 bits of the original word and places the new time
                    // in the lower bits.
                    _data = BitConverter.GetBytes((Int16)((ut & 0XF000) | _time));
                    c = new ArrayList();
                    c.AddRange(w.FrameArray);
                    c[1] = _data[1]; c[2] = _data[0];
                    // The second word is copied with its top bit cleared.
                    _data = BitConverter.GetBytes((Int16)(ptpower & 0x7FFF));
                    c[3] = _data[1]; c[4] = _data[0];

                    sw_wp.Add(new Waypoint(_time, w.Latitude, w.Longitude, w.Altitude, w.IntruderNumber, w.Type, w.Visible, w.Data, c));                    
                }                
            }
            // The new copies are appended after all the original waypoints.
            l.AddRange(sw_wp);
    }

    #endregion MR1090 Methods
 #endregion Methods
 }
}
