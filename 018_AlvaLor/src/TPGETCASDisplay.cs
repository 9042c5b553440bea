/*
 * Hosts a traffic display and a Report button whose settings live in one data set: the constructor
 * binds the display's range box and three check boxes to Range columns, InitializeControls
 * refreshes those controls, and button text changes are passed to subscribers.
 */
using System;
using System.Data;

namespace AlvaLor
{

    public partial class TPGETCASDisplay : System.Windows.Forms.UserControl
    {
        #region Public members

        public event cmdReport_TextChanged EventReportTextChanged;

        public TPGETCASDisplay()
        {
            InitializeComponent();
            trafficDisplay.cbonMi.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", dataSetTCASDisplay, "Range.RangeValue", true));
            trafficDisplay.chkCaption.DataBindings.Add(new System.Windows.Forms.Binding("Checked", dataSetTCASDisplay, "Range.Caption", true));
            trafficDisplay.chkActive.DataBindings.Add(new System.Windows.Forms.Binding("Checked", dataSetTCASDisplay, "Range.Active", true));
            trafficDisplay.chkPassive.DataBindings.Add(new System.Windows.Forms.Binding("Checked", dataSetTCASDisplay, "Range.Passive", true));
        }
        public void InitializeControls()
        {
            Type tableEnum = typeof(eTCASDisplayDataSetTables);
            DataRow[] dr = new DataRow[Enum.GetNames(tableEnum).Length];
            // Each table must hold at least one row and be named after a member of
            // eTCASDisplayDataSetTables, or Rows[0] or Enum.Parse throws.
            foreach (DataTable dt in dataSetTCASDisplay.Tables) { dr[Convert.ToByte(Enum.Parse(tableEnum, dt.TableName))] = dt.Rows[0]; }
            // ReadValue copies the current Range row into the controls, so call this after rows
            // are loaded.
            trafficDisplay.cbonMi.DataBindings["SelectedItem"].ReadValue();
            trafficDisplay.chkCaption.DataBindings["Checked"].ReadValue();
            trafficDisplay.chkActive.DataBindings["Checked"].ReadValue();
            trafficDisplay.chkPassive.DataBindings["Checked"].ReadValue();
        }
        #endregion
        #region Form Display

        private void cmdReport_TextChanged(object sender, EventArgs e)
        {
            // With no subscriber the change is simply dropped.
            if (EventReportTextChanged != null) { EventReportTextChanged(sender, e); }
        }
        #endregion
    }
}
