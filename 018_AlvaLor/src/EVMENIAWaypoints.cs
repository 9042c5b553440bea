/*
 * Hosts a waypoint editor: a read-only, full-row-select grid of waypoints plus a strip of edit
 * controls, each bound to a named column of the current row of the Display table in
 * dataSetWaypoints. Holds no waypoint logic of its own: every control's change handler re-raises a
 * matching public event so the hosting code can act on it. The constructor must run first because
 * InitializeComponent builds the data set, its Display, Enable and Visible tables, and the
 * bindings. After that, InitializeControls seeds row 0 of Display and Visible, and
 * SetEnableControls writes the flags in row 0 of Enable.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DorbeVan;
using NationalInstruments.UI;

namespace AlvaLor
{
    public partial class EVMENIAWaypoints : UserControl
    {
        //
        // Class that contains the EVMENIA waypoint list of information controls
        //
        public bool ChangingRow;
        /// <summary>
        /// PopulatingGrid, ReCalculatingPos and ChangingPage, like ChangingRow above, are public
        /// flags for callers; this class writes only ChangingRow, in the constructor, and reads
        /// none of them.
        /// </summary>
        public bool PopulatingGrid;
        public bool ReCalculatingPos;
        public bool ChangingPage;
        /// <summary>
        /// Starts at 0 and is never updated in this class.
        /// </summary>
        public int GridRowIndex;

        /// <summary>
        /// Each delegate and event pair below mirrors one control's handler signature; its private
        /// handler invokes the event only when it has subscribers, so with none attached the change
        /// is simply dropped.
        /// </summary>
        public delegate void cmdAddW_OnTextChanged(object sender, EventArgs e);
        public event cmdAddW_OnTextChanged EventAddWaypointOnTextChanged;

        public delegate void cmdRemoveW_OnTextChanged(object sender, EventArgs e);
        public event cmdRemoveW_OnTextChanged EventRemoveWaypointOnTextChanged;

        /// <summary>
        /// NumericEdit events are passed on with their original AfterChangeNumericValueEventArgs
        /// and sender, so subscribers receive the inner edit control as sender, not this
        /// UserControl.
        /// </summary>
        public delegate void numAtTime_OnAfterChangeValue(object sender,
                                                NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
        public event numAtTime_OnAfterChangeValue EventAtTimeWaypointOnAfterChangeValue;

        public delegate void chkWEnable_OnCheckedChanged(object sender, EventArgs e);
        public event chkWEnable_OnCheckedChanged EventEnableWaypointOnCheckedChanged;

        public delegate void txtParameterName_OnTextChanged(object sender, EventArgs e);
        public event txtParameterName_OnTextChanged EventParameterNameOnTextChanged;

        public delegate void txtParameterValue_OnTextChanged(object sender, EventArgs e);
        public event txtParameterValue_OnTextChanged EventParameterValueOnTextChanged;

        public delegate void numWordNumber_OnAfterChangeValue(object sender,
                                                NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
        public event numWordNumber_OnAfterChangeValue EventWordNumberOnAfterChangeValue;

        public delegate void numBitMap_OnAfterChangeValue(object sender,
                                                NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
        public event numBitMap_OnAfterChangeValue EventBitMapOnAfterChangeValue;

        public delegate void dgdWaypoints_OnRowEnter(object sender, DataGridViewCellEventArgs e);
        public event dgdWaypoints_OnRowEnter EventWaypointsGridOnRowEnter;

        public delegate void chkParameterValue_OnCheckedChanged(object sender, EventArgs e);
        public event chkParameterValue_OnCheckedChanged EventBoolParameterValueOnCheckedChanged;

        public delegate void numDParameterValue_OnAfterChangeValue(object sender,
                                                NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
        public event numDParameterValue_OnAfterChangeValue EventDoubleParameterValueOnAfterChangeValue;

        public delegate void numIParameterValue_OnAfterChangeValue(object sender,
                                                NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
        public event numIParameterValue_OnAfterChangeValue EventIntParameterValueOnAfterChangeValue;

        public delegate void numBDSParameterValue_OnAfterChangeValue(object sender,
                                                NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
        public event numBDSParameterValue_OnAfterChangeValue EventBDSParameterValueOnAfterChangeValue;


        public EVMENIAWaypoints()
        {
            InitializeComponent();
            ChangingRow = false;
        }

        /// <summary>
        /// Precondition: the Display and Visible tables must already hold a row 0, or the Rows
        /// indexer throws IndexOutOfRangeException; a null imode throws at the Contains call.
        /// </summary>
        public void InitializeControls(string imode, double startsecs, double stopsecs, bool bytime)
        {
            // Contains is an ordinal, case-sensitive substring test: any mode text holding "TIS-B
            // Only" or "ADS-R" yields "Squitter", while, for example, "Mode C" yields "Reply".
            if ((imode.Contains("TIS-B Only")) || imode.Contains("ADS-R"))
                this.dataSetWaypoints.Tables["Display"].Rows[0]["ParameterName"] = "Squitter";
            else
                this.dataSetWaypoints.Tables["Display"].Rows[0]["ParameterName"] = "Reply";
            this.dataSetWaypoints.Tables["Display"].Rows[0]["IMode"] = imode;
            this.dataSetWaypoints.Tables["Display"].Rows[0]["IStartingAt"] = startsecs;
            this.dataSetWaypoints.Tables["Display"].Rows[0]["IStoppingAt"] = stopsecs;
            // AcceptChanges commits these seeded values so the row's state becomes Unchanged, and
            // later writes through the bound controls show up as the only pending modifications.
            this.dataSetWaypoints.Tables["Display"].AcceptChanges();

            // Stores the by-time choice in the Visible table and also hides or shows the grid
            // column named AtTime directly; with bytime false the At Time column disappears from
            // the grid.
            this.dataSetWaypoints.Tables["Visible"].Rows[0]["AtTime"] = bytime;
            this.dataSetWaypoints.Tables["Visible"].AcceptChanges();
            this.dgdWaypoints.Columns["AtTime"].Visible = bytime;
        }

        /// <summary>
        /// Copies the same status into all five flags of row 0 of the Enable table, which needs
        /// that row to exist; unlike InitializeControls it does not call AcceptChanges, so the row
        /// is left Modified.
        /// </summary>
        public void SetEnableControls(bool status)
        {
            this.dataSetWaypoints.Tables["Enable"].Rows[0]["AtTime"] = status;
            this.dataSetWaypoints.Tables["Enable"].Rows[0]["Enable"] = status;
            this.dataSetWaypoints.Tables["Enable"].Rows[0]["ParameterName"] = status;
            this.dataSetWaypoints.Tables["Enable"].Rows[0]["ParameterValue"] = status;
            this.dataSetWaypoints.Tables["Enable"].Rows[0]["Remove"] = status;
        }
        /// <summary>
        /// The Add button's Text is bound to Display.Add, so this runs whenever that bound value,
        /// or the control's Text, changes, not on a button click.
        /// </summary>
        private void cmdAdd_TextChanged(object sender, EventArgs e)
        {
            if (EventAddWaypointOnTextChanged != null)
                EventAddWaypointOnTextChanged(sender, e);
        }

        /// <summary>
        /// Same scheme as Add: Text is bound to Display.Remove, so a change to that column in the
        /// current row raises this handler.
        /// </summary>
        private void cmdRemove_TextChanged(object sender, EventArgs e)
        {
            if (EventRemoveWaypointOnTextChanged != null)
                EventRemoveWaypointOnTextChanged(sender, e);
        }

 
        private void numAtTime_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventAtTimeWaypointOnAfterChangeValue != null)
                EventAtTimeWaypointOnAfterChangeValue(sender, e);
        }

        /// <summary>
        /// The check box's Checked is bound to Display.Enable, so moving to a row with a different
        /// Enable value also raises CheckedChanged, not only a user toggle.
        /// </summary>
        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (EventEnableWaypointOnCheckedChanged != null)
                EventEnableWaypointOnCheckedChanged(sender, e);
        }

        private void txtParameterName_TextChanged(object sender, EventArgs e)
        {
            if (EventParameterNameOnTextChanged != null)
                EventParameterNameOnTextChanged(sender, e);
        }

        private void txtParameterValue_TextChanged(object sender, EventArgs e)
        {
            if (EventParameterValueOnTextChanged != null)
                EventParameterValueOnTextChanged(sender, e);
        }

        private void chkParameterValue_CheckedChanged(object sender, EventArgs e)
        {
            if (EventBoolParameterValueOnCheckedChanged != null)
                EventBoolParameterValueOnCheckedChanged(sender, e);
        }
        
        private void numDParameterValue_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventDoubleParameterValueOnAfterChangeValue != null)
                EventDoubleParameterValueOnAfterChangeValue(sender, e);
        }

        private void numIParameterValue_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventIntParameterValueOnAfterChangeValue != null)
                EventIntParameterValueOnAfterChangeValue(sender, e);
        }

        private void numWordNumber_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventWordNumberOnAfterChangeValue != null)
                EventWordNumberOnAfterChangeValue(sender, e);
        }

        private void numBitMap_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventBitMapOnAfterChangeValue != null)
                EventBitMapOnAfterChangeValue(sender, e);
        }

        /// <summary>
        /// Forwards the grid's RowEnter with its DataGridViewCellEventArgs, whose RowIndex gives
        /// the entered row; the grid is single-select with full-row selection, so one row is
        /// current at a time.
        /// </summary>
        private void dgdWaypoints_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (EventWaypointsGridOnRowEnter != null)
                EventWaypointsGridOnRowEnter(sender, e);
        }

        private void numBDSParameterValue_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventBDSParameterValueOnAfterChangeValue != null)
                EventBDSParameterValueOnAfterChangeValue(sender, e);
        }
    }
}
