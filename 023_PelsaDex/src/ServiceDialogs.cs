// The service dialogs the form's function keys open outside demo mode (login, part and serial numbers, password change, supplier status reports, factory calibration): each asks the service password, and its OK key takes the result OK only when the password is right.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelsaDex
{
    /// <summary>
    /// Every service dialog is a password check above its own fields. The fields panel stacks
    /// controls in the order they are added. A subclass adds its fields in its constructor, which
    /// runs after this one, so the message label and the OK and Cancel keys are added later, in
    /// OnLoad, to keep them below every field.
    /// </summary>
    public class ServiceDialog : Form
    {
        private readonly string password;
        protected readonly TextBox txtPassword = new TextBox { UseSystemPasswordChar = true, Width = 200 };
        private readonly Label lblMessage = new Label { AutoSize = true };
        protected readonly FlowLayoutPanel fields = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        private readonly Button okKey = new Button { Text = "OK", Width = 100 };
        private readonly Button cancelKey = new Button { Text = "Cancel", Width = 100 };

        protected ServiceDialog(string title, string password)
        {
            // A null password becomes an empty string, so Confirm can compare it with the typed
            // text without a null case.
            this.password = password ?? "";
            Text = title;
            Size = new Size(360, 320);
            StartPosition = FormStartPosition.CenterParent;
            AddField("Password", txtPassword);
            Controls.Add(fields);
            // The OK key has no DialogResult of its own, so a click does not close the dialog.
            // Confirm decides whether it closes.
            okKey.Click += (s, e) => Confirm();
            cancelKey.Click += (s, e) => Close();
            // Escape and Cancel close the dialog without going through Confirm, so the result is
            // never OK on that path.
            CancelButton = cancelKey;
        }

        /// <summary>The OK key the callers read: its result is OK once the password was right.</summary>
        protected Button OkKey { get { return okKey; } }

        protected void AddField(string caption, Control control)
        {
            fields.Controls.Add(new Label { Text = caption, AutoSize = true });
            fields.Controls.Add(control);
        }

        /// <summary>
        /// Load runs before the dialog is first shown, after every constructor has run. That makes
        /// these three controls the last in the panel.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            fields.Controls.Add(lblMessage);
            fields.Controls.Add(okKey);
            fields.Controls.Add(cancelKey);
            base.OnLoad(e);
        }

        /// <summary>
        /// The comparison is exact and case-sensitive. With password "abc", typing "ABC" shows the
        /// message and leaves the dialog open for another try. Only a match sets the results and
        /// closes.
        /// </summary>
        private void Confirm()
        {
            if (txtPassword.Text != password)
            {
                lblMessage.Text = "Invalid password.";
                return;
            }
            // Both the key's result and the form's result are set, so callers can read either one
            // after the dialog closes.
            okKey.DialogResult = DialogResult.OK;
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    public class frmLogin : ServiceDialog
    {
        public frmLogin(string title, string password, bool atg) : base(title, password) { }
        /// <summary>
        /// The login dialog adds no fields: a right password is its whole result.
        /// </summary>
        public Button btnOK { get { return OkKey; } }
    }

    public class frmPassword : ServiceDialog
    {
        /// <summary>
        /// Public so the caller can read it after OK. The dialog does not check this value. It
        /// checks only the password it was given.
        /// </summary>
        public readonly TextBox txtNewPassword = new TextBox { UseSystemPasswordChar = true, Width = 200 };

        public frmPassword(string title, string password, bool atg) : base(title, password)
        {
            AddField("New password", txtNewPassword);
        }

        public Button btnOk { get { return OkKey; } }
    }

    public class frmPN : ServiceDialog
    {
        public readonly TextBox txtPN = new TextBox { Width = 200 };
        public readonly TextBox txtSN = new TextBox { Width = 200 };

        public frmPN(string title, frmTMain owner, string password, bool atg) : base(title, password)
        {
            // The caller reads txtPN and txtSN after OK. Their text is not checked here.
            AddField("Part number", txtPN);
            AddField("Serial number", txtSN);
        }

        public Button btnOk { get { return OkKey; } }
    }

    public class frmStatus : ServiceDialog
    {
        public readonly TextBox txtIPAddress = new TextBox { Width = 200 };
        public readonly TextBox txtPort = new TextBox { Width = 200 };
        public readonly CheckBox chkStatus = new CheckBox { Text = "Report status", AutoSize = true };
        public readonly CheckBox chkErrors = new CheckBox { Text = "Report errors", AutoSize = true };
        public readonly Label lblAddress = new Label { AutoSize = true };

        public frmStatus(string title, string password, bool atg, string ipaddress, string port) : base(title, password)
        {
            AddField("IP address", txtIPAddress);
            AddField("Port", txtPort);
            // The check boxes and the address label are added without caption labels.
            fields.Controls.Add(chkStatus);
            fields.Controls.Add(chkErrors);
            fields.Controls.Add(lblAddress);
            // the service's address follows the address and port typed
            EventHandler address = (s, e) => lblAddress.Text = "http://" + txtIPAddress.Text + ":" + txtPort.Text + "/ServiceData.svc";
            txtIPAddress.TextChanged += address;
            txtPort.TextChanged += address;
        }

        public Button btnOk { get { return OkKey; } }
    }

    /// <summary>
    /// The factory calibration: the form's pulse widths and starts and log video levels, edited here; OK (with the
    /// password) saves them to the calibration file and sends them (DoFactoryCalibrationParameters).
    /// </summary>
    public class frmFCalib : ServiceDialog
    {
        /// <summary>
        /// Each name must be a public field of frmTMain of type short. GetField would return null
        /// for a missing name, and SetValue would throw on a short value for another type.
        /// </summary>
        private static readonly string[] Names =
        {
            "TopATCRBSP1Width", "TopATCRBSP2Width", "TopATCRBSP3Width", "TopATCRBSP4Width",
            "BottomATCRBSP1Width", "BottomATCRBSP2Width", "BottomATCRBSP3Width", "BottomATCRBSP4Width",
            "TopATCRBSP1Start", "TopATCRBSP2Start", "TopATCRBSP3Start", "TopATCRBSP4Start",
            "BottomATCRBSP1Start", "BottomATCRBSP2Start", "BottomATCRBSP3Start", "BottomATCRBSP4Start",
            "TopModeSP1Width", "TopModeSP2Width", "TopModeSP5Width", "TopModeSP6Width",
            "BottomModeSP1Width", "BottomModeSP2Width", "BottomModeSP5Width", "BottomModeSP6Width",
            "TopModeSP2Start", "TopModeSP5Start", "TopModeSP6Start", "TopModeSSPRStart",
            "BottomModeSP2Start", "BottomModeSP5Start", "BottomModeSP6Start", "BottomModeSSPRStart",
            "LogVideo1090MTLTop", "LogVideo1090MTLBottom", "LogVideo1030MTLTop", "LogVideo1030MTLBottom"
        };

        private readonly frmTMain owner;
        /// <summary>
        /// Adding rows is turned off, so the grid always has exactly one row per name.
        /// </summary>
        private readonly DataGridView grid = new DataGridView { Width = 300, Height = 400, AllowUserToAddRows = false, RowHeadersVisible = false };

        public frmFCalib(frmTMain owner, string password) : base("Factory Calibration", password)
        {
            this.owner = owner;
            Size = new Size(360, 640);
            grid.Columns.Add("Name", "Parameter");
            grid.Columns.Add("Value", "Value");
            grid.Columns[0].ReadOnly = true;
            foreach (string name in Names)
                grid.Rows.Add(name, typeof(frmTMain).GetField(name).GetValue(owner));
            fields.Controls.Add(grid);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // This runs only after Confirm has set OK. Cancel or Escape changes nothing and sends
            // nothing.
            if (DialogResult == DialogResult.OK)
            {
                foreach (DataGridViewRow row in grid.Rows)
                {
                    short value;
                    // An empty cell becomes an empty string and fails to parse. Values outside
                    // -32768 to 32767, or with decimals, such as "40000" or "12.5", also fail.
                    // Each of these leaves its field unchanged without a message.
                    if (short.TryParse(Convert.ToString(row.Cells[1].Value), out value))
                        typeof(frmTMain).GetField((string)row.Cells[0].Value).SetValue(owner, value);
                }
                // This is called once, after every parsed value has been written back to the
                // owner.
                owner.DoFactoryCalibrationParameters();
            }
            base.OnFormClosed(e);
        }
    }
}
