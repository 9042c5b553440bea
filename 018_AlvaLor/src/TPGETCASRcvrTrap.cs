// The receiver's trap (and highlight) screen: mask groups, the masks of the selected group with their trap marks, the masks trapped, and its select-all keys (their text bound to the trap options row).
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;

namespace AlvaLor
{
    /// <summary>
    /// Holds the receiver's trap screen: three grids for the groups, the masks of the selected
    /// group and the masks trapped, plus four select and unselect keys whose text is bound to a
    /// one-row TrapOptions table. The class does no work of its own; grid and key events are
    /// forwarded unchanged to public events. The grids get no data source or columns here.
    /// </summary>
    public class TPGETCASRcvrTrap : UserControl
    {
        /// <summary>
        /// Each forwarding lambda reads its event only when the change happens, so subscribers
        /// added after construction still receive it.
        /// </summary>
        public event EventHandler EventRcvrTrapSelectAllOnTextChanged;
        public event EventHandler EventRcvrTrapUnSelectAllOnTextChanged;
        public event dgdTrap_OnCellValueChanged EventTrapOnCellValueChanged;
        public event dgdTrap_OnCurrentCellChanged EventTrapOnCurrentCellChanged;
        public event dgdTrap_OnCurrentCellDirtyStateChanged EventTrapOnCurrentCellDirtyStateChanged;
        public event dgdGroups_OnSelectionChanged EventGroupsOnSelectionChanged;
        public event cmdHiLiteSelectAll_OnTextChanged EventHiLiteSelectAllOnTextChanged;
        public event cmdHiLiteUnselectAll_OnTextChanged EventHiLiteUnselectAllOnTextChanged;

        public DataGridView dgdTrap;
        public DataGridView dgdGroups;
        public DataGridView dgdTrapped;
        private Button cmdHiLiteSelectAll;
        private Button cmdHiLiteUnselectAll;
        /// <summary>
        /// The keys are private and act only through their bound TrapOptions text; a new value
        /// there raises the matching event.
        /// </summary>
        private Button cmdSelectAll;
        private Button cmdUnselectAll;
        public DataSet dataSetTrapOptions;

        public TPGETCASRcvrTrap()
        {

            dataSetTrapOptions = ScreenDataSet.Build("dataSetTrapOptions", typeof(eTCASRcvrTrapTables), typeof(eTCASRcvrTrapOptionsCols));
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            dgdTrap = new DataGridView();
            panel.Controls.Add(dgdTrap);
            dgdTrap.Tag = "0,0,Trap";
            dgdGroups = new DataGridView();
            panel.Controls.Add(dgdGroups);
            dgdGroups.Tag = "0,0,Groups";
            dgdTrapped = new DataGridView();
            panel.Controls.Add(dgdTrapped);
            dgdTrapped.Tag = "0,0,Trapped";
            cmdHiLiteSelectAll = new Button() { Text = "HiLiteSelectAll" };
            panel.Controls.Add(cmdHiLiteSelectAll);
            cmdHiLiteSelectAll.DataBindings.Add("Text", dataSetTrapOptions, "TrapOptions.HiLiteSelectAll", true);
            cmdHiLiteSelectAll.Tag = "0,0,HiLiteSelectAll";
            cmdHiLiteUnselectAll = new Button() { Text = "HiLiteUnselectAll" };
            panel.Controls.Add(cmdHiLiteUnselectAll);
            cmdHiLiteUnselectAll.DataBindings.Add("Text", dataSetTrapOptions, "TrapOptions.HiLiteUnselectAll", true);
            cmdHiLiteUnselectAll.Tag = "0,0,HiLiteUnselectAll";
            cmdSelectAll = new Button() { Text = "SelectAll" };
            panel.Controls.Add(cmdSelectAll);
            cmdSelectAll.DataBindings.Add("Text", dataSetTrapOptions, "TrapOptions.SelectAll", true);
            cmdSelectAll.Tag = "0,0,SelectAll";
            cmdUnselectAll = new Button() { Text = "UnselectAll" };
            panel.Controls.Add(cmdUnselectAll);
            // The column name Unselectall is spelled this way in both the path and the tag, and it
            // must match the set's column name.
            cmdUnselectAll.DataBindings.Add("Text", dataSetTrapOptions, "TrapOptions.Unselectall", true);
            cmdUnselectAll.Tag = "0,0,Unselectall";
            Controls.Add(panel);
            cmdSelectAll.TextChanged += (s, e) => EventRcvrTrapSelectAllOnTextChanged?.Invoke(s, e);
            cmdUnselectAll.TextChanged += (s, e) => EventRcvrTrapUnSelectAllOnTextChanged?.Invoke(s, e);
            dgdTrap.CellValueChanged += (s, e) => EventTrapOnCellValueChanged?.Invoke(s, e);
            dgdTrap.CurrentCellChanged += (s, e) => EventTrapOnCurrentCellChanged?.Invoke(s, e);
            // CurrentCellDirtyStateChanged fires as soon as a cell is edited, before the value is
            // committed; CellValueChanged follows once it is.
            dgdTrap.CurrentCellDirtyStateChanged += (s, e) => EventTrapOnCurrentCellDirtyStateChanged?.Invoke(s, e);
            dgdGroups.SelectionChanged += (s, e) => EventGroupsOnSelectionChanged?.Invoke(s, e);
            cmdHiLiteSelectAll.TextChanged += (s, e) => EventHiLiteSelectAllOnTextChanged?.Invoke(s, e);
            cmdHiLiteUnselectAll.TextChanged += (s, e) => EventHiLiteUnselectAllOnTextChanged?.Invoke(s, e);
            // The row is added last, after the handlers are attached. No one can have subscribed
            // while the constructor runs, so any text change the binding makes from this row
            // raises no outside event. The values go to the columns in the set's column order.
            dataSetTrapOptions.Tables[(int)eTCASRcvrTrapTables.TrapOptions].Rows.Add("Select All", "Unselect All", "Select All", "Unselect All");
        }
    }
}
