using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaLor
{
	/// <summary>
	/// Returns the columns that may be shown.
	/// </summary>
	public enum eDisplayTableCols
	{
		/// <summary>
		/// Clear all of a certain type of message.
		/// </summary>
		Clear,
		/// <summary>
		/// Display message in transmit window.
		/// </summary>
		Display,
		/// <summary>
		/// Open the export file.
		/// </summary>
		Export,
		/// <summary>
		/// Open the import file.
		/// </summary>
		Import,
		/// <summary>
		/// Type of response.
		/// </summary>
		Response,
		/// <summary>
		/// Refresh the item.
		/// </summary>
		Refresh,
		/// <summary>
		/// Time of response;
		/// </summary>
		Time,
		/// <summary>
		/// Quantity of message.
		/// </summary>
		Quantity,
		/// <summary>
		/// If export mode AA or ICAO address.
		/// </summary>
		Mode,
		/// <summary>
		/// Place holder no info yet.
		/// </summary>
		Detail,
		/// <summary>
		/// Enable export of message traffic.
		/// </summary>
		Logging,
		/// <summary>
		/// Truncate the export file.
		/// </summary>
		Truncate,
		/// <summary>
		/// UTC Time option column
		/// </summary>
		UTCTime,
		/// <summary>
		/// UTC Source option column
		/// </summary>
		UTCSource,
		/// <summary>
		/// ModeS Uplink Format column
		/// </summary>
		ModeSUFTX,
		/// <summary>
		/// ModeS Tx column
		/// </summary>
		ModeSTX,
		/// <summary>
		/// Citation Data Link Tx column
		/// </summary>
		ModeCITGTX,
		/// <summary>
		/// Mode C Tx column
		/// </summary>
		ModeCTX,
		/// <summary>
		/// UAT ADS-B Tx column
		/// </summary>
		UATADSBTX,
		/// <summary>
		/// IDenti UAT UPLINK Tx column
		/// </summary>
		UATUpLinkTX
	}

	/// <summary>
	/// Returns the columns that may be shown.
	/// </summary>
	public enum eIDisplayTableCols
	{
		/// <summary>
		/// Type of I MODE (32, 38)
		/// </summary>
		IType,
		/// <summary>
		/// Number of IModes (multiple by 2 for total number of columns: 16s, 56s, etc.)
		/// </summary>
		INumber,
		/// <summary>
		/// IMode 4 or 5
		/// </summary>
		Mode,

		/// <summary>
		/// Enable column
		/// </summary>
		Enable,
		/// <summary>
		/// Starting at column
		/// </summary>
		StartingAt,
		/// <summary>
		/// Stopping at column
		/// </summary>
		StoppingAt,
		/// <summary>
		/// AA address
		/// </summary>
		ModeSAA,
		/// <summary>
		/// Report ground/report airborne
		/// </summary>
		Ground,
		/// <summary>
		/// Report reply/report no reply
		/// </summary>
		Reply,
		/// <summary>
		/// Abosolute/Baro Altitude
		/// </summary>
		Altitude,
		/// <summary>
		/// Phase offset
		/// </summary>
		Phase,
		/// <summary>
		/// Valid/Miss Range
		/// </summary>
		Range,
		/// <summary>
		/// Set parameters Override
		/// </summary>
		Override,
		/// <summary>
		/// MS Reply Antenna
		/// </summary>
		MSReplyAntenna,
		/// <summary>
		/// Squitter (dBm)
		/// </summary>
		PowerSquitter,
		/// <summary>
		/// Reply (dBm)
		/// </summary>
		PowerReply,
		/// <summary>
		/// AC Mode: C or A
		/// </summary>
		ACMode,
		/// <summary>
		/// Wide Scan 1 Reply Antenna A or B
		/// </summary>
		WS1,
		/// <summary>
		/// Wide Scan 2 Reply Antenna A or B
		/// </summary>
		WS2,
		/// <summary>
		/// Velocity
		/// </summary>
		Velocity,
		/// <summary>
		/// Vertical Speed
		/// </summary>
		VerticalSpeed,
		/// <summary>
		/// Track
		/// </summary>
		Track,
		/// <summary>
		/// A: 0, 1, 2, 3, or 0-3
		/// </summary>
		ModeAA,
		/// <summary>
		/// B: 0, 1, 2, 3, or 0-3
		/// </summary>
		ModeAB,
		/// <summary>
		/// C: 0, 1, 2, 3, or 0-3
		/// </summary>
		ModeAC,
		/// <summary>
		/// D: 0, 1, 2, 3, or 0-3
		/// </summary>
		ModeAD,
		/// <summary>
		/// Ident: 0, 1, 2, 3, or 0-3
		/// </summary>
		ModeAIdentBit,
		/// <summary>
		/// Max number of IModes
		/// </summary>
		MaxNumber,
		/// <summary>
		/// Number of statics
		/// </summary>
		NStatics,
		/// <summary>
		/// Number of dynamics
		/// </summary>
		NDynamics,
		/// <summary>
		/// Country Code
		/// </summary>
		CC,
		/// <summary>
		/// Access Level
		/// </summary>
		SL,
		/// <summary>
		/// Aircraft Type 
		/// </summary>
		RIAQ0,
		/// <summary>
		/// Surface Speed Range 
		/// </summary>
		RIAQ1,
		/// <summary>
		/// Velocity Type (Ground/Air)
		/// </summary>
		VelocityType,
		/// <summary>
		/// Identification Type
		/// </summary>
		Identification,
		/// <summary>
		/// Report Bearing in Degrees
		/// </summary>
		DF,
		/// <summary>
		/// Report Range or Miss Range
		/// </summary>
		AFCA,
		/// <summary>
		/// Report No Reply or Report Reply
		/// </summary>
		RIDF16,
		/// <summary>
		/// Report Request
		/// </summary>
		IdentType,
		/// <summary>
		/// Report Bearing Criteria
		/// </summary>
		PosType,
		/// <summary>
		/// Report Surface Bit
		/// </summary>
		SurfaceType,
		/// <summary>
		/// Target ID number
		/// </summary>
		TxId,
		/// <summary>
		/// Probability of Update selection
		/// </summary>
		Probability,
		/// <summary>
		/// Target lat in degrees and min
		/// </summary>
		Latitude,
		/// <summary>
		/// Target Long in degrees and min
		/// </summary>
		Longitude,
		/// <summary>
		/// Target msg range in nmi
		/// </summary>
		MessageRange,
		/// <summary>
		/// TOD between 0 and 86399 secs
		/// </summary>
		ScenarioTime,
		/// <summary>
		/// Squitter probability selection
		/// </summary>
		ProbabilitySquitter,
		/// <summary>
		/// Report Limit selection
		/// </summary>
		RL,
		/// <summary>
		/// chose a101 or a21
		/// </summary>
		AQ,
		/// <summary>
		/// No ground - Ground
		/// </summary>
		UM,
		/// <summary>
		/// A or K
		/// </summary>
		DR,
		/// <summary>
		/// 55 - 65535 ft
		/// </summary>
		FS,
		/// <summary>
		/// 2225 - 63535 ft
		/// </summary>
		MinWS,
		/// <summary>
		/// 2425 - 63735 ft
		/// </summary>
		MaxWS,
		/// <summary>
		/// Squitter reply antenna selection
		/// </summary>
		SquitterAntenna,
		/// <summary>
		/// Select the type of altitude report
		/// </summary>
		AltitudeReport,
		/// <summary>
		/// Do/Don't send squitter
		/// </summary>
		DoSquitter,
		/// <summary>
		/// Minimum range of reply criterion 1
		/// </summary>
		AltMinRange,
		/// <summary>
		/// Maximum range of reply criterion 1
		/// </summary>
		AltMaxRange,
		/// <summary>
		/// The step used for icreasing the altitude
		/// </summary>
		AltStep,
		/// <summary>
		/// DO-260 or DO-260B  
		/// </summary>
		DO260,
		/// <summary>
		/// Returns maximum power level
		/// </summary>
		PowerMax,
		/// <summary>
		/// Returns minimum power level
		/// </summary>
		PowerMin,
		/// <summary>
		/// Returns the number of pulses
		/// </summary>
		VideoTemplate,
		/// <summary>
		/// Returns the antennas A,B
		/// </summary>
		WS1ReplyAntenna,
		/// <summary>
		/// Returns the quadrant for the antenna
		/// </summary>
		WS1ReplyQuadrant,
		/// <summary>
		/// Returns the antennas A,B
		/// </summary>
		WS2ReplyAntenna,
		/// <summary>
		/// Returns the quadrant for the antenna
		/// </summary>
		WS2ReplyQuadrant,
		/// <summary>
		/// Returns the enable for ATCRBS AQ > 0.
		/// </summary>
		AQReply,
		/// <summary>
		/// Returns the enable for ATCRBS TRK.
		/// </summary>
		TRKReply,
		/// <summary>
		/// Returns the enable for ATCRBS Coordination.
		/// </summary>
		CoordReply,
		/// <summary>
		/// Returns the enable for ATCRBS MS reply.
		/// </summary>
		ReplyToMS,
		/// <summary>
		/// Returns the enable for ATCRBS one shot.
		/// </summary>
		OneShotByTime,
		/// <summary>
		/// Set in the non button ATCRBS table
		/// </summary>
		WS1ReplyCriteria1,
		/// <summary>
		/// Set in the non button ATCRBS table
		/// </summary>
		WS2ReplyCriteria1,
		/// <summary>
		/// Set in the non button ATCRBS table
		/// </summary>
		MSReplyCriteria1,
		/// <summary>
		/// Returns the options no reply and reply.
		/// </summary>
		ReplyCriteria2,
		/// <summary>
		/// Returns the enable field for altitude.
		/// </summary>
		MissAltitude,
		/// <summary>
		/// Returns the enable field for phase.
		/// </summary>
		MissPhase,
		/// <summary>
		/// Returns the enable field for range.
		/// </summary>
		MissRange,
		/// <summary>
		/// The selector for the movement page.
		/// </summary>
		Movement,
		/// <summary>
		/// Selector for the backing off speed pages.
		/// </summary>
		Speed,
		/// <summary>
		/// Determues which post-breaklock occurrences the emulator taransnmitts messages.
		/// </summary>
		MiscInput,
		/// <summary>
		/// Speed minimum column
		/// </summary>
		SpeedMin,
		/// <summary>
		/// Speed maximum column
		/// </summary>
		SpeedMax,
		/// <summary>
		/// I reference
		/// </summary>
		IReference,
		/// <summary>
		/// ADS-B Test for interrogation. Contains ADS-B transmit buttons.
		/// </summary>
		Payload,

		/// <summary>
		/// Select the type of altitude 
		/// </summary>
		AltitudeType,

		/// <summary>
		/// Selects from None, ADS-B or Header
		/// </summary>
		MSO,

		/// <summary>
		/// Option of the type of message
		/// </summary>
		UATADSBMsg,

		/// <summary>
		/// Option of FEC USE
		/// </summary>
		UATFEC,

		/// <summary>
		/// Holds the Max length of the UATADSBMsg
		/// </summary>
		UATADSMsgMaxLen,

		/// <summary>
		/// Holds the Max length of the UATFECMsg
		/// </summary>
		UATFECMaxLen,

		/// <summary>
		/// When checked the FEC is calculated
		/// </summary>
		FECCalculate,

		/// <summary>
		/// Airborne (Subsonic) or On Ground
		/// </summary>
		AGState,

		/// <summary>
		/// NIC, the Navigation Integrity Category
		/// </summary>
		NIC,

		/// <summary>
		/// Vertical Velocity Source
		/// </summary>
		VVSource,

		/// <summary>
		/// UTC or Not UTC
		/// </summary>
		UTCFlag,

		/// <summary>
		/// Uplink-FB
		/// </summary>
		UplinkFB,

		/// <summary>
		/// haracter 'S' or character 'I'
		/// </summary>
		AddressQ,

		/// <summary>
		/// Track, or Heading
		/// </summary>
		TAHType,

		/// <summary>
		/// Airplane Size
		/// </summary>
		AVSize,

		/// <summary>
		/// Rate-of-Turn
		/// </summary>
		BearingRate,

		/// <summary>
		/// For glide slope and localizer deviation
		/// </summary>
		RadialRate,

		/// <summary>
		/// Radial Distance
		/// </summary>
		MSOStep,

		/// <summary>
		/// Distance from the reference point, + or -
		/// </summary>
		Offset,

		/// <summary>
		/// Dead Reckoning
		/// </summary>
		GPSAntennaLateral,

		/// <summary>
		/// Dead Reckoning time
		/// </summary>
		GPSAntennaLongitudinal,

		/// <summary>
		/// If the lateral or longitudinal offsets ar eto be overriden with the default
		/// Lateral of 15.0 m and the default Longitudinal of 5.0 m
		/// </summary>
		OffsetOverride,

		/// <summary>
		/// When set, the decoded report contains a velocity obtained 
		/// from an IFR-certified source. 
		/// </summary>
		VelIFR,

		/// <summary>
		/// Intent Change
		/// </summary>
		VelIntent,

		/// <summary>
		/// Navigation Uncertainty Category – Velocity 
		/// </summary>
		VelNACV,

		/// <summary>
		/// Delta BARO ALT
		/// </summary>
		VelDBA,

		/// <summary>
		/// Source Surveillance Status 
		/// </summary>
		PosSS,

		/// <summary>
		/// Position Navigational Integrity Category – Barometric
		/// </summary>
		PosNICB,

		/// <summary>
		/// Time of Position Reports
		/// </summary>
		PosTime,

		/// <summary>
		/// Single Antenna Flag
		/// </summary>
		PosSAF,

		/// <summary>
		/// Airspeed Type 
		/// </summary>
		VelAT,

		/// <summary>
		/// High Speed Flag
		/// </summary>
		VelHS,

		/// <summary>
		/// Velocity Min Range
		/// </summary>
		VelMinRange,

		/// <summary>
		/// Velocity Max Range
		/// </summary>
		VelMaxRange,

		/// <summary>
		/// Altitude No Data Flag
		/// </summary>
		AltitudeNoData,

		/// <summary>
		/// EW Velocity Available
		/// </summary>
		EWVAvailable,

		/// <summary>
		/// NS Velocity Available
		/// </summary>
		NSVAvailable,

		/// <summary>
		/// Vertical Rate Available
		/// </summary>
		VRAvailable,

		/// <summary>
		/// GNSS Average Altitude Available
		/// </summary>
		GNSSAvailable,

		/// <summary>
		/// Airspeed Available
		/// </summary>
		AirSAvailable,

		/// <summary>
		/// Targets Vertical Data Source Indicator 
		/// </summary>
		TargetVDSI,

		/// <summary>
		/// Targets Altitude Type 
		/// </summary>
		TargetAltitudeType,

		/// <summary>
		/// Selected Altitude Capabilities 
		/// </summary>
		TargetBCF,

		/// <summary>
		/// Selected Altitude Capabilities 
		/// </summary>
		TargetACap,

		/// <summary>
		/// Vertical Mode Indicator 
		/// </summary>
		TargetVMI,

		/// <summary>
		/// Target Altitude in feet
		/// </summary>
		TargetAltitude,

		/// <summary>
		/// Heading/Data Source Indicator 
		/// </summary>
		TargetHDASI,

		/// <summary>
		/// Target Altitude No Data Flag
		/// </summary>
		TargetAltitudeNoData,

		/// <summary>
		/// Target Heading in degrees
		/// </summary>
		TargetHeading,

		/// <summary>
		/// Target Heading No Data
		/// </summary>
		TargetHeadingNoData,

		/// <summary>
		/// Heading Type Indicator 
		/// </summary>
		TargetTHTI,

		/// <summary>
		/// Target Heading Mode Indictor 
		/// </summary>
		TargetTHMI,

		/// <summary>
		/// Navigational Accuracy Category – Position 
		/// </summary>
		TargetNACP,

		/// <summary>
		/// Navigational Integrity Category for Baro Altitude 
		/// </summary>
		TargetNICB,

		/// <summary>
		/// Source Integrity Level 
		/// </summary>
		TargetSIL,

		/// <summary>
		/// Capability Class Codes 
		/// </summary>
		TargetCMC,

		/// <summary>
		/// Surveillance Integrity Level For Mode A And C Targets 
		/// </summary>
		TargetEPS,

		/// <summary>
		/// System Design Assurance 
		/// </summary>
		TargetSILS,

		/// <summary>
		/// Barometric Pressure Setting 
		/// </summary>
		TargetBPS,

		/// <summary>
		/// Selected Heading Status 
		/// </summary>
		TargetSHS,

		/// <summary>
		/// Capability Class Codes b Bit 15 = A4H, Bit 9 = LW, Bit 10 = MD,
		/// Bit 11 = RA, Bit 12 = TC
		/// </summary>
		TargetMCPMB,

		/// <summary>
		/// Air Carrier 
		/// </summary>
		TargetAEG,

		/// <summary>
		/// Airline Designator 
		/// </summary>
		TargetVEG,

		/// <summary>
		/// Flight Number 
		/// </summary>
		TargetAHM,

		/// <summary>
		/// Airport of Destination 
		/// </summary>
		TargetADR,

		/// <summary>
		/// Airport of Departure 
		/// </summary>
		TargetAPP,

		/// <summary>
		/// Combined with twlt to make UTC time value 
		/// </summary>
		TargetTOP,

		/// <summary>
		/// International Time Zone 
		/// </summary>
		TargetLMG,

		/// <summary>
		/// Selected Lateral Mode 
		/// </summary>
		AOSSLM,

		/// <summary>
		/// Navigation Technology in use 
		/// </summary>
		AOSNT,

		/// <summary>
		/// If data message contains position data 
		/// </summary>
		AOSPOA,

		/// <summary>
		/// Collision Detection and Traffic Information 
		/// </summary>
		AOSCDTI,

		/// <summary>
		/// In precision runway monitoring 
		/// </summary>
		AOSESI,

		/// <summary>
		/// System Lateral Mode 
		/// </summary>
		AOSSLL,

		/// <summary>
		/// CDTI Assist 
		/// </summary>
		AOSARV,

		/// <summary>
		/// Baro Setting 
		/// </summary>
		AOSB2L,

		/// <summary>
		/// Threat Status 
		/// </summary>
		AOSTS,

		/// <summary>
		/// Threat Advisory 
		/// </summary>
		AOSUAT,

		/// <summary>
		/// Threat Range 
		/// </summary>
		AOSTC,

		/// <summary>
		/// Threat Bearing 
		/// </summary>
		AOSNACV,

		/// <summary>
		/// ACAS support 
		/// </summary>
		AOSADR,

		/// <summary>
		/// Airborne indicator 
		/// </summary>
		AOSNISC,

		/// <summary>
		/// Ownship Message in D200B 
		/// </summary>
		AOSOM,

		/// <summary>
		/// ACAS support 
		/// </summary>
		AOSRA,

		/// <summary>
		/// Emergency status 
		/// </summary>
		AOSIDT,

		/// <summary>
		/// Navigation Uncertainty OS position 
		/// </summary>
		AOSATC,

		/// <summary>
		/// Hybrid Data 
		/// </summary>
		AOSSAF,

		/// <summary>
		/// Extended Mode 
		/// </summary>
		AOSSDA,

		/// <summary>
		/// Master or Slave 
		/// </summary>
		AOSGPSLAT,

		/// <summary>
		/// Latitude or Longitude for GPS Antenna Offset 
		/// </summary>
		AOSGPSLONG,

		/// <summary>
		/// Containment Radius 
		/// </summary>
		AOSNISA,

		/// <summary>
		/// Information Radius 
		/// </summary>
		AOSNACP,

		/// <summary>
		/// Available LAA 
		/// </summary>
		AOSBAQ,

		/// <summary>
		/// Geometric Vertical Accuracy 
		/// </summary>
		AOSGVA,

		/// <summary>
		/// Source Functional Integrity X/B 
		/// </summary>
		AOSSIL,

		/// <summary>
		/// Navigation Integrity Category 
		/// </summary>
		AOSNICB,

		/// <summary>
		/// Time Of Applicability of current Nav data has latitude 
		/// </summary>
		AOSTOH,

		/// <summary>
		/// Heading <br/>
		/// when set to 1 airframe is operating in Low-Density
		/// Air Traffic
		/// </summary>
		AOSHRD,

		/// <summary>
		/// Horizontal Reduced Separation Standards 
		/// </summary>
		AOSSILS,

		/// <summary>
		/// Tracked Intruder Pressure Altitude or Geometric Height flag 
		/// </summary>
		TargetBPSNoData,

		/// <summary>
		/// Airplane Length 
		/// </summary>
		AOSAVSIZE,

		/// <summary>
		/// Original (original report) or New Report
		/// </summary>
		GPSAntennaAxis,

		/// <summary>
		/// Information Message Flag 
		/// </summary>
		IMF,

		/// <summary>
		/// Relates to TIS-B when transmitted on the ADS-B data link. 
		/// </summary>
		TISBPosType,

		/// <summary>
		/// Velocity Error Limit 
		/// </summary>
		VelNACP,

		/// <summary>
		/// Ground Speed Flag, Set to 1, 
		/// </summary>
		GroundSpeedNoData,

		/// <summary>
		/// Ground Track Status 
		/// </summary>
		GroundTrackStatus,

		/// <summary>
		/// SVID/Sequential ID 
		/// </summary>
		SVID,

		/// <summary>
		/// NAC Velocity Sensor Analysis 
		/// </summary>
		VelNICSA,

		/// <summary>
		/// Source Integrity Level velocity 
		/// </summary>
		VelSIL,

		/// <summary>
		/// True Mag 
		/// </summary>
		VelTrueMag,

		/// <summary>
		/// Increment of 20 microseconds 
		/// </summary>
		IdentEC,

		/// <summary>
		/// Emergency/Priority Status 
		/// </summary>
		EPS,

		/// <summary>
		/// Airspeed value is valid 
		/// </summary>
		AirSpeed,

		/// <summary>
		/// GTStatics.
		/// </summary>
		GTStatics,

		/// <summary>
		/// GTDynamics.
		/// </summary>
		GTDynamics,
		/// <summary>
		/// Altitude type for target report. Set if altitude is Geometric, clear if Baro
		/// </summary>
		TargetSubType,
		/// <summary>
		/// T - Original, F - New
		/// </summary>
		TCPFormat,
		/// <summary>
		/// CPR - Global, Local
		/// </summary>
		CPRFormat,
		/// <summary>
		/// Time of arrival flag
		/// </summary>
		PValid,
		/// <summary>
		/// Aaltitude frame format
		/// </summary>
		ADValid,
		/// <summary>
		/// Slot identification
		/// </summary>
		SlotID,
		/// <summary>
		/// Relates to the flight identifier
		/// </summary>
		TISBID,
		/// <summary>
		/// Minimum range for the specific message
		/// </summary>
		MSOMinRange,
		/// <summary>
		/// Maximum range for the specific message
		/// </summary>
		MSOMaxRange,
		/// <summary>
		/// Integrity Level
		/// </summary>
		AOSNISB,
		/// <summary>
		/// Alert State
		/// </summary>
		ASSubType,
		/// <summary>
		/// Alert state
		/// </summary>
		ASARA,
		/// <summary>
		/// Indicates whether an altimeter setting is entered  
		/// </summary>
		ASRAC,
		/// <summary>
		/// Indicates whether message contains a temperature report
		/// </summary>
		ASRAT,
		/// <summary>
		/// Indicates whether message contains a turbulenece report
		/// </summary>
		ASMTE,
		/// <summary>
		/// Turbulence Intensity and Direction
		/// </summary>
		ASTTI,
		/// <summary>
		/// Turbulence Location
		/// </summary>
		ASTID,
		/// <summary>
		/// Power Precision.
		/// </summary>
		PowerPrecision,
		/// <summary>
		/// Power Step.
		/// </summary>
		PowerStep,
		/// <summary>
		/// The size of the dataset.
		/// </summary>
		DataSetSize,
		/// <summary>
		/// Returns the message payload.
		/// </summary>
		RSB1Payload,
		/// <summary>
		/// Returns the FEC.
		/// </summary>
		RSB1FEC,
		/// <summary>
		/// Returns the message payload.
		/// </summary>
		RSB2Payload,
		/// <summary>
		/// Returns the FEC.
		/// </summary>
		RSB2FEC,
		/// <summary>
		/// Returns the message payload.
		/// </summary>
		RSB3Payload,
		/// <summary>
		/// Returns the FEC.
		/// </summary>
		RSB3FEC,
		/// <summary>
		/// Returns the message payload.
		/// </summary>
		RSB4Payload,
		/// <summary>
		/// Returns the FEC.
		/// </summary>
		RSB4FEC,
		/// <summary>
		/// Returns the message payload.
		/// </summary>
		RSB5Payload,
		/// <summary>
		/// Returns the FEC.
		/// </summary>
		RSB5FEC,
		/// <summary>
		/// Returns the message payload.
		/// </summary>
		RSB6Payload,
		/// <summary>
		/// Returns the FEC.
		/// </summary>
		RSB6FEC,
		/// <summary>
		/// Returns the GPSWPN Horizontal 
		/// Protection Limit.
		/// </summary>
		GPSWPNUCP,
		/// <summary>
		/// Returns the GPSWPN Vertical 
		/// Protection Limit.
		/// </summary>
		GPSWPNUCR,
		/// <summary>
		/// Returns the GPSWPN Integrity 
		/// concept.
		/// </summary>
		GPSWPNICS,
		/// <summary>
		/// Returns the GPSWPN Horizontal 
		/// Error accuracy.
		/// </summary>
		GPSWPNACP,
		/// <summary>
		/// Returns the GPSWPN Vertical 
		/// Error.
		/// </summary>
		GPSWPNACV,
		/// <summary>
		/// Returns the GPSWPN Horizontal 
		/// Integrity.
		/// </summary>
		GPSWPNIC,
		/// <summary>
		/// Returns the GPSWPN System design 
		/// assurance.
		/// </summary>
		GPSWPSDA,
		/// <summary>
		/// Returns the GPSWPN Source 
		/// integrity.
		/// </summary>
		GPSWPSIL,
		/// <summary>
		/// Returns the GPSWPN Geometric vertical 
		/// accuracy metric.
		/// </summary>
		GPSWPGVA,
		/// <summary>
		/// Returns the GPSWPN Containment radius.
		/// </summary>
		GPSWPNICA,
		/// <summary>
		/// Returns the GPSWPN Containment boundaries.
		/// </summary>
		GPSWPNICB,
		/// <summary>
		/// Returns the GPSWPN Horizontal 
		/// protection limit.
		/// </summary>
		GPSWPNICC,
		/// <summary>
		/// Returns the option for SS subtype.
		/// </summary>
		SSSubType,
		/// <summary>
		/// Returns the option for HV subtype.
		/// </summary>
		HVSubType,
		/// <summary>
		/// Returns the option for WxAIREP subtype.
		/// </summary>
		WxAIREPSubType,
		/// <summary>
		/// Returns the option for WxPIREP subtype.
		/// </summary>
		WxPIREPSubType,
		/// <summary>
		/// Mode S Verion Number Mode Status Rate Reply Limit 
		/// </summary>
		AOSOMModeSReplyRateLimitStatus,
		/// <summary>
		/// Transponder Antenna Lateral Type Offset 
		/// </summary>
		AOSOMXPDRAntennaOffset,
		/// <summary>
		/// Antenna Side Indication Normal or Diversity 
		/// </summary>
		AOSXPDRSideIndication,
		/// <summary>
		/// Transmitter Power Class 
		/// </summary>
		AOSTxPower,
		/// <summary>
		/// Report Capability 
		/// </summary>
		AOSRCE,
		/// <summary>
		/// Daisy Function 
		/// </summary>
		AOSDAA,
		/// <summary>
		/// Sense Vertical Horizontal Index 
		/// </summary>
		AOSOMCCCBSenseVerticalHorizontal,
		/// <summary>
		/// ACAS Type Capability 
		/// </summary>
		AOSOMCCCBACASTypeCapability,
		/// <summary>
		/// Reserved 
		/// </summary>
		AOSOMCCCBReserved,
		/// <summary>
		/// RWC Active 
		/// </summary>
		AOSOMRWCActive,
		/// <summary>
		/// Message Update Only 
		/// </summary>
		ASEPSMUO,
		/// <summary>
		/// Message EDR Available 
		/// </summary>
		ASEPSMEDR,
		/// <summary>
		/// Present EDR 
		/// </summary>
		ASEPSPEDR,
		/// <summary>
		/// Present EDR Pan Offset 
		/// </summary>
		ASEPSPEDROffset,
		/// <summary>
		/// Water Vapor Included 
		/// </summary>
		ASEPSWaterVapor,
		/// <summary>
		/// CAS Configuration Mixed Transmitter Type 
		/// </summary>
		ASCASOCMTB,
		/// <summary>
		/// CAS Configuration Climb Vertical Capability 
		/// </summary>
		ASCASOCCVC,
		/// <summary>
		/// CAS Configuration Vertical Resolution Capability 
		/// </summary>
		ASCASOCVRC,
		/// <summary>
		/// CAS Configuration Climb Horizantal Capability
		/// </summary>
		ASCASOCCHC,
		/// <summary>
		/// CAS Configuration Horizontal Resolution Capability 
		/// </summary>
		ASCASOCHRC,
		/// <summary>
		/// CAS Configuration Horizontal Sense Bit 
		/// </summary>
		ASCASOCHSB,
		/// <summary>
		/// CAS Configuration Vertical Sense Bit 
		/// </summary>
		ASCASOCVSB,
		/// <summary>
		/// CAS Configuration Traffic Advisory Active 
		/// </summary>
		ASCASOCTAA,
		/// <summary>
		/// Velocity Track/Heading Error or Limit 
		/// </summary>
		HVAVELPIC,
		/// <summary>
		/// Valid Velocity Minimum Range 
		/// </summary>
		VSMinRange,
		/// <summary>
		/// Valid Velocity Maximum Range 
		/// </summary>
		VSMaxRange,
		/// <summary>
		/// Airspeed Heading Status 
		/// </summary>
		HVA,
		/// <summary>
		/// Direction of Bearing From Own Alert 
		/// </summary>
		DFBA,
		/// <summary>
		/// Single Antenna No Diversity Antenna Was in the 
		/// Transmit Interval, Either Port or Starboard 
		/// </summary>
		NICSD,
		/// <summary>
		/// Extended DFBA. This is the DFBA with sub codes 
		/// 6, 7 for algrithm version 2)  
		/// </summary>
		EDFBA,
		/// <summary>
		/// Present EDR Available
		/// </summary>
		ASEPSMEDRAvailable,
		/// <summary>
		/// Present EDR Available
		/// </summary>
		ASEPSPEDRAvailable,
		/// <summary>
		/// Present EDR Available
		/// </summary>
		ASEPSWaterVaporAvailable,
		/// <summary>
		/// Eight character Call sign.
		/// </summary>
		CallSign,
		/// <summary>
		/// 24 bits sent providing pseudo random aircraft identification.
		/// </summary>
		UATCSID,
		/// <summary>
		/// No aircraft Altitide is available.
		/// </summary>
		UATSecondAltitudeNoData,
		/// <summary>
		/// 2's complement ft/min; FFF16 if no rate
		/// </summary>
		UATSecondAltitude,
		/// <summary>
		/// (0 ? NIC ? 11) Navigation Integrity Category
		/// </summary>
		UATNICS,
		/// <summary>
		/// No call sign available
		/// </summary>
		UATCallSignNoData,
		/// <summary>
		/// 2's complement ft/min; FFF16 if no rate
		/// </summary>
		UATHVARate,
		/// <summary>
		/// Returns the option for WxAIREP subtype minimum.
		/// </summary>
		WxAIREPSubTypeMin,
		/// <summary>
		/// Returns the option for WxAIREP subtype maximum.
		/// </summary>
		WxAIREPSubTypeMax,
		/// <summary>
		/// UAT ADS-B Latitude to report.
		/// </summary>
		UATLatitudeReport,
		/// <summary>
		/// UAT ADS-B Longitude to report.
		/// </summary>
		UATLongitudeReport,
		/// <summary>
		/// UAT ADS-B Altitude to report.
		/// </summary>
		UATAltitudeReport,
		/// <summary>
		/// UAT ADS-B Auxiliary State.
		/// </summary>
		ASUASRPASCPlan,
		/// <summary>
		/// UAT ADS-B Auxiliary State.
		/// </summary>
		ASUASRPASCurrentNext,
		/// <summary>
		/// UAT ADS-B Auxiliary Latitude.
		/// </summary>
		ASUASRPASTCPLatitude,
		/// <summary>
		/// UAT ADS-B Auxiliary Lognitude
		/// </summary>
		ASUASRPASTCPLongitude,
		/// <summary>
		/// UAT ADS-B Auxiliary Altitude.
		/// </summary>
		ASUASRPASTCPAltitude,
		/// <summary>
		/// UAT ADS-B Auxiliary Altitude Report.
		/// </summary>
		ASUASRPASTCPAltitudeReport
	}
}
