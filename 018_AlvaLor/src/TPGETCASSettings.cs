// The TCAS settings screen (also the PELRIZA, multilateration, multi-receiver and UAT settings): receiver path, OEM, pulse width and signal generators A to F, bound to its TCAS menu data set.
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;

namespace AlvaLor
{
    /// <summary>
    /// A UserControl that builds all its controls in code inside one scrolling flow panel and binds
    /// each to a column of datasetTCASMenu. It re-raises every control's change event through its
    /// own public events. The screen is changed through the dataset and a few methods:
    /// InitializeControls refills the lists and picks the power mode, UpdateDatatables copies whole
    /// rows in, and the UpdateGen methods set one generator value. Reading a setting means reading
    /// the bound table, because the controls keep no copy of their own.
    /// </summary>
    public class TPGETCASSettings : UserControl
    {
        /// <summary>
        /// Each event passes on the sender and arguments of the control event it is wired to in the
        /// constructor. The generator events, such as frequency, modulation, path, power, phase,
        /// rise/fall, external modulation, synth cal and on/off, are each shared by all six
        /// generators. A handler tells A to F apart only by the sender, whose Tag starts with the
        /// generator's index.
        /// </summary>
        public event cboOEM_OnSelectedIndexChanged EventOEMSelectedOnSelectedIndexChanged;
        public event cboRcvrPath_OnSelectedIndexChanged EventRcvrPathOnSelectedIndexChanged;
        public event numSignalFreq_OnAfterChangeValue EventSignalFreqOnValueChanged;
        public event swhSignalModulation_OnStateChanged EventSignalModulationOnStateChanged;
        public event cboSignalPath_OnSelectedIndexChanged EventSignalPathOnSelectedIndexChanged;
        public event numSignalPower_OnAfterChangeValue EventSignalPowerOnValueChanged;
        public event numSignalPhase_OnAfterChangeValue EventSignalPhaseOnValueChanged;
        public event swhSignalRiseFall_OnStateChanged EventSignalRiseFallOnStateChanged;
        public event swhSignalExtMod_OnStateChanged EventSignalExtModOnStateChanged;
        public event swSignalSynthCal_OnStateChanged EventSignalSynthCalOnStateChanged;
        public event swhAntennaDecode_OnStateChanged EventAntennaDecodeOnStateChanged;
        public event swhSuppressionOut_OnStateChanged EventSuppressionOutOnStateChanged;
        public event numPhaseAmplitude_OnAfterChangeValue EventPhaseAmplitudeOnAfterChangeValue;
        public event cmdFactorySetting_OnTextChanged EventFactorySettingOnTextChanged;
        public event cmdLastState_OnTextChanged EventLastStateOnTextChanged;
        public event cboSignalRiseFall_OnSelectedIndexChanged EventSignalRiseFallOnSelectedIndexChanged;
        public event swhGenOnOff_OnStateChanged EventGenOnOffOnStateChanged;
        public event numTCASPulseWidth_OnAfterChangeValue EventTCASPulseWidthOnAfterChangeValue;
        public event cboTCASSMode_OnSelectedIndexChanged EventTCASSModeOnSelectedIndexChanged;
        public event cboAntennaPath_OnSelectedIndexChanged EventAntennaPathOnSelectedIndexChanged;
        public event cboTCASAPwrSwitch_OnSelectedIndexChanged EventTCASAPwrSwitchOnSelectedIndexChanged;

        /// <summary>
        /// The public controls can be reached by the host, but their lists and values come from the
        /// bindings and FillLists. Items set directly on a bound list are replaced the next time it
        /// is filled.
        /// </summary>
        public ComboBox cboOEM;
        public ComboBox cboSMode;
        public Button cmdFactorySetting;
        public NumericEdit numSignalAFreq;
        public Switch swhSignalAModulation;
        public ComboBox cboSignalAPath;
        public Switch swhSignalAExtMod;
        public NumericEdit numSignalAPhase;
        public NumericEdit numSignalAPower;
        public ComboBox cboSignalARiseFall;
        public NumericEdit numSignalBFreq;
        public Switch swhSignalBModulation;
        public ComboBox cboSignalBPath;
        public Switch swhSignalBExtMod;
        public NumericEdit numSignalBPhase;
        public NumericEdit numSignalBPower;
        public ComboBox cboSignalBRiseFall;
        public NumericEdit numSignalCFreq;
        public Switch swhSignalCModulation;
        public ComboBox cboSignalCPath;
        public Switch swhSignalCExtMod;
        public NumericEdit numSignalCPhase;
        public NumericEdit numSignalCPower;
        public ComboBox cboSignalCRiseFall;
        public NumericEdit numSignalDFreq;
        public Switch swhSignalDModulation;
        public ComboBox cboSignalDPath;
        public Switch swhSignalDExtMod;
        public NumericEdit numSignalDPhase;
        public NumericEdit numSignalDPower;
        public ComboBox cboSignalDRiseFall;
        public NumericEdit numSignalEFreq;
        public Switch swhSignalEModulation;
        public ComboBox cboSignalEPath;
        public Switch swhSignalEExtMod;
        public NumericEdit numSignalEPhase;
        public NumericEdit numSignalEPower;
        public ComboBox cboSignalERiseFall;
        public NumericEdit numSignalFFreq;
        public Switch swhSignalFModulation;
        public ComboBox cboSignalFPath;
        public Switch swhSignalFExtMod;
        public NumericEdit numSignalFPhase;
        public NumericEdit numSignalFPower;
        public ComboBox cboSignalFRiseFall;
        public ComboBox cboRcvrPath;
        /// <summary>
        /// The private switches, lists and numeric fields are reached from outside only through the
        /// dataset columns they are bound to and the events forwarded from them.
        /// </summary>
        private Switch swhSignalASRiseFall;
        private Switch swhSignalBSRiseFall;
        private Switch swhSignalCSRiseFall;
        private Switch swhSignalDSRiseFall;
        private Switch swhSignalESRiseFall;
        private Switch swhSignalFSRiseFall;
        private Switch swhSignalASynthCal;
        private Switch swhSignalBSynthCal;
        private Switch swhSignalCSynthCal;
        private Switch swhSignalDSynthCal;
        private Switch swhSignalESynthCal;
        private Switch swhSignalFSynthCal;
        private Switch swhAntennaDecode;
        private Switch swhSuppressionOut;
        private NumericEdit numPhaseAmplitude;
        private Button cmdLastState;
        private Switch swhSignalAOnOff;
        private Switch swhSignalBOnOff;
        private Switch swhSignalCOnOff;
        private Switch swhSignalDOnOff;
        private Switch swhSignalEOnOff;
        private Switch swhSignalFOnOff;
        private ComboBox cboAntennaPath;
        private ComboBox cboAntennaPwrSwitch;
        private NumericEdit numPulseWidth;
        /// <summary>
        /// The one data source for every binding on the page. The tables are named TCASMenu and
        /// SignalGeneratorA to SignalGeneratorF in the binding paths. Writing a row here updates
        /// the bound control, and UpdateDatatables replaces the rows' values.
        /// </summary>
        public DataSet datasetTCASMenu;
        /// <summary>
        /// Provides the string arrays FillLists puts into the lists (modes, paths, rise/falls,
        /// antenna switch names) and the release checks that choose between them.
        /// </summary>
        private TPGEUtility myTools = new TPGEUtility();

        public TPGETCASSettings()
        {

            // Build receives the dataset name, the table enum, and then one column enum per table
            // in this order: the menu, generators A to F, the visible and enable tables, and the
            // six generator-enable tables. The binding paths below look up the menu table as
            // TCASMenu and the generator tables as SignalGeneratorA to SignalGeneratorF. The Tag
            // numbers also follow this order.
            datasetTCASMenu = ScreenDataSet.Build("datasetTCASMenu", typeof(eTCASMenuDataSetTables), typeof(eTCASMenuTableCols), typeof(eSignalGeneratorTableCols), typeof(eSignalGeneratorTableCols), typeof(eSignalGeneratorTableCols), typeof(eSignalGeneratorTableCols), typeof(eSignalGeneratorTableCols), typeof(eSignalGeneratorTableCols), typeof(eTCASVisibleTableCols), typeof(eTCASEnableTableCols), typeof(eSignalGeneratorEnableTableCols), typeof(eSignalGeneratorEnableTableCols), typeof(eSignalGeneratorEnableTableCols), typeof(eSignalGeneratorEnableTableCols), typeof(eSignalGeneratorEnableTableCols), typeof(eSignalGeneratorEnableTableCols));
            // A FlowLayoutPanel places controls in the order they are added and wraps them at the
            // panel's width. Reordering the Add calls below changes the layout. AutoScroll lets
            // the panel scroll when the host shows less than the full height.
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            // DropDownList keeps the user to the list's items, so the bound column gets only
            // values FillLists or InitializeControls put there.
            cboOEM = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboOEM);
            // The fourth argument turns on formatting. With the default update mode, the row gets
            // a new selection when the control validates. So the row can lag behind the
            // SelectedIndexChanged that is forwarded below.
            cboOEM.DataBindings.Add("SelectedItem", datasetTCASMenu, "TCASMenu.OEMSelect", true);
            // Tags follow the pattern "generator index, table position, field". Menu controls use
            // 0,0. Generator A uses 0,1 and generator F uses 5,6, where the second number matches
            // the table order given to Build. A new control should keep the same pattern as its
            // neighbours.
            cboOEM.Tag = "0,0,OEMSelect";
            cboSMode = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboSMode);
            cboSMode.DataBindings.Add("SelectedItem", datasetTCASMenu, "TCASMenu.ScenarioMode", true);
            cboSMode.Tag = "0,0,ScenarioMode";
            // The button's caption is bound to FactorySetup, so the row's value replaces the
            // initial text. Any change to that column changes Text, which raises the TextChanged
            // forwarded as EventFactorySettingOnTextChanged.
            cmdFactorySetting = new Button() { Text = "FactorySetting" };
            panel.Controls.Add(cmdFactorySetting);
            cmdFactorySetting.DataBindings.Add("Text", datasetTCASMenu, "TCASMenu.FactorySetup", true);
            cmdFactorySetting.Tag = "0,0,FactorySetup";
            // Generator A's block, tagged 0,1: frequency, modulation, path, external modulation,
            // phase, power and rise/fall list. Each is bound to the column of the same name in
            // SignalGeneratorA, except that the rise/fall list is bound to SRiseFall.
            numSignalAFreq = new NumericEdit();
            panel.Controls.Add(numSignalAFreq);
            numSignalAFreq.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorA.Frequency", true);
            numSignalAFreq.Tag = "0,1,Frequency";
            swhSignalAModulation = new Switch();
            panel.Controls.Add(swhSignalAModulation);
            swhSignalAModulation.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorA.Modulation", true);
            swhSignalAModulation.Tag = "0,1,Modulation";
            cboSignalAPath = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboSignalAPath);
            cboSignalAPath.DataBindings.Add("SelectedItem", datasetTCASMenu, "SignalGeneratorA.Path", true);
            cboSignalAPath.Tag = "0,1,Path";
            swhSignalAExtMod = new Switch();
            panel.Controls.Add(swhSignalAExtMod);
            swhSignalAExtMod.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorA.ExtMod", true);
            swhSignalAExtMod.Tag = "0,1,ExtMod";
            numSignalAPhase = new NumericEdit();
            panel.Controls.Add(numSignalAPhase);
            numSignalAPhase.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorA.Phase", true);
            numSignalAPhase.Tag = "0,1,Phase";
            numSignalAPower = new NumericEdit();
            panel.Controls.Add(numSignalAPower);
            numSignalAPower.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorA.Power", true);
            numSignalAPower.Tag = "0,1,Power";
            // This list is bound to the SRiseFall column but tagged RiseFall. The matching switch
            // further down is bound to RiseFall and tagged SRiseFall. Each generator block repeats
            // this pairing.
            cboSignalARiseFall = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboSignalARiseFall);
            cboSignalARiseFall.DataBindings.Add("SelectedItem", datasetTCASMenu, "SignalGeneratorA.SRiseFall", true);
            cboSignalARiseFall.Tag = "0,1,RiseFall";
            // Generator B's block, the same controls as A's, bound to SignalGeneratorB and tagged
            // 1,2.
            numSignalBFreq = new NumericEdit();
            panel.Controls.Add(numSignalBFreq);
            numSignalBFreq.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorB.Frequency", true);
            numSignalBFreq.Tag = "1,2,Frequency";
            swhSignalBModulation = new Switch();
            panel.Controls.Add(swhSignalBModulation);
            swhSignalBModulation.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorB.Modulation", true);
            swhSignalBModulation.Tag = "1,2,Modulation";
            cboSignalBPath = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboSignalBPath);
            cboSignalBPath.DataBindings.Add("SelectedItem", datasetTCASMenu, "SignalGeneratorB.Path", true);
            cboSignalBPath.Tag = "1,2,Path";
            swhSignalBExtMod = new Switch();
            panel.Controls.Add(swhSignalBExtMod);
            swhSignalBExtMod.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorB.ExtMod", true);
            swhSignalBExtMod.Tag = "1,2,ExtMod";
            numSignalBPhase = new NumericEdit();
            panel.Controls.Add(numSignalBPhase);
            numSignalBPhase.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorB.Phase", true);
            numSignalBPhase.Tag = "1,2,Phase";
            numSignalBPower = new NumericEdit();
            panel.Controls.Add(numSignalBPower);
            numSignalBPower.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorB.Power", true);
            numSignalBPower.Tag = "1,2,Power";
            cboSignalBRiseFall = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboSignalBRiseFall);
            cboSignalBRiseFall.DataBindings.Add("SelectedItem", datasetTCASMenu, "SignalGeneratorB.SRiseFall", true);
            cboSignalBRiseFall.Tag = "1,2,RiseFall";
            // Generator C's block, bound to SignalGeneratorC and tagged 2,3.
            numSignalCFreq = new NumericEdit();
            panel.Controls.Add(numSignalCFreq);
            numSignalCFreq.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorC.Frequency", true);
            numSignalCFreq.Tag = "2,3,Frequency";
            swhSignalCModulation = new Switch();
            panel.Controls.Add(swhSignalCModulation);
            swhSignalCModulation.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorC.Modulation", true);
            swhSignalCModulation.Tag = "2,3,Modulation";
            cboSignalCPath = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboSignalCPath);
            cboSignalCPath.DataBindings.Add("SelectedItem", datasetTCASMenu, "SignalGeneratorC.Path", true);
            cboSignalCPath.Tag = "2,3,Path";
            swhSignalCExtMod = new Switch();
            panel.Controls.Add(swhSignalCExtMod);
            swhSignalCExtMod.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorC.ExtMod", true);
            swhSignalCExtMod.Tag = "2,3,ExtMod";
            numSignalCPhase = new NumericEdit();
            panel.Controls.Add(numSignalCPhase);
            numSignalCPhase.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorC.Phase", true);
            numSignalCPhase.Tag = "2,3,Phase";
            numSignalCPower = new NumericEdit();
            panel.Controls.Add(numSignalCPower);
            numSignalCPower.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorC.Power", true);
            numSignalCPower.Tag = "2,3,Power";
            cboSignalCRiseFall = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboSignalCRiseFall);
            cboSignalCRiseFall.DataBindings.Add("SelectedItem", datasetTCASMenu, "SignalGeneratorC.SRiseFall", true);
            cboSignalCRiseFall.Tag = "2,3,RiseFall";
            // Generator D's block, bound to SignalGeneratorD and tagged 3,4.
            numSignalDFreq = new NumericEdit();
            panel.Controls.Add(numSignalDFreq);
            numSignalDFreq.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorD.Frequency", true);
            numSignalDFreq.Tag = "3,4,Frequency";
            swhSignalDModulation = new Switch();
            panel.Controls.Add(swhSignalDModulation);
            swhSignalDModulation.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorD.Modulation", true);
            swhSignalDModulation.Tag = "3,4,Modulation";
            cboSignalDPath = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboSignalDPath);
            cboSignalDPath.DataBindings.Add("SelectedItem", datasetTCASMenu, "SignalGeneratorD.Path", true);
            cboSignalDPath.Tag = "3,4,Path";
            swhSignalDExtMod = new Switch();
            panel.Controls.Add(swhSignalDExtMod);
            swhSignalDExtMod.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorD.ExtMod", true);
            swhSignalDExtMod.Tag = "3,4,ExtMod";
            numSignalDPhase = new NumericEdit();
            panel.Controls.Add(numSignalDPhase);
            numSignalDPhase.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorD.Phase", true);
            numSignalDPhase.Tag = "3,4,Phase";
            numSignalDPower = new NumericEdit();
            panel.Controls.Add(numSignalDPower);
            numSignalDPower.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorD.Power", true);
            numSignalDPower.Tag = "3,4,Power";
            cboSignalDRiseFall = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboSignalDRiseFall);
            cboSignalDRiseFall.DataBindings.Add("SelectedItem", datasetTCASMenu, "SignalGeneratorD.SRiseFall", true);
            cboSignalDRiseFall.Tag = "3,4,RiseFall";
            // Generator E's block, bound to SignalGeneratorE and tagged 4,5.
            numSignalEFreq = new NumericEdit();
            panel.Controls.Add(numSignalEFreq);
            numSignalEFreq.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorE.Frequency", true);
            numSignalEFreq.Tag = "4,5,Frequency";
            swhSignalEModulation = new Switch();
            panel.Controls.Add(swhSignalEModulation);
            swhSignalEModulation.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorE.Modulation", true);
            swhSignalEModulation.Tag = "4,5,Modulation";
            cboSignalEPath = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboSignalEPath);
            cboSignalEPath.DataBindings.Add("SelectedItem", datasetTCASMenu, "SignalGeneratorE.Path", true);
            cboSignalEPath.Tag = "4,5,Path";
            swhSignalEExtMod = new Switch();
            panel.Controls.Add(swhSignalEExtMod);
            swhSignalEExtMod.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorE.ExtMod", true);
            swhSignalEExtMod.Tag = "4,5,ExtMod";
            numSignalEPhase = new NumericEdit();
            panel.Controls.Add(numSignalEPhase);
            numSignalEPhase.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorE.Phase", true);
            numSignalEPhase.Tag = "4,5,Phase";
            numSignalEPower = new NumericEdit();
            panel.Controls.Add(numSignalEPower);
            numSignalEPower.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorE.Power", true);
            numSignalEPower.Tag = "4,5,Power";
            cboSignalERiseFall = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboSignalERiseFall);
            cboSignalERiseFall.DataBindings.Add("SelectedItem", datasetTCASMenu, "SignalGeneratorE.SRiseFall", true);
            cboSignalERiseFall.Tag = "4,5,RiseFall";
            // Generator F's block, bound to SignalGeneratorF and tagged 5,6. It is the last
            // generator, so the six-element arrays in FillLists end here.
            numSignalFFreq = new NumericEdit();
            panel.Controls.Add(numSignalFFreq);
            numSignalFFreq.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorF.Frequency", true);
            numSignalFFreq.Tag = "5,6,Frequency";
            swhSignalFModulation = new Switch();
            panel.Controls.Add(swhSignalFModulation);
            swhSignalFModulation.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorF.Modulation", true);
            swhSignalFModulation.Tag = "5,6,Modulation";
            cboSignalFPath = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboSignalFPath);
            cboSignalFPath.DataBindings.Add("SelectedItem", datasetTCASMenu, "SignalGeneratorF.Path", true);
            cboSignalFPath.Tag = "5,6,Path";
            swhSignalFExtMod = new Switch();
            panel.Controls.Add(swhSignalFExtMod);
            swhSignalFExtMod.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorF.ExtMod", true);
            swhSignalFExtMod.Tag = "5,6,ExtMod";
            numSignalFPhase = new NumericEdit();
            panel.Controls.Add(numSignalFPhase);
            numSignalFPhase.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorF.Phase", true);
            numSignalFPhase.Tag = "5,6,Phase";
            numSignalFPower = new NumericEdit();
            panel.Controls.Add(numSignalFPower);
            numSignalFPower.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorF.Power", true);
            numSignalFPower.Tag = "5,6,Power";
            cboSignalFRiseFall = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboSignalFRiseFall);
            cboSignalFRiseFall.DataBindings.Add("SelectedItem", datasetTCASMenu, "SignalGeneratorF.SRiseFall", true);
            cboSignalFRiseFall.Tag = "5,6,RiseFall";
            // The receiver path list. Which receiver path array fills it depends on the release
            // (see FillGeneratorLists), so a later InitializeControls with another release can
            // swap its items.
            cboRcvrPath = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboRcvrPath);
            cboRcvrPath.DataBindings.Add("SelectedItem", datasetTCASMenu, "TCASMenu.ReceiverPath", true);
            cboRcvrPath.Tag = "0,0,ReceiverPath";
            // One switch per generator, bound to that generator's RiseFall column.
            // UpdateGenRiseFall writes this same column, so calling it moves these switches, not
            // the rise/fall lists.
            swhSignalASRiseFall = new Switch();
            panel.Controls.Add(swhSignalASRiseFall);
            swhSignalASRiseFall.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorA.RiseFall", true);
            swhSignalASRiseFall.Tag = "0,1,SRiseFall";
            swhSignalBSRiseFall = new Switch();
            panel.Controls.Add(swhSignalBSRiseFall);
            swhSignalBSRiseFall.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorB.RiseFall", true);
            swhSignalBSRiseFall.Tag = "1,2,SRiseFall";
            swhSignalCSRiseFall = new Switch();
            panel.Controls.Add(swhSignalCSRiseFall);
            swhSignalCSRiseFall.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorC.RiseFall", true);
            swhSignalCSRiseFall.Tag = "2,3,SRiseFall";
            swhSignalDSRiseFall = new Switch();
            panel.Controls.Add(swhSignalDSRiseFall);
            swhSignalDSRiseFall.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorD.RiseFall", true);
            swhSignalDSRiseFall.Tag = "3,4,SRiseFall";
            swhSignalESRiseFall = new Switch();
            panel.Controls.Add(swhSignalESRiseFall);
            swhSignalESRiseFall.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorE.RiseFall", true);
            swhSignalESRiseFall.Tag = "4,5,SRiseFall";
            swhSignalFSRiseFall = new Switch();
            panel.Controls.Add(swhSignalFSRiseFall);
            swhSignalFSRiseFall.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorF.RiseFall", true);
            swhSignalFSRiseFall.Tag = "5,6,SRiseFall";
            // One synth cal switch per generator. All six forward to
            // EventSignalSynthCalOnStateChanged.
            swhSignalASynthCal = new Switch();
            panel.Controls.Add(swhSignalASynthCal);
            swhSignalASynthCal.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorA.SynthCal", true);
            swhSignalASynthCal.Tag = "0,1,SynthCal";
            swhSignalBSynthCal = new Switch();
            panel.Controls.Add(swhSignalBSynthCal);
            swhSignalBSynthCal.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorB.SynthCal", true);
            swhSignalBSynthCal.Tag = "1,2,SynthCal";
            swhSignalCSynthCal = new Switch();
            panel.Controls.Add(swhSignalCSynthCal);
            swhSignalCSynthCal.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorC.SynthCal", true);
            swhSignalCSynthCal.Tag = "2,3,SynthCal";
            swhSignalDSynthCal = new Switch();
            panel.Controls.Add(swhSignalDSynthCal);
            swhSignalDSynthCal.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorD.SynthCal", true);
            swhSignalDSynthCal.Tag = "3,4,SynthCal";
            swhSignalESynthCal = new Switch();
            panel.Controls.Add(swhSignalESynthCal);
            swhSignalESynthCal.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorE.SynthCal", true);
            swhSignalESynthCal.Tag = "4,5,SynthCal";
            swhSignalFSynthCal = new Switch();
            panel.Controls.Add(swhSignalFSynthCal);
            swhSignalFSynthCal.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorF.SynthCal", true);
            swhSignalFSynthCal.Tag = "5,6,SynthCal";
            // Menu-level switches and the phase amplitude field, all bound to TCASMenu and tagged
            // 0,0.
            swhAntennaDecode = new Switch();
            panel.Controls.Add(swhAntennaDecode);
            swhAntennaDecode.DataBindings.Add("Value", datasetTCASMenu, "TCASMenu.AntennaDecode", true);
            swhAntennaDecode.Tag = "0,0,AntennaDecode";
            swhSuppressionOut = new Switch();
            panel.Controls.Add(swhSuppressionOut);
            swhSuppressionOut.DataBindings.Add("Value", datasetTCASMenu, "TCASMenu.SuppressionOut", true);
            swhSuppressionOut.Tag = "0,0,SuppressionOut";
            numPhaseAmplitude = new NumericEdit();
            panel.Controls.Add(numPhaseAmplitude);
            numPhaseAmplitude.DataBindings.Add("Value", datasetTCASMenu, "TCASMenu.PhaseAmplitude", true);
            numPhaseAmplitude.Tag = "0,0,PhaseAmplitude";
            // Like the factory button, its caption follows the LastState column, and each change
            // raises the forwarded EventLastStateOnTextChanged.
            cmdLastState = new Button() { Text = "LastState" };
            panel.Controls.Add(cmdLastState);
            cmdLastState.DataBindings.Add("Text", datasetTCASMenu, "TCASMenu.LastState", true);
            cmdLastState.Tag = "0,0,LastState";
            // One on/off switch per generator, all forwarded through the single
            // EventGenOnOffOnStateChanged.
            swhSignalAOnOff = new Switch();
            panel.Controls.Add(swhSignalAOnOff);
            swhSignalAOnOff.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorA.OnOff", true);
            swhSignalAOnOff.Tag = "0,1,OnOff";
            swhSignalBOnOff = new Switch();
            panel.Controls.Add(swhSignalBOnOff);
            swhSignalBOnOff.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorB.OnOff", true);
            swhSignalBOnOff.Tag = "1,2,OnOff";
            swhSignalCOnOff = new Switch();
            panel.Controls.Add(swhSignalCOnOff);
            swhSignalCOnOff.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorC.OnOff", true);
            swhSignalCOnOff.Tag = "2,3,OnOff";
            swhSignalDOnOff = new Switch();
            panel.Controls.Add(swhSignalDOnOff);
            swhSignalDOnOff.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorD.OnOff", true);
            swhSignalDOnOff.Tag = "3,4,OnOff";
            swhSignalEOnOff = new Switch();
            panel.Controls.Add(swhSignalEOnOff);
            swhSignalEOnOff.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorE.OnOff", true);
            swhSignalEOnOff.Tag = "4,5,OnOff";
            swhSignalFOnOff = new Switch();
            panel.Controls.Add(swhSignalFOnOff);
            swhSignalFOnOff.DataBindings.Add("Value", datasetTCASMenu, "SignalGeneratorF.OnOff", true);
            swhSignalFOnOff.Tag = "5,6,OnOff";
            cboAntennaPath = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboAntennaPath);
            cboAntennaPath.DataBindings.Add("SelectedItem", datasetTCASMenu, "TCASMenu.AntennaPath", true);
            cboAntennaPath.Tag = "0,0,AntennaPath";
            // nothing names the antenna paths, so the list is shown, not chosen from, as the scenario screen shows its counts
            cboAntennaPath.Enabled = false;
            // Filled with the antenna power switch names by FillGeneratorLists, with the same
            // default and reset rules as the other filled lists.
            cboAntennaPwrSwitch = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };
            panel.Controls.Add(cboAntennaPwrSwitch);
            cboAntennaPwrSwitch.DataBindings.Add("SelectedItem", datasetTCASMenu, "TCASMenu.AntennaPwrSwitch", true);
            cboAntennaPwrSwitch.Tag = "0,0,AntennaPwrSwitch";
            // The pulse width is the only control whose enabled state follows the power mode.
            // RefreshControlsByPowerMode enables it only in "Normal". PowerMode starts as
            // "Normal", so it is enabled until a setup method picks another mode.
            numPulseWidth = new NumericEdit();
            panel.Controls.Add(numPulseWidth);
            numPulseWidth.DataBindings.Add("Value", datasetTCASMenu, "TCASMenu.PulseWidth", true);
            numPulseWidth.Tag = "0,0,PulseWidth";
            // This must run after every binding above is added, because Fill reads each list's
            // SelectedItem binding to find its column. Release 0 and the ordinary power modes
            // stand until InitializeControls refills the lists.
            FillLists(0, false);
            // Called with the same width of 620 that the control's size uses below.
            ScreenDataSet.LabelFields(panel, 620);
            Controls.Add(panel);
            // The height is the panel's preferred height when its width is held at 620. The flow
            // panel wraps at that width, so the height grows with the number of rows the controls
            // need.
            Size = new System.Drawing.Size(620, panel.GetPreferredSize(new System.Drawing.Size(620, 0)).Height);
            // From here on, every control event is forwarded with the control as sender, and
            // nothing else happens. The null-conditional invoke makes an event with no subscriber
            // a no-op. Refilling lists in InitializeControls after subscribers attach can also
            // raise these events.
            cboOEM.SelectedIndexChanged += (s, e) => EventOEMSelectedOnSelectedIndexChanged?.Invoke(s, e);
            cboRcvrPath.SelectedIndexChanged += (s, e) => EventRcvrPathOnSelectedIndexChanged?.Invoke(s, e);
            // All six frequency fields feed one event. A handler that needs the generator must
            // read the sender, for example its Tag of 2,3,Frequency for generator C.
            numSignalAFreq.AfterChangeValue += (s, e) => EventSignalFreqOnValueChanged?.Invoke(s, e);
            numSignalBFreq.AfterChangeValue += (s, e) => EventSignalFreqOnValueChanged?.Invoke(s, e);
            numSignalCFreq.AfterChangeValue += (s, e) => EventSignalFreqOnValueChanged?.Invoke(s, e);
            numSignalDFreq.AfterChangeValue += (s, e) => EventSignalFreqOnValueChanged?.Invoke(s, e);
            numSignalEFreq.AfterChangeValue += (s, e) => EventSignalFreqOnValueChanged?.Invoke(s, e);
            numSignalFFreq.AfterChangeValue += (s, e) => EventSignalFreqOnValueChanged?.Invoke(s, e);
            swhSignalAModulation.StateChanged += (s, e) => EventSignalModulationOnStateChanged?.Invoke(s, e);
            swhSignalBModulation.StateChanged += (s, e) => EventSignalModulationOnStateChanged?.Invoke(s, e);
            swhSignalCModulation.StateChanged += (s, e) => EventSignalModulationOnStateChanged?.Invoke(s, e);
            swhSignalDModulation.StateChanged += (s, e) => EventSignalModulationOnStateChanged?.Invoke(s, e);
            swhSignalEModulation.StateChanged += (s, e) => EventSignalModulationOnStateChanged?.Invoke(s, e);
            swhSignalFModulation.StateChanged += (s, e) => EventSignalModulationOnStateChanged?.Invoke(s, e);
            cboSignalAPath.SelectedIndexChanged += (s, e) => EventSignalPathOnSelectedIndexChanged?.Invoke(s, e);
            cboSignalBPath.SelectedIndexChanged += (s, e) => EventSignalPathOnSelectedIndexChanged?.Invoke(s, e);
            cboSignalCPath.SelectedIndexChanged += (s, e) => EventSignalPathOnSelectedIndexChanged?.Invoke(s, e);
            cboSignalDPath.SelectedIndexChanged += (s, e) => EventSignalPathOnSelectedIndexChanged?.Invoke(s, e);
            cboSignalEPath.SelectedIndexChanged += (s, e) => EventSignalPathOnSelectedIndexChanged?.Invoke(s, e);
            cboSignalFPath.SelectedIndexChanged += (s, e) => EventSignalPathOnSelectedIndexChanged?.Invoke(s, e);
            numSignalAPower.AfterChangeValue += (s, e) => EventSignalPowerOnValueChanged?.Invoke(s, e);
            numSignalBPower.AfterChangeValue += (s, e) => EventSignalPowerOnValueChanged?.Invoke(s, e);
            numSignalCPower.AfterChangeValue += (s, e) => EventSignalPowerOnValueChanged?.Invoke(s, e);
            numSignalDPower.AfterChangeValue += (s, e) => EventSignalPowerOnValueChanged?.Invoke(s, e);
            numSignalEPower.AfterChangeValue += (s, e) => EventSignalPowerOnValueChanged?.Invoke(s, e);
            numSignalFPower.AfterChangeValue += (s, e) => EventSignalPowerOnValueChanged?.Invoke(s, e);
            numSignalAPhase.AfterChangeValue += (s, e) => EventSignalPhaseOnValueChanged?.Invoke(s, e);
            numSignalBPhase.AfterChangeValue += (s, e) => EventSignalPhaseOnValueChanged?.Invoke(s, e);
            numSignalCPhase.AfterChangeValue += (s, e) => EventSignalPhaseOnValueChanged?.Invoke(s, e);
            numSignalDPhase.AfterChangeValue += (s, e) => EventSignalPhaseOnValueChanged?.Invoke(s, e);
            numSignalEPhase.AfterChangeValue += (s, e) => EventSignalPhaseOnValueChanged?.Invoke(s, e);
            numSignalFPhase.AfterChangeValue += (s, e) => EventSignalPhaseOnValueChanged?.Invoke(s, e);
            swhSignalASRiseFall.StateChanged += (s, e) => EventSignalRiseFallOnStateChanged?.Invoke(s, e);
            swhSignalBSRiseFall.StateChanged += (s, e) => EventSignalRiseFallOnStateChanged?.Invoke(s, e);
            swhSignalCSRiseFall.StateChanged += (s, e) => EventSignalRiseFallOnStateChanged?.Invoke(s, e);
            swhSignalDSRiseFall.StateChanged += (s, e) => EventSignalRiseFallOnStateChanged?.Invoke(s, e);
            swhSignalESRiseFall.StateChanged += (s, e) => EventSignalRiseFallOnStateChanged?.Invoke(s, e);
            swhSignalFSRiseFall.StateChanged += (s, e) => EventSignalRiseFallOnStateChanged?.Invoke(s, e);
            swhSignalAExtMod.StateChanged += (s, e) => EventSignalExtModOnStateChanged?.Invoke(s, e);
            swhSignalBExtMod.StateChanged += (s, e) => EventSignalExtModOnStateChanged?.Invoke(s, e);
            swhSignalCExtMod.StateChanged += (s, e) => EventSignalExtModOnStateChanged?.Invoke(s, e);
            swhSignalDExtMod.StateChanged += (s, e) => EventSignalExtModOnStateChanged?.Invoke(s, e);
            swhSignalEExtMod.StateChanged += (s, e) => EventSignalExtModOnStateChanged?.Invoke(s, e);
            swhSignalFExtMod.StateChanged += (s, e) => EventSignalExtModOnStateChanged?.Invoke(s, e);
            swhSignalASynthCal.StateChanged += (s, e) => EventSignalSynthCalOnStateChanged?.Invoke(s, e);
            swhSignalBSynthCal.StateChanged += (s, e) => EventSignalSynthCalOnStateChanged?.Invoke(s, e);
            swhSignalCSynthCal.StateChanged += (s, e) => EventSignalSynthCalOnStateChanged?.Invoke(s, e);
            swhSignalDSynthCal.StateChanged += (s, e) => EventSignalSynthCalOnStateChanged?.Invoke(s, e);
            swhSignalESynthCal.StateChanged += (s, e) => EventSignalSynthCalOnStateChanged?.Invoke(s, e);
            swhSignalFSynthCal.StateChanged += (s, e) => EventSignalSynthCalOnStateChanged?.Invoke(s, e);
            swhAntennaDecode.StateChanged += (s, e) => EventAntennaDecodeOnStateChanged?.Invoke(s, e);
            swhSuppressionOut.StateChanged += (s, e) => EventSuppressionOutOnStateChanged?.Invoke(s, e);
            numPhaseAmplitude.AfterChangeValue += (s, e) => EventPhaseAmplitudeOnAfterChangeValue?.Invoke(s, e);
            // These fire on caption changes, which here come from the bound FactorySetup and
            // LastState columns. They are not Click events, so pressing a button raises nothing
            // through this class.
            cmdFactorySetting.TextChanged += (s, e) => EventFactorySettingOnTextChanged?.Invoke(s, e);
            cmdLastState.TextChanged += (s, e) => EventLastStateOnTextChanged?.Invoke(s, e);
            // The rise/fall lists raise EventSignalRiseFallOnSelectedIndexChanged. The rise/fall
            // switches raise the separate EventSignalRiseFallOnStateChanged, so a subscriber that
            // wants both must attach to both.
            cboSignalARiseFall.SelectedIndexChanged += (s, e) => EventSignalRiseFallOnSelectedIndexChanged?.Invoke(s, e);
            cboSignalBRiseFall.SelectedIndexChanged += (s, e) => EventSignalRiseFallOnSelectedIndexChanged?.Invoke(s, e);
            cboSignalCRiseFall.SelectedIndexChanged += (s, e) => EventSignalRiseFallOnSelectedIndexChanged?.Invoke(s, e);
            cboSignalDRiseFall.SelectedIndexChanged += (s, e) => EventSignalRiseFallOnSelectedIndexChanged?.Invoke(s, e);
            cboSignalERiseFall.SelectedIndexChanged += (s, e) => EventSignalRiseFallOnSelectedIndexChanged?.Invoke(s, e);
            cboSignalFRiseFall.SelectedIndexChanged += (s, e) => EventSignalRiseFallOnSelectedIndexChanged?.Invoke(s, e);
            swhSignalAOnOff.StateChanged += (s, e) => EventGenOnOffOnStateChanged?.Invoke(s, e);
            swhSignalBOnOff.StateChanged += (s, e) => EventGenOnOffOnStateChanged?.Invoke(s, e);
            swhSignalCOnOff.StateChanged += (s, e) => EventGenOnOffOnStateChanged?.Invoke(s, e);
            swhSignalDOnOff.StateChanged += (s, e) => EventGenOnOffOnStateChanged?.Invoke(s, e);
            swhSignalEOnOff.StateChanged += (s, e) => EventGenOnOffOnStateChanged?.Invoke(s, e);
            swhSignalFOnOff.StateChanged += (s, e) => EventGenOnOffOnStateChanged?.Invoke(s, e);
            numPulseWidth.AfterChangeValue += (s, e) => EventTCASPulseWidthOnAfterChangeValue?.Invoke(s, e);
            cboSMode.SelectedIndexChanged += (s, e) => EventTCASSModeOnSelectedIndexChanged?.Invoke(s, e);
            // The list is disabled, so users cannot change it. Selection changes made through its
            // binding are still forwarded.
            cboAntennaPath.SelectedIndexChanged += (s, e) => EventAntennaPathOnSelectedIndexChanged?.Invoke(s, e);
            cboAntennaPwrSwitch.SelectedIndexChanged += (s, e) => EventTCASAPwrSwitchOnSelectedIndexChanged?.Invoke(s, e);

        }

        public bool FactorySetting;
        public bool LoadingPage;
        public bool UpdatingPath;
        public bool UpdatingRanges;

        /// <summary>
        /// The lists are filled for the release; the OEM list offered is the product key's, and the OEM at the OEM
        /// index is the page's OEM.
        /// </summary>
        public void InitializeControls(byte release, bool atgTest, bool mlatIncluded, eEProcessor processor, byte oemIndex, bool avidyne, bool ready25, bool chamber, bool readyVeryLow, System.Collections.Generic.List<string> oems)
        {
            // Refilling with the real release and power readiness can replace the path, receiver
            // and mode lists. Through Fill, any row value missing from a new list is reset to that
            // list's first item.
            FillLists(release, readyVeryLow);
            // The OEM list is filled directly instead of through Fill. Its column gets no default,
            // and a row value not among these OEMs is left as it is.
            cboOEM.Items.Clear();
            cboOEM.Items.AddRange(oems.ToArray());
            // The OEM is chosen by writing the row, and the binding moves the list to it. For
            // example, with three OEMs, an index of 2 selects the third and an index of 3 leaves
            // the row's previous OEM in place.
            if (oemIndex < cboOEM.Items.Count)
                datasetTCASMenu.Tables[(int)eTCASMenuDataSetTables.TCASMenu].Rows[0][(int)eTCASMenuTableCols.OEMSelect] = cboOEM.Items[oemIndex];
            // Very low power readiness takes priority over the chamber, and the chamber over
            // normal. With both readyVeryLow and chamber true, the mode becomes "LowPower".
            if (readyVeryLow) SetupLowPower();
            else if (chamber) SetupChamber(release);
            else SetupNormal(release, avidyne);
        }

        /// <summary>
        /// The lists hold what their handlers send by position: the power modes (eScenarioMode, very low power where
        /// the processor is ready for it), the release's generator paths (GetPath), the rise/falls (eRiseFallIndex),
        /// the release's receiver paths (SetReceiverPath) and the antenna power switch positions (SetAntennaPowerSwitch).
        /// </summary>
        private void FillLists(byte release, bool readyVeryLow)
        {
            Fill(cboSMode, readyVeryLow ? myTools.VeryLowPowerModes : myTools.ScenarioPowerModes);
            FillGeneratorLists(myTools, release, new[] { cboSignalAPath, cboSignalBPath, cboSignalCPath, cboSignalDPath, cboSignalEPath, cboSignalFPath },
                new[] { cboSignalARiseFall, cboSignalBRiseFall, cboSignalCRiseFall, cboSignalDRiseFall, cboSignalERiseFall, cboSignalFRiseFall }, cboRcvrPath, cboAntennaPwrSwitch);
        }

        /// <summary>
        /// A settings page's generator lists (its paths for the release, its rise/falls), its receiver paths for the
        /// release and its antenna power switch positions, as this page and the transponder settings page hold them.
        /// </summary>
        internal static void FillGeneratorLists(TPGEUtility tools, byte release, ComboBox[] paths, ComboBox[] riseFalls, ComboBox rcvrPath, ComboBox antennaPwrSwitch)
        {
            // On release 5000 hardware every generator path list gets the TTG5000 transmit paths,
            // and otherwise the general transmit paths. All six generators always share one path
            // list.
            foreach (ComboBox path in paths)
                Fill(path, tools.Is5000(release) ? tools.TTG5000TxPaths : tools.TxPaths);
            // The rise/fall lists do not depend on the release.
            foreach (ComboBox riseFall in riseFalls)
                Fill(riseFall, tools.RiseFallModes);
            // The combiner receiver paths need both a 7000 release and a release number at or
            // above the Combiner value. If either test fails, the no-combiner paths are used.
            Fill(rcvrPath, tools.Is7000(release) && release >= (byte)eHardwareRelease.Combiner ? tools.RxPathCombiner : tools.RxPathNoCombiner);
            Fill(antennaPwrSwitch, tools.AntennaPowerSwitchName);
        }

        /// <summary>
        /// Fills a list; the column it is bound to starts at the first item, and a row holding none of them takes it.
        /// </summary>
        internal static void Fill(ComboBox list, string[] items)
        {
            list.Items.Clear();
            list.Items.AddRange(items);
            // The binding gives the table as its BindingPath and the column as its BindingField.
            // For "SignalGeneratorA.Path", that is table SignalGeneratorA and column Path.
            Binding binding = list.DataBindings["SelectedItem"];
            DataColumn column = ((DataSet)binding.DataSource).Tables[binding.BindingMemberInfo.BindingPath].Columns[binding.BindingMemberInfo.BindingField];
            // New rows added later start at the first item.
            column.DefaultValue = items[0];
            // Existing rows are checked against the new items by Equals. For example, with items
            // {"X","Y"}, a row holding "Z" or DBNull becomes "X" and a row holding "Y" keeps it.
            // With no rows, only the default is set.
            foreach (DataRow row in column.Table.Rows)
                if (Array.IndexOf(items, row[column]) < 0)
                    row[column] = items[0];
        }

        /// <summary>
        /// The settings page can be changed when the scenario mode allows it and no scenario runs.
        /// </summary>
        public void InitializeSettingPage(bool modeAllows, bool scenarioRunning)
        {
            // Enabled on the UserControl disables every child control as well. For example,
            // modeAllows true with scenarioRunning true leaves the whole page disabled.
            Enabled = modeAllows && !scenarioRunning;
        }

        /// <summary>
        /// This compares the exact string "Normal", so only the value set by SetupNormal enables
        /// pulse width. "Chamber" and "LowPower" disable it.
        /// </summary>
        public void RefreshControlsByPowerMode()
        {
            numPulseWidth.Enabled = PowerMode == "Normal";
        }

        /// <summary>
        /// The only values set are "Normal", "Chamber" and "LowPower", and only through the three
        /// setup methods, each of which refreshes the controls right away.
        /// </summary>
        public string PowerMode { get; private set; } = "Normal";

        /// <summary>
        /// Sets the mode and applies it at once, so the pulse width field is disabled as soon as
        /// this returns.
        /// </summary>
        public void SetupChamber(byte release) { PowerMode = "Chamber"; RefreshControlsByPowerMode(); }

        public void SetupLowPower() { PowerMode = "LowPower"; RefreshControlsByPowerMode(); }

        public void SetupNormal(byte release, bool avidyne) { PowerMode = "Normal"; RefreshControlsByPowerMode(); }

        /// <summary>
        /// Goes through SetupNormal, so the mode becomes "Normal" and the pulse width field is
        /// enabled again.
        /// </summary>
        public void ToForceHighPowerMode() { SetupNormal(0, false); }

        /// <summary>
        /// Takes the multi-receiver screen's settings row and generator rows (A to F) into this
        /// screen's tables, column by column of the same name.
        /// </summary>
        public void UpdateDatatables(params DataRow[] rows)
        {
            for (int i = 0; i < rows.Length && i < datasetTCASMenu.Tables.Count; i++)
                ScreenDataSet.CopyRow(rows[i], datasetTCASMenu.Tables[i]);
            // After copying, every row is marked unchanged, so the copied values become the
            // baseline for any later change tracking on this dataset.
            datasetTCASMenu.AcceptChanges();
        }

        /// <summary>
        /// These three pass a generator name and a column to SetGenerator. The bound controls then
        /// take the new value from the row.
        /// </summary>
        public void UpdateGenFrequency(string generator, double frequency) { SetGenerator(generator, eSignalGeneratorTableCols.Frequency, frequency); }

        public void UpdateGenPath(string generator, string path) { SetGenerator(generator, eSignalGeneratorTableCols.Path, path); }

        public void UpdateGenRiseFall(string generator, string riseFall) { SetGenerator(generator, eSignalGeneratorTableCols.RiseFall, riseFall); }

        /// <summary>
        /// The column is named by its enum name, for example Frequency becomes "Frequency", the
        /// same name the bindings use. The SignalGeneratorA table index is passed along with the
        /// generator name.
        /// </summary>
        private void SetGenerator(string generator, eSignalGeneratorTableCols column, object value)
        {
            ScreenDataSet.SetGenerator(datasetTCASMenu, (int)eTCASMenuDataSetTables.SignalGeneratorA, generator, column.ToString(), value);
        }
    }
}
