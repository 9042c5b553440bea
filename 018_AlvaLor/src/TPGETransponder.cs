// The transponder main screen: its data set (setup, signal generators A to F, enables, block transmission, mode transmission), shown as it stands; generators set by name.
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
    /// Keeps every value of the transponder screen in one DataSet whose tables are addressed by
    /// eXPDRMainDataSetTables. The generator code assumes the six generator tables sit at
    /// consecutive indices starting at SignalGeneratorA, and each single-row table is read and
    /// written at row 0.
    /// </summary>
    public class TPGETransponder : UserControl
    {

        public DataSet dataSetXPDRMain;

        public TPGETransponder()
        {

            // The six eXPDRMenuSignalGeneratorTableCols entries give one column layout to each of
            // the six generator tables that the loop below and InitializeXPDRGenerators walk.
            dataSetXPDRMain = ScreenDataSet.Build("dataSetXPDRMain", typeof(eXPDRMainDataSetTables), typeof(eXPDRMenuTableCols), typeof(eXPDRMenuSignalGeneratorTableCols), typeof(eXPDRMenuSignalGeneratorTableCols), typeof(eXPDRMenuSignalGeneratorTableCols), typeof(eXPDRMenuSignalGeneratorTableCols), typeof(eXPDRMenuSignalGeneratorTableCols), typeof(eXPDRMenuSignalGeneratorTableCols), typeof(eXPDRMainEnableTableCols), typeof(eXPDRBlockTxTableCols), typeof(eXPDRMainVisibleTableCols), typeof(eXPDRBlockTableCols), typeof(eXPDRModeTxTableCols));
            // The generators start off and unmodulated, with no external modulation (the test's set-up reads them).
            for (int t = (int)eXPDRMainDataSetTables.SignalGeneratorA; t < (int)eXPDRMainDataSetTables.SignalGeneratorA + 6; t++)
            {
                // DefaultValue only affects rows created afterwards by NewRow, such as the ones
                // InitializeXPDRGenerators adds; rows that already exist keep their values.
                DataColumnCollection gen = dataSetXPDRMain.Tables[t].Columns;
                gen[(int)eXPDRMenuSignalGeneratorTableCols.OnOff].DefaultValue = false;
                gen[(int)eXPDRMenuSignalGeneratorTableCols.Modulation].DefaultValue = false;
                gen[(int)eXPDRMenuSignalGeneratorTableCols.ExtMod].DefaultValue = 0;
            }
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            Controls.Add(panel);
            Size = new System.Drawing.Size(620, 406);

            // The grid is bound to the whole DataSet rather than to one table, so any of its
            // tables can be shown.
            panel.Controls.Add(new DataGrid { DataSource = dataSetXPDRMain, Width = 600, Height = 400 });
        }

        /// <summary>
        /// Sets every Enable flag to the same value.
        /// </summary>
        public void EnableControls(bool status)
        {
            // Only row 0 holds the flags. An empty table first gets a row so the loop has a
            // target, and later calls reuse that same row.
            DataTable table = dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.Enable];
            if (table.Rows.Count == 0)
                table.Rows.Add(table.NewRow());
            foreach (DataColumn col in table.Columns)
                table.Rows[0][col] = status;
        }

        public void RemoveBlockTx()
        {
            // Every row is removed, leaving the table empty rather than holding one row of cleared
            // values.
            dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.BlockTx].Rows.Clear();
        }

        /// <summary>
        /// Gives each generator a row; one with no frequency yet interrogates at 1030.
        /// </summary>
        public void InitializeXPDRGenerators(byte release)
        {
            // The release argument is never read. Frequency is filled only where it is null, so a
            // frequency already set survives repeated calls and only missing ones become 1030.0.
            for (int i = 0; i < 6; i++)
            {
                DataTable table = dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA + i];
                if (table.Rows.Count == 0)
                    table.Rows.Add(table.NewRow());
                if (table.Rows[0].IsNull((int)eXPDRMenuSignalGeneratorTableCols.Frequency))
                    table.Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency] = 1030.0;
            }
        }

        public string GetPath(string genname)
        {
            int index = ScreenDataSet.GeneratorIndex(genname);
            // When GeneratorIndex returns a negative value, Math.Max turns it into 0 so the table
            // lookup stays in range. The check on the next line then returns an empty string
            // instead of that table's path, as it also does for an empty generator table.
            DataTable table = dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA + Math.Max(index, 0)];
            return index < 0 || table.Rows.Count == 0 ? "" : table.Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path].ToString();
        }

        public void SetPath(string genname, string path) { SetGenerator(genname, eXPDRMenuSignalGeneratorTableCols.Path, path); }

        public void SetPower(string genname, double power) { SetGenerator(genname, eXPDRMenuSignalGeneratorTableCols.Power, power); }

        public void SetFrequency(string genname, double freq) { SetGenerator(genname, eXPDRMenuSignalGeneratorTableCols.Frequency, freq); }

        public void SetModulation(string genname, bool modulation) { SetGenerator(genname, eXPDRMenuSignalGeneratorTableCols.Modulation, modulation); }

        public void SetOnOff(string genname, bool on) { SetGenerator(genname, eXPDRMenuSignalGeneratorTableCols.OnOff, on); }

        /// <summary>
        /// Stores the antenna power switch in the setup row as given.
        /// </summary>
        public void SetAntPwrSwitch(string value)
        {
            DataTable table = dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.XPDRSetup];
            // The setup table gets its row 0 on first use, as in EnableControls, so this setter
            // works on a fresh data set.
            if (table.Rows.Count == 0)
                table.Rows.Add(table.NewRow());
            table.Rows[0][(int)eXPDRMenuTableCols.AntennaPwrSwitch] = value;
        }

        /// <summary>
        /// The column is passed by its enum member name through ToString rather than by its index,
        /// together with the generator name and the index of the first generator table.
        /// </summary>
        private void SetGenerator(string genname, eXPDRMenuSignalGeneratorTableCols column, object value)
        {
            ScreenDataSet.SetGenerator(dataSetXPDRMain, (int)eXPDRMainDataSetTables.SignalGeneratorA, genname, column.ToString(), value);
        }
    }
}
