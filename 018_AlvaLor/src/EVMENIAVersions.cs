/*
 * A user control that shows version rows in a read-only grid under a company logo. It also has an
 * OEM drop-down and several check boxes, and it keeps feature enable and visibility flags in the
 * bound DataSet dataSetVersions. Its three tables, Enable, Setup and Visible, are read and written
 * only at row 0, so those rows must exist before InitializeControls runs or before the OEM box
 * changes its Enabled or Visible state. InitializeControls pushes the host's licence and product
 * flags into those rows and commits them. Clicks and selections on the refresh button, the OEM box
 * and two check boxes are only relayed outward through the public events.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaLor
{
    /// <summary>
    /// Controls bound in InitializeComponent read and write the same rows that the indexers in this
    /// class use, so renaming a column means changing both the binding strings and the indexer
    /// names.
    /// </summary>
    public class EVMENIAVersions : System.Windows.Forms.UserControl
    {
        // ************************************************************************
        // ********************* Events that are defined **************************
        // ************************************************************************

        /// <summary> Event triggered when the Refresh button is clicked.  Typically to open communications with the RH box. </summary>
        public event cmdRefresh_OnClick EventRefreshVersionsOnClick;
        /// <summary> Event triggered when the OEM value is selected.</summary>
        public event cboSetupOEM_OnSelectedIndexChanged EventOEMSelectOnSelectedIndexChanged;
        /// <summary> Event triggered when the support box is clicked/unclicked .</summary>
        public event chkSupport_OnCheckedChanged EventSupportOnCheckedChanged;
        /// <summary> Event triggered when the TPC/IP entries check box is checked or unchecked.</summary>
        public event chkTPCIPEntries_OnCheckedChanged EventTPCIPEntriesOnCheckedChanged;

        #region Constructor

        public EVMENIAVersions()
        {
            InitializeComponent();
            // Must run after InitializeComponent because the grid's columns are created there;
            // index 0 is the CName column.
            this.dgdVersions.Columns[0].Width = 350;
        }
        #endregion


        #region Inits

        /// <summary>
        /// Initializes various fields with data.
        /// This is for the company icon, the OEM list and the enable and visible flags.
        /// </summary>
        /// <param name="validkey"> Is the key given a valid evmenia product? </param>
        /// <param name="oemselect"> The OEM that is selected.</param>
        /// <param name="tcas"> Is TCAS enabled</param>
        /// <param name="xpdr"> Is the transponder enabled</param>
        /// <param name="ground"> Is the ground station enabled</param>
        /// <param name="multi"> Is multilateration enabled</param>
        /// <param name="isatgtest"> Is it the zallenix test suite?</param>
        /// <param name="oksupport"> Should the non-visible people see the hidden features.</param>
        /// <param name="hwexec">  Has the license data been verfied yet.</param>
        /// <param name="tcpipentries">  Are the tcpip entries checked in the properties.</param>
        /// <param name="includemulti"> Does the system include AC7000 (Multilateration)</param>
        /// <param name="includegnd">Does the system include AC5000 (GroundStation)</param>
        /// <param name="populateoem">Does the system need an init on the OEM</param>
        /// <param name="uat">Does the system include uat or not</param>
        /// <param name="truemlat">Does the system include true ML</param>
        /// <param name="dme"> Does the system include DME</param>
        /// <param name="multisce"> Does the system include Multi Scenarios </param>
        /// <param name="includeuat"> Does the system include UAT</param>
        /// <param name="inculdetruemlat"> Does the system include true ML</param>
        /// <param name="includeavidyne"> Does the system include Avidyne (does not check for the ttg7000 hiding</param>
        /// <param name="includedme"> Does the system include DME (does not check for the ttg7000 hiding)</param>
        /// <param name="includetcas">Does the system include TCAS (does not check for the ttg7000 hiding)</param>
        /// <param name="includemultisce">Does the system include MultiScenario (does not check for the ttg7000 hiding)</param>
        /// <param name="includexpdr">Does the system include transponder (does not check for the ttg7000 hiding)</param>
        /// <param name="isttg7000"> Is it a ttg 7000</param>
        /// <param name="ismadeinatg"> Is it made in zallenix</param>
        /// <param name="oems"> The OEMs to list when populateoem is set</param>
        public void InitializeControls(bool validkey, string oemselect, bool tcas, bool xpdr, bool ground, bool multi,
                                       bool isatgtest, bool oksupport, bool hwexec, bool tcpipentries, bool includemulti,
                                       bool includegnd, bool populateoem, bool uat, bool truemlat, bool dme, bool multisce,
                                       bool includeuat, bool inculdetruemlat, bool includeavidyne, bool includedme,
                                       bool includetcas, bool includemultisce, bool includexpdr, bool isttg7000,
                                       bool ismadeinatg, string[] oems)
        {
            // Stretching is switched on only for made-in builds and is never switched back, so a
            // later call with ismadeinatg false keeps whatever size mode an earlier call set.
            if (ismadeinatg)
            {
                this.picIconCompany.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            // Logo choice: ttg7000 and made in zallenix gives main; ttg7000 alone gives Fenmenia;
            // made in zallenix alone gives main5000; neither gives ATC5000.
            this.picIconCompany.Image = isttg7000
                                            ? ismadeinatg
                                                  ? AlvaLor.Properties.Resources.main
                                                  : AlvaLor.Properties.Resources.Fenmenia
                                            : ismadeinatg
                                                  ? AlvaLor.Properties.Resources.main5000
                                                  : AlvaLor.Properties.Resources.ATC5000;
            // When populateoem is false the current list is left alone, which at first is the nine
            // designer entries. When it is true the list is replaced wholesale by oems, and a null
            // array makes AddRange throw before any flag is written.
            if (populateoem)
            {
                this.cboOEM.Items.Clear();
                this.cboOEM.Items.AddRange(oems);
            }

            // CheckedChanged fires synchronously from the next assignment when the value actually
            // changes, and its handler raises EventTPCIPEntriesOnCheckedChanged. Subscribers
            // therefore see DoWebRequest as false during this programmatic set. If a subscriber
            // throws, DoWebRequest stays false.
            this.DoWebRequest = false;
            this.chkTPCIPEntries.Checked = tcpipentries;
            this.DoWebRequest = true;
            // cboOEM's SelectedItem is bound to this Setup column, so the box's selection is tied
            // to the value written here.
            this.dataSetVersions.Tables["Setup"].Rows[0]["OEMSelected"] = oemselect;
            this.dataSetVersions.Tables["Enable"].Rows[0]["ValidKey"] = validkey;
            // Each licensed feature below reduces to feature && (validkey || hwexec): a requested
            // feature is enabled by a valid key or, failing that, by hwexec. For example, xpdr
            // true, validkey false and hwexec true give true, while xpdr false gives false
            // whatever the other flags are.
            this.dataSetVersions.Tables["Enable"].Rows[0]["Transponder"] = xpdr ? (validkey ? true : hwexec) : xpdr;
            // TCAS is the exception and reduces to tcas && validkey, so hwexec never enables it.
            // With tcas true and validkey false the result is false even when hwexec is true.
            this.dataSetVersions.Tables["Enable"].Rows[0]["TCAS"] = tcas ? (validkey) : tcas;
            this.dataSetVersions.Tables["Enable"].Rows[0]["Support"] = oksupport;
            this.dataSetVersions.Tables["Enable"].Rows[0]["GroundStation"] = ground ? (validkey ? true : hwexec) : ground;
            this.dataSetVersions.Tables["Enable"].Rows[0]["Multilateration"] = multi ? (validkey ? true : hwexec) : multi;
            this.dataSetVersions.Tables["Enable"].Rows[0]["UAT"] = uat ? (validkey ? true : hwexec) : uat;
            this.dataSetVersions.Tables["Enable"].Rows[0]["TrueMLat"] = truemlat ? (validkey ? true : hwexec) : truemlat;
            this.dataSetVersions.Tables["Enable"].Rows[0]["DME"] = dme ? (validkey ? true : hwexec) : dme;
            this.dataSetVersions.Tables["Enable"].Rows[0]["MultiScenario"] = multisce ? (validkey ? true : hwexec) : multisce;
            // Visibility is copied straight from the include flags with no key check, so a feature
            // can be visible yet disabled, for example includedme true with dme false.
            this.dataSetVersions.Tables["Visible"].Rows[0]["Multilateration"] = includemulti;
            this.dataSetVersions.Tables["Visible"].Rows[0]["GroundStation"] = includegnd;
            this.dataSetVersions.Tables["Visible"].Rows[0]["UAT"] = includeuat;
            this.dataSetVersions.Tables["Visible"].Rows[0]["TrueMLat"] = inculdetruemlat;
            this.dataSetVersions.Tables["Visible"].Rows[0]["DME"] = includedme;
            this.dataSetVersions.Tables["Visible"].Rows[0]["TCAS"] = includetcas;
            this.dataSetVersions.Tables["Visible"].Rows[0]["MultiScenario"] = includemultisce;
            this.dataSetVersions.Tables["Visible"].Rows[0]["Transponder"] = includexpdr;
            // Hiding the box can raise VisibleChanged, whose handler then writes false into
            // Visible.OEM. Nothing here sets the box visible again, so a later call with isttg7000
            // true does not restore it.
            if (!isttg7000)
            {
                this.cboOEM.Visible = false;
            }
            // Commits every edit above, including any made by the OEM box handlers. The rows
            // return to the Unchanged state, so a later GetChanges or RejectChanges only covers
            // edits made after this call.
            this.dataSetVersions.AcceptChanges();
        }

        /// <summary>
        /// Add default rows into the datagridview control.
        /// </summary>
        private void AddDefaultRows()
        {
            // The same two-element array is reused for all three rows. Rows.Add copies its values
            // into new cells, so overwriting the array after each Add does not change rows already
            // added. Its length matches the grid's two columns, name then value.
            string[] row = new string[2];
            row[0] = "Part Number:";
            row[1] = "90-XXXX-HHSS";
            this.dgdVersions.Rows.Add(row);
            row[0] = "Server Version:";
            row[1] = "08.28.09.01";
            this.dgdVersions.Rows.Add(row);
            row[0] = "User Interface Version:";
            row[1] = "08.28.09.01";
            this.dgdVersions.Rows.Add(row);
        }
        #endregion

        //===================================================
        private void cmdRefresh_Click(object sender, System.EventArgs e)
        {
            // Each relay checks for subscribers first, because invoking an event with none
            // attached would throw NullReferenceException. The sender passed on is the inner
            // control, not this user control.
            if (EventRefreshVersionsOnClick != null) // alert that this button was pressed
                EventRefreshVersionsOnClick(sender, e);
        }
        //===================================================
        private void cboOEM_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (EventOEMSelectOnSelectedIndexChanged != null)
                EventOEMSelectOnSelectedIndexChanged(sender, e);
        }
        private void chkSupport_CheckedChanged(object sender, System.EventArgs e)
        {
            if (EventSupportOnCheckedChanged != null)
                EventSupportOnCheckedChanged(sender, e);
        }

        /// <summary>
        /// Also runs during InitializeControls whenever that call changes chkTPCIPEntries.Checked,
        /// which is why DoWebRequest is lowered around that assignment.
        /// </summary>
        private void chkTPCIPEntries_CheckedChanged(object sender, System.EventArgs e)
        {
            if (EventTPCIPEntriesOnCheckedChanged != null)
                EventTPCIPEntriesOnCheckedChanged(sender, e);
        }
        //===============For the webrequest======================
        /// <summary> Do a webrequest or not?  This must be synchronized with the other copies in RemoteRadarSetup, Directional36Setup, OmniSetup MainForm and AlvaLor.TCPIPProperties.</summary>
        public bool DoWebRequest = true;
        //====================================================
        TPGEUtilities.TPGEUtility mytools = new TPGEUtilities.TPGEUtility();

        /// <summary>Currently loading initializations conditions on form or not? </summary>
        public bool LoadingPage;


        /// <summary>
        /// Mirrors the box's Enabled state into Enable.ValidKey at row 0, overwriting what
        /// InitializeControls stored there. The change stays uncommitted until a later
        /// AcceptChanges.
        /// </summary>
        private void cboOEM_EnabledChanged(object sender, System.EventArgs e)
        {
            this.dataSetVersions.Tables["Enable"].Rows[0]["ValidKey"] = this.cboOEM.Enabled;
        }
        
        /// <summary>
        /// Keeps Visible.OEM in step with the box, and runs when InitializeControls hides the box
        /// for systems that are not ttg7000.
        /// </summary>
        private void cboOEM_VisibleChanged(object sender, System.EventArgs e)
        {
            this.dataSetVersions.Tables["Visible"].Rows[0]["OEM"] = this.cboOEM.Visible;
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox picIconCompany;
        private System.Windows.Forms.Button cmdRefresh;
        public System.Windows.Forms.DataGridView dgdVersions;
        private System.Data.DataColumn dataColumn77;
        private System.Data.DataTable dataTable2;
        public System.Data.DataSet dataSetVersions;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        public System.Windows.Forms.ComboBox cboOEM;
        private System.Windows.Forms.DataGridViewTextBoxColumn CName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Version;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Windows.Forms.CheckBox chkIsTransmitting;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Windows.Forms.CheckBox chkTCASScenarioStart;
        private System.Windows.Forms.CheckBox chkTCASTx;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        public System.Windows.Forms.CheckBox chkSupport;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        public System.Windows.Forms.CheckBox chkTPCIPEntries;
        private System.Data.DataTable dataTable3;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;

        /// <summary>
        /// Disposes the designer container only when one exists, then lets the base control release
        /// its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tables with typed bool columns, whose DefaultValue fills any new row.
        /// It binds four check boxes and the OEM box to the current row through "Table.Column"
        /// paths. chkTPCIPEntries is unbound, so its state reaches the host only through its event.
        /// The Fenmenia logo set here stays until InitializeControls picks one.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cmdRefresh = new System.Windows.Forms.Button();
            this.dgdVersions = new System.Windows.Forms.DataGridView();
            this.CName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataColumn77 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataSetVersions = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.cboOEM = new System.Windows.Forms.ComboBox();
            this.chkIsTransmitting = new System.Windows.Forms.CheckBox();
            this.chkTCASScenarioStart = new System.Windows.Forms.CheckBox();
            this.chkTCASTx = new System.Windows.Forms.CheckBox();
            this.chkSupport = new System.Windows.Forms.CheckBox();
            this.chkTPCIPEntries = new System.Windows.Forms.CheckBox();
            this.picIconCompany = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgdVersions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetVersions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconCompany)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Location = new System.Drawing.Point(3, 699);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(75, 23);
            this.cmdRefresh.TabIndex = 28;
            this.cmdRefresh.Text = "&Refresh";
            this.cmdRefresh.UseVisualStyleBackColor = true;
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // dgdVersions
            // 
            this.dgdVersions.AllowUserToAddRows = false;
            this.dgdVersions.AllowUserToDeleteRows = false;
            this.dgdVersions.AllowUserToResizeColumns = false;
            this.dgdVersions.AllowUserToResizeRows = false;
            this.dgdVersions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdVersions.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgdVersions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdVersions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdVersions.ColumnHeadersVisible = false;
            this.dgdVersions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CName,
            this.Version});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgdVersions.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgdVersions.Enabled = false;
            this.dgdVersions.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgdVersions.Location = new System.Drawing.Point(84, 132);
            this.dgdVersions.MultiSelect = false;
            this.dgdVersions.Name = "dgdVersions";
            this.dgdVersions.ReadOnly = true;
            this.dgdVersions.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgdVersions.RowHeadersVisible = false;
            this.dgdVersions.RowTemplate.Height = 30;
            this.dgdVersions.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgdVersions.Size = new System.Drawing.Size(512, 493);
            this.dgdVersions.TabIndex = 31;
            // 
            // CName
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.CName.DefaultCellStyle = dataGridViewCellStyle2;
            this.CName.HeaderText = "Name";
            this.CName.Name = "CName";
            this.CName.ReadOnly = true;
            this.CName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Version
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.Version.DefaultCellStyle = dataGridViewCellStyle3;
            this.Version.HeaderText = "Version";
            this.Version.Name = "Version";
            this.Version.ReadOnly = true;
            this.Version.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataColumn77
            // 
            this.dataColumn77.ColumnName = "ValidKey";
            this.dataColumn77.DataType = typeof(bool);
            this.dataColumn77.DefaultValue = false;
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn77,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn12,
            this.dataColumn14,
            this.dataColumn16,
            this.dataColumn20});
            this.dataTable2.TableName = "Enable";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Transponder";
            this.dataColumn2.DataType = typeof(bool);
            this.dataColumn2.DefaultValue = true;
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "XPDRModeTx";
            this.dataColumn3.DataType = typeof(bool);
            this.dataColumn3.DefaultValue = false;
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "TCASScenarioStart";
            this.dataColumn4.DataType = typeof(bool);
            this.dataColumn4.DefaultValue = false;
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "TCASTx";
            this.dataColumn5.DataType = typeof(bool);
            this.dataColumn5.DefaultValue = false;
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "TCAS";
            this.dataColumn6.DataType = typeof(bool);
            this.dataColumn6.DefaultValue = true;
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "Support";
            this.dataColumn7.DataType = typeof(bool);
            this.dataColumn7.DefaultValue = false;
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "GroundStation";
            this.dataColumn8.DataType = typeof(bool);
            this.dataColumn8.DefaultValue = true;
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Multilateration";
            this.dataColumn9.DataType = typeof(bool);
            this.dataColumn9.DefaultValue = false;
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "UAT";
            this.dataColumn12.DataType = typeof(bool);
            this.dataColumn12.DefaultValue = true;
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "TrueMLat";
            this.dataColumn14.DataType = typeof(bool);
            this.dataColumn14.DefaultValue = true;
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "DME";
            this.dataColumn16.DataType = typeof(bool);
            this.dataColumn16.DefaultValue = true;
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "MultiScenario";
            this.dataColumn20.DataType = typeof(bool);
            this.dataColumn20.DefaultValue = true;
            // 
            // dataSetVersions
            // 
            this.dataSetVersions.DataSetName = "NewDataSet";
            this.dataSetVersions.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable2,
            this.dataTable1,
            this.dataTable3});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1});
            this.dataTable1.TableName = "Setup";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "OEM Select";
            this.dataColumn1.ColumnName = "OEMSelected";
            this.dataColumn1.DefaultValue = "Honeywell Directional";
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn13,
            this.dataColumn15,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn21,
            this.dataColumn22});
            this.dataTable3.TableName = "Visible";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "Multilateration";
            this.dataColumn10.DataType = typeof(bool);
            this.dataColumn10.DefaultValue = false;
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "GroundStation";
            this.dataColumn11.DataType = typeof(bool);
            this.dataColumn11.DefaultValue = true;
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "UAT";
            this.dataColumn13.DataType = typeof(bool);
            this.dataColumn13.DefaultValue = true;
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "TrueMLat";
            this.dataColumn15.DataType = typeof(bool);
            this.dataColumn15.DefaultValue = false;
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "DME";
            this.dataColumn17.DataType = typeof(bool);
            this.dataColumn17.DefaultValue = false;
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "TCAS";
            this.dataColumn18.DataType = typeof(bool);
            this.dataColumn18.DefaultValue = true;
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "MultiScenario";
            this.dataColumn19.DataType = typeof(bool);
            this.dataColumn19.DefaultValue = false;
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "OEM";
            this.dataColumn21.DataType = typeof(bool);
            this.dataColumn21.DefaultValue = true;
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "Transponder";
            this.dataColumn22.DataType = typeof(bool);
            this.dataColumn22.DefaultValue = true;
            // 
            // cboOEM
            // 
            this.cboOEM.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetVersions, "Setup.OEMSelected", true));
            this.cboOEM.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.cboOEM.FormattingEnabled = true;
            this.cboOEM.Items.AddRange(new object[] {
            "Honeywell Directional",
            "Honeywell Omni",
            "Collins Phase Directional",
            "Collins Phase Omni",
            "ACSS Directional",
            "ACSS Omni",
            "Collins Magnitude Directional",
            "Collins Magnitude Omni",
            "Garmin"});
            this.cboOEM.Location = new System.Drawing.Point(84, 699);
            this.cboOEM.MaxDropDownItems = 9;
            this.cboOEM.Name = "cboOEM";
            this.cboOEM.Size = new System.Drawing.Size(33, 22);
            this.cboOEM.TabIndex = 33;
            this.cboOEM.Tag = "OEM,0,OEMSelected";
            this.cboOEM.SelectedIndexChanged += new System.EventHandler(this.cboOEM_SelectedIndexChanged);
            this.cboOEM.EnabledChanged += new System.EventHandler(this.cboOEM_EnabledChanged);
            this.cboOEM.VisibleChanged += new System.EventHandler(this.cboOEM_VisibleChanged);
            // 
            // chkIsTransmitting
            // 
            this.chkIsTransmitting.AutoSize = true;
            this.chkIsTransmitting.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetVersions, "Enable.XPDRModeTx", true));
            this.chkIsTransmitting.Location = new System.Drawing.Point(127, 700);
            this.chkIsTransmitting.Name = "chkIsTransmitting";
            this.chkIsTransmitting.Size = new System.Drawing.Size(99, 18);
            this.chkIsTransmitting.TabIndex = 34;
            this.chkIsTransmitting.Tag = "0,0,XPDRModeTx";
            this.chkIsTransmitting.Text = "XPDRModeTx";
            this.chkIsTransmitting.UseVisualStyleBackColor = true;
            // 
            // chkTCASScenarioStart
            // 
            this.chkTCASScenarioStart.AutoSize = true;
            this.chkTCASScenarioStart.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetVersions, "Enable.TCASScenarioStart", true));
            this.chkTCASScenarioStart.Location = new System.Drawing.Point(233, 700);
            this.chkTCASScenarioStart.Name = "chkTCASScenarioStart";
            this.chkTCASScenarioStart.Size = new System.Drawing.Size(129, 18);
            this.chkTCASScenarioStart.TabIndex = 35;
            this.chkTCASScenarioStart.Tag = "0,0,TCASScenarioStart";
            this.chkTCASScenarioStart.Text = "TCASScenarioStart";
            this.chkTCASScenarioStart.UseVisualStyleBackColor = true;
            // 
            // chkTCASTx
            // 
            this.chkTCASTx.AutoSize = true;
            this.chkTCASTx.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetVersions, "Enable.TCASTx", true));
            this.chkTCASTx.Location = new System.Drawing.Point(365, 700);
            this.chkTCASTx.Name = "chkTCASTx";
            this.chkTCASTx.Size = new System.Drawing.Size(70, 18);
            this.chkTCASTx.TabIndex = 36;
            this.chkTCASTx.Tag = "0,0,TCASTx";
            this.chkTCASTx.Text = "TCASTx";
            this.chkTCASTx.UseVisualStyleBackColor = true;
            // 
            // chkSupport
            // 
            this.chkSupport.AutoSize = true;
            this.chkSupport.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dataSetVersions, "Enable.Support", true));
            this.chkSupport.Location = new System.Drawing.Point(432, 700);
            this.chkSupport.Name = "chkSupport";
            this.chkSupport.Size = new System.Drawing.Size(70, 18);
            this.chkSupport.TabIndex = 37;
            this.chkSupport.Tag = "0,0,Support";
            this.chkSupport.Text = "Support";
            this.chkSupport.UseVisualStyleBackColor = true;
            this.chkSupport.CheckedChanged += new System.EventHandler(this.chkSupport_CheckedChanged);
            // 
            // chkTPCIPEntries
            // 
            this.chkTPCIPEntries.AutoSize = true;
            this.chkTPCIPEntries.Location = new System.Drawing.Point(508, 699);
            this.chkTPCIPEntries.Name = "chkTPCIPEntries";
            this.chkTPCIPEntries.Size = new System.Drawing.Size(96, 18);
            this.chkTPCIPEntries.TabIndex = 38;
            this.chkTPCIPEntries.Tag = "";
            this.chkTPCIPEntries.Text = "TCPIPEntries";
            this.chkTPCIPEntries.UseVisualStyleBackColor = true;
            this.chkTPCIPEntries.CheckedChanged += new System.EventHandler(this.chkTPCIPEntries_CheckedChanged);
            // 
            // picIconCompany
            // 
            this.picIconCompany.Image = AlvaLor.Properties.Resources.Fenmenia;
            this.picIconCompany.Location = new System.Drawing.Point(78, 1);
            this.picIconCompany.Name = "picIconCompany";
            this.picIconCompany.Size = new System.Drawing.Size(518, 116);
            this.picIconCompany.TabIndex = 25;
            this.picIconCompany.TabStop = false;
            // 
            // EVMENIAVersions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.chkTPCIPEntries);
            this.Controls.Add(this.chkSupport);
            this.Controls.Add(this.chkTCASTx);
            this.Controls.Add(this.chkTCASScenarioStart);
            this.Controls.Add(this.chkIsTransmitting);
            this.Controls.Add(this.cboOEM);
            this.Controls.Add(this.dgdVersions);
            this.Controls.Add(this.cmdRefresh);
            this.Controls.Add(this.picIconCompany);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "EVMENIAVersions";
            this.Size = new System.Drawing.Size(631, 725);
            ((System.ComponentModel.ISupportInitialize)(this.dgdVersions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetVersions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIconCompany)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
