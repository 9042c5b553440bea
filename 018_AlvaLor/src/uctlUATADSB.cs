/*
 * Shows a read-only grid of UAT frames and keeps the selected row in step with the frame held by
 * the container. The grid columns used here are 2 for the raw payload, 3 for the payload split
 * into groups of 36 characters, 4 for the frame number and 5 for the FEC. The update methods look
 * up the selected row's frame through the container passed to the constructor, rewrite columns 2,
 * 3 and 5, and compute the FEC with the Reed-Solomon helper. The P-Frames button's visibility is
 * mirrored into the Enable table of dataSetUATADSB and flagged in ChangedPFramesVisibility.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DorbeVan;
using TPGEReedSol;
using TPGEUtilities;

namespace AlvaLor
{
    public delegate void dgdUATSquitter_OnCellDoubleClick(object sender, DataGridViewCellEventArgs e);

    public class TPGEUATADSB : UserControl
    {
        private System.ComponentModel.IContainer components;
        public DataGridView dgdSquitter;
        private DataGridViewTextBoxColumn MNumber;
        private DataGridViewTextBoxColumn NameSquitter;
        private DataGridViewTextBoxColumn SPayLoad;
        private DataGridViewTextBoxColumn Frame;
        private DataGridViewTextBoxColumn MaskID;
        private DataGridViewTextBoxColumn FEC;
        public DataSet dataSetUATADSB;
        private DataTable dataTable1;
        private DataColumn dataColumn1;
        public Button cmdFrameFields;
        private DataTable dataTable2;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        public Button cmdGUplinkHeader;
        public Button cmdPFrames;
        private DataColumn dataColumn5;
        /// <summary>
        /// Set to true whenever the P-Frames button's visibility changes; nothing in this class
        /// sets it back to false.
        /// </summary>
        public bool ChangedPFramesVisibility = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgdSquitter = new System.Windows.Forms.DataGridView();
            this.MNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameSquitter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SPayLoad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Frame = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaskID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FEC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataSetUATADSB = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.cmdFrameFields = new System.Windows.Forms.Button();
            this.cmdGUplinkHeader = new System.Windows.Forms.Button();
            this.cmdPFrames = new System.Windows.Forms.Button();
            this.dataColumn5 = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgdSquitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetUATADSB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            this.SuspendLayout();
            // 
            // dgdSquitter
            // 
            this.dgdSquitter.AllowUserToAddRows = false;
            this.dgdSquitter.AllowUserToDeleteRows = false;
            this.dgdSquitter.AllowUserToResizeColumns = false;
            this.dgdSquitter.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdSquitter.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdSquitter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdSquitter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MNumber,
            this.NameSquitter,
            this.SPayLoad,
            this.Frame,
            this.MaskID,
            this.FEC});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdSquitter.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgdSquitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdSquitter.Location = new System.Drawing.Point(0, 0);
            this.dgdSquitter.MultiSelect = false;
            this.dgdSquitter.Name = "dgdSquitter";
            this.dgdSquitter.ReadOnly = true;
            this.dgdSquitter.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdSquitter.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgdSquitter.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgdSquitter.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgdSquitter.RowTemplate.Height = 100;
            this.dgdSquitter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgdSquitter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgdSquitter.Size = new System.Drawing.Size(629, 800);
            this.dgdSquitter.TabIndex = 2;
            this.dgdSquitter.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdSquitter_CellDoubleClick);
            // 
            // MNumber
            // 
            this.MNumber.FillWeight = 50F;
            this.MNumber.HeaderText = "No.";
            this.MNumber.Name = "MNumber";
            this.MNumber.ReadOnly = true;
            this.MNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MNumber.Visible = false;
            this.MNumber.Width = 40;
            // 
            // NameSquitter
            // 
            this.NameSquitter.HeaderText = "Name";
            this.NameSquitter.Name = "NameSquitter";
            this.NameSquitter.ReadOnly = true;
            this.NameSquitter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NameSquitter.Width = 140;
            // 
            // SPayLoad
            // 
            this.SPayLoad.HeaderText = "SPayLoad";
            this.SPayLoad.Name = "SPayLoad";
            this.SPayLoad.ReadOnly = true;
            this.SPayLoad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SPayLoad.Visible = false;
            // 
            // Frame
            // 
            this.Frame.HeaderText = "Payload";
            this.Frame.Name = "Frame";
            this.Frame.ReadOnly = true;
            this.Frame.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Frame.Width = 270;
            // 
            // MaskID
            // 
            this.MaskID.HeaderText = "MaskID";
            this.MaskID.Name = "MaskID";
            this.MaskID.ReadOnly = true;
            this.MaskID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MaskID.Visible = false;
            // 
            // FEC
            // 
            this.FEC.HeaderText = "FEC";
            this.FEC.Name = "FEC";
            this.FEC.ReadOnly = true;
            this.FEC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FEC.Width = 215;
            // 
            // dataSetUATADSB
            // 
            this.dataSetUATADSB.DataSetName = "NewDataSet";
            this.dataSetUATADSB.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1});
            this.dataTable1.TableName = "Display";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "FEC";
            this.dataColumn1.DefaultValue = "FEC";
            // 
            // dataTable2
            // 
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5});
            this.dataTable2.TableName = "Enable";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "ADSBDetails";
            this.dataColumn2.DataType = typeof(bool);
            this.dataColumn2.DefaultValue = true;
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Header";
            this.dataColumn3.DataType = typeof(bool);
            this.dataColumn3.DefaultValue = true;
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "ApplicationData";
            this.dataColumn4.DataType = typeof(bool);
            this.dataColumn4.DefaultValue = true;
            // 
            // cmdFrameFields
            // 
            this.cmdFrameFields.Location = new System.Drawing.Point(98, 774);
            this.cmdFrameFields.Name = "cmdFrameFields";
            this.cmdFrameFields.Size = new System.Drawing.Size(113, 23);
            this.cmdFrameFields.TabIndex = 62;
            this.cmdFrameFields.Tag = "Hyperlink,UAT Payload Fields Menu";
            this.cmdFrameFields.Text = "Payload Fields";
            this.cmdFrameFields.UseVisualStyleBackColor = true;
            // 
            // cmdGUplinkHeader
            // 
            this.cmdGUplinkHeader.Location = new System.Drawing.Point(217, 774);
            this.cmdGUplinkHeader.Name = "cmdGUplinkHeader";
            this.cmdGUplinkHeader.Size = new System.Drawing.Size(113, 23);
            this.cmdGUplinkHeader.TabIndex = 63;
            this.cmdGUplinkHeader.Tag = "Hyperlink,UAT-Specific Header Fields Menu";
            this.cmdGUplinkHeader.Text = "Specific Header";
            this.cmdGUplinkHeader.UseVisualStyleBackColor = true;
            // 
            // cmdPFrames
            // 
            this.cmdPFrames.Location = new System.Drawing.Point(349, 774);
            this.cmdPFrames.Name = "cmdPFrames";
            this.cmdPFrames.Size = new System.Drawing.Size(75, 23);
            this.cmdPFrames.TabIndex = 283;
            this.cmdPFrames.Tag = "Hyperlink,Dynamic UAT Payload Frames Menu";
            this.cmdPFrames.Text = "P-Frames";
            this.cmdPFrames.UseVisualStyleBackColor = true;
            this.cmdPFrames.Visible = false;
            this.cmdPFrames.VisibleChanged += new System.EventHandler(this.cmdPFrames_VisibleChanged);
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "PFrames";
            this.dataColumn5.DataType = typeof(bool);
            this.dataColumn5.DefaultValue = false;
            // 
            // TPGEUATADSB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.cmdPFrames);
            this.Controls.Add(this.cmdGUplinkHeader);
            this.Controls.Add(this.cmdFrameFields);
            this.Controls.Add(this.dgdSquitter);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Name = "TPGEUATADSB";
            this.Size = new System.Drawing.Size(629, 800);
            ((System.ComponentModel.ISupportInitialize)(this.dgdSquitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetUATADSB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public event dgdUATSquitter_OnCellDoubleClick EventUATADSBMsgOnCellDoubleClick;

        TPGEUtility myTools = new TPGEUtility();
        TPGEReedSolomon myReedS = new TPGEReedSolomon();
        /// <summary>
        /// Source of encoded frames looked up by number; assigned once in the constructor.
        /// </summary>
        TPGEContainer myContainer;

        public TPGEUATADSB(TPGEContainer mc)
        {
            InitializeComponent();

            myContainer = mc;
        }


        public void SetUATPFramesVisibility(int mode, int mopsversion, int pl)
        {
            // Shows the P-Frames button only for mode 5, MOPS version 3 and payload 11
            if (mode == 5 && mopsversion == 3 && (pl == 11))
            {
                // Changing Visible raises cmdPFrames_VisibleChanged, which copies the new state
                // into the Enable table.
                cmdPFrames.Visible = true;
            }
            else
            {
                cmdPFrames.Visible = false;
            }
        }

        public void UpdateCurrentADSBMessageFromDetails()
        {
            int frid;
            ArrayList frdata;

            // Nothing happens when no row is selected. The frame number comes from hidden column
            // 4; a null or non-numeric cell there throws.
            if (dgdSquitter.CurrentRow != null)
            {
                // Get number of selected ADS-B frame            
                frid = Convert.ToInt16(dgdSquitter[4, dgdSquitter.CurrentRow.Index].Value.ToString());
                // The returned list is read here as item 0 holding the frame bytes for the FEC and
                // item 1 holding the payload string.
                frdata = myContainer.GetEncodingFrame(frid);

                // An empty list leaves the row unchanged. Payloads of up to 36 characters get the
                // basic FEC, longer ones the long FEC.
                if (frdata.Count > 0)
                {
                    // Copy the frame from the details panel
                    dgdSquitter[2, dgdSquitter.CurrentRow.Index].Value = frdata[1];
                    string frame = frdata[1].ToString();
                    // Inserts a space after every 36 payload characters; each earlier space shifts
                    // the next insert point by one, hence the j - 1. A 72-character frame gets
                    // spaces at positions 36 and 73, the second one at the very end.
                    for (int i = frame.Length, j = 1; j <= i / 36; ++j)
                        frame = frame.Insert(36 * j + (j - 1), " ");
                    // Break the whole frame into the different fields
                    dgdSquitter[3, dgdSquitter.CurrentRow.Index].Value = frame;

                    // Calculate the FEC of that message and update the data
                    if (frdata[1].ToString().Length <= 36)
                        dgdSquitter[5, dgdSquitter.CurrentRow.Index].Value = myTools.GetString(myReedS.CalculateBasicADSBFEC((byte[])frdata[0]), "X2", true);
                    else
                        dgdSquitter[5, dgdSquitter.CurrentRow.Index].Value = myTools.GetString(myReedS.CalculateLongADSBFEC((byte[])frdata[0]), "X2", true);
                }
            }
        }

        public void UpdateCurrentUATGUplinkMessageFromDetails()
        {
            StringBuilder grid;
            int frid;
            ArrayList frdata;
            string frame;
            string tmpfec;
            byte[] fec;

            if (dgdSquitter.CurrentRow != null)
            {
                // Get number of selected ADS-B frame            
                frid = Convert.ToInt16(dgdSquitter[4, dgdSquitter.CurrentRow.Index].Value.ToString());
                frdata = myContainer.GetEncodingFrame(frid);

                // Keeps the current payload from character 16 on and replaces only the first 16
                // characters with those of the container's frame; payload strings shorter than 16
                // characters throw.
                if (frdata.Count > 0)
                {
                    //Saves specific UAT header
                    tmpfec = dgdSquitter[2, dgdSquitter.CurrentRow.Index].Value.ToString().Substring(16);

                    // Take the first 16 characters from the details panel and keep the rest of the current payload
                    grid = new StringBuilder().Append(frdata[1].ToString().Remove(16)).Append(tmpfec);
                    dgdSquitter[2, dgdSquitter.CurrentRow.Index].Value = grid.ToString();

                    // Bytes used for the FEC calculation
                    fec = myTools.GetBytes(dgdSquitter[2, dgdSquitter.CurrentRow.Index].Value.ToString(), 2, 16);
                                        
                    // Copy to panel grid, inserting a space every 36 characters
                    frame = frdata[1].ToString();
                    // Column 3 shows the container's frame as it is, not the merged payload
                    // written to column 2, spaced the same way as in
                    // UpdateCurrentADSBMessageFromDetails.
                    for (int i = frame.Length, j = 1; j <= i / 36; ++j)
                        frame = frame.Insert(36 * j + (j - 1), " ");
                    dgdSquitter[3, dgdSquitter.CurrentRow.Index].Value = frame;

                    // Calculate the FEC of that message and update the data
                    dgdSquitter[5, dgdSquitter.CurrentRow.Index].Value = myTools.GetString(myReedS.CalculateGroundUplinkFEC(fec), "X2", false);
                }
            }
        }

        /// <summary>
        /// Builds a message from the first 16 characters of the selected row's displayed payload,
        /// spaces removed, followed by ad padded with '0' to UATGUplinkADSize * 2 characters; with
        /// a size of 3, "AB" becomes "AB0000". A longer ad is kept whole, and an empty string is
        /// returned when no row is selected.
        /// </summary>
        public string GetGUplinkMessage(string ad)
        {
            string gtemp = string.Empty;
            StringBuilder grid;

            if (dgdSquitter.CurrentRow != null)
            {
                gtemp = dgdSquitter[3, dgdSquitter.CurrentRow.Index].Value.ToString().Replace(" ", "");

                grid = new StringBuilder().Append(gtemp.Remove(16)).Append(ad.PadRight(myTools.UATGUplinkADSize * 2, '0'));

                gtemp = grid.ToString();
            }
            return gtemp;
        }



        /// <summary>
        /// Forwards double-clicks on grid cells to subscribers, if any, with the grid as sender.
        /// </summary>
        private void dgdSquitter_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (EventUATADSBMsgOnCellDoubleClick != null)
            {
                EventUATADSBMsgOnCellDoubleClick(sender, e);
            }
        }

        /// <summary>
        /// Writes the button's new visibility into row 0, column 3 (PFrames) of the Enable table
        /// and accepts the change so it is not left pending; the table must already hold a row or
        /// Rows[0] throws.
        /// </summary>
        private void cmdPFrames_VisibleChanged(object sender, EventArgs e)
        {
            // Buttons are sent in sender object
            Button b = (Button)sender;

            // Changes variable value in the data set
            this.dataSetUATADSB.Tables[1].Rows[0][3] = b.Visible;
            this.dataSetUATADSB.AcceptChanges();

            ChangedPFramesVisibility = true;
        }
    }
}
