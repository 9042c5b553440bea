// The scenario data schema screen: a switch for each field's random flag (its display row) and the field's chosen value (its values row: altitude, phase, range, velocity, track, mode, vertical speed, DO-260, squitter, ground, squitter power and antenna, payload, UAT power, air/ground state, latitude, longitude, UAT altitude), with the events the front end subscribes to.
using System;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace AlvaLor
{
    /// <summary>
    /// The controls sit in one auto-scrolling flow panel in the order the constructor adds them:
    /// every switch first, in the column enum's declared order, then the value editors in the fixed
    /// order the constructor lists them.
    /// </summary>
    public class TPGESceSchema : UserControl
    {
        /// <summary>
        /// Every random-flag switch raises this one event, so a subscriber tells them apart by the
        /// sender, whose Tag ends with the column's name.
        /// </summary>
        public event ActionEventHandler EventControlOnStateChanged;
        /// <summary>
        /// Each of these is raised only by its own field's value editor, with that editor as sender
        /// and its event arguments passed through unchanged; with no subscriber, the
        /// null-conditional call does nothing.
        /// </summary>
        public event numSelectAltitude_OnAfterChangeValue EventSelectAltitudeOnAfterChangeValue;
        public event numSelectPhase_OnAfterChangeValue EventSelectPhaseOnAfterChangeValue;
        public event numSelectRange_OnAfterChangeValue EventSelectRangeOnAfterChangeValue;
        public event numSelectVelocity_OnAfterChangeValue EventSelectVelocityOnAfterChangeValue;
        public event numSelectTrack_OnAfterChangeValue EventSelectTrackOnAfterChangeValue;
        public event cboSelectMode_OnSelectedIndexChanged EventSelectModeOnSelectedIndexChanged;
        public event numSelectVerticalSpeed_OnAfterChangeValue EventSelectVerticalSpeedOnAfterChangeValue;
        public event cboSelectDO260_OnSelectedIndexChanged EventSelectDO260OnSelectedIndexChanged;
        public event chkSelectDoSquitter_OnCheckedChanged EventSelectDoSquitterOnCheckedChanged;
        public event chkSelectGround_OnCheckedChanged EventSelectGroundOnCheckedChanged;
        public event numSelectPowerSquitter_OnAfterChangeValue EventSelectPowerSquitterOnAfterChangeValue;
        public event cboSelectSquitterAntenna_OnSelectedIndexChanged EventSelectSquitterAntennaOnSelectedIndexChanged;
        public event cboSelectPayload_OnSelectedIndexChanged EventSelectPayloadOnSelectedIndexChanged;
        public event numSelectUATPower_OnAfterChangeValue EventSelectUATPowerOnAfterChangeValue;
        public event cboSelectAGState_OnSelectedIndexChanged EventSelectAGStateOnSelectedIndexChanged;
        public event numSelectLatitude_OnAfterChangeValue EventSelectLatitudeOnAfterChangeValue;
        public event numSelectLongitude_OnAfterChangeValue EventSelectLongitudeOnAfterChangeValue;
        public event numSelectAltitudeUAT_OnAfterChangeValue EventSelectAltitudeUATOnAfterChangeValue;

        public bool LoadingPage;
        /// <summary>
        /// The data set that every control here binds to; it is public, so the flags and values can
        /// be read from its Display and Values tables instead of from the controls.
        /// </summary>
        public DataSet dataSetSceSchema;

        public TPGESceSchema()
        {
            // Built before any control is made, since Bound adds every binding into this data set
            // and would fail while it is still null.
            dataSetSceSchema = ScreenDataSet.Build("dataSetSceSchema", typeof(eSceSchemaDataSetTables), typeof(eSceSchemaDisplayTableCols), typeof(eSceSchemaEnableTableCols), typeof(eSceSchemaDisplayTableCols), typeof(eSceSchemaVisibleTableCols));
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            // Enum.GetValues yields the columns in their declared order, giving one switch per
            // column, each bound to the Display table's column of the same name.
            foreach (eSceSchemaDisplayTableCols column in Enum.GetValues(typeof(eSceSchemaDisplayTableCols)))
            {
                // A Switch binds its Value, its on or off state, so the Display column holds that
                // state for the field.
                Switch random = Bound(panel, new Switch(), "Value", eSceSchemaDataSetTables.Display, column);
                random.StateChanged += (s, e) => EventControlOnStateChanged?.Invoke(s, e);
            }
            // Each editor is created, bound and wired in one expression; the helper called chooses
            // the control kind (numeric, list or check box), and every editor binds to the Values
            // table under the same column name its switch used in Display.
            Numeric(panel, eSceSchemaDisplayTableCols.Altitude).AfterChangeValue += (s, e) => EventSelectAltitudeOnAfterChangeValue?.Invoke(s, e);
            // The Bearing column's editor raises the Phase event, the one event not named after
            // the column that raises it.
            Numeric(panel, eSceSchemaDisplayTableCols.Bearing).AfterChangeValue += (s, e) => EventSelectPhaseOnAfterChangeValue?.Invoke(s, e);
            Numeric(panel, eSceSchemaDisplayTableCols.Range).AfterChangeValue += (s, e) => EventSelectRangeOnAfterChangeValue?.Invoke(s, e);
            Numeric(panel, eSceSchemaDisplayTableCols.Velocity).AfterChangeValue += (s, e) => EventSelectVelocityOnAfterChangeValue?.Invoke(s, e);
            Numeric(panel, eSceSchemaDisplayTableCols.Track).AfterChangeValue += (s, e) => EventSelectTrackOnAfterChangeValue?.Invoke(s, e);
            Combo(panel, eSceSchemaDisplayTableCols.Mode).SelectedIndexChanged += (s, e) => EventSelectModeOnSelectedIndexChanged?.Invoke(s, e);
            Numeric(panel, eSceSchemaDisplayTableCols.VerticalSpeed).AfterChangeValue += (s, e) => EventSelectVerticalSpeedOnAfterChangeValue?.Invoke(s, e);
            Combo(panel, eSceSchemaDisplayTableCols.DO260).SelectedIndexChanged += (s, e) => EventSelectDO260OnSelectedIndexChanged?.Invoke(s, e);
            Check(panel, eSceSchemaDisplayTableCols.Squitter).CheckedChanged += (s, e) => EventSelectDoSquitterOnCheckedChanged?.Invoke(s, e);
            Check(panel, eSceSchemaDisplayTableCols.Ground).CheckedChanged += (s, e) => EventSelectGroundOnCheckedChanged?.Invoke(s, e);
            Numeric(panel, eSceSchemaDisplayTableCols.SquitterPower).AfterChangeValue += (s, e) => EventSelectPowerSquitterOnAfterChangeValue?.Invoke(s, e);
            Combo(panel, eSceSchemaDisplayTableCols.SquitterAntenna).SelectedIndexChanged += (s, e) => EventSelectSquitterAntennaOnSelectedIndexChanged?.Invoke(s, e);
            Combo(panel, eSceSchemaDisplayTableCols.Payload).SelectedIndexChanged += (s, e) => EventSelectPayloadOnSelectedIndexChanged?.Invoke(s, e);
            Numeric(panel, eSceSchemaDisplayTableCols.UATPower).AfterChangeValue += (s, e) => EventSelectUATPowerOnAfterChangeValue?.Invoke(s, e);
            Combo(panel, eSceSchemaDisplayTableCols.AGState).SelectedIndexChanged += (s, e) => EventSelectAGStateOnSelectedIndexChanged?.Invoke(s, e);
            Numeric(panel, eSceSchemaDisplayTableCols.Latitude).AfterChangeValue += (s, e) => EventSelectLatitudeOnAfterChangeValue?.Invoke(s, e);
            Numeric(panel, eSceSchemaDisplayTableCols.Longitude).AfterChangeValue += (s, e) => EventSelectLongitudeOnAfterChangeValue?.Invoke(s, e);
            Numeric(panel, eSceSchemaDisplayTableCols.AltitudeUAT).AfterChangeValue += (s, e) => EventSelectAltitudeUATOnAfterChangeValue?.Invoke(s, e);
            // The filled panel becomes the control's single child.
            Controls.Add(panel);
        }

        /// <summary>
        /// A numeric editor whose Value is bound to the field's column in the Values table.
        /// </summary>
        private NumericEdit Numeric(Panel panel, eSceSchemaDisplayTableCols column)
        {
            return Bound(panel, new NumericEdit(), "Value", eSceSchemaDataSetTables.Values, column);
        }

        private ComboBox Combo(Panel panel, eSceSchemaDisplayTableCols column)
        {
            // DropDownList lets the user pick only among the list's items, and SelectedItem is the
            // bound property, so the column holds the chosen item itself rather than its index.
            return Bound(panel, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "SelectedItem", eSceSchemaDataSetTables.Values, column);
        }

        private CheckBox Check(Panel panel, eSceSchemaDisplayTableCols column)
        {
            // Captioned with the column's enum name, for example "Squitter" or "Ground", and bound
            // by Checked, so its Values column holds a bool.
            return Bound(panel, new CheckBox { Text = column.ToString() }, "Checked", eSceSchemaDataSetTables.Values, column);
        }

        /// <summary>
        /// Adds the control to the panel, binds one of its properties to table and column, and tags
        /// it; the same control is returned, so a caller can wire its event in the same expression.
        /// </summary>
        private T Bound<T>(Panel panel, T control, string property, eSceSchemaDataSetTables table, eSceSchemaDisplayTableCols column) where T : Control
        {
            panel.Controls.Add(control);
            // The data member is the table's enum name, a dot and the column's enum name, for
            // example "Values.Altitude"; formatting enabled lets the binding convert between the
            // column's type and the property's.
            control.DataBindings.Add(property, dataSetSceSchema, table + "." + column, true);
            // Tags take the form "0,<table index>,<column name>", the same three-part form the
            // scenario screen's controls carry; a switch on Altitude, for example, gets "0," then
            // Display's index, then ",Altitude".
            control.Tag = "0," + (int)table + "," + column;
            return control;
        }
    }
}
