// The multilateration position settings screen: stations A to F (signal generators with their power, on/off and position) in its MLAT position data set, shown as it stands.
using System.Data;
using System.Windows.Forms;

namespace AlvaLor
{
    public class TPGEMLatSettings : UserControl
    {
        public DataSet datasetMLATPos;
        /// <summary>
        /// Set while the page is being filled from its data set, so the front end does not write the values back.
        /// </summary>
        public bool LoadingPage;

        public TPGEMLatSettings()
        {
            datasetMLATPos = ScreenDataSet.Build("datasetMLATPos", typeof(eMLATPosDataSetTables), typeof(eMLATEnableTableCols), typeof(ePELRIZASetupTableCols), typeof(eMLATPosSignalGenTableCols), typeof(eMLATPosSignalGenTableCols), typeof(eMLATPosSignalGenTableCols), typeof(eMLATPosSignalGenTableCols), typeof(eMLATPosSignalGenTableCols), typeof(eMLATPosSignalGenTableCols), typeof(eMLATPosATCRBSPosStartEndTableCols), typeof(eMLATPosModeSPosStartEndTableCols), typeof(eMLatVisibleTableCols));
            for (int t = (int)eMLATPosDataSetTables.SignalGeneratorA; t <= (int)eMLATPosDataSetTables.SignalGeneratorF; t++)
                datasetMLATPos.Tables[t].Rows.Add(datasetMLATPos.Tables[t].NewRow());
            Controls.Add(new DataGrid { DataSource = datasetMLATPos, Dock = DockStyle.Fill });
        }
    }
}
