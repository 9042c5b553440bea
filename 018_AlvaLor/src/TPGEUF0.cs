/*
 * Drives an editing panel for a list of intervals. A read-only grid shows one interval per row,
 * and bound editors below it edit the selected one through the first row of the Display table in
 * dataSetUF0. The first row of the Enable table holds a bool per field, and the container fills
 * the Masks table at construction. Entering a grid row copies its cells into the Display row with
 * ChangingRow raised, so editor events fired by the binding skip writing back to the grid. Every
 * control event is re-raised as a public event, and each handler does nothing unless that event
 * has a subscriber.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DorbeVan;

namespace AlvaLor
{
    public partial class TPGEUF0 : UserControl
    {
        /// <summary>
        /// Supplies the Masks table data; set once in the constructor.
        /// </summary>
        private TPGEContainer myContainer;

        /// <summary>
        /// True only while dgdUF0_RowEnter copies grid cells into the Display row; the editor
        /// handlers test it so those copied values are not written back into the grid.
        /// </summary>
        public bool ChangingRow;

        public TPGEUF0(TPGEContainer mc)
        {
            // Must come before the container call, because dataSetUF0 and its tables are created
            // here; Tables[2] is the Masks table.
            this.InitializeComponent();
            myContainer = mc;
            myContainer.GetCollectionUF0Mask(dataSetUF0, dataSetUF0.Tables[2].TableName);
            ChangingRow = false;
        }

        /// <summary>
        /// Writes IStartingAt (column 7) and IStoppingAt (column 8) of the Display table; that
        /// table must already hold a row, since Rows[0] is indexed directly.
        /// </summary>
        public void InitializeControls(double startsecs, double stopsecs)
        {
            dataSetUF0.Tables[0].Rows[0][7] = startsecs;
            dataSetUF0.Tables[0].Rows[0][8] = stopsecs;
        }

        /// <summary>
        /// Sets flags in the first row of the Enable table. For Dynamic the StartTime and StopTime
        /// flags (columns 3 and 4) follow status, for Static they are forced false, and for any
        /// other name they keep their value. Enable, RL, Remove, AQ and BD then follow status; MU
        /// and TxId are not touched.
        /// </summary>
        public void SetEnableControls(bool status, string stypesquitter)
        {
            if (stypesquitter == Enum.GetName(typeof(eIType), eIType.Dynamic))
            {
                dataSetUF0.Tables[1].Rows[0][3] = status ;
                dataSetUF0.Tables[1].Rows[0][4] = status;
            }
            if (stypesquitter == Enum.GetName(typeof(eIType), eIType.Static))
            {
                dataSetUF0.Tables[1].Rows[0][3] = false;
                dataSetUF0.Tables[1].Rows[0][4] = false;
            }

            dataSetUF0.Tables[1].Rows[0][0] = status;
            dataSetUF0.Tables[1].Rows[0][1] = status;
            dataSetUF0.Tables[1].Rows[0][6] = status;
            dataSetUF0.Tables[1].Rows[0][7] = status;
            dataSetUF0.Tables[1].Rows[0][5] = status;


        }

        #region "UF0 - Add, Remove, Start, Stop, Enable buttons"

        /// <summary>
        /// Fires when the button's text changes through its binding to Display.Add, not on a click;
        /// the event is only passed on.
        /// </summary>
        private void cmdAdd_TextChanged(object sender, EventArgs e)
        {
            if (EventUF0AddOnTextChanged != null)
            {
                EventUF0AddOnTextChanged(sender, e);
            }
        }

        private void cmdRemove_TextChanged(object sender, EventArgs e)
        {
            if (EventUF0RemoveOnTextChanged != null)
            {
                EventUF0RemoveOnTextChanged(sender, e);
            }
        }

        private void numStart_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventUF0StartOnAfterChangeValue != null)
            {
                EventUF0StartOnAfterChangeValue(sender, e);
            }
        }

        private void numStop_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventUF0StopOnAfterChangeValue != null)
            {
                EventUF0StopOnAfterChangeValue(sender, e);
            }
        }

        /// <summary>
        /// Mirrors the checkbox into grid column 3 as "Yes" or "No", the strings dgdUF0_RowEnter
        /// reads back, then forwards the event; the grid is skipped during a row change or when no
        /// row is current.
        /// </summary>
        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (EventUF0EnableOnCheckedChanged != null)
            {
                if (!ChangingRow && dgdUF0.CurrentRow != null)
                    dgdUF0[3, dgdUF0.CurrentRow.Index].Value = chkEnable.Checked ? "Yes" : "No";
                EventUF0EnableOnCheckedChanged(sender, e);
            }
        }

        /// <summary>
        /// Writes the value as text into grid column 4; numRL is coerced to 0..1 by its range, so a
        /// value of 1 appears as "1".
        /// </summary>
        private void numRL_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventUF0RLOnAfterChangeValue != null)
            {
                if (!ChangingRow && dgdUF0.CurrentRow != null)
                    dgdUF0[4, dgdUF0.CurrentRow.Index].Value = Convert.ToString(numRL.Value);
                EventUF0RLOnAfterChangeValue(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as numRL, writing AQ into grid column 5.
        /// </summary>
        private void numAQ_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventUF0AQOnAfterChangeValue != null)
            {
                if (!ChangingRow && dgdUF0.CurrentRow != null)
                    dgdUF0[5, dgdUF0.CurrentRow.Index].Value = Convert.ToString(numAQ.Value);
                EventUF0AQOnAfterChangeValue(sender, e);
            }
        }

        /// <summary>
        /// Same pattern, writing BD into grid column 6; its range is 0..255.
        /// </summary>
        private void numBD_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventUF0BDOnAfterChangeValue != null)
            {
                if (!ChangingRow && dgdUF0.CurrentRow != null)
                    dgdUF0[6, dgdUF0.CurrentRow.Index].Value = Convert.ToString(numBD.Value);
                EventUF0BDOnAfterChangeValue(sender, e);
            }
        }

        private void dgdUF0_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (EventUF0GridOnCellDoubleClick != null)
            {
                EventUF0GridOnCellDoubleClick(sender, e);
            }
        }

        /// <summary>
        /// Copies the entered row into Display row 0: grid columns 1, 2, 4, 5 and 6 go to
        /// StartTime, StopTime, RL, AQ and BD. Column 3 sets Enable true when its text contains
        /// "yes" in any case, so "Yes" gives true and "No" false. A negative RowIndex skips the
        /// copy but still fires the event.
        /// </summary>
        private void dgdUF0_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (EventUF0GridOnRowEnter != null)
            {
                ChangingRow = true;
                if (e.RowIndex >= 0)
                {
                    dataSetUF0.Tables[0].Rows[0][4] = Convert.ToDouble(dgdUF0[1, e.RowIndex].Value);
                    dataSetUF0.Tables[0].Rows[0][5] = Convert.ToDouble(dgdUF0[2, e.RowIndex].Value);
                    dataSetUF0.Tables[0].Rows[0][2] = (dgdUF0[3, e.RowIndex].Value.ToString().ToUpper().Contains("YES") ? true : false);
                    dataSetUF0.Tables[0].Rows[0][3] = Convert.ToInt16(dgdUF0[4, e.RowIndex].Value);
                    dataSetUF0.Tables[0].Rows[0][6] = Convert.ToInt16(dgdUF0[5, e.RowIndex].Value);
                    dataSetUF0.Tables[0].Rows[0][9] = Convert.ToInt16(dgdUF0[6, e.RowIndex].Value);
                    // Leaves the data set's rows Unchanged after the load, so the copied values do
                    // not count as pending edits.
                    dataSetUF0.AcceptChanges();
                }
                ChangingRow = false;
                EventUF0GridOnRowEnter(sender, e);
            }
        }


        #region Exposes control's events

        /// <summary>
        /// One delegate type per wrapped control, matching that control's handler signature; each
        /// backs one public event below.
        /// </summary>
        public delegate void cmdUF0Add_OnTextChanged(object sender, EventArgs e);
        public delegate void cmdUF0Remove_OnTextChanged(object sender, EventArgs e);
        public delegate void numUF0Start_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
        public delegate void numUF0Stop_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
        public delegate void chkUF0Enable_OnCheckedChanged(object sender, EventArgs e);
        public delegate void numUF0RL_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
        public delegate void numUF0AQ_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
        public delegate void numUF0BD_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
        public delegate void dgdUF0_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);
        public delegate void dgdUF0_OnRowEnter(object sender, DataGridViewCellEventArgs e);

        //the control's public events
        public event cmdUF0Add_OnTextChanged EventUF0AddOnTextChanged;
        public event cmdUF0Remove_OnTextChanged EventUF0RemoveOnTextChanged;
        public event numUF0Start_OnAfterChangeValue EventUF0StartOnAfterChangeValue;
        public event numUF0Stop_OnAfterChangeValue EventUF0StopOnAfterChangeValue;
        public event chkUF0Enable_OnCheckedChanged EventUF0EnableOnCheckedChanged;
        public event numUF0RL_OnAfterChangeValue EventUF0RLOnAfterChangeValue;
        public event numUF0AQ_OnAfterChangeValue EventUF0AQOnAfterChangeValue;
        public event numUF0BD_OnAfterChangeValue EventUF0BDOnAfterChangeValue;
        public event dgdUF0_OnCellDoubleClick EventUF0GridOnCellDoubleClick;
        public event dgdUF0_OnRowEnter EventUF0GridOnRowEnter;

        #endregion
        #endregion

    }
}
