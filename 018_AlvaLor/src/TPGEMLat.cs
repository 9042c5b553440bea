// The multilateration main screen: its data set (enables, PELRIZA setup, signal generators A to F with their positions, pulse positions), shown as it stands; generators set and read by name.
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
    public class TPGEMLat : UserControl
    {

        public DataSet datasetMLAT;

        public TPGEMLat()
        {

            // The table enum comes first, then the column enums in sequence; the generator column
            // enum is passed six times, once for each of generators A to F.
            datasetMLAT = ScreenDataSet.Build("datasetMLAT", typeof(eMLATPosDataSetTables), typeof(eMLATEnableTableCols), typeof(ePELRIZASetupTableCols), typeof(eMLATPosSignalGenTableCols), typeof(eMLATPosSignalGenTableCols), typeof(eMLATPosSignalGenTableCols), typeof(eMLATPosSignalGenTableCols), typeof(eMLATPosSignalGenTableCols), typeof(eMLATPosSignalGenTableCols), typeof(eMLATPosATCRBSPosStartEndTableCols), typeof(eMLATPosModeSPosStartEndTableCols), typeof(eMLatVisibleTableCols));
            // The generators start off and unmodulated (their reset reads both as bools).
            for (int t = (int)eMLATPosDataSetTables.SignalGeneratorA; t <= (int)eMLATPosDataSetTables.SignalGeneratorF; t++)
            {
                // The loop relies on SignalGeneratorA to SignalGeneratorF having consecutive table
                // indices. DefaultValue only affects rows added after this point.
                datasetMLAT.Tables[t].Columns[(int)eMLATPosSignalGenTableCols.OnOff].DefaultValue = false;
                datasetMLAT.Tables[t].Columns[(int)eMLATPosSignalGenTableCols.Modulation].DefaultValue = false;
            }
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            Controls.Add(panel);
            Size = new System.Drawing.Size(620, 406);

            // The legacy DataGrid is given the whole DataSet, so it offers the tables for
            // navigation rather than showing one table's rows.
            panel.Controls.Add(new DataGrid { DataSource = datasetMLAT, Width = 600, Height = 400 });
        }

        public bool forcesettransmissionmode;

        /// <summary>
        /// Sets every Enable flag to the same value.
        /// </summary>
        public void EnableControls(bool status)
        {
            DataTable table = datasetMLAT.Tables[(int)eMLATPosDataSetTables.Enable];
            // With no row yet, one is created so that row 0 exists before the columns are written.
            if (table.Rows.Count == 0)
                table.Rows.Add(table.NewRow());
            // Every column of the single Enable row gets the same value.
            foreach (DataColumn col in table.Columns)
                table.Rows[0][col] = status;
        }

        /// <summary>
        /// The named generator's frequency, or the given one when it holds none.
        /// </summary>
        public double GetFrequency(string genname, double otherwise)
        {
            double freq;
            // An empty or DBNull cell converts to "" and fails to parse, so the fallback is
            // returned. Parsing uses the current culture, so "1090.5" gives 1090.5 where the
            // decimal mark is a point.
            return double.TryParse(Convert.ToString(GetGenerator(genname, eMLATPosSignalGenTableCols.Frequency)), out freq) ? freq : otherwise;
        }

        public string GetRiseFall(string genname, string otherwise)
        {
            string riseFall = Convert.ToString(GetGenerator(genname, eMLATPosSignalGenTableCols.RiseFall));
            // Convert.ToString turns a null or DBNull cell into "", which selects the fallback.
            return riseFall.Length > 0 ? riseFall : otherwise;
        }

        public void SetFrequency(string genname, double freq) { SetGenerator(genname, eMLATPosSignalGenTableCols.Frequency, freq); }

        public void SetPath(string genname, string path) { SetGenerator(genname, eMLATPosSignalGenTableCols.Path, path); }

        public void SetPhase(string genname, short phase) { SetGenerator(genname, eMLATPosSignalGenTableCols.Phase, phase); }

        public void SetPower(string genname, short power) { SetGenerator(genname, eMLATPosSignalGenTableCols.Power, power); }

        /// <summary>
        /// Same write as SetFrequency under another name; UpdateGenPath does the same for SetPath.
        /// </summary>
        public void UpdateGenFrequency(string genname, double freq) { SetFrequency(genname, freq); }

        public void UpdateGenPath(string genname, string path) { SetPath(genname, path); }

        public void UpdateGenRiseFall(string genname, string riseFall) { SetGenerator(genname, eMLATPosSignalGenTableCols.RiseFall, riseFall); }

        /// <summary>
        /// Generator B's frequency for the release and scenario type; the write is committed at once.
        /// </summary>
        public void SetGenB(byte release, eScenarioType stype)
        {
            int? freq = ScreenDataSet.GenBFrequency(release, stype);
            // No frequency for this release and scenario type: nothing is written and nothing is
            // committed.
            if (freq == null)
                return;
            SetFrequency("Gen B", freq.Value);
            // AcceptChanges marks every pending change in generator B's table as committed, not
            // only the frequency written here.
            datasetMLAT.Tables[(int)eMLATPosDataSetTables.SignalGeneratorB].AcceptChanges();
        }

        private object GetGenerator(string genname, eMLATPosSignalGenTableCols column)
        {
            // Tables are looked up from the SignalGeneratorA index by generator name, and columns
            // by enum name, so each enum name must match its column name.
            return ScreenDataSet.GetGenerator(datasetMLAT, (int)eMLATPosDataSetTables.SignalGeneratorA, genname, column.ToString());
        }

        private void SetGenerator(string genname, eMLATPosSignalGenTableCols column, object value)
        {
            ScreenDataSet.SetGenerator(datasetMLAT, (int)eMLATPosDataSetTables.SignalGeneratorA, genname, column.ToString(), value);
        }
    }
}
