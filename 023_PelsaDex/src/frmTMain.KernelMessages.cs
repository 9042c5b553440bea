// frmTMain's command queue and RefreshControls: the kernel's messages the form takes (ID and sub-ID as the kernel sends them), the module each needs, and the handler that runs it on the form's thread.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TPGEMessage;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>Commands waiting for Parser.DoCommands, oldest first.</summary>
        public List<Tasks.CommandTask> listCmds = new List<Tasks.CommandTask>();
        /// <summary>Wakes DoCommands when a command is queued.</summary>
        public AutoResetEvent doDoCommands = new AutoResetEvent(false);
        public bool doBackProcessForSettingsMode;
        public bool WaitingForUnexpectedProcess;
        public bool SolicitedScenarioCompileData;
        /// <summary>What the kernel reports of itself when the front end connects.</summary>
        public static string TPG7000DSPIPAddress = "";
        public static string TPG7000DSPGateway = "";
        public static string TTG7000IPHostEntries = "";

        /// <summary>
        /// Pairs the check that decides whether a kernel message is offered with the handler that
        /// runs it. Because it is a struct, TryGetValue hands out a copy, and a default entry has
        /// both members null.
        /// </summary>
        private struct KernelMessage
        {
            /// <summary>
            /// Returned unchanged by KernelMessageCriteria. Every registration in
            /// CreateKernelMessages passes a method group, uncalled, so the option is tested
            /// whenever the criteria is evaluated, not once at registration.
            /// </summary>
            public Tasks.AvailableCriteria Criteria;
            /// <summary>
            /// The first argument is the source byte, which RefreshControls parses from its value
            /// string. The second is the packet from attributes.
            /// </summary>
            public Action<byte, byte[]> Run;
        }

        /// <summary>
        /// Keyed by KernelMessageCode and built only by CreateKernelMessages, on the first
        /// KernelMessageCriteria call. RefreshControls only reads it. Until the table is built, a
        /// queued kernel message matches nothing, and because its action is not empty it is simply
        /// ignored.
        /// </summary>
        private Dictionary<short, KernelMessage> kernelMessages;

        /// <summary>
        /// Matches RefreshControls so BeginInvoke can re-post the call. Optional parameter defaults
        /// do not carry over to a delegate, so all five arguments are always passed explicitly.
        /// </summary>
        public delegate void RefreshControlsDelegate(Control ctrl, string action, string value, string name, object attributes);

        /// <summary>
        /// The action code of a kernel message in the queue: its ID and sub-ID in one 16-bit word.
        /// The message IDs start at 0x0C, so no code is one of the form's own small action numbers.
        /// </summary>
        public static short KernelMessageCode(byte id, byte subid)
        {
            // The queue carries this value as its decimal string, and RefreshControls parses it
            // back with short.TryParse. Example: id 0x0C with sub-ID 0x05 gives 0x0C05, which is
            // 3077. An id of 0x80 or more sets the sign bit: 0x90 with 0x01 gives 0x9001, which
            // becomes -28671. unchecked keeps that cast from throwing when checked arithmetic is
            // on.
            return unchecked((short)((id << 8) | subid));
        }

        /// <summary>
        /// What a kernel message needs to be offered, or null when the form takes no action on it.
        /// </summary>
        public Tasks.AvailableCriteria KernelMessageCriteria(byte id, byte subid)
        {
            // Builds the table on the first lookup; later lookups reuse it.
            if (kernelMessages == null)
                CreateKernelMessages();
            KernelMessage message;
            // An unregistered code returns null. If a code were registered twice in K, the later
            // registration would be the one found.
            return kernelMessages.TryGetValue(KernelMessageCode(id, subid), out message) ? message.Criteria : null;
        }

        /// <summary>
        /// Brings a control up to date on the form's thread. A kernel message queued for the form
        /// runs its handler with the source (value) and packet (attributes); a control with no
        /// action takes the value as its text, or as its check state.
        /// </summary>
        public void RefreshControls(Control ctrl, string action, string value = "", string name = "", object attributes = null)
        {
            // A null control is ignored.
            if (ctrl == null)
                return;
            if (ctrl.InvokeRequired)
            {
                // From a worker thread the call is posted asynchronously to the control's thread
                // and this returns at once. The caller cannot assume the handler has run. Handlers
                // that end with doScenarioMember.Set() are how a waiting worker learns that it
                // has.
                ctrl.BeginInvoke(new RefreshControlsDelegate(RefreshControls), new object[] { ctrl, action, value, name, attributes });
                return;
            }
            short code;
            KernelMessage message;
            // The kernel-message path needs all five conditions: the target is the form itself,
            // attributes is a byte[] packet, action parses as a short, the table exists, and the
            // code is registered. Example: action "3077", value "2" and a packet run the 0x0C/0x05
            // handler with source 2. Anything else falls through to the checks below.
            if ((ctrl == this) && (attributes is byte[]) && short.TryParse(action, out code) && (kernelMessages != null) && kernelMessages.TryGetValue(code, out message))
            {
                // Convert.ToByte parses the source string. The default empty value or non-numeric
                // text throws FormatException, and a number outside 0 to 255 throws
                // OverflowException.
                message.Run(Convert.ToByte(value), (byte[])attributes);
                return;
            }
            // The refresh a transmit worker asks for once its frames are sent (246, with the
            // receiver mask) signals the doScenarioMember wait it holds.
            if ((ctrl == mainScreen) && (action == "246"))
            {
                // Wakes the worker waiting on doScenarioMember. Nothing else is refreshed for this
                // action.
                doScenarioMember.Set();
                return;
            }
            // Only refreshes with no action change a control. Any other action that did not match
            // above does nothing.
            if (string.IsNullOrEmpty(action))
            {
                // bool.TrueString is "True", so only "1" or exactly "True" checks the box. Any
                // other text, including "true", unchecks it.
                if (ctrl is CheckBox)
                    ((CheckBox)ctrl).Checked = (value == "1") || (value == bool.TrueString);
                else
                    ctrl.Text = value;
            }
        }

        /// <summary>
        /// Criteria for messages the unit always handles, whatever options are installed.
        /// </summary>
        private static bool Always()
        {
            return true;
        }

        /// <summary>
        /// True when any one of the four scenario options is available. Every Scenario sub-ID
        /// shares this check, so one installed scenario option makes all of them offered.
        /// </summary>
        private static bool AnyScenario()
        {
            return Utility.TCASScenarioAvailable() || Utility.PELRIZAScenarioAvailable() || Utility.UATAvailable() || Utility.MultiSceAvailable();
        }

        /// <summary>
        /// The shared criteria for every DO260Test sub-ID: any of the three DO-260 options enables
        /// them all.
        /// </summary>
        private static bool AnyDO260()
        {
            return Utility.TCASDO260Available() || Utility.SELEXDO260Available() || Utility.MRDO260Available();
        }

        /// <summary>
        /// Reads the packet's first two bytes, high byte first. Example: {0x01, 0x2C} gives 300.
        /// Bytes after the second are ignored, and a packet shorter than two bytes throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static short BigEndianShort(byte[] d)
        {
            return (short)((d[0] << 8) | d[1]);
        }

        /// <summary>
        /// Uses the indexer rather than Add, so registering the same ID and sub-ID again silently
        /// replaces the earlier entry instead of throwing.
        /// </summary>
        private void K(eMessageID id, byte subid, Tasks.AvailableCriteria criteria, Action<byte, byte[]> run)
        {
            kernelMessages[KernelMessageCode((byte)id, subid)] = new KernelMessage { Criteria = criteria, Run = run };
        }

        /// <summary>A handler that does not release the command queue itself: the queue goes on once it has run.</summary>
        private Action<byte, byte[]> Released(Action<byte[]> run)
        {
            // Ignores the source byte and sets doScenarioMember only after run returns. If run
            // throws, the Set is never reached.
            return (s, d) => { run(d); doScenarioMember.Set(); };
        }

        /// <summary>
        /// Scenario messages gated by AnyScenario whose handler takes only the packet. Unlike
        /// Released, these never set doScenarioMember here.
        /// </summary>
        private void Sce(eScenarioMessageSubID subid, Action<byte[]> run)
        {
            K(eMessageID.Scenario, (byte)subid, AnyScenario, (s, d) => run(d));
        }

        private void CreateKernelMessages()
        {
            // A new dictionary each time, so calling this again replaces the whole table rather
            // than adding to it.
            kernelMessages = new Dictionary<short, KernelMessage>();
            // System status, instruments, ATE lines and receiver: the unit's own, always taken.
            // The DSP's acknowledgement of a command, its ID and sub-ID in the packet.
            foreach (eAcknowledgeMessageSubID ack in Enum.GetValues(typeof(eAcknowledgeMessageSubID)))
                K(eMessageID.Acknowledge, (byte)ack, Always, (s, d) => { Interface_ReviewACKFromDSP((byte)ack, d); doScenarioMember.Set(); });
            // Hands the packet to TTG_ProductKey without setting doScenarioMember, unlike the text
            // reports that follow.
            K(eMessageID.SystemStatus, 0x03, Always, (s, d) => TTG_ProductKey(d));
            // The whole packet is decoded as ASCII: bytes above 0x7F become '?', and nothing is
            // trimmed, so a trailing zero byte stays in the string.
            K(eMessageID.SystemStatus, 0x04, Always, (s, d) => { TTG7000KernelPathName = Encoding.ASCII.GetString(d); doScenarioMember.Set(); });
            K(eMessageID.SystemStatus, 0x05, Always, (s, d) => { TPGE7000KernelVersion = Encoding.ASCII.GetString(d); doScenarioMember.Set(); });
            // Fills the static TPG7000DSPIPAddress; it stays empty until this message has been
            // handled.
            K(eMessageID.SystemStatus, 0x0D, Always, (s, d) => { TPG7000DSPIPAddress = Encoding.ASCII.GetString(d); doScenarioMember.Set(); });
            K(eMessageID.SystemStatus, 0x0E, Always, (s, d) => { TPG7000DSPGateway = Encoding.ASCII.GetString(d); doScenarioMember.Set(); });
            // Only the first byte is used; an empty packet throws IndexOutOfRangeException.
            K(eMessageID.InstrumentSettings, 0x01, Always, (s, d) => System_GPIBPAD(d[0]));
            K(eMessageID.InstrumentSettings, 0x0B, Always, (s, d) => { TTG7000IPHostEntries = Encoding.ASCII.GetString(d); doScenarioMember.Set(); });
            K(eMessageID.SystemStatus, 0x11, Always, (s, d) => System_ReportKernelLogFail(d));
            // Goes through Released, so the queue is released after UpdateMyVersions runs.
            K(eMessageID.SystemSettings, 0x0A, Always, Released(UpdateMyVersions));
            // Sub-IDs 34, 37 and 18 are given in decimal: 0x22, 0x25 and 0x12.
            K(eMessageID.SystemSettings, 34, Always, (s, d) => System_SetRGSEmulatorVersion(d));
            K(eMessageID.SystemSettings, 37, Always, (s, d) => System_SetMSAddressFormat(d));
            // The only SystemSettings handler here that also receives the source byte.
            K(eMessageID.SystemSettings, 18, Always, (s, d) => TCASSystemSettings_Set429Configuration(s, d));
            K(eMessageID.InstrumentSettings, 0x12, Always, (s, d) => TTG_SunPass());
            K(eMessageID.InstrumentSettings, 0x14, Always, (s, d) => System_RemoteLocalControl(d[0]));
            K(eMessageID.InstrumentSettings, 0x15, Always, (s, d) => System_BeginTTGReset());
            K(eMessageID.InstrumentSettings, 0x16, Always, (s, d) => System_EndTTGReset());
            // BitConverter.ToInt32 reads the first four bytes in the machine's byte order, not
            // big-endian as BigEndianShort does. A packet shorter than four bytes throws.
            K(eMessageID.InstrumentSettings, 0x17, Always, (s, d) => Instrument_ThreadSleep(BitConverter.ToInt32(d, 0)));
            // Any nonzero first byte counts as true.
            K(eMessageID.ATELines, 0x08, Always, (s, d) => ATELines_RefreshCapture(d[0] != 0));
            K(eMessageID.ATELines, 0x09, Always, (s, d) => ATELines_RcvrLogClear());
            K(eMessageID.ATELines, 0x0A, Always, (s, d) => ATELines_SetATESource(d[0]));
            // The source comes first and the big-endian word second here. At 157 the order is
            // reversed: mask first, source second.
            K(eMessageID.ATELines, 0x0B, Always, (s, d) => ATELines_GetATEreport(s, BigEndianShort(d)));
            K(eMessageID.ReceiverSettings, 0x07, Always, (s, d) => RcvrInitializeSwitches_Mask(BigEndianShort(d), s));
            // Transmitter initialisation is offered only with the matching option, TCAS here and
            // XPDR on the next line.
            K(eMessageID.TransmitterSettings, 0x3F, Utility.TCASAvailable, (s, d) => TCASSystemSettings_InitGens());
            K(eMessageID.TransmitterSettings, 0x43, Utility.XPDRAvailable, (s, d) => XPDRSystemSettings_InitGens());
            // Transponder tests.
            K(eMessageID.XPDR, 1, Utility.XPDRAvailable, (s, d) => XPDR_LoadTest(s, d));
            // The XPDR sub-IDs are not contiguous (1, 2, 4, 5, 6, 8, 14, 15, 16, 21), and sub-IDs
            // not listed here return null criteria.
            K(eMessageID.XPDR, 2, Utility.XPDRAvailable, (s, d) => XPDR_SaveTest(d));
            K(eMessageID.XPDR, 4, Utility.XPDRAvailable, (s, d) => XPDR_StopTest());
            K(eMessageID.XPDR, 5, Utility.XPDRAvailable, (s, d) => XPDR_ResetTest());
            K(eMessageID.XPDR, 6, Utility.XPDRAvailable, (s, d) => XPDR_SetControls(d));
            // Sub-IDs 8 and 14 need the XPDRDBLInterr option, while 15 and 16 need the XPDRSDX
            // option, not the plain XPDR check.
            K(eMessageID.XPDR, 8, Utility.XPDRDBLInterrAvailable, (s, d) => XPDRDBL_SetInterrogations(d));
            K(eMessageID.XPDR, 14, Utility.XPDRDBLInterrAvailable, (s, d) => XPDRDBL_SetTestType(d));
            K(eMessageID.XPDR, 15, Utility.XPDRSDXAvailable, (s, d) => XPDRITable_SetInterrogations(d));
            K(eMessageID.XPDR, 16, Utility.XPDRSDXAvailable, (s, d) => XPDRInterference_SetInterrogations(d));
            K(eMessageID.XPDR, 21, Utility.XPDRAvailable, (s, d) => XPDR_RestoreSyncTo());
            // The SDX2000 sub-IDs come from the enum and all pass both the source and the packet.
            K(eMessageID.SDX2000, (byte)eSDX2000MessageSubID.SetATCRBSInst, Utility.XPDRSDXAvailable, (s, d) => SDX2000_ATCRBS(s, d));
            K(eMessageID.SDX2000, (byte)eSDX2000MessageSubID.SetGen, Utility.XPDRSDXAvailable, (s, d) => SDX2000_Gen(s, d));
            K(eMessageID.SDX2000, (byte)eSDX2000MessageSubID.SetMeasure, Utility.XPDRSDXAvailable, (s, d) => SDX2000_Measure(s, d));
            // The S1403 query is always offered, with no option check.
            K(eMessageID.S1403, (byte)eS1403MessageSubID.Queries, Always, (s, d) => S1403_Query(s, d));
            // DO-260 tests.
            K(eMessageID.DO260Test, 0x01, AnyDO260, (s, d) => DO260_InitializeTest());
            // Takes only the first packet byte as the target.
            K(eMessageID.DO260Test, 0x02, AnyDO260, (s, d) => DO260_STGenTarget(d[0]));
            K(eMessageID.DO260Test, 0x03, AnyDO260, (s, d) => DO260_STUpdateField(s, d));
            K(eMessageID.DO260Test, 0x04, AnyDO260, (s, d) => DO260_TimingUpdateField(s, d));
            K(eMessageID.DO260Test, 0x05, AnyDO260, (s, d) => DO260_GensUpdateField(s, d));
            K(eMessageID.DO260Test, 0x06, AnyDO260, (s, d) => DO260_GensUpdateMSData(s, d));
            K(eMessageID.DO260Test, 0x07, AnyDO260, (s, d) => DO260_GensUpdateMCData(s, d));
            K(eMessageID.DO260Test, 0x08, AnyDO260, (s, d) => DO260_LoadTest(s, d));
            K(eMessageID.DO260Test, 0x09, AnyDO260, (s, d) => DO260_SaveTest(d));
            // 0x88 sets the sign bit of only the low byte of the code, so it is still one distinct
            // entry under DO260Test.
            K(eMessageID.DO260Test, 0x88, AnyDO260, (s, d) => DO260_StopTest());
            // DME, MLat transmit block, fruit table.
            K(eMessageID.DME, 150, Utility.DMEAvailable, (s, d) => DME_SetControls(s, d));
            // The DSP's answers to the DME screen's own queries, taken as its acknowledgements are.
            K(eMessageID.DME, (byte)eDMEMessageSubID.GetRxFrequency, Always, (s, d) => DME_GetRxFrequency(d));
            // The DME answers are gated by Always, not by DMEAvailable as the DME sub-ID 150 at
            // 187 is.
            K(eMessageID.DME, (byte)eDMEMessageSubID.GetUUTPRF, Always, (s, d) => DME_GetUUTPRF(d));
            K(eMessageID.DME, (byte)eDMEMessageSubID.GetTxFrequency, Always, (s, d) => DME_GetTxFrequency(d));
            K(eMessageID.DME, (byte)eDMEMessageSubID.GetDistance, Always, (s, d) => DME_GetDistance(d));
            // MLat transmit-block sub-IDs 8 to 11 all require MLatTxBlockAvailable.
            K(eMessageID.TCASFrameBlockTransmission, 8, Utility.MLatTxBlockAvailable, (s, d) => MLatBlock_UpdateAttributes(d));
            K(eMessageID.TCASFrameBlockTransmission, 9, Utility.MLatTxBlockAvailable, (s, d) => MLatTXBlock_NMessages(d));
            K(eMessageID.TCASFrameBlockTransmission, 10, Utility.MLatTxBlockAvailable, (s, d) => MLatTXBlock_ATCRBSPulses(d));
            K(eMessageID.TCASFrameBlockTransmission, 11, Utility.MLatTxBlockAvailable, (s, d) => MLatTXBlock_ModeSPulses(d));
            // Fruit-table sub-IDs 0, 1 and 2 update attributes, load and save; only the load also
            // receives the source.
            K(eMessageID.SFruitTable, 0, Utility.SFruitTableAvailable, (s, d) => SFruitTable_UpdateAttributes(d));
            K(eMessageID.SFruitTable, 1, Utility.SFruitTableAvailable, (s, d) => SFruitTable_Load(s, d));
            K(eMessageID.SFruitTable, 2, Utility.SFruitTableAvailable, (s, d) => SFruitTable_Save(d));
            // TCAS RTCA, simulation and traffic generator scenarios.
            K(eMessageID.RTCA317, (byte)eRTCA317MessageSubID.StartScenario, Utility.TCASRTCAScenarioAvailable, (s, d) => RTCA317_Start(s));
            // Stop needs neither the source nor the packet, while Start at 201 takes only the
            // source.
            K(eMessageID.RTCA317, (byte)eRTCA317MessageSubID.StopScenario, Utility.TCASRTCAScenarioAvailable, (s, d) => RTCA317_Stop());
            K(eMessageID.RTCA317, (byte)eRTCA317MessageSubID.OwnAircraftSource, Utility.TCASRTCAScenarioAvailable, (s, d) => RTCA317_OwnSource(d[0]));
            K(eMessageID.RTCA317, (byte)eRTCA317MessageSubID.IntruderContent, Utility.TCASRTCAScenarioAvailable, (s, d) => RTCA317_IntruderContent(d));
            // Simula mirrors the RTCA317 start, stop and own-source entries, and adds an on/off
            // toggle.
            K(eMessageID.Simula, (byte)eSimulaMessageSubID.StartScenario, Utility.TCASSimulaScenarioAvailable, (s, d) => Simula_Start(s));
            K(eMessageID.Simula, (byte)eSimulaMessageSubID.StopScenario, Utility.TCASSimulaScenarioAvailable, (s, d) => Simula_Stop());
            K(eMessageID.Simula, (byte)eSimulaMessageSubID.OwnAircraftSource, Utility.TCASSimulaScenarioAvailable, (s, d) => Simula_OwnSource(d[0]));
            // Passes the source and the first packet byte.
            K(eMessageID.Simula, (byte)eSimulaMessageSubID.TurnOnOffMode, Utility.TCASSimulaScenarioAvailable, (s, d) => Simula_OnOff(s, d[0]));
            K(eMessageID.MelriTixTrafficGenerator, 2, Utility.TCASABTGScenarioAvailable, (s, d) => MelriTixTG_IntruderContent(d));
            // Takes only the first packet byte.
            K(eMessageID.MelriTixTrafficGenerator, 9, Utility.TCASABTGScenarioAvailable, (s, d) => MelriTixTG_ConnectOnViaExtApi(d[0]));
            // Scenarios.
            K(eMessageID.Scenario, (byte)eScenarioMessageSubID.ScenarioTypeQuery, AnyScenario, (s, d) => ScenarioTypeQuery(s));
            // Sub-ID 187 is 0xBB, given as a raw number.
            K(eMessageID.Scenario, 187, AnyScenario, (s, d) => Scenario_GetPoints(s));
            K(eMessageID.Scenario, (byte)eScenarioMessageSubID.PelrizaChannelGrouping, AnyScenario, (s, d) => Scenario_PelrizaChannelGrouping(d[0]));
            // The message count is read as a big-endian word from the packet's first two bytes.
            K(eMessageID.Scenario, 0x5D, AnyScenario, (s, d) => Scenario_IMessagesQuantity(BigEndianShort(d)));
            K(eMessageID.Scenario, (byte)eScenarioMessageSubID.I1030NIntervals, AnyScenario, (s, d) => Scenario_1030BNIntervals(BigEndianShort(d)));
            // BitConverter.ToSingle reads four bytes in the machine's byte order.
            K(eMessageID.Scenario, (byte)eScenarioMessageSubID.I1030BRepetitionRate, AnyScenario, (s, d) => Scenario_1030BRepetitionRate(BitConverter.ToSingle(d, 0)));
            // These four intruder updates and 0x27 go through Released, so each releases the queue
            // after its handler runs. The Sce entries below do not.
            K(eMessageID.Scenario, (byte)eScenarioMessageSubID.StaticModeCMessage, AnyScenario, Released(Scenario_UpdateModeCStaticIntruder));
            K(eMessageID.Scenario, (byte)eScenarioMessageSubID.StaticModeSMessage, AnyScenario, Released(Scenario_UpdateModeSStaticIntruder));
            K(eMessageID.Scenario, (byte)eScenarioMessageSubID.DynamicModeCMessage, AnyScenario, Released(Scenario_UpdateModeCDynamicIntruder));
            K(eMessageID.Scenario, (byte)eScenarioMessageSubID.DynamicModeSMessage, AnyScenario, Released(Scenario_UpdateModeSDynamicIntruder));
            K(eMessageID.Scenario, 0x27, AnyScenario, Released(Scenario_UpdateModeSDynamicIntruderCoordReply));
            // From here on every Scenario sub-ID uses Sce: AnyScenario criteria and a packet-only
            // handler.
            Sce(eScenarioMessageSubID.I1030FieldsUpdate, Scenario_1030BUpdateFields);
            // Casting a raw number to the enum works whether or not the enum names that value.
            Sce((eScenarioMessageSubID)0x5E, Scenario_SIMessageUpdateFields);
            Sce((eScenarioMessageSubID)0xA8, Scenario_VDBOneShotNTimes);
            Sce((eScenarioMessageSubID)0xA9, Scenario_VDBOSUpdateFields);
            // 173 is 0xAD, given in decimal among the hexadecimal casts.
            Sce((eScenarioMessageSubID)173, Scenario_DynamicUATADSBIntervalUpdateFields);
            Sce(eScenarioMessageSubID.VDBFieldsUpdate, Scenario_VDBUpdateFields);
            Sce(eScenarioMessageSubID.DynamicDFNMessages, Scenario_DynamicDFMsgsNMessages);
            Sce(eScenarioMessageSubID.DynamicDFMsgsNIntervals, Scenario_DynamicDFMsgNIntervals);
            Sce(eScenarioMessageSubID.DynamicDFMsgsIntervalFieldsUpdate, Scenario_DynamicDFMsgIntervalUpdateFields);
            Sce(eScenarioMessageSubID.DynamicDFMsgsFieldsUpdate, Scenario_DynamicDFMsgsUpdateFields);
            Sce(eScenarioMessageSubID.DynamicAOSNIntervals, Scenario_DynamicAOSNIntervals);
            Sce(eScenarioMessageSubID.DynamicAOSFieldsUpdate, Scenario_DynamicAOSUpdateFields);
            Sce(eScenarioMessageSubID.DynamicASNIntervals, Scenario_DynamicASNIntervals);
            Sce(eScenarioMessageSubID.DynamicASFieldsUpdate, Scenario_DynamicASUpdateFields);
            Sce(eScenarioMessageSubID.DynamicBDSMessage, Scenario_DynamicBDSMessage);
            Sce(eScenarioMessageSubID.DynamicBroadNIntervals, Scenario_DynamicBroadcastNIntervals);
            Sce(eScenarioMessageSubID.DynamicBroadFieldsUpdate, Scenario_DynamicBroadcastUpdateFields);
            Sce(eScenarioMessageSubID.DynamicCoordNIntervals, Scenario_DynamicCoordinationNIntervals);
            Sce(eScenarioMessageSubID.DynamicCoordFieldsUpdate, Scenario_DynamicCoordinationUpdateFields);
            Sce(eScenarioMessageSubID.DynamicDF11NIntervals, Scenario_DynamicDF11NIntervals);
            Sce(eScenarioMessageSubID.DynamicDF11FieldsUpdate, Scenario_DynamicDF11UpdateFields);
            Sce(eScenarioMessageSubID.DynamicDF16NIntervals, Scenario_DynamicDF16NIntervals);
            Sce(eScenarioMessageSubID.DynamicDF16FieldsUpdate, Scenario_DynamicDF16UpdateFields);
            Sce(eScenarioMessageSubID.DynamicIdentNIntervals, Scenario_DynamicIdentNIntervals);
            Sce(eScenarioMessageSubID.DynamicIdentFieldsUpdate, Scenario_DynamicIdentUpdateFields);
            Sce(eScenarioMessageSubID.DynamicOSNShots, Scenario_DynamicOSNShots);
            Sce(eScenarioMessageSubID.DynamicOSFieldsUpdate, Scenario_DynamicOSUpdateFields);
            // Even, odd and combined position messages each have their own sub-IDs, in dynamic and
            // static forms.
            Sce(eScenarioMessageSubID.DynamicPosEvenNIntervals, Scenario_DynamicPOSEvenNIntervals);
            Sce(eScenarioMessageSubID.DynamicPosEvenFieldsUpdate, Scenario_DynamicPOSEvenUpdateFields);
            Sce(eScenarioMessageSubID.DynamicPOSNIntervals, Scenario_DynamicPOSNIntervals);
            Sce(eScenarioMessageSubID.DynamicPOSFieldsUpdate, Scenario_DynamicPOSUpdateFields);
            Sce(eScenarioMessageSubID.DynamicPosOddNIntervals, Scenario_DynamicPOSOddNIntervals);
            Sce(eScenarioMessageSubID.DynamicPosOddFieldsUpdate, Scenario_DynamicPOSOddUpdateFields);
            Sce(eScenarioMessageSubID.DynamicTargetNIntervals, Scenario_DynamicTargetNIntervals);
            Sce(eScenarioMessageSubID.DynamicTargetFieldsUpdate, Scenario_DynamicTargetUpdateFields);
            Sce(eScenarioMessageSubID.DynamicUF0NIntervals, Scenario_DynamicUF0NIntervals);
            Sce(eScenarioMessageSubID.DynamicUF0FieldsUpdate, Scenario_DynamicUF0UpdateFields);
            Sce(eScenarioMessageSubID.DynamicVelNIntervals, Scenario_DynamicVelNIntervals);
            Sce(eScenarioMessageSubID.DynamicVelFieldsUpdate, Scenario_DynamicVelUpdateFields);
            // Waypoint messages register counts of positions and times instead of fields updates.
            Sce(eScenarioMessageSubID.DynamicWptNPositions, Scenario_DynamicWptNPositions);
            Sce(eScenarioMessageSubID.DynamicWptNTimes, Scenario_DynamicWptNTimes);
            Sce(eScenarioMessageSubID.StaticAOSFieldsUpdate, Scenario_StaticAOSUpdateFields);
            Sce(eScenarioMessageSubID.StaticASFieldsUpdate, Scenario_StaticASUpdateFields);
            Sce(eScenarioMessageSubID.StaticBDSMessage, Scenario_StaticBDSMessage);
            Sce(eScenarioMessageSubID.StaticBroadNIntervals, Scenario_StaticBroadcastNIntervals);
            Sce(eScenarioMessageSubID.StaticBroadFieldsUpdate, Scenario_StaticBroadcastUpdateFields);
            Sce(eScenarioMessageSubID.StaticCoordNIntervals, Scenario_StaticCoordinationNIntervals);
            Sce(eScenarioMessageSubID.StaticCoordFieldsUpdate, Scenario_StaticCoordinationUpdateFields);
            Sce(eScenarioMessageSubID.StaticDF11FieldsUpdate, Scenario_StaticDF11UpdateFields);
            Sce(eScenarioMessageSubID.StaticDF16NIntervals, Scenario_StaticDF16NIntervals);
            Sce(eScenarioMessageSubID.StaticDF16FieldsUpdate, Scenario_StaticDF16UpdateFields);
            Sce(eScenarioMessageSubID.StaticIdentFieldsUpdate, Scenario_StaticIdentUpdateFields);
            Sce(eScenarioMessageSubID.StaticOSNShots, Scenario_StaticOSNShots);
            Sce(eScenarioMessageSubID.StaticOSFieldsUpdate, Scenario_StaticOSUpdateFields);
            Sce(eScenarioMessageSubID.StaticPosEvenFieldsUpdate, Scenario_StaticPosEvenUpdateFields);
            Sce(eScenarioMessageSubID.StaticPosOddFieldsUpdate, Scenario_StaticPosOddUpdateFields);
            Sce(eScenarioMessageSubID.StaticTargetFieldsUpdate, Scenario_StaticTargetUpdateFields);
            Sce(eScenarioMessageSubID.StaticUF0NIntervals, Scenario_StaticUF0NIntervals);
            Sce(eScenarioMessageSubID.StaticUF0FieldsUpdate, Scenario_StaticUF0UpdateFields);
            // The last registration. Any Scenario sub-ID not in this list returns null criteria
            // and is not run by RefreshControls.
            Sce(eScenarioMessageSubID.StaticVelFieldsUpdate, Scenario_StaticVelUpdateFields);
        }
    }
}
