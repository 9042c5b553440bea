/*
 * Shows a list of payload frames in a read-only grid and keeps a running total of their length
 * codes, so it can tell whether another frame or a longer one still fits within 30. Events from
 * the designer's buttons, combo boxes and grid are passed on to public events for an outside
 * handler. When a row is entered, its type and length are copied into the combos and into the
 * "Display" table. SetEnableControls then recomputes the total and writes enable flags into the
 * "Enable" table. The fit checks read that total, so SetEnableControls must have run first;
 * AddPFrame, UpdatePFrame and row entry each call it.
 */
#pragma warning disable 1591

using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using TPGEUtilities;
using DorbeVan;

namespace AlvaLor
{
    /// <summary>
    /// Each delegate has the same signature as the inner control event that it passes on.
    /// </summary>
    public delegate void cmdPFrameRemove_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdPFrameAdd_OnTextChanged(object sender, EventArgs e);
    public delegate void cboPFramePFTC_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void cboPFramePFTLC_OnSelectedIndexChanged(object sender, EventArgs e);
    public delegate void dgdPFrame_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdPFrame_OnRowEnter(object sender, DataGridViewCellEventArgs e);

    public partial class TPGEUATPFrame : UserControl
    {
        public TPGEUATPFrame(TPGEContainer mc)
        {
            this.InitializeComponent();            
            this.myContainer = mc;            
        }

        public event cmdPFrameRemove_OnTextChanged EventUATPFrameRemoveOnTextChanged;
        public event cmdPFrameAdd_OnTextChanged EventUATPFrameAddOnTextChanged;
        public event cboPFramePFTC_OnSelectedIndexChanged EventUATPFramePFTCOnSelectedIndexChanged;
        public event cboPFramePFTLC_OnSelectedIndexChanged EventUATPFramePFTLCOnSelectedIndexChanged;
        public event dgdPFrame_OnRowEnter EventDataGridPFrameOnRowEnter;
        public event dgdPFrame_OnCellDoubleClick EventDataGriddPFrameOnCellDoubleClick;

        private TPGEUtility myTools = new TPGEUtility();
        
        /// <summary>
        /// Set to true only while dgdPFrame_RowEnter assigns the combo selections, which can raise
        /// the combo SelectedIndexChanged events; it is public so listeners can read it.
        /// </summary>
        public bool ChangingRow = false;
        public eActionEvent actionEvent = eActionEvent.NotUsed;
        public bool RollbackChange = false;
        
        public short PLReference = 0;
        /// <summary>
        /// Sum of GetUATPFTLCValue over the length column of every row, refreshed by
        /// SetEnableControls and reset to zero by SetDefaultPFrame.
        /// </summary>
        private int totalpfbytes;
        private TPGEContainer myContainer;

        /// <summary>
        /// Runs only when a row is selected, and expects the "Enable" table to already hold a row.
        /// Column 0 is the row number and column 1 is the type text. Add is enabled while the total
        /// is 27 or less: 24 enables it, 28 does not. Remove needs a row number above 1. The type
        /// and details flags are always on. The length flag is off for type codes 0, 1 and 2, the
        /// codes that IsPFTCFits ties to a fixed length entry.
        /// </summary>
        public void SetEnableControls() 
        {
            if (dgdPFrame.SelectedRows.Count > 0)
            {
                byte pf = 0;
                // A row number that cannot be parsed as a byte counts as 0, which disables Remove.
                byte pftc1 = (byte.TryParse(dgdPFrame.SelectedRows[0].Cells[0].Value.ToString(), out pf) ? pf : (byte)0);
                totalpfbytes = dgdPFrame.Rows.Cast<DataGridViewRow>()
                    .Sum(r => myTools.GetUATPFTLCValue(r.Cells[2].Value.ToString()));
                byte pftc2 = myTools.GetUATPFTC(dgdPFrame.SelectedRows[0].Cells[1].Value.ToString());
                dataSetUATPFrame.Tables[1].Rows[0][0] = totalpfbytes <= 27;
                dataSetUATPFrame.Tables[1].Rows[0][1] = pftc1 > 1;
                dataSetUATPFrame.Tables[1].Rows[0][2] = true;
                dataSetUATPFrame.Tables[1].Rows[0][3] = (pftc2 != 1 && pftc2 != 2 && pftc2 != 0);
                dataSetUATPFrame.Tables[1].Rows[0][4] = true;
            }
        }
    
        #region Check Payload Frame Sum

        /// <summary>
        /// Adds the length value of the current cboPFTLC selection to the total and checks the
        /// result against 30.
        /// </summary>
        public bool IsPFTLCFits()
        {
            return ((totalpfbytes + myTools.GetUATPFTLCValue(cboPFTLC.SelectedItem.ToString())) <= 30);
        }

        public bool IsPFTLCFits(string pftlc)
        {
            return ((totalpfbytes + myTools.GetUATPFTLCValue(pftlc)) <= 30);
        }

        public bool IsPFTLCFits(string pftlc, int rowindex)
        {
            Int16 val = 0;
            // Value to take out of the total for this row: if the length cell parses, it is that
            // number plus one, so "8" gives 9. If it doesn't parse, as with "Invalid", 30 is taken
            // out.
            Int16 currentTotal = (Int16)((Int16.TryParse(dgdPFrame[2, rowindex].Value.ToString(), out val) ? val + 1 : 30));
            return ((totalpfbytes - currentTotal + myTools.GetUATPFTLCValue(pftlc)) <= 30);
        }

        /// <summary>
        /// Checks that the entry at index 1 of myTools.UATPFTLC would still fit on top of the
        /// current total.
        /// </summary>
        public bool IsSmallestPFTCFits()
        {
            return ((totalpfbytes + myTools.GetUATPFTLCValue(myTools.UATPFTLC[1])) <= 30);
        }

        /// <summary>
        /// Type codes 1, 2 and 0 are checked against the UATPFTLC entries at indices 6, 9 and 15.
        /// When a grid row is current, its own length is swapped out first; otherwise the value is
        /// simply added. Any other code returns true.
        /// </summary>
        public bool IsPFTCFits(int pftc)
        {
            bool retval = true;
            if (pftc == 1)
            {
                if (dgdPFrame.CurrentRow != null)
                    retval = IsPFTLCFits(myTools.UATPFTLC[6], dgdPFrame.CurrentRow.Index);
                else
                    retval = IsPFTLCFits(myTools.UATPFTLC[6]);
            }
            if (pftc == 2)
            {
                if (dgdPFrame.CurrentRow != null)
                    retval = IsPFTLCFits(myTools.UATPFTLC[9], dgdPFrame.CurrentRow.Index);
                else
                    retval = IsPFTLCFits(myTools.UATPFTLC[9]);
            }
            if (pftc == 0)
            {
                if (dgdPFrame.CurrentRow != null)
                    retval = IsPFTLCFits(myTools.UATPFTLC[15], dgdPFrame.CurrentRow.Index);
                else
                    retval = IsPFTLCFits(myTools.UATPFTLC[15]);
            }
            return retval;
        }

        #endregion

        #region Update Data Grid Frame Control

        /// <summary>
        /// The trow positions are read as 6 for the type, 7 for the length, 5 for the payload and 2
        /// for the mask ID.
        /// </summary>
        public void UpdatePFrame(object[] trow, int i)
        {
            dgdPFrame[1, i].Value = trow[6].ToString();            //PFTC            
            dgdPFrame[2, i].Value = trow[7].ToString();            //PFTLC
            dgdPFrame[3, i].Value = trow[5].ToString();            //PFrame
            string temp = trow[5].ToString();
            // Walks backwards and inserts a space at every multiple of 48, so earlier positions
            // stay valid. A 100-character string gets spaces at 96 and 48, giving 48, 48 and 4
            // characters. A 96-character string also gets a trailing space.
            for (int k = temp.Length; k > 0; k--)
            {
                if ((k % 48) == 0)
                {
                    temp = temp.Insert(k, " ");
                }
            }
            dgdPFrame[4, i].Value = temp;                         //Frame
            dgdPFrame[5, i].Value = trow[2].ToString();            //MaskID
            SetEnableControls();
        }

        /// <summary>
        /// Appends a row whose hidden number column holds i, then selects the new last row and
        /// makes its type cell current before refreshing the enable flags.
        /// </summary>
        public bool AddPFrame(object[] trow, int i)
        {            
            bool bRetval = false;      
            String[] row = new String[dgdPFrame.Columns.Count];
            row[0] = i.ToString();
            row[1] = trow[6].ToString();            //PFTC
            row[2] = trow[7].ToString();            //PFTLC
            row[3] = trow[5].ToString();            //PFrame
            {//insert space delimiter
            string temp = trow[5].ToString();
            for (int k = temp.Length; k > 0; k--)
            {
                if ((k % 48) == 0)
                {
                    temp = temp.Insert(k, " ");
                }
            }
            row[4] = temp;                      //Frame
            }
            row[5] = trow[2].ToString();        //MaskID
            dgdPFrame.Rows.Add(row);         
            dgdPFrame.ClearSelection();
            dgdPFrame[1, dgdPFrame.Rows.Count - 1].Selected = true;
            dgdPFrame.CurrentCell = dgdPFrame.Rows[dgdPFrame.Rows.Count - 1].Cells[1];
            SetEnableControls();
            return bRetval;
        }

        /// <summary>
        /// Only element 1 of data is used: it is stored raw in the hidden column and, with spaces
        /// added every 48 characters, in the visible Frame column.
        /// </summary>
        public void UpdatePFrameFromDetails(System.Collections.ArrayList data)
        { 
            if ((dgdPFrame.CurrentRow != null) && (data.Count > 0))
            {
                dgdPFrame[3, dgdPFrame.CurrentRow.Index].Value = data[1];//Bytes
                string temp = data[1].ToString();
                for (int k = temp.Length; k > 0; k--)
                {
                    if ((k % 48) == 0)
                    {
                       temp = temp.Insert(k, " ");
                    }
                }
                dgdPFrame[4, dgdPFrame.CurrentRow.Index].Value = temp;//Binary Data
            }
        }

        #endregion

        #region Rollback ComboBox Missmatch

        /// <summary>
        /// Both rollbacks reset a combo to the value stored in the current row, so a grid row must
        /// be current when they are called.
        /// </summary>
        public void RollbackPFTC()
        {
            cboPFTC.SelectedItem = dgdPFrame[1, dgdPFrame.CurrentRow.Index].Value;
        }

        public void RollbackPFTLC()
        {
            cboPFTLC.SelectedItem = dgdPFrame[2, dgdPFrame.CurrentRow.Index].Value;
        }

        #endregion

        #region SetDefault Command

        /// <summary>
        /// Selecting index 0 chooses "Invalid" and can raise the PFTC change event to listeners.
        /// </summary>
        public void SetDefaultPFrame()
        {
            totalpfbytes = 0;
            cboPFTC.SelectedIndex = 0;
        }

        #endregion

        /// <summary>
        /// Each of these handlers passes the sender and arguments on unchanged, and only when its
        /// public event has a subscriber.
        /// </summary>
        private void cmdRemove_TextChanged(object sender, EventArgs e)
        {
            if (EventUATPFrameRemoveOnTextChanged != null)
                EventUATPFrameRemoveOnTextChanged(sender, e);
        }

        private void cmdAdd_TextChanged(object sender, EventArgs e)
        {
            if (EventUATPFrameAddOnTextChanged != null)
                EventUATPFrameAddOnTextChanged(sender, e);
        }

        private void cboPFTC_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventUATPFramePFTCOnSelectedIndexChanged != null)
                EventUATPFramePFTCOnSelectedIndexChanged(sender, e);
        }

        private void cboPFTLC_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventUATPFramePFTLCOnSelectedIndexChanged != null)
                EventUATPFramePFTLCOnSelectedIndexChanged(sender, e);
        }

        private void dgdPFrame_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // All of the syncing below is skipped when no one has subscribed to
            // EventDataGridPFrameOnRowEnter.
            if (this.EventDataGridPFrameOnRowEnter != null)
            {
                ChangingRow = true;
                if (e.RowIndex >= 0)
                {
                    if (cboPFTC.Items.Count > 0)
                        cboPFTC.SelectedItem = dgdPFrame[1, e.RowIndex].Value.ToString();
                    if (cboPFTLC.Items.Count > 0)
                        cboPFTLC.SelectedItem = dgdPFrame[2, e.RowIndex].Value.ToString();
                    dataSetUATPFrame.Tables[0].Rows[0][2] = dgdPFrame[1, e.RowIndex].Value.ToString();
                    dataSetUATPFrame.Tables[0].Rows[0][3] = dgdPFrame[2, e.RowIndex].Value.ToString();
                    // AcceptChanges marks the two values just written to the "Display" row as
                    // unchanged.
                    dataSetUATPFrame.AcceptChanges();
                    SetEnableControls();
                }
                ChangingRow = false;
                // Listeners are called after ChangingRow has been cleared and the enable flags
                // have been refreshed.
                EventDataGridPFrameOnRowEnter(sender, e);
            }
        }

        private void dgdPFrame_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.EventDataGriddPFrameOnCellDoubleClick != null)
                EventDataGriddPFrameOnCellDoubleClick(sender, e);
        }
    }
}

#pragma warning restore 1591
