/*
 * Supplies TPGEUtility with fixed limits, identifier numbers, default texts and index-to-label
 * tables, all held as public instance fields, plus a constructor that fills two private byte
 * lists. Most string arrays are lookup tables in which a label's position is the coded value it
 * names, so a table's length is the count of values its field can take, for example 16 entries for
 * a value that fits in 4 bits. None of the fields is const or readonly, so every new TPGEUtility
 * allocates its own arrays and lists, and any code holding the instance can overwrite a value or
 * an array element for that instance alone. Field initializers run before the constructor body,
 * which is why WithS1 and ModeAType already exist when the constructor adds to them. Many tables
 * are prefixes, supersets or reorderings of one another, so an index from one table is valid in
 * another only where the positions line up.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace TPGEUtilities
{
    public partial class TPGEUtility 
    {
        //***************************************************************************
        // Constants
        //***************************************************************************
        public byte ExtendedDF = 17;
        /// <summary>
        /// 19 sits next to ExtendedDF (17) and ADSBOnlyDF (18), so the three fields hold three
        /// consecutive byte values; SSRModesDefinition below carries text labels DF17, DF18 and
        /// DF19 that use the same numbers.
        /// </summary>
        public byte FFSDF = 19;      
        public byte ADSBOnlyDF = 18;
        /// <summary>
        /// 0xFF is 255, the largest value a byte can hold, so this marker sits at the very top of
        /// the byte range.
        /// </summary>
        public byte UnassignedBDS = 0xFF;  
        /// <summary>
        /// DF16ReplyBDSNumber, UDSCoordination and VDSDF16 all hold 0x30 (48); a byte compared
        /// against these fields cannot be told apart by value alone, so the context of the
        /// comparison decides which meaning applies.
        /// </summary>
        public byte DF16ReplyBDSNumber = 0x30;        
        public byte UDSCoordination = 0x30;
        /// <summary>
        /// UDSBroadcast (0x32) and UDSRABroadcast (0x31) sit directly above UDSCoordination (0x30),
        /// giving the three UDS fields the consecutive values 48, 49 and 50.
        /// </summary>
        public byte UDSBroadcast = 0x32;
        public byte UDSRABroadcast = 0x31;
        public byte VDSDF16 = 0x30;
        /// <summary>
        /// The char literals are cast to byte: backspace is 8 and carriage return is 13, both below
        /// 128, so the cast keeps the value unchanged and the bytes can be compared with key codes
        /// held as bytes.
        /// </summary>
        public byte KeyCharBackSpace = (byte)'\b';
        public byte KeyCharEnter = (byte)'\r';

        /// <summary>
        /// Each DO260B bound lies just above its DO260 bound: the minimum grows by 0.001 (0.125 to
        /// 0.126) and the maximum by 1 (175 to 176). MiscInputDO260 writes the same 0.125 and 175
        /// figures into its label text, so changing these numbers leaves those labels as they are.
        /// </summary>
        public double SpeedMinDO260 = 0.125;    
        public double SpeedMaxDO260 = 175;
        public double SpeedMinDO260B = 0.126;    
        public double SpeedMaxDO260B = 176;

        /// <summary>
        /// 15 and 31 are the largest values that fit in 4 and 5 bits respectively (2^4 − 1 and 2^5
        /// − 1).
        /// </summary>
        public int UATTISBMax = 15;
        public int UATGndLinkMax = 31;
        
        /// <summary>
        /// One decimal place and PowerResolutionDotOne's step of 0.1 below describe the same
        /// granularity in two forms, a digit count and a step size.
        /// </summary>
        public int PowerPrecisionDotOne = 1;
        public int UATHSpacing = 960;
        /// <summary>
        /// 2047 is 2^11 − 1, the largest value that fits in 11 bits; the dynamic FIFO limit of 250
        /// is far smaller.
        /// </summary>
        public int PelrizaMaximumStaticSquitterFIFO = 2047;
        public int PelrizaMaximumDynamicSquitterFIFO = 250;
        /// <summary>
        /// The trailing comments give the frame period in milliseconds and the block size in bytes;
        /// the path name size carries no stated unit.
        /// </summary>
        public int PelrizaMLatBlockPathNameSize = 50;
        public int PelrizaMLatBlockMaxFramePeriod = 1000; //ms
        public int PelrizaMLatBlockMaxSize = 1000; // in Bytes

        /// <summary>
        /// These sizes are doubles; the Mode A and Mode C values carry fractions (25.1 and 20.75)
        /// that an int would truncate.
        /// </summary>
        public double ModeAPulseSize = 25.1;
        public double ModeCPulseSize = 20.75;
        public double ADSBPulseSize = 120;
        /// <summary>
        /// The UAT ADS-B MSO window runs from 752 to 3951, a span of 3199; StaticADSBMSO (752)
        /// equals its lower bound and DynamicADSBMSO (755) lies 3 above it, while the ground-uplink
        /// maximum of 682 sits below the ADS-B minimum, so the two windows do not overlap.
        /// </summary>
        public double UATADSBMinMSO = 752;
        public double UATADSBMaxMSO = 3951;
        public double UATGUplinkMaxMSO = 682;
        /// <summary>
        /// Waypoint distances move in steps of 0.1 nautical miles, so a distance of 12.34 nm lies
        /// between the representable values 12.3 and 12.4.
        /// </summary>
        public double WptResolution = 0.1; //nm
        public double DefaultUATModulationFrequency = 312.5; // Hz
        public double DefaultUATDopplerFrequency = 20; // Hz
        
        /// <summary>
        /// The walk delay spans −120000 to +120000 ns, that is ±120 µs, a window 240000 ns wide;
        /// DO260OtherModeDelayMax uses the same 120000 ceiling, and all three values fit well
        /// inside int.
        /// </summary>
        public int DO260WalkModeDelayMin = -120000; //ns
        public int DO260WalkModeDelayMax = 120000;
        public int DO260OtherModeDelayMax = 120000;
        
        public double PowerResolutionDotOne = 0.1; //db
        /// <summary>
        /// 999999 dB lies far outside every power bound in this file, the largest of which is 5 dB,
        /// so it cannot coincide with any level those ranges allow.
        /// </summary>
        public double IgnoredPowerLevel = 999999; //db

        /// <summary>
        /// The plain XPDR deviation window is lopsided, −19 to +9 dB (28 dB wide), while the TB
        /// window is symmetric at ±20 dB (40 dB wide).
        /// </summary>
        public int XPDRMaxPwrDev = 9; //db
        public int XPDRMinPwrDev = -19; //db
        public int XPDRMaxTBPwrDev = 20; //db
        public int XPDRMinTBPwrDev = -20; //db

        /// <summary>
        /// The type-code bounds are whole numbers stored as double; the DO260 range 1–4 contains
        /// the DO260C range 2–4, which drops only the value 1.
        /// </summary>
        public double IdentTypeCodeDO260Min = 1;
        public double IdentTypeCodeDO260Max = 4;
        public double IdentTypeCodeDO260CMin = 2;
        public double IdentTypeCodeDO260CMax = 4;

        /// <summary>
        /// The DO260B subtype range 1–2 is the lower half of the DO260C range 1–4; both start at 1.
        /// </summary>
        public double ASSubtypeDO260BMin = 1;
        public double ASSubtypeDO260BMax = 2;
        public double ASSubtypeDO260CMin = 1;
        public double ASSubtypeDO260CMax = 4;

        /// <summary>
        /// −1 can never be a valid array or list index, so as an "every element" selector it cannot
        /// clash with element 0 or any other real position.
        /// </summary>
        public int ForEachElement = -1;

        /// <summary>
        /// Payload and FEC sizes add up to a whole block: basic 36 + 24 = 60, long 68 + 28 = 96,
        /// and a ground uplink RS block 144 + 40 = 184.
        /// </summary>
        public int UATBasicADSBPL = 36;
        public int UATBasicADSBFEC = 24;
        public int UATLongADSBPL = 68;
        public int UATLongADSBFEC = 28;
        public int UATGroundUplinkRSBlockPLChrSize = 144;
        public int UATGroundUplinkRSBlockFECChrSize = 40;

        /// <summary>
        /// 255 is the largest byte value and lies far past the last index of IDO260 (3), so
        /// indexing IDO260 with it would throw IndexOutOfRangeException; code that reads that table
        /// by version has to test for this value first.
        /// </summary>
        public int UnknownDO260Version = 255;

        /* Power Ranges Definition
        GenTop                  GenBottom
        Low Pwr     HighPwr     Low Pwr     HighPwr
        TTG5000 
                    AVC         TTG5000
        Min -90     Min -65     Min -110    Min -110
        Max -20     Max 5       Max -40     Max 5
        
        TTG7000     AVC         TTG7000
        Min -90     Min -69     Min -110    Min -110
        Max -20     Max 1       Max -40     Max 1                
        */
        public short LowPwrMinRange = -90;
        /// <summary>
        /// −90 to −20 matches the Low Pwr column of the top generator for both models in the table
        /// comment above.
        /// </summary>
        public short LowPwrMaxRange = -20;

        /// <summary>
        /// −69 to 1 matches the TTG7000 figures for the high-power top generator in the table
        /// comment, not the TTG5000 figures of −65 to 5.
        /// </summary>
        public short HighPwrMinRange = -69;
        public short HighPwrMaxRange = 1;

        /// <summary>
        /// The full-power window −98 to 1 shares its top with HighPwrMaxRange (1) and reaches 29 dB
        /// lower than HighPwrMinRange (−69).
        /// </summary>
        public short PelrizaFullPowerMinRange = -98;
        public short PelrizaFullPowerMaxRange = 1;

        //PowerModes
        public short[][,] TTG5000PwrRanges = new short[][,]{new short[,]{{-90,-20},{-65,5},{-110,-40},{-110,5}},
                                                            new short[,]{{-90,-20},{-65,5},{-110,-40},{-90,-20}}};
        
        /// <summary>
        /// Each of TTG5000PwrRanges and TTG7000PwrRanges is a jagged array of two short[4,2]
        /// tables: the first index picks a table, the row picks one of the four columns of the
        /// comment above in order (GenTop low, GenTop high, GenBottom low, GenBottom high), and
        /// column 0 is the minimum, column 1 the maximum. For example TTG7000PwrRanges[0][1,1] is
        /// 1. The two tables differ only in row 3, where the second narrows GenBottom high power to
        /// −90 … −20.
        /// </summary>
        public short[][,] TTG7000PwrRanges = new short[][,]{new short[,]{{-90,-20},{-69,1},{-110,-40},{-110,1}},
                                                            new short[,]{{-90,-20},{-69,1},{-110,-40},{-90,-20}}};

        /// <summary>
        /// 4096 nibbles make 2048 bytes; both this value and the duration below fit in short, whose
        /// limit is 32767.
        /// </summary>
        public short NumberOfNibbles = 4096;
        public short ScenarioRunTimeDuration = 6550;
        /// <summary>
        /// The TCAS spacing window (150 to 500) lies inside the wider PELRIZASquitterSpacing window
        /// (30 to 2000).
        /// </summary>
        public short TCASSquitterSpacingMin = 150;
        public short TCASSquitterSpacingMax = 500;
        public short PELRIZASquitterSpacingMin = 30;
        public short PELRIZASquitterSpacingMax = 2000;

        public short DF11MaskID = 5;
        public short PositionMaskID = 134;
        public short PositionOddMaskID = 1404;
        /// <summary>
        /// 32767 is short.MaxValue, the largest value this field's type can hold.
        /// </summary>
        public short PositionEvenMaskID = 32767;
        public short VelocityMaskID = 160;
        public short IdentMaskID = 155;
        public short AOSMaskID = 998;
        public short TSSMaskID = 1002;

        /// <summary>
        /// 0x7FFE is 32766 and 0x7FFF is 32767, the two largest values a short can hold, placing
        /// both far above the other IDs in this block except PositionEvenMaskID, whose 32767 equals
        /// LongUATADSB.
        /// </summary>
        public short BasicUATADSB = 0x7FFE;
        public short LongUATADSB = 0x7FFF;
        public short DynamicADSBMSO = 755;
        /// <summary>
        /// StaticADSBMSO equals UATADSBMinMSO (752), and DynamicADSBMSO above it is three higher,
        /// both inside the UAT ADS-B window.
        /// </summary>
        public short StaticADSBMSO = 752;
        public short NavMaskID = 73;
        public short NetMaskID = 75;
        public short ASEPSMaskID = 1034;
        public short ASEPSBMaskID = 1398;
        public short ASRAMaskId = 1397;
        public short ASADSREPSMaskIDICAO = 1152;
        public short ASADSREPSMaskIDNonICAO = 1174;
        public short ASADSREPSBMaskIDICAO = 1400;
        public short ASADSREPSBMaskIDNonICAO = 1401;
        public short ASBDS61MaskID = 983;
        public short ASBDS61BMaskID = 1399;
        public short GroundUplinkMaskId = 430;
        public short HVAPositionMaskId = 1653;
        public short HVAVelocityMaskId = 1654;
        public short UATInvalidPFrame = 1856;
        public short UATGUplinkADSize = 424;
        /// <summary>
        /// 32 matches the count of numbered payloads, Payload 0 to Payload 31, listed in
        /// NoHVAUATPayLoads.
        /// </summary>
        public short UATGUplinkMaxQtty = 32;
        /// <summary>
        /// Held as uint; 0x0000C3FF is 50175 in decimal, and the leading zeros only pad the literal
        /// to eight hex digits.
        /// </summary>
        public uint AltitudeLimit = 0x0000C3FF;
        /// <summary>
        /// Four unsigned 16-bit limits; each lies below ushort's ceiling of 65535, the largest
        /// being 24137.
        /// </summary>
        public ushort SMLatMaxRange = 1486;
        public ushort SMSMixMaxRange = 100;
        public ushort SFTATCRBSMaxMessages = 24137;
        public ushort SFTModeSMaxMessages = 4124;

        /// <summary>
        /// The double backslash in the literal is an escape, so the displayed title has a single
        /// backslash between the two words.
        /// </summary>
        public String AppTitle = "TTG-7000 TCAS\\XPDR RF Generator";
        public byte ScopePort1Index = 0x04;
        /// <summary>
        /// The text names no number, so it stays accurate whichever FIFO limit above is exceeded or
        /// changed.
        /// </summary>
        public String PelrizaExceedFIFO = "Exceeded maximum quantity allowed";
        
        //TTG ethernet port
        public String TTGIntranetDSPConnection = "DSP Connection";
        /// <summary>
        /// These connection names and the default address, mask and gateway strings below are plain
        /// text; nothing in this file parses or checks them, so a malformed edit surfaces only
        /// where they are used.
        /// </summary>
        public String TTGIntranetDefaultDSPConnection = "Default DSP Connection";
        public String TTGIntranetDSPConnectionNetId = "Local Area Connection";
        public String TTGIntranetDefaultDSPIPAddress = "192.168.0.1";
        public String TTGIntranetDefaultDSPSubnet = "255.255.255.0";
        public String TTGIntranetDefaultDSPGateway = "192.168.0.1";        

        /// <summary>
        /// The message names the key combination Alt+C, so its text has to change together with
        /// that shortcut.
        /// </summary>
        public String MandatoryCompilation = "Compilation required after the definition. Press Alt+C for compile.";

        /// <summary>
        /// A byte[13, 2] whose 13 rows all hold the same pair {0x00, 0x02}; GetLength(0) is 13 and
        /// GetLength(1) is 2, and changing one row alters only that row.
        /// </summary>
        public byte[,] TTGUATGensSchema = new byte[,]{{0x00,0x02},{0x00,0x02},{0x00,0x02},{0x00,0x02},
                                                      {0x00,0x02},{0x00,0x02},{0x00,0x02},{0x00,0x02},
                                                      {0x00,0x02},{0x00,0x02},{0x00,0x02},{0x00,0x02},
                                                      {0x00,0x02}};

        /// <summary>
        /// The old and new channel lists differ only at index 0 (Gen B versus Gen A); indices 1 and
        /// 2 are Gen C and Gen D in both.
        /// </summary>
        public String[] TxChannelsOldRelease = new string[] {"Gen B", "Gen C", "Gen D"};
        public String[] TxChannelsNewRelease = new string[] { "Gen A", "Gen C", "Gen D" };
        /// <summary>
        /// HighPowerGenerators (A, C, E) is a subset of these six, and SpecialTestGenerators (A, C)
        /// is a subset of the high-power ones; both smaller lists keep alphabetical order, so Gen C
        /// is index 1 in each of them.
        /// </summary>
        public String[] LowPowerGenerators = new string[] { "Gen A", "Gen B", "Gen C", "Gen D", "Gen E", "Gen F" };
        public String[] HighPowerGenerators = new string[] { "Gen A", "Gen C", "Gen E" };
        public String[] SpecialTestGenerators = new string[] { "Gen A", "Gen C" };
        /// <summary>
        /// Both arrays start as five zero bytes; only their length is fixed here, and no contents
        /// are set in this file.
        /// </summary>
        public byte[] TCAS429ConfigPos = new byte[5];
        public byte[] TCAS429ConfigLabel = new byte[5];
        /// <summary>
        /// Length 7, the same as PELRIZAAllChannels.
        /// </summary>
        public byte[] PELRIZAGenPath = new byte[7];

        /// <summary>
        /// The same six generators as LowPowerGenerators but written without the space ("GenA"
        /// versus "Gen A"), so a string comparison between entries of the two arrays never matches;
        /// relate them by index instead.
        /// </summary>
        public String[] CompactGenerators = new string[] { "GenA", "GenB", "GenC", "GenD", "GenE", "GenF" };
        /// <summary>
        /// Ten paths: top T1–T4 at 0–3 with Top(All) at 4, bottom B1–B4 at 5–8 with Bottom(All) at
        /// 9, so each bottom entry sits exactly 5 after its top counterpart, e.g. T3 at 2 and B3 at
        /// 7.
        /// </summary>
        public String[] TxPaths = {"T1", "T2", "T3", "T4", "Top(All)", "B1", "B2", "B3", "B4", "Bottom(All)" };
        public String[] TTG5000TxPaths = new string[] { "Top", "Bottom"};

        public String[] PELRIZA1090Channels = new string[] { "1090 RX1", "1090 RX2", "1090 RX3", "1090 RX4" };
        public String[] PELRIZA1030Channels = new string[] { "1030 RX1" };
        public String[] SELEXUATChannels = new string[] { "UAT RX1", "UAT RX2" };
        /// <summary>
        /// The 1090 channels sit at 0–3, the UAT channels at 4–5 and the 1030 channel at 6, so
        /// PELRIZA1090Channels, SELEXUATChannels and PELRIZA1030Channels map into this array with
        /// offsets 0, 4 and 6; PELRIZAGenPath has the same length of 7.
        /// </summary>
        public String[] PELRIZAAllChannels = new string[] { "1090 RX1", "1090 RX2", "1090 RX3", "1090 RX4", "UAT RX1", "UAT RX2", "1030 RX1" };
        /// <summary>
        /// The three ArrayLists start empty and are untyped, so each item read back must be cast to
        /// its element type.
        /// </summary>
        public ArrayList ChamberPathLoss = new ArrayList();
        public ArrayList WaypointsBDSInfo = new ArrayList();
        public ArrayList PELRIZAPathLoss = new ArrayList();

        /// <summary>
        /// Eight entries for a 3-bit value: 0 is no data, 1–3 are left in 2 m steps, 4 is the
        /// centre, 5–7 are right in 2 m steps. For index i from 1 to 3 the offset is 2·i m left,
        /// for 5 to 7 it is 2·(i − 4) m right, so index 6 gives "4 m Right".
        /// </summary>
        public String[] GPSAntennaLateral = new string[] { "No Data", "2 m Left", "4 m Left", "6 m Left", 
                                                           "0 m", "2 m Right", "4 m Right", "6 m Right" };

        /// <summary>
        /// The same eight positions as GPSAntennaLateral, with fixed distances replaced by ranges:
        /// index 2 is "2 m &lt; GAOLat &lt;= 4 m Left" where the older table says "4 m Left", and
        /// indices 3 and 7 become open-ended above 4 m.
        /// </summary>
        public String[] GPSAntennaLateralDO260C = new string[] { "No Data", "0 m < GAOLat <= 2 m Left", "2 m < GAOLat <= 4 m Left", "GAOLat > 4 m Left", 
                                                           "0 m", "0 m < GAOLat <= 2 m Right", "2 m < GAOLat <= 4 m Right", "GAOLat > 4 m Right" };

        /// <summary>
        /// Thirty-two entries for a 5-bit value: 0 is no data, 1 is applied by sensor, and from
        /// index 2 on the distance is 2·(i − 1) m, so index 2 is 2 m, index 10 is 18 m and index 31
        /// is 60 m.
        /// </summary>
        public String[] GPSAntennaLongitudinal = new string[] { "No Data", "Applied by Sensor", "2 m", "4 m", "6 m", "8 m", "10 m", "12 m", "14 m", "16 m", "18 m", "20 m", 
                                                         "22 m", "24 m", "26 m", "28 m", "30 m", "32 m", "34 m", "36 m", "38 m", "40 m", "42 m", "44 m", 
                                                         "46 m", "48 m", "50 m", "52 m", "54 m", "56 m", "58 m", "60 m" };

        /// <summary>
        /// The same 32 slots as GPSAntennaLongitudinal: from index 2 to 30 each band's upper bound
        /// is 2·(i − 1) m, equal to the fixed distance of the older table at that index, and index
        /// 31 becomes the open band above 58 m.
        /// </summary>
        public String[] GPSAntennaLongitudinalDO260C = new string[] { "No Data", "Applied by Sensor", "0 m <= GAOLon <= 2 m", "2 m < GAOLon <= 4 m", "4 m < GAOLon <= 6 m", 
                                                         "6 m < GAOLon <= 8 m", "8 m < GAOLon <= 10 m", "10 m < GAOLon <= 12 m", "12 m < GAOLon <= 14 m", "14 m < GAOLon <= 16 m", 
                                                         "16 m < GAOLon <= 18 m", "18 m < GAOLon <= 20 m", "20 m < GAOLon <= 22 m", "22 m < GAOLon <= 24 m", 
                                                         "24 m < GAOLon <= 26 m", "26 m < GAOLon <= 28 m", "28 m < GAOLon <= 30 m", "30 m < GAOLon <= 32 m", 
                                                         "32 m < GAOLon <= 34 m", "34 m < GAOLon <= 36 m", "36 m < GAOLon <= 38 m", "38 m < GAOLon <= 40 m", 
                                                         "40 m < GAOLon <= 42 m", "42 m < GAOLon <= 44 m",  "44 m < GAOLon <= 46 m", "46 m < GAOLon <= 48 m", 
                                                         "48 m < GAOLon <= 50 m", "50 m < GAOLon <= 52 m", "52 m < GAOLon <= 54 m", "54 m < GAOLon <= 56 m", 
                                                         "56 m < GAOLon <= 58 m", "GAOLon > 58 m"};

        /// <summary>
        /// Thirty-two entries like the GPS tables, but index 1 covers only 0–1 m and index 2 covers
        /// 1–2 m; from index 2 to 30 the upper bound is 2·(i − 1) m (index 3 ends at 4 m, index 30
        /// at 58 m), and index 31 is above 58 m.
        /// </summary>
        public String[] XPDRAntennaOffsetDO260C = new string[] { "No Data", 
                                                                 "0m <= TOLon <= 1m", "1m < TOLon <= 2m", "2m < TOLon <= 4m", "4m < TOLon <= 6m", "6m < TOLon <= 8m", 
                                                                 "8m < TOLon <= 10m", "10m < TOLon <= 12m", "12m < TOLon <= 14m", "14m < TOLon <= 16m", "16m < TOLon <= 18m", 
                                                                 "18m < TOLon <= 20m", "20m < TOLon <= 22m", "22m < TOLon <= 24m", "24m < TOLon <= 26m", "26m < TOLon <= 28m", 
                                                                 "28m < TOLon <= 30m", "30m < TOLon <= 32m", "32m < TOLon <= 34m", "34m < TOLon <= 36m", "36m < TOLon <= 38m", 
                                                                 "38m < TOLon <= 40m", "40m < TOLon <= 42m", "42m < TOLon <= 44m", "44m < TOLon <= 46m", "46m < TOLon <= 48m",  
                                                                 "48m < TOLon <= 50m", "50m < TOLon <= 52m", "52m < TOLon <= 54m", "54m < TOLon <= 56m", "56m < TOLon <= 58m", 
                                                                 "TOLon > 58m"};


        /// <summary>
        /// AllIntruderModeScenario repeats these five in the same order and adds UAT at index 5.
        /// IModePELRIZAScenario is the first three.
        /// </summary>
        public String[] IModeTCASScenario = new string[] { "Mode S Extended", "TIS-B Only", "ADS-R", "Mode S TCAS Only", "Mode C" };
        public String[] IModePELRIZAScenario = new string[] { "Mode S Extended", "TIS-B Only", "ADS-R" };
        /// <summary>
        /// Because the first five labels here agree position by position with IModeTCASScenario, an
        /// index 0–4 picked in that list yields the same label in this one, and an index 0–2 from
        /// IModePELRIZAScenario does too; only index 5 (UAT) exists here alone.
        /// </summary>
        public String[] AllIntruderModeScenario = new string[] { "Mode S Extended", "TIS-B Only", "ADS-R", "Mode S TCAS Only", "Mode C" , "UAT"};
        /// <summary>
        /// A single entry, so index 0 is the only valid position.
        /// </summary>
        public String[] IModeUATSELEXScenario = new string[] { "UAT" };
        /// <summary>
        /// Four entries for a 2-bit value; the private UATAGState below keeps the same order with
        /// longer wording, so both can be read with the same index.
        /// </summary>
        public String[] IUATAGState = new string[] { "Subsonic", "Supersonic", "Grounded", "Reserved" };
        /// <summary>
        /// Sixteen entries, one per 4-bit value, so the index equals the NIC value; IUATNIC2 keeps
        /// the same order and appends "(NIC=n)" to entries 0–11, while entries 12–15 already carry
        /// it and are identical in both.
        /// </summary>
        public String[] IUATNIC = new string[] {"Unknown", "Rc < 20 NM", "Rc < 8 NM", "Rc < 4 NM", "Rc < 2 NM", "Rc < 1 NM", 
                                                   "Rc < 0.6 NM", "Rc < 0.2 NM", "Rc < 0.1 NM", "Rc < 75 m", "Rc < 25 m", "Rc < 7.5 m", 
                                                   "Reserved (NIC=12)", "Reserved (NIC=13)", "Reserved (NIC=14)", "Reserved (NIC=15)"};
        
        public String[] IUATNIC2 = new string[] {"Unknown (NIC=0)", "Rc < 20 NM (NIC=1)", "Rc < 8 NM (NIC=2)", "Rc < 4 NM (NIC=3)", "Rc < 2 NM (NIC=4)", "Rc < 1 NM (NIC=5)", 
                                                   "Rc < 0.6 NM (NIC=6)", "Rc < 0.2 NM (NIC=7)", "Rc < 0.1 NM (NIC=8)", "Rc < 75 m (NIC=9)", "Rc < 25 m (NIC=10)", "Rc < 7.5 m (NIC=11)", 
                                                   "Reserved (NIC=12)", "Reserved (NIC=13)", "Reserved (NIC=14)", "Reserved (NIC=15)"};
        /// <summary>
        /// Eight labels for a 3-bit value; their ranges 0, 1–13, 14–21, 22–25, 26–28, 29–30, 31 and
        /// 32 cover every whole number from 0 to 32 exactly once.
        /// </summary>
        public String[] IUATUplinkFB = new string[] { "0", "1 to 13", "14 to 21", "22 to 25", "26 to 28", "29 to 30", "31", "32" };
        /// <summary>
        /// Four entries for a 2-bit value, with index 0 meaning no data.
        /// </summary>
        public String[] IUATTAHType = new string[] { "No Data", "True Track", "Magnetic Heading", "True Heading" };
        /// <summary>
        /// Sixteen entries; IUATAVSizeDO260C agrees with this table at indices 0–13 and differs
        /// only at 14 and 15, where fixed sizes become open-ended ones.
        /// </summary>
        public String[] IUATAVSize = new string[] { "No Data", "15/ 23", "25/ 28.5", "25/ 34", "35/ 33", "35/ 38", "45/ 39.5", "45/ 45", "55/ 45", "55/ 52", 
                                                    "65/ 59.5", "65/ 67", "75/ 72.5", "75/ 80", "85/ 80", "85/ 90"};
        public String[] IUATAVSizeDO260C = new string[] { "No Data", "15/ 23", "25/ 28.5", "25/ 34", "35/ 33", "35/ 38", "45/ 39.5", "45/ 45", "55/ 45", "55/ 52", 
                                                    "65/ 59.5", "65/ 67", "75/ 72.5", "75/ 80", ">75/ 80", ">75/ >80"};

        /// <summary>
        /// Each AOS…DO260C table from here through AOSHVDO260C has four entries, one per value of a
        /// 2-bit field; AOSCASDO260C below has eight for a 3-bit field.
        /// </summary>
        public String[] AOSTSIDO260C = new string[] { "Unknown", "Transponder #1(left/pilot side or single)", "Transponder #2(right/co-pilot side)", "Transponder #3(auxiliary  or backup)" };
        public String[] AOSTxPowerDO260C = new string[] { "Unavailable or Less Than 70W", "70W", "125W", "200W" };
        public String[] AOSRCEDO260C = new string[] { "Not RCE", "TABS", "Reserved", "Other RCE" };
        public String[] AOSDAADO260C = new string[] { "No RWC", "RWC TCAS Messages & ADS-B OCMs", "RWC Only ADS-B OCMs", "Not Defined" };
        public String[] AOSSDADO260C = new string[] { "Unknown/No safety effect", "Minor", "Major", "Hazardous" };
        public String[] AOSHVDO260C = new string[] { "Vertical Only", "Horizontal Only", "Blended", "Horizontal or Vertical only per intruder" };
        public String[] AOSCASDO260C = new string[] { "Active CAS(TCAS II) or no CAS", "Active CAS(not TCAS II)", "Active CAS(not TCAS II) with OCM", "Active CAS of junior status", 
                                                       "Passive CAS with 1030 TCAS Messages", "Passive CAS with only OCM", "Reserved(6)", "Reserved(7)" };
        /// <summary>
        /// Sixteen entries, so the index equals the NACp value 0–15, with 12–15 reserved; the error
        /// bound tightens as the index grows, index 4 being under 1852 m and index 11 under 3 m.
        /// </summary>
        public String[] AOSNACpDO260C = new string[] { "EPU >=18.52 km(>=10 NM)", "EPU < 18.52 km(10 NM)", "EPU < 7.408 km(4 NM)", "EPU < 3.704 km(2 NM)", "EPU < 1852 m(1 NM)", 
                                                      "EPU < 926 m(0.5 NM)", "EPU < 555.6 m(0.3 NM)", "EPU < 185.2 m(0.1 NM)", "EPU < 92.6 m(0.05 NM)", 
                                                      "EPU < 30 m", "EPU < 10 m", "EPU < 3 m", "Reserved (NACp=12)", "Reserved (NACp=13)", "Reserved (NACp=14)", "Reserved (NACp=15)"};
        /// <summary>
        /// AOSGVADO260B and AOSGVADO260C agree at indices 0–2 and differ only at 3, which the older
        /// table leaves reserved and the DO260C table fills with "&lt;= 10m".
        /// </summary>
        public String[] AOSGVADO260B = new string[] { "Unknown or > 150 m", "<= 150 m", "<= 45 m", "Reserved" };
        public String[] AOSGVADO260C = new string[] { "Unknown or > 150 m", "<= 150 m", "<= 45 m", "<= 10m" };
        /// <summary>
        /// Four levels; from index 1 on each is a factor of 100 tighter than the one before:
        /// 1x10E-3, 1x10E-5, 1x10E-7.
        /// </summary>
        public String[] AOSSILDO260C = new string[] { "Unknown or > 1x10E-3 per flight hour or sample", "<= 1x10E-3 per flight hour or sample", 
                                                      "<= 1x10E-5 per flight hour or sample", "<= 1x10E-7 per flight hour or sample" };
        /// <summary>
        /// Eight entries for a 3-bit value; indices 0–3 name conformance levels in ascending order
        /// and 4–7 are reserved.
        /// </summary>
        public String[] AOSVersionDO260C = new string[] { "Conformant to DO-260 / ED-102", "Conformant to DO-260A", "Conformant to DO-260B / ED-102A", "Conformant to DO-260C / ED-102B",
                                                  "Reserved (4)", "Reserved (5)", "Reserved (6)", "Reserved (7)"};


        //Element Name
        //        Bits     Values
        //Horizontal 
        //Protection         0          Rc Unknown
        //Radius of Containment 1          Rc < 20 NM (37.04 km)
        //      (Rc)
        //2          Rc < 10 NM (18.52 km)
        //3          Rc < 8 NM (14.816 km)
        //4          Rc < 4 NM (7.408 km)
        //5          Rc < 2 NM (3.704 km)
        //6          Rc < 1 NM (1852 m)
        //7          Rc < 0.6 NM (1111.2 m)
        //8          Rc < 0.5 NM (926 m)
        //9          Rc < 0.3 NM (555.6 m)
        //10         Rc < 0.2 NM (370.4 m)
        //11         Rc < 0.1 NM (185.2 m)
        //12         Rc < 75m
        //13         Rc < 25m
        //14         Rc < 7.5m
        //15         Reserved

        public String[] HVAPICDO260C = new string[] { "Rc Unknown", 
                                                            "Rc < 20 NM (37.04 km)", "Rc < 10 NM (18.52 km)", "Rc < 8 NM (14.816 km)", 
                                                            "Rc < 4 NM (7.408 km)", "Rc < 2 NM (3.704 km)", "Rc < 1 NM (1852 m)", 
                                                            "Rc < 0.6 NM (1111.2 m)", "Rc < 0.5 NM (926 m)", "Rc < 0.3 NM (555.6 m)", 
                                                            "Rc < 0.2 NM (370.4 m)", "Rc < 0.1 NM (185.2 m)", "Rc < 75m", "Rc < 25m", "Rc < 7.5m",
                                                            "Reserved" };

        /// <summary>
        /// Eight entries for a 3-bit code; ASEPSDO260AB below agrees with this table at 0–5 and
        /// differs only at 6 and 7.
        /// </summary>
        public String[] ASEPSDO260 = new string[] { "No Emergency", "General Emergency", "Lifeguard-Medical Emergency", 
                                                    "Minimum Fuel", "No Communications", "Unlawful Interference",
                                                    "Reserved #1", "Reserved #2" };

        public String[] ASEPSDO260AB = new string[] { "No Emergency", "General Emergency", "Lifeguard-Medical Emergency", 
                                                    "Minimum Fuel", "No Communications", "Unlawful Interference",
                                                    "Downed Aircraft", "Reserved" };

        /// <summary>
        /// Keeps the labels of the older tables at 1, 3, 4 and 5 and replaces those at 0, 2, 6 and
        /// 7, so an index read from this table can carry a different meaning from the same index in
        /// ASEPSDO260AB.
        /// </summary>
        public String[] ASEPSDO260C = new string[] { "No Reported Emergency", "General Emergency", "UAS/RPAS-Lost Link", 
                                                    "Minimum Fuel", "No Communications", "Unlawful Interference",
                                                    "Aircraft in Distress - Automatic Activation", "Aircraft in Distress - Manual Activation" };

        /// <summary>
        /// Holds exactly the same eight strings as PeakEDROffset below, but as a separate array, so
        /// editing an element of one leaves the other unchanged.
        /// </summary>
        public String[] ASEPSPeakEDROffsetDO260C = new string[] { "0 s >= RTOPWC > -7.5 s", "-7.5 s >= RTOPWC > -10.0 s", 
                                                                  "-15.0 s >= RTOPWC > -22.5 s", "-22.5 s >= RTOPWC > -30.0 s",
                                                                  "-30.0 s >= RTOPWC > -37.5 s", "-37.5 s >= RTOPWC > -45.0 s",
                                                                  "-45.0 s >= RTOPWC > -52.5 s", "-52.5 s >= RTOPWC > -60.0 s" };

        /// <summary>
        /// Sixteen plans, one per 4-bit value: index 0 is invalid, 6–14 are the nine
        /// operator-defined plans A to I, and 15 is the lost-link record.
        /// </summary>
        public String[] UASRPASContingencyPlan = new string[] { "Invalid or No Data", "Return to Takeoff Location", "Hold at Fix", "Continue Flight Plan as Filed", 
                                                                "Divert to Alternate Landing Location", "Ditching Aircraft/Flight Termination", "Operator Defined Plan A", 
                                                                "Operator Defined Plan B", "Operator Defined Plan C", "Operator Defined Plan D", "Operator Defined Plan E", 
                                                                "Operator Defined Plan F", "Operator Defined Plan G", "Operator Defined Plan H", "Operator Defined Plan I", "Lost Link Record"};
       
        /// <summary>
        /// Two entries for a 1-bit selector.
        /// </summary>
        public String[] UASRPASCurrentNext = new string[] { "Current TCP", "Next TCP" };
        
        /// <summary>
        /// Eight entries: 0 is no data, 1 is the single case with roll above 5 degrees, 2–5 share
        /// the roll condition and differ only in velocity source, and 6–7 are reserved.
        /// </summary>
        public String[] WQI = new string[] { "No or Invalid data", "[Roll Angle] > 5 deg", "[Roll Angle] <= 5 deg AND Computed Wing Ground Velocity Source = GNSS", 
                                                                  "[Roll Angle] <= 5 deg AND Computed Wing Ground Velocity Source = INERTIAL", 
                                                                  "[Roll Angle] <= 5 deg AND Computed Wing Ground Velocity Source = NAVAIDs", 
                                                                  "[Roll Angle] <= 5 deg AND Computed Wing Ground Velocity Source = UNKNOWN",
                                                                  "Reserved (6)", "Reserved (7)" };

        public String[] PeakEDROffset = new string[] { "0 s >= RTOPWC > -7.5 s", "-7.5 s >= RTOPWC > -10.0 s", 
                                                       "-15.0 s >= RTOPWC > -22.5 s", "-22.5 s >= RTOPWC > -30.0 s",
                                                       "-30.0 s >= RTOPWC > -37.5 s", "-37.5 s >= RTOPWC > -45.0 s",
                                                       "-45.0 s >= RTOPWC > -52.5 s", "-52.5 s >= RTOPWC > -60.0 s" };
        
        /// <summary>
        /// Thirty-two entries for a 5-bit value. From index 3 to 18 the table runs in four blocks
        /// of four, intensity trace, light, moderate, severe, each in the type order unknown, rime,
        /// clear, mixed, so index = 3 + 4·intensity + type; moderate (2) clear (2) gives 3 + 8 + 2
        /// = 13. Indices 24–27 are reserved and 28–31 are anti-ice states A to D.
        /// </summary>
        public String[] IcingStatus = new string[] { "No or Invalid data", "No icing detected or All anti-ice subsystems OFF", "Icing detected of Unknown Type and Unknown Intensity", 
                                                     "Trace Icing of Unknown Type", "Trace Icing of Rime Type", "Trace Icing of Clear Type", "Trace Icing of Mixed Type",
                                                     "Light Icing of Unknown Type", "Light Icing of Rime Type", "Light Icing of Clear Type", "Light Icing of Mixed Type",
                                                     "Moderate Icing of Unknown Type", "Moderate Icing of Rime Type", "Moderate Icing of Clear Type", "Moderate Icing of Mixed Type",
                                                     "Severe Icing of Unknown Type", "Severe Icing of Rime Type", "Severe Icing of Clear Type", "Severe Icing of Mixed Type",
                                                     "Rime Icing of Unhknown Intensity", "Clear Icing of Unhknown Intensity", "Mixed Icing of Unhknown Intensity", 
                                                     "Supercooled Large Droplet Icing", "Mixed Phase/Ice Crystal Icing",
                                                     "Reserved (24)", "Reserved (25)", "Reserved (26)", "Reserved (27)",  
                                                     "Anti-ice/deice Systems State A (Probe anti/deice ON)", "Anti-ice/deice Systems State B (Probe AND Engine/Prop anti/deice ON)", 
                                                     "Anti-ice/deice Systems State C (Probe AND Engine/Prop AND Wing anti/deice ON)", 
                                                     "Anti-ice/deice Systems State D (Anti/deice ON in other than State A,B or C)" };
        
        /// <summary>
        /// Each of these three holds two labels, one per value of a 1-bit flag.
        /// </summary>
        public String[] AirTemperatureType = new string[] { "Total Air Temperature", "Static Air Temperature" };
        public String[] AirspeedType = new string[] { "Indicated Airspeed (IAS)", "True Airspeed (TAS)" };
        public String[] HeadingType = new string[] { "True North", "Magnetic North" };

        /// <summary>
        /// Eight entries; from index 1 on the visibility bands in statute miles are contiguous,
        /// each lower bound equal to the previous upper bound, ending with the open band of 40 and
        /// above at index 7.
        /// </summary>
        public String[] FlightVisibility = new string[] { "No or Invalid Data", "Visibility [SM] < 1", "1 <= Visibility [SM] < 3", "3 <= Visibility [SM] < 5", 
                                                           "5 <= Visibility [SM] < 10", "10 <= Visibility [SM] < 20", "20 <= Visibility [SM] < 40", "40 <= Visibility [SM]" };
       
        /// <summary>
        /// One hundred and twenty-eight entries for a 7-bit code: 117 named conditions at 0–116,
        /// followed by eleven reserved labels whose numbers match their positions, "Reserved (117)"
        /// at index 117 through "Reserved (127)" at 127.
        /// </summary>
        public String[] FlightWeather = new string[] { "No or Invalid data", "Mist", "Dust Whirls", "Dust Whirls Vicinity", "Blowing Dust", "Blowing Dust Vicinity", "Drifting Dust", 
                                                       "Dust", "Dust Storm", "Dust Storm Vicinity", "Heavy Dust Storm", 
                                                       "Thunderstorm with Dust Storm", "Thunderstorm with Dust Storm Vicinity", "Light Dizzle", "Drizzle", "Heavy Drizzle", 
                                                       "Light Freezing Drizzle", "Freezing Drizzle", "Heavy Freezing Drizzle", "Funnel Cloud", "Funnel Cloud Vicinity", "Tornado", 
                                                       "Tornado Vicinity", "Waterspout", "Waterspout Vicinity", "Shallow Fog", "Shallow Fog Vicinity", "Fog Patches", 
                                                       "Fog Patches Vicinity", "Partial Fog", "Partial Fog Vicinity", "Fog", "Fog Vicinity", "Freezing Fog", 
                                                       "Freezing Fog Vicinity", "Smoke", "Hail", "Hail Showers", 
                                                       "Hail Showers Vicinity", "Thunderstorm with Hail", "Thunderstorm with Hail Vicinity", "Snow Pellets", "Snow Pellets Showers", 
                                                       "Snow Pellets Showers Vicinity", "Thunderstorm with Snow Pellets", "Thunderstorm with Snow Pellets Vicinity", "Haze", 
                                                       "Ice Crystals", "Ice Crystals Vicinity", "Ice Crystal Showers", "Ice Crystal Showers Vicinity", 
                                                       "Thunderstorm with Ice Crystal", "Thunderstorm with Ice Crystal Vicinity", "Light Ice Pellets", "Ice Pellets", "Heavy Ice Pellets", 
                                                       "Ice Pellets Showers", "Ice Pellets Showers Vicinity", "Thunderstorm with Ice Pellets", 
                                                       "Thunderstorm with Ice Pellets Vicinity", "Spray", "Blowing Spray", 
                                                       "Light Rain", "Rain", "Heavy Rain", "Rain Showers", "Rain Showers Vicinity", "Thunderstorm with Rain", "Thunderstorm with Rain Vicinity", 
                                                       "Light Freezing Rain", "Freezing Rain", "Heavy Freezing Rain", "Blowing Sand", "Blowing Sand Vicinity", "Drifting Sand", "Sand", 
                                                       "Sandstorm", "Heavy Sandstorm", "Thunderstorm with Sandstorm", "Thunderstorm with Sandstorm Vicinity", 
                                                       "Light Snow Grains", "Snow Grains", "Heavy Snow Grains", 
                                                       "Snow Grains Showers", "Snow Grains Showers Vicinity", "Blowing Snow", "Blowing Snow Vicinity", "Drifting Snow", "Light Snow", "Snow", "Heavy Snow", 
                                                       "Snow Showers", "Snow Showers Vicinity", "Thunderstorm with Snow", "Thunderstorm with Snow Vicinity", "Squalls", "Thunderstorm without Precipitation", 
                                                       "Thunderstorm without Precipitation Vicinity", "Volcanic Ash", "Volcanic Ash (Sulfurous) Odor", "Sky Clear", "Virga Vicinity", 
                                                       "Stratus Clouds", "Stratocumulus Clouds", "Nimbostratus Clouds", "Altostratus Clouds", "Altocumulus Clouds", "Cirrostratus Clouds", 
                                                       "Cirrus Clouds", "Cirrocumulus Clouds", "Cumulonimbus Clouds", "Cumulonimbus Clouds Vicinity", "Lenticular Clouds", "Lenticular Clouds Vicinity", 
                                                       "Contrails", "Lightning", "Lightning Vicinity",
                                                       "Reserved (117)", "Reserved (118)", "Reserved (119)", "Reserved (120)", "Reserved (121)", "Reserved (122)", "Reserved (123)", 
                                                       "Reserved (124)", "Reserved (125)", "Reserved (126)", "Reserved (127)"};

        /// <summary>
        /// Sixty-four entries for a 6-bit value. Below 18000 ft the bands are 500 ft wide, so a
        /// height h maps to index h / 500 + 1 (1200 ft gives 2 + 1 = 3); from 18000 ft the bands
        /// are 1000 ft wide starting at index 37, so 25500 ft gives 37 + 7 = 44, and index 63 is
        /// 44000 ft and above.
        /// </summary>
        public String[] LayerHeigth = new string[] { "No or Invalid data", "Layer Height (MSL)[ft] < 500", "500 <= Layer Height (MSL)[ft] < 1000", "1000 <= Layer Height (MSL)[ft] < 1500", 
                                                     "1500 <= Layer Height (MSL)[ft] < 2000", "2000 <= Layer Height (MSL)[ft] < 2500", "2500 <= Layer Height (MSL)[ft] < 3000", 
                                                     "3000 <= Layer Height (MSL)[ft] < 3500", "3500 <= Layer Height (MSL)[ft] < 4000", "4000 <= Layer Height (MSL)[ft] < 4500", 
                                                     "4500 <= Layer Height (MSL)[ft] < 5000", "5000 <= Layer Height (MSL)[ft] < 5500", "5500 <= Layer Height (MSL)[ft] < 6000", 
                                                     "6000 <= Layer Height (MSL)[ft] < 6500", "6500 <= Layer Height (MSL)[ft] < 7000", "7000 <= Layer Height (MSL)[ft] < 7500", 
                                                     "7500 <= Layer Height (MSL)[ft] < 8000", "8000 <= Layer Height (MSL)[ft] < 8500", "8500 <= Layer Height (MSL)[ft] < 9000", 
                                                     "9000 <= Layer Height (MSL)[ft] < 9500", "9500 <= Layer Height (MSL)[ft] < 10000", "10000 <= Layer Height (MSL)[ft] < 10500", 
                                                     "10500 <= Layer Height (MSL)[ft] < 11000", "11000 <= Layer Height (MSL)[ft] < 11500", "11500 <= Layer Height (MSL)[ft] < 12000", 
                                                     "12000 <= Layer Height (MSL)[ft] < 12500", "12500 <= Layer Height (MSL)[ft] < 13000", "13000 <= Layer Height (MSL)[ft] < 13500", 
                                                     "13500 <= Layer Height (MSL)[ft] < 14000", "14000 <= Layer Height (MSL)[ft] < 14500", "14500 <= Layer Height (MSL)[ft] < 15000", 
                                                     "15000 <= Layer Height (MSL)[ft] < 15500", "15000 <= Layer Height (MSL)[ft] < 16000", "16000 <= Layer Height (MSL)[ft] < 16500", 
                                                     "16500 <= Layer Height (MSL)[ft] < 17000", "17000 <= Layer Height (MSL)[ft] < 17500", "17500 <= Layer Height (MSL)[ft] < 18000", 
                                                     "18000 <= Layer Height (MSL)[ft] < 19000", "19000 <= Layer Height (MSL)[ft] < 20000", "20000 <= Layer Height (MSL)[ft] < 21000", 
                                                     "21000 <= Layer Height (MSL)[ft] < 22000", "22000 <= Layer Height (MSL)[ft] < 23000", "23000 <= Layer Height (MSL)[ft] < 24000", 
                                                     "24000 <= Layer Height (MSL)[ft] < 25000", "25000 <= Layer Height (MSL)[ft] < 26000", "26000 <= Layer Height (MSL)[ft] < 27000", 
                                                     "27000 <= Layer Height (MSL)[ft] < 28000", "28000 <= Layer Height (MSL)[ft] < 29000", "29000 <= Layer Height (MSL)[ft] < 30000", 
                                                     "30000 <= Layer Height (MSL)[ft] < 31000", "31000 <= Layer Height (MSL)[ft] < 32000", "32000 <= Layer Height (MSL)[ft] < 33000", 
                                                     "33000 <= Layer Height (MSL)[ft] < 34000", "34000 <= Layer Height (MSL)[ft] < 35000", "35000 <= Layer Height (MSL)[ft] < 36000", 
                                                     "36000 <= Layer Height (MSL)[ft] < 37000", "37000 <= Layer Height (MSL)[ft] < 38000", "38000 <= Layer Height (MSL)[ft] < 39000", 
                                                     "39000 <= Layer Height (MSL)[ft] < 40000", "40000 <= Layer Height (MSL)[ft] < 41000", "41000 <= Layer Height (MSL)[ft] < 42000", 
                                                     "42000 <= Layer Height (MSL)[ft] < 43000", "43000 <= Layer Height (MSL)[ft] < 44000", "44000 <= Layer Height (MSL)[ft]" };

        /// <summary>
        /// Thirty-two entries: 0 no data, 1 "In Layer", then 500 ft bands where thickness t maps to
        /// t / 500 + 2 below 10000 ft (1200 ft gives 4), and 1000 ft bands from index 22, where t
        /// maps to 22 + (t − 10000) / 1000 (18500 ft gives 30); index 31 is 19000 ft and above.
        /// </summary>
        public String[] LayerThickness = new string[] { "No or Invalid data", "In Layer", "Layer Thickness [ft] < 500", "500 <= Layer Thickness [ft] < 1000", "1000 <= Layer Thickness [ft] < 1500", 
                                                        "1500 <= Layer Thickness [ft] < 2000", "2000 <= Layer Thickness [ft] < 2500", "2500 <= Layer Thickness [ft] < 3000", 
                                                        "3000 <= Layer Thickness [ft] < 3500", "3500 <= Layer Thickness [ft] < 4000", "4000 <= Layer Thickness [ft] < 4500", 
                                                        "4500 <= Layer Thickness [ft] < 5000", "5000 <= Layer Thickness [ft] < 5500", "5500 <= Layer Thickness [ft] < 6000", 
                                                        "6000 <= Layer Thickness [ft] < 6500", "6500 <= Layer Thickness [ft] < 7000", "7000 <= Layer Thickness [ft] < 7500", 
                                                        "7500 <= Layer Thickness [ft] < 8000", "8000 <= Layer Thickness [ft] < 8500", "8500 <= Layer Thickness [ft] < 9000", 
                                                        "9000 <= Layer Thickness [ft] < 9500", "9500 <= Layer Thickness [ft] < 10000", "10000 <= Layer Thickness [ft] < 11000", 
                                                        "11000 <= Layer Thickness [ft] < 12000", "12000 <= Layer Thickness [ft] < 13000", "13000 <= Layer Thickness [ft] < 14000", 
                                                        "14000 <= Layer Thickness [ft] < 15000", "15000 <= Layer Thickness [ft] < 16000", "16000 <= Layer Thickness [ft] < 17000", 
                                                        "17000 <= Layer Thickness [ft] < 18000", "18000 <= Layer Thickness [ft] < 19000", "19000 <= Layer Thickness [ft]" };

        /// <summary>
        /// Sixteen entries; 1–14 pair the base and top of seven kinds, base at the odd index and
        /// top at the next even one (Fog Base 5, Fog Top 6), and 15 stands alone.
        /// </summary>
        public String[] LayerHeightType = new string[] { "No or Invalid data", "Icing Base", "Icing Top", "Turbulence Base", "Turbulence Top", "Fog Base", "Fog Top", 
                                                         "Cloud Base", "Cloud Top", "Haze Base", "Haze Top", "Smoke Base", "Smoke Top", "Dust Base", "Dust Top", 
                                                         "Wake/Mountain Wave Encounter Top" };

        /// <summary>
        /// Sixteen entries in three runs of the five coverage levels None, FEW, SCT, BKN, OVC:
        /// plain at 1–5, Below at 6–10, Above at 11–15, so one level is 5 apart in each run, e.g.
        /// FEW at 2, FEW Below at 7, FEW Above at 12.
        /// </summary>
        public String[] LayerCoverage = new string[] { "No or Invalid data", "None", "FEW", "Scattered (SCT)", "Broken (BKN)", "Overcast (OVC)", 
                                                       "None Below", "FEW Below", "SCT Below", "BKN Below", "OVC Below",  
                                                       "None Above", "FEW Above", "SCT Above", "BKN Above", "OVC Above" };

        /// <summary>
        /// Four entries for a 2-bit value, with index 0 meaning no data.
        /// </summary>
        public String[] TurbulenceDuration = new string[] { "No or Invalid data", "Occasional", "Intermittent", "Continuous"};

        /// <summary>
        /// Eight entries: 0 no data, 1 none, 2–5 named intensities, 6–7 reserved.
        /// </summary>
        public String[] TurbulenceIntensity = new string[] { "No or Invalid data", "None", "Light", "Moderate", "Severe", "Extreme", "Reserved (6)", "Reserved (7)" };

        /// <summary>
        /// Four entries for a 2-bit value, index 0 meaning no data.
        /// </summary>
        public String[] TurbulenceLocation = new string[] { "No or invalid data", "In Clear", "In Cloud", "Near Cloud" };
         
        /// <summary>
        /// The same 32-slot layout as IcingStatus for indices 0–23, with "Unspecified" wording and
        /// the same block formula (light rime is 3 + 4 + 1 = 8); the difference is at 28–31, which
        /// are reserved here instead of anti-ice states.
        /// </summary>
        public String[] PIREPIcing = new string[] { "No or Invalid data", "No icing", "Icing of Unspecified Type and Unspecified Intensity", "Trace Icing of Unspecified Type", "Trace Icing of Rime Type", "Trace Icing of Clear Type", "Trace Icing of Mixed Type", 
                                                    "Light Icing of Unspecified Type", "Light Icing of Rime Type", "Light Icing of Clear Type", "Light Icing of Mixed Type", "Moderate Icing of Unspecified Type", "Moderate Icing of Rime Type", "Moderate Icing of Clear Type", 
                                                    "Moderate Icing of Mixed Type", "Severe Icing of Unspecified Type", "Severe Icing of Rime Type", "Severe Icing of Clear Type", "Severe Icing of Mixed Type", "Rime Icing of Unspecified Intensity", 
                                                    "Clear Icing of Unspecified Intensity", "Mixed Icing of Unspecified Intensity", "Supercooled Large Droplet Icing", "Mixed Phase/Ice Crystal Icing", "Reserved (24)", "Reserved (25)", "Reserved (26)", 
                                                    "Reserved (27)", "Reserved (28)", "Reserved (29)", "Reserved (30)", "Reserved (31)" };

        /// <summary>
        /// Sixteen entries symmetric around index 8, the band from a loss below 10 kt to a gain
        /// below 10 kt: the loss band at index k matches the gain band of the same size at 16 − k,
        /// so a 35–40 kt loss is index 2 and a 35–40 kt gain is index 14.
        /// </summary>
        public String[] AirspeedChange = new string[] { "No or invalid data", "40 <= Airspeed Loss [kts]", "35 <= Airspeed Loss [kts] < 40", "30 <= Airspeed Loss [kts] < 35", "25 <= Airspeed Loss [kts] < 30", "20 <= Airspeed Loss [kts] < 25", 
                                                         "15 <= Airspeed Loss [kts] < 20", "10 <= Airspeed Loss [kts] < 15", "0 <= Airspeed Loss [kts] or Airspeed Gain [kts] < 10", "10 <= Airspeed Gain [kts] < 15", "15 <= Airspeed Gain [kts] < 20",  
                                                         "20 <= Airspeed Gain [kts] < 25", "25 <= Airspeed Gain [kts] < 30", "30 <= Airspeed Gain [kts] < 35", "35 <= Airspeed Gain [kts] < 40", "40 <= Airspeed Gain [kts]" };

        /// <summary>
        /// Eight entries: after no data, index 1 is 0–200 ft and each later index adds 300 ft, so
        /// the upper bound of index i is 200 + 300·(i − 1); index 4 ends at 1100 ft and index 7 at
        /// 2000 ft.
        /// </summary>
        public String[] WindshearHeight = new string[] { "No or Invalid data", "0 < Altitude AGL [ft] <= 200", "200 < Altitude AGL [ft] <= 500", "500 < Altitude AGL [ft] <= 800", "800 < Altitude AGL [ft] <= 1100", 
                                                         "1100 < Altitude AGL [ft] <= 1400", "1400 < Altitude AGL [ft] <= 1700", "1700 < Altitude AGL [ft] <= 2000" };
        
        /// <summary>
        /// Eight entries for a 3-bit value, with index 0 meaning no data.
        /// </summary>
        public String[] BrakingAction = new string[] {"No or Invalid data", "Dry RWY", "Good", "Good-Medium", "Medium", "Medium-Poor", "Poor", "Nil" };

        /// <summary>
        /// Sixty-four entries: index n from 1 to 36 is "RWY nn" with the runway number equal to the
        /// index, 37–62 are reserved with matching numbers, and 63 is "Withdraw Last".
        /// </summary>
        public String[] RunwayNumber = new string[] { "No or Invalid data", "RWY 01", "RWY 02", "RWY 03", "RWY 04", "RWY 05", "RWY 06", "RWY 07", "RWY 08", "RWY 09", "RWY 10", "RWY 11", "RWY 12", 
                                                     "RWY 13", "RWY 14", "RWY 15", "RWY 16", "RWY 17", "RWY 18", "RWY 19", "RWY 20", "RWY 21", "RWY 22", "RWY 23", "RWY 24", 
                                                     "RWY 25", "RWY 26", "RWY 27", "RWY 28", "RWY 29", "RWY 30", "RWY 31", "RWY 32", "RWY 33", "RWY 34", 
                                                     "RWY 35", "RWY 36", "Reserved (37)", "Reserved (38)", "Reserved (39)", "Reserved (40)", "Reserved (41)", "Reserved (42)", 
                                                     "Reserved (43)", "Reserved (44)", "Reserved (45)", "Reserved (46)", "Reserved (47)", "Reserved (48)", "Reserved (49)", "Reserved (50)",
                                                     "Reserved (51)", "Reserved (52)", "Reserved (53)", "Reserved (54)", "Reserved (55)", "Reserved (56)", "Reserved (57)", "Reserved (58)", 
                                                     "Reserved (59)", "Reserved (60)", "Reserved (61)", "Reserved (62)", "Withdraw Last" };

        /// <summary>
        /// This table and the two after it each hold four entries, one per 2-bit value.
        /// </summary>
        public String[] RunwayPosition = new string[] { "Single Runway", "Left Runway", "Center Runway", "Right Runway" };

        public String[] FlightWeatherVicinityDirection = new string[] {"North", "South", "East", "West" };

        public String[] TurbulenceType = new string[] { "No or Invalid data", "Atmospheric", "Mountain Wave", "Wake" };

        /// <summary>
        /// Sixty-four entries: index n from 1 to 36 is the 10-degree sector whose upper bound is
        /// 10·n + 5 degrees, so index 9 is 085–095; index 36 wraps through north from 355 to 005,
        /// and 37–63 are reserved with matching numbers.
        /// </summary>
        public String[] PIREPWindDirection = new string[] { "Invalid or No Data", "005 < Wind Direction[deg] <= 015", "015 < Wind Direction[deg] <= 025", "025 < Wind Direction[deg] <= 035", "035 < Wind Direction[deg] <= 045", 
                                                              "045 < Wind Direction[deg] <= 055", "055 < Wind Direction[deg] <= 065",  "065 < Wind Direction[deg] <= 075", "075 < Wind Direction[deg] <= 085", "085 < Wind Direction[deg] <= 095", 
                                                              "095 < Wind Direction[deg] <= 105", "105 < Wind Direction[deg] <= 115", "115 < Wind Direction[deg] <= 125", "125 < Wind Direction[deg] <= 135", "135 < Wind Direction[deg] <= 145", 
                                                              "145 < Wind Direction[deg] <= 155", "155 < Wind Direction[deg] <= 165", "165 < Wind Direction[deg] <= 175", "175 < Wind Direction[deg] <= 185", "185 < Wind Direction[deg] <= 195", 
                                                              "195 < Wind Direction[deg] <= 205", "205 < Wind Direction[deg] <= 215", "215 < Wind Direction[deg] <= 225", "225 < Wind Direction[deg] <= 235", "235 < Wind Direction[deg] <= 245",
                                                              "245 < Wind Direction[deg] <= 255", "255 < Wind Direction[deg] <= 265", "265 < Wind Direction[deg] <= 275", "275 < Wind Direction[deg] <= 285", "285 < Wind Direction[deg] <= 295", 
                                                              "295 < Wind Direction[deg] <= 305", "305 < Wind Direction[deg] <= 315", "315 < Wind Direction[deg] <= 325", "325 < Wind Direction[deg] <= 335", "335 < Wind Direction[deg] <= 345", 
                                                              "345 < Wind Direction[deg] <= 355", "355 < Wind Direction[deg] <= 005", "Reserved (37)", "Reserved (38)", "Reserved (39)", "Reserved (40)", "Reserved (41)", "Reserved (42)", "Reserved (43)", 
                                                              "Reserved (44)", "Reserved (45)", "Reserved (46)", "Reserved (47)", "Reserved (48)", "Reserved (49)", "Reserved (50)", "Reserved (51)", 
                                                              "Reserved (52)", "Reserved (53)", "Reserved (54)", "Reserved (55)", "Reserved (56)", "Reserved (57)", "Reserved (58)",
                                                              "Reserved (59)", "Reserved (60)", "Reserved (61)", "Reserved (62)", "Reserved (63)" };

        /// <summary>
        /// Eight entries; indices 0–4 tighten toward under 0.3 m/s and 5–7 are reserved.
        /// </summary>
        public String[] NACvDO260C = new string[] { "Unknown or >= 10 m/s", "< 10 m/s", "< 3 m/s", "< 1 m/s", "< 0.3 m/s",  
                                                    "Reserved (NACv=5)", "Reserved (NACv=6)", "Reserved (NACv=7)" };

        /// <summary>
        /// The three emitter-category sets each hold eight entries for a 3-bit value and share the
        /// same label at index 0, so the set, not the index, tells them apart.
        /// </summary>
        public String[] EmitterCategorySetADO260C = new string[] { "No ADS-B Emitter Category Information", "MTOW < 15500 lbs", "15500 <= MTOW <= 75000 lbs", "75000 <= MTOW <= 300000 lbs", 
                                                                   "Reserved (4)", "MTOW >= 300000 lbs", "Reserved (6)", "Rotorcraft"};

        public String[] EmitterCategorySetBDO260C = new string[] { "No ADS-B Emitter Category Information", "Glider/Sailplane", "Lighter-than-Air", "Reserved (3)", 
                                                                   "Ultralight/hang-glider/paraglider", "Reserved (5)", "Reserved (6)", "Reserved (7)" };

        public String[] EmitterCategorySetCDO260C = new string[] { "No ADS-B Emitter Category Information", "Surface Vehicle-Emergency Vehicle", "Surface Vehicle-Service Vehicle", 
                                                                   "Point Obstacle(includes tethered ballons)", "Cluster Obstacle", "Line Obstacle", "Reserved (6)", "Reserved (7)" };

        /// <summary>
        /// Forty entries, indices 0–39; where a label carries "Cat=n" the number equals its index,
        /// e.g. "Unassigned (Cat=16)" at 16.
        /// </summary>
        public String[] UATEmitterCategory = new string[] { "No aircraft type information", "Light (ICAO) < 15500 lbs", "Small - 15500 to 75000 lbs", "Large - 75000 to 300000 lbs", "High Vortex Large",
                                                            "Heavy (ICAO) > 300000 lbs", "Highly Maneuverable", "Rotorcraft", "Unassigned (Cat=8)", "Glider/sailplane", "Lighter than air", "Parachustit/sky diver", 
                                                            "Ultra light/hang glider/paraglider", "Unassigned (Cat=13)", "Unmanned aerial vehicle", "Space/transatmospheric vehicle", "Unassigned (Cat=16)", 
                                                            "Surface/Emergency Vehicle", "Surface/Service Vehicle", "Point Obstacle", "Cluster Obstacle", "Line Obstacle", "Reserved (Cat=22)", 
                                                            "Reserved (Cat=23)", "Reserved (Cat=24)", "Reserved (Cat=25)", "Reserved (Cat=26)", "Reserved (Cat=27)", "Reserved (Cat=28)", "Reserved (Cat=29)", 
                                                            "Reserved (Cat=30)", "Reserved (Cat=31)", "Reserved (Cat=32)", "Reserved (Cat=33)", "Reserved (Cat=34)", "Reserved (Cat=35)", "Reserved (Cat=36)",
                                                            "Reserved (Cat=37)", "Reserved (Cat=38)", "Reserved (Cat=39)"};

        /// <summary>
        /// Keeps the same 40 slots as UATEmitterCategory, with matching classes at 0–3, 5, 7, 9,
        /// 10, 12 and 17–21, while several of the other named slots become reserved.
        /// </summary>
        public String[] UATEmitterCategoryDO282C = new string[] { "No ADS-B Emitter information", "MTOW < 15,500 lbs", "15,500 <= MTOW < 75,000 lbs", "75,000 <= MTOW < 300,000 lbs", 
                                                                  "Reserved (Cat=4)", "MTOW > 300,000 lbs", "Reserved (Cat=6)", "Rotorcraft", "Reserved (Cat=8)", "Glider/sailplane", "Lighter than air", "Reserved (Cat=11)", 
                                                                  "Ultra light/hang slider/paraglider", "Reserved (Cat=13)", "Reserved (Cat=14)", "Reserved (Cat=15)", "Reserved (Cat=16)", "Surface vehicle - emergency vehicle", 
                                                                  "Surface vehicle - service vehicle", "Point Obstacle (includes tethered balloons)", "Cluster Obstacle", 
                                                                  "Line Obstacle", "Reserved (Cat=22)", "Reserved (Cat=23)", "Reserved (Cat=24)", "Reserved (Cat=25)", "Reserved (Cat=26)", "Reserved (Cat=27)", "Reserved (Cat=28)", 
                                                                  "Reserved (Cat=29)", "Reserved (Cat=30)", "Reserved (Cat=31)", "Reserved (Cat=32)", "Reserved (Cat=33)", "Reserved (Cat=34)", "Reserved (Cat=35)", 
                                                                  "Reserved (Cat=36)", "Reserved (Cat=37)", "Reserved (Cat=38)", "Reserved (Cat=39)"};
                                                            
        /// <summary>
        /// Private, so only members of TPGEUtility can read it; it has the same four slots in the
        /// same order as the public IUATAGState, with longer wording.
        /// </summary>
        private String[] UATAGState = new string[] { "Airborne Subsonic", "Airborne Supersonic", "On Ground", "Reserved" };

        /// <summary>
        /// Eight entries; 1–3 name the A, B and C revisions in ascending order, matching positions
        /// 1–3 of IDO282C, and 0 and 4–7 are reserved.
        /// </summary>
        public String[] UATMOPSVersion = new string[] { "Reserved (0)", "Conformant to RTCA DO-282A", "Conformant to RTCA DO-282B", "Conformant to RTCA DO-282C", "Reserved (4)", "Reserved (5)", "Reserved (6)", "Reserved (7)" };            
        /// <summary>
        /// Four entries for a 2-bit value; index 0 is the only one not UTC coupled.
        /// </summary>
        public String[] UATHVARate = new string[] { "Non-UTC Coupled/Normal Rate", "UTC Coupled/Normal Rate", "UTC Coupled/4 per second", "UTC Coupled/8 per second" };                                        
        /// <summary>
        /// Sixteen entries for a 4-bit value, with index 0 meaning invalid.
        /// </summary>
        public String[] UATPFTC = new string[] { "Invalid", "UAS/RPAS Contingency", "ADS-B WX PIREP", "Reserved (PFTC=2)", "Reserved (PFTC=3)", "Reserved (PFTC=4)", 
                                                "Reserved (PFTC=5)", "Reserved (PFTC=6)", "Reserved (PFTC=7)","Reserved (PFTC=8)", "Reserved (PFTC=9)", "Reserved (PFTC=10)", "Reserved (PFTC=11)", 
                                                "Reserved (PFTC=12)", "Reserved (PFTC=13)", "Reserved (PFTC=14)", "Reserved (PFTC=15)" };

        /// <summary>
        /// Sixteen entries held as text, so a caller that needs the number has to parse the string;
        /// index 0 is "Invalid".
        /// </summary>
        public String[] UATPFTLC = new string[] { "Invalid", "2", "4", "6", "8", "10", "12", "14", "16", "18", "20", "22", "24", "26", "28", "29" };                            

        /// <summary>
        /// Sixteen entries split by landing gear: 1–7 have gear retracted and 9–15 gear extended or
        /// fixed, and indices i and i + 8 share the same slat/flap state (low extension at 2 and
        /// 10). Indices 3, 5, 8, 11 and 13 are reserved.
        /// </summary>
        public String[] AircraftConfigurationDO260C = new string[] { "Undefined or Invalid", "Slats/Flaps Retracted AND Landing Gear Retracted", 
                                                                     "Low Slat/Flap Extension Range AND Landing Gear Retracted", "Reserved (3)", "Medium Slat/Flat Extension Range AND  Landing Gear Retracted",
                                                                     "Reserved (5)", "High Slat/Flat Extension Range AND  Landing Gear Retracted", "Slats/Flaps Extension Not Reportable AND Landing Gear Retracted", 
                                                                     "Reserved (8)", "Slats/Flaps Retracted AND Landing Gear Extended OR Fixed", 
                                                                     "Low Slat/Flap Extension Range AND Landing Gear Extended OR Fixed", "Reserved (11)", "Medium Slat/Flat Extension Range AND  Landing Gear Extended OR Fixed",
                                                                     "Reserved (13)", "High Slat/Flat Extension Range AND  Landing Gear Extended OR Fixed", "Slats/Flaps Extension Not Reportable AND Landing Gear Extended OR Fixed" };

        /// <summary>
        /// Four entries for a 2-bit value, index 0 meaning no condition.
        /// </summary>
        public String[] SurveillanceStatus = new string[] { "No Condition Information", "Permanent Alert Condition(Emergency)", "Temporary Alert Condition", "Special Position Identification(SPI) Condition" };
                                                
        /// <summary>
        /// Sixteen entries; from index 1 to 13 they match IUATAVSize, while index 0 holds a size
        /// where IUATAVSize has "No Data", and 14–15 hold different values.
        /// </summary>
        public String[] IAOSAVSizeDO260A = new string[] { "15/ 11.5", "15/ 23", "25/ 28.5", "25/ 34", "35/ 33", "35/ 38", "45/ 39.5", "45/ 45", "55/ 45", "55/ 52", 
                                                    "65/ 59.5", "65/ 67", "75/ 72.5", "75/ 80", "200/ 80", "200/ >=80"};

        /// <summary>
        /// Thirty-six entries: "Payload n" sits at index n for 0–31, then the four named kinds take
        /// 32–35, with Basic ADS-B at 32 and Ground Uplink Matrix at 35.
        /// </summary>
        public String[] SELEXUATPayLoads = new string[] { "Payload 0", "Payload 1", "Payload 2", "Payload 3", "Payload 4", "Payload 5", "Payload 6", "Payload 7", "Payload 8", "Payload 9", 
                                                        "Payload 10", "Payload 11", "Payload 12", "Payload 13", "Payload 14", "Payload 15", "Payload 16", "Payload 17", "Payload 18", "Payload 19",  
                                                        "Payload 20", "Payload 21", "Payload 22", "Payload 23", "Payload 24", "Payload 25", "Payload 26", "Payload 27", "Payload 28", "Payload 29",  
                                                        "Payload 30", "Payload 31", "Basic ADS-B", "Long ADS-B", "Ground Uplink", "Ground Uplink Matrix" };

        /// <summary>
        /// The three labels are the same strings found at indices 12–14 of SELEXUATPayLoads, so a
        /// position here maps there by adding 12.
        /// </summary>
        public String[] HVAUATPayLoads = new string[] { "Payload 12", "Payload 13", "Payload 14" };
        
        /// <summary>
        /// The first 32 entries of SELEXUATPayLoads with the four named kinds at 32–35 dropped, so
        /// index n still names Payload n.
        /// </summary>
        public String[] NoHVAUATPayLoads = new string[] { "Payload 0", "Payload 1", "Payload 2", "Payload 3", "Payload 4", "Payload 5", "Payload 6", "Payload 7", "Payload 8", "Payload 9", 
                                                        "Payload 10", "Payload 11", "Payload 12", "Payload 13", "Payload 14", "Payload 15", "Payload 16", "Payload 17", "Payload 18", "Payload 19",  
                                                        "Payload 20", "Payload 21", "Payload 22", "Payload 23", "Payload 24", "Payload 25", "Payload 26", "Payload 27", "Payload 28", "Payload 29",  
                                                        "Payload 30", "Payload 31" };
        
        /// <summary>
        /// Eight entries for a 3-bit subtype; IVelocityTypeDO260C is its first three entries, so
        /// any index 0–2 reads the same label from either table.
        /// </summary>
        public String[] IVelocityType = new string[] { "Subtype 0 - Reserved", "GroundSpeed Normal", "GroundSpeed Supersonic", "Airspeed Heading Normal", 
                                                      "Airspeed Heading Supersonic", "Subtype 5 - Reserved", "Subtype 6 - Reserved", "Subtype 7 - Reserved" };
        
        public String[] IVelocityTypeDO260C = new string[] { "Subtype 0 - Reserved", "GroundSpeed Normal", "GroundSpeed Supersonic" };
        
        /// <summary>
        /// Four revisions in order with the base at index 0; IDO282 holds three, and IDO282C the
        /// same three plus the C revision at index 3.
        /// </summary>
        public String[] IDO260 = new string[] {"DO-260", "DO-260A", "DO-260B", "DO-260C" };
        public String[] IDO282 = new string[] {"DO-282", "DO-282A", "DO-282B" };
        public String[] IDO282C = new string[] { "DO-282", "DO-282A", "DO-282B", "DO-282C" };
        /// <summary>
        /// Eight entries; the index equals the sensitivity level, with 0 meaning none.
        /// </summary>
        public String[] ISL = new string[] {"No TCAS Sensitivity Level", "Sensitivity Level 1", "Sensitivity Level 2", "Sensitivity Level 3", 
                                            "Sensitivity Level 4", "Sensitivity Level 5", "Sensitivity Level 6", "Sensitivity Level 7" };
        public String[] IRIAQ0 = new string[] { "Non on-board TCAS", "Not Assigned(RI=1)", "No Resolution", "Vertical only Resolution", "Vertical and Horizontal", 
                                                "Not Assigned(RI=5)", "Not Assigned(RI=6)", "Not Assigned(RI=7)" };
        public String[] IRIAQ1 = new string[] { "No Airspeed", "Airspeed <= 75", "75 < Airspeed <= 150", "150 < Airspeed <= 300", "300 < Airspeed <= 600", 
                                                "600 < Airspeed <= 1200", "1200 < Airspeed", "Not Assigned(RI=15)" };
        /// <summary>
        /// IRIAQ0 followed by IRIAQ1, so IRIAQ0[i] equals IRIDF16[i] and IRIAQ1[i] equals IRIDF16[i
        /// + 8]; e.g. IRIAQ1[3], "150 &lt; Airspeed &lt;= 300", is IRIDF16[11].
        /// </summary>
        public String[] IRIDF16 = new string[] { "Non on-board TCAS", "Not Assigned(RI=1)", "No Resolution", "Vertical only Resolution", "Vertical and Horizontal", 
                                                "Not Assigned(RI=5)", "Not Assigned(RI=6)", "Not Assigned(RI=7)", "No Airspeed", "Airspeed <= 75", "75 < Airspeed <= 150", "150 < Airspeed <= 300", 
                                                "300 < Airspeed <= 600", "600 < Airspeed <= 1200", "1200 < Airspeed", "Not Assigned(RI=15)" };

        public String[] IMovement = new string[] { "Speed", "Misc. Input" };
        /// <summary>
        /// Six rise/fall labels; "Nominal" at index 4 is the only one without figures.
        /// </summary>
        public String[] RiseFallModes = new String[] { "50/50", "100/200", "230/230", "600/600", "Nominal", "1500/1500" };

        /// <summary>
        /// Six entries; MiscInputDO260B splits the stopped case into two labels, so from index 2 on
        /// the two tables disagree and its "Reserved for Decelerating" sits at 4 instead of 3.
        /// </summary>
        public String[] MiscInputDO260 = new string[] { "No Movement Information", "Aircraft Stopped ( < 0.125 kts)", 
                                                        "Ground Speed >= 175 kts", "Reserved for Decelerating", "Reserved for Accelerating", "Reserved for Backing-Up" };

        public String[] MiscInputDO260B = new string[] { "No Movement Information", "Aircraft Stopped", "Ground Speed <= 0.125 kts", "Ground Speed > 175 kts",
                                                        "Reserved for Decelerating", "Reserved for Accelerating", "Reserved for Backing-Up" };

        /// <summary>
        /// Six modes; the same labels occur in TransmitterDataModes in a different order ("Mode S
        /// Message" is 0 here and 2 there), so map between the two by text rather than index.
        /// </summary>
        public String[] OneShotDataModes = new string[] { "Mode S Message", "Mode S Interrogation", "Mode S Reply", "BDS Register", "Comm-B Register", "ATCRBS Interrogation" };

        /// <summary>
        /// Seven modes; SIMessageModes is its first three, TxBlockMessageModes its first four and
        /// S1030BMessageModes its first two, so indices in those lists match here, whereas
        /// MultiBlockMessageModes does not keep these positions.
        /// </summary>
        public String[] TransmitterDataModes = new string[] { "Mode S Interrogation", "ATCRBS Interrogation", "Mode S Message", "ATCRBS Reply", "Mode S Reply", "BDS Register", "Comm-B Register" };
        public String[] SIMessageModes = new string[] { "Mode S Interrogation", "ATCRBS Interrogation", "Mode S Message" };
        public String[] S1030BMessageModes = new string[] { "Mode S Interrogation", "ATCRBS Interrogation" };
        public String[] TxBlockMessageModes = new string[] { "Mode S Interrogation", "ATCRBS Interrogation", "Mode S Message", "ATCRBS Reply" };

        public String[] MultiBlockMessageModes = new string[] { "Mode S Message", "ATCRBS Reply" };
        /// <summary>
        /// The first two entries of TransmitterDataModes plus "P1-P2" at index 2.
        /// </summary>
        public String[] XPDR1030BMessageModes = new string[] { "Mode S Interrogation", "ATCRBS Interrogation", "P1-P2" };

        /// <summary>
        /// Twelve types; SDXInterrogationTypeName repeats them at the same positions and adds
        /// "Interference Pulse" at index 12.
        /// </summary>
        public String[] InterrogationTypeName = new string[] { "Mode A", "Mode C", "Mode A Only All Call", "Mode C Only All Call", "Mode A/Mode S All Call", 
                                                               "Mode C/Mode S All Call", "Mode S", "P1-P2", "Pulse", "DME 12 µs Spacing", "DME 30 µs Spacing", "Alternate Mode A/Mode C" };

        public String[] SDXInterrogationTypeName = new string[] { "Mode A", "Mode C", "Mode A Only All Call", "Mode C Only All Call", "Mode A/Mode S All Call", 
                                                                 "Mode C/Mode S All Call", "Mode S", "P1-P2", "Pulse", "DME 12 µs Spacing", "DME 30 µs Spacing", "Alternate Mode A/Mode C", "Interference Pulse"};

        /// <summary>
        /// Five modes, index 0 being a single interrogation.
        /// </summary>
        public String[] SDXTestModes = new string[] { "Single Interrogation", "Double Interrogation", "Interrogation Table", "Block Transmission", "Interrogation with CW" };

        /// <summary>
        /// SpecialTestMessageType is the first two entries of this array, so "None" at 0 and "Mode
        /// S" at 1 agree in both.
        /// </summary>
        public String[] NormalTestMessageType = new string[] { "None", "Mode S", "Mode A/Mode C" };
        public String[] SpecialTestMessageType = new string[] { "None", "Mode S" };

        /// <summary>
        /// Six test names, index 0 being "Normal".
        /// </summary>
        public String[] SpecialTestName = new string[] { "Normal", "Altered Preamble", "Bit Failures", "Overlapping Pulse", "Preamble Validation", "Confidence Test" };

        /// <summary>
        /// Four trigger modes, with "Walk" at index 3.
        /// </summary>
        public String[] DO260TimingTriggerModes = new string[] { "Delay +", "Delay -", "Random", "Walk" };              

        /// <summary>
        /// RxPathNoCombiner is this array without its last entry, so indices 0–4 agree and only
        /// index 5, "Combiner", is missing.
        /// </summary>
        public String[] RxPathCombiner = new String[]{"Rx T1/B1", "Rx T2/B2", "Rx T3/B3", "Rx T4/B4", "Chamber", "Combiner"};
        public String[] RxPathNoCombiner = new String[] { "Rx T1/B1", "Rx T2/B2", "Rx T3/B3", "Rx T4/B4", "Chamber"};

        /// <summary>
        /// IReplyAntenna repeats this array at 0–3 and adds "By Altitude" at 4;
        /// DynamicsReplyAntenna starts with "By Altitude" and puts "Alternating" at 1 instead of 2,
        /// so its indices match neither.
        /// </summary>
        public String[] StaticsReplyAntenna = {"Bottom Only", "Top Only", "Alternating", "Both" };
        public String[] DynamicsReplyAntenna = { "By Altitude", "Alternating", "Both" };
        public String[] IReplyAntenna = {"Bottom Only", "Top Only", "Alternating", "Both" , "By Altitude"};
        /// <summary>
        /// Six quadrants; IRGSQuadrant below lists four in a different order (Left at 1 and Right
        /// at 2, against Right at 1 and Left at 3 here), so translate between the two by text.
        /// </summary>
        public String[] IReplyQuadrant = { "Forward", "Right", "After", "Left", "Any Quadrant", "By Location" };
        public String[] IRGSQuadrant = { "Forward", "Left", "Right","After" };
        /// <summary>
        /// Top comes before Bottom here, the reverse of StaticsReplyAntenna and IReplyAntenna,
        /// where "Bottom Only" is index 0.
        /// </summary>
        public String[] ISquitterAntenna = { "Top Only", "Bottom Only", "Both"};
        /// <summary>
        /// Six probability labels in steps of 0.2, so index i reads as 0.2·i (index 3 is "0.6");
        /// they are strings and must be parsed before any arithmetic.
        /// </summary>
        public String[] IProbPattern = {"0", "0.2", "0.4", "0.6", "0.8", "1"};
        /// <summary>
        /// Fourteen names; ExtendedParametersName begins with these same fourteen in the same
        /// order, and ModeSTCASParametersName holds the same fourteen in a different order.
        /// </summary>
        public String[] FFSParametersName = new String[]{"Reply", "Squitter", "Tx Channel", "Reply Antenna", "Reply Power", "Squitter Antenna", "Squitter Power", 
                                        "Transponder Cap.(CA)", "RI (AQ=1 Max Airspeed)", "Sensitivity Level", "Crosslink Capability", 
                                        "RI (AQ=0 Equipage)", "Reply Prob. Pattern", "Squitter Prob. Pattern"};

        /// <summary>
        /// Thirty-one names: the fourteen of FFSParametersName at 0–13, then seventeen quality and
        /// capability names from NUCp at 14 to HRD at 30.
        /// </summary>
        public String[] ExtendedParametersName = new String[]{"Reply", "Squitter", "Tx Channel", "Reply Antenna", "Reply Power", "Squitter Antenna", "Squitter Power", 
                                        "Transponder Cap.(CA)", "RI (AQ=1 Max Airspeed)", "Sensitivity Level", "Crosslink Capability", "RI (AQ=0 Equipage)", 
                                        "Reply Prob. Pattern", "Squitter Prob. Pattern", "NUCp", "NUCr", "NIC Supplement", "NACp", "NACv", "NIC", "SDA", "SIL", 
                                        "GVA", "NICa", "NICb", "NICc", "Length/Width", "NICbaro", "1090ES IN", "Single Antenna Flag", "HRD"};

        /// <summary>
        /// Six names drawn from FFSParametersName, in a different order from that array.
        /// </summary>
        public String[] ADSBParametersName = new String[]{ "Squitter", "Tx Channel", "Transponder Cap.(CA)", "Squitter Prob. Pattern", "Squitter Power",
                                                  "Squitter Antenna" };

        public String[] ModeSTCASParametersName = new String[]{"Reply", "Squitter", "Crosslink Capability", "Tx Channel", "Reply Prob. Pattern", 
                                        "Squitter Prob. Pattern", "Reply Antenna", "Squitter Antenna", "Reply Power", "Squitter Power", "Transponder Cap.(CA)", 
                                        "RI (AQ=1 Max Airspeed)", "RI (AQ=0 Equipage)", "Sensitivity Level"};
        public String[] VT_ModeSTCASParametersName = new String[] { "Reply", "Tx Channel", "Reply Antenna" };
        
        /// <summary>
        /// The first fourteen names repeat ModeSTCASParametersName position by position, and six
        /// reply names follow at 14–19.
        /// </summary>
        public String[] RG2000_ModeSTCASParametersName = new String[]{"Reply", "Squitter", "Crosslink Capability", "Tx Channel", "Reply Prob. Pattern", 
                                        "Squitter Prob. Pattern", "Reply Antenna", "Squitter Antenna", "Reply Power", "Squitter Power", "Transponder Cap.(CA)", 
                                        "RI (AQ=1 Max Airspeed)", "RI (AQ=0 Equipage)", "Sensitivity Level","Acquisition Reply","Track Reply",
                                        "Coordination Reply","Reply To MS Interr","MS Reply Criteria","Reply Criteria II"};
        
        /// <summary>
        /// Ten names; ModeCParametersName_NoWS keeps the four that do not mention WS, and
        /// RG2000_ModeCParametersName repeats all ten in order and adds three at 10–12.
        /// </summary>
        public String[] ModeCParametersName = new String[]{"Reply", "Altitude Report", "Tx Channel", "WS 1", "WS 1 Reply Antenna", 
                                                           "WS 1 Reply Quadrant", "WS 2", "WS 2 Reply Antenna", "WS 2 Reply Quadrant", "Reply Power"};
        public String[] ModeCParametersName_NoWS = new String[] { "Reply", "Altitude Report", "Tx Channel", "Reply Power" };

        /// <summary>
        /// VT_ModeCParametersName_NoWS is the first two entries of this array, "Reply" and "Tx
        /// Channel".
        /// </summary>
        public String[] VT_ModeCParametersName = new String[]{"Reply", "Tx Channel", "WS", "Reply Antenna", 
                                                           "Reply Quadrant"};
        public String[] VT_ModeCParametersName_NoWS = new String[] { "Reply", "Tx Channel" };

        public String[] RG2000_ModeCParametersName = new String[]{"Reply", "Altitude Report", "Tx Channel", "WS 1", "WS 1 Reply Antenna", 
                                                           "WS 1 Reply Quadrant", "WS 2", "WS 2 Reply Antenna", "WS 2 Reply Quadrant", "Reply Power"
                                                           ,"WS 1 Reply Criteria","WS 2 Reply Criteria","Reply To MS Interr"};
        
        /// <summary>
        /// VT_VelocityParametersName is the first three entries of this array.
        /// </summary>
        public String[] VelocityParametersName = new String[]{"Track", "Velocity", "Vertical Speed", "Bearing Rate", "Radial Rate"};
        
        public String[] MovementParametersName = new String[] { "Track", "Misc. Input", "Speed" };
        public String[] VT_VelocityParametersName = new String[] { "Track", "Velocity", "Vertical Speed" };
        /// <summary>
        /// The same three names as VT_VelocityParametersName with Track and Velocity swapped, so
        /// index 0 is Velocity here but Track there.
        /// </summary>
        public String[] BehavioralParameters = new String[] { "Velocity", "Track", "Vertical Speed" };

        /// <summary>
        /// Sixteen selections, indices 0–15, one per 4-bit value.
        /// </summary>
        public String[] TOEMSelectsName = new String[] { "Honeywell Directional", "Honeywell Omni", "Collins Phase Directional", "Collins Phase Omni", 
                                                         "ACSS Directional", "ACSS Omni", "Collins Magnitude Directional", "Collins Magnitude Omni", "Garmin", "PELRIZA",
                                                         "Avidyne ADS-B", "Avidyne TAS", "Honeywell TXD Directional", "Honeywell TXD Omni", "TPU-67", "ATG Test" };

        /// <summary>
        /// Twenty-nine channel names; CmdScopeName lists the same names but repeats "Log Video
        /// Top", "Log Video Bottom" and "Sync", so index i here maps to i + 2 there for i from 2 to
        /// 22 and to i + 3 from 23 to 28; e.g. "DPSK Demod", 25 here, is 28 there.
        /// </summary>
        public String[] ScopeName = new String[] { "Log Video Top", "Log Video Bottom", "DPSK 1030 Top(Delay)", 
                                                "DPSK 1030 Bottom(Delay)", "GenA Pulse Mod", "GenB Pulse Mod", "GenC Pulse Mod", "GenD Pulse Mod", 
                                                "GenE Pulse Mod", "GenF Pulse Mod", "TX DPSK Module 1", "TX DPSK Module 2", "TX DPSK Module 3",
                                                "I 1030 Top", "I 1030 Bottom", "Q 1030 Top", "Q 1030 Bottom", "I 1090 Top", "I 1090 Bottom",
                                                "Q 1090 Top", "Q 1090 Bottom", "Suppression In", "Sync", "Log Video 1030 AGC", "Log Video 1090 AGC",
                                                "DPSK Demod", "+3.3 V", "+1.8 V", "+1.2 V"};

        /// <summary>
        /// Thirty-two entries with three names doubled at 0–1, 2–3 and 24–25, so a search by name
        /// such as Array.IndexOf returns the first of each pair.
        /// </summary>
        public String[] CmdScopeName = new String[] { "Log Video Top", "Log Video Top", "Log Video Bottom", "Log Video Bottom", 
                                                "DPSK 1030 Top(Delay)", "DPSK 1030 Bottom(Delay)", "GenA Pulse Mod", "GenB Pulse Mod", "GenC Pulse Mod", "GenD Pulse Mod", 
                                                "GenE Pulse Mod", "GenF Pulse Mod", "TX DPSK Module 1", "TX DPSK Module 2", "TX DPSK Module 3", "I 1030 Top", "I 1030 Bottom", 
                                                "Q 1030 Top", "Q 1030 Bottom", "I 1090 Top", "I 1090 Bottom", "Q 1090 Top", "Q 1090 Bottom", "Suppression In", "Sync", "Sync",  
                                                "Log Video 1030 AGC", "Log Video 1090 AGC", "DPSK Demod", "+3.3 V", "+1.8 V", "+1.2 V"};

        public String[] ATELineSource = new String[] { "Direct Connection", "ATE Interface Box" };
        /// <summary>
        /// The trailing comma after "ADS-B" is allowed in a C# array initializer and adds no
        /// element, so the array has five entries.
        /// </summary>
        public String[] MLatMessages = new String[] { "Doublets AA", "Doublets AC", "Mode A", "Mode C", "ADS-B", };

        public String[] TISBPosTypes = new string[] {"ADS-B Position", "Fine Position", "Coarse Position" };

        /// <summary>
        /// Three entries, with the combined "Odd/Even" at index 0.
        /// </summary>
        public String[] CPREncoding = new string[] {"Odd/Even", "Odd", "Even" };

        /// <summary>
        /// Sixteen entries; index 0 and 15 are named, and each "Reserved n" label at 1–14 carries
        /// its own index.
        /// </summary>
        public String[] UATGUplinkIFTypes = new String[] { "FIS-B APDU", "Reserved 1", "Reserved 2", "Reserved 3", "Reserved 4", "Reserved 5", "Reserved 6", "Reserved 7", "Reserved 8", "Reserved 9", "Reserved 10", "Reserved 11", "Reserved 12", "Reserved 13", "Reserved 14", "TIS-B/ADS-R Service Status" };

        /// <summary>
        /// VeryLowPowerModes is the first three entries and ScenarioPowerModes the first two, so
        /// index 0 (Low Power) and index 1 (High Power) agree in all three.
        /// </summary>
        public String[] PowerModeName = new String[] {"Low Power", "High Power", "Very Low Power", "None"};
        public String[] VeryLowPowerModes = new String[] { "Low Power", "High Power", "Very Low Power" };
        public String[] ScenarioPowerModes = new String[] { "Low Power", "High Power" };
        /// <summary>
        /// Twelve configurations, each label number one above its index, so index 0 is
        /// "Configuration 1" and 11 is "Configuration 12".
        /// </summary>
        public String[] PELRIZAConfigName = new String[] {"Configuration 1", "Configuration 2", "Configuration 3", "Configuration 4",
                                                        "Configuration 5", "Configuration 6", "Configuration 7", "Configuration 8", 
                                                        "Configuration 9", "Configuration 10", "Configuration 11", "Configuration 12"};
        public String[] AntennaPowerSwitchName = new String[] {"Normal", "20 dB Amplifier", "20 dB Attenuator"};
        /// <summary>
        /// Thirteen test modes at indices 0–12, with "Normal" at 0.
        /// </summary>
        public String[] UATTestMode = new string[] { "Normal", "Overlapping", "DME Fruit 12 µs Spacing", "Retrigger Long ADS-B Msg", "Retrigger Long Ground Link Msg", "1090 Pulse Interference", 
                                                     "Ground Link Msg Invalid MSO", "Airborne Msg Invalid MSO", "Doppler Test", "Modulation Frequency", "DME Fruit 30 µs Spacing", 
                                                     "Doppler Modulation Frequency", "Receiver Selectivity" };

        /// <summary>
        /// Thirty-nine entries: seven named types at 0–6, then UF00 to UF31 at 7–38, so UF n sits
        /// at index n + 7 (UF11 at 18).
        /// </summary>
        public String[] SDXModeSTableType = new string[] {"NONE", "MODEA", "MODEC", "ACSA", "ACLA", "ACSC", "ACLC", "UF00", "UF01", "UF02", "UF03", "UF04", "UF05", "UF06", "UF07", "UF08", "UF09", 
                                                       "UF10", "UF11", "UF12", "UF13", "UF14", "UF15", "UF16", "UF17", "UF18", "UF19", "UF20", "UF21", "UF22", "UF23", "UF24", "UF25", "UF26", 
                                                       "UF27", "UF28", "UF29", "UF30", "UF31" };

        public String[] SDXInstFormat = new string[] { "HEX", "OCTAL", "RAWHEX", "RAWOCTAL" };

        public String[] TTG7000_ScopeModes = new string[] { "Pulse", "Frequency 1030", "Phase 1030" };
        /// <summary>
        /// Seven trigger sources with "No Filter" at 5; TTG7000_XPDRScopeTriggerSource drops it, so
        /// "XPDR Slot" moves from 6 to 5, and TTG7000_NoXPDRScopeTriggerSource keeps only the first
        /// five, which agree in all three arrays.
        /// </summary>
        public String[] TTG7000_ScopeTriggerSource = new string[] { "Log Video", "ATE Lines Mode S", "ATE Lines Mode A", "ATE Lines Mode C", "TX Modulation", "No Filter", "XPDR Slot" };
        public String[] TTG7000_XPDRScopeTriggerSource = new string[] { "Log Video", "ATE Lines Mode S", "ATE Lines Mode A", "ATE Lines Mode C", "TX Modulation", "XPDR Slot" };       
        public String[] TTG7000_NoXPDRScopeTriggerSource = new string[] { "Log Video", "ATE Lines Mode S", "ATE Lines Mode A", "ATE Lines Mode C", "TX Modulation" };
        /// <summary>
        /// Twenty channel sources: fourteen signal taps at 0–13 followed by modulation from
        /// generators A to F at 14–19; TTG5000_ScopeChSource below is exactly the first fourteen.
        /// </summary>
        public String[] TTG7000_ScopeChSource = new string[] { "Log Video Top", "Log Video Bottom", "I Top 1090", "I Top 1030", "Q Top 1090", "Q Top 1030", "I Bottom 1090", 
                                                                "I Bottom 1030", "Q Bottom 1090", "Q Bottom 1030", "Freq 1030 Top", "Freq 1030 Bottom", "Freq 1090 Top", "Freq 1090 Bottom", 
                                                                "Mod Gen A", "Mod Gen B", "Mod Gen C", "Mod Gen D", "Mod Gen E", "Mod Gen F" };

        public String[] TTG5000_ScopeModes = new string[] { "Pulse" };
        public String[] TTG5000_ScopeTriggerSource = new string[] { "Log Video" };
        /// <summary>
        /// "Log Video" is index 0 in both TTG5000 trigger lists, and this one adds "XPDR Slot" at
        /// 1.
        /// </summary>
        public String[] TTG5000_XPDRScopeTriggerSource = new string[] { "Log Video", "XPDR Slot" };

        public String[] TTG5000_ScopeChSource = new string[] { "Log Video Top", "Log Video Bottom", "I Top 1090", "I Top 1030", "Q Top 1090", "Q Top 1030", "I Bottom 1090", 
                                                                "I Bottom 1030", "Q Bottom 1090", "Q Bottom 1030", "Freq 1030 Top", "Freq 1030 Bottom", "Freq 1090 Top", "Freq 1090 Bottom"};

        /// <summary>
        /// Thirty-six short names that pair by index with the long names of DMEScopePulseChar, e.g.
        /// index 30 "DFDATA" with "DF Frame Data"; the four DME entries sit at 31–34 and MCXBIT at
        /// 35.
        /// </summary>
        public String[] ScopePulseChar = new string[] {"F1", "C1", "A1", "C2", "A2", "C4", "A4", "B1", "D1", "B2", "D2", "B4", "D4", "F2", 
                                                       "P1MSR", "P2MSR", "P3MSR", "P4MSR", "S1MCI", "P1MCI", "P2MCI", "P3MCI", "P4MCI", 
                                                       "P1MSI", "P2MSI", "P6MSIR", "P6MSIF", "P6MSI", "P6SPR", "MCSPI", "DFDATA",
                                                       "DMEXP1", "DMEXP2", "DMEYP1", "DMEYP2", "MCXBIT"};
        /// <summary>
        /// The same list without the four DME entries, so indices 0–30 agree with ScopePulseChar
        /// and MCXBIT moves from 35 to 31, matching NoDMEScopePulseChar position by position.
        /// </summary>
        public String[] NoDMEScopePulseCharShortName = new string[] {"F1", "C1", "A1", "C2", "A2", "C4", "A4", "B1", "D1", "B2", "D2", "B4", "D4", "F2", 
                                                       "P1MSR", "P2MSR", "P3MSR", "P4MSR", "S1MCI", "P1MCI", "P2MCI", "P3MCI", "P4MCI", 
                                                       "P1MSI", "P2MSI", "P6MSIR", "P6MSIF", "P6MSI", "P6SPR", "MCSPI", "DFDATA", "MCXBIT"};

        /// <summary>
        /// Twenty-one names: the first eighteen of ScopePulseChar, then MCSPI, DFDATA and MCXBIT at
        /// 18–20, so from index 18 on positions differ from the full list.
        /// </summary>
        public String[] SDXScopePulseChar = new String[] {"F1", "C1", "A1", "C2", "A2", "C4", "A4", "B1", "D1", "B2", "D2", "B4", "D4", "F2", 
                                                       "P1MSR", "P2MSR", "P3MSR", "P4MSR", "MCSPI", "DFDATA", "MCXBIT"};

        /// <summary>
        /// Eighteen names; the fourteen at 0–13 agree with ScopePulseChar, while 14–17 carry plain
        /// P1–P4 where the full list has P1MSR–P4MSR.
        /// </summary>
        public String[] SDXMeasurePulse = new String[] { "F1", "C1", "A1", "C2", "A2", "C4", "A4", "B1", "D1", "B2", "D2", "B4", "D4", "F2", 
                                                       "P1", "P2", "P3", "P4"};

        public String[] DMEScopePulseChar = new string[] {"F1 ATCRBS Reply", "C1 ATCRBS Reply", "A1 ATCRBS Reply", "C2 ATCRBS Reply", "A2 ATCRBS Reply", "C4 ATCRBS Reply", "A4 ATCRBS Reply", "B1 ATCRBS Reply", "D1 ATCRBS Reply", "B2 ATCRBS Reply", "D2 ATCRBS Reply", "B4 ATCRBS Reply", "D4 ATCRBS Reply", "F2 ATCRBS Reply", 
                                                          "P1 Mode S Reply", "P2 Mode S Reply", "P3 Mode S Reply", "P4 Mode S Reply", "S1 W/S ATCRBS Intrg", "P1 ATCRBS Intg", "P2 SLS ATCRBS Intg", "P3 ATCRBS Intg", "P4 ATCRBS Intg", 
                                                          "P1 Mode S Intg", "P2 Mode S Intg", "P6 Rise Mode S Intg", "P6 Fall Mode S Intg", "P6 Mode S Intg", "P6 SPR", "SPI ATCRBS Reply", "DF Frame Data",
                                                          "DME X P1", "DME X P2", "DME Y P1", "DME Y P2", "X ATCRBS Reply"};

        public String[] NoDMEScopePulseChar = new String[] {"F1 ATCRBS Reply", "C1 ATCRBS Reply", "A1 ATCRBS Reply", "C2 ATCRBS Reply", "A2 ATCRBS Reply", "C4 ATCRBS Reply", "A4 ATCRBS Reply", "B1 ATCRBS Reply", "D1 ATCRBS Reply", "B2 ATCRBS Reply", "D2 ATCRBS Reply", "B4 ATCRBS Reply", "D4 ATCRBS Reply", "F2 ATCRBS Reply", 
                                                          "P1 Mode S Reply", "P2 Mode S Reply", "P3 Mode S Reply", "P4 Mode S Reply", "S1 W/S ATCRBS Intrg", "P1 ATCRBS Intg", "P2 SLS ATCRBS Intg", "P3 ATCRBS Intg", "P4 ATCRBS Intg", 
                                                          "P1 Mode S Intg", "P2 Mode S Intg", "P6 Rise Mode S Intg", "P6 Fall Mode S Intg", "P6 Mode S Intg", "P6 SPR", "SPI ATCRBS Reply", "DF Frame Data", "X ATCRBS Reply"};

        /// <summary>
        /// Four time-stamp modes, index 0 being incremental.
        /// </summary>
        public String[] RxTimeStampModes = new String[] { "Incremental", "PC Time", "GPS", "429" };

        /// <summary>
        /// Eight reply groups; ReplyExtendedS below lists seven message types.
        /// </summary>
        public String[] ReplyGroups = new string[] {"Short Air-Air Surveillance", "Surveillance, Altitude Reply", "Surveillance, Identify Reply", "All Call Reply", "Long Air-Air Surveillance", "Extended Squitter", 
                                                    "Comm-B,Altitude Request", "Comm-B,Identify Request" };
        public String[] ReplyExtendedS = new string[] {"ADS-B Airborne Position Messages", "ADS-BSurface Position Messages", 
                                                       "ADS-B Aircraft Identification and Category Messages", "ADS-B Airborne Velocity Messages",
                                                       "ADS-B Target State and Status Messages", "ADS-B Aircraft Operational Status Messages", 
                                                       "ADS-B Aircraft Status Messages with TYPE CODE = 28" };
        
        /// <summary>
        /// Each entry is a string, and "110/120" and "111/121" hold two labels in one entry, so a
        /// caller must split on the slash to use them separately; Altitude429Labels has a single
        /// entry.
        /// </summary>
        public String[] Latitude429Labels = new string[] { "110/120", "254", "310" };        
        public String[] Longitude429Labels = new string[] { "111/121", "255", "311" };
        public String[] Heading429Labels = new string[] { "320", "314", "313" };
        public String[] Altitude429Labels = new string[] { "203" };
        
        /// <summary>
        /// Six channel modes, X and Y alternating within each pair.
        /// </summary>
        public String[] DMEChannels = { "DME X", "DME Y", "5 VOR Pair", "0 VOR Pair", "MHZ X", "MHZ Y"};
        /// <summary>
        /// Versions are stored as text and not in numeric order ("11" comes before "6"), so the
        /// index is no version ranking and a numeric comparison needs parsing first.
        /// </summary>
        public String[] RGS2000Versions = { "11", "6", "16", "20", "21", "26" };

        /// <summary>
        /// Fourteen entries; the four DF17 variants at 10–13 repeat the bracketed conditions of the
        /// DF18 variants at 6–9 in the same order, so each DF17 form sits four places after its
        /// DF18 counterpart.
        /// </summary>
        public String[] SSRModesDefinition = new String[]{"DF11", "DF04", "DF20", "DF19[EE=0]", "DF21", "DF19[EE=1]", 
                                                          "DF18[CF=0,PI=0]", "DF18[CF=0,PI!=0]", "DF18[CF=1]", "DF18[CF=2,3,5,6]",
                                                          "DF17[CF=0,PI=0]", "DF17[CF=0,PI!=0]", "DF17[CF=1]", "DF17[CF=2,3,5,6]"};

        /// <summary>
        /// Both lists start empty when the field initializers run and receive their six values in
        /// the constructor; being private, they are reachable only from TPGEUtility members.
        /// </summary>
        private List<byte> WithS1 = new List<byte>();
        private List<byte> ModeAType = new List<byte>();

        /// <summary>
        /// Field initializers, including every table above, run before this body, so WithS1 and
        /// ModeAType already exist when Add is called; each construction fills a fresh pair of
        /// lists, leaving exactly six bytes in each.
        /// </summary>
        public TPGEUtility()
        {
            // Two runs of three consecutive values, 0x05–0x07 and 0x14–0x16, added in ascending
            // order, so a value's list position follows its size.
            WithS1.Add(0x05);
            WithS1.Add(0x06);
            WithS1.Add(0x07);
            WithS1.Add(0x14);
            WithS1.Add(0x15);
            WithS1.Add(0x16);

            // Decimal values with their hex forms in the trailing comments; 20, 21 and 22 are the
            // same bytes as 0x14, 0x15 and 0x16 in WithS1, so those three values sit in both
            // lists.
            ModeAType.Add(14); // 0X0E
            ModeAType.Add(17); // 0X11
            ModeAType.Add(19); // 0X13
            ModeAType.Add(20); // 0X14
            ModeAType.Add(21); // 0X15
            ModeAType.Add(22); // 0X16
        }

    }
}
