using System;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace AlvaLor
{
    /// <summary>
    /// Summary description for TPGEMisscompare.
    /// </summary>
    public partial class TPGEMisscompare: System.Windows.Forms.UserControl
    {

        #region Event used to send messages to container

        /// <summary>
        /// Each is raised after its edit's value changes, passing that edit as sender and its
        /// original event args.
        /// </summary>
        public event numMissCompAltitude_OnAfterChangeValue EventMissCompAltitudeOnAfterChangeValue;
        public event numMisCompPhase_OnAfterChangeValue EventMisCompPhaseOnAfterChangeValue;
        public event numMissCompRange_OnAfterChangeValue EventMissCompRangeOnAfterChangeValue;

        #endregion
        public TPGEMisscompare()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This function inserts all of the data into the control
        /// 
        /// Arguments:
        /// 	missaltitude, missphase, missrange
        /// </summary>
        public void InitializeControls(double missaltitude,double missphase,double missrange)
        {
            // Column indexes follow the designer order: 0 Altitude, 1 Phase, 2 Range. The Display
            // table must already hold a row, or Rows[0] throws. The edits are bound to these
            // columns, so values beyond an edit's limits are shown coerced.
            dataSetMissCompare.Tables[0].Rows[0][0] = missaltitude;
            dataSetMissCompare.Tables[0].Rows[0][1] = missphase;
            dataSetMissCompare.Tables[0].Rows[0][2] = missrange;
        }

        /// <summary>
        /// This function does AfterChangeNumericValue of number altitude.
        /// 
        /// Arguments:
        ///     sender, e
        /// Return value:
        ///     None
        /// </summary>
        private void numAltitude_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // An event with no subscriber is null, so it is only raised once the host has attached
            // a handler.
            if (EventMissCompAltitudeOnAfterChangeValue != null)
            {
                EventMissCompAltitudeOnAfterChangeValue(sender, e);
        }
        }
        /// <summary>
        /// This function does AfterChangeNumericValue of number Phase.
        /// 
        /// Arguments:
        ///     sender, e
        /// Return value:
        ///     None
        /// </summary>
        private void numPhase_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventMisCompPhaseOnAfterChangeValue != null)
            {
                EventMisCompPhaseOnAfterChangeValue(sender, e);
            }
        }
        /// <summary>
        /// This function does AfterChangeNumericValue of number Range.
        /// 
        /// Arguments:
        ///     sender, e
        /// Return value:
        ///     None
        /// </summary>
        private void numRange_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventMissCompRangeOnAfterChangeValue != null)
            {
                EventMissCompRangeOnAfterChangeValue(sender, e);
            }
        }
    }
    }
