// The TCAS main screen: its data set (enables, pulse positions, TCAS setup, signal generators A to F, block transmission, measurement), shown as it stands.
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
    public class TPGETCASMain : UserControl
    {

        public DataSet dataSetTCASMain;

        public TPGETCASMain()
        {

            dataSetTCASMain = ScreenDataSet.Build("dataSetTCASMain", typeof(eTCASMainDataSetTables), typeof(eTCASMainEnableTableCols), typeof(eATCRBSPosStartEndTableCols), typeof(eModeSPosStartEndTableCols), typeof(eTCASSetupTableCols), typeof(eTCASSignalGeneratorTableCols), typeof(eTCASSignalGeneratorTableCols), typeof(eTCASSignalGeneratorTableCols), typeof(eTCASSignalGeneratorTableCols), typeof(eTCASSignalGeneratorTableCols), typeof(eTCASSignalGeneratorTableCols), typeof(eTCASMainVisibleTableCols), typeof(eTCASBlockTxTableCols), typeof(eTCASBlockTableCols), typeof(eTCASMeasurementTableCols));
            // The generators start off and unmodulated, at 0 MHz and 0 dBm with no external
            // modulation; the setup's phase noise and pulse width start at 0. A power is kept as the double the front end
            // reads it as, whatever number is written (the DO-260 test writes its generators' as shorts).
            for (int t = (int)eTCASMainDataSetTables.SignalGeneratorA; t <= (int)eTCASMainDataSetTables.SignalGeneratorF; t++)
            {
                DataColumnCollection gen = dataSetTCASMain.Tables[t].Columns;
                gen[(int)eTCASSignalGeneratorTableCols.OnOff].DefaultValue = false;
                gen[(int)eTCASSignalGeneratorTableCols.Modulation].DefaultValue = false;
                gen[(int)eTCASSignalGeneratorTableCols.Frequency].DefaultValue = 0.0;
                gen[(int)eTCASSignalGeneratorTableCols.Power].DataType = typeof(double);
                gen[(int)eTCASSignalGeneratorTableCols.Power].DefaultValue = 0.0;
                gen[(int)eTCASSignalGeneratorTableCols.ExtMod].DefaultValue = 0;
            }
            DataColumnCollection setup = dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.TCASSetup].Columns;
            setup[(int)eTCASSetupTableCols.PhaseNoise].DefaultValue = 0;
            setup[(int)eTCASSetupTableCols.PulseWidth].DefaultValue = 0;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            Controls.Add(panel);
            Size = new System.Drawing.Size(620, 406);

            panel.Controls.Add(new DataGrid { DataSource = dataSetTCASMain, Width = 600, Height = 400 });
        }

        public bool forcesettransmissionmode;

        /// <summary>
        /// Every page is enabled or disabled together; the scenario, ABTG, RTCA 317 and Simula
        /// pages only where their scenario is available.
        /// </summary>
        public void EnableControls(bool enable, bool scenario, bool abtg, bool rtca, bool simula)
        {
            DataTable table = dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.Enable];
            if (table.Rows.Count == 0)
                table.Rows.Add(table.NewRow());
            foreach (DataColumn col in table.Columns)
                table.Rows[0][col] = enable;
            table.Rows[0][(int)eTCASMainEnableTableCols.Scenario] = enable && scenario;
            table.Rows[0][(int)eTCASMainEnableTableCols.ABTG] = enable && abtg;
            table.Rows[0][(int)eTCASMainEnableTableCols.RTCA317] = enable && rtca;
            table.Rows[0][(int)eTCASMainEnableTableCols.Simula] = enable && simula;
        }

        public void RemoveBlockTx()
        {
            dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.BlockTx].Rows.Clear();
        }

        public void SetFrequency(string genname, double freq) { SetGenerator(genname, eTCASSignalGeneratorTableCols.Frequency, freq); }

        public void SetPath(string genname, string path) { SetGenerator(genname, eTCASSignalGeneratorTableCols.Path, path); }

        public void SetPhase(string genname, short phase) { SetGenerator(genname, eTCASSignalGeneratorTableCols.Phase, phase); }

        public void SetPower(string genname, short power) { SetGenerator(genname, eTCASSignalGeneratorTableCols.Power, power); }

        public void SetRiseFall(string genname, string riseFall) { SetGenerator(genname, eTCASSignalGeneratorTableCols.RiseFall, riseFall); }

        /// <summary>
        /// Generator B's frequency for the release and scenario type; the write is committed at once.
        /// </summary>
        public void SetGenB(byte release, eScenarioType stype)
        {
            int? freq = ScreenDataSet.GenBFrequency(release, stype);
            if (freq == null)
                return;
            SetFrequency("Gen B", freq.Value);
            dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.SignalGeneratorB].AcceptChanges();
        }

        public void SetupChamber(byte release) { SetChamberMode(true); }

        public void SetupNormal(byte release, bool avidyne) { SetChamberMode(false); }

        private void SetChamberMode(bool chamber)
        {
            DataTable table = dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.Visible];
            if (table.Rows.Count == 0)
                table.Rows.Add(table.NewRow());
            table.Rows[0][(int)eTCASMainVisibleTableCols.ChamberMode] = chamber;
        }

        private void SetGenerator(string genname, eTCASSignalGeneratorTableCols column, object value)
        {
            ScreenDataSet.SetGenerator(dataSetTCASMain, (int)eTCASMainDataSetTables.SignalGeneratorA, genname, column.ToString(), value);
        }
    }
}
