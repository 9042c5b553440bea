using System;
using System.Linq;

using TPGEUtilities;

namespace RGS2000
{
	/// <summary>
	/// A value type, so copying it copies the array references and not the arrays, and both copies
	/// then edit the same waypoint data. A default-constructed instance has every array and string
	/// null; only the byte constructor allocates them.
	/// </summary>
	public struct intruder_settings
	{
		public bool active; // true if allocated, false if not
		public bool enable; // intruder enabled?
		public byte type;
		public bool dyn_static; // 0 - static, 1- dynamic
		public bool non_altitude_report;
		public UInt16 intruder_no; // intruder number
		public byte tx;

		public byte[] vs;
		public byte[] cc;
		public byte[] sl;
		public byte[] ri_aq;
		public byte[] ri_trk;

		// ADSIC Intruder Settings
		// For ADSIC spoofing
		//---------------------
		// Range
		public double[] range;

		// BEARING
		public Int16[] bearing;

		// ALTITUDE
		public int[] altitude;

		// 25.4.9522.18648 23/07/2025 ADSIC code enhancements
		// Time
		// Add test duration after starting intruder test run
        public double[] time; // in seconds, units to be provided by the aosgi.
        public double[] wpttime; // Sample incremental time for waypoint change
		public byte[] ws0;
		public byte[] ws1;
		public double start_time;	// Start time of the intruder run in modes ADSIC-intruder and ADSIC-intruder-blank
		public double stop_time;	// Stop time of the intruder run in modes ADSIC-intruder and ADSIC-intruder-blank
		/// <summary>
		/// The count of waypoints in use. The constructor sets it to 0, so no slot counts until it
		/// is raised, and it must stay at or below 1024.
		/// </summary>
		public UInt16 waypoints;
		// 25.4.9427.55540 16/07/2024 ADSIC Intruder code enhancements
		public byte[] power;	// 0-dB power adjustment
		public byte[] squitter_power;	// 0-dB power adjustment
		public byte[] quadrant;
		public byte[] antenna;
		public byte[] ws1quadrant;
		public byte[] ws1antenna;
		public byte[] doreply;
		public byte[] aqreply;	// 0 - no ADSIC AQ reply; 1 - transmit ADSIC AQ reply
		public byte[] trkreply;	// 0 - no ADSIC TRK reply; 1 - transmit ADSIC TRK reply
		public byte[] docoordreply;	// 0 - no ADSIC Coordinated reply; 1 - transmit ADSIC Coordinated reply
		public byte[] replyto;	// 0 - don't reply to ADSIC AQ & TRK; 1 - reply to ADSIC AQ & TRK
		public byte[] oneshotbytime;	// 0 - don't transmit oneshot message by time; 1 - transmit oneshot message by time
		// 25.4.9477.57333 12/10/2024-LIVE ADSIC-2 Range Intruders.
		// Implement charts AQ, AQ Range, Sync, Speed, Alt Rate deferral intervals and set to deferral_interval_AQ_Range.
		public Int16[] reply_criteria_1;	// AQ Range deferral interval/AQ ID interval/Acquisition Inhibit interval
		public Int16[] velocity;
		public Int16[] vert_speed;
		public Int16[] track;
		public double[] bearingrate;
		public double[] radialrate;
		// *adsic2 ranges
		// "Limits: The "binary" value of each segment per the ICD. Use the high and low bit positions to arrive at 
		// the Mode S "Code". Use the 2048 unambiguous combination of 11 bits. Don't use the top 1024 combinations 
		// of 1s in the first 7 bits to avoid all call responses.The Code can be used to setup the test target so 
		// as to not cause system generated replies before GRDT reads back the one transmitted to it through testdata.
		public UInt16 mode_a_code;
		public UInt32[] mode_s_address;
		public UInt16[] reply_probability;
		public UInt16[] squitter_probability;

		// 25.4.9465.46395 ADSIC-2 Mode change and oneshot animation.
		// Use an oneshot intruder file to set mode from ground control in ADSIC Intruder mode and set the mode back to another mode.
		public string[] coordreply;
		public string[] oneshotdata;
		// 25.4.9477.57333 12/10/2024-LIVE ADSIC-2 Range Intruders.
		// Implement charts AQ, AQ Range, Sync, Speed, Alt Rate deferral intervals and set to deferral_interval_AQ_Range.
		public byte[] ws0_reply_criteria1;
		public byte[] ws1_reply_criteria1;
		// 25.4.9522.18648 23/07/2025 ADSIC code enhancements
		public string data_block;	// Temporarily store data block
		public string video_block;	// Temporarily store video block

		public intruder_settings (byte n)
		{
			this.active = true;
			this.dyn_static = false;
			this.non_altitude_report = false;
			this.enable = false;
			this.intruder_no = 0; // means inactive
			this.type = 0;
			this.tx = 0;
			this.vs = new byte[1024];
			this.cc = new byte[1024];
			this.sl = new byte[1024];
			this.ri_aq = new byte[1024];
			this.ri_trk = new byte[1024];
			this.range = new double[1024];
			this.bearing = new Int16[1024];
			this.altitude = new int[1024];
			this.time = new double[1024];
			this.wpttime = new double[1024];
			this.ws0 = new byte[1024];
			this.ws1 = new byte[1024];
			this.start_time = 0;
			this.stop_time = 0;
			this.waypoints = 0;
			// 25.4.9427.55540 16/07/2024 ADSIC Intruder code enhancements
			this.power = new byte[1024];
			this.squitter_power = new byte[1024];
			this.quadrant = new byte[1024];
			this.antenna = new byte[1024];
			this.ws1quadrant = new byte[1024];
			this.ws1antenna = new byte[1024];
			this.doreply = new byte[1024];
			this.aqreply = new byte[1024];
			this.trkreply = new byte[1024];
			this.docoordreply = new byte[1024];
			this.replyto = new byte[1024];
			this.oneshotbytime = new byte[1024];
			this.reply_criteria_1 = new Int16[1024];
			this.velocity = new Int16[1024];
			this.vert_speed = new Int16[1024];
			this.track = new Int16[1024];
			this.bearingrate = new double[1024];
			this.radialrate = new double[1024];
			this.mode_a_code = 0;
			this.mode_s_address = new UInt32[1024];
			this.reply_probability = new UInt16[1024];
			this.squitter_probability = new UInt16[1024];
			this.coordreply = new string[1024];
			this.oneshotdata = new string[1024];
			this.ws0_reply_criteria1 = new byte[1024];
			this.ws1_reply_criteria1 = new byte[1024];
			// Empty rather than null, so these can be appended to or tested for length at once.
			this.data_block = "";
			this.video_block = "";
			// Every per-waypoint array has 1024 slots, and each loop index is one waypoint. Most
			// fields are filled with an all-ones marker for "not set" rather than left at zero, so
			// a real zero can be told apart from an unfilled slot. Altitude, time, wpttime and
			// mode_s_address are not marked and stay 0.
			for(int i0 = 0; i0 < 1024; i0++)
			{
				// 0xFFFFFF is 16777215, held as a double marker.
				this.range[i0] = 0xFFFFFF;
				// 0xFFF is 4095, which fits in an Int16 without wrapping negative.
				this.bearing[i0] = 0xFFF;
				this.ws0[i0] = 0xff;
				this.ws1[i0] = 0xff;
				// 25.4.9427.55540 16/07/2024 ADSIC Intruder code enhancements
				this.power[i0] = 0xFF;
				this.squitter_power[i0] = 0xFF;
				this.quadrant[i0] = 0xFF;
				this.antenna[i0] = 0xFF;
				this.ws1quadrant[i0] = 0xFF;
				this.ws1antenna[i0] = 0xFF;
				this.doreply[i0] = 0xFF;
				this.aqreply[i0] = 0xFF;
				this.trkreply[i0] = 0xFF;
				this.docoordreply[i0] = 0xFF;
				this.replyto[i0] = 0xFF;
				this.oneshotbytime[i0] = 0xFF;
				this.vs[i0] = 0xff;
				this.cc[i0] = 0xff;
				this.sl[i0] = 0xff;
				this.ri_aq[i0] = 0xff;
				this.ri_trk[i0] = 0xff;
				// The marker here is 0x7FF (2047), not 0xFFF, so code that checks for "not set"
				// must compare against 2047 for this field.
				this.reply_criteria_1[i0] = 0x7FF;
				// *adsic2 range
				this.velocity[i0] = 0xFFF;
				this.vert_speed[i0] = 0xFFF;
				this.track[i0] = 0xFFF;
				// Bearing and radial rates use the same 16777215 double marker as range.
				this.bearingrate[i0] = 0xFFFFFF;
				this.radialrate[i0] = 0xFFFFFF;
				// These are UInt16, but the marker is 0xFF (255), not 0xFFFF.
				this.reply_probability[i0] = 0xff;
				this.squitter_probability[i0] = 0xff;
				// Empty strings rather than nulls, so string operations on an unfilled slot do not
				// throw.
				this.coordreply[i0] = "";
				this.oneshotdata[i0] = "";
				this.ws0_reply_criteria1[i0] = 0xff;
				this.ws1_reply_criteria1[i0] = 0xff;
			}
		}
	}
}
