// Stand-in for the uctrlScope scope control (rtcaScope), the rest of what the front end uses: the events its controls raise, its settings data set, the measurement it holds (selected pulse, averaged phase and frequency, phase reversal), its phase and power correction tables and the remote (ITS) settings it applies.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;

namespace uctrlScope
{
    /// <summary>
    /// What the scope measured of the selected pulse (times in ns, power in dBm): the last values, the samples
    /// and sums of the averages (over emaCnst* samples when avgOn* is set) and the extremes, [0] the minimum and [1] the maximum.
    /// </summary>
    public class PulseData
    {
        public double width, posDfDataRiseEdge, riseT, fallT;
        public int pos;
        public bool avgOnWid, avgOnPos, avgOnPwr, avgOnFreq;
        public short emaCnstWid, emaCnstPos, emaCnstFreq, emaCnstPwr;
        public List<double> widthSamples = new List<double>(), riseSamples = new List<double>(), fallSamples = new List<double>(), posSamples = new List<double>(),
            posDFDataSamples = new List<double>(), freqSamples = new List<double>(), powerFSamples = new List<double>(), powerRSamples = new List<double>();
        public double widthSum, riseSum, fallSum, posSum, posDFDataSum, freqSum, powerFSum, powerRSum;
        public double[] widthXtr = new double[2], posXtr = new double[2], freqXtr = new double[2], powerXtr = new double[2];

        /// <summary>
        /// Starts the extremes again.
        /// </summary>
        public void resetMaxMin()
        {
            widthXtr = new double[2];
            posXtr = new double[2];
            freqXtr = new double[2];
            powerXtr = new double[2];
        }
    }

    public partial class rtcaScope
    {
        public delegate void switchChanged(object sender, EventArgs e);
        public delegate void chkBoxChanged(object sender, EventArgs e);
        public delegate void comboSelectionMade(object sender, EventArgs e);
        public delegate void knobChanged(object sender, EventArgs e);
        public delegate void sliderChanged(object sender, EventArgs e);
        public delegate void buttonPushed(object sender, EventArgs e);
        public delegate void cmdTrigger_OnTextChanged(object sender, EventArgs e);
        public delegate void cmdClearCh1_OnTextChanged(object sender, EventArgs e);
        public delegate void cmdClearCh2_OnTextChanged(object sender, EventArgs e);
        public delegate void cmdPreset_OnTextChanged(object sender, EventArgs e);
        public delegate void chkSignalTest_OnCheckedChanged(object sender, EventArgs e);
        public delegate void chkAutoAtt_OnCheckedChanged(object sender, EventArgs e);
        public delegate void chkUUTInterr_OnCheckedChanged(object sender, EventArgs e);
        public delegate void syncMode_OnStateChanged(object sender, ActionEventArgs e);
        public delegate void ATE_TrigSrc_OnSelectedIndexChanged(object sender, EventArgs e);
        public delegate void Port_OnSelectedIndexChanged(object sender, EventArgs e);
        public delegate void cboMeasurements_OnSelectedIndexChanged(object sender, EventArgs e);
        public delegate void cboPulseChar_OnSelectedIndexChanged(object sender, EventArgs e);
        public delegate void cboQuad_OnSelectedIndexChanged(object sender, EventArgs e);
        public delegate void whisper_shout_OnValueChanged(object sender, AfterChangeNumericValueEventArgs e);
        public delegate void SPR_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
        public delegate void numAA_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
        public delegate void timer_updatescale(object sender, EventArgs e);
        public delegate void XSecsNoInterrogations_Elapsed(object sender, System.Timers.ElapsedEventArgs e);

        public event switchChanged scope_measurement_switched, normal_single_switched, rising_falling_switched, Top_Bottom_switched;
        public event chkBoxChanged enabledCh1, enabledCh2;
        public event comboSelectionMade sourceSelectedTrig, sourceSelectedCh1, sourceSelectedCh2;
        public event knobChanged ssmpleFreqChanged;
        public event sliderChanged trigLevelChanged;
        public event buttonPushed single_shot, blkCntChanged;
        public event cmdTrigger_OnTextChanged EventTriggerOnTextChanged;
        public event cmdClearCh1_OnTextChanged EventClearCh1OnTextChanged;
        public event cmdClearCh2_OnTextChanged EventClearCh2OnTextChanged;
        public event cmdPreset_OnTextChanged EventPresetOnTextChanged;
        public event chkSignalTest_OnCheckedChanged EventSignalTestOnCheckedChanged;
        public event chkAutoAtt_OnCheckedChanged EventAutoAttOnCheckedChanged;
        public event chkUUTInterr_OnCheckedChanged EventUUTInterrogationsOnCheckedChanged;
        public event syncMode_OnStateChanged EventSyncModeOnStateChanged;
        public event ATE_TrigSrc_OnSelectedIndexChanged EventATETriggerSourceOnSelectedIndexChanged;
        public event Port_OnSelectedIndexChanged EventPortsOnSelectedIndexChanged;
        public event cboMeasurements_OnSelectedIndexChanged EventMeasurementsOnSelectedIndexChanged;
        public event cboPulseChar_OnSelectedIndexChanged EventPulseCharOnSelectedIndexChanged;
        public event cboQuad_OnSelectedIndexChanged EventScopeQuadrantOnSelectedIndexChanged;
        public event whisper_shout_OnValueChanged EventScopeWSOnValueChanged;
        public event SPR_OnAfterChangeValue EventSPROnValueChanged;
        public event numAA_OnAfterChangeValue EventScopeAAOnAfterChangeValue;
        public event timer_updatescale EventTimerUpdateScale;
        public event XSecsNoInterrogations_Elapsed EventXSecsNoInterrogationsElapsed;

        public Switch syncMode = new Switch(), RisingFallingSw = new Switch();
        public CheckBox chkCh1 = new CheckBox(), chkCh2 = new CheckBox(), chkSignalTest = new CheckBox(), chkAutoAtt = new CheckBox(), chkUUTInterr = new CheckBox();
        public ComboBox sourcesCh1 = new ComboBox(), sourcesCh2 = new ComboBox(), ATE_TrigSrc = new ComboBox();
        public Knob sampleFreq = new Knob();
        public NumericEdit blkCnt = new NumericEdit();
        public Button cmdSingle = new Button(), cmdTrigger = new Button(), cmdClearCh1 = new Button(), cmdClearCh2 = new Button(), cmdPreset = new Button();
        public Timer timerUpdateScale = new Timer { Interval = 1000 };
        public System.Timers.Timer timerNoInterrogations = new System.Timers.Timer { AutoReset = false };

        /// <summary>
        /// The scope's settings: table 0, one row, the eScopeDisplayTable columns first (27 columns; the front end reads column 26 by number).
        /// </summary>
        public DataSet dataSetScope = new DataSet("dataSetScope");
        public PulseData selectedPulseData = new PulseData();
        /// <summary>
        /// Averaged phase (degrees) of the selected port and of each port, averaged frequency (MHz).
        /// </summary>
        public double emaPh, emaFreq;
        public double[] emaPhArray = new double[4];
        /// <summary>
        /// Positions (ns) of the phase reversals the scope found, by reversal, and the reversal pulse's width.
        /// </summary>
        public int[] sprPositions = new int[113];
        public int sprWidth;
        public double[] undersampledFrqDev = new double[2];
        public int dmeCh;
        public bool dmeFreqNegative;
        /// <summary>
        /// Phase correction tables, two (ph0, ph1) per port side (8: top and bottom of ports 0 to 3), 37 points each, and each port's offset.
        /// </summary>
        public double[][] gblPh0 = new double[8][], gblPh1 = new double[8][];
        public double[] phaseOffsets = new double[8];
        public double[][] phaseTable0 = new double[2][], phaseTable1 = new double[2][], powerTable = new double[2][];
        public bool LoadedPhaseTable, LoadedPowerTable;
        /// <summary>
        /// The rounded averaged frequency the power tables were last loaded at.
        /// </summary>
        public int LastFrequencyLoaded;

        public rtcaScope()
        {
            DataTable settings = dataSetScope.Tables.Add("Display");
            foreach (string col in Enum.GetNames(typeof(eScopeDisplayTable)))
                settings.Columns.Add(col, typeof(object));
            while (settings.Columns.Count <= 26)
                settings.Columns.Add();
            settings.Rows.Add(settings.NewRow());
            for (int i = 0; i < 8; i++)
            {
                gblPh0[i] = new double[37];
                gblPh1[i] = new double[37];
            }
            LoadDefaultPhaseTable();
            LoadedPhaseTable = false;

            // each control beside a label with its name
            foreach (System.Reflection.FieldInfo field in GetType().GetFields())
                if (field.GetValue(this) is Control named)
                    named.Name = field.Name;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            foreach (Control setting in new Control[] { Scope_MeasurementSw, Normal, RisingFallingSw, TopBotSw, syncMode, chkCh1, chkCh2, sourcesTrig, sourcesCh1, sourcesCh2, ATE_TrigSrc,
                cboMeasurements, cboPulseChar, Port, cboQuad, whisper_shout, numAA, triggerLevel, SPR, sampleFreq, blkCnt, chkSignalTest, chkAutoAtt, chkUUTInterr,
                cmdSingle, cmdTrigger, cmdClearCh1, cmdClearCh2, cmdPreset })
                panel.Controls.AddRange(new Control[] { new Label { Text = setting.Name }, setting });
            Controls.Add(panel);
            Size = new System.Drawing.Size(614, 371);

            Scope_MeasurementSw.StateChanged += (s, e) => scope_measurement_switched?.Invoke(s, e);
            Normal.StateChanged += (s, e) => { timerUpdateScale.Enabled = Normal.Value; normal_single_switched?.Invoke(s, e); };
            RisingFallingSw.StateChanged += (s, e) => rising_falling_switched?.Invoke(s, e);
            TopBotSw.StateChanged += (s, e) => Top_Bottom_switched?.Invoke(s, e);
            chkCh1.CheckedChanged += (s, e) => enabledCh1?.Invoke(s, e);
            chkCh2.CheckedChanged += (s, e) => enabledCh2?.Invoke(s, e);
            sourcesTrig.SelectedIndexChanged += (s, e) => sourceSelectedTrig?.Invoke(s, e);
            sourcesCh1.SelectedIndexChanged += (s, e) => sourceSelectedCh1?.Invoke(s, e);
            sourcesCh2.SelectedIndexChanged += (s, e) => sourceSelectedCh2?.Invoke(s, e);
            sampleFreq.AfterChangeValue += (s, e) => ssmpleFreqChanged?.Invoke(s, e);
            triggerLevel.AfterChangeValue += (s, e) => trigLevelChanged?.Invoke(s, e);
            cmdSingle.Click += (s, e) => single_shot?.Invoke(s, e);
            blkCnt.AfterChangeValue += (s, e) => blkCntChanged?.Invoke(s, e);
            cmdTrigger.TextChanged += (s, e) => EventTriggerOnTextChanged?.Invoke(s, e);
            cmdClearCh1.TextChanged += (s, e) => EventClearCh1OnTextChanged?.Invoke(s, e);
            cmdClearCh2.TextChanged += (s, e) => EventClearCh2OnTextChanged?.Invoke(s, e);
            cmdPreset.TextChanged += (s, e) => EventPresetOnTextChanged?.Invoke(s, e);
            chkSignalTest.CheckedChanged += (s, e) => EventSignalTestOnCheckedChanged?.Invoke(s, e);
            chkAutoAtt.CheckedChanged += (s, e) => EventAutoAttOnCheckedChanged?.Invoke(s, e);
            chkUUTInterr.CheckedChanged += (s, e) => EventUUTInterrogationsOnCheckedChanged?.Invoke(s, e);
            syncMode.StateChanged += (s, e) => EventSyncModeOnStateChanged?.Invoke(s, e);
            ATE_TrigSrc.SelectedIndexChanged += (s, e) => EventATETriggerSourceOnSelectedIndexChanged?.Invoke(s, e);
            Port.SelectedIndexChanged += (s, e) => { SetSetting(eScopeDisplayTable.Port, Port.SelectedIndex); EventPortsOnSelectedIndexChanged?.Invoke(s, e); };
            cboMeasurements.SelectedIndexChanged += (s, e) => { SetSetting(eScopeDisplayTable.Measures, cboMeasurements.SelectedIndex); EventMeasurementsOnSelectedIndexChanged?.Invoke(s, e); };
            cboPulseChar.SelectedIndexChanged += (s, e) => EventPulseCharOnSelectedIndexChanged?.Invoke(s, e);
            cboQuad.SelectedIndexChanged += (s, e) => EventScopeQuadrantOnSelectedIndexChanged?.Invoke(s, e);
            whisper_shout.AfterChangeValue += (s, e) => EventScopeWSOnValueChanged?.Invoke(s, e);
            SPR.AfterChangeValue += (s, e) => EventSPROnValueChanged?.Invoke(s, e);
            numAA.AfterChangeValue += (s, e) => EventScopeAAOnAfterChangeValue?.Invoke(s, e);
            timerUpdateScale.Tick += (s, e) => EventTimerUpdateScale?.Invoke(s, e);
            timerNoInterrogations.Elapsed += (s, e) => EventXSecsNoInterrogationsElapsed?.Invoke(s, e);

            // The lists: trigger sources in the order the kernel is sent their position (eScopeTriggerSources), channel
            // sources, measurements (eScopeModes, the measured pulse's first), pulses (ScopePulseChar, as the kernel's signal
            // filter and the remote settings index them), the four ports the phase tables are kept for (numbered from 1 as
            // the remote settings give them) and the reply quadrants the SDX screen copies. Each starts on its first, as the
            // remote settings do, and is tagged with its name, as the front end's list picker reads a list's tag.
            TPGEUtility tools = new TPGEUtility();
            sourcesTrig.Items.AddRange(tools.TTG7000_ScopeTriggerSource);
            sourcesCh1.Items.AddRange(tools.TTG7000_ScopeChSource);
            sourcesCh2.Items.AddRange(tools.TTG7000_ScopeChSource);
            cboMeasurements.Items.AddRange(tools.TTG7000_ScopeModes);
            cboPulseChar.Items.AddRange(tools.ScopePulseChar);
            Port.Items.AddRange(new object[] { "1", "2", "3", "4" });
            cboQuad.Items.AddRange(tools.IReplyQuadrant);
            foreach (ComboBox list in new[] { sourcesTrig, sourcesCh1, sourcesCh2, cboMeasurements, cboPulseChar, Port, cboQuad })
            {
                list.DropDownStyle = ComboBoxStyle.DropDownList;
                list.Tag = list.Name;
                list.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Applies the remote settings once the front end has marked them set: the pulse and phase reversal always,
        /// with all the scope's settings (whisper-shout, AA, port, quadrant, trigger level) too. The measurement taken
        /// before no longer holds.
        /// </summary>
        public void setITS(bool all)
        {
            if (!objIts.wasset)
                return;
            if (objIts.pulse < cboPulseChar.Items.Count)
                cboPulseChar.SelectedIndex = objIts.pulse;
            SPR.Value = objIts.spr;
            if (all)
            {
                whisper_shout.Value = objIts.ws;
                numAA.Value = objIts.aa;
                triggerLevel.Value = objIts.triggerlevel;
                if (objIts.port >= 0 && objIts.port < Port.Items.Count)
                    Port.SelectedIndex = objIts.port;
                if (objIts.quadrant < cboQuad.Items.Count)
                    cboQuad.SelectedIndex = objIts.quadrant;
            }
            objIts.wasset = false;
            objIts.ready = objIts.frqready = false;
        }

        public void stopMeasurement()
        {
            timerUpdateScale.Enabled = false;
            objIts.ready = objIts.frqready = false;
        }

        /// <summary>
        /// Reports the state of the scope's switches to whoever follows them.
        /// </summary>
        public void GetSwStatus()
        {
            scope_measurement_switched?.Invoke(Scope_MeasurementSw, EventArgs.Empty);
            normal_single_switched?.Invoke(Normal, EventArgs.Empty);
            rising_falling_switched?.Invoke(RisingFallingSw, EventArgs.Empty);
            Top_Bottom_switched?.Invoke(TopBotSw, EventArgs.Empty);
        }

        /// <summary>
        /// The measured frequency error (the deviation of the carrier from its frequency).
        /// </summary>
        public double freqError()
        {
            return objIts.frequencyDeviation;
        }

        /// <summary>
        /// Position of a phase reversal, by default of the one the remote settings name.
        /// </summary>
        public int SPRposition(int reversal = -1)
        {
            return sprPositions[reversal < 0 ? objIts.spr : reversal];
        }

        public int SPRWidth()
        {
            return sprWidth;
        }

        /// <summary>
        /// Whether the antenna simulator is needed: an antenna is named by the remote settings.
        /// </summary>
        public bool SetAntennaSimulator(int oem, eTTGScenarioMode scenarioMode)
        {
            return objIts.antenna > 0;
        }

        /// <summary>
        /// No phase correction on either side.
        /// </summary>
        public void LoadDefaultPhaseTable()
        {
            LoadCustomPhaseTable(false, new double[37], new double[37]);
            LoadCustomPhaseTable(true, new double[37], new double[37]);
        }

        public void LoadCustomPhaseTable(bool bottom, double[] ph0, double[] ph1)
        {
            phaseTable0[bottom ? 1 : 0] = ph0;
            phaseTable1[bottom ? 1 : 0] = ph1;
            LoadedPhaseTable = true;
        }

        /// <summary>
        /// A side's power table (dBm by detector reading); it holds for the frequency now measured.
        /// </summary>
        public void LoadCustomPowerTable(bool bottom, double[] lut)
        {
            powerTable[bottom ? 1 : 0] = lut;
            LoadedPowerTable = true;
            LastFrequencyLoaded = (int)Math.Round(emaFreq);
        }

        private void SetSetting(eScopeDisplayTable column, object value)
        {
            dataSetScope.Tables[0].Rows[0][(int)column] = value;
        }
    }
}
