using System.Text;
using System.Runtime.InteropServices;

namespace TPGEUtilities
{
	public partial class TPGEUtility
	{

		#region Class Constants
		// define a special character set to be uses for translation of compressed table string.
		private const int cte1 = 35;
		private const int cte2 = 83;
		private const int cte3 = 115;
		private const int cte4 = 147;
		//GPIB and Fault Insert Constant Messages -----
		public const string GENTRIGGERDMESQUITTER = "SQUITTER";
		public const string GENTRIGGERDMEREPLY = "REPLY";
		public const string GENTRIGGERDMEECHO = "ECHO";
		public const string GENTRIGGERDMEIDENT = "IDENT";
		public const string GENTRIGGERDMEUUT = "UUTINTERR";

        public const string GENTRIGGERINT = "INT";
        public const string GENTRIGGERREP = "REP";

		public const string TURNON = "ON";
		public const string TURNOFF = "OFF";
		public const string CW = "CW";
        public const string GENSETREFINTERNAL = "INTERNAL";
        public const string GENSETREFEXTERNAL = "EXTERNAL";
        public const string GENSETREFMIXED = "MIXED";

        public const string GENSETUPCOHERENT = "COHERENT";
        public const string GENSETUPNONCOHERENT = "NONCOHERENT";

        

        /// <summary>
        /// Single-character reply codes. Each differs from the others, so a one-character reply
        /// maps to only one meaning.
        /// </summary>
        public const string GPIBNotReadyToReturn = "#";
		public const string GPIBWasUnderstood = "*";
		public const string GPIBWasNotUnderstood = "?";
		/// <summary>
		/// Alternate acknowledgement character, separate from the asterisk above.
		/// </summary>
		public const string SELEXGPIBWasUnderstood = ".";
		public const string ExportDataFinished = "%";
		public const string TCPIPACKError = "!";

		public const string GENTRIGGERSDXINTERR = "SDXINTERR";
        public const string GENTRIGGERARB = "ARB";
        public const string GENTRIGGERMRB = "MRB";
        public const string GENTRIGGERNORTHREF = "NORTHREF";
        public const string GENTRIGGER15HZ = "15HZ";
        public const string GENTRIGGER135HZ = "135HZ";
        public const string QUERY = "QUERY";
        //Own Ship Variables
        public double OwnAltitude; // Meter
        public double OwnLatitude; // Degree
        public double OwnLongitude; // Degree
        public double OwnNSVelocity; // M/Sec
        public double OwnEWVelocity; // M/Sec
        public double OwnHeading; // Degree
        public double OwnVerticalRate; // M/Sec
        public double UATGUplinkMinMSO; // +Millisec
        public int UATTISBIMin;
        public int DO260OtherModeDelayMin;
        public int IgnoredElement;
        public int OwnModeSAA = 0;
        public short OwnInputEnable;
        public byte OEMSelectIndex;
        public byte ScopePort2Index;
        public byte ATELineSourceIndex;
        /// <summary>
        /// Null until assigned, so check before indexing.
        /// </summary>
        public string[] DO260ModeList;
        public string[] DO282ModeList;
		#endregion

		#region Class Methods
        #region "GetVolumeInformation"
        /// <summary>
        /// ANSI marshaling applies because no CharSet is given. Each StringBuilder needs a capacity
        /// of at least the matching size argument, which counts characters.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
        private static extern long GetVolumeInformation(
            string PathName,
            StringBuilder VolumeNameBuffer,
            uint VolumeNameSize,
            ref uint VolumeSerialNumber,
            ref uint MaximumComponentLength,
            ref uint FileSystemFlags,
            StringBuilder FileSystemNameBuffer,
            uint FileSystemNameSize);
        #endregion

        #region "Product Key"
        /// <summary>
        /// Serial number of the volume on the given drive letter, as 8 hex digits. Empty when it
        /// can't be read, as where kernel32 is absent (Mono): no serial, no valid key.
        /// </summary>
        public string GetVolumeSerial(string drive)
        {
            uint serial = 0, maxlength = 0, flags = 0;
            StringBuilder volumename = new StringBuilder(256), filesystemname = new StringBuilder(256);
            try
            {
                if ((int)GetVolumeInformation(drive + ":\\", volumename, (uint)volumename.Capacity, ref serial, ref maxlength, ref flags, filesystemname, (uint)filesystemname.Capacity) == 0)
                    return "";
            }
            catch (System.Exception)
            {
                return "";
            }
            return serial.ToString("X8");
        }

        /// <summary>
        /// A key is valid only for the volume serial it was issued for. The issuer's encoding of
        /// the serial into the key is not held here, so no key is accepted.
        /// </summary>
        public bool ValidateHD(string pkey, string volumeserial)
        {
            return false;
        }

        /// <summary>
        /// A demo key is one the issuer marks as such; none is known here, so no key is a demo.
        /// </summary>
        public bool IsTTGDemo(string pkey)
        {
            return false;
        }

        /// <summary>
        /// The DO-260C option is read from a valid key only; with no key accepted it stays off.
        /// </summary>
        public bool IsDO260CInclude(string pkey)
        {
            return false;
        }
        #endregion

        #region "Geodesy"
        // WGS-84 equatorial radius in nautical miles and first eccentricity squared.
        private const double EarthRadiusNM = 3443.9185;
        private const double EarthE2 = 0.00669437999014;

        /// <summary>
        /// Geocentric radius of the WGS-84 ellipsoid in nautical miles at geodetic latitude lat (degrees).
        /// </summary>
        private double Er(double lat)
        {
            double a = EarthRadiusNM, b = EarthRadiusNM * System.Math.Sqrt(1 - EarthE2);
            double c = System.Math.Cos(lat * 0.0174532925199433), s = System.Math.Sin(lat * 0.0174532925199433);
            return System.Math.Sqrt((a * a * a * a * c * c + b * b * b * b * s * s) / (a * a * c * c + b * b * s * s));
        }

        /// <summary>
        /// Geodetic latitude in degrees to geocentric latitude in radians.
        /// </summary>
        private double ltg2ltc(double lat)
        {
            return System.Math.Atan((1 - EarthE2) * System.Math.Tan(lat * 0.0174532925199433));
        }

        /// <summary>
        /// Geocentric latitude in radians to geodetic latitude in degrees.
        /// </summary>
        private double ltc2ltg(double ltc)
        {
            return System.Math.Atan(System.Math.Tan(ltc) / (1 - EarthE2)) / 0.0174532925199433;
        }
        #endregion

        /// <summary>
        /// Release numbers from TTG5000XPDROnly (50) up are the 5000 series (TTG-5000, ATC-5000NG);
        /// those below are the 7000 series and the RGS-2000NG.
        /// </summary>
        public bool Is5000(byte releasenumber)
        {
            return releasenumber >= (byte)eHardwareRelease.TTG5000XPDROnly;
        }

		#endregion

        #region "Remote command helpers"
        /// <summary>
        /// Hex text to a string of bits, four a digit, padded on the left with zeros to length bits.
        /// </summary>
        public string GetBinFormat(string hexvalue, int length)
        {
            StringBuilder bits = new StringBuilder();
            foreach (char c in hexvalue)
                bits.Append(System.Convert.ToString(System.Convert.ToInt32(c.ToString(), 16), 2).PadLeft(4, '0'));
            return bits.ToString().PadLeft(length, '0');
        }

        /// <summary>
        /// A dotted IPv4 address of four decimal fields.
        /// </summary>
        public bool IsIPAddressValid(string address)
        {
            System.Net.IPAddress ip;
            return address.Split('.').Length == 4 && System.Net.IPAddress.TryParse(address, out ip);
        }

        /// <summary>
        /// The OEM selections a key unlocks are read from a valid key only; none is accepted, so none is valid.
        /// </summary>
        public bool IsOEMValid(byte oem, string pkey)
        {
            return false;
        }

        /// <summary>
        /// Index of a scope pulse name in eScopePulseChar, or -1 when the name is not one.
        /// </summary>
        public int GetScopePulseChar(string name)
        {
            return System.Enum.IsDefined(typeof(eScopePulseChar), name) ? (int)System.Enum.Parse(typeof(eScopePulseChar), name) : -1;
        }
        #endregion
            #region "SDX pulse blocks"
        /// <summary>
        /// A string of bits, eight a byte, most significant first; a short last byte is padded on the right.
        /// </summary>
        public byte[] GetBytes(string bits)
        {
            byte[] bytes = new byte[(bits.Length + 7) / 8];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = System.Convert.ToByte(bits.Substring(i * 8, System.Math.Min(8, bits.Length - i * 8)).PadRight(8, '0'), 2);
            return bytes;
        }

        /// <summary>
        /// The four bytes in reverse order, so a little-endian word goes out high byte first.
        /// </summary>
        public byte[] SwapFourBytes(byte[] value)
        {
            return new byte[] { value[3], value[2], value[1], value[0] };
        }

        /// <summary>
        /// A time in microseconds as a count of the 25 ns generator clock, rounded half to even.
        /// </summary>
        public int GetStuffLength(double usec)
        {
            return System.Convert.ToInt32((usec * 1000) / 25);
        }

        /// <summary>
        /// The power held within minpwr..maxpwr.
        /// </summary>
        public double GetCorrectPower(double minpwr, double maxpwr, double power)
        {
            return power < minpwr ? minpwr : (power > maxpwr ? maxpwr : power);
        }

        /// <summary>
        /// Power at the generator: the power asked for at the unit plus the cable loss, held within minpwr..maxpwr.
        /// </summary>
        public double GetSDXPower(double power, double cableloss, double minpwr, double maxpwr)
        {
            return GetCorrectPower(minpwr, maxpwr, power + cableloss);
        }

        /// <summary>
        /// Power to the nearest quarter dB, the step of the attenuation tables.
        /// </summary>
        public double GetDot25Power(double power)
        {
            return System.Math.Round(power * 4) / 4;
        }

        /// <summary>
        /// The band a frequency in MHz is calibrated under: 1030 (interrogations) or 1090 (replies).
        /// </summary>
        public int GetFrequencyGroup(int frequency)
        {
            return frequency < 1060 ? 1030 : 1090;
        }

        /// <summary>
        /// Output switch range for a power raised by maxdev: 2 up to -40 dBm, 0 up to -20 dBm, 1 above
        /// (the ranges' high limits in the attenuation tables). Without ready25 no switch is used: 0.
        /// </summary>
        public int GetAntennaPwrSwitch(byte releasenumber, bool ready25, double power, int maxdev = 0)
        {
            if (!ready25)
                return 0;
            return power + maxdev <= -40 ? 2 : (power + maxdev <= -20 ? 0 : 1);
        }
        #endregion
    }
}
