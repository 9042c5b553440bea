// The support screen: its Browse and Home keys (their text bound to the Display row) and the support home page, set again for the maker and release on Home.
using System;
using System.Data;
using System.Windows.Forms;

namespace AlvaLor
{
    public class TPGESupport : UserControl
    {
        public event cmdBrowse_OnTextChanged EventBrowseOnTextChanged;
        public event cmdHome_OnTextChanged EventHomeOnTextChanged;

        public Button cmdBrowse;
        public Button cmdHome;
        public Label lblHomePage;
        public DataSet dataSetSupport;
        public bool MadeInATG;
        public byte ReleaseNumber;

        public TPGESupport(bool madeinatg, byte txreleasenumber)
        {
            dataSetSupport = ScreenDataSet.Build("dataSetSupport", typeof(eSupportDataSetTables), typeof(eSupportDisplayTableCols), typeof(eSupportVisibleTableCols));
            DataTable display = dataSetSupport.Tables[(int)eSupportDataSetTables.Display];
            display.Rows.Add("Browse", "Home");

            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            cmdBrowse = new Button() { Text = "Browse" };
            cmdBrowse.DataBindings.Add("Text", dataSetSupport, "Display.Browse", true);
            cmdBrowse.Tag = "0,0,Browse";
            panel.Controls.Add(cmdBrowse);
            cmdHome = new Button() { Text = "Home" };
            cmdHome.DataBindings.Add("Text", dataSetSupport, "Display.Home", true);
            cmdHome.Tag = "0,0,Home";
            panel.Controls.Add(cmdHome);
            lblHomePage = new Label() { AutoSize = true };
            panel.Controls.Add(lblHomePage);
            Controls.Add(panel);

            cmdBrowse.TextChanged += (s, e) => EventBrowseOnTextChanged?.Invoke(s, e);
            cmdHome.TextChanged += (s, e) => EventHomeOnTextChanged?.Invoke(s, e);
            RefreshBrowser(madeinatg, txreleasenumber);
        }

        /// <summary>
        /// Goes back to the support home page of the unit's maker and transmitter release.
        /// </summary>
        public void RefreshBrowser(bool madeinatg, byte txreleasenumber)
        {
            MadeInATG = madeinatg;
            ReleaseNumber = txreleasenumber;
            lblHomePage.Text = "www.testvendor.example (release " + txreleasenumber + ")";
        }
    }
}
