// The multi-receiver main screen: its data set (enables, setup, signal generators A to F, pulse positions, block transmission), shown as it stands; generators set by name, settings taken from the settings screen.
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
    public class TPGEMultiReceiver : UserControl
    {

        public DataSet datasetMultiRx;

        public TPGEMultiReceiver()
        {

            datasetMultiRx = ScreenDataSet.Build("datasetMultiRx", typeof(eMultiRxDataSetTables), typeof(eMultiRxEnableTableCols), typeof(eMultiRxSetupTableCols), typeof(eMultiRxSignalGenTableCols), typeof(eMultiRxSignalGenTableCols), typeof(eMultiRxSignalGenTableCols), typeof(eMultiRxSignalGenTableCols), typeof(eMultiRxSignalGenTableCols), typeof(eMultiRxSignalGenTableCols), typeof(eMultiRxATCRBSPosStartEndTableCols), typeof(eMultiRxModeSPosStartEndTableCols), typeof(eMultiRxVisibleTableCols), typeof(eMultiRxBlockTxTableCols), typeof(eMultiRxBlockTableCols));
            // The generators start off and unmodulated, the setup's phase noise and pulse width at 0 (the MR mode reads them so).
            for (int t = (int)eMultiRxDataSetTables.SignalGeneratorA; t <= (int)eMultiRxDataSetTables.SignalGeneratorF; t++)
            {
                datasetMultiRx.Tables[t].Columns[(int)eMultiRxSignalGenTableCols.OnOff].DefaultValue = false;
                datasetMultiRx.Tables[t].Columns[(int)eMultiRxSignalGenTableCols.Modulation].DefaultValue = false;
            }
            datasetMultiRx.Tables[(int)eMultiRxDataSetTables.MultiSetup].Columns[(int)eMultiRxSetupTableCols.PhaseAmplitude].DefaultValue = 0;
            datasetMultiRx.Tables[(int)eMultiRxDataSetTables.MultiSetup].Columns[(int)eMultiRxSetupTableCols.PulseWidth].DefaultValue = 0;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            Controls.Add(panel);
            Size = new System.Drawing.Size(620, 406);

            panel.Controls.Add(new DataGrid { DataSource = datasetMultiRx, Width = 600, Height = 400 });
        }

        public bool forcesettransmissionmode;

        /// <summary>
        /// Sets every Enable flag to the same value.
        /// </summary>
        public void EnableControls(bool status)
        {
            foreach (DataColumn col in Row(eMultiRxDataSetTables.Enable).Table.Columns)
                Row(eMultiRxDataSetTables.Enable)[col] = status;
        }

        /// <summary>
        /// The scenario, block transmission and DO-260 test pages are offered as the product allows them.
        /// </summary>
        public void InitializeControls(byte release, bool scenario, bool chamber, bool blockTx, bool is7000, bool madeInZallenix, bool do260Test)
        {
            Row(eMultiRxDataSetTables.Enable)[(int)eMultiRxEnableTableCols.Scenario] = scenario;
            Row(eMultiRxDataSetTables.Enable)[(int)eMultiRxEnableTableCols.BlockTx] = blockTx;
            Row(eMultiRxDataSetTables.Enable)[(int)eMultiRxEnableTableCols.DO260Test] = do260Test;
            Row(eMultiRxDataSetTables.Visible)[(int)eMultiRxVisibleTableCols.DO260Test] = do260Test;
        }

        public void RemoveBlockTx()
        {
            datasetMultiRx.Tables[(int)eMultiRxDataSetTables.BlockTx].Rows.Clear();
        }

        public void UpdateGenFrequency(string genname, double freq) { SetGenerator(genname, eMultiRxSignalGenTableCols.Frequency, freq); }

        public void UpdateGenPath(string genname, string path) { SetGenerator(genname, eMultiRxSignalGenTableCols.Path, path); }

        public void UpdateGenRiseFall(string genname, string riseFall) { SetGenerator(genname, eMultiRxSignalGenTableCols.RiseFall, riseFall); }

        public void UpdateGenPower(string genname, double power) { SetGenerator(genname, eMultiRxSignalGenTableCols.Power, power); }

        public void UpdateGenPhase(string genname, short phase) { SetGenerator(genname, eMultiRxSignalGenTableCols.Phase, phase); }

        /// <summary>
        /// Takes the settings screen's settings row and generator rows (A to F) into the setup and
        /// generator tables, column by column of the same name.
        /// </summary>
        public void UpdateMRDataTables(DataRow setup, DataRow genA, DataRow genB, DataRow genC, DataRow genD, DataRow genE, DataRow genF, string powerMode)
        {
            DataRow[] rows = { setup, genA, genB, genC, genD, genE, genF };
            for (int i = 0; i < rows.Length; i++)
                ScreenDataSet.CopyRow(rows[i], datasetMultiRx.Tables[(int)eMultiRxDataSetTables.MultiSetup + i]);
            datasetMultiRx.AcceptChanges();
        }

        public void UpdateMRMainFromInitialSetup(string oem)
        {
            Row(eMultiRxDataSetTables.MultiSetup)[(int)eMultiRxSetupTableCols.OEMSelect] = oem;
        }

        private DataRow Row(eMultiRxDataSetTables table)
        {
            DataTable dataTable = datasetMultiRx.Tables[(int)table];
            if (dataTable.Rows.Count == 0)
                dataTable.Rows.Add(dataTable.NewRow());
            return dataTable.Rows[0];
        }

        private void SetGenerator(string genname, eMultiRxSignalGenTableCols column, object value)
        {
            ScreenDataSet.SetGenerator(datasetMultiRx, (int)eMultiRxDataSetTables.SignalGeneratorA, genname, column.ToString(), value);
        }
    }
}
