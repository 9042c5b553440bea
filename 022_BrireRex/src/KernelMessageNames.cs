/*
 * Gives the kernel's own names to the source bytes, message IDs and sub-IDs defined in
 * TPGEMessage. Each member is set to the TPGEMessage value it stands for, so casting a member to
 * its integer gives the byte that is sent or matched. One TPGEMessage member often sits behind
 * names in several enums here, and two enums hold an ID next to its sub-IDs. The private IRSParser
 * enums give the order of pulse-table slots.
 */
using TPGEMessage;

namespace BrireRex
{
    /// <summary>
    /// Names the kernel's senders give the message IDs and sub-IDs of TPGEMessage; each stands for
    /// the TPGEMessage member it sends. Members with no counterpart there take declaration order.
    /// </summary>
    public enum eSyncChr { SYNC = 0xCC }
    /// <summary>
    /// Has the same value as eSyncChr.SYNC, so both names test the same byte, although the two
    /// types still need casts before they can be compared.
    /// </summary>
    public enum ETTGMessage { SYNC_CHARACTER = 0xCC }

    /// <summary>Length of a message with no payload: 3 bytes (IDs and checksum), as the other senders count.</summary>
    public static class Constants { public const int TTGMESSAGE_MIN_LENGTH = 3; }

    /// <summary>The kernel's own source byte towards the front end.</summary>
    public enum ETTGPU { TouchScreen = eSourceChr.TTG }
    /// <summary>
    /// Like ETTGPU.TouchScreen and eSources.CM, this member is eSourceChr.TTG, so all three give
    /// the same integer, and a switch over raw source bytes can use only one of them as a case
    /// label.
    /// </summary>
    public enum TSystemAddress { enumisIo2 = eSourceChr.TTG }
    /// <summary>
    /// SR and GPIB come from two different eSourceChr members, while CM shares TTG with the
    /// kernel's own source names above.
    /// </summary>
    public enum eSources { SR = eSourceChr.USBRS232, GPIB = eSourceChr.GPIB, CM = eSourceChr.TTG }
    public enum bytePeripherals { Avionics = eSourceChr.MelriTixTG }
    /// <summary>
    /// SimulaDSP is eSourceChr.RealSimula, so matching it against a received source byte needs that
    /// same member.
    /// </summary>
    public enum eAliensDestinations { SimulaDSP = eSourceChr.RealSimula }

    /// <summary>
    /// TSMessage, eUICom.Scenario, eDSPCom.Scenario and TMessageTable.enisScenario are all
    /// eMessageID.Scenario, so they cannot tell these messages apart by ID.
    /// </summary>
    public enum ETTGMessageID { TSMessage = eMessageID.Scenario }
    /// <summary>
    /// Message IDs exchanged with the front end; each member's value is the eMessageID member named
    /// on its right.
    /// </summary>
    public enum eUICom
    {
        RTCA317 = eMessageID.RTCA317, Receiver = eMessageID.ReceiverSettings, S1403 = eMessageID.S1403,
        SDX2000 = eMessageID.SDX2000, Scenario = eMessageID.Scenario, Simula = eMessageID.Simula
    }
    /// <summary>
    /// Test is eMessageID.ReceiverSettings, the same ID as eUICom.Receiver; the eTest sub-IDs below
    /// come from that ID's sub-ID set.
    /// </summary>
    public enum eDSPCom { Scenario = eMessageID.Scenario, Test = eMessageID.ReceiverSettings }
    public enum eMessageIDAddress
    {
        /// <summary>
        /// HWEXEC has the same value as MessageClassInput.Scenario, because both are
        /// eMessageID.Hwexec.
        /// </summary>
        TRANSMITTERSETTING = eMessageID.TransmitterSettings, SYSTEMSETTINGS = eMessageID.SystemSettings, HWEXEC = eMessageID.Hwexec
    }
    public enum eAvionicsMessageID { BroadCastTraffic = eMessageID.MelriTixTrafficGenerator }
    /// <summary>
    /// Sub-ID under eAvionicsMessageID.BroadCastTraffic; its value is taken from the
    /// traffic-generator sub-ID set, not from eMessageID.
    /// </summary>
    public enum eBroadcastTrafficID { ABTG_Command = eMelriTixTrafficGeneratorMessageSubID.MessageHeaderID04 }

    /// <summary>
    /// Sub-IDs of eMessageIDAddress.TRANSMITTERSETTING; their values follow
    /// eTransmitterSettingsMessageSubID, not declaration order.
    /// </summary>
    public enum eTransmitterSettingsAddress
    {
        TxFrequency = eTransmitterSettingsMessageSubID.TxFrequency, TxCWPulse = eTransmitterSettingsMessageSubID.TxCWPulse,
        TxPath = eTransmitterSettingsMessageSubID.TxPath, TxPower = eTransmitterSettingsMessageSubID.TxPower,
        /// <summary>
        /// TxExtMod carries ExternalModulation; the name differs from its sub-ID.
        /// </summary>
        TxPhase = eTransmitterSettingsMessageSubID.TxPhase, TxExtMod = eTransmitterSettingsMessageSubID.ExternalModulation,
        TxRiseFall = eTransmitterSettingsMessageSubID.TxRiseFall
    }
    /// <summary>
    /// Sub-ID under eMessageIDAddress.SYSTEMSETTINGS; the enable flag travels in the payload, not
    /// in this value.
    /// </summary>
    public enum eSystemSettingsAddress { FilterSelfSuppressionEnable = eSystemSettingsMessageSubID.SelfSuppression }
    /// <summary>
    /// DataSetPacket draws on the HWEXEC sub-ID set used by MessageClassInput, but that enum has no
    /// member of its own for DataPacket.
    /// </summary>
    public enum eDatasetStreamingAddress { DataSetPacket = eHwexecMessageSubID.DataPacket }
    /// <summary>
    /// SetSource here is eRTCA317MessageSubID.OwnAircraftSource, while eSimula.SetSource comes from
    /// eSimulaMessageSubID, so the two need not be equal.
    /// </summary>
    public enum eRTCA317 { SetSource = eRTCA317MessageSubID.OwnAircraftSource, IntruderContent = eRTCA317MessageSubID.IntruderContent }
    /// <summary>
    /// HWReport and EndOfHWReport are a start and end pair of ReceiverSettings sub-IDs.
    /// </summary>
    public enum eReceiver { HWReport = eReceiverSettingsMessageSubID.CreateHWEXECReport, EndOfHWReport = eReceiverSettingsMessageSubID.EndofCreateHWEXECReport }
    /// <summary>
    /// TxRFRcvd_Activity carries the sub-ID spelled RequestActitivity in TPGEMessage; that spelling
    /// must stay as it is for this to compile.
    /// </summary>
    public enum eTest { FIFOMask = eReceiverSettingsMessageSubID.ReceiverFIFOMask, TxRFRcvd_Activity = eReceiverSettingsMessageSubID.RequestActitivity }
    /// <summary>
    /// Sub-IDs under eUICom.S1403: Settings is the Commands sub-ID and Queries is the Queries
    /// sub-ID.
    /// </summary>
    public enum eS1403 { Settings = eS1403MessageSubID.Commands, Queries = eS1403MessageSubID.Queries }
    /// <summary>
    /// Sub-ID under eUICom.SDX2000.
    /// </summary>
    public enum eInstrument { Settings = eSDX2000MessageSubID.SetInstrument }
    public enum eSimula
    {
        StartScenario = eSimulaMessageSubID.StartScenario, StopScenario = eSimulaMessageSubID.StopScenario,
        /// <summary>
        /// GoToSimula is TurnOnOffMode, so one sub-ID covers both entering and leaving the mode,
        /// and the payload has to tell which.
        /// </summary>
        SetSource = eSimulaMessageSubID.OwnAircraftSource, GoToSimula = eSimulaMessageSubID.TurnOnOffMode,
        IntruderContent = eSimulaMessageSubID.IntruderContent, Status = eSimulaMessageSubID.SimulationStatus
    }
    /// <summary>
    /// Sub-IDs under the eMessageID.Scenario ID, which the kernel handles directly; TMessageTable
    /// and ETTGTISMSubID_FromKKClone_ToUI use other members of the same sub-ID set.
    /// </summary>
    public enum eScenario
    {
        OwnReport = eScenarioMessageSubID.OwnPositionUpdate, UpdateBearing = eScenarioMessageSubID.UpdateIntrudersBearing,
        SimulationModeEnableDisable = eScenarioMessageSubID.SimulationModeEnableDisable
    }

    /// <summary>The HWEXEC messages the kernel relays to the front end.</summary>
    public enum MessageClassInput
    {
        /// <summary>
        /// Scenario is eMessageID.Hwexec, not eMessageID.Scenario. Since this enum mixes an ID with
        /// sub-IDs from another set, two members can share a value, and Enum.GetName or ToString
        /// may then return either name.
        /// </summary>
        Scenario = eMessageID.Hwexec,
        SubScenarioQInitializeUUTADSB = eHwexecMessageSubID.Initialize, SubScenarioQStartScenario = eHwexecMessageSubID.RunScenario,
        SubScenarioQIntruderClear = eHwexecMessageSubID.IntruderClear, SubScenarioQSendScenarioToDSP = eHwexecMessageSubID.SendDataToDSP,
        SubScenarioQStopScenario = eHwexecMessageSubID.StopScenario, SubScenarioQEndRFLog = eHwexecMessageSubID.EndRFLog,
        SubScenarioQFruit = eHwexecMessageSubID.Fruit, SubScenarioQPulseInfo = eHwexecMessageSubID.PulseInformation,
        /// <summary>
        /// SubScenarioQDisplayRepetitionInterval carries TCASSIMDataInterval; the name differs from
        /// its sub-ID.
        /// </summary>
        SubScenarioQDisplayRepetitionInterval = eHwexecMessageSubID.TCASSIMDataInterval, SubScenarioQSpecialTest = eHwexecMessageSubID.SpecialTest,
        SubScenarioQDynamicCoordination = eHwexecMessageSubID.TCASSIMDynamicCoordinationData,
        /// <summary>
        /// The one-shot coordination sub-ID is kept apart from the periodic
        /// SubScenarioQDynamicCoordination above.
        /// </summary>
        SubScenarioQDynamicCoordinationOneShot = eHwexecMessageSubID.TCASSIMDynamicOneShotCoordinationData,
        SubScenarioQStaticCoordination = eHwexecMessageSubID.TCASSIMStaticCoordinationData,
        SubScenarioQDynamicDF16Reply = eHwexecMessageSubID.TCASSIMDynamicDF16ReplyData, SubScenarioQStaticDF16Reply = eHwexecMessageSubID.TCASSIMStaticDF16ReplyData,
        SubScenarioQDynamicBroadcast = eHwexecMessageSubID.TCASSIMDynamicBroadcastData, SubScenarioQStaticBroadcast = eHwexecMessageSubID.TCASSIMStaticBroadcastData,
        SubScenarioQDynamicUF0 = eHwexecMessageSubID.TCASSIMDynamicUF0Data, SubScenarioQStaticUF0 = eHwexecMessageSubID.TCASSIMStaticUF0Data,
        SubScenarioQGroundStation = eHwexecMessageSubID.TCASSIMGroundStationData,
        SubScenarioQGroundStationInterrogation = eHwexecMessageSubID.TCASSIMGroundStationInterrogationData,
        SubScenarioQScenarioTime = eHwexecMessageSubID.ScenarioTime, SubScenarioQTISi = eHwexecMessageSubID.TISI,
        /// <summary>
        /// SubScenarioQOwnAddress is eHwexecMessageSubID.OwnAircarft, spelled as TPGEMessage
        /// defines it.
        /// </summary>
        SubScenarioQOwnAddress = eHwexecMessageSubID.OwnAircarft, SubScenarioQNumberStatics = eHwexecMessageSubID.NumberOfStatic
    }

    /// <summary>The scenario messages the kernel sends to the front end (eMessageID.Scenario).</summary>
    public enum TMessageTable
    {
        /// <summary>
        /// enisScenario is the message ID and every subis member is a sub-ID, so a value read back
        /// may match both kinds; it has to be checked against the field it came from.
        /// </summary>
        enisScenario = eMessageID.Scenario,
        /// <summary>
        /// ATCRBS and Mode S pulse sub-IDs; the private eATCRBSInfoPulses and eModeSInfoPulse enums
        /// list the slots these tables carry.
        /// </summary>
        subisATCRBSPulses = eScenarioMessageSubID.ATCRBSPulses, subisModeSPulses = eScenarioMessageSubID.ModeSPulses,
        subisCompile = eScenarioMessageSubID.CompileScenarioData,
        subisStaticModeCMessage = eScenarioMessageSubID.StaticModeCMessage, subisDynamicModeCMessage = eScenarioMessageSubID.DynamicModeCMessage,
        subisIStaticBDSMessage = eScenarioMessageSubID.StaticBDSMessage, subisIDynamicBDSMessage = eScenarioMessageSubID.DynamicBDSMessage,
        /// <summary>
        /// Static and dynamic intruders have separate sub-IDs for each record kind, and these pairs
        /// continue through the DF16, DFMsgs, OS and UF0 entries below.
        /// </summary>
        subisIStaticBroadcastNIntervals = eScenarioMessageSubID.StaticBroadNIntervals, subisIDynamicBroadcastNIntervals = eScenarioMessageSubID.DynamicBroadNIntervals,
        subisIStaticBroadcastUpdateFields = eScenarioMessageSubID.StaticBroadFieldsUpdate, subisIDynamicBroadcastUpdateFields = eScenarioMessageSubID.DynamicBroadFieldsUpdate,
        subisIStaticCoordinationUpdateFields = eScenarioMessageSubID.StaticCoordFieldsUpdate, subisIDynamicCoordinationUpdateFields = eScenarioMessageSubID.DynamicCoordFieldsUpdate,
        subisIStaticDF16NIntervals = eScenarioMessageSubID.StaticDF16NIntervals, subisIDynamicDF16NIntervals = eScenarioMessageSubID.DynamicDF16NIntervals,
        subisIStaticDF16UpdateFields = eScenarioMessageSubID.StaticDF16FieldsUpdate, subisIDynamicDF16UpdateFields = eScenarioMessageSubID.DynamicDF16FieldsUpdate,
        /// <summary>
        /// subisIDynamicDFNMsgs is a message count, unlike the NIntervals members.
        /// </summary>
        subisIDynamicDFNMsgs = eScenarioMessageSubID.DynamicDFNMessages, subisIDynamicDFMsgsUpdateFields = eScenarioMessageSubID.DynamicDFMsgsFieldsUpdate,
        subisIDynamicDFMsgsNIntervals = eScenarioMessageSubID.DynamicDFMsgsNIntervals,
        subisIDynamicDFMsgsIntervalUpdateFields = eScenarioMessageSubID.DynamicDFMsgsIntervalFieldsUpdate,
        subisIStaticOSNShots = eScenarioMessageSubID.StaticOSNShots, subisIDynamicOSNShots = eScenarioMessageSubID.DynamicOSNShots,
        subisIStaticOSUpdateFields = eScenarioMessageSubID.StaticOSFieldsUpdate, subisIDynamicOSUpdateFields = eScenarioMessageSubID.DynamicOSFieldsUpdate,
        subisIStaticUF0NIntervals = eScenarioMessageSubID.StaticUF0NIntervals, subisIDynamicUF0NIntervals = eScenarioMessageSubID.DynamicUF0NIntervals,
        subisIStaticUF0UpdateFields = eScenarioMessageSubID.StaticUF0FieldsUpdate, subisIDynamicUF0UpdateFields = eScenarioMessageSubID.DynamicUF0FieldsUpdate,
        subisIDynamicWptNPositions = eScenarioMessageSubID.DynamicWptNPositions, subisIDynamicWptNTimes = eScenarioMessageSubID.DynamicWptNTimes,
        subisIDynamicWptPosUpdateFields = eScenarioMessageSubID.DynamicWptPosFieldsUpdate, subisIDynamicWptUpdateFields = eScenarioMessageSubID.DynamicWptFieldsUpdate,
        subisInterrogatorUpdateFields = eScenarioMessageSubID.InterrogatorFieldsUpdate, subisInterrogatorNIntervals = eScenarioMessageSubID.InterrogatorNIntervals,
        subisInterrogatorInterUpdateFields = eScenarioMessageSubID.InterrogatorInterFieldsUpdate,
        /// <summary>
        /// subisLSquitterSpacing is the list form of subisSquitterSpacing and uses a different
        /// sub-ID.
        /// </summary>
        subisSquitterSpacing = eScenarioMessageSubID.SquitterSpacing, subisLSquitterSpacing = eScenarioMessageSubID.ListSquitterSpacing,
        subisLUATSweep = eScenarioMessageSubID.SetUATSweep, subisUATTestMode = eScenarioMessageSubID.UATTestMode,
        subisPelrizaConfig = eScenarioMessageSubID.PelrizaConfiguration, subisPelrizaChannelGrouping = eScenarioMessageSubID.PelrizaChannelGrouping,
        /// <summary>
        /// subisPelrizaTOMR carries the SetSELEXTOMR sub-ID; the name differs from its sub-ID.
        /// </summary>
        subisPelrizaTOMR = eScenarioMessageSubID.SetSELEXTOMR, subisSetMSOStep = eScenarioMessageSubID.SetMSOStep
    }

    /// <summary>
    /// More eScenarioMessageSubID names for scenario settings and per-intruder fields. None of them
    /// repeats a sub-ID from TMessageTable or eScenario, so a sub-ID belongs to only one of the
    /// three enums.
    /// </summary>
    public enum ETTGTISMSubID_FromKKClone_ToUI
    {
        Scenario_TISI = eScenarioMessageSubID.SetTISI, Scenario_GarminTISI = eScenarioMessageSubID.SetGarminTISI,
        ScenarioGPS = eScenarioMessageSubID.SetUTCTimeGPS, Scenario_AntennaConfiguration = eScenarioMessageSubID.AntennaConfiguration,
        Scenario_WaypointsMode = eScenarioMessageSubID.WaypointsMode, Scenario_SendDataToDSP = eScenarioMessageSubID.SendDataToDSP,
        /// <summary>
        /// Scenario_TYPE sets the scenario type and Scenario_TYPE_Query asks for it, each with its
        /// own sub-ID.
        /// </summary>
        Scenario_TYPE = eScenarioMessageSubID.ScenarioType, Scenario_TYPE_Query = eScenarioMessageSubID.ScenarioTypeQuery,
        Scenario_ACT = eScenarioMessageSubID.ScenarioRGSACT, Scenario_RGS2000 = eScenarioMessageSubID.RGS2000Mode,
        Scenario_StartScenario = eScenarioMessageSubID.StartScenario, Scenario_StopScenario = eScenarioMessageSubID.StopScenario,
        Scenario_Initialization = eScenarioMessageSubID.InitializeResetScenario, Scenario_MoveTo_ScenarioPage = eScenarioMessageSubID.MoveToScenarioPage,
        /// <summary>
        /// Scenario_REPETITIONINTERVAL is SetCoordinationRepetitionIntvl.
        /// </summary>
        Scenario_REPETITIONINTERVAL = eScenarioMessageSubID.SetCoordinationRepetitionIntvl, Scenario_ScenarioTime = eScenarioMessageSubID.SetScenarioTime,
        Scenario_NUMBERSTATICS = eScenarioMessageSubID.NumberOfStatic, Scenario_NUMBERDYNAMICS = eScenarioMessageSubID.NumberOfDynamic,
        /// <summary>
        /// The L members are the list forms of the NUMBERSTATICS and NUMBERDYNAMICS counts above
        /// and have their own sub-IDs.
        /// </summary>
        Scenario_LNumberStatics = eScenarioMessageSubID.ListNumberStatics, Scenario_LNumberDynamics = eScenarioMessageSubID.ListNumberDynamics,
        Scenario_NUMBERGNDSTATIONS = eScenarioMessageSubID.NumberOfGndStations, Scenario_NUMBERVIDEOTEMPLATE = eScenarioMessageSubID.NumberOfVT,
        Scenario_VIDEORESOLUTION = eScenarioMessageSubID.VideoResolution, Scenario_VDB_UpdateFields = eScenarioMessageSubID.VDBFieldsUpdate,
        Scenario_Rx1090DataSource = eScenarioMessageSubID.SetRx1090DataSource, Scenario_Rx1090MLatPath = eScenarioMessageSubID.SetRx1090MLatPath,
        Scenario_IStatic_UpdateFields = eScenarioMessageSubID.StaticFieldsUpdate, Scenario_IDynamic_UpdateFields = eScenarioMessageSubID.DynamicFieldsUpdate,
        Scenario_IStaticCoordinationNIntervals = eScenarioMessageSubID.StaticCoordNIntervals,
        Scenario_IDynamicCoordinationNIntervals = eScenarioMessageSubID.DynamicCoordNIntervals,
        Scenario_IStaticDF11UpdateFields = eScenarioMessageSubID.StaticDF11FieldsUpdate,
        Scenario_IDynamicDF11NIntervals = eScenarioMessageSubID.DynamicDF11NIntervals, Scenario_IDynamicDF11UpdateFields = eScenarioMessageSubID.DynamicDF11FieldsUpdate,
        Scenario_IDynamicPOSNIntervals = eScenarioMessageSubID.DynamicPOSNIntervals, Scenario_IDynamicPOSUpdateFields = eScenarioMessageSubID.DynamicPOSFieldsUpdate,
        /// <summary>
        /// POS, POSEVEN and POSODD each have separate static and dynamic sub-IDs, and a static
        /// NIntervals member appears only where TPGEMessage defines one.
        /// </summary>
        Scenario_IStaticPOSEVENUpdateFields = eScenarioMessageSubID.StaticPosEvenFieldsUpdate,
        Scenario_IDynamicPOSEVENNIntervals = eScenarioMessageSubID.DynamicPosEvenNIntervals, Scenario_IDynamicPOSEVENUpdateFields = eScenarioMessageSubID.DynamicPosEvenFieldsUpdate,
        Scenario_IStaticPOSODDUpdateFields = eScenarioMessageSubID.StaticPosOddFieldsUpdate,
        Scenario_IDynamicPOSODDNIntervals = eScenarioMessageSubID.DynamicPosOddNIntervals, Scenario_IDynamicPOSODDUpdateFields = eScenarioMessageSubID.DynamicPosOddFieldsUpdate,
        Scenario_IStaticVELUpdateFields = eScenarioMessageSubID.StaticVelFieldsUpdate,
        Scenario_IDynamicVELNIntervals = eScenarioMessageSubID.DynamicVelNIntervals, Scenario_IDynamicVELUpdateFields = eScenarioMessageSubID.DynamicVelFieldsUpdate,
        Scenario_IStaticIDENUpdateFields = eScenarioMessageSubID.StaticIdentFieldsUpdate,
        Scenario_IDynamicIDENNIntervals = eScenarioMessageSubID.DynamicIdentNIntervals, Scenario_IDynamicIDENUpdateFields = eScenarioMessageSubID.DynamicIdentFieldsUpdate,
        Scenario_IStaticTargetUpdateFields = eScenarioMessageSubID.StaticTargetFieldsUpdate,
        Scenario_IDynamicTargetNIntervals = eScenarioMessageSubID.DynamicTargetNIntervals, Scenario_IDynamicTargetUpdateFields = eScenarioMessageSubID.DynamicTargetFieldsUpdate,
        Scenario_IStaticAOSUpdateFields = eScenarioMessageSubID.StaticAOSFieldsUpdate,
        Scenario_IDynamicAOSNIntervals = eScenarioMessageSubID.DynamicAOSNIntervals, Scenario_IDynamicAOSUpdateFields = eScenarioMessageSubID.DynamicAOSFieldsUpdate,
        Scenario_IStaticASUpdateFields = eScenarioMessageSubID.StaticASFieldsUpdate,
        Scenario_IDynamicASNIntervals = eScenarioMessageSubID.DynamicASNIntervals, Scenario_IDynamicASUpdateFields = eScenarioMessageSubID.DynamicASFieldsUpdate,
        /// <summary>
        /// The 1030 entries give interval count, field updates and repetition rate.
        /// </summary>
        Scenario_I_1030_NIntervals = eScenarioMessageSubID.I1030NIntervals, Scenario_I_1030_UpdateFields = eScenarioMessageSubID.I1030FieldsUpdate,
        Scenario_I_1030_Rate = eScenarioMessageSubID.I1030BRepetitionRate
    }

    /// <summary>
    /// Has no TPGEMessage counterpart, so the values follow declaration order: DSP 0, KERNEL 1,
    /// TASKS 2; inserting a member would renumber any that follow.
    /// </summary>
    public enum eTypeOfDestination { DSP, KERNEL, TASKS }
    /// <summary>
    /// Declaration order numbers these 0 to 2, so Simula_ReportACK is the default value of a new
    /// eUdpReceiveControlID.
    /// </summary>
    public enum eUdpReceiveControlID { Simula_ReportACK, Simula_IntruderDefinition, RTCA_IntruderDefinition }
    /// <summary>
    /// Touch is 0, the default value for the type.
    /// </summary>
    public enum eCommID { Touch }
    /// <summary>Type byte that leads a receiver datagram (WriteToDB, the DL buffer frames).</summary>
    public enum DataGramType { SSR_Short = 1, SSR_Long, SSR_Long_UPL, SSR_Short_UPL_SUPl, SSR_Long_UPL_SUPl, SQUITTER, EXTENDED, MULTIPLE_ATES }

    public partial class IRSParser
    {
        // The slots of the HWEXEC pulse tables (14 ATCRBS, 4 Mode S), in the order the kernel fills
        // and sends them; the interpreter matches their names in the command text (Enum.GetName).
        private enum eATCRBSInfoPulses { F1, F2, P1, P2, P3, P4, X1, D1, D2, D3, D4, F1C, F2C, P1C }
        /// <summary>
        /// P1 and P2 here are 0 and 1, while eATCRBSInfoPulses.P1 and P2 are 2 and 3. Enum.GetName
        /// therefore returns different names for the same index, and each slot index must be looked
        /// up in the enum of its own table.
        /// </summary>
        private enum eModeSInfoPulse { P1, P2, DF, UF }
    }
}
