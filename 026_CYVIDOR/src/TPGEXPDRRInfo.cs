// The receiver summary: the rate of each trapped message group and the own aircraft position its positions are read against.
using System;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using DorbeVan;
using TPGEUtilities;

namespace CYVIDOR
{
    /// <summary>
    /// A user control with two position editors bound to the own aircraft table and a read-only
    /// grid that UpdateSummaryGrid refills from a rate table.
    /// </summary>
    public class TPGEXPDRRInfo : UserControl
    {
        /// <summary>
        /// Holds the OwnAircraft, Visible and Enable tables the constructor adds. The editors and
        /// the summary update both read the OwnAircraft table from it.
        /// </summary>
        public DataSet datasetOwnAir = new DataSet();
        public DataGridView dgdSummary = new DataGridView();
        public NumericEdit numLatitude = new NumericEdit(), numLongitude = new NumericEdit();
        public eActionEvent actionEvent;
        private TPGEContainer myContainer;

        public event numLatitude_OnAfterChangeValue EventXPDRLatitudeOnAfterChangeValue;
        public event numLongitude_OnAfterChangeValue EventXPDRLongitudeOnAfterChangeValue;
        public event numLongitude_VisibleChanged EventXPDRLatLongVisibleChanged;

        public TPGEXPDRRInfo(TPGEContainer container)
        {
            myContainer = container;
            // Tables are added in this order and read back by position through
            // eXDPROwnAirDataSetTables, so the order here has to match that enum.
            TPGEXPDRSDX.AddSetupTable(datasetOwnAir, "OwnAircraft", typeof(eXPDROwnAircraftTableCols), false, true);
            TPGEXPDRSDX.AddSetupTable(datasetOwnAir, "Visible", typeof(eXPDROwnAircraftVisibleTableCols), true, true);
            TPGEXPDRSDX.AddSetupTable(datasetOwnAir, "Enable", typeof(eXPDROwnAircraftEnableTableCols), true, true);
            DataTable own = datasetOwnAir.Tables[(int)eXDPROwnAirDataSetTables.OwnAircraft];
            numLatitude.Name = "numLatitude";
            numLatitude.Tag = "numLatitude,0,Latitude";
            // Latitude is limited to -90 to 90, and longitude below to -180 to 180, the range of
            // degrees on each axis.
            numLatitude.Range = new NationalInstruments.UI.Range(-90, 90);
            // Binding ties the editor to the table's current row, so values written into that row
            // in UpdateSummaryGrid show in the editor.
            numLatitude.DataBindings.Add("Value", own, "Latitude");
            numLongitude.Name = "numLongitude";
            numLongitude.Tag = "numLongitude,0,Longitude";
            numLongitude.Range = new NationalInstruments.UI.Range(-180, 180);
            numLongitude.DataBindings.Add("Value", own, "Longitude");
            // Columns are added in the enum's declared order, so a column's index equals its
            // eXPDRRInfoGrid value. The Message and MessageId writes below depend on this.
            foreach (string name in Enum.GetNames(typeof(eXPDRRInfoGrid)))
                dgdSummary.Columns.Add(name, name);
            dgdSummary.AllowUserToAddRows = false;
            dgdSummary.ReadOnly = true;

            // Each handler forwards the control's sender and arguments to the public event; the
            // null-conditional call makes a raise with no subscriber do nothing.
            numLatitude.AfterChangeValue += (o, e) => EventXPDRLatitudeOnAfterChangeValue?.Invoke(o, e);
            numLongitude.AfterChangeValue += (o, e) => EventXPDRLongitudeOnAfterChangeValue?.Invoke(o, e);
            // Only the longitude editor's visibility is relayed, as the one event for the latitude
            // and longitude pair.
            numLongitude.VisibleChanged += (o, e) => EventXPDRLatLongVisibleChanged?.Invoke(o, e);

            FlowLayoutPanel screen = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            screen.Controls.AddRange(new Control[] { numLatitude, numLongitude, dgdSummary });
            TPGEXPDRSDX.LabelFields(screen, datasetOwnAir);
            Controls.Add(screen);
            Size = new System.Drawing.Size(620, 182);
        }

        /// <summary>
        /// One grid row a rate row (eSDXRateDataTableCols: its group as the message, the columns of the same name), and the own
        /// aircraft position they were taken at.
        /// </summary>
        public void UpdateSummaryGrid(DataTable rates, double latitude, double longitude, double altitude)
        {
            // The OwnAircraft table must hold at least one row; with none, the indexer throws
            // before anything is written.
            DataRow own = datasetOwnAir.Tables[(int)eXDPROwnAirDataSetTables.OwnAircraft].Rows[0];
            own["Latitude"] = latitude;
            own["Longitude"] = longitude;
            own["Altitude"] = altitude;
            // The grid is rebuilt on every call, so an empty rate table leaves it with no rows.
            dgdSummary.Rows.Clear();
            foreach (DataRow rate in rates.Rows)
            {
                DataGridViewRow row = dgdSummary.Rows[dgdSummary.Rows.Add()];
                // Only grid columns whose name is also a rate column are copied; the rest stay
                // empty.
                foreach (DataGridViewColumn column in dgdSummary.Columns)
                    if (rates.Columns.Contains(column.Name))
                        row.Cells[column.Index].Value = rate[column.Name];
                // These are written after the copy, so the group name and id win over any
                // same-named column. The rate table must have GroupName and GroupId columns, or
                // the indexer throws.
                row.Cells[(int)eXPDRRInfoGrid.Message].Value = rate["GroupName"];
                row.Cells[(int)eXPDRRInfoGrid.MessageId].Value = rate["GroupId"];
            }
        }

        /// <summary>
        /// The summary is a flat grid: no group row holds others, so there is nothing to fold.
        /// </summary>
        public void CollapsedAllNodes()
        {
        }
    }
}
