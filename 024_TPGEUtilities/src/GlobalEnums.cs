/*
 * Declares the shared enumerations of the TPGEUtilities namespace, which give named choices for
 * add-ins, antennas, intruders, masks, Mode S and ADS-B fields, receivers and command-set query
 * kinds. No enum has the Flags attribute or a declared base type, so each is an int. A member
 * without an explicit value takes 0 if it is first, otherwise the value before it plus one, and
 * that includes a member that follows an alias. Several enums give one value more than one name,
 * so a value parsed under one spelling equals the same value under another. Some enums share
 * member names but not order, so converting between them must go by name, not by number.
 */
using System;
namespace TPGEUtilities
{
	/// <summary>
	/// Values run from HWEXEC 0 to LIVEDATA 10, then from ABTG6E 11 to brSIM 33. Inserting a member
	/// anywhere but at the end shifts every later value.
	/// </summary>
	public enum eAddIns
	{
		HWEXEC,
		RGS2000,
		IFRATC1400A,
		IFRS1403DL,
		TPGTPL,
		MELRITIX,
		SDX2000,
		TGMODE,
		RTCA317,
		SIMULATION,
		LIVEDATA,
		ABTG6E, AIR_SIMULA_FILE, AIR_SIMULA_SQL, ATC1400A, INDEXOFINTERPRETER, INS_ADSB_ICD_Sim, INS_ADSB_Monitor, INS_ARINC_Monitor, INS_Chameleon, INS_Intruder,
		INS_Keyboard_Search, INS_NIACQ, INS_Rmetrics, INS_SurWarFly, INS_TOGAXPDR, INS_VDLLink, Line10_Extra_Instrument, Line8_Extra_Instrument, S1403DL, SDXSIM, SIMULA_SQL, Winglets, brSIM
	}

	/// <summary>
	/// Values run from 0 to 5. ADSR (2) and ModeC (4) have the same numbers as those names in
	/// eIMode, while eMSType puts ADSR at 4.
	/// </summary>
	public enum eAllIntruderMode
	{
		Extended,
		TISB,
		ADSR,
		TCASOnly,
		ModeC,
		UAT
	}

	public enum eAlternateTabPages
	{
		ModeA,
		ModeC
	}

	public enum eAltitude429Labels
	{
		L203
	}

	/// <summary>
	/// TopOnly is 1 both here and in eReplyAntenna. BottomOnly is 2 here but 0 there, so converting
	/// between the two enums goes by name.
	/// </summary>
	public enum eAntennaConfig
	{
		Dual,
		TopOnly,
		BottomOnly
	}

	public enum eAntennaPowerSwitch
	{
		Normal,
		TwentydBAmplifier,
		TwentydBAttenuator,
		AllRange
	}

	/// <summary>
	/// The explicit values are not consecutive, so an int cast from any other number gives an
	/// unnamed value. ChipSizeUnknown is 0, which is also this enum's default.
	/// </summary>
	public enum eAntennaSimulatorChipSize
	{
		ChipSizeUnknown = 0,
		ChipSize4M      = 4,
		ChipSize128M    = 128
	}

	public enum eAltitudeMode
	{
		Binary,
		Gilham
	}

	public enum eAtt25Fields
	{
		SW,
		Port,
		Coarse,
		Fine
	}

	public enum eAttCorrectionTables
	{
		ClearTables,
		RestoreTables
	}

	/// <summary>
	/// Has 32 members with values 0 through 31, and each Spare name matches its own value.
	/// </summary>
	public enum eBitMapCSVFile
	{
		OwnAircraft,
		ScenarioDef,
		StaticIntruders,
		DynamicIntruders,
		GroundStations,
		SIModeSSquitters,
		DIModeSSquitters,
		SIBDS,
		DIBDS,
		SICoordinations,
		DICoordinations,
		SIBroadcast,
		DIBroadcast,
		SIUF0,
		DIUF0,
		SIDF16,
		DIDF16,
		GroundStationsInterrogations,
		SIWaypoints,
		DIWaypoints,
		SIOneShots,
		DIOneShots,
		ATCRBSRiseFall,
		ATCRBSPulseInfo,
		ModeSRiseFall,
		ModeSPulseInfo,
		SIMBSquitters,
		DIMBSquitters,
		VideoBlock,
		UATTestModeFreqPower,
		Spare30,
		Spare31
	}

	/// <summary>
	/// Values run from 0 to 7, and each value is the number in its name divided by 45; for example,
	/// Loss135 is 3.
	/// </summary>
	public enum eChamberPathLoss
	{
		Loss0,
		Loss45,
		Loss90,
		Loss135,
		Loss180,
		Loss225,
		Loss270,
		Loss315
	}

	/// <summary>
	/// Values are explicit and leave gaps: 3 to 7, 12, 13 and 20 to 23 have no name, so
	/// Enum.IsDefined returns false for them.
	/// </summary>
	public enum eClassTypeMask
	{
		ATCRBSReply                 =  0,
		DFModeS112Bits              =  1,
		DFModeS56Bits               =  2,
		UFInterrogation112Bits      =  8,
		DFReply                     =  9,
		BDSRegister                 = 10,
		UFInterrogation56Bits       = 11,
		ModeAInterrogation          = 14,
		ModeCInterrogation          = 15,
		ModeCAllCallInterrogation   = 16,
		ModeAAllCallInterrogation   = 17,
		ModeCModeSAllInterrogation  = 18,
		ModeAModeSAllInterrogation  = 19,
		CommBRegister               = 24
	}

	public enum eCPR
	{
		Even = 0,
		Odd = 1
	}

	/// <summary>
	/// Even is 0 in eCPR but 2 here, where 0 is OddEven. Casting an eCPR number to this enum
	/// therefore changes its meaning, so convert by name.
	/// </summary>
	public enum eCPREncoding
	{
		OddEven,
		Odd,
		Even
	}

	/// <summary>
	/// Every value from 0 to 7 has a name, so any three-bit number casts to a named member.
	/// </summary>
	public enum eCFType
	{
		TISBICAOADSB          = 0,
		TISBNonICAOADSB       = 1,
		TISBFinePos           = 2,
		TISBCoarcePos         = 3,
		TISBADSR              = 4,
		TISBFinePosToo        = 5,
		ADSR                  = 6,
		Reserved              = 7
	}

	/// <summary>
	/// Starts at 1, so default(eCodingID), the value of an unset field, is 0 and has no name.
	/// Values rise with gaps up to 202.
	/// </summary>
	public enum eCodingID
	{
		Altitude                          =   1,
		Longitude                         =   2,
		Latitude                          =   3,
		Velocity                          =   4,
		Airspeed                          =   8,
		GrndMovement                      =  24,
		TransponderCapability             =  28,
		AOSGPSLatOff                      =  32,
		AOSGPSLongOff                     =  33,
		AOSAVSize                         =  34,
		ASEPS                             =  39,
		UATAVSize                         = 101,
		UATEmitterCat                     = 103,
		UATGPSAntenna                     = 104,
		UATNIC                            = 105,
		UATNACp                           = 107,
		UATNACv                           = 108,
		UATUpLinkFeedback                 = 110,
		UATTAHType                        = 115,
		UATGPSAxis                        = 117,
		AOSXDPRAntOffsetDO260C            = 121,
		AOSXPDRSideIndicationDO260C       = 122,
		AOSTxPowerDO260C                  = 123,
		AOSRCEDO260C                      = 124,
		AOSDAADO260C                      = 125,
		AOSSDADO260C                      = 126,
		AOSHVDO260C                       = 127,
		AOSCASDO260C                      = 128,
		AOSNACpDO260C                     = 129,
		AOSGVADO260C                      = 130,
		AOSSILDO260C                      = 131,
		AOSVERSIONDO260C                  = 132,
		HVAPICDO260C                      = 139,
		ASEPSPeakEDROffset                = 140,
		NACvDO260C                        = 144,
		EMITTERCATEGORYSETADO260C         = 154,
		EMITTERCATEGORYSETBDO260C         = 155,
		EMITTERCATEGORYSETCDO260C         = 156,
		AIRCRAFTCONFIGURATION             = 158,
		ICINGSTATUS                       = 161,
		WINDQUALITYINDICATOR              = 162,
		AIRTEMPERATURETYPE                = 165,
		AIRSPEEDTYPE                      = 167,
		HEADINGTYPE                       = 170,
		FLIGHTVISIBILITY                  = 173,
		FLIGHTWEATHER                     = 175,
		LAYERHEIGHT                       = 176,
		LAYERTHICKNESS                    = 177,
		LAYERHEIGHTTYPE                   = 178,
		LAYERCOVERAGE                     = 179,
		PIREPWINDDIRECTION                = 180,
		TURBULENCEDURATION                = 181,
		TURBULENCEINTENSITY               = 182,
		TURBULENCELOCATION                = 183,
		PIREPICING                        = 184,
		AIRSPEEDCHANGE                    = 185,
		WINDSHEARHEIGHT                   = 186,
		BRAKINGACTION                     = 187,
		RUNWAYNUMBER                      = 188,
		RUNWAYPOSITION                    = 189,
		FLIGHTWEATHERVICINITYDIRECTION    = 190,
		TURBULENCETYPE                    = 191,
		CONTINGENCYPLAN                   = 192,
		CURRENTORNEXTTCP                  = 193,
		SURVEILLANCESTATUS                = 195,
		UATAGSTATE                        = 198,
		UATMOPSVERSION                    = 199,
		UATHVARate                        = 202
	}

	/// <summary>
	/// Has only six distinct values, Binary 0 through IPAddress 5, and every later name is an
	/// alias. Parsing "twohex", "Hex" or "HEXADECIMAL" gives 1 in each case, and ToString on 1 may
	/// return any of those names, so compare values rather than strings.
	/// </summary>
	public enum eDataFormat
	{
		Binary,
		Hexadecimal,
		Decimal,
		Octal,
		AlfaNumeric,
		IPAddress,
		// the transmitter screen sets its word format as twohex or fouroctal and reads hex as Hex
		Hex = Hexadecimal, twohex = Hexadecimal, fouroctal = Octal,
		// the front end's spellings
		BINARY = Binary, HEXADECIMAL = Hexadecimal, DECIMAL = Decimal, OCTAL = Octal, Alfanumeric = AlfaNumeric, ALFANUMERIC = AlfaNumeric,
		IPADDRESS = IPAddress
	}

	public enum eDataSetSize
	{
		S48  = 0,
		S64  = 1,
		S80  = 2,
		S83  = 3,
		S107 = 4
	}
	/// <summary>
	/// Starts at 5, so the default 0 has no name. Unspecified is 255, above every other member.
	/// </summary>
	public enum eDefaultBDSRegisters
	{
		Position                    =  5,
		Surface                     =  6,
		Identification              =  8,
		Velocity                    =  9,
		AIdentification             = 32,
		EmergencyPriorityStatus     = 97,
		TargetState                 = 98,
		AircraftOperationalStatus   = 101,
		HVAPosition                 = 110,
		HVAVelocity                 = 111,
		Unspecified                 = 255
	}

	/// <summary>
	/// Size is 12, the number of members before it, so it stays equal to that count only while new
	/// members are added above it.
	/// </summary>
	public enum eDLParsedFrames
	{
		SquitterID,
		TypeID,
		ClassType,
		MaskID,
		MaskName,
		TimeMilliseconds,
		DFUF,
		Address,
		Quadrant,
		Antenna,
		HexDataByBlock,
		BinDataForFields,
		Size
	}

	public enum eDMEChannels
	{
		DMEX,
		DMEY,
		VOR5Pair,
		VOR0Pair,
		MHZX,
		MHZY
	}

	public enum eDMEIdents
	{
		IdentOff,
		Tone,
		Code
	}

	public enum eDMESimulaDirection
	{
		Outbound,
		Inbound
	}

	public enum eDMESimulaMode
	{
		Normal,
		DecrementOneNMI
	}

	/// <summary>
	/// The Test names and the names after them continue from 4, right after DO260C (3). An ordered
	/// comparison such as value &gt;= DO260C is therefore true for every one of them.
	/// </summary>
	public enum eDO260
	{
		DO260,
		DO260A,
		DO260B,
		DO260C,
		// the front end's other names
		Test_UniversalPulseGenerator, Test_TTG_XPDRSuppression, Test_TTG_ADSBSuppression, Test_Suppression_ATCRBS_MS,
		Test_Suppression_Mode_S, Test_Suppression_ADSB_Short, Test_Suppression_ADSB_Long,
		Test_Suppression_XPDR_113501, Test_Suppression_XPDR_S_113501, Test_Suppression_ADSB_113501,
		Test_Suppression_ADSB_S_113501, Test_Suppression_UAT_ADSB_113501, Test_Suppression_UAT_V2UR_113501,
		Test_Side_Lobe_ATCRBS_MS, Test_Side_Lobe_Mode_S, Test_Side_Lobe_ADSB_Short, Test_Side_Lobe_ADSB_Long,
		Test_Side_Lobe_XPDR_113501, Test_Side_Lobe_XPDR_S_113501, Test_Side_Lobe_ADSB_113501,
		Test_Side_Lobe_ADSB_S_113501, Test_Side_Lobe_UAT_ADSB_113501, Test_Side_Lobe_UAT_V2UR_113501,
		Test_Suppression_ATCRBS_MS_Name, Test_Suppression_Mode_S_Name, Test_Suppression_ADSB_Short_Name,
		Test_Suppression_ADSB_Long_Name, Test_Suppression_XPDR_113501_Name, Test_Suppression_XPDR_S_113501_Name,
		Test_Suppression_ADSB_113501_Name, Test_Suppression_ADSB_S_113501_Name,
		Test_Suppression_UAT_ADSB_113501_Name, Test_Suppression_UAT_V2UR_113501_Name, Test_Side_Lobe_ATCRBS_MS_Name,
		Test_Side_Lobe_Mode_S_Name, Test_Side_Lobe_ADSB_Short_Name, Test_Side_Lobe_ADSB_Long_Name,
		Test_Side_Lobe_XPDR_113501_Name, Test_Side_Lobe_XPDR_S_113501_Name, Test_Side_Lobe_ADSB_113501_Name,
		Test_Side_Lobe_ADSB_S_113501_Name, Test_Side_Lobe_UAT_ADSB_113501_Name, Test_Side_Lobe_UAT_V2UR_113501_Name,
		TriggerMode, FrequencyMode, SpacingMode, NumberOfReplays, RFFrequency
	}

	/// <summary>
	/// None is 7 and comes after every processor value the kernel reports. New processors should take a value between
	/// 6 and 7 only if None stays last. The front end's other names for processors and products follow None.
	/// </summary>
	public enum eEProcessor
	{
		TCAS    = 0,
		XPDR    = 1,
		PELRIZA   = 2,
		UAT     = 3,
		TRUEMLAT= 4,
		DME     = 5,
		MULTIRX = 6,
		None    = 7,
		/// <summary>
		/// ESA follows None and so is 8, and each later name is one more. TCAS and TCASProcessor
		/// are separate values, and so are MULTI and Multi, because member names are case-sensitive
		/// and no alias links them.
		/// </summary>
		ESA, E2_Basic, F50Plus, E2_Elementary, E2_Enhanced_WE, E2_Enhanced, ED73, PELRIZAProcessor, UATProcessor,
		MULTIProcessor, XPDRProcessor, TCASProcessor, XPDRNonATCRBS, None_Computer_Only, eCAS, eXPDR, eMLat, eUAT,
		eDME, eTCAS2000, eTransponder7000, ePelriza, ePAD, eDME5107, MULTI, WX, eTOWERSIMULATOR, eEXPN_SIMUL,
		eEXPW_SIMUL, eEXPW_CDU, eUAT_CDU, ePRE_SELECTION, Mode5, Main, DualUAT, Multi, CPDLC, FIS_A, xpdr, MLat,
		Archived, TPGE7000, TPGE7020, TPGE7030, HRM, TCASMainProc, TransponderProc, MultiRxProc, FruitPower, MR,
		TCASContinuous, SCAT, ML5, MULTIREC, EFRAMEWORK, MLAT, MULTI_RX, TPGEMLAT, TPGEMULTIRX, SELEXMR, SELEXUAT,
		SELEXMLAT, transponder, multiModes, TrueMLat, TPGETALKER
	}

	public enum eFieldFormats
	{
		D,
		H,
		O,
		C,
		S,
		L,
		T,
		HEX,
		OCT,
		BIN,
		// the front end's format names, after the table's letter codes
		Octal, Char, Decimal, Binary, Lookup, DataText, B, octal, hexa, binary, bcd, eFieldDiscrete, ASCIIO, IntUD,
		Int, ListFSystYesNo, Character, Float, Integer, Strictlist, List, Decim, Hexa, DecimHexa, OCTAL, ASCII,
		INTEGER, FLOAT, DISCRETE, eOctal, eSText, eInteger, eBit, eDecimal, eText, SignedInteger, Unsigned_Integer,
		Real_Number, Discrete, CHARIA5, DEC, HGT, LIST, STR, Hex, TwosComplement, ICharacter, Alpha, TextEntry
	}

	/// <summary>
	/// NoData is 0, right offsets take odd values and left offsets even ones. Each 2 m step is two
	/// values apart, so L4mRight is 3 and L4mLeft is 4.
	/// </summary>
	public enum eGPSAntennaLateralOffset
	{
		NoData,
		L2mRigh,
		L2mLeft,
		L4mRight,
		L4mLeft,
		L6mRight,
		L6mLeft 
	}

	public enum eGroundUplinkRSBlocks
	{
		RSB1,
		RSB2,
		RSB3,
		RSB4,
		RSB5,
		RSB6
	}

	/// <summary>
	/// The explicit values fall in groups (0 to 9, 20 to 21, 50 to 55, 80 and 85), and the numbers
	/// between the groups have no name.
	/// </summary>
	public enum eHardwareRelease
	{
		DPSKChannel1             =  0,
		DPSKChannel2             =  1,
		Combiner                 =  2,
		MeasCapability           =  3,
		RiseFallTime             =  4,
		ReceiverRevD             =  5,
		NewAS2Gens0dBm           =  6,
		NewASUATCapability       =  7,
		NewTxRevC                =  8,
		NewAntSimulatorRGS       =  9,
		RGS2000NG                = 20,
		RGS2000NGTXNEW           = 21,
		TTG5000XPDROnly          = 50,
		TTG5000XPDRADSB          = 51,
		TTG5000XPDRUAT           = 52,
		TTG5000XPDRADSBUAT       = 53,
		TTG5000XPDRALLGENS       = 54,
		TTG5000XPDRTXNEW         = 55,
		ATC5000XPDROnly          = 80,
		ATC5000XPDRTXNEW         = 85
	}

	public enum eHeading429Labels
	{
		L320,
		L314,
		L313
	}

	public enum eIMode
	{
		ModeSExtended,
		ADSBOnly,
		ADSR,
		ModeSTCASOnly,
		ModeC,
		/// <summary>
		/// FFSorUAT is 5. The names that follow are not aliases but new values 6 to 9, so ModeSTCAS
		/// (7) and ModeSTCASOnly (3) differ.
		/// </summary>
		FFSorUAT,
		// the front end's other names
		ModeSVCAS, ModeSTCAS, ModeSCATMINIAPP, ModeSPASSIVE
	}

	public enum eInstrumentAccess
	{
		Local,
		Remote
	}

	/// <summary>
	/// Each member's value is the number in its name, from Subtype0Reserved 0 to Subtype7Reserved
	/// 7.
	/// </summary>
	public enum eIVelocityType
	{
		Subtype0Reserved,
		GroundSpeedNormal,
		GroundSpeedSupersonic,
		AirspeedHeadingNormal,
		AirspeedHeadingSupersonic,
		Subtype5Reserved,
		Subtype6Reserved,
		Subtype7Reserved
	}

	public enum eHWEXECIntruderType
	{
		ModeC,
		ModeS,
		ModeA
	}

	/// <summary>
	/// Reserved4 is 4 and Reserved6 is 6, so each reserved slot keeps its position among the eight
	/// values.
	/// </summary>
	public enum eIdentECSetADO260C
	{
		NoADSBEmitterCategoryInformation,
		MTOWGT15500lbs,
		EC15500LEMTOWGE75000lbs,
		EC75000LEMTOWGE300000lbs,
		Reserved4,
		MTOWGE300000lbs,
		Reserved6,
		Rotorcraft
	}

	public enum eITCASType
	{
		Coordination,
		Broadcast,
		DF16,
		UF0,
		GND
	}

	public enum eLatitude429Labels
	{
		L110120,
		L254,
		L310
	}

	public enum eLongitude429Labels
	{
		L111121,
		L255,
		L311
	}

	public enum eM429Fields
	{
		Position,
		Label
	}

	public enum eM429Positions
	{
		A1B1,
		A2B2,
		A3B3
	}

	/// <summary>
	/// ABTGR2 and ABTG are new values 2 and 3, not aliases of Trap or Hilite.
	/// </summary>
	public enum eMaskFormats
	{
		Trap,
		Hilite,
		// the front end's other names
		ABTGR2, ABTG
	}

	public enum eMCWaypointField
	{
		Enable,
		Reply,
		AltitudeReport,
		TxChannel,
		WS1,
		WS2,
		ReplyAntenna,
		ReplyPower,
		ReplyQuadrant
	}

	/// <summary>
	/// ModeS adds no value, so the enum holds five values, 0 to 4, and both ADSB and ModeS are 4.
	/// </summary>
	public enum eMLatMessages
	{
		DoubletsAA,
		DoubletsAC,
		ModeA,
		ModeC,
		ADSB,
		// the MLat screen's Mode S count is its ADS-B message
		ModeS = ADSB
	}

	public enum eMLatTxBlockFields
	{
		Period,
		Mode,
		Hit,
		Miss,
		Phase,
		Power,
		Time,
		Type,
		Frame,
		Start,
		Stop,
		Load,
		Save,
		Reset,
		AutoMix,
		Triggers,
		MsgSpacing,
		DAASpacing,
		DACSpacing,
		XBit,
		SDI
	}

	/// <summary>
	/// Each value equals the number in its name, so (int)L112 is 112.
	/// </summary>
	public enum eMaskLength
	{
		L56  = 56,
		L112 = 112
	}

	public enum eMasksGroups
	{
		Unidentified,
		ATCRBSReply,
		ATCRBSInterrogation,
		ShortAirAirSurveillanceUF0,
		SurveillanceAltitudeRequestUF4,
		SurveillanceIdentityRequestUF5,
		ModeSOnlyAllCallUF11,
		LongAirAirSurveillanceUF16,
		CommAAltitudeRequestUF20,
		CommAAltitudeRequestUF21,
		CommCELMUF24,
		ShortAirAirSurveillanceDF0,
		SurveillanceAltitudeReplyDF4,
		SurveillanceIdentityReplyDF5,
		AllCallReplyDF11,
		LongAirAirSurveillanceDF16,
		ExtendedSquitterDF17,
		CommBAltitudeReplyDF20,
		CommBIdentityReplyDF21,
		CommCELMDF24,
		DF19Interrogation,
		DF19Reply,
		TISDF18
	}

	/// <summary>
	/// Starts at 1, so the default 0 has no name. Each TX member is four above the RX member of the
	/// same kind; for example, TXDF 5 is RXDF 1 plus 4.
	/// </summary>
	public enum eMaskTypes
	{
		RXDF      = 1,
		RXACReply = 2,
		RXUF      = 3,
		RXACIntr  = 4,
		TXDF      = 5,
		TXACReply = 6,
		TXUF      = 7,
		TXACIntr  = 8
	}

	public enum eMeasAvgParameters
	{
		Width,
		Delay,
		Jitter,
		Spacing,
		Freq,
		Power,
		All
	}

	public enum eMeasOneShotSchedule
	{
		ClearScopeFifos,
		ExternalReTrigger,
		WaitForTrigger,
		BeginWaveFormData,
		SolicitedSweepChannel,
		WaveformUpdate,
		WaitingAck,
		Fail,
		End,
		DMEWaitingMsg,
		DMEGetUUTPRF,
		DMEGetRxFreq,
		DMEGetDistance,
		DMEEnd
	}

	/// <summary>
	/// Has six members against seven in eMiscInputDO260B, so the same number can differ between the
	/// two: value 2 is GroundSpeedGE175kts here but GroundSpeedLE0dot125kts there.
	/// </summary>
	public enum eMiscInputD0260 
	{
		NoMovementInformation,
		AircraftStoppedLT0dot125kts,
		GroundSpeedGE175kts,
		ReservedforDecelerating,
		ReservedforAccelerating,
		ReservedforBackingUp
	}

	public enum eMiscInputDO260B
	{
		NoMovementInformation,
		AircraftStopped,
		GroundSpeedLE0dot125kts,
		GroundSpeedGT175kts,
		ReservedforDecelerating,
		ReservedforAccelerating,
		ReservedforBackingUp
	}

	/// <summary>
	/// Has the same kinds as eModeTransmission in another order. BDSRegister is 3 here and 5 there,
	/// so convert between them by name.
	/// </summary>
	public enum eModeOSTx
	{
		ModeSMessage,
		ModeSInterrogation,
		ModeSReply,
		BDSRegister,
		CommBRegister,
		ATCRBSInterrogation
	}

	public enum eMovementParameterName
	{
		Track,
		MiscInput,
		Speed
	}

	public enum eModeSInfoPulse
	{
		P1,
		P2,
		P3,
		P4,
		DF, UF
	}

	public enum eModeTransmission
	{
		/// <summary>
		/// Values run from ModeSInterrogation 0 to CommBRegister 6, and the aliases below add none:
		/// eModeS is 1, and eModeSReply and CReply are both 3.
		/// </summary>
		ModeSInterrogation,
		ModeCInterrogation,
		ModeSMessage,
		ModeCReply,
		ModeSReply,
		BDSRegister,
		CommBRegister,
		// the transmitter screen's names: the Mode A/C interrogation list and the Mode C reply
		eModeS = ModeCInterrogation, eModeSReply = ModeCReply, CReply = ModeCReply
	}

	public enum eMSAddressFormat
	{
		Hexadecimal,
		Octal,
		// the front end's short names
		HEX = Hexadecimal, OCT = Octal
	}

	public enum eMSPreamble
	{
		P1,
		P2,
		P3,
		P4
	}

	public enum eMSType
	{
		FFS,
		ModeSExtended,
		TISB,
		ModeSTCASOnly,
		ADSR
	}

	public enum eMSWaypointField
	{
		Enable,
		Reply,
		Squitter,
		CC,
		TxChannel,
		ReplyProbPattern,
		SquitterProbPattern,
		ReplyAntenna,
		SquitterAntenna,
		ReplyPower,
		SquitterPower,
		CA,
		RIAQ1,
		RIAQ0,
		SL
	}

	public enum eMultiRxModeTransmission
	{
		ModeSMessage,
		ModeCReply
	}

	public enum eDSPOwnSource
	{
		/// <summary>
		/// Uses the same four source names as the first four members of eOwnSource in another
		/// order. Manual is 3 here but 0 there, so convert by name.
		/// </summary>
		ARINC429,
		ExternalApi,
		UUT,
		Manual
	}

	public enum eOwnDataElements
	{
		OwnLatitude,
		OwnLongitude,
		OwnAltitude,
		OwnNSVelocity,
		OwnEWvelocity,
		OwnVerticalrate,
		OwnModeSAA,
		OwnHeading
	}

	public enum eOwnSource
	{
		Manual,
		ARINC429,
		ExternalApi,
		UUT,
		VCOM,
		// the front end's other names
		Intruder
	}

	public enum eParsedFrames
	{
		SquitterID,
		TypeID,
		TimeMilliseconds,
		FormatTimeSeconds,
		DFUF,
		MaskID,
		Address,
		HexDataByBlock,
		BinDataForFields,
		/// <summary>
		/// Size is 9, the number of members before it.
		/// </summary>
		Size
	}

	public enum eProbabilityPattern
	{
		PP0,
		PPDot2,
		PPDot4,
		PPDot6,
		PPDot8,
		PP1
	}

	public enum eProgrammingMode
	{
		Release,
		Forced,
		None,
		// the front end's other names
		eAuto, eManual
	}

	public enum ePwrRangeOrder
	{
		Minimum,
		Maximum
	}

	public enum ePwrRangeReady25
	{
		Ready25,
		NoReady25
	}

	public enum eRcvdDataCols
	{
		SquitterID,
		TypeName,
		MaskName,
		Address,
		Antenna,
		RcvrData,
		Timestamp,
		BackForeColor,
		/// <summary>
		/// Size is 8, the number of columns before it.
		/// </summary>
		Size
	}
	public enum eRcvrPath
	{
		/// <summary>
		/// Top paths take 0 to 4 and bottom paths 5 to 9, so each B path is its T path plus 5; for
		/// example, B3 is 7.
		/// </summary>
		T1,
		T2,
		T3,
		T4,
		TopAll,
		B1,
		B2,
		B3,
		B4,
		BottomAll
	}


	public enum eRcvrPath5000
	{
		Top,
		Bottom
	}


	public enum eRealSimStatus
	{
		/// <summary>
		/// None 0, On 1 and Off 2 are the only values the aliases use. Enable follows DISABLED, so
		/// it is 3, and the names that follow run from Disable 4 up to eSimulationSuspended 11.
		/// Enable and ENABLED are therefore different values.
		/// </summary>
		None,
		On,
		Off,
		// the kernel switches simulation under these names and reads it under others: one value per state
		ON = On, SIM = On, Sim = On, SIMULATION = On, ENABLED = On, OFF = Off, DISABLED = Off,
		// the front end's other names
		Enable, Disable, kMonitor, kSimulation, kStandBy, STAT_EXTERNAL_INACTIVE, STAT_EXTERNAL_ACTIVE,
		STAT_EXTERNAL_SEARCHING, eSimulationSuspended
	}

	public enum eReceiverPath
	{
		RxT1B1,
		RxT2B2,
		RxT3B3,
		RxT4B4,
		Chamber,
		Combiner
	}

	public enum eReplyAntenna
	{
		BottomOnly,
		TopOnly,
		Alternating,
		Both,
		ByAltitude
	}

	public enum eReplyExtendedSquitters
	{
		AirbornePosition,
		SurfacePosition,
		Identification,
		AirborneVelocity,
		TargetState,
		AOS,
		Emergency
	}

	public enum eReplyGroups
	{
		ShortAirToAirSurveillance,
		SurveillanceAltitudeReply,
		SurveillanceIdentifyReply,
		AllCallReply,
		LongAirToAirSurveillance,
		ExtendedSquitter,
		CommBAltitudeRequest,
		CommBIdentifyRequest
	}

	public enum eReplyInformation
	{
		/// <summary>
		/// The members from NoonboardTCAS to NotAssignedRI7 take 0 to 7, and those from NoAirspeed
		/// to NotAssignedRI15 take 8 to 15. The RI numbers in the names match their values.
		/// </summary>
		NoonboardTCAS,
		NotAssigned,
		NoResolution,
		VerticalonlyResolution,
		VerticalandHorizontal,
		NotAssignedRI5,
		NotAssignedRI6,
		NotAssignedRI7,
		NoAirspeed, 
		AirspeedLE75,
		Airspeed75LTLE50,
		Airspeed150LTLE300,
		Airspeed300LTLE600,
		Airspeed600LTLE1200,
		Airspeed1200LT,
		NotAssignedRI15
	}

	public enum eReplyQuadrant
	{
		Forward,
		Right,
		After,
		Left,
		AnyQuadrant,
		ByLocation
	}

	public enum eRiseFall
	{
		/// <summary>
		/// The values are not in declaration order. RNominal is 75, DME follows it as 76, and the
		/// default 0 has no name.
		/// </summary>
		R50    =  50,
		R100   = 100,
		R230   = 230,
		R600   = 600,
		RNominal = 75,
		// the front end's other names
		DME
	}

	public enum eRiseFallIndex
	{
		/// <summary>
		/// These are positions 0 to 6, not the eRiseFall values: RF50 is 0 where R50 is 50, so a
		/// cast between the two enums never maps.
		/// </summary>
		RF50   = 0,
		RF100  = 1,
		RF230  = 2,
		RF600  = 3,
		RFNominal = 4,
		RF1500 = 5,
		RFUAT  = 6
	}

	public enum eRGS2000Versions
	{
		V11,
		V6,
		V16,
		V20,
		V21,
		V26,
		// the front end's other names
		ECP, ECP33124_Pulses
	}

	public enum eRGSITSType
	{
		/// <summary>
		/// T1 to A take 0 to 8, and the aliases below add no values, so T_PRECISION equals S (6)
		/// and R_PRECISION equals A (8).
		/// </summary>
		T1,
		T2,
		T3,
		T4,
		T5,
		T6,
		S,
		C,
		A,
		// The same types, in the same order, under the names the RGS-2000 command set reads.
		T_INTERROGATION_ONLY = T1,
		T_INTERROGATION_REPLY = T2,
		RECEIVER_SIGNAL_STRENGTH = T3,
		RECEIVER_SIGNAL_PRESENCE = T4,
		R_INTERROGATION_ONLY = T5,
		R_INTERROGATION_REPLY = T6,
		T_PRECISION = S,
		F_DATA = C,
		R_PRECISION = A
	}

	public enum eRGSMeasurementQueries
	{
		RelativePhase,
		FrequencyError,
		PulseAmplitude,
		PulseSpacing,
		PulseWidth,
		PulseRiseTime,
		PulseFallTime,
		MinimumPower,
		MaximumPower,
		PhaseReversalWidth,
		PhaseReversalPosition,
		FrequencyComposite
	}

	public enum eRGSQuadrant
	{
		/// <summary>
		/// Left is 1 here but 3 in eReplyQuadrant, and Right and After differ as well, so quadrants
		/// convert between the two by name.
		/// </summary>
		Forward,
		Left,
		Right,
		After
	}

	public enum eRGSTypeIntruder
	{
		/// <summary>
		/// Each character literal converts to its code, so ModeC is 67, ModeCNoAlt is 78 and ModeS
		/// is 83. Casting a value to char gives the letter back, and the default 0 has no name.
		/// </summary>
		ModeC = 'C',
		ModeCNoAlt = 'N',
		ModeS = 'S'
	}

	public enum eRGSTypeOfQuery
	{
		/// <summary>
		/// JustInAnswer is 0, NoAnswer 1, NoJustInAnswer 2 and Command 3. After that, query is 4,
		/// and not_applicable follows the alias CHAR, so it is 5. Then come eRGSSetupandLog 6,
		/// scenario_state 7 and OPC 8, while noquery and the other NoAnswer aliases are 1.
		/// </summary>
		JustInAnswer,
		NoAnswer,
		NoJustInAnswer,
		// The command sets name the same kinds differently: one value per kind, so what one
		// parser sets the kernel reads under its own name.
		Command,
		Cmd = Command,
		NON_QUERY = Command,
		eSetCommand = Command,
		query,
		Query = query,
		S1403_QUERY = query,
		TYPEOFQUERY_ANS = query,
		CHAR = query,
		not_applicable,
		eRGSSetupandLog,
		// The RGS-2000 set's kinds as the kernel reads them: a command is answered "*", a query is
		// copied to the DSP for its answer, and a scenario state is always answered ('#' for none).
		scenario_state,
		ANSWER_TO_DSP = Command,
		COPY_QUERY_TO_DSP = query,
		UNCONDITIONAL_ANSWER_TO_DSP = scenario_state,
		NO_RESPONSE = NoAnswer,
		RGS_QUERY_NONE = NoAnswer,
		OPC = scenario_state + 1, noquery = NoAnswer
	}

	public enum eS1403InterrogationModes
	{
		atcrbs,
		acl,
		acs,
		seq
	}
}
