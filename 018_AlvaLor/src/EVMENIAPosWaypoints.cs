/*
 * Lets a host edit waypoints through a grid and a row of editors, all bound to one DataSet built
 * in InitializeComponent. The editors bind to the current row of the "Display" table. The "Enable"
 * and "Visible" tables hold one row of bool flags per field, and "Parameters" holds rows keyed by
 * WPIndex. InitializeControls and SetEnableControls write into row 0 of these tables, so that row
 * must already exist or the indexer throws. The control holds no editing logic: every editor
 * change is re-raised as a public event for the host to act on.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace AlvaLor
{
    public partial class EVMENIAPosWaypoints : UserControl
    {
        /// <summary>
        /// Builds the four tables, the grid columns and the bindings; nothing else in the class
        /// works before this runs.
        /// </summary>
        public EVMENIAPosWaypoints()
        {
            InitializeComponent();
        }


        public bool ChangingRow;
        public bool PopulatingGrid;
        public bool ReCalculatingPos;

        public int GridRowIndex;
        /// <summary>
        /// Int16 to match the short WPIndex columns and the GetBPR parameter.
        /// </summary>
        public Int16 GridWPIndex;


        /// <summary>
        /// Seeds Display row 0 and the Visible flags, then pushes the new values into the bound
        /// editors without waiting for a currency change.
        /// </summary>
        public void InitializeControls(double latitude, double longitude, double altitude, double bearing, double range, bool bylatlong, bool byforced, double startsecs, double stopsecs)
        {

            // Initialize Display table which are normally numeric
            dataSetPosWaypoints.Tables[0].Rows[0][3] = latitude;
            // Display column indexes follow the designer order: 3 Latitude, 4 Longitude, 5
            // Altitude, 6 Bearing, 7 Range, 13 IStartingAt, 14 IStoppingAt.
            dataSetPosWaypoints.Tables[0].Rows[0][4] = longitude;
            dataSetPosWaypoints.Tables[0].Rows[0][5] = altitude;
            dataSetPosWaypoints.Tables[0].Rows[0][6] = bearing;
            dataSetPosWaypoints.Tables[0].Rows[0][7] = range;
            dataSetPosWaypoints.Tables[0].Rows[0][13] = startsecs;
            dataSetPosWaypoints.Tables[0].Rows[0][14] = stopsecs;
            // Marks the seeded values as unchanged, so they don't show up as pending edits in
            // later change tracking.
            dataSetPosWaypoints.Tables[0].AcceptChanges();

            // Initialize Visible table which are normally bool
            dataSetPosWaypoints.Tables[2].Rows[0][1] = bylatlong;
            // In Visible, columns 1 to 3 are Latitude, Longitude and Altitude, so one bylatlong
            // flag drives all three; Bearing and Range (4, 5) are left at their default false.
            dataSetPosWaypoints.Tables[2].Rows[0][2] = bylatlong;
            dataSetPosWaypoints.Tables[2].Rows[0][3] = bylatlong;
            dataSetPosWaypoints.Tables[2].Rows[0][0] = byforced;    // Atime
            dataSetPosWaypoints.Tables[2].AcceptChanges();

            // Update display values immediately
            numLatitude.DataBindings["Value"].ReadValue();
            // ReadValue copies the data-source value into the control now; only these five editors
            // are refreshed here.
            numLongitude.DataBindings["Value"].ReadValue();
           numAltitude.DataBindings["Value"].ReadValue();
            numBearing.DataBindings["Value"].ReadValue();
            numRange.DataBindings["Value"].ReadValue();

            // Grid column 2 is the AtTime column (after WPIndex and NInterval), so its visibility
            // follows byforced.
            dgdPosWaypoints.Columns[2].Visible = byforced;
        }

        /// <summary>
        /// Writes one flag per field into row 0 of the Enable table, whose nine columns are all
        /// bool.
        /// </summary>
        public void SetEnableControls(bool status, bool byforced)
        {
            // Column 0 of Enable is named Remove; one value covers both buttons.
            dataSetPosWaypoints.Tables[1].Rows[0][0] = status;      // Remove/Add
            dataSetPosWaypoints.Tables[1].Rows[0][1] = status;      // Enable
            dataSetPosWaypoints.Tables[1].Rows[0][2] = status;      // Latitude
            dataSetPosWaypoints.Tables[1].Rows[0][3] = status;      // Longitude
            dataSetPosWaypoints.Tables[1].Rows[0][4] = status;      // Altitude
            dataSetPosWaypoints.Tables[1].Rows[0][5] = status;      // Bearing
            dataSetPosWaypoints.Tables[1].Rows[0][6] = status;      // Range
            dataSetPosWaypoints.Tables[1].Rows[0][7] = status;      // Paramaters
            // Time needs both flags: status true with byforced false gives false.
            dataSetPosWaypoints.Tables[1].Rows[0][8] = (status&byforced);      // Time
        }


        /// <summary>
        /// Returns every Parameters row whose WPIndex equals index, e.g. index 5 gives the filter
        /// "WPIndex = 5"; when nothing matches the array is empty.
        /// </summary>
        public DataRow[] GetBPR(Int16 index)
        {
            string BPRFilter = "WPIndex = " + index.ToString();
            // An empty sort string applies no explicit sort.
            string sortOrder = "";

            return dataSetPosWaypoints.Tables[3].Select(BPRFilter, sortOrder);
        }

        #region Events

        #region Code Tied to Events

        public event numRPWAltitude_OnAfterChangeValue EventRPWAltitudeOnAfterChangeValue;
        /// <summary>
        /// Each handler in this region relays one inner control event to a public event; the null
        /// check skips the call when nobody has subscribed, and sender is the inner control, not
        /// this UserControl.
        /// </summary>
        private void numAltitude_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventRPWAltitudeOnAfterChangeValue != null)
            {
                EventRPWAltitudeOnAfterChangeValue(sender, e);
            }                      
        }


        public event numRPWBearing_OnAfterChangeValue EventRPWBearingOnAfterChangeValue;
        private void numBearing_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventRPWBearingOnAfterChangeValue != null)
            {
                EventRPWBearingOnAfterChangeValue(sender, e);
            }                      
        }


        public event numRPWRange_OnAfterChangeValue EventRPWRangeOnAfterChangeValue;
        private void numRange_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventRPWRangeOnAfterChangeValue != null)
            {
                EventRPWRangeOnAfterChangeValue(sender, e);
            }                      
        }


        public event numRPWLatitude_OnAfterChangeValue EventRPWLatitudeOnAfterChangeValue;
        private void numLatitude_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventRPWLatitudeOnAfterChangeValue != null)
            {
                EventRPWLatitudeOnAfterChangeValue(sender, e);
            }                      
        }


        public event numRPWLongitude_OnAfterChangeValue EventRPWLongitudeOnAfterChangeValue;
        private void numLongitude_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventRPWLongitudeOnAfterChangeValue != null)
            {
                EventRPWLongitudeOnAfterChangeValue(sender, e);
            }                      
        }


        public event chkRPWEnable_OnCheckedChanged EventRPWEnableOnCheckedChanged;
        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (EventRPWEnableOnCheckedChanged != null)
            {
                EventRPWEnableOnCheckedChanged(sender, e);
            }                      
        }


        public event cmdRPWAdd_OnTextChanged EventRPWAddOnTextChanged;
        /// <summary>
        /// Raised on Text changes of the button, which the binding to Display.Add causes when that
        /// column's value changes.
        /// </summary>
        private void cmdAdd_TextChanged(object sender, EventArgs e)
        {
            if (EventRPWAddOnTextChanged != null)
            {
                EventRPWAddOnTextChanged(sender, e);
            }                      
        }


        public event cmdRPWRemove_OnTextChanged EventRPWRemoveOnTextChanged;
        /// <summary>
        /// Like Add, this follows the Text bound to Display.Remove.
        /// </summary>
        private void cmdRemove_TextChanged(object sender, EventArgs e)
        {
            if (EventRPWRemoveOnTextChanged != null)
            {
                EventRPWRemoveOnTextChanged(sender, e);
            }                      
        }


        public event dgdPosWaypoints_OnRowEnter EventRPWWaypointsOnRowEnter;
        /// <summary>
        /// Fires whenever the grid moves to a row, including while rows are being loaded.
        /// </summary>
        private void dgdPosWaypoints_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (EventRPWWaypointsOnRowEnter != null)
            {
                EventRPWWaypointsOnRowEnter(sender, e);
            }                      
        }


        public event numWPIndex_OnAfterChangeValue EventWPIndexOnAfterChangeValue;
        private void numWPIndex_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventWPIndexOnAfterChangeValue != null)
            {
                EventWPIndexOnAfterChangeValue(sender, e);
            }                      
        }


        public event numRPAtTime_OnAfterChangeValue EventRPWAtTimeOnAfterChangeValue;
        private void numAtTime_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (EventRPWAtTimeOnAfterChangeValue != null)
            {
                EventRPWAtTimeOnAfterChangeValue(sender, e);
            }                      
        }


        #endregion Code Tied to Events


        #region Delegates

        /// <summary>
        /// Each delegate copies the signature of the control event it relays, so handlers can be
        /// forwarded unchanged.
        /// </summary>
        public delegate void numRPWAltitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
        public delegate void numRPWBearing_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
        public delegate void numRPWRange_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
        public delegate void numRPWLatitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
        public delegate void numRPWLongitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
        public delegate void chkRPWEnable_OnCheckedChanged(object sender, EventArgs e);
        public delegate void cmdRPWAdd_OnTextChanged(object sender, EventArgs e);
        public delegate void cmdRPWRemove_OnTextChanged(object sender, EventArgs e);
        public delegate void dgdPosWaypoints_OnRowEnter(object sender, DataGridViewCellEventArgs e);
        public delegate void numWPIndex_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
        public delegate void numRPAtTime_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);


        #endregion Delegates


        #endregion Events
    }
}
