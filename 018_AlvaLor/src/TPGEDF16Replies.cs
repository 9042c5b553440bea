/*
 * Wraps the DF16 replies grid and its edit controls in a user control that mostly relays their
 * events to outside subscribers. The bound controls read and write row 0 of the "Display" table,
 * the "Enable" table's row 0 holds per-control enable flags, and the container fills "Masks" at
 * construction. When a grid row is entered, its start, stop and enable values are copied into that
 * Display row, with ChangingRow raised during the copy. Each handler does its work only when a
 * subscriber is attached.
 */
using System;
using System.Windows.Forms;
using DorbeVan;

namespace AlvaLor
{
    public delegate void cmdRAdd_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdRRemove_OnTextChanged(object sender, EventArgs e);
    public delegate void numRStart_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void chkREnable_OnCheckedChanged(object sender, EventArgs e);
    public delegate void dgdDF16Replies_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdDF16Replies_OnRowEnter(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdDF16Replies_OnKeyDown(object sender, KeyEventArgs e);

    public partial class TPGEDF16Replies : UserControl
    {
        private TPGEContainer myContainer;
        /// <summary>
        /// True only while RowEnter copies a grid row into the Display row, so
        /// chkEnable_CheckedChanged does not write that change back into the grid.
        /// </summary>
        public bool ChangingRow;

        public event cmdRAdd_OnTextChanged EventRAddOnTextChanged;
        public event cmdRRemove_OnTextChanged EventRRemoveOnTextChanged;
        public event numRStart_OnAfterChangeValue EventRStartOnAfterChangeValue;
        public event numRStop_OnAfterChangeValue EventRStopOnAfterChangeValue;
        public event chkREnable_OnCheckedChanged EventREnableOnCheckedChanged;

        public event dgdDF16Replies_OnCellDoubleClick  EventDF16RepliesGridOnCellDoubleClick;
        public event dgdDF16Replies_OnRowEnter  EventDF16RepliesGridOnRowEnter;
        public event dgdDF16Replies_OnKeyDown EventDF16RepliesOnKeyDown;

        public TPGEDF16Replies(TPGEContainer mc)
        {
            this.InitializeComponent();
            this.myContainer = mc;
            // Must follow InitializeComponent, which creates the dataset; index 2 is the "Masks"
            // table.
            this.myContainer.GetCollectionDF16RepliesMask(this.dataSetDF16Replies, this.dataSetDF16Replies.Tables[2].TableName);
            this.ChangingRow = false;
        }

        /// <summary>
        /// Writes columns 5 and 6 of Display (IStartingAt, IStoppingAt); row 0 must already exist
        /// or the indexer throws.
        /// </summary>
        public void InitializeControls(double startsecs,double stopsecs)
        {
            this.dataSetDF16Replies.Tables[0].Rows[0][5] = startsecs;
            this.dataSetDF16Replies.Tables[0].Rows[0][6] = stopsecs;
        }

        /// <summary>
        /// Enable-table columns are 0 Enable, 1 MV, 2 StartTime, 3 StopTime, 4 Remove; TxId (5) is
        /// never touched here.
        /// </summary>
        public void SetEnableControls(bool status, string stypesquitter)
        {
            Type mtype = typeof(TalsaVex.eIType);

            // In Mode S the start and stop flags follow status; for squitters they are forced
            // false; for any other type name they keep their previous values.
            if (stypesquitter == Enum.GetName(mtype, TalsaVex.eIType.Interrogation_Mode_S))
            {
                this.dataSetDF16Replies.Tables[1].Rows[0][2] = status;
                this.dataSetDF16Replies.Tables[1].Rows[0][3] = status;
            }

            if (stypesquitter == Enum.GetName(mtype, TalsaVex.eIType.Interrogation_Squitter))
            {
                this.dataSetDF16Replies.Tables[1].Rows[0][2] = false;
                this.dataSetDF16Replies.Tables[1].Rows[0][3] = false;
            }
            this.dataSetDF16Replies.Tables[1].Rows[0][0] = status;
            this.dataSetDF16Replies.Tables[1].Rows[0][1] = status;
            this.dataSetDF16Replies.Tables[1].Rows[0][4] = status;

        }

      private void cmdAdd_TextChanged(object sender, EventArgs e)
        {
            if (EventRAddOnTextChanged != null)
            {
                EventRAddOnTextChanged(sender, e);
            }
        }

        private void cmdRemove_TextChanged(object sender, EventArgs e)
        {
            if (EventRRemoveOnTextChanged != null)
            {
                EventRRemoveOnTextChanged(sender, e);
            }
        }

        private void numStart_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventRStartOnAfterChangeValue != null)
            {
                EventRStartOnAfterChangeValue(sender, e);
            }
        }

        private void numStop_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventRStopOnAfterChangeValue != null)
            {
                EventRStopOnAfterChangeValue(sender, e);
            }
        }

        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (EventREnableOnCheckedChanged != null)
            {
                // Skipped while a row is being loaded, and when no row is current; otherwise the
                // current row's Enable cell (grid column 3) shows "Yes" or "No".
                if (!this.ChangingRow && this.dgdDF16Replies.CurrentRow != null)
                {
                    this.dgdDF16Replies[3, this.dgdDF16Replies.CurrentRow.Index].Value = this.chkEnable.Checked ? "Yes" : "No";
                }

                EventREnableOnCheckedChanged(sender, e);
            }
        }

        private void dgdDF16Replies_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (EventDF16RepliesGridOnCellDoubleClick != null)
            {
                EventDF16RepliesGridOnCellDoubleClick(sender, e);
            }
        }

        private void dgdDF16Replies_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (EventDF16RepliesGridOnRowEnter != null)
            {
                ChangingRow = true;

                // A header row (index -1) copies nothing but still notifies subscribers.
                if (e.RowIndex >= 0)
                {
                    // Grid columns 1 and 2 hold start and stop times, copied to Display columns 3
                    // and 4 (StartTime, StopTime).
                    this.dataSetDF16Replies.Tables[0].Rows[0][3] = Convert.ToDouble(this.dgdDF16Replies[1, e.RowIndex].Value);
                    this.dataSetDF16Replies.Tables[0].Rows[0][4] = Convert.ToDouble(this.dgdDF16Replies[2, e.RowIndex].Value);
                    // Any cell text containing "yes" in any case gives true, so "Yes" checks the
                    // box and "No" clears it.
                    this.dataSetDF16Replies.Tables[0].Rows[0][2] = this.dgdDF16Replies[3, e.RowIndex].Value.ToString().ToUpper().Contains("YES") ? true : false;
                    // Accepting changes marks the loaded values as unmodified rather than as user
                    // edits.
                    this.dataSetDF16Replies.AcceptChanges();
                }
                ChangingRow = false;

                EventDF16RepliesGridOnRowEnter(sender, e);
            }
        }

        private void dgdDF16Replies_KeyDown(object sender, KeyEventArgs e)
        {
            if (EventDF16RepliesOnKeyDown != null)
            {
                // Alt+F is swallowed here and never reaches subscribers; every other key is
                // forwarded.
                if (!(e.Alt && (e.KeyCode == Keys.F)))
                {
                    EventDF16RepliesOnKeyDown(sender, e);
                }
            }
        }
    }
}
