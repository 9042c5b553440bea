// The scenario screen: the scenario's settings and its intruders (static, dynamic, ground stations) with their squitters, replies, messages, waypoints and pulses, held in its scenario data set; settings controls bound to its Scenario row.
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;
using DorbeVan;
using System.Collections.Generic;

namespace AlvaLor
{
    public partial class TPGEScenario : UserControl
    {
        /// <summary>
        /// Lambdas wired at the end of the constructor raise each of these, relaying the control's
        /// own event with its original sender and arguments; before raising theirs, the intruder,
        /// ground station and video block counts first resize their tables and the channel list
        /// first rebinds the channel fields, so a subscriber already sees those changes.
        /// </summary>
        public event numSecs_OnAfterChangeValue EventSecsOnAfterChangeValue;
        public event numStatic_OnAfterChangeValue EventNStaticOnAfterChangeValue;
        public event numDynamic_OnAfterChangeValue EventNDynamicOnAfterChangeValue;
        public event AfterChangeNumericValueEventHandler EventNGndStationsOnAfterChangeValue;
        public event chkReplyIntFruits_OnCheckedChanged EventReplyIntFruitsOnCheckedChanged;
        public event chkTISI_OnCheckedChanged EventTISIOnCheckedChanged;
        public event chkGPSSync_OnCheckedChanged EventGPSSyncOnCheckedChanged;
        public event chkStartStop_OnCheckedChanged EventStartStopOnCheckedChanged;
        public event cmdSLoad_OnTextChanged EventSLoadOnTextChanged;
        public event cmdSSave_TextChanged EventSSaveOnTextChanged;
        public event AfterChangeNumericValueEventHandler EventCoordReplyIOnAfterChangeValue;
        public event chkCapture_OnCheckedChanged EventCaptureOnCheckedChanged;
        public event chkScopeTrigger_OnCheckedChanged EventScopeTriggerOnCheckedChanged;
        public event cboSpecialTest_OnSelectedIndexChanged EventSpecialTestOnSelectedIndexChanged;
        public event EventHandler EventWaypointsByOnSelectedIndexChanged;
        public event chkSlantRange_OnCheckedChanged EventSlantRangeOnCheckedChanged;
        public event chkScenarioDoSquitter_OnCheckedChanged EventScenarioDoSquitterOnCheckedChanged;
        public event chkDoSquitterRcvd_OnCheckedChanged EventDoSquitterRcvdOnCheckedChanged;
        public event cboAntennaConfig_OnSelectedIndexChanged EventAntennaConfigurationOnSelectedIndexChanged;
        public event chkOwnInputEnable_OnCheckedChanged EventOwnInputEnableOnCheckedChanged;
        public event numSquittersSpacing_OnAfterChangeValue EventSquittersSpacingOnAfterChangeValue;
        public event EventHandler EventScenarioModeOnSelectedIndexChanged;
        public event numRunTime_OnAfterChangeValue EventRunTimeOnAfterChangeValue;
        public event AfterChangeNumericValueEventHandler EventSNVTOnAfterChangeValue;
        public event cboOwnSource_OnSelectedIndexChanged EventOwnSourceOnSelectedIndexChanged;
        public event chkStaticTM_OnCheckedChanged EventStaticTMOnCheckedChanged;
        public event chkLoop_OnCheckedChanged EventLoopOnCheckedChanged;
        public event cmdReset_OnTextChanged EventScenarioResetOnTextChanged;
        public event EventHandler EventVResolutionSelectedIndexChanged;
        public event cmdCompile_OnTextChanged EventCompileOnTextChanged;
        public event cmdCompile_OnClick EventCompileOnClick;
        public event chkCompileALoad_OnCheckedChanged EventCompileALoadOnCheckedChanged;
        public event numUATMSOStep_OnAfterChangeValue EventUATMSOStepOnAfterChangeValue;
        public event chkRandomSpacing_OnCheckedChanged EventRandomSpacingOnCheckedChanged;
        public event chkSceManualWS_OnCheckedChanged EventSceManualWSOnCheckedChanged;
        public event numDynamicChannel_OnAfterChangeValue EventDynamicChannelOnAfterChangeValue;
        public event numStaticChannel_OnAfterChangeValue EventStaticChannelOnAfterChangeValue;
        public event numUATDynMSO_OnAfterChangeValue EventUATDynMSOOnAfterChangeValue;
        public event numUATDynStep_OnAfterChangeValue EventUATDynStepOnAfterChangeValue;
        public event numUATStaticMSO_OnAfterChangeValue EventUATStaticMSOOnAfterChangeValue;
        public event numUATStaticStep_OnAfterChangeValue EventUATStaticStepOnAfterChangeValue;
        public event AfterChangeNumericValueEventHandler EventInterrPowerOnAfterChangeValue;
        public event swhInterrAntenna_OnStateChanged EventInterrAntennaOnStateChanged;
        public event chkInterrEnable_OnCheckedChanged EventInterrEnableOnCheckedChanged;
        public event numS1030BPeriod_OnAfterChangeValue EventS1030BPeriodOnAfterChangeValue;
        public event numSceIQFilter_OnAfterChangeValue EventSceIQFilterOnAfterChangeValue;
        public event numSceHSpacing_OnAfterChangeValue EventSceHSpacingOnAfterChangeValue;
        public event cboChannel_OnSelectedIndexChanged EventChannelOnSelectedIndexChanged;
        public event chkAutoSpacing_OnCheckedChanged EventAutoSpacingOnCheckedChanged;
        public event numSpacingChannel_OnAfterChangeValue EventSpacingChannelOnAfterChangeValue;
        public event chkSUTCGPS_OnCheckedChanged EventSUTCGPSOnCheckedChanged;
        public event chkSweep_OnCheckedChanged EventSweepOnCheckedChanged;
        public event numSweepRate_OnAfterChangeValue EventSweepRateOnAfterChangeValue;
        public event numSweepInterval_OnAfterChangeValue EventSweepIntervalOnAfterChangeValue;
        public event cboSceUATTestMode_OnSelectedIndexChanged EventSceUATTestModeOnSelectedIndexChanged;
        public event numScePPower_OnAfterChangeValue EventScePPowerOnAfterChangeValue;
        public event numScePWidth_OnAfterChangeValue EventScePWidthOnAfterChangeValue;
        public event numSceFreq_OnAfterChangeValue EventSceFreqOnAfterChangeValue;
        public event swSceWaveLenngth_OnStateChanged EventSceWaveLengthOnStateChanged;
        public event numSceModFreq_OnAfterChangeValue EventSceModFreqOnAfterChangeValue;
        public event cboSConfigs_OnSelectedIndexChanged EventSConfigsOnSelectedIndexChanged;
        public event cboTOMR_OnSelectedIndexChanged EventTOMROnSelectedIndexChanged;
        public event cmdLoadMLat1090Rx1_OnClick EventLoadMLat1090Rx1OnClick;
        public event cmdLoadMLat1090Rx2_OnClick EventLoadMLat1090Rx2OnClick;
        public event cmdLoadMLat1090Rx3_OnClick EventLoadMLat1090Rx3OnClick;
        public event cmdLoadMLat1090Rx4_OnClick EventLoadMLat1090Rx4OnClick;
        public event EventHandler EventMLatBlock1090Rx1OnTextChanged;
        public event EventHandler EventMLatBlock1090Rx2OnTextChanged;
        public event EventHandler EventMLatBlock1090Rx3OnTextChanged;
        public event EventHandler EventMLatBlock1090Rx4OnTextChanged;
        public event swhData1090Rx1_OnStateChanged EventData1090Rx1OnStateChanged;
        public event swhData1090Rx2_OnStateChanged EventData1090Rx2OnStateChanged;
        public event swhData1090Rx3_OnStateChanged EventData1090Rx3OnStateChanged;
        public event swhData1090Rx4_OnStateChanged EventData1090Rx4OnStateChanged;
        public event cboInterrType_OnSelectedIndexChanged EventInterrTypeOnSelectedIndexChanged;
        public event num_OnAfterChangeValue EventInterrPRFOnAfterChangeValue;
        public event chkShowDisplay_OnCheckedChanged EventShowDisplayOnCheckedChanged;

        /// <summary>
        /// The public controls can be read and set directly from outside this control; the private
        /// ones are reached from outside only through the events they raise and the Enable methods.
        /// </summary>
        public NumericEdit numSecs;
        public ComboBox cboChannel;
        public NumericEdit numDynQUATRX1;
        public NumericEdit numDynQUATRX2;
        /// <summary>
        /// Bound to no column and tagged with its name alone rather than the three-part form, so
        /// its value lives only in the control.
        /// </summary>
        public NumericEdit numUATADSBRate;
        public NumericEdit numDynamic;
        public NumericEdit numGndStations;
        public CheckBox chkStaticTM;
        public CheckBox chkStartStop;
        public CheckBox chkReplyIntFruits;
        public CheckBox chkTISI;
        public NumericEdit numStatic;
        /// <summary>
        /// Bound to no column: its value is the video block count, which its change handler turns
        /// into that many VTBlocks rows through SetIQuantity.
        /// </summary>
        public NumericEdit numVT;
        public NumericEdit numDynQ1090RX1;
        public NumericEdit numDynQ1090RX2;
        public NumericEdit numDynQ1090RX3;
        public NumericEdit numDynQ1090RX4;
        /// <summary>
        /// Run time and the enabled counts below are tagged but bound to no column; the constructor
        /// later makes them indicators, so only code writes their values.
        /// </summary>
        public NumericEdit numRunTime;
        public NumericEdit numDynamicEnable;
        public NumericEdit numStaticEnable;
        public NumericEdit numGndEnable;
        public NumericEdit numCReplyI;
        public ComboBox cboSpecialTest;
        public CheckBox chkSlantRange;
        public CheckBox chkDoSquitter;
        public CheckBox chkDoSquitterRcvd;
        public ComboBox cboAntennaConfig;
        public ComboBox cboWaypoints;
        public ComboBox cboVResolution;
        /// <summary>
        /// Each switch's Value is bound to its receiver's DoTargets column; EnableMLatChannel reads
        /// the switches' values, not the columns.
        /// </summary>
        public Switch swhData1090Rx1;
        public Switch swhData1090Rx2;
        public Switch swhData1090Rx3;
        public Switch swhData1090Rx4;
        public CheckBox chkManualWS;
        public NumericEdit numTotal1030RX1;
        public NumericEdit numTotal1090RX1;
        public NumericEdit numTotal1090RX2;
        public NumericEdit numTotal1090RX3;
        public NumericEdit numTotal1090RX4;
        public NumericEdit numTotalUATRX1;
        public NumericEdit numTotalUATRX2;
        public NumericEdit numStatE1090RX1;
        public NumericEdit numStatE1090RX2;
        public NumericEdit numStatE1090RX3;
        public NumericEdit numStatE1090RX4;
        public NumericEdit numStatEUATRX1;
        public NumericEdit numStatEUATRX2;
        public NumericEdit numDynE1090RX1;
        public NumericEdit numDynE1090RX2;
        public NumericEdit numDynE1090RX3;
        public NumericEdit numDynE1090RX4;
        public NumericEdit numDynEUATRX1;
        public NumericEdit numDynEUATRX2;
        public NumericEdit numOS1030RX1;
        public NumericEdit numOS1090RX1;
        public NumericEdit numOS1090RX2;
        public NumericEdit numOS1090RX3;
        public NumericEdit numOS1090RX4;
        public NumericEdit numOSUATRX1;
        public NumericEdit numOSUATRX2;
        public NumericEdit numStatQ1090RX1;
        public NumericEdit numStatQ1090RX2;
        public NumericEdit numStatQ1090RX3;
        public NumericEdit numStatQ1090RX4;
        public NumericEdit numStatQUATRX1;
        public NumericEdit numStatQUATRX2;
        public ComboBox cboSConfigs;
        public NumericEdit numUATDynMSO;
        public NumericEdit numUATDynStep;
        public NumericEdit numUATStaticMSO;
        public NumericEdit numUATStaticStep;
        /// <summary>
        /// These three, with the interrogation antenna switch and enable check box, are bound to
        /// the MR1030Messages table rather than Scenario, so they show and edit that table's
        /// current row.
        /// </summary>
        public ComboBox cboInterrType;
        public NumericEdit numPRF;
        public NumericEdit numPower;
        public CheckBox chkRandomSpacing;
        public NumericEdit numVTEnable;
        public ComboBox cboSMode;
        public Button cmdCompile;
        public NumericEdit numS1030BPeriod;
        public CheckBox chkCapture;
        public ComboBox cboOwnSource;
        public ComboBox ddlScenarios;
        public ComboBox cboUATTestMode;
        public Switch swWaveLenngth;
        public NumericEdit numFreq;
        public NumericEdit numHSpacing;
        public NumericEdit numIQFilter;
        public Label lblMLatBlock1090Rx1;
        public Label lblMLatBlock1090Rx2;
        public Label lblMLatBlock1090Rx3;
        public Label lblMLatBlock1090Rx4;
        public CheckBox chkSUTCGPS;
        /// <summary>
        /// chkGPSSync, like chkSweep below, is tagged but bound to no column, so its checked state
        /// lives only in the check box.
        /// </summary>
        private CheckBox chkGPSSync;
        private Button cmdSLoad;
        private Button cmdSSave;
        private CheckBox chkScopeTrigger;
        private CheckBox chkOwnInputEnable;
        private NumericEdit numSquittersSpacing;
        private CheckBox chkLoop;
        private Button cmdScenarioReset;
        private CheckBox chkCompileALoad;
        private NumericEdit numUATMSOStep;
        private NumericEdit numDynamicChannel;
        private NumericEdit numStaticChannel;
        private Switch swhInterrAntenna;
        private CheckBox chkInterrEnable;
        private CheckBox chkAutoSpacing;
        private NumericEdit numSpacingChannel;
        private CheckBox chkSweep;
        private NumericEdit numSweepRate;
        private NumericEdit numSweepInterval;
        private NumericEdit numScePPower;
        private NumericEdit numScePWidth;
        private NumericEdit numSceModFreq;
        private ComboBox cboTOMR;
        private Button cmdLoadMLat1090Rx1;
        private Button cmdLoadMLat1090Rx2;
        private Button cmdLoadMLat1090Rx3;
        private Button cmdLoadMLat1090Rx4;
        public CheckBox chkShowDisplay;
        /// <summary>
        /// Holds all of the scenario's tables, reached by their eTPGEScenarioDataset value through
        /// Table; the bindings name them instead, for example "Scenario.ScenarioTime".
        /// </summary>
        public DataSet dataSetScenario;

        /// <summary>
        /// Order matters here: mytools is stored first because the defaults read its lists, and the
        /// data set is built before the defaults and bindings that name its tables. The change
        /// events are wired only after every control is made, bound and laid out, so setting a
        /// SelectedIndex or adding a binding during construction raises none of the screen's
        /// events.
        /// </summary>
        public TPGEScenario(TPGEUtility mytools, TPGEContainer myContainer)
        {
            this.mytools = mytools;
            this.myContainer = myContainer;
            // Table and the controls' tags reach these tables by eTPGEScenarioDataset value, so
            // the table at each position must be the one its enum value names.
            dataSetScenario = ScreenDataSet.Build("dataSetScenario", typeof(eTPGEScenarioDataset), typeof(eScenarioTableCols), typeof(eScenarioEnableTableCols), typeof(eScenarioStaticTableCols), typeof(eScenarioDynamicTableCols), typeof(eScenarioGndStationsTableCols), typeof(eScenarioSquittersTableCols), typeof(eScenarioSquittersTableCols), typeof(eScenarioExtendedTableCols), typeof(eScenarioExtendedTableCols), typeof(eScenarioCoordinationsTableCols), typeof(eScenarioCoordinationsTableCols), typeof(eScenarioBroadcastsTableCols), typeof(eScenarioBroadcastsTableCols), typeof(eScenarioDF16RepliesTableCols), typeof(eScenarioDF16RepliesTableCols), typeof(eScenarioUF0sTableCols), typeof(eScenarioUF0sTableCols), typeof(eScenarioGndInterrogationsTableCols), typeof(eATCRBSPulseTableCols), typeof(eModeSPulseTableCols), typeof(ePulseInfoTableCols), typeof(ePulseInfoTableCols), typeof(ePulseInfoTableCols), typeof(ePulseInfoTableCols), typeof(eModeSPulseInfoTableCols), typeof(eModeSPulseInfoTableCols), typeof(eModeSPulseInfoTableCols), typeof(eModeSPulseInfoTableCols), typeof(eScenarioWaypointsTableCols), typeof(eScenarioWaypointsTableCols), typeof(eScenarioVisibleTableCols), typeof(eScenarioSquittersTableCols), typeof(eScenarioSquittersTableCols), typeof(eScenarioVTBlockTableCols), typeof(eScenarioVTTableCols), typeof(eScenarioOSsTableCols), typeof(eScenarioOSsTableCols), typeof(eScenarioPosWaypointsTableCols), typeof(eScenarioPosWaypointsTableCols), typeof(eScenarioWaypointsTableCols), typeof(eScenarioMSScheduleTableCols), typeof(eScenarioMSScheduleTableCols), typeof(eScenarioSOneShotMessagesTableCols), typeof(eScenarioRangesTableCols), typeof(eScenarioS1030BMessagesTableCols), typeof(eScenarioSOtherMSTableCols), typeof(eScenarioSDynamicOtherMSScheduleTableCols), typeof(eScenarioVTBlockOSTableCols), typeof(eScenarioUATADSBTableCols), typeof(eScenarioUATADSBTableCols), typeof(eScenarioSDynUATADSBScheduleTableCols), typeof(eScenarioRandomSchematableCols), typeof(eScenarioUATGUplinkADTableCols), typeof(eScenarioMR1030MessagesTableCols), typeof(eScenarioRangeTableCols), typeof(eScenarioUATPFrameTableCols), typeof(eScenarioUATPFrameTableCols));
            // A new scenario's values: its time, coordination repetition, static test mode, antenna configuration and
            // waypoints reference as the Reset key sets them, its power range the first power mode's (the range
            // InitializeScenario is given), its video data bits none.
            DataColumnCollection columns = Table(eTPGEScenarioDataset.Scenario).Columns;
            // A double, equal to the StoppingAt default given below to new intruders and ground
            // stations.
            columns[(int)eScenarioTableCols.ScenarioTime].DefaultValue = 6550.0;
            columns[(int)eScenarioTableCols.CRepetition].DefaultValue = 10000;
            columns[(int)eScenarioTableCols.StaticTM].DefaultValue = false;
            columns[(int)eScenarioTableCols.AntennaConfig].DefaultValue = eAntennaConfig.Dual.ToString();
            columns[(int)eScenarioTableCols.WaypointsBy].DefaultValue = eScenarioWaypointsBy.Ownship.ToString();
            // The first channel, which is also the Channel list's first item and what
            // BindChannelFields falls back on when nothing is selected, so a new row's channel and
            // the bound channel fields agree.
            columns[(int)eScenarioTableCols.Channel].DefaultValue = mytools.PELRIZAAllChannels[0];
            // no special test, the first PELRIZA configuration and the 1030 message's first interrogation type, as
            // Reset selects them; the power mode the low power one (eScenarioMode 0, whose range the power limits are),
            // the own position from the database (own source 0) and the UAT test mode Normal
            columns[(int)eScenarioTableCols.SpecialTest].DefaultValue = eSpecialTests.None.ToString();
            columns[(int)eScenarioTableCols.SConfiguration].DefaultValue = mytools.PELRIZAConfigName[0];
            // A default of the MR1030Messages table rather than Scenario: the first interrogation
            // type, which is also the first item of cboInterrType, so the list bound to this
            // column finds it.
            Table(eTPGEScenarioDataset.MR1030Messages).Columns[(int)eScenarioMR1030MessagesTableCols.Mode].DefaultValue = mytools.InterrogationTypeName[0];
            columns[(int)eScenarioTableCols.ScenarioMode].DefaultValue = mytools.ScenarioPowerModes[(int)eScenarioMode.LowPower];
            // "DB", the first of OwnSources, which is also cboOwnSource's item list, so the
            // binding finds it among the list's items.
            columns[(int)eScenarioTableCols.OwnSource].DefaultValue = OwnSources[0];
            columns[(int)eScenarioTableCols.UATTestMode].DefaultValue = mytools.UATTestMode[0];
            // the command buttons' idle captions, which their handlers write back
            foreach (eScenarioTableCols command in new[] { eScenarioTableCols.Load, eScenarioTableCols.Save, eScenarioTableCols.Reset, eScenarioTableCols.Compile })
                columns[(int)command].DefaultValue = command.ToString();
            // the features its start sends (TISI, slant range, GPS time mark) off
            columns[(int)eScenarioTableCols.TISI].DefaultValue = false;
            columns[(int)eScenarioTableCols.SlantRange].DefaultValue = false;
            columns[(int)eScenarioTableCols.GPSTimeMark].DefaultValue = false;
            // InitializeScenario later overwrites both limits in row 0 with the values it is
            // given.
            columns[(int)eScenarioTableCols.PowerMax].DefaultValue = mytools.LowPwrMaxRange;
            columns[(int)eScenarioTableCols.PowerMin].DefaultValue = mytools.LowPwrMinRange;
            // A default of the VT table: the starting data bit value of each new row there.
            Table(eTPGEScenarioDataset.VT).Columns[(int)eScenarioVTTableCols.VTDataBit].DefaultValue = 0;
            // A new intruder's values, dynamic or static alike (the count gives it only its number and enable), those its send
            // and its screen's handlers read: at the own position from the start to the scenario's end, reporting its altitude,
            // its Mode A code 0000; its DF and AF/CA 0, which its screen's DF field and its squitters read; its range
            // calculation not overridden and its altitude type and vertical rate source off, which their handlers compare their
            // check box and switches with.
            DataColumnCollection dynamics = Table(eTPGEScenarioDataset.Dynamics).Columns;
            // Both intruder tables get the same defaults, looked up by column name, so the Statics
            // table must hold every name used here; a missing name gives a null column and the
            // assignment throws.
            foreach (DataColumnCollection intruders in new[] { dynamics, Table(eTPGEScenarioDataset.Statics).Columns })
            {
                // Columns are picked by the enum values' names, not their positions, so the
                // Statics table's column order need not follow eScenarioDynamicTableCols.
                foreach (eScenarioDynamicTableCols col in new[] { eScenarioDynamicTableCols.DF, eScenarioDynamicTableCols.AFCA, eScenarioDynamicTableCols.StartingAt, eScenarioDynamicTableCols.Altitude, eScenarioDynamicTableCols.Phase, eScenarioDynamicTableCols.Range, eScenarioDynamicTableCols.PowerReply, eScenarioDynamicTableCols.WS1, eScenarioDynamicTableCols.WS2, eScenarioDynamicTableCols.Velocity, eScenarioDynamicTableCols.VerticalSpeed, eScenarioDynamicTableCols.Track, eScenarioDynamicTableCols.ModeAA, eScenarioDynamicTableCols.ModeAB, eScenarioDynamicTableCols.ModeAC, eScenarioDynamicTableCols.ModeAD, eScenarioDynamicTableCols.Latitude, eScenarioDynamicTableCols.Longitude })
                    intruders[col.ToString()].DefaultValue = 0;
                // The same 6550.0 as the Scenario row's ScenarioTime default and the ground
                // stations' StoppingAt.
                intruders["StoppingAt"].DefaultValue = 6550.0;
                foreach (string off in new[] { "Reply", "ModeAIdentBit", "Override", "AltitudeType", "VVSource" })
                    intruders[off].DefaultValue = false;
                intruders["AltitudeReport"].DefaultValue = true;
            }
            // A new intruder (dynamic or static): a Mode C one on the first generator, its TIS-B position the ADS-B one, and
            // each other list of the intruder screen at its first name (no reply nor squitter, as the reply is off; the reply
            // antennas Bottom Only and quadrants Forward, the code 0 that GetReplyLocation and GetReplyQuadrant give an
            // empty one), as the intruder screen's lists name them
            foreach (DataColumnCollection intruders in new[] { dynamics, Table(eTPGEScenarioDataset.Statics).Columns })
            {
                // The Mode C entry, picked by its eIMode index; video blocks take the same entry
                // as their TriggerSource.
                intruders["Mode"].DefaultValue = mytools.IModeTCASScenario[(int)eIMode.ModeC];
                // Each pair names a column and the list its screen shows for it, and the default
                // is that list's first entry, so every list must hold at least one entry or
                // indexing it throws while the screen is built.
                foreach (var list in new[] { ("TxID", mytools.LowPowerGenerators), ("TISBPosType", mytools.TISBPosTypes), ("AGState", mytools.IUATAGState),
                    ("DO260", mytools.IDO260), ("GPSAntennaLateral", mytools.GPSAntennaLateral), ("GPSAntennaLongitudinal", mytools.GPSAntennaLongitudinal),
                    ("Payload", mytools.SELEXUATPayLoads), ("VelocityType", mytools.IVelocityType), ("MSReplyAntenna", mytools.IReplyAntenna),
                    ("WS1ReplyAntenna", mytools.IReplyAntenna), ("WS2ReplyAntenna", mytools.IReplyAntenna), ("SquitterAntenna", mytools.ISquitterAntenna),
                    ("Probability", mytools.IProbPattern), ("ProbabilitySquitter", mytools.IProbPattern), ("SL", mytools.ISL), ("RIAQ0", mytools.IRIAQ0),
                    ("RIAQ1", mytools.IRIAQ1), ("CPRFormat", mytools.CPREncoding), ("RIDF16", mytools.IRIDF16), ("WS1ReplyQuadrant", mytools.IReplyQuadrant),
                    ("WS2ReplyQuadrant", mytools.IReplyQuadrant), ("Movement", mytools.IMovement), ("MiscInput", mytools.MiscInputDO260), ("NIC", mytools.IUATNIC),
                    ("UplinkFB", mytools.IUATUplinkFB), ("TAHType", mytools.IUATTAHType), ("AVSize", mytools.IUATAVSize) })
                    intruders[list.Item1].DefaultValue = list.Item2[0];
            }
            // A new ground station (the count gives it its number and enable), as the station screen reads it: from the
            // start to the scenario's end, its Mode S address 0.
            DataColumnCollection stations = Table(eTPGEScenarioDataset.GndStations).Columns;
            // Start and stop as doubles and ModeSAA as an int, the types these stations' columns
            // take when a new station is added.
            stations[(int)eScenarioGndStationsTableCols.StartingAt].DefaultValue = 0.0;
            stations[(int)eScenarioGndStationsTableCols.StoppingAt].DefaultValue = 6550.0;
            stations[(int)eScenarioGndStationsTableCols.ModeSAA].DefaultValue = 0;
            // A new video block (the count gives it its number and enable): a Mode C one, as a new intruder is, replying on
            // the first reply antenna and quadrant from the first generator, as the video block screen's lists name them (its
            // generators the old release's, which its designer lists).
            DataColumnCollection blocks = Table(eTPGEScenarioDataset.VTBlocks).Columns;
            // Set by column position in eScenarioVTBlockTableCols rather than by name; each list
            // read at index 0 must be non-empty, as with the intruders' lists.
            blocks[(int)eScenarioVTBlockTableCols.TxID].DefaultValue = mytools.TxChannelsOldRelease[0];
            blocks[(int)eScenarioVTBlockTableCols.TriggerSource].DefaultValue = mytools.IModeTCASScenario[(int)eIMode.ModeC];
            blocks[(int)eScenarioVTBlockTableCols.ReplyAntenna].DefaultValue = mytools.IReplyAntenna[0];
            blocks[(int)eScenarioVTBlockTableCols.ReplyQuadrant].DefaultValue = mytools.IReplyQuadrant[0];
            // The panel keeps its controls in the order they are added and wraps them at its
            // width; BindChannelFields depends on that order when it takes the control just before
            // a channel field as that field's label.
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            numSecs = new NumericEdit();
            panel.Controls.Add(numSecs);
            // A "Table.Column" data member binds the control to that column of the Scenario
            // table's current row; formatting enabled lets the binding convert between the
            // column's type and the control's property.
            numSecs.DataBindings.Add("Value", dataSetScenario, "Scenario.ScenarioTime", true);
            // Tags have three comma-separated parts, the last being the column name; the middle is
            // the table's index, as the MR1030Messages controls show by writing that table's enum
            // value there, and the Scenario controls carry 0 in it.
            numSecs.Tag = "0,0,ScenarioTime";
            cboChannel = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboChannel);
            // the receiver channels, by position as the target menus choose them (1090 RX1 0, UAT RX1 4)
            cboChannel.Items.AddRange(mytools.PELRIZAAllChannels);
            // Bound after the items are added, so the list can find the row's channel among them.
            cboChannel.DataBindings.Add("SelectedItem", dataSetScenario, "Scenario.Channel", true);
            cboChannel.Tag = "0,0,Channel";
            numDynQUATRX1 = new NumericEdit();
            panel.Controls.Add(numDynQUATRX1);
            // The UAT receivers' dynamic quantities are bound to the ND columns, the same columns
            // BindChannelFields binds the dynamic channel field to when one of these receivers is
            // chosen.
            numDynQUATRX1.DataBindings.Add("Value", dataSetScenario, "Scenario.NDUATRX1", true);
            numDynQUATRX1.Tag = "0,0,NDUATRX1";
            numDynQUATRX2 = new NumericEdit();
            panel.Controls.Add(numDynQUATRX2);
            numDynQUATRX2.DataBindings.Add("Value", dataSetScenario, "Scenario.NDUATRX2", true);
            numDynQUATRX2.Tag = "0,0,NDUATRX2";
            numUATADSBRate = new NumericEdit();
            panel.Controls.Add(numUATADSBRate);
            numUATADSBRate.Tag = "UATADSBRate";
            numDynamic = new NumericEdit();
            panel.Controls.Add(numDynamic);
            // The dynamic intruder count: its change handler resizes the Dynamics table to this
            // many rows before raising its event.
            numDynamic.DataBindings.Add("Value", dataSetScenario, "Scenario.NDynamic", true);
            numDynamic.Tag = "0,0,NDynamic";
            numGndStations = new NumericEdit();
            panel.Controls.Add(numGndStations);
            numGndStations.DataBindings.Add("Value", dataSetScenario, "Scenario.NGndStations", true);
            numGndStations.Tag = "0,0,NGndStations";
            // Each check box and button here is captioned with its own field name.
            chkStaticTM = new CheckBox() { Text = "StaticTM" };
            panel.Controls.Add(chkStaticTM);
            chkStaticTM.DataBindings.Add("Checked", dataSetScenario, "Scenario.StaticTM", true);
            chkStaticTM.Tag = "0,0,StaticTM";
            chkStartStop = new CheckBox() { Text = "StartStop" };
            panel.Controls.Add(chkStartStop);
            // StartStop's checked state is what EnableIntruders reads to lock the intruder counts
            // while a scenario runs.
            chkStartStop.DataBindings.Add("Checked", dataSetScenario, "Scenario.StartStop", true);
            chkStartStop.Tag = "0,0,StartStop";
            chkReplyIntFruits = new CheckBox() { Text = "ReplyIntFruits" };
            panel.Controls.Add(chkReplyIntFruits);
            chkReplyIntFruits.DataBindings.Add("Checked", dataSetScenario, "Scenario.ReplyIntFruits", true);
            chkReplyIntFruits.Tag = "0,0,ReplyIntFruits";
            chkTISI = new CheckBox() { Text = "TISI" };
            panel.Controls.Add(chkTISI);
            chkTISI.DataBindings.Add("Checked", dataSetScenario, "Scenario.TISI", true);
            chkTISI.Tag = "0,0,TISI";
            numStatic = new NumericEdit();
            panel.Controls.Add(numStatic);
            // The column is NStatics, not the control's name; the tag follows the column.
            numStatic.DataBindings.Add("Value", dataSetScenario, "Scenario.NStatics", true);
            numStatic.Tag = "0,0,NStatics";
            numVT = new NumericEdit();
            panel.Controls.Add(numVT);
            numVT.Tag = "VT";
            numDynQ1090RX1 = new NumericEdit();
            panel.Controls.Add(numDynQ1090RX1);
            numDynQ1090RX1.DataBindings.Add("Value", dataSetScenario, "Scenario.ND1090RX1", true);
            numDynQ1090RX1.Tag = "0,0,ND1090RX1";
            numDynQ1090RX2 = new NumericEdit();
            panel.Controls.Add(numDynQ1090RX2);
            numDynQ1090RX2.DataBindings.Add("Value", dataSetScenario, "Scenario.ND1090RX2", true);
            numDynQ1090RX2.Tag = "0,0,ND1090RX2";
            numDynQ1090RX3 = new NumericEdit();
            panel.Controls.Add(numDynQ1090RX3);
            numDynQ1090RX3.DataBindings.Add("Value", dataSetScenario, "Scenario.ND1090RX3", true);
            numDynQ1090RX3.Tag = "0,0,ND1090RX3";
            numDynQ1090RX4 = new NumericEdit();
            panel.Controls.Add(numDynQ1090RX4);
            numDynQ1090RX4.DataBindings.Add("Value", dataSetScenario, "Scenario.ND1090RX4", true);
            numDynQ1090RX4.Tag = "0,0,ND1090RX4";
            numRunTime = new NumericEdit();
            panel.Controls.Add(numRunTime);
            numRunTime.Tag = "0,0,RunTime";
            numDynamicEnable = new NumericEdit();
            panel.Controls.Add(numDynamicEnable);
            numDynamicEnable.Tag = "0,0,DynamicEnable";
            numStaticEnable = new NumericEdit();
            panel.Controls.Add(numStaticEnable);
            numStaticEnable.Tag = "0,0,StaticEnable";
            numGndEnable = new NumericEdit();
            panel.Controls.Add(numGndEnable);
            numGndEnable.Tag = "0,0,GndEnable";
            numCReplyI = new NumericEdit();
            panel.Controls.Add(numCReplyI);
            // The control named CReplyI edits the CRepetition column, whose new-row default is
            // 10000.
            numCReplyI.DataBindings.Add("Value", dataSetScenario, "Scenario.CRepetition", true);
            numCReplyI.Tag = "0,0,CRepetition";
            cboSpecialTest = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboSpecialTest);
            // the special tests by their numbers (ST1 1 ... ST25 25), which the Mode S intruders' update takes (8, 9, 23, 24)
            cboSpecialTest.Items.AddRange(Enum.GetNames(typeof(eSpecialTests)));
            // Bound by SelectedItem to a column whose default is "None", one of the enum names
            // just added, so a new row selects it.
            cboSpecialTest.DataBindings.Add("SelectedItem", dataSetScenario, "Scenario.SpecialTest", true);
            cboSpecialTest.Tag = "0,0,SpecialTest";
            chkSlantRange = new CheckBox() { Text = "SlantRange" };
            panel.Controls.Add(chkSlantRange);
            chkSlantRange.DataBindings.Add("Checked", dataSetScenario, "Scenario.SlantRange", true);
            chkSlantRange.Tag = "0,0,SlantRange";
            chkDoSquitter = new CheckBox() { Text = "DoSquitter" };
            panel.Controls.Add(chkDoSquitter);
            chkDoSquitter.DataBindings.Add("Checked", dataSetScenario, "Scenario.DoSquitter", true);
            chkDoSquitter.Tag = "0,0,DoSquitter";
            chkDoSquitterRcvd = new CheckBox() { Text = "DoSquitterRcvd" };
            panel.Controls.Add(chkDoSquitterRcvd);
            // DoCSRcvd is the column this check box edits, whose name differs from the control's.
            chkDoSquitterRcvd.DataBindings.Add("Checked", dataSetScenario, "Scenario.DoCSRcvd", true);
            chkDoSquitterRcvd.Tag = "0,0,DoCSRcvd";
            cboAntennaConfig = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboAntennaConfig);
            // the configurations by their names, whose position the front end sends
            cboAntennaConfig.Items.AddRange(Enum.GetNames(typeof(eAntennaConfig)));
            // selected as the new scenario's, so that its handler sends the configuration for a user's choice (or Reset) only
            cboAntennaConfig.SelectedIndex = 0;
            cboAntennaConfig.DataBindings.Add("SelectedItem", dataSetScenario, "Scenario.AntennaConfig", true);
            cboAntennaConfig.Tag = "0,0,AntennaConfig";
            cboWaypoints = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboWaypoints);
            // the own ship first (range and bearing give the position), then the kinds whose latitude and longitude do;
            // the send reads the text for Ownship or Time, else Elapsed
            cboWaypoints.Items.AddRange(new object[] { eScenarioWaypointsBy.Ownship.ToString(), eScenarioWaypointsBy.Time.ToString(), eScenarioWaypointsBy.Elapsed.ToString() });
            // A new row selects "Ownship", the WaypointsBy default, which is also the list's first
            // item.
            cboWaypoints.DataBindings.Add("SelectedItem", dataSetScenario, "Scenario.WaypointsBy", true);
            cboWaypoints.Tag = "0,0,WaypointsBy";
            cboVResolution = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboVResolution);
            // the video template's resolution (ns), 50 as the Reset key and the template's waveform take it
            cboVResolution.Items.AddRange(new object[] { "25", "50" });
            cboVResolution.SelectedIndex = 1;
            // bound to no column: tagged as the touch handler takes a list bound to no data set (its table index -1, its
            // caption its name's part after "_"), after the two parts its handler reads, which then writes nothing
            cboVResolution.Name = "cbo_VResolution";
            cboVResolution.Tag = "0,0,-1,VResolution";
            swhData1090Rx1 = new Switch();
            panel.Controls.Add(swhData1090Rx1);
            // Rx2 to Rx4 follow the same pattern, each switch editing its own receiver's column.
            swhData1090Rx1.DataBindings.Add("Value", dataSetScenario, "Scenario.DoTargets1090Rx1", true);
            swhData1090Rx1.Tag = "0,0,DoTargets1090Rx1";
            swhData1090Rx2 = new Switch();
            panel.Controls.Add(swhData1090Rx2);
            swhData1090Rx2.DataBindings.Add("Value", dataSetScenario, "Scenario.DoTargets1090Rx2", true);
            swhData1090Rx2.Tag = "0,0,DoTargets1090Rx2";
            swhData1090Rx3 = new Switch();
            panel.Controls.Add(swhData1090Rx3);
            swhData1090Rx3.DataBindings.Add("Value", dataSetScenario, "Scenario.DoTargets1090Rx3", true);
            swhData1090Rx3.Tag = "0,0,DoTargets1090Rx3";
            swhData1090Rx4 = new Switch();
            panel.Controls.Add(swhData1090Rx4);
            swhData1090Rx4.DataBindings.Add("Value", dataSetScenario, "Scenario.DoTargets1090Rx4", true);
            swhData1090Rx4.Tag = "0,0,DoTargets1090Rx4";
            chkManualWS = new CheckBox() { Text = "ManualWS" };
            panel.Controls.Add(chkManualWS);
            chkManualWS.DataBindings.Add("Checked", dataSetScenario, "Scenario.ManualWS", true);
            chkManualWS.Tag = "0,0,ManualWS";
            // The totals, and the StatE, DynE and OS counts after them, are tagged but bound to no
            // column; a loop near the end of the constructor makes them indicators.
            numTotal1030RX1 = new NumericEdit();
            panel.Controls.Add(numTotal1030RX1);
            numTotal1030RX1.Tag = "0,0,Total1030RX1";
            numTotal1090RX1 = new NumericEdit();
            panel.Controls.Add(numTotal1090RX1);
            numTotal1090RX1.Tag = "0,0,Total1090RX1";
            numTotal1090RX2 = new NumericEdit();
            panel.Controls.Add(numTotal1090RX2);
            numTotal1090RX2.Tag = "0,0,Total1090RX2";
            numTotal1090RX3 = new NumericEdit();
            panel.Controls.Add(numTotal1090RX3);
            numTotal1090RX3.Tag = "0,0,Total1090RX3";
            numTotal1090RX4 = new NumericEdit();
            panel.Controls.Add(numTotal1090RX4);
            numTotal1090RX4.Tag = "0,0,Total1090RX4";
            numTotalUATRX1 = new NumericEdit();
            panel.Controls.Add(numTotalUATRX1);
            numTotalUATRX1.Tag = "0,0,TotalUATRX1";
            numTotalUATRX2 = new NumericEdit();
            panel.Controls.Add(numTotalUATRX2);
            numTotalUATRX2.Tag = "0,0,TotalUATRX2";
            numStatE1090RX1 = new NumericEdit();
            panel.Controls.Add(numStatE1090RX1);
            numStatE1090RX1.Tag = "0,0,StatE1090RX1";
            numStatE1090RX2 = new NumericEdit();
            panel.Controls.Add(numStatE1090RX2);
            numStatE1090RX2.Tag = "0,0,StatE1090RX2";
            numStatE1090RX3 = new NumericEdit();
            panel.Controls.Add(numStatE1090RX3);
            numStatE1090RX3.Tag = "0,0,StatE1090RX3";
            numStatE1090RX4 = new NumericEdit();
            panel.Controls.Add(numStatE1090RX4);
            numStatE1090RX4.Tag = "0,0,StatE1090RX4";
            numStatEUATRX1 = new NumericEdit();
            panel.Controls.Add(numStatEUATRX1);
            numStatEUATRX1.Tag = "0,0,StatEUATRX1";
            numStatEUATRX2 = new NumericEdit();
            panel.Controls.Add(numStatEUATRX2);
            numStatEUATRX2.Tag = "0,0,StatEUATRX2";
            numDynE1090RX1 = new NumericEdit();
            panel.Controls.Add(numDynE1090RX1);
            numDynE1090RX1.Tag = "0,0,DynE1090RX1";
            numDynE1090RX2 = new NumericEdit();
            panel.Controls.Add(numDynE1090RX2);
            numDynE1090RX2.Tag = "0,0,DynE1090RX2";
            numDynE1090RX3 = new NumericEdit();
            panel.Controls.Add(numDynE1090RX3);
            numDynE1090RX3.Tag = "0,0,DynE1090RX3";
            numDynE1090RX4 = new NumericEdit();
            panel.Controls.Add(numDynE1090RX4);
            numDynE1090RX4.Tag = "0,0,DynE1090RX4";
            numDynEUATRX1 = new NumericEdit();
            panel.Controls.Add(numDynEUATRX1);
            numDynEUATRX1.Tag = "0,0,DynEUATRX1";
            numDynEUATRX2 = new NumericEdit();
            panel.Controls.Add(numDynEUATRX2);
            numDynEUATRX2.Tag = "0,0,DynEUATRX2";
            numOS1030RX1 = new NumericEdit();
            panel.Controls.Add(numOS1030RX1);
            numOS1030RX1.Tag = "0,0,OS1030RX1";
            numOS1090RX1 = new NumericEdit();
            panel.Controls.Add(numOS1090RX1);
            numOS1090RX1.Tag = "0,0,OS1090RX1";
            numOS1090RX2 = new NumericEdit();
            panel.Controls.Add(numOS1090RX2);
            numOS1090RX2.Tag = "0,0,OS1090RX2";
            numOS1090RX3 = new NumericEdit();
            panel.Controls.Add(numOS1090RX3);
            numOS1090RX3.Tag = "0,0,OS1090RX3";
            numOS1090RX4 = new NumericEdit();
            panel.Controls.Add(numOS1090RX4);
            numOS1090RX4.Tag = "0,0,OS1090RX4";
            numOSUATRX1 = new NumericEdit();
            panel.Controls.Add(numOSUATRX1);
            numOSUATRX1.Tag = "0,0,OSUATRX1";
            numOSUATRX2 = new NumericEdit();
            panel.Controls.Add(numOSUATRX2);
            numOSUATRX2.Tag = "0,0,OSUATRX2";
            numStatQ1090RX1 = new NumericEdit();
            panel.Controls.Add(numStatQ1090RX1);
            // Unlike the counts above, the static quantities per receiver are bound, to the NS
            // columns, the same columns BindChannelFields binds the static channel field to when
            // that receiver is chosen, so two controls can show one column.
            numStatQ1090RX1.DataBindings.Add("Value", dataSetScenario, "Scenario.NS1090RX1", true);
            numStatQ1090RX1.Tag = "0,0,NS1090RX1";
            numStatQ1090RX2 = new NumericEdit();
            panel.Controls.Add(numStatQ1090RX2);
            numStatQ1090RX2.DataBindings.Add("Value", dataSetScenario, "Scenario.NS1090RX2", true);
            numStatQ1090RX2.Tag = "0,0,NS1090RX2";
            numStatQ1090RX3 = new NumericEdit();
            panel.Controls.Add(numStatQ1090RX3);
            numStatQ1090RX3.DataBindings.Add("Value", dataSetScenario, "Scenario.NS1090RX3", true);
            numStatQ1090RX3.Tag = "0,0,NS1090RX3";
            numStatQ1090RX4 = new NumericEdit();
            panel.Controls.Add(numStatQ1090RX4);
            numStatQ1090RX4.DataBindings.Add("Value", dataSetScenario, "Scenario.NS1090RX4", true);
            numStatQ1090RX4.Tag = "0,0,NS1090RX4";
            numStatQUATRX1 = new NumericEdit();
            panel.Controls.Add(numStatQUATRX1);
            numStatQUATRX1.DataBindings.Add("Value", dataSetScenario, "Scenario.NSUATRX1", true);
            numStatQUATRX1.Tag = "0,0,NSUATRX1";
            numStatQUATRX2 = new NumericEdit();
            panel.Controls.Add(numStatQUATRX2);
            numStatQUATRX2.DataBindings.Add("Value", dataSetScenario, "Scenario.NSUATRX2", true);
            numStatQUATRX2.Tag = "0,0,NSUATRX2";
            cboSConfigs = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboSConfigs);
            // the configurations of the PELRIZA settings file, named as its sections with a space before the number
            for (int i = 1; i <= 10; i++)
                cboSConfigs.Items.Add("Configuration " + i);
            // selected as the new scenario's, so that the binding finds it and its handler, which sets the generators up
            // for it, runs for a user's choice only
            cboSConfigs.SelectedIndex = 0;
            cboSConfigs.DataBindings.Add("SelectedItem", dataSetScenario, "Scenario.SConfiguration", true);
            cboSConfigs.Tag = "0,0,SConfiguration";
            numUATDynMSO = new NumericEdit();
            panel.Controls.Add(numUATDynMSO);
            // These four columns (UATDynMSO, UATDynMSOStep, UATStatMSO and UATStatMSOStep) are
            // what ReAssignUATMSO reads from row 0 to number the intruders; ReAssignUATMSO(int)
            // writes both steps.
            numUATDynMSO.DataBindings.Add("Value", dataSetScenario, "Scenario.UATDynMSO", true);
            numUATDynMSO.Tag = "0,0,UATDynMSO";
            numUATDynStep = new NumericEdit();
            panel.Controls.Add(numUATDynStep);
            numUATDynStep.DataBindings.Add("Value", dataSetScenario, "Scenario.UATDynMSOStep", true);
            numUATDynStep.Tag = "0,0,UATDynMSOStep";
            numUATStaticMSO = new NumericEdit();
            panel.Controls.Add(numUATStaticMSO);
            numUATStaticMSO.DataBindings.Add("Value", dataSetScenario, "Scenario.UATStatMSO", true);
            numUATStaticMSO.Tag = "0,0,UATStatMSO";
            numUATStaticStep = new NumericEdit();
            panel.Controls.Add(numUATStaticStep);
            numUATStaticStep.DataBindings.Add("Value", dataSetScenario, "Scenario.UATStatMSOStep", true);
            numUATStaticStep.Tag = "0,0,UATStatMSOStep";
            cboInterrType = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboInterrType);
            // The default of MR1030Messages' Mode is this array's first entry, so the bound list
            // finds it among these items.
            cboInterrType.Items.AddRange(mytools.InterrogationTypeName);
            // the interrogation of the multi-receiver scenario's 1030 message (its mode, PRF, power, antenna and enable),
            // which their handlers write through these bindings, each tagged with that table, where a tap finds its caption
            cboInterrType.DataBindings.Add("SelectedItem", dataSetScenario, "MR1030Messages.Mode", true);
            cboInterrType.Tag = "0," + (int)eTPGEScenarioDataset.MR1030Messages + ",Mode";
            numPRF = new NumericEdit();
            panel.Controls.Add(numPRF);
            numPRF.DataBindings.Add("Value", dataSetScenario, "MR1030Messages.PRF", true);
            numPRF.Tag = "0," + (int)eTPGEScenarioDataset.MR1030Messages + ",PRF";
            numPower = new NumericEdit();
            panel.Controls.Add(numPower);
            numPower.DataBindings.Add("Value", dataSetScenario, "MR1030Messages.Power", true);
            numPower.Tag = "0," + (int)eTPGEScenarioDataset.MR1030Messages + ",Power";
            chkRandomSpacing = new CheckBox() { Text = "RandomSpacing" };
            panel.Controls.Add(chkRandomSpacing);
            chkRandomSpacing.DataBindings.Add("Checked", dataSetScenario, "Scenario.RandomSpacing", true);
            chkRandomSpacing.Tag = "0,0,RandomSpacing";
            numVTEnable = new NumericEdit();
            panel.Controls.Add(numVTEnable);
            numVTEnable.Tag = "0,0,VTEnable";
            cboSMode = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboSMode);
            // the power modes by their eScenarioMode values, as its handler maps the index (1 the high power one)
            cboSMode.Items.AddRange(mytools.ScenarioPowerModes);
            // The ScenarioMode default is the entry at the low power index of ScenarioPowerModes,
            // one of these items, so the binding finds it.
            cboSMode.DataBindings.Add("SelectedItem", dataSetScenario, "Scenario.ScenarioMode", true);
            cboSMode.Tag = "0,0,ScenarioMode";
            cmdCompile = new Button() { Text = "Compile" };
            panel.Controls.Add(cmdCompile);
            // The Compile button's Text comes from the Compile column, which starts as "Compile";
            // both its click and its text change reach subscribers.
            cmdCompile.DataBindings.Add("Text", dataSetScenario, "Scenario.Compile", true);
            cmdCompile.Tag = "0,0,Compile";
            numS1030BPeriod = new NumericEdit();
            panel.Controls.Add(numS1030BPeriod);
            numS1030BPeriod.DataBindings.Add("Value", dataSetScenario, "Scenario.S1030BPeriod", true);
            numS1030BPeriod.Tag = "0,0,S1030BPeriod";
            chkCapture = new CheckBox() { Text = "Capture" };
            panel.Controls.Add(chkCapture);
            chkCapture.DataBindings.Add("Checked", dataSetScenario, "Scenario.Capture", true);
            chkCapture.Tag = "0,0,Capture";
            cboOwnSource = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboOwnSource);
            cboOwnSource.Items.AddRange(OwnSources);
            cboOwnSource.DataBindings.Add("SelectedItem", dataSetScenario, "Scenario.OwnSource", true);
            cboOwnSource.Tag = "0,0,OwnSource";
            ddlScenarios = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(ddlScenarios);
            ddlScenarios.Tag = "0,0,Scenarios";
            // its items and TOMR's nothing names: both are shown only, so a tap opens no picker
            ddlScenarios.Enabled = false;
            cboUATTestMode = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboUATTestMode);
            // the UAT test modes, Normal first, by the indexes its handlers take (eUATSTest)
            cboUATTestMode.Items.AddRange(mytools.UATTestMode);
            // selected as the new scenario's, so that its handler (which resets the scenario for the test) runs for a user's choice only
            cboUATTestMode.SelectedIndex = 0;
            cboUATTestMode.DataBindings.Add("SelectedItem", dataSetScenario, "Scenario.UATTestMode", true);
            cboUATTestMode.Tag = "0,0,UATTestMode";
            swWaveLenngth = new Switch();
            panel.Controls.Add(swWaveLenngth);
            // Tagged but bound to no column, so the switch's state lives only in the control.
            swWaveLenngth.Tag = "0,0,WaveLenngth";
            numFreq = new NumericEdit();
            panel.Controls.Add(numFreq);
            // numFreq is the one field that EnableFrequency turns on or off by itself.
            numFreq.DataBindings.Add("Value", dataSetScenario, "Scenario.Frequency", true);
            numFreq.Tag = "0,0,Frequency";
            numHSpacing = new NumericEdit();
            panel.Controls.Add(numHSpacing);
            numHSpacing.DataBindings.Add("Value", dataSetScenario, "Scenario.HSpacing", true);
            numHSpacing.Tag = "0,0,HSpacing";
            numIQFilter = new NumericEdit();
            panel.Controls.Add(numIQFilter);
            numIQFilter.DataBindings.Add("Value", dataSetScenario, "Scenario.IQFilter", true);
            numIQFilter.Tag = "0,0,IQFilter";
            lblMLatBlock1090Rx1 = new Label() { Text = "MLatBlock1090Rx1" };
            panel.Controls.Add(lblMLatBlock1090Rx1);
            // Each label shows its receiver's MLatBlockPath column as text; a path written to that
            // column changes the label and raises its TextChanged, which the screen relays as an
            // MLatBlock event.
            lblMLatBlock1090Rx1.DataBindings.Add("Text", dataSetScenario, "Scenario.MLatBlockPath1090Rx1", true);
            lblMLatBlock1090Rx1.Tag = "0,0,MLatBlockPath1090Rx1";
            lblMLatBlock1090Rx2 = new Label() { Text = "MLatBlock1090Rx2" };
            panel.Controls.Add(lblMLatBlock1090Rx2);
            lblMLatBlock1090Rx2.DataBindings.Add("Text", dataSetScenario, "Scenario.MLatBlockPath1090Rx2", true);
            lblMLatBlock1090Rx2.Tag = "0,0,MLatBlockPath1090Rx2";
            lblMLatBlock1090Rx3 = new Label() { Text = "MLatBlock1090Rx3" };
            panel.Controls.Add(lblMLatBlock1090Rx3);
            lblMLatBlock1090Rx3.DataBindings.Add("Text", dataSetScenario, "Scenario.MLatBlockPath1090Rx3", true);
            lblMLatBlock1090Rx3.Tag = "0,0,MLatBlockPath1090Rx3";
            lblMLatBlock1090Rx4 = new Label() { Text = "MLatBlock1090Rx4" };
            panel.Controls.Add(lblMLatBlock1090Rx4);
            lblMLatBlock1090Rx4.DataBindings.Add("Text", dataSetScenario, "Scenario.MLatBlockPath1090Rx4", true);
            lblMLatBlock1090Rx4.Tag = "0,0,MLatBlockPath1090Rx4";
            chkSUTCGPS = new CheckBox() { Text = "SUTCGPS" };
            panel.Controls.Add(chkSUTCGPS);
            chkSUTCGPS.DataBindings.Add("Checked", dataSetScenario, "Scenario.UTCGPS", true);
            chkSUTCGPS.Tag = "0,0,UTCGPS";
            chkGPSSync = new CheckBox() { Text = "GPSSync" };
            panel.Controls.Add(chkGPSSync);
            chkGPSSync.Tag = "0,0,GPSSync";
            cmdSLoad = new Button() { Text = "SLoad" };
            panel.Controls.Add(cmdSLoad);
            // Load and Save relay their text changes, not their clicks, while the MLat load
            // buttons further on relay clicks only.
            cmdSLoad.DataBindings.Add("Text", dataSetScenario, "Scenario.Load", true);
            cmdSLoad.Tag = "0,0,Load";
            cmdSSave = new Button() { Text = "SSave" };
            panel.Controls.Add(cmdSSave);
            cmdSSave.DataBindings.Add("Text", dataSetScenario, "Scenario.Save", true);
            cmdSSave.Tag = "0,0,Save";
            chkScopeTrigger = new CheckBox() { Text = "ScopeTrigger" };
            panel.Controls.Add(chkScopeTrigger);
            chkScopeTrigger.DataBindings.Add("Checked", dataSetScenario, "Scenario.ScopeTrigger", true);
            chkScopeTrigger.Tag = "0,0,ScopeTrigger";
            chkOwnInputEnable = new CheckBox() { Text = "OwnInputEnable" };
            panel.Controls.Add(chkOwnInputEnable);
            chkOwnInputEnable.DataBindings.Add("Checked", dataSetScenario, "Scenario.OwnInput", true);
            chkOwnInputEnable.Tag = "0,0,OwnInput";
            numSquittersSpacing = new NumericEdit();
            panel.Controls.Add(numSquittersSpacing);
            // InitializeScenario gives this field the same range as the spacing limits it writes
            // to the row.
            numSquittersSpacing.DataBindings.Add("Value", dataSetScenario, "Scenario.SquittersSpacing", true);
            numSquittersSpacing.Tag = "0,0,SquittersSpacing";
            chkLoop = new CheckBox() { Text = "Loop" };
            panel.Controls.Add(chkLoop);
            // The Loop check box edits the LoopTest column.
            chkLoop.DataBindings.Add("Checked", dataSetScenario, "Scenario.LoopTest", true);
            chkLoop.Tag = "0,0,LoopTest";
            cmdScenarioReset = new Button() { Text = "ScenarioReset" };
            panel.Controls.Add(cmdScenarioReset);
            cmdScenarioReset.DataBindings.Add("Text", dataSetScenario, "Scenario.Reset", true);
            cmdScenarioReset.Tag = "0,0,Reset";
            chkCompileALoad = new CheckBox() { Text = "CompileALoad" };
            panel.Controls.Add(chkCompileALoad);
            // The CompileALoad check box edits the ReCompileALoad column.
            chkCompileALoad.DataBindings.Add("Checked", dataSetScenario, "Scenario.ReCompileALoad", true);
            chkCompileALoad.Tag = "0,0,ReCompileALoad";
            numUATMSOStep = new NumericEdit();
            panel.Controls.Add(numUATMSOStep);
            // MSOStep is a Scenario column of its own, apart from UATDynMSOStep and
            // UATStatMSOStep, which ReAssignUATMSO reads.
            numUATMSOStep.DataBindings.Add("Value", dataSetScenario, "Scenario.MSOStep", true);
            numUATMSOStep.Tag = "0,0,MSOStep";
            numDynamicChannel = new NumericEdit();
            // Added unbound and untagged: BindChannelFields gives these three channel fields their
            // bindings, tags and captions once all three are in the panel, and again each time the
            // Channel list changes.
            panel.Controls.Add(numDynamicChannel);
            numStaticChannel = new NumericEdit();
            panel.Controls.Add(numStaticChannel);
            swhInterrAntenna = new Switch();
            panel.Controls.Add(swhInterrAntenna);
            // The interrogation antenna switch and enable check box bind to MR1030Messages, like
            // its mode, PRF and power.
            swhInterrAntenna.DataBindings.Add("Value", dataSetScenario, "MR1030Messages.Antenna", true);
            swhInterrAntenna.Tag = "0," + (int)eTPGEScenarioDataset.MR1030Messages + ",Antenna";
            chkInterrEnable = new CheckBox() { Text = "InterrEnable" };
            panel.Controls.Add(chkInterrEnable);
            chkInterrEnable.DataBindings.Add("Checked", dataSetScenario, "MR1030Messages.Enable", true);
            chkInterrEnable.Tag = "0," + (int)eTPGEScenarioDataset.MR1030Messages + ",Enable";
            chkAutoSpacing = new CheckBox() { Text = "AutoSpacing" };
            panel.Controls.Add(chkAutoSpacing);
            chkAutoSpacing.DataBindings.Add("Checked", dataSetScenario, "Scenario.AutoSpacing", true);
            chkAutoSpacing.Tag = "0,0,AutoSpacing";
            numSpacingChannel = new NumericEdit();
            panel.Controls.Add(numSpacingChannel);
            // Called only after numSpacingChannel has joined the panel, since BindChannelFields
            // reads each field's Parent, which is null until the field is added.
            BindChannelFields();
            chkSweep = new CheckBox() { Text = "Sweep" };
            panel.Controls.Add(chkSweep);
            chkSweep.Tag = "0,0,Sweep";
            numSweepRate = new NumericEdit();
            panel.Controls.Add(numSweepRate);
            // the sweep's rate and interval are UAT RX2's, as the Enable table names the screen's sweep fields
            numSweepRate.DataBindings.Add("Value", dataSetScenario, "Scenario.UATRX2SweepRate", true);
            numSweepRate.Tag = "0,0,UATRX2SweepRate";
            numSweepInterval = new NumericEdit();
            panel.Controls.Add(numSweepInterval);
            numSweepInterval.DataBindings.Add("Value", dataSetScenario, "Scenario.UATRX2SweepInterval", true);
            numSweepInterval.Tag = "0,0,UATRX2SweepInterval";
            numScePPower = new NumericEdit();
            panel.Controls.Add(numScePPower);
            numScePPower.DataBindings.Add("Value", dataSetScenario, "Scenario.PPower", true);
            numScePPower.Tag = "0,0,PPower";
            numScePWidth = new NumericEdit();
            panel.Controls.Add(numScePWidth);
            numScePWidth.DataBindings.Add("Value", dataSetScenario, "Scenario.PWidth", true);
            numScePWidth.Tag = "0,0,PWidth";
            numSceModFreq = new NumericEdit();
            panel.Controls.Add(numSceModFreq);
            numSceModFreq.DataBindings.Add("Value", dataSetScenario, "Scenario.ModFrequency", true);
            numSceModFreq.Tag = "0,0,ModFrequency";
            cboTOMR = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboTOMR);
            cboTOMR.DataBindings.Add("SelectedItem", dataSetScenario, "Scenario.TOMR", true);
            cboTOMR.Tag = "0,0,TOMR";
            cboTOMR.Enabled = false;
            // The four MLat load buttons are tagged but bound to nothing; only their clicks are
            // relayed.
            cmdLoadMLat1090Rx1 = new Button() { Text = "LoadMLat1090Rx1" };
            panel.Controls.Add(cmdLoadMLat1090Rx1);
            cmdLoadMLat1090Rx1.Tag = "0,0,LoadMLat1090Rx1";
            cmdLoadMLat1090Rx2 = new Button() { Text = "LoadMLat1090Rx2" };
            panel.Controls.Add(cmdLoadMLat1090Rx2);
            cmdLoadMLat1090Rx2.Tag = "0,0,LoadMLat1090Rx2";
            cmdLoadMLat1090Rx3 = new Button() { Text = "LoadMLat1090Rx3" };
            panel.Controls.Add(cmdLoadMLat1090Rx3);
            cmdLoadMLat1090Rx3.Tag = "0,0,LoadMLat1090Rx3";
            cmdLoadMLat1090Rx4 = new Button() { Text = "LoadMLat1090Rx4" };
            panel.Controls.Add(cmdLoadMLat1090Rx4);
            cmdLoadMLat1090Rx4.Tag = "0,0,LoadMLat1090Rx4";
            // the multi-receiver scenario's traffic display on or off, which its handler starts or stops
            chkShowDisplay = new CheckBox() { Text = "ShowDisplay" };
            panel.Controls.Add(chkShowDisplay);
            // Tagged but not bound, so its checked state lives only in the check box.
            chkShowDisplay.Tag = "0,0,ShowDisplay";
            // the run time and the counts the front end writes (the enabled intruders, ground stations and video blocks, and each
            // receiver's totals, which Reset zeroes) are shown, not entered, as the simulation screen shows its run time
            foreach (NumericEdit count in new[] { numRunTime, numDynamicEnable, numStaticEnable, numGndEnable, numVTEnable, numTotal1030RX1, numTotal1090RX1,
                numTotal1090RX2, numTotal1090RX3, numTotal1090RX4, numTotalUATRX1, numTotalUATRX2, numStatE1090RX1, numStatE1090RX2, numStatE1090RX3,
                numStatE1090RX4, numStatEUATRX1, numStatEUATRX2, numDynE1090RX1, numDynE1090RX2, numDynE1090RX3, numDynE1090RX4, numDynEUATRX1,
                numDynEUATRX2, numOS1030RX1, numOS1090RX1, numOS1090RX2, numOS1090RX3, numOS1090RX4, numOSUATRX1, numOSUATRX2 })
                count.InteractionMode = NumericEditInteractionModes.Indicator;
            // Uses the same width, 623, as the control's size on the next line.
            ScreenDataSet.LabelFields(panel, 623);
            // as high as its fields laid out on the width the other screens have
            Size = new Size(623, panel.GetPreferredSize(new Size(623, 0)).Height);
            // The panel becomes the control's first and only child, which EnableControls depends
            // on when it walks Controls[0].
            Controls.Add(panel);
            numSecs.AfterChangeValue += (s, e) => EventSecsOnAfterChangeValue?.Invoke(s, e);
            // The Statics rows are resized before subscribers hear of the change, so they find
            // intruders numbered up to the new count; the editor's Value, a double, is the count
            // passed.
            numStatic.AfterChangeValue += (s, e) => { SetIQuantity(Table(eTPGEScenarioDataset.Statics), numStatic.Value); EventNStaticOnAfterChangeValue?.Invoke(s, e); };
            numDynamic.AfterChangeValue += (s, e) => { SetIQuantity(Table(eTPGEScenarioDataset.Dynamics), numDynamic.Value); EventNDynamicOnAfterChangeValue?.Invoke(s, e); };
            numGndStations.AfterChangeValue += (s, e) => { SetIQuantity(Table(eTPGEScenarioDataset.GndStations), numGndStations.Value); EventNGndStationsOnAfterChangeValue?.Invoke(s, e); };
            chkReplyIntFruits.CheckedChanged += (s, e) => EventReplyIntFruitsOnCheckedChanged?.Invoke(s, e);
            chkTISI.CheckedChanged += (s, e) => EventTISIOnCheckedChanged?.Invoke(s, e);
            chkGPSSync.CheckedChanged += (s, e) => EventGPSSyncOnCheckedChanged?.Invoke(s, e);
            chkStartStop.CheckedChanged += (s, e) => EventStartStopOnCheckedChanged?.Invoke(s, e);
            cmdSLoad.TextChanged += (s, e) => EventSLoadOnTextChanged?.Invoke(s, e);
            cmdSSave.TextChanged += (s, e) => EventSSaveOnTextChanged?.Invoke(s, e);
            numCReplyI.AfterChangeValue += (s, e) => EventCoordReplyIOnAfterChangeValue?.Invoke(s, e);
            chkCapture.CheckedChanged += (s, e) => EventCaptureOnCheckedChanged?.Invoke(s, e);
            chkScopeTrigger.CheckedChanged += (s, e) => EventScopeTriggerOnCheckedChanged?.Invoke(s, e);
            cboSpecialTest.SelectedIndexChanged += (s, e) => EventSpecialTestOnSelectedIndexChanged?.Invoke(s, e);
            cboWaypoints.SelectedIndexChanged += (s, e) => EventWaypointsByOnSelectedIndexChanged?.Invoke(s, e);
            chkSlantRange.CheckedChanged += (s, e) => EventSlantRangeOnCheckedChanged?.Invoke(s, e);
            chkDoSquitter.CheckedChanged += (s, e) => EventScenarioDoSquitterOnCheckedChanged?.Invoke(s, e);
            chkDoSquitterRcvd.CheckedChanged += (s, e) => EventDoSquitterRcvdOnCheckedChanged?.Invoke(s, e);
            cboAntennaConfig.SelectedIndexChanged += (s, e) => EventAntennaConfigurationOnSelectedIndexChanged?.Invoke(s, e);
            chkOwnInputEnable.CheckedChanged += (s, e) => EventOwnInputEnableOnCheckedChanged?.Invoke(s, e);
            numSquittersSpacing.AfterChangeValue += (s, e) => EventSquittersSpacingOnAfterChangeValue?.Invoke(s, e);
            cboSMode.SelectedIndexChanged += (s, e) => EventScenarioModeOnSelectedIndexChanged?.Invoke(s, e);
            numRunTime.AfterChangeValue += (s, e) => EventRunTimeOnAfterChangeValue?.Invoke(s, e);
            // The video block count resizes VTBlocks the same way, before its event is raised.
            numVT.AfterChangeValue += (s, e) => { SetIQuantity(Table(eTPGEScenarioDataset.VTBlocks), numVT.Value); EventSNVTOnAfterChangeValue?.Invoke(s, e); };
            cboOwnSource.SelectedIndexChanged += (s, e) => EventOwnSourceOnSelectedIndexChanged?.Invoke(s, e);
            chkStaticTM.CheckedChanged += (s, e) => EventStaticTMOnCheckedChanged?.Invoke(s, e);
            chkLoop.CheckedChanged += (s, e) => EventLoopOnCheckedChanged?.Invoke(s, e);
            cmdScenarioReset.TextChanged += (s, e) => EventScenarioResetOnTextChanged?.Invoke(s, e);
            cmdCompile.TextChanged += (s, e) => EventCompileOnTextChanged?.Invoke(s, e);
            // The Compile button relays both its Click and its TextChanged, as two separate
            // events.
            cmdCompile.Click += (s, e) => EventCompileOnClick?.Invoke(s, e);
            chkCompileALoad.CheckedChanged += (s, e) => EventCompileALoadOnCheckedChanged?.Invoke(s, e);
            numUATMSOStep.AfterChangeValue += (s, e) => EventUATMSOStepOnAfterChangeValue?.Invoke(s, e);
            chkRandomSpacing.CheckedChanged += (s, e) => EventRandomSpacingOnCheckedChanged?.Invoke(s, e);
            chkManualWS.CheckedChanged += (s, e) => EventSceManualWSOnCheckedChanged?.Invoke(s, e);
            numDynamicChannel.AfterChangeValue += (s, e) => EventDynamicChannelOnAfterChangeValue?.Invoke(s, e);
            numStaticChannel.AfterChangeValue += (s, e) => EventStaticChannelOnAfterChangeValue?.Invoke(s, e);
            numUATDynMSO.AfterChangeValue += (s, e) => EventUATDynMSOOnAfterChangeValue?.Invoke(s, e);
            numUATDynStep.AfterChangeValue += (s, e) => EventUATDynStepOnAfterChangeValue?.Invoke(s, e);
            numUATStaticMSO.AfterChangeValue += (s, e) => EventUATStaticMSOOnAfterChangeValue?.Invoke(s, e);
            numUATStaticStep.AfterChangeValue += (s, e) => EventUATStaticStepOnAfterChangeValue?.Invoke(s, e);
            numPower.AfterChangeValue += (s, e) => EventInterrPowerOnAfterChangeValue?.Invoke(s, e);
            swhInterrAntenna.StateChanged += (s, e) => EventInterrAntennaOnStateChanged?.Invoke(s, e);
            chkInterrEnable.CheckedChanged += (s, e) => EventInterrEnableOnCheckedChanged?.Invoke(s, e);
            numS1030BPeriod.AfterChangeValue += (s, e) => EventS1030BPeriodOnAfterChangeValue?.Invoke(s, e);
            numIQFilter.AfterChangeValue += (s, e) => EventSceIQFilterOnAfterChangeValue?.Invoke(s, e);
            numHSpacing.AfterChangeValue += (s, e) => EventSceHSpacingOnAfterChangeValue?.Invoke(s, e);
            // The channel fields are rebound first, so when subscribers run, the dynamic, static
            // and spacing fields already show the newly chosen receiver's columns.
            cboChannel.SelectedIndexChanged += (s, e) => { BindChannelFields(); EventChannelOnSelectedIndexChanged?.Invoke(s, e); };
            chkAutoSpacing.CheckedChanged += (s, e) => EventAutoSpacingOnCheckedChanged?.Invoke(s, e);
            numSpacingChannel.AfterChangeValue += (s, e) => EventSpacingChannelOnAfterChangeValue?.Invoke(s, e);
            chkSUTCGPS.CheckedChanged += (s, e) => EventSUTCGPSOnCheckedChanged?.Invoke(s, e);
            chkSweep.CheckedChanged += (s, e) => EventSweepOnCheckedChanged?.Invoke(s, e);
            numSweepRate.AfterChangeValue += (s, e) => EventSweepRateOnAfterChangeValue?.Invoke(s, e);
            numSweepInterval.AfterChangeValue += (s, e) => EventSweepIntervalOnAfterChangeValue?.Invoke(s, e);
            cboUATTestMode.SelectedIndexChanged += (s, e) => EventSceUATTestModeOnSelectedIndexChanged?.Invoke(s, e);
            numScePPower.AfterChangeValue += (s, e) => EventScePPowerOnAfterChangeValue?.Invoke(s, e);
            numScePWidth.AfterChangeValue += (s, e) => EventScePWidthOnAfterChangeValue?.Invoke(s, e);
            numFreq.AfterChangeValue += (s, e) => EventSceFreqOnAfterChangeValue?.Invoke(s, e);
            swWaveLenngth.StateChanged += (s, e) => EventSceWaveLengthOnStateChanged?.Invoke(s, e);
            numSceModFreq.AfterChangeValue += (s, e) => EventSceModFreqOnAfterChangeValue?.Invoke(s, e);
            cboSConfigs.SelectedIndexChanged += (s, e) => EventSConfigsOnSelectedIndexChanged?.Invoke(s, e);
            cboTOMR.SelectedIndexChanged += (s, e) => EventTOMROnSelectedIndexChanged?.Invoke(s, e);
            cmdLoadMLat1090Rx1.Click += (s, e) => EventLoadMLat1090Rx1OnClick?.Invoke(s, e);
            cmdLoadMLat1090Rx2.Click += (s, e) => EventLoadMLat1090Rx2OnClick?.Invoke(s, e);
            cmdLoadMLat1090Rx3.Click += (s, e) => EventLoadMLat1090Rx3OnClick?.Invoke(s, e);
            cmdLoadMLat1090Rx4.Click += (s, e) => EventLoadMLat1090Rx4OnClick?.Invoke(s, e);
            lblMLatBlock1090Rx1.TextChanged += (s, e) => EventMLatBlock1090Rx1OnTextChanged?.Invoke(s, e);
            lblMLatBlock1090Rx2.TextChanged += (s, e) => EventMLatBlock1090Rx2OnTextChanged?.Invoke(s, e);
            lblMLatBlock1090Rx3.TextChanged += (s, e) => EventMLatBlock1090Rx3OnTextChanged?.Invoke(s, e);
            lblMLatBlock1090Rx4.TextChanged += (s, e) => EventMLatBlock1090Rx4OnTextChanged?.Invoke(s, e);
            swhData1090Rx1.StateChanged += (s, e) => EventData1090Rx1OnStateChanged?.Invoke(s, e);
            swhData1090Rx2.StateChanged += (s, e) => EventData1090Rx2OnStateChanged?.Invoke(s, e);
            swhData1090Rx3.StateChanged += (s, e) => EventData1090Rx3OnStateChanged?.Invoke(s, e);
            swhData1090Rx4.StateChanged += (s, e) => EventData1090Rx4OnStateChanged?.Invoke(s, e);
            // Although bound to no column, the resolution list still relays its index changes.
            cboVResolution.SelectedIndexChanged += (s, e) => EventVResolutionSelectedIndexChanged?.Invoke(s, e);
            cboInterrType.SelectedIndexChanged += (s, e) => EventInterrTypeOnSelectedIndexChanged?.Invoke(s, e);
            numPRF.AfterChangeValue += (s, e) => EventInterrPRFOnAfterChangeValue?.Invoke(s, e);
            chkShowDisplay.CheckedChanged += (s, e) => EventShowDisplayOnCheckedChanged?.Invoke(s, e);
        }

        public ePelrizaTxChannels ChannelGrouping;
        public double IGlobe_GroundSpeed;
        public double IGroundSpeedModifier;
        /// <summary>
        /// Load sets both flags true for the whole read and copy of a file, and its finally clears
        /// them even when reading fails.
        /// </summary>
        public bool LoadingFile;
        public bool LoadingScenario;
        public eScenarioType ScenarioType;
        public eActionEvent actionEvent = eActionEvent.NoAction;
        public ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Provides the lists behind the defaults and list items, the power range and the frame
        /// helpers; set once, in the constructor.
        /// </summary>
        private readonly TPGEUtility mytools;
        /// <summary>
        /// Both are stored by InitializeScenario and passed to GetPowerRange by
        /// UpdateIntrudersPowers(int); until the first initialization they hold 0 and false.
        /// </summary>
        private byte release;
        private bool ready25;
        private readonly TPGEContainer myContainer;

        /// <summary>
        /// The own aircraft's sources by the index SetOwnAircraftSource sends: the database, then the three 429 ADAHRS.
        /// </summary>
        private static readonly string[] OwnSources = { "DB", "429 ADAHRS-1", "429 ADAHRS-2", "429 ADAHRS-3" };

        /// <summary>
        /// Turns the enum value into the table's position in the data set; the table helpers below
        /// all reach their tables through it.
        /// </summary>
        private DataTable Table(eTPGEScenarioDataset table)
        {
            return dataSetScenario.Tables[(int)table];
        }

        /// <summary>
        /// A static intruder's table (for every kind filed under the statics), or the dynamic one.
        /// </summary>
        private DataTable ByType(eIType type, eTPGEScenarioDataset statics, eTPGEScenarioDataset dynamics)
        {
            return Table(IsStatic(type) ? statics : dynamics);
        }

        /// <summary>
        /// Builds a DataTable filter on the intruder's INumber plus an optional extra condition:
        /// inumber 3 with "RowID = 7" gives "INumber = 3 AND RowID = 7", and a null or empty extra
        /// gives just "INumber = 3".
        /// </summary>
        private static DataRow[] OfIntruder(DataTable table, int inumber, string more = null, string sort = null)
        {
            return table.Select("INumber = " + inumber + (string.IsNullOrEmpty(more) ? "" : " AND " + more), sort);
        }

        /// <summary>
        /// Delete only marks rows that were loaded or accepted, and AcceptChanges then removes
        /// them; it also commits every other pending edit in the table, so afterwards none of its
        /// rows count as added or modified.
        /// </summary>
        private static void Remove(DataTable table, string filter)
        {
            foreach (DataRow row in table.Select(filter))
                row.Delete();
            table.AcceptChanges();
        }

        /// <summary>
        /// Counts the rows whose Enable column is true; a row with an empty Enable doesn't match
        /// and isn't counted.
        /// </summary>
        private static int EnabledCount(DataTable table)
        {
            return table.Select("Enable = true").Length;
        }

        #region Intruders
        /// <summary>
        /// Intruders are matched on their Number column, while the message tables hold the
        /// intruder's number in INumber; a repeated number returns several rows, an unknown one an
        /// empty array.
        /// </summary>
        public DataRow[] GetIntruder(int inumber, eIType type)
        {
            return ByType(type, eTPGEScenarioDataset.Statics, eTPGEScenarioDataset.Dynamics).Select("Number = " + inumber);
        }

        /// <summary>
        /// The intruder numbered so in a table of the data set (Statics or Dynamics); null when there is none.
        /// </summary>
        public DataRow GetIntruderRecord(int table, int inumber)
        {
            // The table is given by its position in the data set rather than by
            // eTPGEScenarioDataset; when several rows share the number, the first is returned.
            DataRow[] rows = dataSetScenario.Tables[table].Select("Number = " + inumber);
            return rows.Length > 0 ? rows[0] : null;
        }

        public DataRow[] SelectIntruder(string filter, string sort, eIType type)
        {
            // The filter and sort go to Select unchanged, so they use the DataTable expression
            // syntax.
            return ByType(type, eTPGEScenarioDataset.Statics, eTPGEScenarioDataset.Dynamics).Select(filter, sort);
        }

        public int GetIQuantity(eIType type)
        {
            // Counts every row of the kind's table, enabled or not, unlike StaticIntrudersEnable
            // and DynamicIntruderEnable.
            return ByType(type, eTPGEScenarioDataset.Statics, eTPGEScenarioDataset.Dynamics).Rows.Count;
        }

        /// <summary>
        /// The intruders (ground stations, video blocks) numbered 1 to the count in their first column: those past it
        /// (or unnumbered) removed, new ones enabled.
        /// </summary>
        private static void SetIQuantity(DataTable table, double count)
        {
            // Select() returns an array of the rows, so removing rows inside the loop doesn't
            // change the set being walked; a first column that doesn't parse as an int, such as an
            // empty cell, removes its row. With rows 1 to 5 and a count of 3, rows 4 and 5 go.
            foreach (DataRow row in table.Select())
                if (!int.TryParse(row[0].ToString(), out int number) || number > count)
                    table.Rows.Remove(row);
            // Numbering continues after the rows kept: with rows 1 and 2 left and a count of 5 it
            // adds 3, 4 and 5, while a fractional count such as 2.5 keeps or adds rows up to 2.
            for (int number = table.Rows.Count + 1; number <= count; number++)
            {
                // NewRow gives the new row the column defaults set in the constructor before its
                // number and Enable are written.
                DataRow row = table.NewRow();
                row[0] = number;
                row["Enable"] = true;
                table.Rows.Add(row);
            }
        }

        /// <summary>
        /// The data set's number of the intruder shown under a number: the number itself, intruders
        /// being numbered alike on the screen and in the data set.
        /// </summary>
        public short GetINumber(eIType type, short inumber, short ireference, string channel)
        {
            return inumber;
        }

        /// <summary>
        /// Writes a column of the intruder numbered so, in a table of the data set: a True or False given (a check box's or
        /// switch's value, as its handler gives it) as the flag it names, as a new intruder holds its flags and the send
        /// reads them (the ident bit and altitude report as numbers).
        /// </summary>
        public void UpdateIntruderData(int table, int inumber, int column, string value)
        {
            DataRow row = GetIntruderRecord(table, inumber);
            if (row != null)
                row[column] = bool.TryParse(value, out bool flag) ? flag : value;
        }

        /// <summary>
        /// These four count only enabled rows, through EnabledCount.
        /// </summary>
        public int StaticIntrudersEnable() { return EnabledCount(Table(eTPGEScenarioDataset.Statics)); }

        public int DynamicIntruderEnable() { return EnabledCount(Table(eTPGEScenarioDataset.Dynamics)); }

        public int GndStationsEnable() { return EnabledCount(Table(eTPGEScenarioDataset.GndStations)); }

        public int GetVTsEnable() { return EnabledCount(Table(eTPGEScenarioDataset.VTBlocks)); }

        public DataRow GetVBlockRecord(int nblock)
        {
            // Video blocks are matched on NBlock; the first match is returned, or null when there
            // is none.
            DataRow[] rows = Table(eTPGEScenarioDataset.VTBlocks).Select("NBlock = " + nblock);
            return rows.Length > 0 ? rows[0] : null;
        }
        #endregion

        #region Intruders' messages
        public DataRow[] GetSquittersFromIntruder(int inumber, eIType type, string sort)
        {
            // sort is a DataTable sort expression, such as "RowID ASC", handed straight to Select.
            return OfIntruder(ByType(type, eTPGEScenarioDataset.StaticsSquitters, eTPGEScenarioDataset.DynamicsSquitters), inumber, null, sort);
        }

        public DataRow[] GetSquittersFromIntruderRowId(int inumber, int maskId, long rowId, eIType type)
        {
            // Picks a squitter by intruder, mask and row: 2, 4 and 11 give "INumber = 2 AND MaskID
            // = 4 AND RowID = 11".
            return OfIntruder(ByType(type, eTPGEScenarioDataset.StaticsSquitters, eTPGEScenarioDataset.DynamicsSquitters), inumber, "MaskID = " + maskId + " AND RowID = " + rowId);
        }

        public DataRow[] SelectSquitters(string filter, eIType type)
        {
            // The filter is used whole, without the intruder's number, so it can match rows of
            // several intruders.
            return ByType(type, eTPGEScenarioDataset.StaticsSquitters, eTPGEScenarioDataset.DynamicsSquitters).Select(filter);
        }

        public DataRow[] GetBDSRegisterFromIntruder(int inumber, eIType type)
        {
            return OfIntruder(ByType(type, eTPGEScenarioDataset.StaticsExtended, eTPGEScenarioDataset.DynamicsExtended), inumber);
        }

        public DataRow[] GetBDSRegisterFromIntruderRowId(int inumber, int maskId, long rowId, eIType type)
        {
            return OfIntruder(ByType(type, eTPGEScenarioDataset.StaticsExtended, eTPGEScenarioDataset.DynamicsExtended), inumber, "MaskID = " + maskId + " AND RowID = " + rowId);
        }

        public DataRow[] GetBDSRegisterByRegisterNumber(int inumber, int register, eIType type)
        {
            // RegisterNumber is compared as a number, the register formatted into the filter as an
            // integer.
            return OfIntruder(ByType(type, eTPGEScenarioDataset.StaticsExtended, eTPGEScenarioDataset.DynamicsExtended), inumber, "RegisterNumber = " + register);
        }

        public DataRow[] GetBDSRegisterFromMasks(int inumber, string name, eIType type)
        {
            // Quotes in the name are doubled, the DataTable expression form for a quote inside a
            // string literal, so a name containing an apostrophe still gives a valid filter.
            return OfIntruder(ByType(type, eTPGEScenarioDataset.StaticsExtended, eTPGEScenarioDataset.DynamicsExtended), inumber, "Name = '" + name.Replace("'", "''") + "'");
        }

        /// <summary>
        /// Each message kind below has a private picker choosing its static or dynamic table, with
        /// Get, Select and Remove built on it; every Remove goes through the shared helper, which
        /// accepts that table's changes.
        /// </summary>
        public DataRow[] GetBroadcastsFromIntruder(int inumber, eIType type) { return OfIntruder(Broadcasts(type), inumber); }

        public DataRow[] GetBroadcastByIndex(int inumber, long rowId, eIType type) { return OfIntruder(Broadcasts(type), inumber, "RowID = " + rowId); }

        public DataRow[] SelectBroadcasts(string filter, string sort, eIType type) { return Broadcasts(type).Select(filter, sort); }

        public void RemoveBroadcast(string filter, eIType type) { Remove(Broadcasts(type), filter); }

        private DataTable Broadcasts(eIType type) { return ByType(type, eTPGEScenarioDataset.StaticBroadcasts, eTPGEScenarioDataset.DynamicBroadcasts); }

        public DataRow[] GetCoordinationsFromIntruder(int inumber, eIType type) { return OfIntruder(Coordinations(type), inumber); }

        public DataRow[] GetCoordinationByIndex(int inumber, long rowId, eIType type) { return OfIntruder(Coordinations(type), inumber, "RowID = " + rowId); }

        public DataRow[] SelectCoodinations(string filter, string sort, eIType type) { return Coordinations(type).Select(filter, sort); }

        public void RemoveCoodinations(string filter, eIType type) { Remove(Coordinations(type), filter); }

        private DataTable Coordinations(eIType type) { return ByType(type, eTPGEScenarioDataset.StaticCoordinations, eTPGEScenarioDataset.DynamicCoordinations); }

        public DataRow[] GetDF16RepliesFromIntruder(int inumber, eIType type) { return OfIntruder(DF16Replies(type), inumber); }

        public DataRow[] GetDF16REpliesByIndex(int inumber, long rowId, eIType type) { return OfIntruder(DF16Replies(type), inumber, "RowID = " + rowId); }

        public DataRow[] SelectDF16Replies(string filter, string sort, eIType type) { return DF16Replies(type).Select(filter, sort); }

        public void RemoveDF16Reply(string filter, eIType type) { Remove(DF16Replies(type), filter); }

        private DataTable DF16Replies(eIType type) { return ByType(type, eTPGEScenarioDataset.StaticDF16Replies, eTPGEScenarioDataset.DynamicDF16Replies); }

        public DataRow[] GetUF0sFromIntruder(int inumber, eIType type) { return OfIntruder(UF0s(type), inumber); }

        public DataRow[] GetUF0ByIndex(int inumber, long rowId, eIType type) { return OfIntruder(UF0s(type), inumber, "RowID = " + rowId); }

        public DataRow[] SelectUF0s(string filter, string sort, eIType type) { return UF0s(type).Select(filter, sort); }

        public void RemoveUF0(string filter, eIType type) { Remove(UF0s(type), filter); }

        private DataTable UF0s(eIType type) { return ByType(type, eTPGEScenarioDataset.StaticUF0, eTPGEScenarioDataset.DynamicUF0); }

        public DataRow[] GetOSsFromIntruder(int inumber, eIType type) { return OfIntruder(OSs(type), inumber); }

        public DataRow[] SelectOSs(string filter, string sort, eIType type) { return OSs(type).Select(filter, sort); }

        public void RemoveOSs(string filter, eIType type) { Remove(OSs(type), filter); }

        private DataTable OSs(eIType type) { return ByType(type, eTPGEScenarioDataset.StaticOSs, eTPGEScenarioDataset.DynamicOSs); }

        public DataRow[] GetWaypointsFromIntruder(int inumber, eIType type) { return OfIntruder(ByType(type, eTPGEScenarioDataset.StaticWaypoints, eTPGEScenarioDataset.DynamicWaypoints), inumber); }

        public void RemoveWaypoints(string filter, eIType type) { Remove(ByType(type, eTPGEScenarioDataset.StaticWaypoints, eTPGEScenarioDataset.DynamicWaypoints), filter); }

        public DataRow[] GetPosWaypointsFromIntruder(int inumber, eIType type) { return OfIntruder(ByType(type, eTPGEScenarioDataset.StaticPosWaypoints, eTPGEScenarioDataset.DynamicPosWaypoints), inumber); }

        public void RemovePosWaypoints(string filter, eIType type) { Remove(ByType(type, eTPGEScenarioDataset.StaticPosWaypoints, eTPGEScenarioDataset.DynamicPosWaypoints), filter); }

        public DataRow[] GetMSScheduleFromIntruder(int inumber, int maskId, long rowId, eIType type) { return OfIntruder(MSSchedule(type), inumber, "MaskID = " + maskId + " AND RowID = " + rowId); }

        public DataRow[] SelectMSSchedule(string filter, string sort, eIType type) { return MSSchedule(type).Select(filter, sort); }

        public void RemoveMSSchedule(string filter, eIType type) { Remove(MSSchedule(type), filter); }

        private DataTable MSSchedule(eIType type) { return ByType(type, eTPGEScenarioDataset.StaticMSSchedule, eTPGEScenarioDataset.DynamicMSSchedule); }

        /// <summary>
        /// Unlike the other kinds, UAT ADS-B messages are fetched with a whole filter, not an
        /// intruder's number.
        /// </summary>
        public DataRow[] GetUATADSBFromIntruder(string filter, eIType type) { return UATADSB(type).Select(filter); }

        public DataRow[] SelectUATADSBMsg(string filter, string sort, eIType type) { return UATADSB(type).Select(filter, sort); }

        public void RemoveUATADSB(string filter, eIType type) { Remove(UATADSB(type), filter); }

        private DataTable UATADSB(eIType type) { return ByType(type, eTPGEScenarioDataset.StaticUATADSB, eTPGEScenarioDataset.DynamicUATADSB); }

        /// <summary>
        /// These three tables exist once rather than per intruder kind, so their removals take no
        /// type.
        /// </summary>
        public void RemoveDUATADSBMsgSchedule(string filter) { Remove(Table(eTPGEScenarioDataset.DynamicUATADSBSchedule), filter); }

        public void RemoveOtherMS(string filter) { Remove(Table(eTPGEScenarioDataset.SDynamicOtherMS), filter); }

        public void RemoveOtherMSSchedule(string filter) { Remove(Table(eTPGEScenarioDataset.SDynamicOtherMSSchedule), filter); }
        #endregion

        #region Ground stations and video blocks
        /// <summary>
        /// Ground stations are matched on Number, their interrogations on GNumber.
        /// </summary>
        public DataRow[] GetGndStationsFromNumber(int number) { return Table(eTPGEScenarioDataset.GndStations).Select("Number = " + number); }

        public DataRow[] SelectGndStation(string filter, string sort) { return Table(eTPGEScenarioDataset.GndStations).Select(filter, sort); }

        public DataRow[] GetInterrogationFromGndStation(int number) { return Table(eTPGEScenarioDataset.GndInterrogation).Select("GNumber = " + number); }

        public DataRow[] SelectGndStationInterrogation(string filter, string sort) { return Table(eTPGEScenarioDataset.GndInterrogation).Select(filter, sort); }

        public DataRow[] SelectVDBOSs(string filter, string sort) { return Table(eTPGEScenarioDataset.VTBlockOSs).Select(filter, sort); }

        public void RemoveVDBOSs(string filter) { Remove(Table(eTPGEScenarioDataset.VTBlockOSs), filter); }

        public DataRow[] SelectVTWaypoints(string filter, string sort) { return Table(eTPGEScenarioDataset.VTBlockWaypoints).Select(filter, sort); }

        public void RemoveVTWaypoints(string filter) { Remove(Table(eTPGEScenarioDataset.VTBlockWaypoints), filter); }

        /// <summary>
        /// Writes a column of the ground station numbered so.
        /// </summary>
        public void UpdateGndStationData(int number, int column, string value)
        {
            // Every station carrying the number is written, and none leaves the table as it was;
            // the string is assigned as it is, so the column converts it to its own type.
            foreach (DataRow row in GetGndStationsFromNumber(number))
                row[column] = value;
        }

        public void UpdateVBlockData(int nblock, int column, string value)
        {
            // Only the first block carrying the number is written.
            DataRow row = GetVBlockRecord(nblock);
            if (row != null)
                row[column] = value;
        }
        #endregion

        #region Screen
        /// <summary>
        /// The channel's dynamic and static counts and spacing are those the scenario holds for the receiver chosen in the
        /// Channel list (its ND, NS and Spacing columns): bound to them, tagged and captioned with them; a count the receiver
        /// has no column for (the 1030 receiver's) is shown only.
        /// </summary>
        private void BindChannelFields()
        {
            // The channel's text loses its spaces to form the column suffix; a channel named "UAT
            // RX1" gives NDUATRX1, NSUATRX1 and SpacingUATRx1, since the spacing columns spell Rx
            // in mixed case. With nothing selected, the first channel is used.
            string receiver = (cboChannel.SelectedItem ?? mytools.PELRIZAAllChannels[0]).ToString().Replace(" ", "");
            foreach (var field in new[] { (numDynamicChannel, "ND" + receiver), (numStaticChannel, "NS" + receiver), (numSpacingChannel, "Spacing" + receiver.Replace("RX", "Rx")) })
            {
                // Decides, field by field, whether the Scenario table has a column for this
                // receiver.
                bool held = Table(eTPGEScenarioDataset.Scenario).Columns.Contains(field.Item2);
                // The old binding has to go first: a second binding on Value would throw, and a
                // receiver without the column must leave the field unbound.
                field.Item1.DataBindings.Clear();
                if (held)
                    field.Item1.DataBindings.Add("Value", dataSetScenario, "Scenario." + field.Item2, true);
                // The tag names the column even when the table has none by that name.
                field.Item1.Tag = "0,0," + field.Item2;
                field.Item1.InteractionMode = held ? NumericEditInteractionModes.Default : NumericEditInteractionModes.Indicator;
                // The control just before the field in its parent is taken as its caption: a field
                // first in its parent gives index -1 and throws, and a neighbour that isn't a
                // Label, as each field has when the constructor first calls this, keeps its text.
                Control label = field.Item1.Parent.Controls[field.Item1.Parent.Controls.GetChildIndex(field.Item1) - 1];
                if (label is Label)
                    label.Text = field.Item2;
            }
        }

        public void EnableControls(bool enable)
        {
            // Controls[0] is the panel, this control's only child, so the loop reaches every
            // field.
            foreach (Control control in Controls[0].Controls)
                control.Enabled = enable && control != ddlScenarios && control != cboTOMR;   // the lists shown only stay so
        }

        public void EnableFrequency(bool enable)
        {
            numFreq.Enabled = enable;
        }
        #endregion

        #region Pulses
        /// <summary>
        /// Pulse rows are found by the generator's name in TxId.
        /// </summary>
        public DataRow[] GetATCRBSPulse(string txId) { return OfTx(eTPGEScenarioDataset.ATCRBSPulse, txId); }

        public DataRow[] GetATCRBSPulseDeltaWidth(string txId) { return OfTx(eTPGEScenarioDataset.ATCRBSPWidth, txId); }

        public DataRow[] GetATCRBSPulseDeltaPosition(string txId) { return OfTx(eTPGEScenarioDataset.ATCRBSPPos, txId); }

        public DataRow[] GetATCRBSPulseDeltaAmplitude(string txId) { return OfTx(eTPGEScenarioDataset.ATCRBSPPwr, txId); }

        public DataRow[] GetATCRBSPulseEnable(string txId) { return OfTx(eTPGEScenarioDataset.ATCRBSPOnOff, txId); }

        public DataRow[] GetModeSPulse(string txId) { return OfTx(eTPGEScenarioDataset.ModeSPulse, txId); }

        public DataRow[] GetModeSPulseDeltaWidth(string txId) { return OfTx(eTPGEScenarioDataset.ModeSPWidth, txId); }

        public DataRow[] GetModeSPulseDeltaPosition(string txId) { return OfTx(eTPGEScenarioDataset.ModeSPPos, txId); }

        public DataRow[] GetModeSPulseDeltaAmplitude(string txId) { return OfTx(eTPGEScenarioDataset.ModeSPPwr, txId); }

        public DataRow[] GetModeSPulseEnable(string txId) { return OfTx(eTPGEScenarioDataset.ModeSPOnOff, txId); }

        private DataRow[] OfTx(eTPGEScenarioDataset table, string txId)
        {
            // Quotes in the name are doubled, as in the register name filter.
            return Table(table).Select("TxId = '" + txId.Replace("'", "''") + "'");
        }

        public void UpdateATCRBSPulseWidth(int row, short[] values) { SetPulses(eTPGEScenarioDataset.ATCRBSPWidth, row, values); }

        public void UpdateATCRBSPulsePos(int row, short[] values) { SetPulses(eTPGEScenarioDataset.ATCRBSPPos, row, values); }

        public void UpdateATCRBSPulsePwr(int row, short[] values) { SetPulses(eTPGEScenarioDataset.ATCRBSPPwr, row, values); }

        /// <summary>
        /// The on/off bytes become bools, any non-zero byte meaning on, matching the true values
        /// ResetPulses writes to the OnOff tables.
        /// </summary>
        public void UpdateATCRBSPulseEnable(int row, byte[] values) { SetPulses(eTPGEScenarioDataset.ATCRBSPOnOff, row, values.Select(v => v != 0).ToArray()); }

        public void UpdateModeSPulseWidth(int row, short[] values) { SetPulses(eTPGEScenarioDataset.ModeSPWidth, row, values); }

        public void UpdateModeSPulsePos(int row, short[] values) { SetPulses(eTPGEScenarioDataset.ModeSPPos, row, values); }

        public void UpdateModeSPulsePwr(int row, short[] values) { SetPulses(eTPGEScenarioDataset.ModeSPPwr, row, values); }

        public void UpdateModeSPulseEnable(int row, byte[] values) { SetPulses(eTPGEScenarioDataset.ModeSPOnOff, row, values.Select(v => v != 0).ToArray()); }

        /// <summary>
        /// Writes a generator's row of a pulse table: its pulses' values after the TxId column.
        /// </summary>
        private void SetPulses<T>(eTPGEScenarioDataset table, int row, T[] values)
        {
            // Cell adds rows up to the index first, so writing past the table's end grows it.
            DataRow dataRow = Cell(dataSetScenario.Tables[(int)table], row);
            // Writes no more values than there are columns after TxId: with ten pulse columns,
            // twelve values write ten, while four values leave the last six as they were.
            for (int i = 0; i < values.Length && i + 1 < dataRow.Table.Columns.Count; i++)
                dataRow[i + 1] = values[i];
        }

        private static DataRow Cell(DataTable table, int row)
        {
            // Adds rows with the column defaults until the index exists: asking for row 3 of an
            // empty table adds rows 0 to 3. A negative index makes Rows throw.
            while (table.Rows.Count <= row)
                table.Rows.Add(table.NewRow());
            return table.Rows[row];
        }

        /// <summary>
        /// Writes a cell of a table of the data set, by table, row and column.
        /// </summary>
        public void UpdatePulse(int table, int row, int column, string value) { Cell(dataSetScenario.Tables[table], row)[column] = value; }

        /// <summary>
        /// These five names make the same write, one for each kind of pulse table.
        /// </summary>
        public void UpdatePulseData(int table, int row, int column, string value) { UpdatePulse(table, row, column, value); }

        public void UpdatePulseWidthData(int table, int row, int column, string value) { UpdatePulse(table, row, column, value); }

        public void UpdatePulsePosData(int table, int row, int column, string value) { UpdatePulse(table, row, column, value); }

        public void UpdatePulsePwrData(int table, int row, int column, string value) { UpdatePulse(table, row, column, value); }

        public void UpdatePulseEnableData(int table, int row, int column, string value) { UpdatePulse(table, row, column, value); }

        /// <summary>
        /// A generator's pulses get no width, position or amplitude change and are all on.
        /// </summary>
        public void InitializeATCRBSPulseInfoTables(int generator)
        {
            // generator is both the row index and the index into LowPowerGenerators.
            ResetPulses(generator, eTPGEScenarioDataset.ATCRBSPWidth, eTPGEScenarioDataset.ATCRBSPPos, eTPGEScenarioDataset.ATCRBSPPwr, eTPGEScenarioDataset.ATCRBSPOnOff);
        }

        public void InitializeModeSPulseInfoTables(int generator)
        {
            ResetPulses(generator, eTPGEScenarioDataset.ModeSPWidth, eTPGEScenarioDataset.ModeSPPos, eTPGEScenarioDataset.ModeSPPwr, eTPGEScenarioDataset.ModeSPOnOff);
        }

        public void InitializePulseInfoTables(byte release)
        {
            // Generator i gets row i of every pulse table, so rows follow the order of
            // LowPowerGenerators; running it again overwrites those rows rather than adding new
            // ones.
            for (int i = 0; i < mytools.LowPowerGenerators.Length; i++)
            {
                InitializeATCRBSPulseInfoTables(i);
                InitializeModeSPulseInfoTables(i);
            }
        }

        private void ResetPulses(int generator, eTPGEScenarioDataset width, eTPGEScenarioDataset position, eTPGEScenarioDataset amplitude, eTPGEScenarioDataset onOff)
        {
            foreach (eTPGEScenarioDataset table in new[] { width, position, amplitude, onOff })
            {
                // The row at the generator's index, created if missing.
                DataRow row = Cell(Table(table), generator);
                // Column 0 is TxId, the generator's name, which GetATCRBSPulse and the other pulse
                // lookups match.
                row[0] = mytools.LowPowerGenerators[generator];
                for (int i = 1; i < row.Table.Columns.Count; i++)
                    row[i] = table == onOff ? true : (short)0;
            }
        }
        #endregion

        #region Schedules and settings
        /// <summary>
        /// Whether an enabled schedule of the intruder's mask runs at the time.
        /// </summary>
        public bool GetSquitterFlagAt(int inumber, int maskId, double time, eIType type)
        {
            // Only the mask's enabled schedules are tried, and the first one covering the time
            // returns true.
            foreach (DataRow row in OfIntruder(MSSchedule(type), inumber, "MaskID = " + maskId + " AND Enable = true"))
            {
                double start, stop;
                // Both ends count: a schedule from 10 to 20 covers times 10 and 20; a start or
                // stop that doesn't parse, such as an empty cell, skips that schedule.
                if (double.TryParse(row["StartTime"].ToString(), out start) && double.TryParse(row["StopTime"].ToString(), out stop) && start <= time && time <= stop)
                    return true;
            }
            return false;
        }

        public int GetWptMSScheduleCount(string filter, string sort, eIType type) { return MSSchedule(type).Select(filter, sort).Length; }

        /// <summary>
        /// Drops the schedules left without their intruder.
        /// </summary>
        public void GarbageCollectorMSSchedule(eIType type)
        {
            // The schedule tables of both kinds are swept whatever type is passed, and each row is
            // kept only when GetIntruder finds its INumber among intruders of the same kind.
            foreach (eIType kind in new[] { eIType.Static, eIType.Dynamic })
                foreach (DataRow row in MSSchedule(kind).Select())
                    if (GetIntruder(Convert.ToInt32(row["INumber"]), kind).Length == 0)
                        row.Delete();
            // Accepting the whole data set removes the deleted rows but also commits pending edits
            // in every other table.
            dataSetScenario.AcceptChanges();
        }

        public void UpdateIntrudersDoSquitter(bool doSquitter)
        {
            // Every intruder of both kinds gets the flag, disabled ones included.
            foreach (DataTable table in new[] { Table(eTPGEScenarioDataset.Statics), Table(eTPGEScenarioDataset.Dynamics) })
                foreach (DataRow row in table.Rows)
                    row["DoSquitter"] = doSquitter;
        }

        /// <summary>
        /// Holds every intruder's powers within the power mode's range for the scenario's release.
        /// </summary>
        public void UpdateIntrudersPowers(int powerMode)
        {
            short min = 0, max = 0;
            // GetPowerRange fills min and max for the release and readiness InitializeScenario
            // stored.
            mytools.GetPowerRange(release, ready25, (byte)powerMode, ref min, ref max);
            UpdateIntrudersPowers(min, max);
        }

        /// <summary>
        /// Holds every intruder's squitter and reply powers within the range.
        /// </summary>
        public void UpdateIntrudersPowers(short min, short max)
        {
            foreach (DataTable table in new[] { Table(eTPGEScenarioDataset.Statics), Table(eTPGEScenarioDataset.Dynamics) })
                foreach (DataRow row in table.Rows)
                    foreach (string col in new[] { "PowerSquitter", "PowerReply" })
                    {
                        double power;
                        // A power that doesn't parse, such as an empty cell, is left as it is.
                        if (double.TryParse(row[col].ToString(), out power))
                            row[col] = Math.Min(Math.Max(power, min), max);
                    }
        }

        public void UpdateUATADSBData(eIType type, int inumber, int mnumber, int column, string value)
        {
            // Every one of the intruder's messages numbered mnumber is written.
            foreach (DataRow row in OfIntruder(UATADSB(type), inumber, "MNumber = " + mnumber))
                row[column] = value;
        }

        /// <summary>
        /// The random schema's row, emptied first when asked.
        /// </summary>
        public void InitializeRandomSchemaTable(bool reset)
        {
            DataTable table = Table(eTPGEScenarioDataset.RandomSchema);
            // A reset removes the row outright, so Cell creates a fresh one with the column
            // defaults; without a reset, an existing row is kept as it is.
            if (reset)
                table.Rows.Clear();
            Cell(table, 0);
        }

        /// <summary>
        /// Writes row 0, creating it when the table is empty.
        /// </summary>
        public void UpdateDataRandomSchema(int column, string value) { Cell(Table(eTPGEScenarioDataset.RandomSchema), 0)[column] = value; }

        /// <summary>
        /// The squitter spacing's limits and starting value; the own and intruder power limits.
        /// </summary>
        public void InitializeScenario(byte release, bool loading, short spacingMin, short spacingMax, int spacing, short ownPower, short intrudersPower, bool ready25, bool readyVeryLow)
        {
            // Creates the Scenario row when there is none, so bindings and later writes have row
            // 0.
            DataRow row = Cell(Table(eTPGEScenarioDataset.Scenario), 0);
            row[(int)eScenarioTableCols.SquitterSpaceMin] = spacingMin;
            row[(int)eScenarioTableCols.SquitterSpaceMax] = spacingMax;
            row[(int)eScenarioTableCols.SquittersSpacing] = spacing;
            // PowerMin takes the own power and PowerMax the intruders' power, replacing the low
            // power defaults set in the constructor.
            row[(int)eScenarioTableCols.PowerMin] = ownPower;
            row[(int)eScenarioTableCols.PowerMax] = intrudersPower;
            // The spacing editor's range follows the same limits written to the row.
            numSquittersSpacing.Range = new NationalInstruments.UI.Range(spacingMin, spacingMax);
            // Kept for UpdateIntrudersPowers(int), which passes both to GetPowerRange.
            this.release = release;
            this.ready25 = ready25;
        }

        /// <summary>
        /// The intruder counts can be changed while the scenario is stopped.
        /// </summary>
        public void EnableIntruders()
        {
            // Reads StartStop when called, so it has to be called again whenever StartStop
            // changes.
            numStatic.Enabled = numDynamic.Enabled = numGndStations.Enabled = !chkStartStop.Checked;
        }

        /// <summary>
        /// A scenario with intruders can be saved and started.
        /// </summary>
        public void EnableSaveStartStop()
        {
            // Counts every row, enabled or not: no intruders but a single ground station is enough
            // to enable both.
            cmdSSave.Enabled = chkStartStop.Enabled = GetIQuantity(eIType.Static) + GetIQuantity(eIType.Dynamic) + Table(eTPGEScenarioDataset.GndStations).Rows.Count > 0;
        }
        #endregion

        #region Positions
        /// <summary>
        /// Earth's radius in nautical miles: a range divided by it is the angular distance in
        /// radians, 60 NM giving about 0.01744.
        /// </summary>
        private const double EarthRadiusNM = 3440.065;

        private IEnumerable<DataRow> AllIntruders()
        {
            // Statics first, then dynamics; both recalculations handle each row on its own, so the
            // order only decides which rows are written first.
            return Table(eTPGEScenarioDataset.Statics).Rows.Cast<DataRow>().Concat(Table(eTPGEScenarioDataset.Dynamics).Rows.Cast<DataRow>());
        }

        /// <summary>
        /// Every intruder's latitude and longitude from its range (NM) and bearing (its phase, in
        /// degrees) from the own aircraft, over the great circle.
        /// </summary>
        public void ReCalculateLatAndLong(double ownAltitude, double ownLatitude, double ownLongitude)
        {
            // The own position in radians; each intruder's bearing is converted inside the loop.
            double lat1 = ownLatitude * Math.PI / 180, long1 = ownLongitude * Math.PI / 180;
            foreach (DataRow row in AllIntruders())
            {
                double range, bearing;
                // An intruder whose Range or Phase doesn't parse keeps its latitude and longitude.
                if (!double.TryParse(row["Range"].ToString(), out range) || !double.TryParse(row["Phase"].ToString(), out bearing))
                    continue;
                double d = range / EarthRadiusNM, b = bearing * Math.PI / 180;
                // The destination point on a sphere: from own 0,0, a 60 NM range at bearing 90
                // gives lat2 = asin(0) = 0 and long2 = atan2(sin d, cos d) = d, about 0.9993
                // degrees east.
                double lat2 = Math.Asin(Math.Sin(lat1) * Math.Cos(d) + Math.Cos(lat1) * Math.Sin(d) * Math.Cos(b));
                double long2 = long1 + Math.Atan2(Math.Sin(b) * Math.Sin(d) * Math.Cos(lat1), Math.Cos(d) - Math.Sin(lat1) * Math.Sin(lat2));
                row["Latitude"] = lat2 * 180 / Math.PI;
                row["Longitude"] = long2 * 180 / Math.PI;
            }
        }

        /// <summary>
        /// Every intruder's range (NM) and bearing (its phase, in degrees) from the own aircraft,
        /// from its latitude and longitude.
        /// </summary>
        public void ReCalculateRangeAndBearing(double ownAltitude, double ownLatitude, double ownLongitude)
        {
            double lat1 = ownLatitude * Math.PI / 180, long1 = ownLongitude * Math.PI / 180;
            foreach (DataRow row in AllIntruders())
            {
                double lat, lon;
                // An intruder whose latitude or longitude doesn't parse keeps its range and phase.
                if (!double.TryParse(row["Latitude"].ToString(), out lat) || !double.TryParse(row["Longitude"].ToString(), out lon))
                    continue;
                double lat2 = lat * Math.PI / 180, dlong = lon * Math.PI / 180 - long1;
                // The haversine of the separation: from own 0,0 to 0,1, a is sin²(0.008727), about
                // 7.6e-5.
                double a = Math.Pow(Math.Sin((lat2 - lat1) / 2), 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin(dlong / 2), 2);
                // Math.Min(1, ...) keeps Asin's argument within its domain when rounding lifts
                // sqrt(a) just above 1 near opposite points; the 0,1 example gives about 60.04 NM.
                row["Range"] = 2 * Math.Asin(Math.Min(1, Math.Sqrt(a))) * EarthRadiusNM;
                double bearing = Math.Atan2(Math.Sin(dlong) * Math.Cos(lat2), Math.Cos(lat1) * Math.Sin(lat2) - Math.Sin(lat1) * Math.Cos(lat2) * Math.Cos(dlong)) * 180 / Math.PI;
                // Atan2 gives -180 to 180 degrees; adding 360 and taking the remainder maps that
                // to 0 up to 360, so -90 becomes 270 and 90 stays 90.
                row["Phase"] = (bearing + 360) % 360;
            }
        }
        #endregion

        #region Files
        /// <summary>
        /// Writes the scenario (its data set as XML, with a table of the own aircraft's values and
        /// any table given beside) to the file; false, with the reason, when it can't.
        /// </summary>
        private bool Save(string pathname, ref string msg, DataTable extra, params (string Name, object Value)[] own)
        {
            try
            {
                DataSet file = ScreenDataSet.ForFile(dataSetScenario);
                // The own aircraft's values get a table of their own, one object column per named
                // value and a single row holding the values in the same order.
                DataTable ownTable = file.Tables.Add("OwnAircraft");
                foreach (var value in own)
                    ownTable.Columns.Add(value.Name, typeof(object));
                ownTable.Rows.Add(own.Select(v => v.Value).ToArray());
                if (extra != null)
                    file.Tables.Add(extra.Copy());
                // The schema is written along with the data so that reading with ReadSchema
                // restores the tables' columns and types.
                file.WriteXml(pathname, XmlWriteMode.WriteSchema);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, from building the file's data set to writing it, returns false with
                // the exception's message.
                msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Reads a scenario written by Save into the data set; the own aircraft's values row, or
        /// null with the reason when it can't.
        /// </summary>
        private DataRow Load(string pathname, ref string msg, string extraName = null, DataTable extra = null)
        {
            try
            {
                LoadingScenario = LoadingFile = true;
                DataSet file = new DataSet();
                // The whole file is read before any table is cleared, so a file that can't be read
                // leaves the scenario as it was.
                file.ReadXml(pathname, XmlReadMode.ReadSchema);
                foreach (DataTable table in dataSetScenario.Tables)
                {
                    // Every table is emptied, so one the file doesn't hold ends up empty.
                    table.Rows.Clear();
                    if (file.Tables.Contains(table.TableName))
                        foreach (DataRow row in file.Tables[table.TableName].Rows)
                            table.Rows.Add(row.ItemArray.Take(table.Columns.Count).ToArray());
                }
                // Accepting marks the loaded rows as unchanged rather than added.
                dataSetScenario.AcceptChanges();
                if (extra != null && extraName != null && file.Tables.Contains(extraName))
                    extra.Merge(file.Tables[extraName]);
                // A file without own values yields a row of a new table with no columns, so every
                // Take then leaves its value as the caller passed it.
                return file.Tables.Contains("OwnAircraft") && file.Tables["OwnAircraft"].Rows.Count > 0 ? file.Tables["OwnAircraft"].Rows[0] : file.Tables.Add("OwnAircraft").NewRow();
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }
            finally
            {
                LoadingScenario = LoadingFile = false;
            }
        }

        private static void Take(DataRow own, string name, ref double value)
        {
            // A missing column or an empty cell leaves the caller's value untouched; otherwise
            // Convert turns the stored object into a double.
            if (own.Table.Columns.Contains(name) && own[name] != DBNull.Value)
                value = Convert.ToDouble(own[name]);
        }

        private static void Take(DataRow own, string name, ref int value)
        {
            // The same rule, for an int.
            if (own.Table.Columns.Contains(name) && own[name] != DBNull.Value)
                value = Convert.ToInt32(own[name]);
        }

        public bool SaveScenario(string pathname, byte oem, double latitude, double longitude, double altitude, double nsVelocity, double ewVelocity, double verticalRate, int modeSAA, double heading, ref string msg)
        {
            // The own aircraft's nine values, each stored under the name LoadScenario's Take calls
            // look for.
            return Save(pathname, ref msg, null, ("OEM", oem), ("Latitude", latitude), ("Longitude", longitude), ("Altitude", altitude), ("NSVelocity", nsVelocity), ("EWVelocity", ewVelocity), ("VerticalRate", verticalRate), ("ModeSAA", modeSAA), ("Heading", heading));
        }

        public bool SaveMRScenario(string pathname, byte oem, double latitude, double longitude, double altitude, double nsVelocity, double ewVelocity, double verticalRate, int modeSAA, double heading, ref string msg)
        {
            // The same file form as SaveScenario; the MR and Avidyne saves differ from it only in
            // name.
            return SaveScenario(pathname, oem, latitude, longitude, altitude, nsVelocity, ewVelocity, verticalRate, modeSAA, heading, ref msg);
        }

        public bool SaveAvidyneScenario(string pathname, byte oem, double latitude, double longitude, double altitude, double nsVelocity, double ewVelocity, double verticalRate, int modeSAA, double heading, ref string msg)
        {
            return SaveScenario(pathname, oem, latitude, longitude, altitude, nsVelocity, ewVelocity, verticalRate, modeSAA, heading, ref msg);
        }

        public bool SaveTrueMLatScenario(string pathname, byte oem, double latitude, double longitude, double altitude, double nsVelocity, double ewVelocity, double verticalRate, int modeSAA, double heading, DataTable trueMLat, ref string msg)
        {
            // Copied and renamed, so the file's table is always called TrueMLat, the name
            // LoadTrueMLatScenario looks for, while the caller's table keeps its own name.
            DataTable table = trueMLat.Copy();
            table.TableName = "TrueMLat";
            return Save(pathname, ref msg, table, ("OEM", oem), ("Latitude", latitude), ("Longitude", longitude), ("Altitude", altitude), ("NSVelocity", nsVelocity), ("EWVelocity", ewVelocity), ("VerticalRate", verticalRate), ("ModeSAA", modeSAA), ("Heading", heading));
        }

        public bool SaveMLatScenario(string pathname, double latitude, double longitude, double altitude, int modeSAA, double heading, ref string msg)
        {
            // Only five own values, without OEM, velocities or vertical rate; LoadMLatScenario
            // reads those same five.
            return Save(pathname, ref msg, null, ("Latitude", latitude), ("Longitude", longitude), ("Altitude", altitude), ("ModeSAA", modeSAA), ("Heading", heading));
        }

        public bool SaveUATScenario(string pathname, double latitude, double longitude, double altitude, int modeSAA, double heading, ref string msg)
        {
            return SaveMLatScenario(pathname, latitude, longitude, altitude, modeSAA, heading, ref msg);
        }

        public bool LoadScenario(string pathname, string mask, byte release, byte oem, ref double latitude, ref double longitude, ref double altitude, ref double nsVelocity, ref double ewVelocity, ref double verticalRate, ref int modeSAA, ref double heading, ref string msg)
        {
            // A null row means the read failed, with msg holding the reason, and the ref values
            // stay as passed.
            DataRow own = Load(pathname, ref msg);
            if (own == null)
                return false;
            Take(own, "Latitude", ref latitude);
            Take(own, "Longitude", ref longitude);
            Take(own, "Altitude", ref altitude);
            Take(own, "NSVelocity", ref nsVelocity);
            Take(own, "EWVelocity", ref ewVelocity);
            Take(own, "VerticalRate", ref verticalRate);
            Take(own, "ModeSAA", ref modeSAA);
            Take(own, "Heading", ref heading);
            return true;
        }

        public bool LoadMRScenario(string pathname, string mask, byte release, byte oem, ref double latitude, ref double longitude, ref double altitude, ref double nsVelocity, ref double ewVelocity, ref double verticalRate, ref int modeSAA, ref double heading, ref string msg)
        {
            return LoadScenario(pathname, mask, release, oem, ref latitude, ref longitude, ref altitude, ref nsVelocity, ref ewVelocity, ref verticalRate, ref modeSAA, ref heading, ref msg);
        }

        public bool LoadAvidyneScenario(string pathname, string mask, byte release, byte oem, ref double latitude, ref double longitude, ref double altitude, ref double nsVelocity, ref double ewVelocity, ref double verticalRate, ref int modeSAA, ref double heading, ref string msg)
        {
            return LoadScenario(pathname, mask, release, oem, ref latitude, ref longitude, ref altitude, ref nsVelocity, ref ewVelocity, ref verticalRate, ref modeSAA, ref heading, ref msg);
        }

        public bool LoadTrueMLatScenario(string pathname, string mask, byte release, byte oem, ref double latitude, ref double longitude, ref double altitude, ref double nsVelocity, ref double ewVelocity, ref double verticalRate, ref int modeSAA, ref double heading, ref DataTable trueMLat, ref string msg)
        {
            // Emptied first, so a file without a TrueMLat table leaves it empty rather than
            // holding earlier rows.
            trueMLat.Rows.Clear();
            DataRow own = Load(pathname, ref msg, "TrueMLat", trueMLat);
            if (own == null)
                return false;
            Take(own, "Latitude", ref latitude);
            Take(own, "Longitude", ref longitude);
            Take(own, "Altitude", ref altitude);
            Take(own, "NSVelocity", ref nsVelocity);
            Take(own, "EWVelocity", ref ewVelocity);
            Take(own, "VerticalRate", ref verticalRate);
            Take(own, "ModeSAA", ref modeSAA);
            Take(own, "Heading", ref heading);
            return true;
        }

        public bool LoadMLatScenario(string pathname, string mask, byte release, ref double latitude, ref double longitude, ref double altitude, ref int modeSAA, ref double heading, ref string msg)
        {
            DataRow own = Load(pathname, ref msg);
            if (own == null)
                return false;
            Take(own, "Latitude", ref latitude);
            Take(own, "Longitude", ref longitude);
            Take(own, "Altitude", ref altitude);
            Take(own, "ModeSAA", ref modeSAA);
            Take(own, "Heading", ref heading);
            return true;
        }

        public bool LoadUATScenario(string pathname, string mask, byte release, ref double latitude, ref double longitude, ref double altitude, ref int modeSAA, ref double heading, ref string msg)
        {
            return LoadMLatScenario(pathname, mask, release, ref latitude, ref longitude, ref altitude, ref modeSAA, ref heading, ref msg);
        }
        #endregion

        #region UAT and multilateration
        /// <summary>
        /// Whether the targets of a multilateration 1090 receiver channel (0 to 3) are sent.
        /// </summary>
        public bool EnableMLatChannel(int channel)
        {
            Switch[] data = { swhData1090Rx1, swhData1090Rx2, swhData1090Rx3, swhData1090Rx4 };
            // A channel outside 0 to 3, such as 4, gives false instead of throwing.
            return channel >= 0 && channel < data.Length && data[channel].Value;
        }

        /// <summary>
        /// Gives the UAT intruders their message start opportunities in number order: the
        /// scenario's first MSO for dynamic (static) intruders, then one step more each.
        /// </summary>
        public void ReAssignUATMSO()
        {
            // Row 0 is created if missing; its four MSO columns are passed as objects and parsed
            // by AssignMSO.
            DataRow scenario = Cell(Table(eTPGEScenarioDataset.Scenario), 0);
            AssignMSO(Table(eTPGEScenarioDataset.Dynamics), scenario[(int)eScenarioTableCols.UATDynMSO], scenario[(int)eScenarioTableCols.UATDynMSOStep]);
            AssignMSO(Table(eTPGEScenarioDataset.Statics), scenario[(int)eScenarioTableCols.UATStatMSO], scenario[(int)eScenarioTableCols.UATStatMSOStep]);
        }

        public void ReAssignUATMSO(int step)
        {
            DataRow scenario = Cell(Table(eTPGEScenarioDataset.Scenario), 0);
            // One step goes to both kinds, then both are renumbered.
            scenario[(int)eScenarioTableCols.UATDynMSOStep] = scenario[(int)eScenarioTableCols.UATStatMSOStep] = step;
            ReAssignUATMSO();
        }

        private static void AssignMSO(DataTable intruders, object first, object step)
        {
            double mso, by;
            // A first value or step that doesn't parse, such as an empty cell, leaves every MSO as
            // it is.
            if (!double.TryParse(first.ToString(), out mso) || !double.TryParse(step.ToString(), out by))
                return;
            // Sorted by Number whatever the rows' order, disabled intruders included: a first
            // value of 10 and a step of 2 give intruders 1, 2 and 3 the MSOs 10, 12 and 14.
            foreach (DataRow row in intruders.Select("", "Number ASC"))
            {
                row["MSO"] = mso;
                mso += by;
            }
        }
        #endregion

        #region Frames
        /// <summary>
        /// A message row's frame encoded again for the replying address and the own address.
        /// </summary>
        private void ReEncode(DataRow row, uint address, uint ownAddress)
        {
            byte format = 0, subfield = 0;
            string data = "", frame = "";
            uint parity = 0;
            // Type and length are read as bytes; of the parts the helper returns, only the encoded
            // frame is written back.
            mytools.SplitFrameMessage(address, ownAddress, Convert.ToByte(row["Type"]), Convert.ToByte(row["Length"]), row["Frame"].ToString(), ref format, ref subfield, ref data, ref parity, ref frame);
            row["Frame"] = frame;
        }

        public void UpdateFrameBroadcastRow(DataRow row, uint address, uint ownAddress, bool sending) { ReEncode(row, address, ownAddress); }

        public void UpdateFrameCoordinationRow(DataRow row, uint address, uint ownAddress, bool sending) { ReEncode(row, address, ownAddress); }

        /// <summary>
        /// A DF16 reply encoded again for its intruder's address.
        /// </summary>
        public void UpdateFrameDF16ReplyRow(DataRow intruder, DataRow reply, eIType type)
        {
            // The own address passed is 0, and the intruder's ModeSAA is converted to uint.
            ReEncode(reply, Convert.ToUInt32(intruder["ModeSAA"]), 0);
        }

        /// <summary>
        /// A squitter with its intruder's AF/CA field (bits 6 to 8), encoded again for its address.
        /// </summary>
        public void UpdateFrameMSSquitterRow(DataRow row, byte afca, uint address, uint ownAddress)
        {
            byte length = Convert.ToByte(row["Length"]);
            // The frame as a bit string, of which only the last length characters are kept.
            string bits = mytools.GetBinFormat(row["Frame"].ToString(), length);
            // Remove(5, 3) and Insert(5, ...) replace zero-based positions 5 to 7, bits 6 to 8;
            // afca & 7 keeps three bits, so an afca of 5 writes "101", padded to three characters.
            bits = bits.Substring(bits.Length - length).Remove(5, 3).Insert(5, Convert.ToString(afca & 7, 2).PadLeft(3, '0'));
            // Turned back into hex before being encoded again.
            row["Frame"] = mytools.GetHexFormat(bits);
            ReEncode(row, address, ownAddress);
        }

        /// <summary>
        /// Writes a field (maxbits bits from startbit, counted from the frame's first bit) of a
        /// message row's frame, then encodes the frame again for its address. A BDS register held
        /// as its 56-bit MB alone takes the field at the same place of the MB (32 bits earlier) and
        /// has no parity to encode.
        /// </summary>
        private void SetFrameBits(DataRow row, int startbit, int maxbits, long value, uint address, uint ownAddress)
        {
            byte length = Convert.ToByte(row["Length"]);
            // A frame of 112 bits or more is addressed from its first bit; a shorter row is taken
            // as the MB alone, 32 bits earlier, so a startbit of 40 becomes 8.
            int at = length >= 112 ? startbit : startbit - 32;
            string bits = mytools.GetBinFormat(row["Frame"].ToString(), length);
            bits = bits.Substring(bits.Length - length);
            // A field that doesn't fit the frame, including one starting before the MB's first
            // bit, leaves the frame unchanged.
            if (at < 0 || at + maxbits > bits.Length)
                return;
            // The value is masked to maxbits bits and padded: 12 bits of 5000 keep 904, written as
            // "001110001000".
            bits = bits.Remove(at, maxbits).Insert(at, Convert.ToString(value & ((1L << maxbits) - 1), 2).PadLeft(maxbits, '0'));
            row["Frame"] = mytools.GetHexFormat(bits);
            // Only long frames are encoded again; an MB-only row is kept as written.
            if (length >= 112)
                ReEncode(row, address, ownAddress);
        }

        /// <summary>
        /// An airborne position's altitude code (ME bits 9 to 20).
        /// </summary>
        public void UpdateAltitudeMSSquitterRow(DataRow row, int altitudeCode, uint address, uint ownAddress) { SetFrameBits(row, 40, 12, altitudeCode, address, ownAddress); }

        public void UpdateAltitudeBDSRow(DataRow row, int altitudeCode, uint address, uint ownAddress) { SetFrameBits(row, 40, 12, altitudeCode, address, ownAddress); }

        /// <summary>
        /// The position, velocity and AOS field setters all pass the caller's start and width
        /// straight to SetFrameBits and differ only in name.
        /// </summary>
        public void UpdatePosFieldsMSSquitterRow(DataRow row, int value, int startbit, int maxbits, uint address, uint ownAddress) { SetFrameBits(row, startbit, maxbits, value, address, ownAddress); }

        public void UpdateVelFieldsMSSquitterRow(DataRow row, int value, int startbit, int maxbits, uint address, uint ownAddress) { SetFrameBits(row, startbit, maxbits, value, address, ownAddress); }

        public void UpdateAOSFieldsMSSquitterRow(DataRow row, int value, int startbit, int maxbits, uint address, uint ownAddress) { SetFrameBits(row, startbit, maxbits, value, address, ownAddress); }

        public void UpdatePosFieldsBDSRow(DataRow row, int value, int startbit, int maxbits, uint address, uint ownAddress) { SetFrameBits(row, startbit, maxbits, value, address, ownAddress); }

        public void UpdateVelFieldsBDSRow(DataRow row, int value, int startbit, int maxbits, uint address, uint ownAddress) { SetFrameBits(row, startbit, maxbits, value, address, ownAddress); }

        /// <summary>
        /// The ground stations' interrogations encoded again for the own address they interrogate.
        /// </summary>
        public void UpdateGndInterrogationByOwnAddress(uint ownAddress)
        {
            // Each interrogation is encoded again with the own address given as both addresses.
            foreach (DataRow row in Table(eTPGEScenarioDataset.GndInterrogation).Rows)
                ReEncode(row, ownAddress, ownAddress);
        }
        #endregion
    }
}
