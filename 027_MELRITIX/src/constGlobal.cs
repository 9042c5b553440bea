/*
 * Holds the program's shared keywords and numeric limits as compile-time constants in one static
 * class with no state, so nothing has to be called or set up first. The string constants are fixed
 * upper-case tokens for modes, paths, sources, channels and similar choices. Several names share
 * one value, so a comparison against one also matches the others. The numeric constants come in
 * Min/Max pairs under transponder and DME regions, most with their unit in a trailing comment.
 */
using System;

namespace MELRITIX
{
    /// <summary>
    /// A static class can't be instantiated, and C# copies each const value into every assembly
    /// that references it, so changing a value here needs those callers rebuilt before they see it.
    /// </summary>
    public static class constGlobal
    {

        #region CONSTANTS
        /// <summary>
        /// Kept as text, so the leading zeros in "04" and "0101" survive; parsing the parts as
        /// numbers would drop them.
        /// </summary>
        public const string TPGVersion = "15.04.0101"; // Visual Studio Version.Release.Revision.Build
        /// <summary>
        /// The trailing space belongs to the value, so prefixing it to another token leaves a space
        /// between them; trimming it would run the words together.
        /// </summary>
        public const string SDXINST = "SDXINST ";
        /// <summary>
        /// Starts with a comma, so appending it to a token gives, for example, "ON" + ",TTG" =
        /// "ON,TTG".
        /// </summary>
        public const string TTGSuffix = ",TTG";
        public const string NoSuffix = "";
        /// <summary>
        /// Values are upper-case, so an ordinal comparison such as == won't match "on" or "yes".
        /// </summary>
        public const string TURNON = "ON";
        public const string TURNOFF = "OFF";
        public const string YES = "YES";
        public const string NO = "NO";

        //Common
        public const string CHCWMODE = "CW";
        public const string CHPULSEMODE = "PULSE";
        /// <summary>
        /// Same "TCAS" text as IMODETCAS and STYPETCAS, so a check against any of the three matches
        /// the same input.
        /// </summary>
        public const string TCAS = "TCAS";
        public const string XPDR = "XPDR";
        public const string MULTI = "MULTI";
        public const string UAT = "UAT";
        public const string DME = "DME";
        /// <summary>
        /// PATHTOP and PATHBOTTOM carry the same text as IRANTTOP and IRANTBOTTOM.
        /// </summary>
        public const string PATHTOP = "TOP";
        public const string PATHBOTTOM = "BOTTOM";
        public const string PATHDUAL = "DUAL";
        public const string MODESTYPE = "S";
        public const string MODECTYPE = "C";
        public const string POWERLOW = "LO";
        public const string POWERHIGH = "HI";
        /// <summary>
        /// "VLO" ends with "LO", so a Contains or EndsWith test for POWERLOW would also match
        /// POWERVLOW; only an exact comparison tells them apart.
        /// </summary>
        public const string POWERVLOW = "VLO";
        public const string WAYMODETIME = "TIME";
        public const string WAYMODEPOS = "POSITION";
        public const string WAYMODEFORCED = "FORCED";

        //IntruderMode
        public const string IMODETCAS = "TCAS";
        public const string IMODEATCRBS = "ATCRBS";
        public const string IMODETISB = "TIS-B";
        public const string IMODEEXTENDED = "EXTENDED";
        public const string IMODEADSR = "ADS-R";
        /// <summary>
        /// Same "UAT" text as UAT and STYPEUAT.
        /// </summary>
        public const string IMODEUAT = "UAT";
        public const string IRANTBOTTOM = "BOTTOM";
        public const string IRANTTOP = "TOP";
        public const string IRANTALTERNATING = "ALTERNATE";
        public const string IRANTBOTH = "BOTH";
        public const string IRANTALTITUDE = "ALTITUDE";
        public const string AMODEBINARY = "BINARY";
        public const string AMODEGILHAM = "GILHAM";
        public const string IRQUADFORWARD = "FORWARD";
        public const string IRQUADRIGHT = "RIGHT";
        public const string IRQUADAFTER = "AFTER";
        public const string IRQUADLEFT = "LEFT";
        public const string IRQUADOMNI = "OMNI";
        public const string IRQUADLOCATION = "LOCATION";
        /// <summary>
        /// Same "-" as TRIGGEREDGEMINUS.
        /// </summary>
        public const string IDO260DASH = "-";
        public const string IDO260A = "A";
        public const string IDO260B = "B";
        /// <summary>
        /// Same "C" as MODECTYPE.
        /// </summary>
        public const string IDO260C = "C";
        public const string IMOVSPEED = "SPEED";
        public const string IMOVEMISC = "MISC";

        //Source
        public const string SMANUAL = "MANUAL";
        /// <summary>
        /// Same "429" as UTC429; it is held as text, so "0429" would not match.
        /// </summary>
        public const string S429 = "429";
        public const string S317 = "317";
        public const string SSIM = "SIM";
        public const string SEXTERNAL = "EXTERNAL";
        public const string SUUT = "UUT";

        public const string UF0 = "UF0";
        public const string UF4 = "UF4";
        public const string UF5 = "UF5";
        public const string UF11 = "UF11";
        /// <summary>
        /// Unlike UF0 to UF21, whose values repeat their names, the three UF16 constants hold plain
        /// words.
        /// </summary>
        public const string UF16COORD = "COORDINATION";
        public const string UF16RABROAD = "RA";
        public const string UF16BROAD = "BROADCAST";
        public const string UF20 = "UF20";
        public const string UF21 = "UF21";
        public const string GENA = "GENA";
        public const string GENB = "GENB";
        public const string GENC = "GENC";
        public const string GEND = "GEND";
        public const string GENE = "GENE";
        public const string GENF = "GENF";


        public const string STYPETCAS = "TCAS";
        public const string STYPESELEX = "PELRIZA";
        public const string STYPEUAT = "UAT";
        public const string STYPEXPDR = "XPDR";
        public const string STYPEMULTI = "MULTI";
        public const string STYPEDME = "DME";
        public const string TRIGGEREDGEPLUS = "+";
        public const string TRIGGEREDGEMINUS = "-";
        /// <summary>
        /// Same "NORMAL" as APSWNORMAL.
        /// </summary>
        public const string TRIGGERMODENORMAL = "NORMAL";
        public const string TRIGGERMODESINGLE = "SINGLE";

        //Power Sweep
        public const string XPDRPOWERCAL = "CAL";

        //Vertical ReSolution
        public const string VRSBARO = "BARO";
        public const string VRSGEO = "GEO";

        //Velocity Altitude Type
        public const string VATIAS = "IAS";
        public const string VATTAS = "TAS";

        //Altitude
        public const string ALTITUDENODATA = "NODATA";
        public const string TARGETATFL = "FL";
        public const string TARGETATMSL = "MSL";

        //Pathloss
        public const string PATHLOSSCLEAR = "CLEAR";

        //TxBlock
        public const string TXBLOCKMODECONT = "CONTINUOUS";
        public const string TXBLOCKMODEINTERRUPT = "INTERRUPT";

        public const string TXBLOCKNOLIMIT = "NOLIMIT";

        //Identity
        public const string IDENTBLANK = "BLANK";
        /// <summary>
        /// Same "NODATA" as ALTITUDENODATA.
        /// </summary>
        public const string IDENTNODATA = "NODATA";

        //RX Monitor
        public const string RX1090TARGETS = "TARGETS";
        public const string RX1090MLAT = "MLAT";

        //RX Monitor 1090 TISB
        public const string TISBADSB = "ADS-B";
        public const string TISBFINE = "FINE";
        public const string TISBCOARSE = "COARSE";

        //RX Monitor 1090
        public const string DF4 = "DF4";
        public const string DF5 = "DF5";
        public const string DF17 = "DF17";
        public const string DF20 = "DF20";
        public const string DF21 = "DF21";

        //RxMonitor ADS-B
        public const string CPRODDEVEN = "ODDEVEN";
        /// <summary>
        /// "ODD" and "EVEN" are both substrings of "ODDEVEN", so a Contains test for either also
        /// matches CPRODDEVEN; compare whole values.
        /// </summary>
        public const string CPRODD = "ODD";
        public const string CPREVEN = "EVEN";

        //429 Monitor
        public const string POS429A1B1 = "A1B1";
        public const string POS429A2B2 = "A2B2";
        public const string POS429A3B3 = "A3B3";
        public const string LBL429110120 = "110";
        public const string LBL429254 = "254";
        public const string LBL429310 = "310";
        public const string LBL429111 = "111";
        public const string LBL429255 = "255";
        public const string LBL429311 = "311";
        public const string LBL429320 = "320";
        public const string LBL429314 = "314";
        public const string LBL429313 = "313";

        //Report Channel
        public const string CH1090RX1 = "1090RX1";
        public const string CH1090RX2 = "1090RX2";
        public const string CH1090RX3 = "1090RX3";
        public const string CH1090RX4 = "1090RX4";
        public const string CHUATRX1 = "UATRX1";
        public const string CHUATRX2 = "UATRX2";

        // GPSSI
        public const string GUSIFDATATEXT = "TEXT";
        public const string GUSIFDATAHEX = "HEX";
        public const string GUSIFDATAFILE = "FILE";

        public const string EXPORTTOHW = "HW";

        //ATE
        public const string ATESOURCEDIRECT = "DIRECT";
        public const string ATESOURCEBOX = "ATEBOX";

        /// <summary>
        /// RMT and LCL are short forms held apart from REMOTE and LOCAL, so code accepting both
        /// spellings has to test each one.
        /// </summary>
        public const string RMT = "RMT";
        public const string LCL = "LCL";
        public const string REMOTE = "REMOTE";
        public const string LOCAL = "LOCAL";

        //Path Switch
        public const string APSWNORMAL = "NORMAL";
        public const string APSWAMPLIFIER = "AMPLIFIER";
        public const string APSWATTENUATOR = "ATTENUATOR";
        /// <summary>
        /// These are the first three letters of NORMAL, AMPLIFIER and ATTENUATOR; an exact
        /// comparison treats the short and long forms as different values.
        /// </summary>
        public const string APSWNOR = "NOR";
        public const string APSWAMP = "AMP";
        public const string APSWATT = "ATT";

        /// <summary>
        /// Spelled-out words, while TRIGGEREDGEPLUS and TRIGGEREDGEMINUS hold the single signs "+"
        /// and "-".
        /// </summary>
        public const string PLUS = "PLUS";
        public const string MINUS = "MINUS";

        //UTC

        public const string UTCPC = "PC";
        public const string UTCGPS = "GPS";
        public const string UTC429 = "429";
        /// <summary>
        /// These are text, so an ordinal sort puts "107" before "48"; ordering by size needs a
        /// numeric parse first.
        /// </summary>
        public const string S48 = "48";
        public const string S64 = "64";
        public const string S80 = "80";
        public const string S83 = "83";
        public const string S107 = "107";
        public const string CounterClockWise = "CCW";
        /// <summary>
        /// Same "CW" as CHCWMODE.
        /// </summary>
        public const string ClockWise = "CW";

        //ReGenSynthV
        public const string RGSV11 = "11";
        public const string RGSV6 = "6";
        public const string RGSV16 = "16";
        public const string RGSV20 = "20";
        public const string RGSV21 = "21";
        public const string RGSV26 = "26";

        //Mode S address
        public const string MSADDRH = "H";
        /// <summary>
        /// Each radix has a one-letter form and a full word, giving four distinct values.
        /// </summary>
        public const string MSADDRHEX = "HEX";
        public const string MSADDRO = "O";
        public const string MSADDROCTAL = "OCTAL";

        //New feature
        public const string INVALID = "INVALID";
        public const string NOAPLICABLE = "NA";
        #endregion

        #region XPDR TX Parameters

        /// <summary>
        /// Declared short, whose maximum of 32767 holds 568.
        /// </summary>
        public const short MaxStaticIntruder = 568;

        #region  Transponder

        /// <summary>
        /// Exceeds XPDRPulseWidthMax by 0.8 µs (2.75 - 1.95); there is no separate minimum for it,
        /// only XPDRPulseWidthMin.
        /// </summary>
        public const double XPDRPulseWidthP4LongMax = 2.75; //µs.
        public const double XPDRPulseWidthMax = 1.95; //µs.
        public const double XPDRPulseWidthMin = 0; //µs.
        /// <summary>
        /// Spans 28 dB (9 - (-19)) and matches the DMEEchoPower bounds.
        /// </summary>
        public const double XPDRPulsePowerMax = 9; //dB
        public const double XPDRPulsePowerMin = -19; //dB

        /// <summary>
        /// The P1P2, P3P4, P1P6 and P1P5 ranges each span 3.9 µs (for example 3.95 - 0.05), P1P3
        /// spans 16.9 µs (22.95 - 6.05) and P1SPR spans 2 µs.
        /// </summary>
        public const double XPDRP1P2SpacingMax = 3.95; //µs.
        public const double XPDRP1P2SpacingMin = 0.05; //µs.
        public const double XPDRP1P3SpacingMax = 22.95; //µs.
        public const double XPDRP1P3SpacingMin = 6.05; //µs.
        public const double XPDRP3P4SpacingMax = 3.95; //µs.
        public const double XPDRP3P4SpacingMin = 0.05; //µs.
        public const double XPDRP1P6SpacingMax = 5.45; //µs.
        public const double XPDRP1P6SpacingMin = 1.55; //µs.
        public const double XPDRP1P5SpacingMax = 6.3; //µs.
        public const double XPDRP1P5SpacingMin = 2.4; //µs.
        public const double XPDRP1SPRSpacingMax = 5.75; //µs.
        public const double XPDRP1SPRSpacingMin = 3.75; //µs.

        /// <summary>
        /// Both the antenna level and the antenna time ranges are symmetric around zero.
        /// </summary>
        public const double XPDRAntennaMax = 20; //dB.
        public const double XPDRAntennaMin = -20; //dB.
        public const double XPDRAntennaTimeMax = 1; //µs.
        public const double XPDRAntennaTimeMin = -1; //µs.

        /// <summary>
        /// Spans 115 dB and matches the DMEPower bounds.
        /// </summary>
        public const double XPDRPowerMax = 5; //dBm.
        public const double XPDRPowerMin = -110; //dBm.

        /// <summary>
        /// Held as byte, which can't go below 0, so only the upper bound of 100 can actually be
        /// exceeded.
        /// </summary>
        public const byte XPDRPercentageMax = 100; //%.
        public const byte XPDRPercentageMin = 0; //%.

        /// <summary>
        /// The minimum of 1 excludes zero; InterlaceRatio and BurstCount share the 1 to 10000
        /// range.
        /// </summary>
        public const int XPDRPRFMax = 10000; //PPS.
        public const int XPDRPRFMin = 1; //PPS.

        public const int XPDRInterlaceRatioMax = 10000;
        public const int XPDRInterlaceRatioMin = 1;

        public const double XPDRCableLossMax = 2; //dB.
        public const double XPDRCableLossMin = 0; //dB.

        /// <summary>
        /// The allowed window is 271 MHz wide.
        /// </summary>
        public const double XPDRFreqMax = 1223; //MHz.
        public const double XPDRFreqMin = 952; //MHz.

        /// <summary>
        /// The only negative minimum among the int limits in this class.
        /// </summary>
        public const int XPDRScopeInterrOffsetMax = 600; //µs
        public const int XPDRScopeInterrOffsetMin = -1; //µs

        public const double XPDRDoubleSpacingMax = 400;//µs.
        public const double XPDRDoubleSpacingMin = 0;//µs.

        public const int XPDRInterrTableMax = 1000;
        public const int XPDRInterrTableMin = 1;

        /// <summary>
        /// Declared double, so an integer count compared against these is promoted to double first.
        /// </summary>
        public const double XPDRBurstCountMax = 10000;
        public const double XPDRBurstCountMin = 1;

        public const double XPDRBurstGapMax = 20;//µs.
        public const double XPDRBurstGapMin = 0;//µs.

        /// <summary>
        /// The range runs from below zero to 400 µs, 417.5 µs in all.
        /// </summary>
        public const double XPDRInterferencePosMax = 400;//µs.
        public const double XPDRInterferencePosMin = -17.5;//µs.

        public const double XPDRInterferenceSpacingMax = 400;//µs.
        public const double XPDRInterferenceSpacingMin = 0;//µs.

        /// <summary>
        /// Far wider than the normal XPDR pulse width limit of 1.95 µs.
        /// </summary>
        public const double XPDRInterferencePulsewidthMax = 32;//µs.
        public const double XPDRInterferencePulsewidthMin = 0;//µs.

        #endregion

        #region  Distance Measuring Equipment


        /// <summary>
        /// Byte like XPDRPercentage, with the same 0 to 100 range.
        /// </summary>
        public const byte DMEEfficiencyMax = 100;
        public const byte DMEEfficiencyMin = 0;

        /// <summary>
        /// Short holds 8000, which a byte could not.
        /// </summary>
        public const short DMESquitterMax = 8000;//Hz.
        public const short DMESquitterMin = 0;//Hz.

        public const double DMERangeMax = 400;//nm.
        public const double DMERangeMin = 0;//nm.

        public const double DMEVelocityMax = 10000;//knots.
        public const double DMEVelocityMin = 0;//knots.

        public const double DMEAccelerationMax = 400;//knots/sec.
        public const double DMEAccelerationMin = 0;//knots/sec.

        /// <summary>
        /// The dot and space limits of 50 to 250 ms fit in a byte (maximum 255); the dash and
        /// character limits are three times those, 150 to 750 ms, and so need short.
        /// </summary>
        public const byte DMEDotMax = 250;//ms.
        public const byte DMEDotMin = 50;//ms.

        public const short DMEDashMax = 750;//ms.
        public const short DMEDashMin = 150;//ms.

        public const byte DMESpaceMax = 250;//ms.
        public const byte DMESpaceMin = 50;//ms.

        public const short DMECharMax = 750;//ms.
        public const short DMECharMin = 150;//ms.

        /// <summary>
        /// A lower bound of 10 Hz, unlike the zero minimums of the other DME rates.
        /// </summary>
        public const double DMEIdentRateMax = 65;//Hz.
        public const double DMEIdentRateMin = 10;//Hz.

        public const double DMEEchoPowerMax = 9;//dB.
        public const double DMEEchoPowerMin = -19;//dB.

        /// <summary>
        /// The minimum of 3.5 µs is above zero, unlike XPDRPulseWidthMin of 0.
        /// </summary>
        public const double DMEWidthMax = 9;//µs.
        public const double DMEWidthMin = 3.5;//µs.

        public const double DMEPowerMax = 5; //dBm.
        public const double DMEPowerMin = -110; //dBm.

        /// <summary>
        /// Same 0 to 2 dB range as XPDRCableLoss.
        /// </summary>
        public const double DMECableLossMax = 2; //dB.
        public const double DMECableLossMin = 0; //dB.

        #endregion

        #endregion
    }
}
