/*
 * A WinForms user control for editing the timing settings of a DO260 transmit test: trigger
 * source, trigger mode, period, number of transmissions, and random start and width. Each editor
 * is data-bound to row 0 of the "Timing" table in an in-memory DataSet. A second table, "Enable",
 * records whether the mode combo is enabled and whether the random fields are visible.
 * InitializeTimingTest loads saved values and fills the generator list according to power mode and
 * test type, and the change handlers re-raise public events so a host form can react.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;
namespace AlvaLor
{
    /// <summary>
    /// The six delegates mirror the signatures of the wrapped control events, so each handler
    /// forwards sender and arguments unchanged.
    /// </summary>
    public delegate void numDO260TPeriod_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void cboDO260NTransmissions_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboDO260TMode_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboDO260Trigger_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void numDO260RandomStart_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numDO260RandomWidth_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public class TPGETxDO260Timing : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Table 0 is "Timing", with columns in the order Period, NTransmissions, Mode, Trigger,
        /// ScenarioMode, RandomStart, RandomWidth, and table 1 is "Enable"; the positional indexes
        /// used below depend on that order.
        /// </summary>
        public System.Data.DataSet datasetTxDO260Timing;
        private System.Data.DataTable dataTableTest;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataTable dataTable1;
        public ComboBox cboNTransmissions;
        public NumericEdit numPeriod;
        public Label lblNumTx;
        private Label lblPeriod;
        private Label lblMode;
        public ComboBox cboMode;
        public ComboBox cboGenerators;
        private Label lblTrigger;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        public NumericEdit numRandomStart;
        private Label lblRandomStart;
        public NumericEdit numRandomWidth;
        private Label lblRandomWidth;
        private CheckBox chkDummy;
        public event numDO260TPeriod_OnAfterChangeValue EventDO260PeriodOnAfterChangeValue;
        public event cboDO260NTransmissions_OnSelectedIndexChanged EventDO260NumTransmissionsOnSelectedIndexChanged;
        public event cboDO260TMode_OnSelectedIndexChanged EventDO260ModeOnSelectedIndexChanged;
        public event cboDO260Trigger_OnSelectedIndexChanged EventDO260TriggerOnSelectedIndexChanged;
        public event numDO260RandomStart_OnAfterChangeValue EventDO260RandomStartOnAfterChangeValue;
        public event numDO260RandomWidth_OnAfterChangeValue EventDO260RandomWidthOnAfterChangeValue;
        /// <summary>
        /// Selects which generator list GetCollectionGenerators returns; InitializeTimingTest
        /// overwrites it on every load.
        /// </summary>
        public eTxDO260GensSpecialTest TypeSpecialTest = eTxDO260GensSpecialTest.Normal;
        TPGEUtility myTools = new TPGEUtility();
        /// <summary>
        /// Set only by InitializeTimingTest; until then it holds the enum's zero value, which
        /// GetCollectionGenerators also reads.
        /// </summary>
        private eScenarioMode smode;
        // Cleans up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Component Designer generated code "

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            datasetTxDO260Timing = new System.Data.DataSet();
            dataTableTest = new System.Data.DataTable();
            dataColumn1 = new System.Data.DataColumn();
            dataColumn2 = new System.Data.DataColumn();
            dataColumn3 = new System.Data.DataColumn();
            dataColumn5 = new System.Data.DataColumn();
            dataColumn6 = new System.Data.DataColumn();
            dataColumn4 = new System.Data.DataColumn();
            dataColumn8 = new System.Data.DataColumn();
            dataTable1 = new System.Data.DataTable();
            dataColumn7 = new System.Data.DataColumn();
            dataColumn9 = new System.Data.DataColumn();
            dataColumn10 = new System.Data.DataColumn();
            cboNTransmissions = new ComboBox();
            numPeriod = new NumericEdit();
            lblNumTx = new Label();
            lblPeriod = new Label();
            lblMode = new Label();
            cboMode = new ComboBox();
            cboGenerators = new ComboBox();
            lblTrigger = new Label();
            numRandomStart = new NumericEdit();
            lblRandomStart = new Label();
            numRandomWidth = new NumericEdit();
            lblRandomWidth = new Label();
            chkDummy = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)(datasetTxDO260Timing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataTableTest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numRandomStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numRandomWidth)).BeginInit();
            SuspendLayout();
            datasetTxDO260Timing.DataSetName = "TXDO260";
            datasetTxDO260Timing.Tables.AddRange(new System.Data.DataTable[] {
            dataTableTest,
            dataTable1});

            dataTableTest.Columns.AddRange(new System.Data.DataColumn[] {
            dataColumn1,
            dataColumn2,
            dataColumn3,
            dataColumn5,
            dataColumn6,
            dataColumn4,
            dataColumn8});
            dataTableTest.TableName = "Timing";
            dataColumn1.Caption = "Period (msecs)";
            dataColumn1.ColumnName = "Period";
            dataColumn1.DataType = typeof(System.Int16);
            dataColumn1.DefaultValue = ((short)(10));
            dataColumn2.Caption = "No. Transmissions";
            dataColumn2.ColumnName = "NTransmissions";
            dataColumn2.DefaultValue = "No Limit";
            dataColumn3.Caption = "Trigger Mode";
            dataColumn3.ColumnName = "Mode";
            dataColumn3.DefaultValue = "Delay +";
            dataColumn5.Caption = "Trigger Source";
            dataColumn5.ColumnName = "Trigger";
            dataColumn5.DefaultValue = "Gen A";
            dataColumn6.Caption = "Power Mode";
            dataColumn6.ColumnName = "ScenarioMode";
            dataColumn6.DefaultValue = "Low Power";
            dataColumn4.Caption = "Random Start (nsecs)";
            dataColumn4.ColumnName = "RandomStart";
            dataColumn4.DataType = typeof(System.Int32);
            dataColumn4.DefaultValue = 0;
            dataColumn8.Caption = "Random Width (nsecs)";
            dataColumn8.ColumnName = "RandomWidth";
            dataColumn8.DataType = typeof(System.Int32);
            dataColumn8.DefaultValue = 120000;
            dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            dataColumn7,
            dataColumn9,
            dataColumn10});
            dataTable1.TableName = "Enable";
            dataColumn7.ColumnName = "Mode";
            dataColumn7.DataType = typeof(bool);
            dataColumn7.DefaultValue = true;
            dataColumn9.ColumnName = "RandomStart";
            dataColumn9.DataType = typeof(bool);
            dataColumn9.DefaultValue = false;
            dataColumn10.ColumnName = "RandomWidth";
            dataColumn10.DataType = typeof(bool);
            dataColumn10.DefaultValue = false;
            cboNTransmissions.DataBindings.Add(new Binding("SelectedItem", datasetTxDO260Timing, "Timing.NTransmissions", true));
            cboNTransmissions.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cboNTransmissions.FormattingEnabled = true;
            cboNTransmissions.Items.AddRange(new object[] {
            "No Limit",
            "20",
            "40",
            "60",
            "100",
            "200",
            "400",
            "600",
            "945",
            "1000",
            "2000",
            "4000",
            "6000",
            "10000"});
            cboNTransmissions.Location = new Point(181, 160);
            cboNTransmissions.Name = "cboNTransmissions";
            cboNTransmissions.Size = new Size(147, 22);
            cboNTransmissions.TabIndex = 4;
            cboNTransmissions.Tag = "0,0,NTransmissions";
            cboNTransmissions.SelectedIndexChanged += new System.EventHandler(cboNTransmissions_SelectedIndexChanged);
            cboNTransmissions.KeyPress += new KeyPressEventHandler(cbo_KeyPress);
            // 
            // numPeriod
            // 
            numPeriod.CoercionInterval = 10D;
            numPeriod.DataBindings.Add(new Binding("Value", datasetTxDO260Timing, "Timing.Period", true));
            numPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            numPeriod.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            numPeriod.Location = new Point(181, 124);
            numPeriod.Name = "numPeriod";
            numPeriod.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
            numPeriod.Range = new NationalInstruments.UI.Range(10D, 2000D);
            numPeriod.Size = new Size(147, 21);
            numPeriod.TabIndex = 3;
            numPeriod.Tag = "0,0,Period";
            numPeriod.TextAlign = HorizontalAlignment.Center;
            numPeriod.Value = 10D;
            numPeriod.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(numPeriod_AfterChangeValue);
            lblNumTx.AutoSize = true;
            lblNumTx.Location = new System.Drawing.Point(41, 163);
            lblNumTx.Name = "lblNumTx";
            lblNumTx.Size = new System.Drawing.Size(111, 14);
            lblNumTx.TabIndex = 40;
            lblNumTx.Text = "No. Transmissions :";
            lblPeriod.AutoSize = true;
            lblPeriod.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblPeriod.Location = new System.Drawing.Point(41, 124);
            lblPeriod.Name = "lblPeriod";
            lblPeriod.Size = new System.Drawing.Size(96, 14);
            lblPeriod.TabIndex = 46;
            lblPeriod.Text = "Period (msecs) :";
            lblMode.AutoSize = true;
            lblMode.Location = new System.Drawing.Point(41, 88);
            lblMode.Name = "lblMode";
            lblMode.Size = new System.Drawing.Size(88, 14);
            lblMode.TabIndex = 43;
            lblMode.Text = "Trigger Mode :";
            cboMode.DataBindings.Add(new Binding("SelectedItem", datasetTxDO260Timing, "Timing.Mode", true));
            cboMode.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cboMode.FormattingEnabled = true;
            cboMode.Items.AddRange(new object[] {
            "Delay +",
            "Delay -",
            "Random",
            "Walk"});
            cboMode.Location = new Point(181, 87);
            cboMode.Name = "cboMode";
            cboMode.Size = new Size(147, 22);
            cboMode.TabIndex = 2;
            cboMode.Tag = "0,0,Mode";
            cboMode.SelectedIndexChanged += new System.EventHandler(cboMode_SelectedIndexChanged);
            cboMode.EnabledChanged += new System.EventHandler(cboMode_EnabledChanged);
            cboMode.KeyPress += new KeyPressEventHandler(cbo_KeyPress);
            cboGenerators.DataBindings.Add(new Binding("SelectedItem", datasetTxDO260Timing, "Timing.Trigger", true));
            cboGenerators.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cboGenerators.FormattingEnabled = true;
            cboGenerators.Items.AddRange(new object[] {
            "Gen A",
            "Gen B",
            "Gen C",
            "Gen D",
            "Gen E",
            "Gen F"});
            cboGenerators.Location = new Point(181, 50);
            cboGenerators.Name = "cboGenerators";
            cboGenerators.Size = new Size(147, 22);
            cboGenerators.TabIndex = 1;
            cboGenerators.Tag = "0,0,Trigger";
            cboGenerators.SelectedIndexChanged += new System.EventHandler(cboGenerators_SelectedIndexChanged);
            cboGenerators.KeyPress += new KeyPressEventHandler(cbo_KeyPress);
            lblTrigger.AutoSize = true;
            lblTrigger.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblTrigger.Location = new System.Drawing.Point(40, 50);
            lblTrigger.Name = "lblTrigger";
            lblTrigger.Size = new System.Drawing.Size(96, 14);
            lblTrigger.TabIndex = 49;
            lblTrigger.Text = "Trigger Source :";
            // 
            // numRandomStart
            // 
            numRandomStart.CoercionInterval = 1000D;
            numRandomStart.DataBindings.Add(new Binding("Value", datasetTxDO260Timing, "Timing.RandomStart", true));
            numRandomStart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            numRandomStart.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            numRandomStart.Location = new Point(181, 197);
            numRandomStart.Name = "numRandomStart";
            numRandomStart.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
            numRandomStart.Range = new NationalInstruments.UI.Range(-120000D, 120000D);
            numRandomStart.Size = new Size(147, 21);
            numRandomStart.TabIndex = 5;
            numRandomStart.Tag = "0,0,RandomStart";
            numRandomStart.TextAlign = HorizontalAlignment.Center;
            numRandomStart.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(numRandomStart_AfterChangeValue);
            numRandomStart.VisibleChanged += new System.EventHandler(numRandomStart_VisibleChanged);
            lblRandomStart.AutoSize = true;
            lblRandomStart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblRandomStart.Location = new System.Drawing.Point(41, 200);
            lblRandomStart.Name = "lblRandomStart";
            lblRandomStart.Size = new System.Drawing.Size(130, 14);
            lblRandomStart.TabIndex = 51;
            lblRandomStart.Text = "Random Start (nsecs):";
            // 
            // numRandomWidth
            // 
            numRandomWidth.CoercionInterval = 1000D;
            numRandomWidth.DataBindings.Add(new Binding("Value", datasetTxDO260Timing, "Timing.RandomWidth", true));
            numRandomWidth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            numRandomWidth.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            numRandomWidth.Location = new Point(181, 233);
            numRandomWidth.Name = "numRandomWidth";
            numRandomWidth.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
            numRandomWidth.Range = new NationalInstruments.UI.Range(0D, 120000D);
            numRandomWidth.Size = new Size(147, 21);
            numRandomWidth.TabIndex = 6;
            numRandomWidth.Tag = "0,0,RandomWidth";
            numRandomWidth.TextAlign = HorizontalAlignment.Center;
            numRandomWidth.Value = 120000D;
            numRandomWidth.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(numRandomWidth_AfterChangeValue);
            numRandomWidth.VisibleChanged += new System.EventHandler(numRandomWidth_VisibleChanged);
            lblRandomWidth.AutoSize = true;
            lblRandomWidth.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblRandomWidth.Location = new System.Drawing.Point(41, 236);
            lblRandomWidth.Name = "lblRandomWidth";
            lblRandomWidth.Size = new System.Drawing.Size(136, 14);
            lblRandomWidth.TabIndex = 53;
            lblRandomWidth.Text = "Random Width (nsecs):";
            chkDummy.AutoSize = true;
            chkDummy.Location = new Point(17, 665);
            chkDummy.Name = "chkDummy";
            chkDummy.Size = new Size(67, 18);
            chkDummy.TabIndex = 0;
            chkDummy.Text = "Dummy";
            chkDummy.UseVisualStyleBackColor = true;
            // 
            // EVMENIATxDO260Timing
            // 
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = Color.WhiteSmoke;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(chkDummy);
            Controls.Add(numRandomWidth);
            Controls.Add(lblRandomWidth);
            Controls.Add(numRandomStart);
            Controls.Add(lblRandomStart);
            Controls.Add(cboGenerators);
            Controls.Add(lblTrigger);
            Controls.Add(cboNTransmissions);
            Controls.Add(numPeriod);
            Controls.Add(lblNumTx);
            Controls.Add(lblPeriod);
            Controls.Add(lblMode);
            Controls.Add(cboMode);
            Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "EVMENIATxDO260Timing";
            Size = new Size(631, 686);
            ((System.ComponentModel.ISupportInitialize)(datasetTxDO260Timing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataTableTest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numRandomStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numRandomWidth)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        public TPGETxDO260Timing()
        {

            // This call is required by the Component Designer.
            InitializeComponent();

        }
        #region "Public functions and properties"
        /// <summary>
        /// Builds a new ArrayList holding the generator names for the current test type and power
        /// mode. MixedPower uses the low-power list, as InitializeTimingTest does. A mode matching
        /// no case gives an empty list.
        /// </summary>
        public ArrayList GetCollectionGenerators()
        {
            ArrayList Gens = new ArrayList();
            switch (TypeSpecialTest)
            {
                case eTxDO260GensSpecialTest.Normal:
                    switch (smode)
                    {
                        case eScenarioMode.HighPower:
                            foreach (string s in myTools.HighPowerGenerators)
                            {
                                Gens.Add(s);
                            }
                            break;

                        case eScenarioMode.LowPower:
                            foreach (string s in myTools.LowPowerGenerators)
                            {
                                Gens.Add(s);
                            }
                            break;
                        
                        case eScenarioMode.MixedPower:
                            foreach (string s in myTools.LowPowerGenerators)
                            {
                                Gens.Add(s);
                            }
                            break;
                    }
                    break;
                
                 case eTxDO260GensSpecialTest.SpecialTest:
                    foreach (string s in myTools.SpecialTestGenerators)
                    {
                        Gens.Add(s);
                    }
                    break;
            }
            return Gens;
        }
        public void InitializeTimingTest(object[] drow, string st)
        {
            // For a test name containing "Preamble", the trigger mode cannot be edited; changing
            // cboMode.Enabled fires cboMode_EnabledChanged, which copies the state into the Enable
            // table.
            bool Preamble = st.Contains("Preamble");
            lblMode.Enabled = (!Preamble);
            cboMode.Enabled = (!Preamble);
            
            // Reset first, so a power-mode index outside 0 to 2 leaves smode at the enum's zero
            // value and not at the previous test's mode.
            smode = 0;
            // drow[8] holds the power-mode text, which is also copied into the ScenarioMode column
            // below.
            switch(myTools.GetPowerModeIndex(drow[8].ToString()))
            {
                case 0:
                    smode = eScenarioMode.LowPower;
                    break;
                case 1:
                    smode = eScenarioMode.HighPower;
                    break;
                case 2:
                    smode = eScenarioMode.MixedPower;
                    break;
            }

            // Cleared before refilling, so repeated loads do not pile up duplicate generator
            // names.
            cboGenerators.Items.Clear();
            // Any test name without the substring "Normal" is treated as a special test.
            if (st.Contains("Normal"))  // Normal
            {
                TypeSpecialTest = eTxDO260GensSpecialTest.Normal;
                switch (smode)
                {
                    case eScenarioMode.LowPower:
                    case eScenarioMode.MixedPower:
                        cboGenerators.Items.AddRange(myTools.LowPowerGenerators);
                        break;
                    case eScenarioMode.HighPower:
                        cboGenerators.Items.AddRange(myTools.HighPowerGenerators);
                        break;
                }
            }
            else   // Special 
            {
                TypeSpecialTest = eTxDO260GensSpecialTest.SpecialTest;
                cboGenerators.Items.AddRange(myTools.SpecialTestGenerators);
            }
            // Row layout: drow 0, 1 and 2 go to Period, NTransmissions and Mode; drow 7 to
            // Trigger; and drow 8, 9 and 10 to ScenarioMode, RandomStart and RandomWidth. drow 3
            // to 6 are not read here.
            datasetTxDO260Timing.Tables[0].Rows[0][0] = drow[0];
            datasetTxDO260Timing.Tables[0].Rows[0][2] = drow[2];
            datasetTxDO260Timing.Tables[0].Rows[0][1] = drow[1];
            if (TypeSpecialTest == eTxDO260GensSpecialTest.SpecialTest)
            {
                // A saved trigger that is not in the special list is replaced by the first special
                // generator; this needs that list to be non-empty.
                if (cboGenerators.Items.Contains(drow[7].ToString()))
                {
                    datasetTxDO260Timing.Tables[0].Rows[0][3] = drow[7];
                }
                else
                {
                    datasetTxDO260Timing.Tables[0].Rows[0][3] = cboGenerators.Items[0].ToString(); // Select default Gen
                }
            }
            else
            {
                // In normal tests the saved trigger is copied as is, even if it is not in the list
                // just loaded.
                datasetTxDO260Timing.Tables[0].Rows[0][3] = drow[7];
            }
            datasetTxDO260Timing.Tables[0].Rows[0][4] = drow[8];
            datasetTxDO260Timing.Tables[0].Rows[0][5] = drow[9];
            datasetTxDO260Timing.Tables[0].Rows[0][6] = drow[10];

            // Marks the loaded values as unchanged, so only later user edits show as pending
            // changes in the table.
            datasetTxDO260Timing.Tables[0].AcceptChanges();
        }
        #endregion
        #region "Events"
        /// <summary>
        /// Each forwarding handler raises its public event only when a subscriber is attached.
        /// </summary>
        private void numPeriod_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventDO260PeriodOnAfterChangeValue != null)
            {
                EventDO260PeriodOnAfterChangeValue(sender, e);
            }
        }
        private void cboNTransmissions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventDO260NumTransmissionsOnSelectedIndexChanged != null)
            {
                EventDO260NumTransmissionsOnSelectedIndexChanged(sender, e);
            }
        }
        /// <summary>
        /// The random fields are shown only for index 2, which is "Random" in the item order. This
        /// happens only when a subscriber is attached, so with no subscriber their visibility stays
        /// as it was. Visibility changes reach the Enable table through the VisibleChanged
        /// handlers.
        /// </summary>
        private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventDO260ModeOnSelectedIndexChanged != null)
            {
                switch(cboMode.SelectedIndex)
                {
                    case 2:
                        lblRandomStart.Visible = true;
                        numRandomStart.Visible = true;
                        lblRandomWidth.Visible = true;
                        numRandomWidth.Visible = true;
                        break;
                    default:
                        lblRandomStart.Visible = false;
                        numRandomStart.Visible = false;
                        lblRandomWidth.Visible = false;
                        numRandomWidth.Visible = false;
                        break;
                }
                EventDO260ModeOnSelectedIndexChanged(sender, e);
            }
        }
        private void cboGenerators_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventDO260TriggerOnSelectedIndexChanged != null)
            {
                EventDO260TriggerOnSelectedIndexChanged(sender, e);
            }
        }
        /// <summary>
        /// Keeps Enable.Mode in step with whether the mode combo can be edited.
        /// </summary>
        private void cboMode_EnabledChanged(object sender, EventArgs e)
        {
            datasetTxDO260Timing.Tables[1].Rows[0][0] = cboMode.Enabled;
        }
        private void numRandomStart_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventDO260RandomStartOnAfterChangeValue != null)
            {
                EventDO260RandomStartOnAfterChangeValue(sender, e);
            }
        }
        private void numRandomWidth_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventDO260RandomWidthOnAfterChangeValue != null)
            {
                EventDO260RandomWidthOnAfterChangeValue(sender, e);
            }
        }

        /// <summary>
        /// Keeps Enable.RandomStart in step with the field's visibility.
        /// </summary>
        private void numRandomStart_VisibleChanged(object sender, EventArgs e)
        {
            datasetTxDO260Timing.Tables[1].Rows[0][1] = numRandomStart.Visible;
        }

        /// <summary>
        /// Keeps Enable.RandomWidth in step with the field's visibility.
        /// </summary>
        private void numRandomWidth_VisibleChanged(object sender, EventArgs e)
        {
            datasetTxDO260Timing.Tables[1].Rows[0][2] = numRandomWidth.Visible;
        }
        /// <summary>
        /// Shared by all three combos: marking every key press handled discards typed characters,
        /// so values come only from the item lists that the bindings expect.
        /// </summary>
        private void cbo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        #endregion
    }
}
