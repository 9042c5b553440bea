// The DME transmitter screen: channel, pulse, power, squitter, reply efficiency, echo, range/velocity simulation and
// ident, bound to its Display row (eDMEDisplayTableCols) and tagged "0,0,column"; the values the front end sends to the DSP; the UUT's readings and the scope.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DorbeVan;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;
using uctrlScope;

namespace AlvaLor
{
    /// <summary>
    /// Backs the DME transmitter page with a DataSet whose Display row holds every setting, plus
    /// Enable and Visible flag tables. The Num, Check, Combo and Key helpers create each control,
    /// bind it to its Display column, tag it, and add it with a label to one flow panel. The value
    /// helpers also write a control's value into the row before the front end's handler runs.
    /// SetChannelRange and SetP2PosRange keep the channel and P2 position within the limits for the
    /// channel type, and SetIdent shows the ident code fields only for a coded ident. The Get
    /// methods turn control values into the integer units the DSP takes, or turn scope readings
    /// into reply strings. SaveDMETest and LoadDMETest move the Display row to and from a text
    /// file.
    /// </summary>
    public class TPGEDMETx : UserControl
    {
        /// <summary>
        /// Each event passes on the control's sender and arguments, after the helper's write-back
        /// has run.
        /// </summary>
        public event cboDMEChannel_OnSelectedIndexChanged EventDMEChannelOnSelectedIndexChanged;
        public event cboSync_SelectedIndexChanged EventDMESyncOnSelectedIndexChanged;
        public event num_OnAfterChangeValue EventDMEChannelValueOnAfterChangeValue;
        public event num_OnAfterChangeValue EventDMEFreqOffsetOnAfterChangeValue;
        public event num_OnAfterChangeValue EventDMEP2PosOnAfterChangeValue;
        public event num_OnAfterChangeValue EventDMEPWidthOnAfterChangeValue;
        public event num_OnAfterChangeValue EventDMEPowerOnAfterChangeValue;
        public event num_OnAfterChangeValue EventDMESquitterOnAfterChangeValue;
        public event num_OnAfterChangeValue EventDMEReplyOnAfterChangeValue;
        public event chkDMEEcho_OnCheckedChanged EventDMEEchoOnCheckedChanged;
        public event num_OnAfterChangeValue EventDMEEchoPwrOnAfterChangeValue;
        public event num_OnAfterChangeValue EventDMERangeOnAfterChangeValue;
        public event num_OnAfterChangeValue EventDMEVelocityOnAfterChangeValue;
        public event num_OnAfterChangeValue EventDMEAccelerationOnAfterChangeValue;
        public event cboDMENormal_OnSelectedIndexChanged EventDMENormalOnSelectedIndexChanged;
        public event cboDMEDirection_OnSelectedIndexChanged EventDMEDirectionOnSelectedIndexChanged;
        public event cboDMEIdent_OnSelectedIndexChanged EventDMEIdentOnSelectedIndexChanged;
        public event txtDMEIdentCode_OnTextChanged EventDMEIdentCodeOnTextChanged;
        public event txtDMEIdentCode_OnValidated EventDMEIdentCodeOnValidated;
        public event num_OnAfterChangeValue EventDMEDotTimeOnAfterChangeValue;
        public event num_OnAfterChangeValue EventDMEDashTimeOnAfterChangeValue;
        public event num_OnAfterChangeValue EventDMESpaceTimeOnAfterChangeValue;
        public event num_OnAfterChangeValue EventDMECharSpaceOnAfterChangeValue;
        public event num_OnAfterChangeValue EventDMECodeRateOnAfterChangeValue;
        public event cboDMEPulseChar_OnSelectedIndexChanged EventDMEPulseCharOnSelectedIndexChanged;
        public event DMEtriggerLevel_OnAfterChangeValue EventDMETriggerLevelOnAfterChangeValue;
        public event num_OnAfterChangeValue EventDMECabLossOnAfterChangeValue;
        public event num_OnAfterChangeValue EventDMECabLossBotAfterChangeValue;
        public event chkDMESuppressionOut_OnCheckedChanged EventDMESuppressionOutOnCheckedChanged;
        public event num_OnAfterChangeValue EventDMESuppresionPercOnAfterChangeValue;
        public event cmdDMELoad_OnTextChanged EventDMELoadOnTextChanged;
        public event cmdDMEReset_OnTextChanged EventDMEResetOnTextChanged;
        public event cmdDMESave_OnTextChanged EventDMESaveOnTextChanged;
        public event chkDMEStartStop_OnCheckedChanged EventDMEStartStopOnCheckedChanged;
        public event num_OnAfterChangeValue EventDMEChannelXYOnAfterChangeValue;
        public event num_OnAfterChangeValue EventDMEFreqOnAfterChangeValue;
        public event chkDMESelfInterr_OnCheckedChanged EventDMESelfInterrogationOnCheckedChanged;
        public event chkDMEEqualizer_OnCheckedChanged EventDMEEqualizerOnCheckedChanged;
        public event EventHandler EventDMEChannelOnRangeChanged;

        /// <summary>Set while the page is filled; the front end's handlers then write nothing back.</summary>
        public bool LoadingPage;
        /// <summary>Set while a remote command sets the controls; the front end then skips its page refreshes.</summary>
        public bool LoadingFromExternalSource;
        /// <summary>The page refresh a channel, ident or range change asks of the front end, which clears it.</summary>
        public eActionEvent actionEvent;
        /// <summary>The UUT's last radial velocity (tenths of a knot), negative inbound.</summary>
        public int current_velocity;
        /// <summary>Milliseconds between the periodic UUT queries.</summary>
        public double PeriodicQueriesRate = 1000;

        /// <summary>
        /// Its locale is invariant. Tables[0] is Display, [1] Enable and [2] Visible, in the order
        /// the constructor adds them.
        /// </summary>
        public DataSet datasetDMETx;
        /// <summary>
        /// The scope page is part of the panel, and several methods read or set its values
        /// directly.
        /// </summary>
        public rtcaScope measScope = new rtcaScope();
        public ComboBox cboChannel, cboSync, cboIdent, cboNormal, cboDirection, cboPulseChar;
        public CheckBox chkEcho, chkEqualizer, chkSelfInterr, chkStartStop, chkSuppressionOut;
        public NumericEdit numChannel, numSquitter, numReply, numPower, numRange, numVelocity, numAcceleration, numFreq, numFreqOffset,
            numP2Pos, numPWidth, numEchoPwr, numCabLoss, numCabLossBot, numSuppresionPerc, numDotTime, numDashTime, numSpaceTime,
            numCharSpace, numCodeRate;
        // The UUT's readings, set by the front end from the DSP's answers.
        public NumericEdit numChannelXY, numRxFreq, numPRF, numCalcRange, numCalcVelocity;
        public TextBox txtIdentCode, txtCalcDirection;
        public Slide triggerLevel;
        public GroupBox grpRxFreq;
        public Button cmdLoad, cmdSave, cmdReset;

        /// <summary>
        /// Turns a VOR frequency into a DME channel for the channel-number indicator.
        /// </summary>
        private TPGEContainer myContainer;
        /// <summary>
        /// Every helper adds to this panel, and EnableControls walks its controls.
        /// </summary>
        private FlowLayoutPanel panel;

        // Display row defaults in eDMEDisplayTableCols order: channel 17X on 1041 MHz, power within the DME generators' -90 to -20 dBm.
        private static readonly object[] defaults = { "DMEX", 17D, 0D, 0D, false, -50D, 0D, 0D, "Outbound", false, "Load", "Save", "Reset",
            1D, 126D, 17D, -90D, -20D, 1D, 0D, 1041D, 12D, 0D, 0D, 0D, "Normal", "IdentOff", "DME_X_P1", 0D, 0D, 0D, false, 0D, "", 0D, "",
            0D, 0D, 0D, 0D, 0D, 4.1D, 19.9D, 1D, 0.1D, false, "Interrogation", false };

        public TPGEDMETx(TPGEContainer mc)
        {
            myContainer = mc;
            datasetDMETx = new DataSet("datasetDMETx") { Locale = CultureInfo.InvariantCulture };
            DataTable display = datasetDMETx.Tables.Add(eTPGEDMEDataSet.Display.ToString());
            // Each column takes its type from its default's runtime type, so "DMEX" makes a string
            // column, 17D a double and false a bool. The defaults array needs one entry per enum
            // name, in the same order.
            string[] cols = Enum.GetNames(typeof(eDMEDisplayTableCols));
            for (int i = 0; i < cols.Length; i++)
                display.Columns.Add(cols[i], defaults[i].GetType()).DefaultValue = defaults[i];
            DataTable enable = datasetDMETx.Tables.Add(eTPGEDMEDataSet.Enable.ToString());
            // Everything starts enabled and hidden.
            foreach (string col in Enum.GetNames(typeof(eDMETxEnableTableCols)))
                enable.Columns.Add(col, typeof(bool)).DefaultValue = true;
            DataTable visible = datasetDMETx.Tables.Add(eTPGEDMEDataSet.Visible.ToString());
            foreach (string col in Enum.GetNames(typeof(eDMETxVisibleTableCols)))
                visible.Columns.Add(col, typeof(bool)).DefaultValue = false;

            panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            Controls.Add(panel);
            Size = new System.Drawing.Size(620, 837);
            // The items are the enum's names in order, so SelectedIndex equals the enum value,
            // which IsYChannel, SetChannelRange and GetDMEFlag compare against.
            cboChannel = Combo("Channel", Enum.GetNames(typeof(eDMEChannels)));
            cboChannel.SelectedIndexChanged += (s, e) => EventDMEChannelOnSelectedIndexChanged?.Invoke(s, e);
            numChannel = Num("ChannelValue");
            numChannel.RangeChanged += (s, e) => EventDMEChannelOnRangeChanged?.Invoke(s, e);
            // A named handler, because it must set the channel-number indicator before the event
            // is raised.
            numChannel.AfterChangeValue += numChannel_AfterChangeValue;
            // A reading that is not bound to Display and is set only by this class or the front
            // end.
            numChannelXY = Num(null, "ChannelXY");
            numChannelXY.AfterChangeValue += (s, e) => EventDMEChannelXYOnAfterChangeValue?.Invoke(s, e);
            numFreq = Num("Frequency");
            numFreq.AfterChangeValue += (s, e) => EventDMEFreqOnAfterChangeValue?.Invoke(s, e);
            numFreqOffset = Num("FreqOffset");
            numFreqOffset.AfterChangeValue += (s, e) => EventDMEFreqOffsetOnAfterChangeValue?.Invoke(s, e);
            grpRxFreq = new GroupBox { Text = "Rx Frequency (MHz)", Height = 50 };
            // Built directly rather than through Num, so it sits inside its group box with no
            // label and no binding.
            numRxFreq = new NumericEdit { Tag = "0,-1,", InteractionMode = NumericEditInteractionModes.Indicator, Dock = DockStyle.Fill };
            grpRxFreq.Controls.Add(numRxFreq);
            panel.Controls.Add(grpRxFreq);
            cboPulseChar = Combo("PulseChar", Enum.GetNames(typeof(eDMEPulseMeasurement)));
            cboPulseChar.SelectedIndexChanged += (s, e) => EventDMEPulseCharOnSelectedIndexChanged?.Invoke(s, e);
            numP2Pos = Num("P2Position");
            numP2Pos.AfterChangeValue += (s, e) => EventDMEP2PosOnAfterChangeValue?.Invoke(s, e);
            numPWidth = Num("PWidth");
            numPWidth.AfterChangeValue += (s, e) => EventDMEPWidthOnAfterChangeValue?.Invoke(s, e);
            numPower = Num("Power");
            // The power control's limits, which GetTxPowerMinimum also reports.
            numPower.Range = new Range(-90, -20);
            numPower.AfterChangeValue += (s, e) => EventDMEPowerOnAfterChangeValue?.Invoke(s, e);
            numSquitter = Num("Squitter");
            numSquitter.AfterChangeValue += (s, e) => EventDMESquitterOnAfterChangeValue?.Invoke(s, e);
            numReply = Num("ReplyEfficiency");
            numReply.AfterChangeValue += (s, e) => EventDMEReplyOnAfterChangeValue?.Invoke(s, e);
            chkEcho = Check("Echo");
            chkEcho.CheckedChanged += (s, e) => EventDMEEchoOnCheckedChanged?.Invoke(s, e);
            numEchoPwr = Num("EchoPower");
            numEchoPwr.AfterChangeValue += (s, e) => EventDMEEchoPwrOnAfterChangeValue?.Invoke(s, e);
            // GetDMEFlag sends the index of this list, so the order fixes the codes: Interrogation
            // 0, Reply 1, Echo 2, Ident 3, Squitter 4.
            cboSync = Combo("Sync", new object[] { "Interrogation", "Reply", "Echo", "Ident", "Squitter" });
            cboSync.SelectedIndexChanged += (s, e) => EventDMESyncOnSelectedIndexChanged?.Invoke(s, e);
            cboNormal = Combo("Mode", Enum.GetNames(typeof(eDMESimulaMode)));
            cboNormal.SelectedIndexChanged += (s, e) => EventDMENormalOnSelectedIndexChanged?.Invoke(s, e);
            numRange = Num("Range");
            numRange.AfterChangeValue += (s, e) => EventDMERangeOnAfterChangeValue?.Invoke(s, e);
            numVelocity = Num("Velocity");
            numVelocity.AfterChangeValue += (s, e) => EventDMEVelocityOnAfterChangeValue?.Invoke(s, e);
            cboDirection = Combo("Direction", Enum.GetNames(typeof(eDMESimulaDirection)));
            cboDirection.SelectedIndexChanged += (s, e) => EventDMEDirectionOnSelectedIndexChanged?.Invoke(s, e);
            numAcceleration = Num("Acceleration");
            numAcceleration.AfterChangeValue += (s, e) => EventDMEAccelerationOnAfterChangeValue?.Invoke(s, e);
            cboIdent = Combo("Ident", Enum.GetNames(typeof(eDMEIdents)));
            cboIdent.SelectedIndexChanged += (s, e) => EventDMEIdentOnSelectedIndexChanged?.Invoke(s, e);
            // MaxLength limits typing to eight characters, the length GetIdentity sends.
            txtIdentCode = new TextBox { Tag = "0,0,IdentCode", MaxLength = 8 };
            txtIdentCode.DataBindings.Add("Text", datasetDMETx, "Display.IdentCode", true);
            txtIdentCode.TextChanged += (s, e) => EventDMEIdentCodeOnTextChanged?.Invoke(s, e);
            txtIdentCode.Validated += (s, e) => EventDMEIdentCodeOnValidated?.Invoke(s, e);
            panel.Controls.AddRange(new Control[] { new Label { Text = "IdentCode" }, txtIdentCode });
            numDotTime = Num("DotTime");
            numDotTime.AfterChangeValue += (s, e) => EventDMEDotTimeOnAfterChangeValue?.Invoke(s, e);
            numDashTime = Num("DashTime");
            numDashTime.AfterChangeValue += (s, e) => EventDMEDashTimeOnAfterChangeValue?.Invoke(s, e);
            numSpaceTime = Num("SpaceTime");
            numSpaceTime.AfterChangeValue += (s, e) => EventDMESpaceTimeOnAfterChangeValue?.Invoke(s, e);
            numCharSpace = Num("CharSpace");
            numCharSpace.AfterChangeValue += (s, e) => EventDMECharSpaceOnAfterChangeValue?.Invoke(s, e);
            numCodeRate = Num("Coderate");
            numCodeRate.AfterChangeValue += (s, e) => EventDMECodeRateOnAfterChangeValue?.Invoke(s, e);
            // Bound directly, so a change is not written back by WriteBack. The scope receives the
            // level only in InitializeMeasuredPulse.
            triggerLevel = new Slide { Tag = "0,0,TriggerLevel" };
            triggerLevel.DataBindings.Add("Value", datasetDMETx, "Display.TriggerLevel", true);
            triggerLevel.AfterChangeValue += (s, e) => EventDMETriggerLevelOnAfterChangeValue?.Invoke(s, e);
            panel.Controls.AddRange(new Control[] { new Label { Text = "TriggerLevel" }, triggerLevel });
            numCabLoss = Num("CableLoss");
            // The scope receives the new cable loss at once, before the front end's handler runs.
            numCabLoss.AfterChangeValue += (s, e) => { measScope.CableLoss = numCabLoss.Value; EventDMECabLossOnAfterChangeValue?.Invoke(s, e); };
            numCabLossBot = Num("CableLossBot");
            numCabLossBot.AfterChangeValue += (s, e) => EventDMECabLossBotAfterChangeValue?.Invoke(s, e);
            chkSuppressionOut = Check("Suppression");
            chkSuppressionOut.CheckedChanged += (s, e) => EventDMESuppressionOutOnCheckedChanged?.Invoke(s, e);
            numSuppresionPerc = Num("SuppressionPerc");
            numSuppresionPerc.AfterChangeValue += (s, e) => EventDMESuppresionPercOnAfterChangeValue?.Invoke(s, e);
            chkSelfInterr = Check("SelfInterr");
            chkSelfInterr.CheckedChanged += (s, e) => EventDMESelfInterrogationOnCheckedChanged?.Invoke(s, e);
            chkEqualizer = Check("Equalizer");
            chkEqualizer.CheckedChanged += (s, e) => EventDMEEqualizerOnCheckedChanged?.Invoke(s, e);
            chkStartStop = Check("StartStop");
            chkStartStop.CheckedChanged += (s, e) => EventDMEStartStopOnCheckedChanged?.Invoke(s, e);
            // Like the other keys, these raise their event when the bound caption changes, not on
            // a click.
            cmdLoad = Key("Load");
            cmdLoad.TextChanged += (s, e) => EventDMELoadOnTextChanged?.Invoke(s, e);
            cmdSave = Key("Save");
            cmdSave.TextChanged += (s, e) => EventDMESaveOnTextChanged?.Invoke(s, e);
            cmdReset = Key("Reset");
            cmdReset.TextChanged += (s, e) => EventDMEResetOnTextChanged?.Invoke(s, e);
            // Readings the front end fills from the UUT, shown but not editable.
            numPRF = Num(null, "PRF");
            numCalcRange = Num(null, "CalcRange");
            numCalcVelocity = Num(null, "CalcVelocity");
            txtCalcDirection = new TextBox { ReadOnly = true };
            // The scope is added last, and EnableControls leaves it out.
            panel.Controls.AddRange(new Control[] { new Label { Text = "Direction" }, txtCalcDirection, measScope });
        }

        /// <summary>A numeric bound to a Display column; with no column, a reading the front end sets, labelled with its name.</summary>
        private NumericEdit Num(string column, string reading = "")
        {
            // "0,-1," marks a reading with no column, and "0,0,name" a bound setting.
            NumericEdit num = new NumericEdit { Tag = column == null ? "0,-1," : "0,0," + column };
            if (column == null)
                num.InteractionMode = NumericEditInteractionModes.Indicator;
            else
            {
                num.DataBindings.Add("Value", datasetDMETx, "Display." + column, true);
                // Subscribed here, before the caller adds its own handler, so the value is in the
                // row before the front end sees the change.
                num.AfterChangeValue += (s, e) => WriteBack(num, "Value");
            }
            // A reading is labelled with its name, and a setting with its column.
            panel.Controls.AddRange(new Control[] { new Label { Text = column ?? reading }, num });
            return num;
        }

        private CheckBox Check(string column)
        {
            CheckBox chk = new CheckBox { Text = column, Tag = "0,0," + column };
            chk.DataBindings.Add("Checked", datasetDMETx, "Display." + column, true);
            chk.CheckedChanged += (s, e) => WriteBack(chk, "Checked");
            panel.Controls.Add(chk);
            return chk;
        }

        private ComboBox Combo(string column, object[] items)
        {
            ComboBox cbo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Tag = "0,0," + column };
            cbo.Items.AddRange(items);
            cbo.DataBindings.Add("SelectedItem", datasetDMETx, "Display." + column, true);
            // A change that leaves nothing selected is not written back.
            cbo.SelectedIndexChanged += (s, e) => { if (cbo.SelectedItem != null) WriteBack(cbo, "SelectedItem"); };
            panel.Controls.AddRange(new Control[] { new Label { Text = column }, cbo });
            return cbo;
        }

        /// <summary>
        /// Keys bind their caption but get no write-back.
        /// </summary>
        private Button Key(string column)
        {
            Button cmd = new Button { Text = column, Tag = "0,0," + column };
            cmd.DataBindings.Add("Text", datasetDMETx, "Display." + column, true);
            panel.Controls.Add(cmd);
            return cmd;
        }

        /// <summary>
        /// A control's value reaches its Display column as it changes, before the front end's handler runs (which
        /// reads the row, and some of which write nothing), so a later change of the row does not put the old value back.
        /// </summary>
        private void WriteBack(Control control, string property)
        {
            // With no Display row there is nothing to write to.
            if (Display != null)
                control.DataBindings[property].WriteValue();
        }

        private DataRow Display
        {
            get { return datasetDMETx.Tables[0].Rows.Count > 0 ? datasetDMETx.Tables[0].Rows[0] : null; }
        }

        /// <summary>X channels (DMEX, 0VOR, MHZX) against Y channels (DMEY, 5VOR, MHZY).</summary>
        private bool IsYChannel
        {
            // A SelectedIndex of -1, meaning nothing selected, counts as X.
            get { int i = cboChannel.SelectedIndex; return i == (int)eDMEChannels.DMEY || i == (int)eDMEChannels.VOR5Pair || i == (int)eDMEChannels.MHZY; }
        }

        /// <summary>
        /// The channel value's range for a channel type: channels 1 to 126, VOR pairs 108.00 to 135.90 MHz,
        /// frequencies 952 to 1223 MHz; a value out of it goes to the type's first channel (17, 108, 1041).
        /// </summary>
        public void SetChannelRange(int index)
        {
            // These are the DME channel values: 1 to 126, starting at 17, in whole steps.
            double min = 1, max = 126, init = 17, step = 1, precision = 0;
            if (index == (int)eDMEChannels.VOR5Pair || index == (int)eDMEChannels.VOR0Pair)
            {
                // VOR frequencies step by 0.05 and show two decimals.
                min = 108; max = 135.9; init = 108; step = 0.05; precision = 2;
            }
            else if (index == (int)eDMEChannels.MHZX || index == (int)eDMEChannels.MHZY)
            {
                // Frequencies keep the whole step and no decimals.
                min = 952; max = 1223; init = 1041;
            }
            if (Display != null)
            {
                // These names must be Display columns, or the assignment throws.
                Display["ChannelValueMin"] = min;
                Display["ChannelValueMax"] = max;
                Display["ChannelValueInit"] = init;
                Display["ChannelStep"] = step;
                Display["ChannelPrecision"] = precision;
            }
            // Tested before the new limits are applied. For example, a change from DME to MHz
            // sends 17 to 1041, and a change from DME to VOR sends 17 to 108, while a change from
            // VOR to DME keeps 108, which lies within 1 to 126.
            bool outside = numChannel.Value < min || numChannel.Value > max;
            numChannel.CoercionInterval = step;
            numChannel.FormatMode = NumericFormatMode.CreateSimpleDoubleMode((int)precision);
            numChannel.Range = new Range(min, max);
            if (outside)
                numChannel.Value = init;
            // P2's limits depend on X or Y, which the channel type may just have changed.
            SetP2PosRange();
            // Cleared by the front end after its refresh.
            actionEvent = eActionEvent.RefreshPagesOnly;
        }

        /// <summary>P2's position around its X (12 us) or Y (30 us) spacing, within 7.9 us.</summary>
        public void SetP2PosRange()
        {
            double nominal = IsYChannel ? 30 : 12;
            if (Display != null)
            {
                Display["P2PosMin"] = nominal - 7.9;
                Display["P2PosMax"] = nominal + 7.9;
            }
            // For example, on a Y channel with P2 at 12, the distance to 30 is 18, which exceeds
            // 7.9, so P2 goes to 30 within 22.1 to 37.9.
            bool outside = Math.Abs(numP2Pos.Value - nominal) > 7.9;
            numP2Pos.Range = new Range(nominal - 7.9, nominal + 7.9);
            if (outside)
                numP2Pos.Value = nominal;
        }

        /// <summary>The code's fields are shown for a coded ident only.</summary>
        public void SetIdent(int index)
        {
            bool code = index == (int)eDMEIdents.Code;
            foreach (Control c in new Control[] { txtIdentCode, numDotTime, numDashTime, numSpaceTime, numCharSpace, numCodeRate })
                c.Enabled = code;
            // Tables[2] is Visible, and its flags are set only if a row exists.
            DataTable visible = datasetDMETx.Tables[2];
            if (visible.Rows.Count > 0)
            {
                foreach (string col in new[] { "IdentCode", "DotTime", "DashTime", "SpaceTime", "CharSpace", "Coderate" })
                    visible.Rows[0][col] = code;
                visible.AcceptChanges();
            }
            actionEvent = eActionEvent.RefreshPagesOnly;
        }

        /// <summary>
        /// The channel as the DSP takes it (its number, positive on Y, negative on X) follows a DME channel or
        /// a VOR frequency; a frequency channel is sent as it is.
        /// </summary>
        private void numChannel_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            int index = cboChannel.SelectedIndex;
            if (index == (int)eDMEChannels.DMEX || index == (int)eDMEChannels.DMEY)
                numChannelXY.Value = IsYChannel ? numChannel.Value : -numChannel.Value;
            else if (index == (int)eDMEChannels.VOR5Pair || index == (int)eDMEChannels.VOR0Pair)
            {
                // The channel comes back as a number followed by X or Y. For example, "17X" parses
                // to 17 and is sent as -17. A reply too short or not numeric leaves the indicator
                // as it was.
                string channel = myContainer.GetDMEChannel(numChannel.Value);
                int number;
                if (channel.Length > 1 && int.TryParse(channel.Substring(0, channel.Length - 1), out number))
                    numChannelXY.Value = channel.EndsWith("Y") ? number : -number;
            }
            // Raised after the indicator is set, so subscribers read the new channel number.
            EventDMEChannelValueOnAfterChangeValue?.Invoke(sender, e);
        }

        public void EnableControls(bool status)
        {
            // Only the panel's direct children are walked. numRxFreq follows its group box.
            foreach (Control c in panel.Controls)
                if (c != measScope)
                    c.Enabled = status;
        }

        public void EnableScopeMeasurement()
        {
            // The scope's measurement runs while StartStop is checked.
            measScope.Normal.Value = chkStartStop.Checked;
        }

        /// <summary>The scope measures the screen's pulse at its trigger level, the measurement switched off.</summary>
        public void InitializeMeasuredPulse()
        {
            measScope.Scope_MeasurementSw.Value = false;
            // the scope's pulse of that name (DME_X_P1 is its DMEXP1)
            measScope.cboPulseChar.SelectedItem = Convert.ToString(cboPulseChar.SelectedItem).Replace("_", "");
            measScope.triggerLevel.Value = triggerLevel.Value;
            measScope.CableLoss = numCabLoss.Value;
        }

        /// <summary>Clears the UUT's readings before it is read again.</summary>
        public void InitializeUUTReading()
        {
            numPRF.Value = 0;
            numCalcRange.Value = 0;
            numCalcVelocity.Value = 0;
            current_velocity = 0;
            txtCalcDirection.Text = "";
        }

        /// <summary>Stops the test and puts the Display row back to its defaults.</summary>
        public void ResetControls()
        {
            // Unchecked before LoadingPage is raised, so the stop goes through the usual
            // write-back and start/stop event.
            chkStartStop.Checked = false;
            LoadingPage = true;
            if (Display != null)
            {
                // Each column gets back its DefaultValue, which came from the defaults array.
                foreach (DataColumn col in datasetDMETx.Tables[0].Columns)
                    Display[col] = col.DefaultValue;
                datasetDMETx.AcceptChanges();
            }
            // Applies the limits for the channel type to the reset values, and asks for a page
            // refresh.
            SetChannelRange(cboChannel.SelectedIndex);
            LoadingPage = false;
        }

        /// <summary>The switch the antenna power path takes for the power: 2 (attenuator) to -40 dBm, 0 to -20, 1 (amplifier) above.</summary>
        public int GetAntennaPowerSwitch()
        {
            return new TPGEUtility().GetAntennaPwrSwitch(0, true, numPower.Value);
        }

        /// <summary>
        /// The test's flags: modeFlags (ref) the channel's Y bit (0), ident mode (1-2), sync (3-5) and the
        /// decrement-one-NM mode (6); the returned byte transmit on (0), echo (1), equalizer (2), self interrogation (3).
        /// </summary>
        public byte GetDMEFlag(ref byte modeFlags)
        {
            // For example, a Y channel (1) with ident index 2 (4) and sync index 3 (24), and no
            // decrement mode, gives 29. Math.Max turns a missing selection (-1) into 0.
            modeFlags = (byte)((IsYChannel ? 1 : 0) | (Math.Max(cboIdent.SelectedIndex, 0) << 1) | (Math.Max(cboSync.SelectedIndex, 0) << 3) | (cboNormal.SelectedIndex == (int)eDMESimulaMode.DecrementOneNMI ? 0x40 : 0));
            // For example, transmit on with echo gives 3.
            return (byte)((chkStartStop.Checked ? 1 : 0) | (chkEcho.Checked ? 2 : 0) | (chkEqualizer.Checked ? 4 : 0) | (chkSelfInterr.Checked ? 8 : 0));
        }

        private static short Tenths(double value)
        {
            // For example, -50.3 becomes -503.
            return (short)Math.Round(value * 10);
        }

        /// <summary>Echo power, tenths of a dB.</summary>
        public short GetEchoPower() { return Tenths(numEchoPwr.Value); }
        /// <summary>Transmitted power, tenths of a dBm.</summary>
        public short GetTxPower() { return Tenths(numPower.Value); }
        /// <summary>
        /// The lower power limit in tenths: -90 becomes -900.
        /// </summary>
        public short GetTxPowerMinimum() { return Tenths(numPower.Range.Minimum); }
        /// <summary>Ident code rate, tenths.</summary>
        public short GetIdentRate() { return Tenths(numCodeRate.Value); }
        /// <summary>Reply efficiency, percent.</summary>
        public short GetReplyEfficiency() { return (short)Math.Round(numReply.Value); }
        /// <summary>Pulse width, ns.</summary>
        public short GetPulseWidth() { return (short)Math.Round(numPWidth.Value * 1000); }
        /// <summary>P2 position, ns.</summary>
        public short GetP2Position() { return (short)Math.Round(numP2Pos.Value * 1000); }
        /// <summary>Ident dot, dash, space and character durations, in 10 ms.</summary>
        public byte GetDotDuration() { return (byte)Math.Round(numDotTime.Value / 10); }
        /// <summary>
        /// For example, 100 ms divided by 10 gives 10.
        /// </summary>
        public byte GetDashDuration() { return (byte)Math.Round(numDashTime.Value / 10); }
        public byte GetSpaceDuration() { return (byte)Math.Round(numSpaceTime.Value / 10); }
        public byte GetCharacterDuration() { return (byte)Math.Round(numCharSpace.Value / 10); }

        /// <summary>The ident code's 8 characters, space padded.</summary>
        public byte[] GetIdentity()
        {
            // Cut to eight characters, then padded with spaces, so "ABC" is sent as "ABC" plus
            // five spaces. Characters outside ASCII become '?'.
            string code = txtIdentCode.Text.Length > 8 ? txtIdentCode.Text.Substring(0, 8) : txtIdentCode.Text;
            return Encoding.ASCII.GetBytes(code.PadRight(8));
        }

        /// <summary>Simulated range, hundredths of a NM, as the DSP answers it.</summary>
        public ushort GetDistance() { return (ushort)Math.Round(numRange.Value * 100); }

        /// <summary>Simulated radial velocity, tenths of a knot as the DSP answers it, negative inbound.</summary>
        public int GetRadialVelocity()
        {
            // For example, 250.4 knots becomes 2504, or -2504 when inbound.
            int velocity = (int)Math.Round(numVelocity.Value * 10);
            return cboDirection.SelectedIndex == (int)eDMESimulaDirection.Inbound ? -velocity : velocity;
        }

        /// <summary>
        /// The cast drops the fraction: 2.7 becomes 2.
        /// </summary>
        public short GetAcceleration() { return (short)numAcceleration.Value; }

        public string GetMeasFreqInfo()
        {
            measScope.objIts.dataformat = 2;
            return "FREQUENCY=" + measScope.GetFreqComposite();
        }

        public string GetMeasFreqValue()
        {
            measScope.objIts.dataformat = 2;
            // The frequency is the first comma-separated field of the scope's composite reply. If
            // it does not parse, 0 is used.
            string sv = measScope.GetFreqComposite().Split(',')[0];
            double value;
            // For example, 1041.237 is returned as " 1041.24" followed by CR LF.
            return " " + (double.TryParse(sv, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? Math.Round(value, 2, MidpointRounding.AwayFromZero) : 0).ToString("0000.00", CultureInfo.InvariantCulture) + "\r\n";
        }

        /// <summary>The measured pulse's power: in watts (punit 0, "-" for none) or dBm.</summary>
        public string GetMeasPowerInfo(byte punit)
        {
            measScope.objIts.dataformat = 2;
            string sv = measScope.GetPulseAmplitude();
            double value;
            // A reading that does not parse leaves value at 0, which is reported as "POWER= -" in
            // watts.
            double.TryParse(sv, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            if (punit != 0)
                return "POWERDBM=" + sv;
            // Converts dBm to milliwatts, then milliwatts to watts: 30 dBm is 1000 mW, reported as
            // "1.0".
            return value == 0 ? "POWER= -" : "POWER=" + (Math.Pow(10, value / 10) * .001).ToString("0.0", CultureInfo.InvariantCulture);
        }

        public string GetMeasPowerValue()
        {
            measScope.objIts.dataformat = 2;
            double value;
            double.TryParse(measScope.GetPulseAmplitude(), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            // For example, 53 dBm is about 199.5 W, returned as " 0200". A reading that does not
            // parse gives 0 dBm, which is 0.001 W and shows as "0000".
            return " " + Math.Round(Math.Pow(10, value / 10) * .001, 0, MidpointRounding.AwayFromZero).ToString("0000") + "\r\n";
        }

        /// <summary>Writes the test's Display row as "column,value" lines (the keys' captions left out).</summary>
        public bool SaveDMETest(string pathname, ref string errormsg)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // Leaving out the key captions and StartStop means loading a file never changes a
                // caption, which would raise that key's event, and never starts the test.
                foreach (DataColumn col in datasetDMETx.Tables[0].Columns)
                    if (col.ColumnName != "Load" && col.ColumnName != "Save" && col.ColumnName != "Reset" && col.ColumnName != "StartStop")
                        sb.AppendLine(col.ColumnName + "," + Convert.ToString(Display[col], CultureInfo.InvariantCulture));
                File.WriteAllText(pathname, sb.ToString());
                return true;
            }
            catch (Exception ex)
            {
                // Failures come back through errormsg and the return value instead of an
                // exception.
                errormsg = ex.Message;
                return false;
            }
        }

        /// <summary>Reads a saved test back into the Display row; its columns' values, whatever their order.</summary>
        public bool LoadDMETest(string pathname, ref string errormsg)
        {
            try
            {
                // Keeps the front end's handlers from writing back while the bound controls follow
                // the loaded row.
                LoadingPage = true;
                foreach (string line in File.ReadAllLines(pathname))
                {
                    // Only the first comma splits the line, so "IdentCode,A,B" stores "A,B".
                    int comma = line.IndexOf(',');
                    // A line with no name or an unknown column name is skipped.
                    if (comma > 0 && datasetDMETx.Tables[0].Columns.Contains(line.Substring(0, comma)))
                        Display[line.Substring(0, comma)] = line.Substring(comma + 1);
                }
                datasetDMETx.AcceptChanges();
                // Brings the loaded channel back within the limits for the current channel type.
                SetChannelRange(cboChannel.SelectedIndex);
                return true;
            }
            catch (Exception ex)
            {
                errormsg = ex.Message;
                return false;
            }
            finally
            {
                // Cleared even when the load fails.
                LoadingPage = false;
            }
        }
    }
}
