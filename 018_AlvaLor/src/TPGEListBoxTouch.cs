// The front end's touch list picker (caption, its items with the initial one selected, OK or Cancel) as a Windows Forms control, which the front end hosts where WPF does not run.
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaLor
{
    /// <summary>
    /// Docking is laid out from the last-added control back to the first, so the list docked Fill
    /// is added before the bottom panel and the caption and ends up with the space they leave.
    /// </summary>
    public class TPGEListBoxTouch : UserControl
    {
        public event cmdOk_OnClick EventListBOkOnClick;
        public event cmdCancel_OnClick EventListBCancelOnClick;

        private readonly Label lblCaption = new Label { Dock = DockStyle.Top, Height = 24 };
        public readonly ListBox lstControl = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private readonly Panel panelKeys = new Panel { Dock = DockStyle.Bottom, Height = 50 };
        private readonly Button cmdOk = new Button { Text = "OK", Width = 100, Height = 40, Location = new Point(10, 5) };
        private readonly Button cmdCancel = new Button { Text = "Cancel", Width = 100, Height = 40, Location = new Point(120, 5) };

        public string Caption { get; set; }
        public object Target { get; set; }
        public StringCollection LItems { get; set; }
        public string InitialItem { get; set; }
        /// <summary>
        /// Fixed minimum size that the host reads; the control itself never applies it.
        /// </summary>
        public double MinWidth { get { return 300; } }
        public double MinHeight { get { return 320; } }

        public TPGEListBoxTouch()
        {
            panelKeys.Controls.Add(cmdOk);
            panelKeys.Controls.Add(cmdCancel);
            Controls.Add(lstControl);
            Controls.Add(panelKeys);
            Controls.Add(lblCaption);
            // OK reports the list's current selection; with nothing selected this is an empty
            // string and index -1.
            cmdOk.Click += (s, e) => { if (EventListBOkOnClick != null) EventListBOkOnClick(this, Convert.ToString(lstControl.SelectedItem), lstControl.SelectedIndex, e); };
            // Cancel ignores the list and reports InitialItem with its index in LItems, which is
            // -1 when LItems is null or does not hold it.
            cmdCancel.Click += (s, e) => { if (EventListBCancelOnClick != null) EventListBCancelOnClick(this, InitialItem, LItems == null ? -1 : LItems.IndexOf(InitialItem), e); };
            // A double-click goes through the OK button, so it raises the same event with the same
            // arguments.
            lstControl.DoubleClick += (s, e) => cmdOk.PerformClick();
        }

        /// <summary>Shows the caption and the items, the initial item selected.</summary>
        public void RefreshValues()
        {
            lblCaption.Text = Caption;
            // The list is cleared first, so calling this again reloads the items rather than
            // adding them twice.
            lstControl.Items.Clear();
            if (LItems != null)
                foreach (string item in LItems) lstControl.Items.Add(item);
            // IndexOf gives -1 for an absent or null InitialItem, and that leaves nothing
            // selected; for items {"A","B"} and "B" the index is 1.
            lstControl.SelectedIndex = lstControl.Items.IndexOf(InitialItem ?? "");
        }
    }
}
