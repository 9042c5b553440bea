// The IP host screen: the kernel's host listeners ("address:port", comma separated, as the kernel reports them) and the DSP's address and gateway in its grid, and its Refresh key (text bound to the Display row).
using System;
using System.Data;
using System.Windows.Forms;

namespace AlvaLor
{
    /// <summary>
    /// The grid's rows are rebuilt on each populate call, and Refresh's enabled state lives both in
    /// the Enable row and on the button.
    /// </summary>
    public class TPGESysIPHost : UserControl
    {
        public event cmdIPHostRefresh_OnTextChanged EventIPHostRefreshOnTextChanged;

        public Button cmdRefresh;
        public DataGridView dgdIPHost;
        public DataSet dataSetSysIPHost;
        public DataTable tableIPHost;

        public TPGESysIPHost()
        {
            // After the build, one Display row (Refresh's text) and one Enable row with two
            // columns are added; DoRefresh reads and writes row 0 of the Enable table, so that row
            // must exist first.
            dataSetSysIPHost = ScreenDataSet.Build("dataSetSysIPHost", typeof(eSysIPHostDataSetTables), typeof(eSysIPHostDisplayTableCols), typeof(eSysIPHostEnableTableCols));
            dataSetSysIPHost.Tables[(int)eSysIPHostDataSetTables.Display].Rows.Add("Refresh");
            dataSetSysIPHost.Tables[(int)eSysIPHostDataSetTables.Enable].Rows.Add(true, true);
            tableIPHost = new DataTable("IPHost");
            // Columns follow the order of eSysIPHostGrid, so the (int) casts in
            // PopulateIPHostEntriesGrid index the right column; every column is typed object.
            foreach (string col in Enum.GetNames(typeof(eSysIPHostGrid)))
                tableIPHost.Columns.Add(col, typeof(object));

            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            cmdRefresh = new Button() { Text = "Refresh" };
            cmdRefresh.DataBindings.Add("Text", dataSetSysIPHost, "Display.Refresh", true);
            cmdRefresh.Tag = "0,0,Refresh";
            panel.Controls.Add(cmdRefresh);
            dgdIPHost = new DataGridView() { DataSource = tableIPHost, ReadOnly = true, Width = 600, Height = 300 };
            panel.Controls.Add(dgdIPHost);
            Controls.Add(panel);

            cmdRefresh.TextChanged += (s, e) => EventIPHostRefreshOnTextChanged?.Invoke(s, e);
        }

        /// <summary>
        /// Whether Refresh may be pressed (the Enable row's Refresh).
        /// </summary>
        public bool DoRefresh
        {
            get { return Convert.ToBoolean(dataSetSysIPHost.Tables[(int)eSysIPHostDataSetTables.Enable].Rows[0][(int)eSysIPHostEnableTableCols.Refresh]); }
            set
            {
                // Button Enabled is not bound, so the setter updates both the Enable row and the
                // button to keep them in step.
                dataSetSysIPHost.Tables[(int)eSysIPHostDataSetTables.Enable].Rows[0][(int)eSysIPHostEnableTableCols.Refresh] = value;
                cmdRefresh.Enabled = value;
            }
        }

        /// <summary>
        /// One grid row per host entry, then the DSP's; Refresh stays usable only while the kernel answers.
        /// </summary>
        public void PopulateIPHostEntriesGrid(string ipHostEntries, string dspIPAddress, string dspGateway, bool connected, bool touchCtrls)
        {
            // The table is emptied first, so each call replaces the grid rather than adding to it.
            tableIPHost.Rows.Clear();
            int index = 0;
            foreach (string entry in ipHostEntries.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = entry.Split(':');
                DataRow row = tableIPHost.NewRow();
                row[(int)eSysIPHostGrid.Index] = index++;
                row[(int)eSysIPHostGrid.Name] = "Host";
                row[(int)eSysIPHostGrid.IPAddress] = parts[0];
                row[(int)eSysIPHostGrid.Port] = parts.Length > 1 ? parts[1] : "";
                tableIPHost.Rows.Add(row);
            }
            DataRow dsp = tableIPHost.NewRow();
            // The DSP row carries the next index, so two hosts get 0 and 1 and the DSP gets 2; its
            // Port stays unset.
            dsp[(int)eSysIPHostGrid.Index] = index;
            dsp[(int)eSysIPHostGrid.Name] = "DSP";
            dsp[(int)eSysIPHostGrid.IPAddress] = dspIPAddress;
            dsp[(int)eSysIPHostGrid.Gateway] = dspGateway;
            tableIPHost.Rows.Add(dsp);
            // The setter writes the Enable row and the button, so Refresh is disabled whenever
            // connected is false.
            DoRefresh = connected;
            Cursor = touchCtrls ? Cursors.Hand : Cursors.Default;
        }
    }
}
