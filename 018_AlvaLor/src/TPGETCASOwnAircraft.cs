// The own aircraft position screen: latitude, longitude, altitude, velocities, Mode S address, vertical rate and heading bound to its own aircraft data set, the 429 input and broadcasting check boxes, and the events the front end subscribes to.
using System;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace AlvaLor
{
    /// <summary>
    /// Shows the own aircraft's position and motion values as numeric edits and two check boxes,
    /// each bound to a column of the OwnAircraft table in a data set built at construction, and
    /// lays them out in a scrolling flow panel 620 pixels wide. Values written into that table
    /// appear in the controls. A change in a control raises one of the public events, which passes
    /// the control's own sender and arguments to whoever subscribed. The heading in the 0 to 360
    /// interval is the one edit with no binding, so it only raises its event. The Mode S address
    /// display can be switched between hex and octal after construction.
    /// </summary>
    public delegate void numLatitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numLongitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numAltitude_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numEWVelocity_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numHeading_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);
    public delegate void numHeading360_OnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e);

    public class TPGETCASOwnAircraft : UserControl
    {
        /// <summary>
        /// Each event is raised from a lambda attached in the constructor that reads the event only
        /// when the change happens. Subscribers added any time after construction therefore receive
        /// later changes, and with none attached a change is simply dropped.
        /// </summary>
        public event numLatitude_OnAfterChangeValue EventLatitudeOnAfterChangeValue;
        public event numLongitude_OnAfterChangeValue EventLongitudeOnAfterChangeValue;
        public event numAltitude_OnAfterChangeValue EventAltitudeOnAfterChangeValue;
        public event numNSVelocity_OnAfterChangeValue EventNSVelocityOnAfterChangeValue;
        public event numEWVelocity_OnAfterChangeValue EventEWVelocityOnAfterChangeValue;
        public event numOModeSAA_OnAfterChangeValue EventOwnModeSAAOnAfterChangeValue;
        public event numVerticalRate_OnAfterChangeValue EventVerticalRateOnAfterChangeValue;
        public event chkEnable429_OnCheckedChanged EventEnable429OnCheckedChanged;
        public event numHeading_OnAfterChangeValue EventHeadingOnAfterChangeValue;
        public event numHeading360_OnAfterChangeValue EventHeading360OnAfterChangeValue;

        public bool LoadingPage;
        public DataSet dataSetTCASOwnAir;
        public NumericEdit numLatitude;
        public NumericEdit numLongitude;
        public NumericEdit numAltitude;
        public NumericEdit numNSVelocity;
        public NumericEdit numEWVelocity;
        public NumericEdit numModeSAA;
        public NumericEdit numVerticalRate;
        public NumericEdit numHeading;
        public NumericEdit numHeading360;
        public CheckBox chkEnable429;
        public CheckBox chkBroadcasting;

        public TPGETCASOwnAircraft()
        {
            // The bindings below address columns as OwnAircraft.<name>, where name is the text of
            // an eOwnAircraftTableCols member. The set built here must therefore hold that table
            // with columns named exactly after those members.
            dataSetTCASOwnAir = ScreenDataSet.Build("dataSetTCASOwnAir", typeof(eTCASOwnAirDataSetTables), typeof(eOwnAircraftTableCols), typeof(eOwnAircraftVisibleTableCols), typeof(eOwnAircraftEnableTableCols));
            // Every control goes into this one panel in the order it is added, which is also its
            // order in the flow on screen.
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            // Out-of-range values are coerced to the nearest end: a latitude of 95 shows as 90,
            // and a longitude of -200 shows as -180. The last argument is the number of decimals
            // shown, six here and none for altitude.
            numLatitude = Numeric(panel, eOwnAircraftTableCols.Latitude, new Range(-90D, 90D), 6);
            numLongitude = Numeric(panel, eOwnAircraftTableCols.Longitude, new Range(-180D, 180D), 6);
            numAltitude = Numeric(panel, eOwnAircraftTableCols.Altitude, new Range(-1000D, 126700D), 0);
            // A null range leaves the velocities and the vertical rate at the NumericEdit default
            // range.
            numNSVelocity = Numeric(panel, eOwnAircraftTableCols.NSVelocity, null, 0);
            numEWVelocity = Numeric(panel, eOwnAircraftTableCols.EWVelocity, null, 0);
            // The upper end, 16777215, is FFFFFF, so every value in range fits the six hex digits
            // that SetMSAddressFormatMode asks for.
            numModeSAA = Numeric(panel, eOwnAircraftTableCols.ModeSAA, new Range(0D, 16777215D), 0);
            numVerticalRate = Numeric(panel, eOwnAircraftTableCols.VerticalRate, null, 0);
            // Heading is kept in the 180 interval, as the front end stores it; the 360 one only
            // hands its value on and is bound to nothing.
            numHeading = Numeric(panel, eOwnAircraftTableCols.Heading, new Range(-180D, 180D), 3);
            // Built by hand rather than through Numeric, so it gets the same format and coercion
            // but no data binding; its tag still names the Heading column.
            numHeading360 = new NumericEdit { Range = new Range(0D, 360D), FormatMode = NumericFormatMode.CreateSimpleDoubleMode(3), OutOfRangeMode = NumericOutOfRangeMode.CoerceToRange, Tag = "0,0,Heading" };
            panel.Controls.Add(numHeading360);
            chkEnable429 = Check(panel, eOwnAircraftTableCols.Enable429, "429 Input");
            chkBroadcasting = Check(panel, eOwnAircraftTableCols.Broadcasting, "Broadcasting");
            ScreenDataSet.LabelFields(panel, 620);
            Controls.Add(panel);
            // The width is fixed at 620, and the height is whatever the flow panel needs to wrap
            // all its controls within that width. Adding controls above therefore makes the screen
            // taller.
            Size = new System.Drawing.Size(620, panel.GetPreferredSize(new System.Drawing.Size(620, 0)).Height);

            numLatitude.AfterChangeValue += (s, e) => EventLatitudeOnAfterChangeValue?.Invoke(s, e);
            numLongitude.AfterChangeValue += (s, e) => EventLongitudeOnAfterChangeValue?.Invoke(s, e);
            numAltitude.AfterChangeValue += (s, e) => EventAltitudeOnAfterChangeValue?.Invoke(s, e);
            numNSVelocity.AfterChangeValue += (s, e) => EventNSVelocityOnAfterChangeValue?.Invoke(s, e);
            numEWVelocity.AfterChangeValue += (s, e) => EventEWVelocityOnAfterChangeValue?.Invoke(s, e);
            numModeSAA.AfterChangeValue += (s, e) => EventOwnModeSAAOnAfterChangeValue?.Invoke(s, e);
            numVerticalRate.AfterChangeValue += (s, e) => EventVerticalRateOnAfterChangeValue?.Invoke(s, e);
            // The 429 box forwards CheckedChanged rather than a value change, so its subscriber
            // gets check box event arguments, not numeric ones.
            chkEnable429.CheckedChanged += (s, e) => EventEnable429OnCheckedChanged?.Invoke(s, e);
            numHeading.AfterChangeValue += (s, e) => EventHeadingOnAfterChangeValue?.Invoke(s, e);
            numHeading360.AfterChangeValue += (s, e) => EventHeading360OnAfterChangeValue?.Invoke(s, e);
        }

        /// <summary>
        /// The own Mode S address shows as six hex digits, or in octal.
        /// </summary>
        public void SetMSAddressFormatMode(bool hexFormat)
        {
            // Only the display format changes; the bound value and its range stay the same, so
            // switching back and forth loses nothing.
            numModeSAA.FormatMode = hexFormat ? NumericFormatMode.CreateHexadecimalMode(6, true) : new OctalFormatMode();
        }

        /// <summary>
        /// Creates one numeric edit, adds it to the panel, binds its Value to the given OwnAircraft
        /// column and tags it with that column's name after the fixed 0,0, prefix.
        /// </summary>
        private NumericEdit Numeric(Panel panel, eOwnAircraftTableCols column, Range range, int digits)
        {
            NumericEdit num = new NumericEdit { FormatMode = NumericFormatMode.CreateSimpleDoubleMode(digits), OutOfRangeMode = NumericOutOfRangeMode.CoerceToRange };
            // The range is in place before the binding exists, so any value the binding later
            // writes into Value is held to it.
            if (range != null)
                num.Range = range;
            panel.Controls.Add(num);
            // The last argument turns formatting on, so the binding converts the column's value to
            // and from the control's double Value.
            num.DataBindings.Add("Value", dataSetTCASOwnAir, "OwnAircraft." + column, true);
            num.Tag = "0,0," + column;
            return num;
        }

        /// <summary>
        /// Follows the same pattern as Numeric, but for a check box: its Checked state is bound to
        /// the OwnAircraft column, and its Text is the caption shown beside it.
        /// </summary>
        private CheckBox Check(Panel panel, eOwnAircraftTableCols column, string text)
        {
            CheckBox chk = new CheckBox { Text = text };
            panel.Controls.Add(chk);
            chk.DataBindings.Add("Checked", dataSetTCASOwnAir, "OwnAircraft." + column, true);
            chk.Tag = "0,0," + column;
            return chk;
        }
    }
}
