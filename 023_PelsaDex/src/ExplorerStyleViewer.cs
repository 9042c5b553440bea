// The file viewer the front end opens over its pages to load or save a file (its scripts' folders and files of the asked extension, a name typed or picked, OK or Cancel); on OK the form does the load or save it was opened for.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PelsaDex
{
    public delegate void ExplorerStyleViewer_OnFormClosed(object sender, object target, eLoadSaveActions eAction, DialogResult result, bool upstatus, bool downstatus, bool returnstatus, FormClosedEventArgs e);

    public class ExplorerStyleViewer : Form
    {
        public event ExplorerStyleViewer_OnFormClosed EventExplorerStyleViewerOnFormClosed;

        private readonly frmTMain owner;
        private readonly eLoadSaveActions action;
        private readonly string extension;
        private readonly object target;
        private readonly bool upstatus, downstatus, returnstatus;
        private string folder;

        private readonly Label lblFolder = new Label { Dock = DockStyle.Top, Height = 24 };
        private readonly ListBox lstFiles = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, DisplayMember = "Name" };
        private readonly TextBox txtName = new TextBox { Dock = DockStyle.Bottom };
        private readonly Panel panelKeys = new Panel { Dock = DockStyle.Bottom, Height = 50 };
        private readonly Button cmdOk = new Button { Text = "OK", Width = 100, Height = 40, Location = new Point(10, 5) };
        private readonly Button cmdCancel = new Button { Text = "Cancel", Width = 100, Height = 40, Location = new Point(120, 5) };

        public ExplorerStyleViewer(frmTMain owner, string title, eLoadSaveActions action, string extension, object target, bool upstatus, bool downstatus, bool returnstatus)
        {
            this.owner = owner;
            this.action = action;
            this.extension = extension ?? "";
            this.target = target;
            this.upstatus = upstatus;
            this.downstatus = downstatus;
            this.returnstatus = returnstatus;
            Text = title;
            FormBorderStyle = FormBorderStyle.None;
            panelKeys.Controls.Add(cmdOk);
            panelKeys.Controls.Add(cmdCancel);
            Controls.Add(lstFiles);
            Controls.Add(txtName);
            Controls.Add(panelKeys);
            Controls.Add(lblFolder);
            lstFiles.SelectedIndexChanged += (s, e) => { if (lstFiles.SelectedItem is FileInfo) txtName.Text = ((FileInfo)lstFiles.SelectedItem).Name; };
            lstFiles.DoubleClick += (s, e) => Open(lstFiles.SelectedItem);
            cmdOk.Click += (s, e) => Finish();
            cmdCancel.Click += (s, e) => { this.owner.DoLoadSaveAction(this.action, ""); DialogResult = DialogResult.Cancel; Close(); };
            FormClosed += (s, e) => { if (EventExplorerStyleViewerOnFormClosed != null) EventExplorerStyleViewerOnFormClosed(this, this.target, this.action, DialogResult, this.upstatus, this.downstatus, this.returnstatus, e); };
            folder = Path.Combine(Application.StartupPath, "Scripts");
            if (!Directory.Exists(folder)) folder = Application.StartupPath;
            ShowFolder();
        }

        // put in the display, it covers the display's shown part beside its scroll bar (docked, it would fill the display's
        // scrolled area, as tall as the screen under it, its name box and keys under the status bar)
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent == null) return;
            Dock = DockStyle.None;
            Bounds = new Rectangle(0, 0, Parent.DisplayRectangle.Width, Parent.ClientSize.Height);
        }

        // the folder's parent (as ".."), its folders, then its files of the extension (shown by their names)
        private void ShowFolder()
        {
            lblFolder.Text = folder;
            lstFiles.Items.Clear();
            DirectoryInfo dir = new DirectoryInfo(folder);
            if (dir.Parent != null) lstFiles.Items.Add("..");
            foreach (DirectoryInfo sub in dir.GetDirectories()) lstFiles.Items.Add(sub);
            foreach (FileInfo file in dir.GetFiles("*" + extension)) lstFiles.Items.Add(file);
        }

        private void Open(object item)
        {
            if (item is DirectoryInfo) folder = ((DirectoryInfo)item).FullName;
            else if ("..".Equals(item)) folder = new DirectoryInfo(folder).Parent.FullName;
            else { Finish(); return; }
            ShowFolder();
        }

        // the typed or picked name (the extension added when it has none) in the shown folder
        private void Finish()
        {
            string name = txtName.Text.Trim();
            if (name.Length == 0) return;
            if (extension.Length > 0 && Path.GetExtension(name).Length == 0) name += extension;
            owner.DoLoadSaveAction(action, Path.Combine(folder, name));
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
