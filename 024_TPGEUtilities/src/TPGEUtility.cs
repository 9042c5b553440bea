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

		#endregion
    }
}
