namespace BrireRex
{
	using System;
	using System.Drawing;
	using System.Runtime;
	using System.Collections;
	using System.Windows.Forms;
	using System.Data.OleDb;
	using System.Net.Sockets;

	using DorbeVan;
	using SoltaVel;
	using TPGEUtilities;
	using GarneVik;

	using TPGEMessage;

	#region Public GlobalDLLConstants Class
	public class GlobalConst
	{
		public const string TPGE7000KernelVersion = "26.02.1201";
		//
		// TPGE7000 System Constants 
		//
		public const string TTGCommandsDelimiter = "\r";
		public const string TTGCommandModuleDelimiter = ":";
		/// <summary>
		/// Command prefix for the TTG calibration module. It is built from module names joined by
		/// TTGCommandModuleDelimiter, and each command ends with TTGCommandsDelimiter.
		/// </summary>
		public const string TTGCommandModule = "TTG:CAL:";
		public const  string TTGStatus = "0000";
		//
		// Global acronims, and flags values stored in instrumentation registers.
		//
		public const byte  Enable  = 0x01;
		public const byte  Disable = 0x00;
		public const byte  maxCmdParameters = 10;
		public const byte  TxRfRcvdCountersNum = 8;
		public const byte  ATCRBSInfoPulsesNum = 14;
		public const byte  ModeSInfoPulseNum = 4;
		public const byte  NumberOfTx = 3;
		public const byte  NumberOfRcvdRecords = 10;
		//
		// Message Dual Port Buffer Maximal Size
		//
		public const int  maxWordsDualPort = 8192;
		//
		// Maximal time to wait before assuming dual port access lost
		//
		public const int  maxmillisecondsDualPort = 100;
		//
		// Connection Request's tick time interval,it is calculated by:
		// 1 [second/tick] * 10000000[tick/second] * 2 [sec]
		//
		public const int  connectionrequesttick = 20;
		/// <summary>
		/// This is the DSP connection request interval in timer ticks, counted the same way as
		/// connectionrequesttick. The value must stay at 2 or more.
		/// </summary>
		public const int  dspconnectionrequesttick = 5; // This must be at least 2!
		//
		// Applications Instrumentation Background Operations at 60 seconds rate.
		// 1 [second/tick] * 10000000[tick/second] * 60000[millisec]/[60 sec]
		//
		public const int  BackGroundOperationsRate = 60000;
		//
		// Maximun Time allowed  for Instrumentation to complete connection or
		// TPGE capp broadcast response.
		//
		public const int  maxmillisecondsInstConnection = 5000;
		public const int  maxmillisecondsOwnBroadcast = 1000;
		//
		// Serial port communication maximal buffer size.
		//
		public const int  maxBufferSize = 16384;
		public const int  maxDecodingBufferSize = 65536;
		public const int  sizeCircularBuffer = 16384;
		/// <summary>
		/// Returned when a mask ID lookup finds no match. It is negative, so it is never a valid
		/// index.
		/// </summary>
		public const int  MaskIDNotFound = -1;
        public const int TARASyncMs = 13000;
#region RGS2000
		/// <summary>
		/// Marks a value that is switched off. It is negative, so it cannot be mistaken for a valid
		/// non-negative setting.
		/// </summary>
		public const short ValueOff = -1;
		/// <summary>
		/// The unchecked cast is needed because 0x7000 would otherwise be read as an int literal.
		/// It fits in a short, so the value stays positive.
		/// </summary>
		public const short RGS2000MemSeg = unchecked(0x7000);
		public const short RGS2000QuadMemOffset = 0x03E9;
		public const short RGS2000WSMemOffset = 0x0087;
		//
		// Maximal Time Allowed for keeping track of track information 
		// such as ATCRBS,Mode S and Diversity track information.
		//
		public const ushort maxSecondsToCleanMemory = 300;
#endregion RGS2000
		//
        // Synchronous bytes definition
        //
		public const byte SyncCharacter	= 0xCC;
		//
		// Maximal number of bytes of a received frame.
		//
		public const byte maxBytesByRcvdFrame = 25;
		//
		// Maximal number of bytes of ATE command received.
		//
		public const byte maxBytesByATEArray = 10;

		//
        // Control characters
        //	
		public const byte CarrigeReturn = 0x0D;
		public const byte LineFeed = 0x0A;
		public const double BearingResolution = 1.0;
		/// <summary>
		/// Range resolution for one count of the raw range value. For example, a raw value of 10
		/// gives 10 * 30.7366276, or about 307.37 units.
		/// </summary>
		public const double RangeResolution = 30.7366276;
		/// <summary>
		/// Range resolution used for HWEXEC MS range values. It is much coarser than
		/// RangeResolution, so the two must not be swapped when converting.
		/// </summary>
		public const double HWEXECMSRangeResolution = 494.4381;
		/// <summary>
		/// Range resolution used for HWEXEC MC range values. One count equals 123.4754 units.
		/// </summary>
		public const double HWEXECMCRangeResolution = 123.4754;
        public const string TURNON = "ON";
        public const string TURNOFF = "OFF";
		public const string CLEAR = "CLEAR";
		public const string CHCWMODE = "CW";
		public const string CHPULSEMODE = "PULSE";
		public const string PATHTOP = "TOP";
		public const string PATHBOTTOM = "BOTTOM";
		public const string PATHDUAL = "DUAL";
		public const string WAYMODETIME = "TIME";
		public const string WAYMODEPOS = "POSITION";
		public const string WAYMODEFORCED = "FORCED";
		public const string SMANUAL = "MANUAL";
		public const string S429 = "429";
		public const string S317 = "317";
		public const string SSIM = "SIM";
		public const string SUUT = "UUT";
		public const string SEXTERNAL = "EXTERNAL";
		public const string STYPETCAS = "TCAS";
		public const string STYPESELEX = "PELRIZA";
		public const string STYPEUAT = "UAT";
		public const string STYPEXPDR = "XPDR";
		public const string STYPEMULTI = "MULTI";
		public const string STYPEDME = "DME";
		public const string STYPERGSTCAS = "RGSTCAS";
        public const string ATESOURCEDIRECT = "DIRECT";
		public const string ATESOURCEBOX = "ATEBOX";
		public const string REMOTEACCESS = "RMT";
		public const string LOCALACCESS = "LCL";
		public const string QUERY = "QUERY";
		public static string CompanyName = "Fenmenia";
		/// <summary>
		/// This is mutable static state, so it is not a compile-time constant like the fields above
		/// it.
		/// </summary>
		public static string AdminPassword = "";
		public static string TTG7000ProductKey = "";
	} // GlobalConst
	#endregion Public GlobalDLLConstants Class

	#region TPGEDataTable Comparer Class
	public class myCompareClass : IComparer 
	{
		int IComparer.Compare( Object x, Object y )  
		{
			// Both intruder_no values are compared as ushort, so an ArrayList sorted with this
			// comparer is in ascending intruder number order. Any element that is not an
			// RGS2000.intruder_settings makes the cast throw InvalidCastException.
			return ((RGS2000.intruder_settings)x).intruder_no.CompareTo(((RGS2000.intruder_settings)y).intruder_no);
    } // IComparer.Compare()
	} // myCompareClass Comparer Class.
	#endregion TPGEDataTable Comparer Class

	public partial class frmMain : System.Windows.Forms.Form
	{
		#region Delegates
		/// <summary>
		/// Callback signature for updating the DSP state on the toolbar. All three values arrive as
		/// strings ready for display.
		/// </summary>
		private delegate void RefreshToolBarDSPStateCallback(string dspstate, string dsptransition, string attempts);
		#endregion Delegates

		#region DSPState state machine class
		/// <summary>
		/// Transitions of the DSP network adapter. The numeric values are set explicitly, so
		/// reordering the members does not change their values.
		/// </summary>
		private enum eDSPNetAdapterTransitions
		{
			Initial = 0,
			Disconnect =1,
			Connect = 2,
			Ready = 3
		}  // eDSPNetAdapterTransitions
		#endregion DSPState state machine class
	}
}
