// The true multilateration screen: its data set (enables, setup, stations A to F as signal generators with their positions, pulse positions), shown as it stands.
using System.Data;
using System.Windows.Forms;

namespace AlvaLor
{
    public class TPGETrueMLat : UserControl
    {
        public DataSet datasetTrueMLat;

        public TPGETrueMLat()
        {
            datasetTrueMLat = ScreenDataSet.Build("datasetTrueMLat", typeof(eTrueMLatDataSetTables), typeof(eTrueMLatEnableTableCols), typeof(eTrueMLatSetupTableCols), typeof(eTrueMLatSignalGenTableCols), typeof(eTrueMLatSignalGenTableCols), typeof(eTrueMLatSignalGenTableCols), typeof(eTrueMLatSignalGenTableCols), typeof(eTrueMLatSignalGenTableCols), typeof(eTrueMLatSignalGenTableCols));
            for (int t = (int)eTrueMLatDataSetTables.SignalGeneratorA; t <= (int)eTrueMLatDataSetTables.SignalGeneratorF; t++)
                datasetTrueMLat.Tables[t].Rows.Add(datasetTrueMLat.Tables[t].NewRow());
            Controls.Add(new DataGrid { DataSource = datasetTrueMLat, Dock = DockStyle.Fill });
        }

        /// <summary>
        /// Sets every Enable flag to the same value.
        /// </summary>
        public void EnableControls(bool status)
        {
            DataTable table = datasetTrueMLat.Tables[(int)eTrueMLatDataSetTables.Enable];
            if (table.Rows.Count == 0)
                table.Rows.Add(table.NewRow());
            foreach (DataColumn col in table.Columns)
                table.Rows[0][col] = status;
        }
    }
}
