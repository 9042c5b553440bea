/*
 * Runs a simulator panel whose state lives in dataSetSIMMode: the Display table (index 0) holds
 * values bound to the controls, and the Enable table (index 1) holds enabled flags that the
 * EnabledChanged handlers fill in by column position. Each control event is passed on to a public
 * event of a matching delegate type. Several handlers first change which buttons are enabled, but
 * they do so only when that event has a subscriber. Row 0 of Display and of Enable must exist
 * before any handler or InitializeControls touches them, because every access goes through
 * Rows[0].
 */
using System;
using System.Windows.Forms;

namespace AlvaLor
{
    public delegate void numSimOwnSource_OnAfterChangeValue(Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void cboSimOwnID_OnSelectedIndexChanged(Object sender, System.EventArgs e);

    public delegate void chkSimStartStop_OnCheckedChanged(Object sender, System.EventArgs e);
    public delegate void chkSimCapture_OnCheckedChanged(Object sender, System.EventArgs e);

    public delegate void cmdSimRecording_OnTextChanged(Object sender, System.EventArgs e);
    public delegate void txtSimRecordingTo_OnTextChanged(Object sender, System.EventArgs e);
    public delegate void txtSimRePlayFrom_OnTextChanged(Object sender, System.EventArgs e);
    
    public delegate void ledSimRePlaying_OnStateChanged(Object sender, NationalInstruments.UI.ActionEventArgs e);
    
    public delegate void cmdSimPlay_OnTextChanged(Object sender, System.EventArgs e);
    public delegate void cmdSimRecord_OnTextChanged(Object sender, System.EventArgs e);
    public delegate void cmdSimStop_OnTextChanged(Object sender, System.EventArgs e);
    public delegate void txtSimFileName_OnTextChanged(Object sender, System.EventArgs e);
    
    public delegate void cmdSimClearTable_OnTextChanged(Object sender, System.EventArgs e);
    public delegate void numSimLongTimeNoSee_OnAfterChangeValue(Object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);

    public delegate void chkSimMode_OnCheckedChanged(Object sender, System.EventArgs e);



    /// <summary>
    /// User Control for TCAS Simulator
    /// </summary>
    public partial class TPGESimula : UserControl
    {
        /// <summary>
        /// Set to 500 by the constructor and exposed only through RePlayingRate; nothing in this
        /// class reads it otherwise.
        /// </summary>
        private double _replayingrate;
        /// <summary>
        /// Copied into the Enable table's Mode column (index 9) by InitializeControls, so it must
        /// be set before that call to have an effect.
        /// </summary>
        private bool _availableStart;

        #region User Defined Events
        /// <summary>
        /// Selection of Owned Airplane Source
        /// </summary>
        public numSimOwnSource_OnAfterChangeValue EventSimOwnSourceOnAfterChangeValue;
        public event cboSimOwnID_OnSelectedIndexChanged EventSimOwnIDOnSelectedIndexChanged;

        public event chkSimStartStop_OnCheckedChanged EventSimStartStopOnCheckedChanged;
        public event chkSimCapture_OnCheckedChanged EventSimCaptureOnCheckedChanged;

        public event cmdSimRecording_OnTextChanged EventSimRecordingOnTextChanged;
        public event txtSimRecordingTo_OnTextChanged EventSimRecordingToOnTextChanged;
        public event txtSimRePlayFrom_OnTextChanged EventSimRePlayFromOnTextChanged;
        
        public event ledSimRePlaying_OnStateChanged EventSimRePlayingOnStateChanged;
        
        public event cmdSimPlay_OnTextChanged EventSimPlayOnTextChanged;
        public event cmdSimRecord_OnTextChanged EventSimRecordOnTextChanged;
        public event cmdSimStop_OnTextChanged EventSimStopOnTextChanged;
        public event txtSimFileName_OnTextChanged EventSimFileNameOnTextChanged;

        public event cmdSimClearTable_OnTextChanged EventSimClearTableOnTextChanged;
        public event numSimLongTimeNoSee_OnAfterChangeValue EventSimLongTimeNoSeeOnAfterChangeValue;

        public event chkSimMode_OnCheckedChanged EventSimModeOnCheckedChanged;


        #endregion

        #region User Defined Event Handler

        /// <summary>
        /// Own Source Selection Event
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">ArgumentType</param>
        private void numOwnSource_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // When nothing is assigned here, the Enable row and the own ID controls are left
            // untouched too, not just the notification. This member is a plain delegate field
            // rather than an event, so a caller assigns it with = and can replace another caller's
            // handler.
            if (EventSimOwnSourceOnAfterChangeValue != null)
            {
                // The editor's range is 0 to 4, coerced, so the default branch is reached only if
                // Value is set outside the editor's coercion. Only 4 hides nothing: it clears
                // Enable.OwnAircraft (column 0) and shows the own ID label and combo. The values 0
                // to 3 set it back to true and hide them. For example, moving from 4 to 2 sets
                // column 0 to true and hides cboOwnID.
                switch ((int)numOwnSource.Value)
                {
                    case 1:
                        dataSetSIMMode.Tables[1].Rows[0][0] = true;
                        lblOwnID.Visible = false;
                        cboOwnID.Visible = false;
                        break;
                    case 0:
                        dataSetSIMMode.Tables[1].Rows[0][0] = true;
                        lblOwnID.Visible = false;
                        cboOwnID.Visible = false;
                        break;
                    case 2:
                        dataSetSIMMode.Tables[1].Rows[0][0] = true;
                        lblOwnID.Visible = false;
                        cboOwnID.Visible = false;
                        break;
                    case 4:
                        dataSetSIMMode.Tables[1].Rows[0][0] = false;
                        lblOwnID.Visible = true;
                        cboOwnID.Visible = true;
                        break;
                    case 3:
                        dataSetSIMMode.Tables[1].Rows[0][0] = true;
                        lblOwnID.Visible = false;
                        cboOwnID.Visible = false;
                        break;
                    default:
                        break;
                }
                EventSimOwnSourceOnAfterChangeValue(sender, e);
            }
        }

        private void cboOwnID_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.EventSimOwnIDOnSelectedIndexChanged != null)
            {
                EventSimOwnIDOnSelectedIndexChanged(sender, e);
            }
        }

        private void cboOwnID_VisibleChanged(object sender, EventArgs e)
        {
            // Mirrors the combo's visibility into Enable.OwnID (column 1). The own source
            // handler's case 4 therefore also sets this flag to true.
            dataSetSIMMode.Tables[1].Rows[0][1] = cboOwnID.Visible;
        }

        private void chkStartStop_CheckedChanged(object sender, EventArgs e)
        {
            if (this.EventSimStartStopOnCheckedChanged != null)
            {
                this.EventSimStartStopOnCheckedChanged(sender, e);
            }
        }

        private void chkCapture_CheckedChanged(object sender, EventArgs e)
        {
            if (EventSimCaptureOnCheckedChanged != null)
            {
                EventSimCaptureOnCheckedChanged(sender, e);
            }
        }

        private void cmdRecording_TextChanged(object sender, EventArgs e)
        {
            if (EventSimRecordingOnTextChanged != null)
            {
                EventSimRecordingOnTextChanged(sender, e);
            }
        }

        private void txtRecordingTo_TextChanged(object sender, EventArgs e)
        {
            if (EventSimRecordingToOnTextChanged != null)
            {
                // The Recording button is enabled only when a target path is present and the
                // replay LED is off. For example, "" gives false, and a path while replaying also
                // gives false. The single & evaluates both sides.
                cmdRecording.Enabled = (txtRecordingTo.Text.Length > 0) & (!ledRePlaying.Value);

                EventSimRecordingToOnTextChanged(sender, e);
            }
        }

        private void txtRePlayFrom_TextChanged(object sender, EventArgs e)
        {
            if (EventSimRePlayFromOnTextChanged != null)
            {
                EventSimRePlayFromOnTextChanged(sender, e);
            }
        }

        private void cmdRecording_EnabledChanged(object sender, EventArgs e)
        {
            // Stores the button's enabled state in Enable.Recording (column 3).
            dataSetSIMMode.Tables[1].Rows[0][3] = cmdRecording.Enabled;
            // Display column 4 is bound to cmdRecording.Text, so writing "Paused" also changes the
            // button text and raises cmdRecording_TextChanged.
            if (!cmdRecording.Enabled)
                dataSetSIMMode.Tables[0].Rows[0][4] = "Paused";
        }

        private void ledRePlaying_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            if (EventSimRePlayingOnStateChanged != null)
            {
                EventSimRePlayingOnStateChanged(sender, e);
            }
        }


        private void cmdPlay_TextChanged(object sender, EventArgs e)
        {
            if (EventSimPlayOnTextChanged != null)
            {
                // The text comes from the Display.Play binding, whose default is "Replay". That
                // default does not contain "Replaying", so only a value set elsewhere takes the
                // first branch. Contains is case-sensitive.
                if (cmdPlay.Text.ToString().Contains("Replaying"))
                {
                    // While replaying, Record and Browse are locked and only Stop is usable. Each
                    // Enabled change is mirrored into the Enable table by the EnabledChanged
                    // handlers below.
                    cmdRecord.Enabled = false;
                    cmdBrowse.Enabled = false;
                    cmdStop.Enabled = true;
                }
                else
                {
                    cmdStop.Enabled = false;
                    cmdBrowse.Enabled = true;
                    cmdRecord.Enabled = true;
                }
                EventSimPlayOnTextChanged(sender, e);
            }
        }

        private void cmdRecord_TextChanged(object sender, EventArgs e)
        {
            if (EventSimRecordOnTextChanged != null)
            {
                // Works like the Play handler with the roles swapped. A text containing
                // "Recording" locks Play and Browse and enables Stop. The bound default "Record"
                // takes the else branch.
                if (cmdRecord.Text.ToString().Contains("Recording"))
                {
                    cmdPlay.Enabled = false;
                    cmdBrowse.Enabled = false;
                    cmdStop.Enabled = true;
                }
                else
                {
                    cmdStop.Enabled = false;
                    cmdBrowse.Enabled = true;
                    cmdPlay.Enabled = true;
                }
                EventSimRecordOnTextChanged(sender, e);
            }
        }

        private void cmdStop_TextChanged(object sender, EventArgs e)
        {
            if (EventSimStopOnTextChanged != null)
            {
                EventSimStopOnTextChanged(sender, e);
            }
        }

        private void txtFileName_TextChanged(object sender, EventArgs e)
        {
            if (EventSimFileNameOnTextChanged != null)
            {
                // Play and Record become available only once a file name is shown. An empty name
                // disables both, which in turn clears Enable columns 4 and 5 through their
                // EnabledChanged handlers.
                cmdPlay.Enabled = txtFileName.Text.Length > 0;
                cmdRecord.Enabled = txtFileName.Text.Length > 0;

                EventSimFileNameOnTextChanged(sender, e);
            }
        }

        private void cmdPlay_EnabledChanged(object sender, EventArgs e)
        {
            // Enable column 4 is Play. Columns 5, 6 and 7 below are Record, Stop and Browse, in
            // the order the designer added them.
            dataSetSIMMode.Tables[1].Rows[0][4] = cmdPlay.Enabled;
        }

        private void cmdRecord_EnabledChanged(object sender, EventArgs e)
        {
            dataSetSIMMode.Tables[1].Rows[0][5] = cmdRecord.Enabled;
        }

        private void cmdStop_EnabledChanged(object sender, EventArgs e)
        {
            dataSetSIMMode.Tables[1].Rows[0][6] = cmdStop.Enabled;
        }

        private void cmdBrowse_EnabledChanged(object sender, EventArgs e)
        {
            dataSetSIMMode.Tables[1].Rows[0][7] = cmdBrowse.Enabled;
        }

        private void cmdClearTable_TextChanged(object sender, EventArgs e)
        {
            if (EventSimClearTableOnTextChanged != null)
            {
                EventSimClearTableOnTextChanged(sender, e);
            }
        }

        private void numLongTimeNoSee_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventSimLongTimeNoSeeOnAfterChangeValue != null)
            {
                EventSimLongTimeNoSeeOnAfterChangeValue(sender, e);
            }
        }

        private void chkMode_CheckedChanged(object sender, EventArgs e)
        {
            if (EventSimModeOnCheckedChanged != null)
            {
                // Display column 14 is Mode. If the bound value lags behind the checkbox, the
                // binding is pushed now. AcceptChanges then marks the whole dataset unchanged, so
                // this write shows up as no pending row change.
                if ((bool)dataSetSIMMode.Tables[0].Rows[0][14] != chkMode.Checked)
                {
                    chkMode.DataBindings["Checked"].WriteValue();
                    dataSetSIMMode.AcceptChanges();
                }

                // Turning Mode off clears Start/Stop before disabling it, so the panel never shows
                // a disabled but checked Start/Stop. That in turn raises
                // chkStartStop_CheckedChanged.
                if (!chkMode.Checked)
                {
                    chkStartStop.Checked = false;
                }
                chkStartStop.Enabled = chkMode.Checked;

                EventSimModeOnCheckedChanged(sender, e);
            }
        }

        private void chkStartStop_EnabledChanged(object sender, EventArgs e)
        {
            // Mirrors into Enable.StartStop (column 2), so chkMode's handler also updates this
            // flag indirectly.
            dataSetSIMMode.Tables[1].Rows[0][2] = chkStartStop.Enabled;
        }
        #endregion


        #region User Defined Methods

        /// <summary>
        /// InitializeComponent must run first, because AddRowsToISummary sizes its rows from the
        /// designer-built summary grid columns.
        /// </summary>
        public TPGESimula()
        {
            InitializeComponent();
            AddRowsToISummary();
            _availableStart = true;
            _replayingrate = 500;
        }

        public bool AvailableStart
        {
            get { return _availableStart; }
            set { _availableStart = value; }
        }

        public double RePlayingRate
        {
            get { return _replayingrate; }
            set { _replayingrate = value; }
        }

        /// <summary>
        /// Writes logging into Display.Capture (column 2) and _availableStart into Enable.Mode
        /// (column 9). It then forces OwnSource to agree with externalown. With an external source,
        /// 0 becomes 1.0 and other values are kept. Without one, any nonzero value becomes 0.0. For
        /// example, an OwnSource of 3 with externalown false ends as 0.0.
        /// </summary>
        public void InitializeControls(bool logging, bool externalown)
        {
            dataSetSIMMode.Tables[0].Rows[0][2] = logging;
            dataSetSIMMode.Tables[1].Rows[0][9] = _availableStart;

            if (externalown)
            {
                // Convert.ToInt16 truncates toward zero, so a fractional value such as 0.4 counts
                // as 0 here.
                if (System.Convert.ToInt16(dataSetSIMMode.Tables[0].Rows[0][0]) == 0)
                {
                    dataSetSIMMode.Tables[0].Rows[0][0] = 1.0;
                }
            }
            else
            {
                if (System.Convert.ToInt16(dataSetSIMMode.Tables[0].Rows[0][0]) != 0)
                {
                    dataSetSIMMode.Tables[0].Rows[0][0] = 0.0;
                }
            }

        }

        private void AddRowsToISummary()
        {
            // The array has one slot per summary column: two, name and value.
            string[] datarow = new string[dgdISummary.Columns.Count];

            // The same array is reused for all six rows. Rows.Add copies the values into the new
            // row's cells, so later changes to the array don't alter rows already added.
            datarow[0] = "TCAS Only";
            datarow[1] = "0";
            dgdISummary.Rows.Add(datarow);
            
            datarow[0] = "Extended";
            datarow[1] = "0";
            dgdISummary.Rows.Add(datarow);

            datarow[0] = "ADS-R";
            datarow[1] = "0";
            dgdISummary.Rows.Add(datarow);

            datarow[0] = "TIS-B";
            datarow[1] = "0";
            dgdISummary.Rows.Add(datarow);

            datarow[0] = "ATCRBS";
            datarow[1] = "0";
            dgdISummary.Rows.Add(datarow);

            // The last row holds the overall total. The five rows before it are the individual
            // categories, all starting at "0".
            datarow[0] = "Total Intruders";
            datarow[1] = "0";
            dgdISummary.Rows.Add(datarow);

            // Clears the selection that the grid otherwise gives its first cell.
            dgdISummary.ClearSelection();
        }

        #endregion

    }
}
