/*
 * Edits a list of named connections (name, IP address, port, default flag) shown in a read-only
 * grid, and reads or writes them as XML with a DataSources root holding DataSource elements.
 * PopulateConnectionsTable fills the grid from XML, AddNewConnection appends a row from the edit
 * controls, and DocumentInUse or SaveConnections turn the grid back into XML. Entering a grid row
 * copies its cells into the first row of the Display table, and the text boxes, port field and
 * Default checkbox are bound to that row. ChangingRow is raised while rows are loaded or copied,
 * so the Default checkbox handler leaves the other rows alone. Inner control events are passed on
 * to outside subscribers through the public events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AlvaLor
{
    /// <summary>
    /// Each delegate matches the signature of one inner control's event and types the public event
    /// that relays it.
    /// </summary>
    public delegate void cmdTGCAdd_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdTGCRemove_OnTextChanged(object sender, EventArgs e);
    public delegate void dgdConnections_OnRowEnter(object sender, DataGridViewCellEventArgs e);
    public delegate void dgdConnections_OnKeyDown(object sender, KeyEventArgs e);
    public delegate void txtTGCDSName_OnTextChanged(object sender, EventArgs e);
    public delegate void txtTGCIP_OnTextChanged(object sender, EventArgs e);
    public delegate void numTGCPort_OnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e);
    public delegate void chkDefault_OnCheckedChanged(object sender, EventArgs e);
    public delegate void cmdTGCLoad_OnTextChanged(object sender, EventArgs e);
    public delegate void cmdTGCSave_OnTextChanged(object sender, EventArgs e);

    public class TPGETGConnections : UserControl
    {
        /// <summary>
        /// True while the grid is being filled or a row is being copied into the Display table;
        /// chkDefault_CheckedChanged checks it and skips rewriting other rows' Default cells during
        /// those updates.
        /// </summary>
        public bool ChangingRow = false;
        public TPGETGConnections()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes into the first row of the Enable table, so that row must already exist or the
        /// indexer throws.
        /// </summary>
        public void SetEnableControls(bool status)
        {
            dataSetConnections.Tables[1].Rows[0][0] = status;
        }

        /// <summary>
        /// Returns false instead of throwing when loading or reading fails, for example on a
        /// missing file or a DataSource element lacking Name, IP, Port or Default. The cursor and
        /// ChangingRow are restored either way. When document is not null, it is used as given and
        /// filename is ignored.
        /// </summary>
        public bool PopulateConnectionsTable(string filename, XDocument document)
        {
            bool status = true;
            int selectRow = 0;
            string[] values = new string[dgdConnections.Columns.Count];
            try
            {
                Cursor = Cursors.WaitCursor;
                ChangingRow = true;
                if (document == null)
                {
                    document = XDocument.Load(filename);
                }
                // ToList runs the whole query before the grid is cleared, so a missing attribute
                // throws here and the grid keeps its previous rows. Names are upper-cased to match
                // what the writers store, and TimeStamp is not read.
                var connectionItems = (from x in document.Root.Elements("DataSource")
                                       select new
                                       {
                                           Name = x.Attribute("Name").Value.ToString().ToUpper(),
                                           Ip = x.Attribute("IP").Value.ToString(),
                                           Port = x.Attribute("Port").Value.ToString(),
                                           Default = x.Attribute("Default").Value
                                       }).ToList();
                dgdConnections.Rows.Clear();
                for (int i = 0; i < connectionItems.Count; i++)
                {
                    values[0] = connectionItems[i].Name;
                    values[1] = connectionItems[i].Ip;
                    values[2] = connectionItems[i].Port;
                    values[3] = connectionItems[i].Default;
                    dgdConnections.Rows.Add(values);
                }
                dgdConnections.ClearSelection();
                if (dgdConnections.Rows.Count > 0)
                {
                    dgdConnections.Rows[selectRow].Selected = true;
                    // Making the first cell of row 0 current raises RowEnter, which copies that
                    // row into the Display table.
                    dgdConnections.CurrentCell = dgdConnections.Rows[selectRow].Cells[0];
                }
                // Stores true only for two or more rows; for example, three rows give true and one
                // row gives false.
                SetEnableControls(dgdConnections.Rows.Count > 1);
            }
            catch
            {
                status = false;
            }
            finally
            {
                ChangingRow = false;
                Cursor = Cursors.Default;
            }
            return status;
        }

        /// <summary>
        /// Appends a row built from the three edit controls with Default set to false, then makes
        /// it current so that RowEnter copies it back into the Display table. The port is stored as
        /// the text of the numeric value, so 2000 becomes "2000", which RowEnter later parses with
        /// Convert.ToInt32.
        /// </summary>
        public void AddNewConnection()
        {
            string[] values = new string[dgdConnections.Columns.Count];
            values[0] = txtTGDSName.Text.ToString();
            values[1] = txtTGIP.Text.ToString();
            values[2] = numTGPort.Value.ToString();
            values[3] = false.ToString();
            int indexRow = dgdConnections.Rows.Add(values);
            if (dgdConnections.Rows.Count > 0 && indexRow != -1)
            {
                dgdConnections.Rows[indexRow].Selected = true;
                dgdConnections.CurrentCell = dgdConnections.Rows[indexRow].Cells[0];
            }
            SetEnableControls(dgdConnections.Rows.Count > 1);
        }
        /// <summary>
        /// Builds XML for the grid's current rows without writing it anywhere, and stamps each
        /// element with the time of the call.
        /// </summary>
        public XDocument DocumentInUse()
        {
            XDocument document = new XDocument();
            XElement dataSources = new XElement("DataSources");
            XElement[] dataSource = new XElement[dgdConnections.Rows.Count];
            for (int i = 0; i < dgdConnections.Rows.Count; i++)
            {
                XElement element = new XElement("DataSource");
                element.Add(new XAttribute("Name", dgdConnections[0, i].Value.ToString().ToUpper()));
                element.Add(new XAttribute("IP", dgdConnections[1, i].Value.ToString()));
                element.Add(new XAttribute("Port", dgdConnections[2, i].Value.ToString()));
                element.Add(new XAttribute("Default", dgdConnections[3, i].Value));
                element.Add(new XAttribute("TimeStamp", DateTime.Now.ToString()));
                dataSource[i] = element;
            }
            dataSources.Add(dataSource);
            document.Add(dataSources);
            // If no row is marked as default, the first element becomes the default: three rows
            // that are all False yield the first with Default True. With no rows there is no
            // element and nothing changes. The (bool) cast reads the attribute as an XML boolean.
            if (document.Root.Elements("DataSource").Where(x => (bool)x.Attribute("Default")).Count() <= 0)
            {
                XElement element = document.Root.Elements("DataSource").FirstOrDefault();
                if (element != null)
                {
                    element.SetAttributeValue("Default", true.ToString());
                }
            }
            return document;
        }

        /// <summary>
        /// Writes the same element layout as DocumentInUse to filename, but keeps the Default flags
        /// exactly as the grid holds them, with no fallback to the first row.
        /// </summary>
        public void SaveConnections(string filename)
        {
            XDocument document = new XDocument();
            XElement dataSources = new XElement("DataSources");
            for (int i = 0; i < dgdConnections.Rows.Count; i++)
            {
                XElement element = new XElement("DataSource");
                element.Add(new XAttribute("Name", dgdConnections[0, i].Value.ToString().ToUpper()));
                element.Add(new XAttribute("IP", dgdConnections[1, i].Value.ToString()));
                element.Add(new XAttribute("Port", dgdConnections[2, i].Value.ToString()));
                element.Add(new XAttribute("Default", dgdConnections[3, i].Value));
                element.Add(new XAttribute("TimeStamp", DateTime.Now.ToString()));
                dataSources.Add(element);
            }
            document.Add(dataSources);
            document.Save(filename);
        }
        
        #region Events
        public event cmdTGCAdd_OnTextChanged EventTGCAddOnTextChanged;
        /// <summary>
        /// The button's Text is bound to the Add column of the Display table, and changes to it are
        /// relayed unchanged.
        /// </summary>
        private void cmdAdd_TextChanged(object sender, EventArgs e)
        {
            if (EventTGCAddOnTextChanged != null)
            {
                EventTGCAddOnTextChanged(sender, e);
            }
        }

        public event cmdTGCRemove_OnTextChanged EventTGCRemoveOnTextChanged;
        private void cmdRemove_TextChanged(object sender, EventArgs e)
        {
            if (EventTGCRemoveOnTextChanged != null)
            {
                EventTGCRemoveOnTextChanged(sender, e);
            }
        }

        public event dgdConnections_OnRowEnter EventConnectionsGridOnRowEnter;
        /// <summary>
        /// Only when someone has subscribed are the entered row's cells copied into the CName,
        /// CIPAddress, CPort and CDefault columns of the Display row, so the bound edit controls
        /// show that row. ChangingRow stays true during the copy because writing CDefault can
        /// change chkDefault through its binding and fire its handler. A negative RowIndex skips
        /// the copy but still forwards the event.
        /// </summary>
        private void dgdConnections_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (EventConnectionsGridOnRowEnter != null)
            {
                ChangingRow = true;
                if (e.RowIndex >= 0)
                {
                    dataSetConnections.Tables[0].Rows[0][2] = dgdConnections[0, e.RowIndex].Value.ToString();
                    dataSetConnections.Tables[0].Rows[0][3] = dgdConnections[1, e.RowIndex].Value.ToString();
                    // Display.CPort is an int, so it holds the full 0 to 65535 range of numTGPort.
                    dataSetConnections.Tables[0].Rows[0][4] = Convert.ToInt32(dgdConnections[2, e.RowIndex].Value);
                    dataSetConnections.Tables[0].Rows[0][5] = Convert.ToBoolean(dgdConnections[3, e.RowIndex].Value);
                }
                ChangingRow = false;
                EventConnectionsGridOnRowEnter(sender, e);
            }
        }

        public event dgdConnections_OnKeyDown EventConnectionsGridOnKeyDown;
        private void dgdConnections_KeyDown(object sender, KeyEventArgs e)
        {
            if (EventConnectionsGridOnKeyDown != null)
            {
                // Alt+F is swallowed here, and every other key is forwarded.
                if (!(e.Alt && e.KeyCode == Keys.F))
                {
                    EventConnectionsGridOnKeyDown(sender, e);
                }
            }
        }

        public event txtTGCDSName_OnTextChanged EventTGCDSNameOnTextChanged;
        /// <summary>
        /// The name box is bound to the Display row, so this can fire when RowEnter copies a row
        /// into it, not only on typing.
        /// </summary>
        private void txtTGDSName_TextChanged(object sender, EventArgs e)
        {
            if (EventTGCDSNameOnTextChanged != null)
            {
                EventTGCDSNameOnTextChanged(sender, e);
            }
        }

        public event txtTGCIP_OnTextChanged EventTGCIPOnTextChanged;
        private void txtTGIP_TextChanged(object sender, EventArgs e)
        {
            if (EventTGCIPOnTextChanged != null)
            {
                EventTGCIPOnTextChanged(sender, e);
            }
        }

        public event numTGCPort_OnAfterChangeValue EventTGCPortOnAfterChangeValue;
        private void numTGPort_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventTGCPortOnAfterChangeValue != null)
            {
                 EventTGCPortOnAfterChangeValue(sender, e);
            }
        }

        public event chkDefault_OnCheckedChanged EventDefaultOnCheckedChanged;
        /// <summary>
        /// When the box becomes checked, every other row whose Default cell parses as true is set
        /// to false. For rows A True and B False with B current, checking the box makes A False.
        /// Unchecking it writes true to rows that are already true, so nothing changes. The current
        /// row's own cell is not written here, and nothing happens without a subscriber.
        /// </summary>
        private void chkDefault_CheckedChanged(object sender, EventArgs e)
        {
            bool value = false;
            if (EventDefaultOnCheckedChanged != null)
            {
                if (!ChangingRow && dgdConnections.CurrentRow != null)
                {
                    for (int i = 0; i < dgdConnections.Rows.Count; i++)
                    {
                        if (i != dgdConnections.CurrentRow.Index)
                        {
                            // A cell that does not parse as a boolean counts as false and is left
                            // as it is.
                            if (bool.TryParse(dgdConnections[3, i].Value.ToString(), out value) ? value : false)
                            {
                                dgdConnections[3, i].Value = !chkDefault.Checked;
                            }
                        }
                    }
                }
                EventDefaultOnCheckedChanged(sender, e);
            }
        }

        public event cmdTGCLoad_OnTextChanged EventTGCLoadOnTextChanged;
        /// <summary>
        /// The Load and Save button texts come from the Load and Save columns of the Display table,
        /// whose default values are "Load" and "Save".
        /// </summary>
        private void cmdLoad_TextChanged(object sender, EventArgs e)
        {
            if (EventTGCLoadOnTextChanged != null)
            {
                EventTGCLoadOnTextChanged(sender, e);
            }
        }

        public event cmdTGCSave_OnTextChanged EventTGCSaveOnTextChanged;
        private void cmdSave_TextChanged(object sender, EventArgs e)
        {
            if (EventTGCSaveOnTextChanged != null)
            {
                EventTGCSaveOnTextChanged(sender, e);
            }
        }
        #endregion

        private IContainer components = null;

        /// <summary>
        /// Disposes designer-created components only on an explicit Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Sets up the grid as read-only with single full-row selection and no user-added or
        /// deleted rows. Each edit control and button is bound to a column of the Display table.
        /// The port field is limited to 0 to 65535 and coerces values outside that range, and the
        /// Default checkbox starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.dgdConnections = new DataGridView();
            this.CName = new DataGridViewTextBoxColumn();
            this.CIPAddress = new DataGridViewTextBoxColumn();
            this.CPort = new DataGridViewTextBoxColumn();
            this.CDefault = new DataGridViewCheckBoxColumn();
            this.cmdRemove = new Button();
            this.dataSetConnections = new DataSet();
            this.dataTable1 = new DataTable();
            this.dataColumn1 = new DataColumn();
            this.dataColumn2 = new DataColumn();
            this.dataColumn3 = new DataColumn();
            this.dataColumn4 = new DataColumn();
            this.dataColumn13 = new DataColumn();
            this.dataColumn5 = new DataColumn();
            this.dataTable2 = new DataTable();
            this.dataColumn12 = new DataColumn();
            this.cmdAdd = new Button();
            this.txtTGDSName = new TextBox();
            this.numTGPort = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.txtTGIP = new TextBox();
            this.chkDefault = new CheckBox();
            this.dataColumn6 = new DataColumn();
            this.dataColumn7 = new DataColumn();
            this.cmdSave = new Button();
            this.cmdLoad = new Button();
            ((ISupportInitialize)(this.dgdConnections)).BeginInit();
            ((ISupportInitialize)(this.dataSetConnections)).BeginInit();
            ((ISupportInitialize)(this.dataTable1)).BeginInit();
            ((ISupportInitialize)(this.dataTable2)).BeginInit();
            ((ISupportInitialize)(this.numTGPort)).BeginInit();
            this.SuspendLayout();
            // 
            // dgdConnections
            // 
            this.dgdConnections.AllowUserToAddRows = false;
            this.dgdConnections.AllowUserToDeleteRows = false;
            this.dgdConnections.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgdConnections.BackgroundColor = Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 9F);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgdConnections.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdConnections.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdConnections.Columns.AddRange(new DataGridViewColumn[] {
            this.CName,
            this.CIPAddress,
            this.CPort,
            this.CDefault});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgdConnections.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgdConnections.Dock = DockStyle.Fill;
            this.dgdConnections.Location = new Point(0, 0);
            this.dgdConnections.MultiSelect = false;
            this.dgdConnections.Name = "dgdConnections";
            this.dgdConnections.ReadOnly = true;
            this.dgdConnections.RowHeadersVisible = false;
            this.dgdConnections.RowTemplate.Height = 50;
            this.dgdConnections.ScrollBars = ScrollBars.Vertical;
            this.dgdConnections.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgdConnections.Size = new Size(629, 800);
            this.dgdConnections.TabIndex = 5;
            this.dgdConnections.RowEnter += new DataGridViewCellEventHandler(this.dgdConnections_RowEnter);
            this.dgdConnections.KeyDown += new KeyEventHandler(this.dgdConnections_KeyDown);
            // 
            // CName
            // 
            this.CName.FillWeight = 69.02145F;
            this.CName.HeaderText = "Name";
            this.CName.Name = "CName";
            this.CName.ReadOnly = true;
            this.CName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // CIPAddress
            // 
            this.CIPAddress.FillWeight = 75.32428F;
            this.CIPAddress.HeaderText = "IP Address";
            this.CIPAddress.Name = "CIPAddress";
            this.CIPAddress.ReadOnly = true;
            this.CIPAddress.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // CPort
            // 
            this.CPort.FillWeight = 75.32428F;
            this.CPort.HeaderText = "Port";
            this.CPort.Name = "CPort";
            this.CPort.ReadOnly = true;
            this.CPort.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // CDefault
            // 
            this.CDefault.FillWeight = 39.46168F;
            this.CDefault.HeaderText = "Default";
            this.CDefault.Name = "CDefault";
            this.CDefault.ReadOnly = true;
            // 
            // cmdRemove
            // 
            this.cmdRemove.DataBindings.Add(new Binding("Text", this.dataSetConnections, "Display.Remove", true));
            this.cmdRemove.Location = new Point(73, 771);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new Size(64, 25);
            this.cmdRemove.TabIndex = 36;
            this.cmdRemove.Text = "Remove";
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.TextChanged += new EventHandler(this.cmdRemove_TextChanged);
            // 
            // dataSetConnections
            // 
            this.dataSetConnections.DataSetName = "NewDataSet";
            this.dataSetConnections.Tables.AddRange(new DataTable[] {
            this.dataTable1,
            this.dataTable2});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn13,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Add";
            this.dataColumn1.DefaultValue = "Add";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Remove";
            this.dataColumn2.DefaultValue = "Remove";
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "Connection Name";
            this.dataColumn3.ColumnName = "CName";
            this.dataColumn3.DefaultValue = "";
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "IP Address";
            this.dataColumn4.ColumnName = "CIPAddress";
            this.dataColumn4.DefaultValue = "";
            // 
            // dataColumn13
            // 
            this.dataColumn13.Caption = "Port";
            this.dataColumn13.ColumnName = "CPort";
            this.dataColumn13.DataType = typeof(int);
            this.dataColumn13.DefaultValue = 0;
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "CDefault";
            this.dataColumn5.DataType = typeof(bool);
            this.dataColumn5.DefaultValue = false;
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new DataColumn[] {
            this.dataColumn12});
            this.dataTable2.TableName = "Enable";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "Remove";
            this.dataColumn12.DataType = typeof(bool);
            this.dataColumn12.DefaultValue = false;
            // 
            // cmdAdd
            // 
            this.cmdAdd.DataBindings.Add(new Binding("Text", this.dataSetConnections, "Display.Add", true));
            this.cmdAdd.Location = new Point(3, 772);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new Size(64, 25);
            this.cmdAdd.TabIndex = 35;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.TextChanged += new EventHandler(this.cmdAdd_TextChanged);
            // 
            // txtTGDSName
            // 
            this.txtTGDSName.BackColor = SystemColors.Window;
            this.txtTGDSName.DataBindings.Add(new Binding("Text", this.dataSetConnections, "Display.CName", true));
            this.txtTGDSName.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtTGDSName.Location = new Point(143, 771);
            this.txtTGDSName.MaxLength = 30;
            this.txtTGDSName.Name = "txtTGDSName";
            this.txtTGDSName.ReadOnly = true;
            this.txtTGDSName.Size = new Size(85, 22);
            this.txtTGDSName.TabIndex = 47;
            this.txtTGDSName.Tag = "CName,0,CName";
            this.txtTGDSName.TextChanged += new EventHandler(this.txtTGDSName_TextChanged);
            // 
            // numTGPort
            // 
            this.numTGPort.DataBindings.Add(new Binding("Value", this.dataSetConnections, "Display.CPort", true));
            this.numTGPort.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numTGPort.Location = new Point(332, 771);
            this.numTGPort.Name = "numTGPort";
            this.numTGPort.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numTGPort.Range = new NationalInstruments.UI.Range(0D, 65535D);
            this.numTGPort.Size = new Size(77, 22);
            this.numTGPort.TabIndex = 46;
            this.numTGPort.Tag = "CPort,0,CPort";
            this.numTGPort.TextAlign = HorizontalAlignment.Center;
            this.numTGPort.Value = 2000D;
            this.numTGPort.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numTGPort_AfterChangeValue);
            // 
            // txtTGIP
            // 
            this.txtTGIP.BackColor = SystemColors.Window;
            this.txtTGIP.DataBindings.Add(new Binding("Text", this.dataSetConnections, "Display.CIPAddress", true));
            this.txtTGIP.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtTGIP.Location = new Point(234, 771);
            this.txtTGIP.Name = "txtTGIP";
            this.txtTGIP.ReadOnly = true;
            this.txtTGIP.Size = new Size(92, 22);
            this.txtTGIP.TabIndex = 45;
            this.txtTGIP.Tag = "CIPAddress,0,CIPAddress";
            this.txtTGIP.TextChanged += new EventHandler(this.txtTGIP_TextChanged);
            // 
            // chkDefault
            // 
            this.chkDefault.AutoSize = true;
            this.chkDefault.DataBindings.Add(new Binding("Checked", this.dataSetConnections, "Display.CDefault", true));
            this.chkDefault.Enabled = false;
            this.chkDefault.Location = new Point(425, 776);
            this.chkDefault.Name = "chkDefault";
            this.chkDefault.Size = new Size(65, 18);
            this.chkDefault.TabIndex = 48;
            this.chkDefault.Tag = "CDefault,0,CDefault";
            this.chkDefault.Text = "Default";
            this.chkDefault.UseVisualStyleBackColor = true;
            this.chkDefault.CheckedChanged += new EventHandler(this.chkDefault_CheckedChanged);
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Load";
            this.dataColumn6.DefaultValue = "Load";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "Save";
            this.dataColumn7.DefaultValue = "Save";
            // 
            // cmdSave
            // 
            this.cmdSave.DataBindings.Add(new Binding("Text", this.dataSetConnections, "Display.Save", true));
            this.cmdSave.Location = new Point(562, 771);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new Size(64, 25);
            this.cmdSave.TabIndex = 50;
            this.cmdSave.TabStop = false;
            this.cmdSave.Tag = "Save,0,Save";
            this.cmdSave.Text = "Save";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.TextChanged += new EventHandler(this.cmdSave_TextChanged);
            // 
            // cmdLoad
            // 
            this.cmdLoad.DataBindings.Add(new Binding("Text", this.dataSetConnections, "Display.Load", true));
            this.cmdLoad.Location = new Point(492, 771);
            this.cmdLoad.Name = "cmdLoad";
            this.cmdLoad.Size = new Size(64, 25);
            this.cmdLoad.TabIndex = 49;
            this.cmdLoad.TabStop = false;
            this.cmdLoad.Tag = "Load,0,Load";
            this.cmdLoad.Text = "Load";
            this.cmdLoad.UseVisualStyleBackColor = true;
            this.cmdLoad.TextChanged += new EventHandler(this.cmdLoad_TextChanged);
            // 
            // TPGETGConnections
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdLoad);
            this.Controls.Add(this.chkDefault);
            this.Controls.Add(this.txtTGDSName);
            this.Controls.Add(this.numTGPort);
            this.Controls.Add(this.txtTGIP);
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.dgdConnections);
            this.Font = new Font("Tahoma", 9F);
            this.Name = "TPGETGConnections";
            this.Size = new Size(629, 800);
            ((ISupportInitialize)(this.dgdConnections)).EndInit();
            ((ISupportInitialize)(this.dataSetConnections)).EndInit();
            ((ISupportInitialize)(this.dataTable1)).EndInit();
            ((ISupportInitialize)(this.dataTable2)).EndInit();
            ((ISupportInitialize)(this.numTGPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public DataGridView dgdConnections;
        private Button cmdRemove;
        private Button cmdAdd;
        /// <summary>
        /// Table 0 (Display) holds the values that the edit controls and buttons are bound to, read
        /// and written through its first row. Table 1 (Enable) holds one bool flag, which
        /// SetEnableControls writes.
        /// </summary>
        public DataSet dataSetConnections;
        private DataTable dataTable1;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataColumn dataColumn13;
        private DataTable dataTable2;
        private DataColumn dataColumn12;
        public TextBox txtTGDSName;
        public NationalInstruments.UI.WindowsForms.NumericEdit numTGPort;
        public TextBox txtTGIP;
        private DataGridViewTextBoxColumn CName;
        private DataGridViewTextBoxColumn CIPAddress;
        private DataGridViewTextBoxColumn CPort;
        private DataGridViewCheckBoxColumn CDefault;
        private DataColumn dataColumn5;
        private CheckBox chkDefault;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;
        private Button cmdSave;
        private Button cmdLoad;
    }
}
