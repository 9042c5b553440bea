// The transponder transmitter screen: interrogation pulses (spacing, width, levels), power, PRF, suppression and SLS, the interrogation and reply grids, bound to its XPDR Tx data set.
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

namespace AlvaLor
{
    /// <summary>
    /// A user control that builds its own data set, lays its fields out in one scrolling flow
    /// panel, binds most of them to columns of that data set's Display table and re-raises each
    /// field's change event as a public event of its own. Outside code reads the settings through
    /// the data set and reacts to edits through these events. LoadXPDRTest fills that same data set
    /// and SaveXPDRTest writes it out.
    /// </summary>
    public class TPGEXPDRTx : UserControl
    {
        /// <summary>
        /// Each event is raised by a lambda hooked at the end of the constructor, which passes on
        /// the inner control's own sender and arguments unchanged; when nothing has subscribed, the
        /// null-conditional call does nothing.
        /// </summary>
        public event cmdXPDRTxDefault_OnTextChanged EventXPDRTxDefaultOnTextChanged;
        public event cboXPDRTxMode_OnSelectedIndexChanged EventXPDRTxModeOnSelectedIndexChanged;
        public event numXPDRTxPower_OnAfterChangeValue EventXPDRTxPowerOnAfterChangeValue;
        public event numXPDRTxPRF_OnAfterChangeValue EventXPDRTxPRFOnAfterChangeValue;
        public event numXPDRTxPSP1P2_OnAfterChangeValue EventXPDRTxPSP1P2OnAfterChangeValue;
        public event numXPDRTxPSP1P3_OnAfterChangeValue EventXPDRTxPSP1P3OnAfterChangeValue;
        public event numXPDRTxPSP3P4_OnAfterChangeValue EventXPDRTxPSP3P4OnAfterChangeValue;
        public event numXPDRTxPWP1_OnAfterChangeValue EventXPDRTxPWP1OnAfterChangeValue;
        public event numXPDRTxPWP2_OnAfterChangeValue EventXPDRTxPWP2OnAfterChangeValue;
        public event numXPDRTxPWP3_OnAfterChangeValue EventXPDRTxPWP3OnAfterChangeValue;
        public event numXPDRTxPWP4_OnAfterChangeValue EventXPDRTxPWP4OnAfterChangeValue;
        public event swhXPDRTxSLS_OnStateChanged EventXPDRTxSLSOnStateChanged;
        public event numXPDRTxSLSPwrDev_OnAfterChangeValue EventXPDRTxSLSPwrDevOnAfterChangeValue;
        public event swhXPDRTxSuppression_OnStateChanged EventXPDRTxSuppressionOnStateChanged;
        public event numXPDRTxTBPwrDev_OnAfterChangeValue EventXPDRTxTBPwrDevOnAfterChangeValue;
        public event numXPDRTxTBTime_OnAfterChangeValue EventXPDRTxTBTimeOnAfterChangeValue;
        public event numP4PwrDev_OnAfterChangeValue EventXPDRP4PwrDevOnAfterChangeValue;
        public event cboXPDRTxMasks_OnSelectedIndexChanged EventXPDRTxMasksOnSelectedIndexChanged;
        public event numXPDRTxAAInt_OnAfterChangeValue EventXPDRTxAAIntOnAfterChangeValue;
        public event dgdXPDRReply_OnCellDoubleClick EventXPDRReplyOnCellDoubleClick;
        public event dgdInterrogation_OnCellValueChanged EventXPDRIntrGridOnCellValueChanged;
        public event cboPulseLevel_SelectedIndexChanged EventXPDRPulseLevelOnSelectedIndexChanged;
        public event numPulseLevel_AfterChangeValue EventXPDRPulseLevelOnAfterChangeValue;
        public event PercentReplyTimer_OnElapsed EventXPDRPercentReplyTimerOnElapsed;
        public event cmdXPDRTxLoad_OnTextChanged EventXPDRTxLoadOnTextChanged;
        public event cmdXPDRTxSave_OnTextChanged EventXPDRTxSaveOnTextChanged;
        public event chkXPDRTXCapture_OnCheckedChanged EventXPDRTXCaptureOnCheckedChanged;
        public event numXPDRTxBDS_OnAfterChangeValue EventXPDRTXBDSOnAfterChangeValue;
        public event chkXPDRTXElemEnha_OnCheckedChanged EventXPDRTXElemEnhaOnCheckedChanged;
        public event numIIS_OnAfterChangeValue EventXPDRIISOnAfterChangeValue;
        public event swhXPDRSync_OnStateChanged EventXPDRSyncOnStateChanged;
        public event numXPDRPulse_OnAfterChangeValue EventXPDRPulseOnAfterChangeValue;
        public event numXPDRTXPSP5_OnAfterChangeValue EventXPDRTXPSP1P5OnAfterChangeValue;
        public event chkXPDRInterfP2_OnCheckedChanged EventXPDRInterfP2OnCheckedChanged;
        public event numXPDRFreq_onAfterChangeValue EventXPDRFrequencyOnAfterChangeValue;
        public event tabXPDRPulse_OnSelectedIndexChanged EventXPDRTabPagePulseOnSelectedIndexChanged;

        /// <summary>
        /// The two grids, the mask list and the pulse tab control are created empty and are not
        /// bound here; their rows, items and pages must come from code outside this class, which is
        /// why they are public.
        /// </summary>
        public DataGridView dgdInterrogation;
        public ComboBox cboMasks;
        public DataGridView dgdReply;
        public TabControl tabPulse;
        /// <summary>
        /// The start/stop check box and the suppression switch are public yet still bound, so
        /// outside code that sets them also changes the Display row.
        /// </summary>
        public CheckBox chkStartStop;
        public Switch swhSuppression;
        private Button cmdXPDRTxDefault;
        private ComboBox cboXPDRTxMode;
        private NumericEdit numXPDRTxPower;
        private NumericEdit numXPDRTxPRF;
        private NumericEdit numXPDRTxPSP1P2;
        private NumericEdit numXPDRTxPSP1P3;
        private NumericEdit numXPDRTxPSP3P4;
        private NumericEdit numXPDRTxPWP1;
        private NumericEdit numXPDRTxPWP2;
        private NumericEdit numXPDRTxPWP3;
        private NumericEdit numXPDRTxPWP4;
        private Switch swhXPDRTxSLS;
        private NumericEdit numXPDRTxSLSPwrDev;
        private NumericEdit numXPDRTxTBPwrDev;
        private NumericEdit numXPDRTxTBTime;
        private NumericEdit numXPDRP4PwrDev;
        private NumericEdit numXPDRTxAAInt;
        private ComboBox cboXPDRPulseLevel;
        private NumericEdit numXPDRPulseLevel;
        private System.Timers.Timer tmrXPDRPercentReplyTimer;
        private Button cmdXPDRTxLoad;
        private Button cmdXPDRTxSave;
        private CheckBox chkXPDRTXCapture;
        private NumericEdit numXPDRTXBDS;
        private CheckBox chkXPDRTXElemEnha;
        private NumericEdit numXPDRIIS;
        private Switch swhXPDRSync;
        private NumericEdit numXPDRPulse;
        private NumericEdit numXPDRTXPSP1P5;
        private CheckBox chkXPDRInterfP2;
        private NumericEdit numXPDRFrequency;
        /// <summary>
        /// The single store of the screen's values: every bound field shows and edits the current
        /// row of this data set's Display table, and the load and save methods work on the whole
        /// set.
        /// </summary>
        public DataSet datasetXPDRTx;

        public TPGEXPDRTx(TPGEContainer container)
        {

            // Build gets the table enum followed by one column enum per table. This file reaches
            // the Display table through the integer value of its member, and its columns both by
            // name (the binding paths, Columns["Mode"]) and by the integer value of
            // eTPGEXPDRTxDisplayTableCols members in SetPowerDevRange, so it relies on both
            // staying in step.
            datasetXPDRTx = ScreenDataSet.Build("datasetXPDRTx", typeof(eTPGEXPDRTxDataSetTables), typeof(eTPGEXPDRTxDisplayTableCols), typeof(eTPGEXPDRTxDefaultsTableCols), typeof(eTPGEXPDRTxEnableTableCols), typeof(eTPGEXPDRTxRangesTableCols), typeof(eTPGEXPDRTxModeATableCols), typeof(eTPGEXPDRTxModeAAllCallTableCols), typeof(eTPGEXPDRTxModeAModeSTableCols), typeof(eTPGEXPDRTxModeCTableCols), typeof(eTPGEXPDRTxModeCAllCallTableCols), typeof(eTPGEXPDRTxModeCModeSTableCols), typeof(eTPGEXPDRTxModeSTableCols), typeof(eTPGEXPDRTxMasksTableCols), typeof(eTPGEXPDRTxVisibleTableCols), typeof(eTPGEXPDRTxAlternateTableCols));
            // AutoScroll lets the panel scroll whenever the control is shown smaller than the
            // height computed at the end of the constructor.
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            dgdInterrogation = new DataGridView();
            panel.Controls.Add(dgdInterrogation);
            // Every field's Tag has the form "0,0,<name>": the name is the Display column the
            // field binds to, or the field's own name for the unbound ones. The panel carrying
            // these tags is handed to ScreenDataSet.LabelFields at the end.
            dgdInterrogation.Tag = "0,0,Interrogation";
            cboMasks = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboMasks);
            cboMasks.Tag = "0,0,Masks";
            dgdReply = new DataGridView();
            panel.Controls.Add(dgdReply);
            dgdReply.Tag = "0,0,Reply";
            tabPulse = new TabControl();
            panel.Controls.Add(tabPulse);
            tabPulse.Tag = "0,0,Pulse";
            chkStartStop = new CheckBox() { Text = "StartStop" };
            panel.Controls.Add(chkStartStop);
            // Bindings use the path "Display.<column>" with formatting enabled, so each field
            // shows and edits the Display table's current row through the binding context the
            // control has once it is placed on a form.
            chkStartStop.DataBindings.Add("Checked", datasetXPDRTx, "Display.StartStop", true);
            chkStartStop.Tag = "0,0,StartStop";
            swhSuppression = new Switch();
            panel.Controls.Add(swhSuppression);
            swhSuppression.DataBindings.Add("Value", datasetXPDRTx, "Display.Suppression", true);
            swhSuppression.Tag = "0,0,Suppression";
            cmdXPDRTxDefault = new Button() { Text = "XPDRTxDefault" };
            panel.Controls.Add(cmdXPDRTxDefault);
            // The Default, Load and Save buttons bind their Text, and only TextChanged is
            // forwarded for them. Their events therefore fire when the bound Display value changes
            // the caption, not on a click.
            cmdXPDRTxDefault.DataBindings.Add("Text", datasetXPDRTx, "Display.Default", true);
            cmdXPDRTxDefault.Tag = "0,0,Default";
            // the interrogation types the SDX screen's interrogation list names, which this screen's mode is copied from
            cboXPDRTxMode = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            cboXPDRTxMode.Items.AddRange(new TPGEUtility().SDXInterrogationTypeName);
            // The Mode column's default becomes the first interrogation type, so a Display row
            // added without a Mode still holds a value that is in the list and that the
            // SelectedItem binding can select. An empty type list would make Items[0] throw here.
            datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Columns["Mode"].DefaultValue = cboXPDRTxMode.Items[0];
            panel.Controls.Add(cboXPDRTxMode);
            cboXPDRTxMode.DataBindings.Add("SelectedItem", datasetXPDRTx, "Display.Mode", true);
            cboXPDRTxMode.Tag = "0,0,Mode";
            numXPDRTxPower = new NumericEdit();
            panel.Controls.Add(numXPDRTxPower);
            numXPDRTxPower.DataBindings.Add("Value", datasetXPDRTx, "Display.Power", true);
            numXPDRTxPower.Tag = "0,0,Power";
            numXPDRTxPRF = new NumericEdit();
            panel.Controls.Add(numXPDRTxPRF);
            numXPDRTxPRF.DataBindings.Add("Value", datasetXPDRTx, "Display.PRF", true);
            numXPDRTxPRF.Tag = "0,0,PRF";
            // the pulse spacings P1-P2, P1-P3 and P3-P4 are the display row's PSP1 to PSP3, as the SDX screen takes them
            numXPDRTxPSP1P2 = new NumericEdit();
            panel.Controls.Add(numXPDRTxPSP1P2);
            numXPDRTxPSP1P2.DataBindings.Add("Value", datasetXPDRTx, "Display.PSP1", true);
            numXPDRTxPSP1P2.Tag = "0,0,PSP1";
            numXPDRTxPSP1P3 = new NumericEdit();
            panel.Controls.Add(numXPDRTxPSP1P3);
            numXPDRTxPSP1P3.DataBindings.Add("Value", datasetXPDRTx, "Display.PSP2", true);
            numXPDRTxPSP1P3.Tag = "0,0,PSP2";
            numXPDRTxPSP3P4 = new NumericEdit();
            panel.Controls.Add(numXPDRTxPSP3P4);
            numXPDRTxPSP3P4.DataBindings.Add("Value", datasetXPDRTx, "Display.PSP3", true);
            numXPDRTxPSP3P4.Tag = "0,0,PSP3";
            numXPDRTxPWP1 = new NumericEdit();
            panel.Controls.Add(numXPDRTxPWP1);
            numXPDRTxPWP1.DataBindings.Add("Value", datasetXPDRTx, "Display.PWP1", true);
            numXPDRTxPWP1.Tag = "0,0,PWP1";
            numXPDRTxPWP2 = new NumericEdit();
            panel.Controls.Add(numXPDRTxPWP2);
            numXPDRTxPWP2.DataBindings.Add("Value", datasetXPDRTx, "Display.PWP2", true);
            numXPDRTxPWP2.Tag = "0,0,PWP2";
            numXPDRTxPWP3 = new NumericEdit();
            panel.Controls.Add(numXPDRTxPWP3);
            numXPDRTxPWP3.DataBindings.Add("Value", datasetXPDRTx, "Display.PWP3", true);
            numXPDRTxPWP3.Tag = "0,0,PWP3";
            numXPDRTxPWP4 = new NumericEdit();
            panel.Controls.Add(numXPDRTxPWP4);
            numXPDRTxPWP4.DataBindings.Add("Value", datasetXPDRTx, "Display.PWP4", true);
            numXPDRTxPWP4.Tag = "0,0,PWP4";
            swhXPDRTxSLS = new Switch();
            panel.Controls.Add(swhXPDRTxSLS);
            swhXPDRTxSLS.DataBindings.Add("Value", datasetXPDRTx, "Display.SLS", true);
            swhXPDRTxSLS.Tag = "0,0,SLS";
            numXPDRTxSLSPwrDev = new NumericEdit();
            panel.Controls.Add(numXPDRTxSLSPwrDev);
            numXPDRTxSLSPwrDev.DataBindings.Add("Value", datasetXPDRTx, "Display.SLSPwrDev", true);
            numXPDRTxSLSPwrDev.Tag = "0,0,SLSPwrDev";
            numXPDRTxTBPwrDev = new NumericEdit();
            panel.Controls.Add(numXPDRTxTBPwrDev);
            numXPDRTxTBPwrDev.DataBindings.Add("Value", datasetXPDRTx, "Display.TBPwrDev", true);
            numXPDRTxTBPwrDev.Tag = "0,0,TBPwrDev";
            numXPDRTxTBTime = new NumericEdit();
            panel.Controls.Add(numXPDRTxTBTime);
            numXPDRTxTBTime.DataBindings.Add("Value", datasetXPDRTx, "Display.TBTime", true);
            numXPDRTxTBTime.Tag = "0,0,TBTime";
            numXPDRP4PwrDev = new NumericEdit();
            panel.Controls.Add(numXPDRP4PwrDev);
            numXPDRP4PwrDev.DataBindings.Add("Value", datasetXPDRTx, "Display.P4PwrDev", true);
            numXPDRP4PwrDev.Tag = "0,0,P4PwrDev";
            numXPDRTxAAInt = new NumericEdit();
            panel.Controls.Add(numXPDRTxAAInt);
            numXPDRTxAAInt.DataBindings.Add("Value", datasetXPDRTx, "Display.AAInt", true);
            numXPDRTxAAInt.Tag = "0,0,AAInt";
            // the pulse's level (eTPGEXPDRPulseLevel), starting on the first, and its power deviation: the display row's P1 level and deviation
            cboXPDRPulseLevel = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            cboXPDRPulseLevel.Items.AddRange(Enum.GetNames(typeof(eTPGEXPDRPulseLevel)));
            // Selecting the first level before the binding is added gives the list a selection
            // even while the Display table has no row; the column default set next puts new rows
            // on the same first level name.
            cboXPDRPulseLevel.SelectedIndex = 0;
            datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display].Columns["PLP1Level"].DefaultValue = cboXPDRPulseLevel.Items[0];
            panel.Controls.Add(cboXPDRPulseLevel);
            cboXPDRPulseLevel.DataBindings.Add("SelectedItem", datasetXPDRTx, "Display.PLP1Level", true);
            cboXPDRPulseLevel.Tag = "0,0,PLP1Level";
            numXPDRPulseLevel = new NumericEdit();
            panel.Controls.Add(numXPDRPulseLevel);
            numXPDRPulseLevel.DataBindings.Add("Value", datasetXPDRTx, "Display.PLP1PwrDev", true);
            numXPDRPulseLevel.Tag = "0,0,PLP1PwrDev";
            // Not placed in the panel; a System.Timers.Timer starts disabled, with its default
            // interval, until it is enabled or started.
            tmrXPDRPercentReplyTimer = new System.Timers.Timer();
            cmdXPDRTxLoad = new Button() { Text = "XPDRTxLoad" };
            panel.Controls.Add(cmdXPDRTxLoad);
            cmdXPDRTxLoad.DataBindings.Add("Text", datasetXPDRTx, "Display.Load", true);
            cmdXPDRTxLoad.Tag = "0,0,Load";
            cmdXPDRTxSave = new Button() { Text = "XPDRTxSave" };
            panel.Controls.Add(cmdXPDRTxSave);
            cmdXPDRTxSave.DataBindings.Add("Text", datasetXPDRTx, "Display.Save", true);
            cmdXPDRTxSave.Tag = "0,0,Save";
            // The capture and element-enhanced check boxes have no data binding, so their state
            // leaves this control only through their CheckedChanged events.
            chkXPDRTXCapture = new CheckBox() { Text = "XPDRTXCapture" };
            panel.Controls.Add(chkXPDRTXCapture);
            chkXPDRTXCapture.Tag = "0,0,XPDRTXCapture";
            numXPDRTXBDS = new NumericEdit();
            panel.Controls.Add(numXPDRTXBDS);
            numXPDRTXBDS.DataBindings.Add("Value", datasetXPDRTx, "Display.BDS", true);
            numXPDRTXBDS.Tag = "0,0,BDS";
            chkXPDRTXElemEnha = new CheckBox() { Text = "XPDRTXElemEnha" };
            panel.Controls.Add(chkXPDRTXElemEnha);
            chkXPDRTXElemEnha.Tag = "0,0,XPDRTXElemEnha";
            numXPDRIIS = new NumericEdit();
            panel.Controls.Add(numXPDRIIS);
            numXPDRIIS.DataBindings.Add("Value", datasetXPDRTx, "Display.IIS", true);
            numXPDRIIS.Tag = "0,0,IIS";
            swhXPDRSync = new Switch();
            panel.Controls.Add(swhXPDRSync);
            swhXPDRSync.DataBindings.Add("Value", datasetXPDRTx, "Display.Sync", true);
            swhXPDRSync.Tag = "0,0,Sync";
            // the single pulse's width, as the double interrogation screen's pulse is its width
            numXPDRPulse = new NumericEdit();
            panel.Controls.Add(numXPDRPulse);
            numXPDRPulse.DataBindings.Add("Value", datasetXPDRTx, "Display.PulseWidth", true);
            numXPDRPulse.Tag = "0,0,PulseWidth";
            numXPDRTXPSP1P5 = new NumericEdit();
            panel.Controls.Add(numXPDRTXPSP1P5);
            numXPDRTXPSP1P5.DataBindings.Add("Value", datasetXPDRTx, "Display.PSP5", true);
            numXPDRTXPSP1P5.Tag = "0,0,PSP5";
            chkXPDRInterfP2 = new CheckBox() { Text = "XPDRInterfP2" };
            panel.Controls.Add(chkXPDRInterfP2);
            chkXPDRInterfP2.DataBindings.Add("Checked", datasetXPDRTx, "Display.InterfP2", true);
            chkXPDRInterfP2.Tag = "0,0,InterfP2";
            numXPDRFrequency = new NumericEdit();
            panel.Controls.Add(numXPDRFrequency);
            numXPDRFrequency.DataBindings.Add("Value", datasetXPDRTx, "Display.Frequency", true);
            numXPDRFrequency.Tag = "0,0,Frequency";
            // Called only after every field is in the panel, with the same 620-pixel width the
            // control is sized to next.
            ScreenDataSet.LabelFields(panel, 620);
            Controls.Add(panel);
            // The height is the panel's preferred height when wrapped at 620 pixels, so the whole
            // flow fits at that width without scrolling.
            Size = new System.Drawing.Size(620, panel.GetPreferredSize(new System.Drawing.Size(620, 0)).Height);
            // Handlers are hooked only after all bindings are added. Values that the bindings push
            // in later, whether from a load or from a default change, raise these events just as
            // user edits do; LoadingPage is the flag that tells a load apart.
            cmdXPDRTxDefault.TextChanged += (s, e) => EventXPDRTxDefaultOnTextChanged?.Invoke(s, e);
            cboXPDRTxMode.SelectedIndexChanged += (s, e) => EventXPDRTxModeOnSelectedIndexChanged?.Invoke(s, e);
            numXPDRTxPower.AfterChangeValue += (s, e) => EventXPDRTxPowerOnAfterChangeValue?.Invoke(s, e);
            numXPDRTxPRF.AfterChangeValue += (s, e) => EventXPDRTxPRFOnAfterChangeValue?.Invoke(s, e);
            numXPDRTxPSP1P2.AfterChangeValue += (s, e) => EventXPDRTxPSP1P2OnAfterChangeValue?.Invoke(s, e);
            numXPDRTxPSP1P3.AfterChangeValue += (s, e) => EventXPDRTxPSP1P3OnAfterChangeValue?.Invoke(s, e);
            numXPDRTxPSP3P4.AfterChangeValue += (s, e) => EventXPDRTxPSP3P4OnAfterChangeValue?.Invoke(s, e);
            numXPDRTxPWP1.AfterChangeValue += (s, e) => EventXPDRTxPWP1OnAfterChangeValue?.Invoke(s, e);
            numXPDRTxPWP2.AfterChangeValue += (s, e) => EventXPDRTxPWP2OnAfterChangeValue?.Invoke(s, e);
            numXPDRTxPWP3.AfterChangeValue += (s, e) => EventXPDRTxPWP3OnAfterChangeValue?.Invoke(s, e);
            numXPDRTxPWP4.AfterChangeValue += (s, e) => EventXPDRTxPWP4OnAfterChangeValue?.Invoke(s, e);
            swhXPDRTxSLS.StateChanged += (s, e) => EventXPDRTxSLSOnStateChanged?.Invoke(s, e);
            numXPDRTxSLSPwrDev.AfterChangeValue += (s, e) => EventXPDRTxSLSPwrDevOnAfterChangeValue?.Invoke(s, e);
            swhSuppression.StateChanged += (s, e) => EventXPDRTxSuppressionOnStateChanged?.Invoke(s, e);
            numXPDRTxTBPwrDev.AfterChangeValue += (s, e) => EventXPDRTxTBPwrDevOnAfterChangeValue?.Invoke(s, e);
            numXPDRTxTBTime.AfterChangeValue += (s, e) => EventXPDRTxTBTimeOnAfterChangeValue?.Invoke(s, e);
            numXPDRP4PwrDev.AfterChangeValue += (s, e) => EventXPDRP4PwrDevOnAfterChangeValue?.Invoke(s, e);
            cboMasks.SelectedIndexChanged += (s, e) => EventXPDRTxMasksOnSelectedIndexChanged?.Invoke(s, e);
            numXPDRTxAAInt.AfterChangeValue += (s, e) => EventXPDRTxAAIntOnAfterChangeValue?.Invoke(s, e);
            dgdReply.CellDoubleClick += (s, e) => EventXPDRReplyOnCellDoubleClick?.Invoke(s, e);
            dgdInterrogation.CellValueChanged += (s, e) => EventXPDRIntrGridOnCellValueChanged?.Invoke(s, e);
            cboXPDRPulseLevel.SelectedIndexChanged += (s, e) => EventXPDRPulseLevelOnSelectedIndexChanged?.Invoke(s, e);
            numXPDRPulseLevel.AfterChangeValue += (s, e) => EventXPDRPulseLevelOnAfterChangeValue?.Invoke(s, e);
            // Forwarded from the timer's Elapsed, which a System.Timers.Timer with no
            // synchronizing object raises on a thread-pool thread rather than on the UI thread; a
            // subscriber that touches the controls has to marshal.
            tmrXPDRPercentReplyTimer.Elapsed += (s, e) => EventXPDRPercentReplyTimerOnElapsed?.Invoke(s, e);
            cmdXPDRTxLoad.TextChanged += (s, e) => EventXPDRTxLoadOnTextChanged?.Invoke(s, e);
            cmdXPDRTxSave.TextChanged += (s, e) => EventXPDRTxSaveOnTextChanged?.Invoke(s, e);
            chkXPDRTXCapture.CheckedChanged += (s, e) => EventXPDRTXCaptureOnCheckedChanged?.Invoke(s, e);
            numXPDRTXBDS.AfterChangeValue += (s, e) => EventXPDRTXBDSOnAfterChangeValue?.Invoke(s, e);
            chkXPDRTXElemEnha.CheckedChanged += (s, e) => EventXPDRTXElemEnhaOnCheckedChanged?.Invoke(s, e);
            numXPDRIIS.AfterChangeValue += (s, e) => EventXPDRIISOnAfterChangeValue?.Invoke(s, e);
            swhXPDRSync.StateChanged += (s, e) => EventXPDRSyncOnStateChanged?.Invoke(s, e);
            numXPDRPulse.AfterChangeValue += (s, e) => EventXPDRPulseOnAfterChangeValue?.Invoke(s, e);
            numXPDRTXPSP1P5.AfterChangeValue += (s, e) => EventXPDRTXPSP1P5OnAfterChangeValue?.Invoke(s, e);
            chkXPDRInterfP2.CheckedChanged += (s, e) => EventXPDRInterfP2OnCheckedChanged?.Invoke(s, e);
            numXPDRFrequency.AfterChangeValue += (s, e) => EventXPDRFrequencyOnAfterChangeValue?.Invoke(s, e);
            tabPulse.SelectedIndexChanged += (s, e) => EventXPDRTabPagePulseOnSelectedIndexChanged?.Invoke(s, e);

        }

        /// <summary>
        /// True only while LoadXPDRTest copies a saved test in; its finally block clears it whether
        /// the load succeeds or throws.
        /// </summary>
        public bool LoadingPage;
        /// <summary>
        /// Set only through SetMSAddressFormatMode.
        /// </summary>
        public bool MSAddressHexFormat;
        /// <summary>
        /// Created once with the control and put on screen by the first UpdateCurrentInterrogation
        /// call.
        /// </summary>
        private readonly Label lblCurrentInterrogation = new Label { AutoSize = true };

        /// <summary>
        /// Reads a saved test (the data set as XML) into the screen; false, with the reason, when it can't.
        /// </summary>
        public bool LoadXPDRTest(string pathname, ref string msg)
        {
            try
            {
                // Set before the first row is copied, so every change event the copy raises sees
                // it true.
                LoadingPage = true;
                // Clone copies the data set's schema but none of its rows, so the file is read
                // into an empty copy. If ReadXml throws part way through, the screen's rows are
                // left untouched.
                DataSet test = datasetXPDRTx.Clone();
                test.ReadXml(pathname);
                // Only the first row of each table in the file goes to ScreenDataSet.CopyRow,
                // together with the screen table of the same name. Further rows are ignored, and
                // tables the file leaves empty are not touched.
                foreach (DataTable table in test.Tables)
                    if (table.Rows.Count > 0)
                        ScreenDataSet.CopyRow(table.Rows[0], datasetXPDRTx.Tables[table.TableName]);
                // Marks every row unchanged, so the loaded values become the baseline and RowState
                // no longer reports them as edits.
                datasetXPDRTx.AcceptChanges();
                return true;
            }
            catch (Exception ex)
            {
                // msg is written only on failure; on success it keeps whatever the caller passed
                // in.
                msg = ex.Message;
                return false;
            }
            finally
            {
                LoadingPage = false;
            }
        }

        /// <summary>
        /// Writes the test (the data set as XML); false, with the reason, when it can't.
        /// </summary>
        public bool SaveXPDRTest(string pathname, ref string msg)
        {
            try
            {
                // The schema is written along with the data, the same schema the clone in
                // LoadXPDRTest already carries. Any exception, such as one for an unwritable path,
                // becomes a false return with its message.
                ScreenDataSet.ForFile(datasetXPDRTx).WriteXml(pathname, XmlWriteMode.WriteSchema);
                return true;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Copies the alternate row of a pulse tab into the display row, column by column of the same name.
        /// </summary>
        public void MoveDataFromAlternateToDisplay(int rowIndex)
        {
            DataTable alternate = datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Alternate];
            // An index outside the Alternate table's rows, negative or past the end, leaves the
            // Display row as it is and reports nothing; with 3 alternate rows, index 3 does
            // nothing.
            if (rowIndex >= 0 && rowIndex < alternate.Rows.Count)
                ScreenDataSet.CopyRow(alternate.Rows[rowIndex], datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display]);
        }

        /// <summary>
        /// The replies are shown except on the pulse settings menus.
        /// </summary>
        public void RefreshReplyGroupBox(bool fromSDX, bool pulseSettingsMenu, byte interrogationType)
        {
            // Visibility follows pulseSettingsMenu alone; the other two arguments don't change it.
            dgdReply.Visible = !pulseSettingsMenu;
        }

        public void SetMSAddressFormatMode(bool hexFormat)
        {
            MSAddressHexFormat = hexFormat;
        }

        /// <summary>
        /// The power deviation fields take their ranges from the display row's minimum and maximum columns.
        /// </summary>
        public void SetPowerDevRange()
        {
            DataTable display = datasetXPDRTx.Tables[(int)eTPGEXPDRTxDataSetTables.Display];
            // With no Display row there are no limits to read, and both ranges stay as they were.
            if (display.Rows.Count == 0)
                return;
            DataRow row = display.Rows[0];
            double min, max;
            // A pair is applied only when both of its values parse as numbers under the current
            // culture; otherwise the fields keep their previous range. For example, PLPwrDevMin
            // "-10" and PLPwrDevMax "10" give both the P4 and the SLS deviation fields a range of
            // -10 to 10, and the two share one Range object.
            if (double.TryParse(row[(int)eTPGEXPDRTxDisplayTableCols.PLPwrDevMin].ToString(), out min) && double.TryParse(row[(int)eTPGEXPDRTxDisplayTableCols.PLPwrDevMax].ToString(), out max))
                numXPDRP4PwrDev.Range = numXPDRTxSLSPwrDev.Range = new NationalInstruments.UI.Range(min, max);
            // The TB deviation has its own pair of limits, checked on its own, so a bad PL pair
            // does not stop this one from applying.
            if (double.TryParse(row[(int)eTPGEXPDRTxDisplayTableCols.TBPwrDevMin].ToString(), out min) && double.TryParse(row[(int)eTPGEXPDRTxDisplayTableCols.TBPwrDevMax].ToString(), out max))
                numXPDRTxTBPwrDev.Range = new NationalInstruments.UI.Range(min, max);
        }

        /// <summary>
        /// Shows the interrogation the transmitter now sends: its ES levels, JRA and PUOs.
        /// </summary>
        public void UpdateCurrentInterrogation(string esLevels, uint jra, bool puos)
        {
            // The constructor adds only the flow panel, so Controls[0] is that panel. The label
            // joins the end of its flow once, and later calls only change the text.
            if (lblCurrentInterrogation.Parent == null)
                Controls[0].Controls.Add(lblCurrentInterrogation);
            // The three values are joined with single spaces, the bool in its .NET text form;
            // esLevels "L2", jra 5 and puos true show as "L2 5 True".
            lblCurrentInterrogation.Text = esLevels + " " + jra + " " + puos;
        }
    }
}
