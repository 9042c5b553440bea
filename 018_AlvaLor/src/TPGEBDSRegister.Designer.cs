namespace AlvaLor
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class TPGEBDSRegister : UserControl
    {
        #region Events for controlling the normal process

        public event cboBDSMasks_OnSelectedIndexChanged EventBDSMasksOnSelectedIndexChanged;
        public event dgdBDSExtended_OnRowEnter EventBDSExtendedOnRowEnter;
        public event numRegisterNumber_OnAfterChangeValue EventRegisterNumberOnAfterChangeValue;
        public event cmdBDSAdd_OnTextChanged EventBDSAddOnTextChanged;
        public event cmdBDSRemove_OnTextChanged EventBDSRemoveOnTextChanged;
        public event dgdExtended_OnCellDoubleClick EventBDSDataGridOnCellDoubleClick;
        public event dgdExtended_OnKeyDown EventBDSDataGridOnKeyDown;

        #endregion Events

        #region Attributes of the current class

        private DorbeVan.TPGEContainer myContainer;
        private IContainer components;
        private TPGEUtilities.TPGEUtility myTools = new TPGEUtilities.TPGEUtility();
        public DataGridView dgdExtended;
        private DataGridViewTextBoxColumn BDS;
        private DataGridViewTextBoxColumn BDSName;
        private DataGridViewTextBoxColumn MV;
        private DataGridViewTextBoxColumn AP;
        private DataGridViewTextBoxColumn EFrame;
        private DataGridViewTextBoxColumn ERowID;
        private DataGridViewTextBoxColumn EFType;
        private DataGridViewTextBoxColumn EFSize;
        private DataGridViewTextBoxColumn EMaskID;
        public DataSet dataSetBDSRegister;
        private DataTable dataTable1;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private DataColumn dataColumn8;
        public ComboBox cboMasks;
        private DataTable dataTable2;
        private DataColumn dataColumn7;
        private DataTable dataTable3;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        private Button cmdAdd;
        private Button cmdRemove;
        public NationalInstruments.UI.WindowsForms.NumericEdit numRegisterNumber;
        private DataColumn dataColumn12;
        private DataColumn dataColumn13;
        private DataColumn dataColumn14;
        public Button cmdMVFields;
        
        #endregion Attributes

        #region Constructor

        /// <summary>
        /// This function permits the handling and the assocation of the current user control and the designed container. This container
        /// contains the tools to access the database.
        /// </summary>
        /// <param name="mc">The current parameter passed that contain the access to the database and the various DLLs</param>
        public TPGEBDSRegister(DorbeVan.TPGEContainer mc)
        {
            // Initialize the control components
            this.InitializeComponent();

            // Retrieve the data for processing the incoming message
            myContainer = mc;
            myContainer.GetCollectionBDSMask(new byte[] { 10 }, this.dataSetBDSRegister, this.dataSetBDSRegister.Tables[0].TableName);
        }

        #endregion Constructor

        #region Obligatory methods that need to be implemented by every controls 

        /// <summary>
        /// This function will take all the dataset from the internal or external source and set it in the 
        /// current interface.
        /// </summary>
        public void InitializeControls()
        {
            // Clean up the combo box before adding element to it.
            this.cboMasks.Items.Clear();
            this.cboMasks.Items.AddRange(GetCollectionMaskName().ToArray());
        }

        /// <summary>
        ///  this function update the interface if the current ownership has been validated and
        /// if the Mode S Mask are present or not in the current message.
        /// </summary>
        /// <param name="iaddress">It corresponds to the 24 bits address</param>
        /// <param name="ownaddress">It corresponds to 12 bits address (or 24 in case of GRF)</param>
        public void UpdateCurrentMessageFromDetails(uint iaddress, uint ownaddress)
        {
            // Create the data to callculate the current data
            byte df = 0x00;
            byte fs = 0x00;
            string dfname = "";
            uint altitude_code = 0x00;
            string information = "";

            if (dgdExtended.CurrentRow != null)
            {
                // Retrieve the value from the current cell
                byte regnum = Convert.ToByte(this.dgdExtended[7, this.dgdExtended.CurrentRow.Index].Value.ToString());
                byte pType = Convert.ToByte(this.dgdExtended[6, this.dgdExtended.CurrentRow.Index].Value.ToString());
                int rowid = Convert.ToInt16(this.dgdExtended[8, this.dgdExtended.CurrentRow.Index].Value.ToString());
                ArrayList encoding = this.myContainer.GetEncodingFrame(rowid);

                // Check of there is any encoding information
                if (encoding.Count > 0)
                {
                    // Retrieve the value from the current cell
                    myTools.SplitFrameMessage(iaddress, ownaddress, pType, regnum, encoding[1].ToString(),
                                                            ref df, ref fs, ref dfname, ref altitude_code, ref information);

                    // Update the current data grid cell
                    this.dgdExtended[2, this.dgdExtended.CurrentRow.Index].Value = dfname.ToUpper();
                    this.dgdExtended[3, this.dgdExtended.CurrentRow.Index].Value = Convert.ToString(altitude_code,16).PadLeft(6, '0').ToUpper();
                    this.dgdExtended[4, this.dgdExtended.CurrentRow.Index].Value = information;
                }
            }
        }

        #endregion Methods

        #region Access to the Database and other test tools

        /// <summary>
        /// This function retrieve the corresponding mask name with the appropriate register numbers.
        /// </summary>
        /// <returns></returns>
        public ArrayList GetCollectionMaskName()
        {
            // Create the array and retrieve the corresponding information.
            ArrayList lNames = new ArrayList();
            DataRow[] dr = this.dataSetBDSRegister.Tables[0].Select("","RegisterNumber ASC");
            for(int ct=0; ct<dr.Length; ct++)
            {
                if (dr[ct][1].ToString().Length > 0)
                {
                    lNames.Add(dr[ct][1].ToString());
                }
            }
            return lNames;
        }

        /// <summary>
        /// This funtion retrieve all the corresponding element regarding to the passing 
        /// register mask name.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public DataRow[] GetBDSRegisterFromMasks(string name)
        {
            // Retrieve the current array.
            string lCode = "MaskName = '" + (name ?? "").Replace("'", "''") + "'";
            return this.dataSetBDSRegister.Tables[0].Select(lCode);
        }

        /// <summary>
        /// This funtion retrieve all the corresponding element regarding to the passing 
        /// register number.
        /// </summary>
        /// <param name="register"></param>
        /// <returns></returns>
        public DataRow[] GetBDSRegisterByRegister(byte register)
        {
            // Retrieve the current array.
            string lCode = "RegisterNumber = '" + register + "'";
            return this.dataSetBDSRegister.Tables[0].Select(lCode);
        }

        #endregion Access to the database

        #region Methods needed 

        /// <summary>
        /// This subroutine detects when a selection in the combo box has been 
        /// done. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboMasks_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventBDSMasksOnSelectedIndexChanged != null)
            {
                EventBDSMasksOnSelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// This event returns the data row when the selection changed in the BDS Data grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgdExtended_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (EventBDSExtendedOnRowEnter != null)
            {
                EventBDSExtendedOnRowEnter(sender, e);
            }
        }

        /// <summary>
        /// Return the value of the current selected register.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numRegisterNumber_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventRegisterNumberOnAfterChangeValue != null)
            {
                EventRegisterNumberOnAfterChangeValue(sender, e);
            }
        }

        /// <summary>
        /// Return the event if the add button is in enabled or disabled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdAdd_TextChanged(object sender, EventArgs e)
        {
            if (this.EventBDSAddOnTextChanged != null)
            {
                this.EventBDSAddOnTextChanged(sender, e);
            }
        }

        /// <summary>
        /// Return the event if the remove button is enabled or disabled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdRemove_TextChanged(object sender, EventArgs e)
        {
            if (this.EventBDSRemoveOnTextChanged != null)
            {
                this.EventBDSRemoveOnTextChanged(sender, e);
            }
        }

        /// <summary>
        /// Return the event if the user click on the data row element.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgdExtended_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.EventBDSDataGridOnCellDoubleClick != null)
            {
                this.EventBDSDataGridOnCellDoubleClick(sender, e);
            }
        }

        /// <summary>
        /// Detect if the user select a cell in the current grid view.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgdExtended_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.EventBDSDataGridOnKeyDown != null)
            {
                // AVOID if the current keystroke is Alt+F
                if ((e.Alt == false) || (e.KeyCode != Keys.F))
                {
                    this.EventBDSDataGridOnKeyDown(sender, e);
                }
            }
        }

        /// <summary>
        /// Clean up the manually set resources
        /// </summary>
        /// <param name="disposing">True if the managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Remove all the dependency from the current elements
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// This function initialized the component with the associated tools.
        /// 
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgdExtended = new System.Windows.Forms.DataGridView();
            this.BDS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BDSName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EFrame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ERowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EFType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EFSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EMaskID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataSetBDSRegister = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataTable3 = new System.Data.DataTable();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.cboMasks = new System.Windows.Forms.ComboBox();
            this.numRegisterNumber = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.cmdMVFields = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgdExtended)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetBDSRegister)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRegisterNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // dgdExtended
            // 
            this.dgdExtended.AllowUserToAddRows = false;
            this.dgdExtended.AllowUserToDeleteRows = false;
            this.dgdExtended.AllowUserToResizeColumns = false;
            this.dgdExtended.AllowUserToResizeRows = false;
            this.dgdExtended.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdExtended.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgdExtended.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdExtended.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BDS,
            this.BDSName,
            this.MV,
            this.AP,
            this.EFrame,
            this.ERowID,
            this.EFType,
            this.EFSize,
            this.EMaskID});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdExtended.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgdExtended.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdExtended.Location = new System.Drawing.Point(0, 0);
            this.dgdExtended.MultiSelect = false;
            this.dgdExtended.Name = "dgdExtended";
            this.dgdExtended.ReadOnly = true;
            this.dgdExtended.RowHeadersVisible = false;
            this.dgdExtended.RowTemplate.Height = 60;
            this.dgdExtended.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgdExtended.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdExtended.Size = new System.Drawing.Size(629, 800);
            this.dgdExtended.TabIndex = 1;
            this.dgdExtended.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdExtended_CellDoubleClick);
            this.dgdExtended.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdExtended_RowEnter);
            this.dgdExtended.KeyDown +=new System.Windows.Forms.KeyEventHandler(this.dgdExtended_KeyDown);
            // 
            // BDS
            // 
            this.BDS.HeaderText = "Register Number";
            this.BDS.Name = "BDS";
            this.BDS.ReadOnly = true;
            this.BDS.Width = 125;
            // 
            // BDSName
            // 
            this.BDSName.HeaderText = "BDS Name";
            this.BDSName.Name = "BDSName";
            this.BDSName.ReadOnly = true;
            this.BDSName.Width = 190;
            // 
            // MV
            // 
            this.MV.HeaderText = "MV";
            this.MV.Name = "MV";
            this.MV.ReadOnly = true;
            this.MV.Width = 210;
            // 
            // AP
            // 
            this.AP.HeaderText = "AP";
            this.AP.Name = "AP";
            this.AP.ReadOnly = true;
            // 
            // EFrame
            // 
            this.EFrame.HeaderText = "EFrame";
            this.EFrame.Name = "EFrame";
            this.EFrame.ReadOnly = true;
            this.EFrame.Visible = false;
            // 
            // ERowID
            // 
            this.ERowID.HeaderText = "ERowID";
            this.ERowID.Name = "ERowID";
            this.ERowID.ReadOnly = true;
            this.ERowID.Visible = false;
            // 
            // EFType
            // 
            this.EFType.HeaderText = "EFType";
            this.EFType.Name = "EFType";
            this.EFType.ReadOnly = true;
            this.EFType.Visible = false;
            // 
            // EFSize
            // 
            this.EFSize.HeaderText = "EFSize";
            this.EFSize.Name = "EFSize";
            this.EFSize.ReadOnly = true;
            this.EFSize.Visible = false;
            // 
            // EMaskID
            // 
            this.EMaskID.HeaderText = "EMaskID";
            this.EMaskID.Name = "EMaskID";
            this.EMaskID.ReadOnly = true;
            this.EMaskID.Visible = false;
            // 
            // dataSetBDSRegister
            // 
            this.dataSetBDSRegister.DataSetName = "NewDataSet";
            this.dataSetBDSRegister.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2,
            this.dataTable3});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn8});
            this.dataTable1.TableName = "Masks";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "MaskID";
            this.dataColumn1.DataType = typeof(int);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "MaskName";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Pattern";
            this.dataColumn3.DataType = typeof(byte[]);
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Frame";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Length";
            this.dataColumn5.DataType = typeof(short);
            this.dataColumn5.DefaultValue = ((short)(0));
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Type";
            this.dataColumn6.DataType = typeof(short);
            this.dataColumn6.DefaultValue = ((short)(0));
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "RegisterNumber";
            this.dataColumn8.DataType = typeof(short);
            this.dataColumn8.DefaultValue = ((short)(0));
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn7,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn13});
            this.dataTable2.TableName = "Display";
            // 
            // dataColumn7
            // 
            this.dataColumn7.Caption = "Register Name";
            this.dataColumn7.ColumnName = "MaskName";
            this.dataColumn7.DefaultValue = "Unknown";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "Add";
            this.dataColumn10.DefaultValue = "Add";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "Remove";
            this.dataColumn11.DefaultValue = "Remove";
            // 
            // dataColumn13
            // 
            this.dataColumn13.Caption = "Register Number";
            this.dataColumn13.ColumnName = "RegisterNumber";
            this.dataColumn13.DataType = typeof(byte);
            this.dataColumn13.DefaultValue = ((byte)(0));
            // 
            // dataTable3
            // 
            this.dataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn9,
            this.dataColumn12,
            this.dataColumn14});
            this.dataTable3.TableName = "Enable";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "MV";
            this.dataColumn9.DataType = typeof(bool);
            this.dataColumn9.DefaultValue = true;
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "MaskName";
            this.dataColumn12.DataType = typeof(bool);
            this.dataColumn12.DefaultValue = false;
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "RegisterNumber";
            this.dataColumn14.DataType = typeof(bool);
            this.dataColumn14.DefaultValue = false;
            // 
            // cboMasks
            // 
            this.cboMasks.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.dataSetBDSRegister, "Display.MaskName", true));
            this.cboMasks.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMasks.FormattingEnabled = true;
            this.cboMasks.ItemHeight = 14;
            this.cboMasks.Location = new System.Drawing.Point(3, 775);
            this.cboMasks.Name = "cboMasks";
            this.cboMasks.Size = new System.Drawing.Size(34, 22);
            this.cboMasks.TabIndex = 19;
            this.cboMasks.Tag = "MaskName,1,MaskName";
            this.cboMasks.SelectedIndexChanged += new System.EventHandler(this.cboMasks_SelectedIndexChanged);
            // 
            // numRegisterNumber
            // 
            this.numRegisterNumber.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dataSetBDSRegister, "Display.RegisterNumber", true));
            this.numRegisterNumber.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numRegisterNumber.Location = new System.Drawing.Point(43, 775);
            this.numRegisterNumber.Name = "numRegisterNumber";
            this.numRegisterNumber.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numRegisterNumber.Range = new NationalInstruments.UI.Range(0D, 255D);
            this.numRegisterNumber.Size = new System.Drawing.Size(38, 22);
            this.numRegisterNumber.TabIndex = 20;
            this.numRegisterNumber.Tag = "RegisterNumber,1,RegisterNumber";
            this.numRegisterNumber.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.numRegisterNumber_AfterChangeValue);
            // 
            // cmdAdd
            // 
            this.cmdAdd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetBDSRegister, "Display.Add", true));
            this.cmdAdd.Location = new System.Drawing.Point(87, 773);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(64, 25);
            this.cmdAdd.TabIndex = 30;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.TextChanged += new System.EventHandler(this.cmdAdd_TextChanged);
            // 
            // cmdRemove
            // 
            this.cmdRemove.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dataSetBDSRegister, "Display.Remove", true));
            this.cmdRemove.Location = new System.Drawing.Point(157, 772);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(64, 25);
            this.cmdRemove.TabIndex = 31;
            this.cmdRemove.Text = "Remove";
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.TextChanged += new System.EventHandler(this.cmdRemove_TextChanged);
            // 
            // cmdMVFields
            // 
            this.cmdMVFields.Location = new System.Drawing.Point(227, 773);
            this.cmdMVFields.Name = "cmdMVFields";
            this.cmdMVFields.Size = new System.Drawing.Size(75, 23);
            this.cmdMVFields.TabIndex = 32;
            this.cmdMVFields.Tag = "Hyperlink,MV Fields Menu";
            this.cmdMVFields.Text = "MV Fields";
            this.cmdMVFields.UseVisualStyleBackColor = true;
            // 
            // TPGEBDSRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.cmdMVFields);
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.numRegisterNumber);
            this.Controls.Add(this.cboMasks);
            this.Controls.Add(this.dgdExtended);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TPGEBDSRegister";
            this.Size = new System.Drawing.Size(629, 800);
            ((System.ComponentModel.ISupportInitialize)(this.dgdExtended)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetBDSRegister)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRegisterNumber)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
