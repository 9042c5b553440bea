/*
 * Runs a system-settings panel whose controls are bound to row 0 of three tables in dataSetSystem:
 * Display (address, scope ports, key parts, identity strings, version and format choices), Enable
 * and Visible. Callers fill it through InitializeControls and SetSystemProductKey, which write by
 * column index into those rows, and data binding then shows the values. GetSystemProductKey reads
 * the key back from the text boxes. Control changes are passed on through the public events, each
 * raised only when it has a subscriber. Each table must already hold a row 0 before these methods
 * run.
 */
#define TCAS
#define XPDR
#define HWEXEC
using System;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using TPGEUtilities;
using BetterComboBox;
using System.Net;

namespace AlvaLor
{
	/// <summary>
	/// Summary description for TPGESystem.
	/// </summary>
	public partial class TPGESystem : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Each event re-raises a control event with the original sender and arguments.
		/// </summary>
		public event numGPIBAddress_OnAfterChangeValue EventGPIBAddressOnValueChanged;
		public event cboScopePort1_OnSelectedIndexChanged EventScopePort1OnSelectedIndexChanged;
		public event cboScopePort2_OnSelectedIndexChanged EventScopePort2OnSelectedIndexChanged;
		public event cmdUpdatePKey_OnTextChanged EventUpdatePKeyOnTextChanged;
		public event cmdGPIBReset_OnTextChanged EventGPIBResetOnTextChanged;
		public event cmdAlign_OnTextChanged EventAlignOnTextChanged;
		public event cmdigfxcfg_OnTextChanged EventDisplaySettingOnTextChanged;
		public event cmdSetAlignExe_OnClick EventSetAlignExeOnClick;
		public event cboRGS2000Version_OnSelectedIndexChanged EventRGS2000VersionOnSelectedIndexChanged;
		public event cboMSAddressFormat_OnSelectedIndexChanged EventMSAddressFormatOnSelectedIndexChanged;

		/// <summary>
		/// This control has the same position and tag as numGPIBAddress and is bound to the same
		/// Display.GPIBAddress column, limited to 1–31.
		/// </summary>
		public System.Windows.Forms.NumericUpDown numGPIBAddress2;
		private System.Windows.Forms.Label lblGPIBAddress;
		private System.Windows.Forms.Label lblScopePort1;
		public System.Windows.Forms.ComboBox cboScopePort1;
		private System.Windows.Forms.Label lblScopePort2;
		public System.Windows.Forms.ComboBox cboScopePort2;
		/// <summary>
		/// The tables are addressed by index: 0 is Display, 1 is Enable and 2 is Visible. The
		/// Display column order fixes the numeric indices used below.
		/// </summary>
		public System.Data.DataSet dataSetSystem;
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn22;
		private System.Data.DataColumn dataColumn23;
		private System.Windows.Forms.Label lblPKey;
		private System.Windows.Forms.TextBox txtPKey1;
		private System.Windows.Forms.Label lblPKey1;
		private System.Windows.Forms.Label lblPKey2;
		private System.Windows.Forms.TextBox txtPKey2;
		private System.Windows.Forms.Label lblPKey3;
		private System.Windows.Forms.TextBox txtPKey3;
		private System.Windows.Forms.Label lblPKey4;
		private System.Windows.Forms.TextBox txtPKey4;
		private System.Windows.Forms.TextBox txtPKey5;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
        private System.Windows.Forms.Button cmdUpdatePKey;
        private System.Data.DataColumn dataColumn8;
        private System.Windows.Forms.Button cmdGPIBReset;
		private System.Data.DataColumn dataColumn9;
		private System.Windows.Forms.TextBox txtPKey6;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label lblValidKey;
        private System.Windows.Forms.Label lblhostname;
        private System.Windows.Forms.TextBox txthostname;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.Button cmdRefresh;
		private System.Data.DataTable dataTable2;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataColumn dataColumn11;
		private System.Data.DataColumn dataColumn12;
		private System.Data.DataColumn dataColumn13;
		private System.Windows.Forms.Button cmdAlign;
		private System.Data.DataColumn dataColumn14;
		private System.Windows.Forms.Button cmdigfxcfg;
		private System.Data.DataColumn dataColumn15;
		/// <summary>
		/// Out-of-range entries are coerced into 1–31, so typing 40 stores 31 and typing 0 stores
		/// 1.
		/// </summary>
		public NationalInstruments.UI.WindowsForms.NumericEdit numGPIBAddress;
		private System.Windows.Forms.Button cmdSetAlignExe;
        public System.Windows.Forms.TextBox txtAlignExe;
        public System.Windows.Forms.Label lblAlignExe;
		private System.Data.DataColumn dataColumn16;
		private System.Data.DataColumn dataColumn17;
		private System.Data.DataColumn dataColumn18;
		private System.Data.DataColumn dataColumn19;
		private System.Windows.Forms.TextBox txtSN;
		private System.Windows.Forms.Label lblSN;
		private System.Windows.Forms.TextBox txtPN;
		private System.Windows.Forms.Label lblPN;
		private System.Windows.Forms.TextBox txtHR;
		private System.Windows.Forms.Label lblHR;
		private System.Windows.Forms.TextBox txtSV;
		private System.Windows.Forms.Label lblSV;
		private System.Data.DataTable dataTable3;
		private System.Data.DataColumn dataColumn20;
		private Label lblRGS2000Version;
		private DataColumn RGS2000Version;
		public ComboBox cboRGS2000Version;
		private DataColumn dataColumn21;
		private Label lblMSAddressFormat;
		private DataColumn MSAddressFormat;
		public ComboBox cboMSAddressFormat;

		public TPGESystem()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// the address field over the up-down that shares its place, as its designer order stacks them (Mono
			// stacked the up-down on top once their windows were made, so a tap on the address's number reached the up-down)
			this.Load += (sender, e) => numGPIBAddress.BringToFront();

		}

        /// <summary>
        /// Finds the machine's host name and one IPv4 address from its DNS entry, returning both
        /// through the ref parameters.
        /// </summary>
        private void CSHostName(ref string myHost, ref string myIP)
        {
            // Cleared first so that a failed lookup or no qualifying address returns an empty
            // string.
            myIP = "";

            try
            {
                myHost = System.Net.Dns.GetHostName();

                IPHostEntry HostEntry = Dns.GetHostEntry(myHost);
                // Every qualifying address overwrites myIP, so the last one in the list wins.
                foreach (IPAddress ip in HostEntry.AddressList)
                {
                    string[] ips = ip.ToString().Split('.');

                    if ((ips.Length >= 4) && (Convert.ToInt16(ips[ips.Length - 1]) != 1) && (Convert.ToInt16(ips[ips.Length - 2]) != 0)) //eliminate the .1 and .0 IP
                    {
                        myIP = ip.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a non-numeric part in Convert.ToInt16, ends the scan.
                // myHost keeps the name if it was already read, and myIP keeps the last match so
                // far.
                string msg = ex.Message;	// if something goes wrong
            }
        }

		/// <summary>
		/// Loads all panel values into the bound rows in one call, then sets the visibility of the
		/// RGS 2000 row and the key warning text.
		/// </summary>
		public void InitializeControls(string pkey, byte gpibaddress, bool validkey, bool xpdr, bool tcas, bool hwexec, 
            string scope1, string scope2, string sn, string pn, string hw, string sw, bool is7000, string rgsversion, bool includergs2000, string msaddressformat)
		{
			if (pkey.Length > 0)
			{
				// The key needs at least six dash-separated parts or indexing throws; extra parts
				// are ignored. For example, "AB-CD-EF-12-34-56" fills PKey1 to PKey6 in order.
				string[] splits = pkey.Split('-');
				dataSetSystem.Tables[0].Rows[0][3] = splits[0];
				dataSetSystem.Tables[0].Rows[0][4] = splits[1];
				dataSetSystem.Tables[0].Rows[0][5] = splits[2];
				dataSetSystem.Tables[0].Rows[0][6] = splits[3];
				dataSetSystem.Tables[0].Rows[0][7] = splits[4];
				// The sixth part goes to index 10 because Display columns 8 and 9 hold the
				// UpdateKey and GPIBReset button texts.
				dataSetSystem.Tables[0].Rows[0][10] = splits[5];
			}
			else
			{
				dataSetSystem.Tables[0].Rows[0][3] = "";
				dataSetSystem.Tables[0].Rows[0][4] = "";
				dataSetSystem.Tables[0].Rows[0][5] = "";
				dataSetSystem.Tables[0].Rows[0][6] = "";
				dataSetSystem.Tables[0].Rows[0][7] = "";
				dataSetSystem.Tables[0].Rows[0][10] = "";
			}

			// The value is cast because the GPIBAddress column is typed short.
			dataSetSystem.Tables[0].Rows[0][0] = (short)gpibaddress;
			dataSetSystem.Tables[0].Rows[0][1] = scope1;
			dataSetSystem.Tables[0].Rows[0][2] = scope2;
			dataSetSystem.Tables[0].Rows[0][13] = sn;
			dataSetSystem.Tables[0].Rows[0][14] = pn;
			dataSetSystem.Tables[0].Rows[0][15] = hw;
			dataSetSystem.Tables[0].Rows[0][16] = sw;
            dataSetSystem.Tables[0].Rows[0][17] = rgsversion;
            // The Enable.SoftwareUpdate column is false whenever any of xpdr, tcas or hwexec is
            // set. For example, xpdr true with validkey true stores false, and all three false
            // with validkey true stores true.
            dataSetSystem.Tables[1].Rows[0][0] = (xpdr || tcas || hwexec) ? false : validkey;
            // Stored in Visible.Config429.
            dataSetSystem.Tables[2].Rows[0][0] = is7000;
            dataSetSystem.Tables[0].Rows[0][18] = msaddressformat;
            // Changing Visible raises cboRGS2000Version_VisibleChanged, which copies the new state
            // into Visible column 1.
            cboRGS2000Version.Visible = includergs2000;
            lblRGS2000Version.Visible = includergs2000;
            lblValidKey.Text = validkey ? "" : "Invalid Key";
		}

		/// <summary>
		/// Reads the six text boxes in order, so an all-empty key returns "-----". The result can
		/// be passed back to SetSystemProductKey.
		/// </summary>
		public string GetSystemProductKey()
		{
			return txtPKey1.Text + "-" + txtPKey2.Text + "-" + txtPKey3.Text + "-" + txtPKey4.Text + "-" + txtPKey5.Text + "-" + txtPKey6.Text;
		}

		/// <summary>
		/// Uses the same split and column mapping as InitializeControls, but changes only the key
		/// columns.
		/// </summary>
		public void SetSystemProductKey(string pkey)
		{
			if (pkey.Length > 0)
			{
				string[] splits = pkey.Split('-');
				dataSetSystem.Tables[0].Rows[0][3] = splits[0];
				dataSetSystem.Tables[0].Rows[0][4] = splits[1];
				dataSetSystem.Tables[0].Rows[0][5] = splits[2];
				dataSetSystem.Tables[0].Rows[0][6] = splits[3];
				dataSetSystem.Tables[0].Rows[0][7] = splits[4];
				dataSetSystem.Tables[0].Rows[0][10] = splits[5];
			}
			else
			{
				dataSetSystem.Tables[0].Rows[0][3] = "";
				dataSetSystem.Tables[0].Rows[0][4] = "";
				dataSetSystem.Tables[0].Rows[0][5] = "";
				dataSetSystem.Tables[0].Rows[0][6] = "";
				dataSetSystem.Tables[0].Rows[0][7] = "";
				dataSetSystem.Tables[0].Rows[0][10] = "";
			}
		}

		private void numGPIBAddress_ValueChanged(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Passes on the arguments from the address editor's AfterChangeValue event rather than
		/// plain EventArgs.
		/// </summary>
		private void numGPIBAddress_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if (EventGPIBAddressOnValueChanged != null)
			{
				EventGPIBAddressOnValueChanged(sender, (e));
			}
		}

		private void cboScopePort1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (EventScopePort1OnSelectedIndexChanged != null)
			{
                EventScopePort1OnSelectedIndexChanged(sender, e);		
			}
		}

		private void cboScopePort2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (EventScopePort2OnSelectedIndexChanged != null)
			{
				EventScopePort2OnSelectedIndexChanged(sender, e);		
			}
		}

		/// <summary>
		/// The button text is bound to Display.UpdateKey, so writing a new value to that column
		/// changes the text and raises this event. The GPIBReset, Align and DisplaySetting buttons
		/// work the same way.
		/// </summary>
		private void cmdUpdatePKey_TextChanged(object sender, System.EventArgs e)
		{
			if (EventUpdatePKeyOnTextChanged != null)
			{
				EventUpdatePKeyOnTextChanged(sender, e);
			}
		}

		private void cmdGPIBReset_TextChanged(object sender, System.EventArgs e)
		{
			if (EventGPIBResetOnTextChanged != null)
			{
				EventGPIBResetOnTextChanged(sender, e);
			}
		}

        private void cmdRefresh_Click(object sender, EventArgs e)
        {

        }

		private void cmdAlign_TextChanged(object sender, System.EventArgs e)
		{
			if (EventAlignOnTextChanged != null)
			{
				EventAlignOnTextChanged(sender, e);
			}
		}

		private void cmdigfxcfg_TextChanged(object sender, System.EventArgs e)
		{
			if (EventDisplaySettingOnTextChanged != null)
			{
                EventDisplaySettingOnTextChanged(sender, e);
			}
		}

		private void txtPKey_TextChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TextBox textbox = (System.Windows.Forms.TextBox)sender;

			// The binding would otherwise push the text only on validation, so this writes each
			// keystroke into the row at once.
			textbox.DataBindings["Text"].WriteValue();
			// Marks every row in all three tables as unchanged, so row state no longer records any
			// edit made so far.
			dataSetSystem.AcceptChanges();
		}

		/// <summary>
		/// Attached only to the two scope-port combo boxes, which can still be changed with the
		/// mouse.
		/// </summary>
		private void cbo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = true;   // prevent changes via drop-down list key press
		}

		private void cmdSetAlignExe_Click(object sender, System.EventArgs e)
		{
			if (EventSetAlignExeOnClick != null)
			{
				EventSetAlignExeOnClick(sender, e);
			}
		}

        private void cboRGS2000Version_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventRGS2000VersionOnSelectedIndexChanged != null)
            {
                EventRGS2000VersionOnSelectedIndexChanged(sender, e);
            }
        }

        private void cboRGS2000Version_VisibleChanged(object sender, EventArgs e)
        {
            // Control.Visible reports effective visibility, so this stores false while a parent is
            // hidden, even if the combo box itself is set visible.
            dataSetSystem.Tables[2].Rows[0][1] = cboRGS2000Version.Visible;
        }

        private void cboMSAddressFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventMSAddressFormatOnSelectedIndexChanged != null)
            {
                EventMSAddressFormatOnSelectedIndexChanged(sender, e);
            }
        }
    }
}
