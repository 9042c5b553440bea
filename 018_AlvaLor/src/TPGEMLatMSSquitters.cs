/*
 * Shows a grid of message rows above a strip of editors (mask combo, rate box, enable check) that
 * are bound to the designer's Display row, and keeps the current grid row and those editors in
 * step. The container loads masks into the Masks table during construction. InitializeControls
 * then fills the combo from that table, so a combo index addresses a Masks row. Choosing a mask
 * rebuilds the current row's frame through GetFrameMessage, while RowEnter copies a row back into
 * the editors with ChangingRow set so those writes are not echoed into the grid. Each handler acts
 * only when its public event has a subscriber, and then raises that event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using GarneVik;
using TPGEUtilities;
using DorbeVan;  


namespace AlvaLor
{
    public partial class TPGEMLatMSSquitters : UserControl
    {
        // Declaration of variables
        TPGEUtility myTools = new TPGEUtility();

        /// <summary>
        /// True only while dgdSquitter_RowEnter loads a row into the bound editors; the rate,
        /// enable and mask handlers check it and skip writing into the grid during that load.
        /// </summary>
        public bool ChangingRow;
        /// <summary>
        /// Set by the mask combo handler: User when the selection differs from the Display row's
        /// SMaskName and is written through the binding, System when they already match.
        /// </summary>
        public eActionEvent actionEvent;
        private TPGEContainer myContainer;
        /// <summary>
        /// Address saved by InitializeControls and used by the mask combo handler when it rebuilds
        /// the current row's frame.
        /// </summary>
        private uint mymsaddress;

        // Lista con el listado de mascaras usadas en este prueba.
        public ArrayList LMaskID = new ArrayList();

        /// <summary>
        /// constructor de la clase TPGEMLatMSSquitters
        /// </summary>
        /// <param name="mc">Reference of data container.</param>
        public TPGEMLatMSSquitters(TPGEContainer mc)
        {
            //** Loading Form Components **//
            InitializeComponent();

            myContainer = mc;
            ChangingRow = false;

            // This code carries collection of frame to selected combo box.
            string mFindFilter = "";
            // Fills the Masks table (Tables[2]) with no filter; later code reads its columns by
            // index: 0 MaskID, 1 MaskName, 3 Frame, 4 Length, 5 Type.
            myContainer.GetCollectionMaskByMode(false, new byte[] { 1, 2, 24, 10 }, dataSetSelMSSquitter, dataSetSelMSSquitter.Tables[2].TableName, mFindFilter);
        }

        /// <summary>
        /// Stores the address, and for an MLAT type refills the combo and selects its first entry,
        /// which raises the combo handler. It then writes visible into the Visible table's Add,
        /// Remove and SMaskName flags, shows or hides the number column and picks the frame-fields
        /// menu tag.
        /// </summary>
        public void InitializeControls(string itype, uint iaddress, bool visible)
        {
            mymsaddress = iaddress;

            if (itype == eIType.MLAT.ToString())
            {
                this.cboMasks.Items.Clear();
                this.cboMasks.Items.AddRange(GetCollectionMaskName().ToArray());
                if (this.cboMasks.Items.Count > 0)
                {
                    this.cboMasks.SelectedIndex = 0;
                }
            }

            // Rows[0] needs the Visible table to already hold a row; the designer adds none, so on
            // an empty table this throws.
            dataSetSelMSSquitter.Tables[3].Rows[0][0] = visible;
            dataSetSelMSSquitter.Tables[3].Rows[0][1] = visible;
            dataSetSelMSSquitter.Tables[3].Rows[0][2] = visible;

            dgdSquitter.Columns[0].Visible = visible;

            cmdFrameFields.Tag = visible ? "Hyperlink,DF Message Frame Fields Menu" : "Hyperlink,Squitter Frame Fields Menu";
        }

        /// <summary>
        /// Builds the list the combo is filled from, taken from column 1 (MaskName) of the Masks
        /// table; Select with an empty filter and sort takes every row.
        /// </summary>
        public ArrayList GetCollectionMaskName()
        {
            ArrayList reslista = new ArrayList();
            DataRow[] rows = dataSetSelMSSquitter.Tables[2].Select("", "");

            for (Int16 i = 0; i < rows.Length; i++)
            {
                // Rows with an empty name are added as empty entries, so this list matches the
                // Masks table row for row.
                if (rows[i][1].ToString().Length > 0)
                {
                    reslista.Add(rows[i][1].ToString());
                }
                else
                {
                    reslista.Add("");
                }
            }

            return reslista;
        }

        /// <summary>
        /// Writes the same flag into four columns of the Enable table's first row; by the
        /// designer's schema, indexes 5, 4, 0 and 3 are Remove, SMaskName, Details and Schedule.
        /// </summary>
        public void SetEnableControls(bool status)
        {
            dataSetSelMSSquitter.Tables[1].Rows[0][5] = status; // Remove Button
            dataSetSelMSSquitter.Tables[1].Rows[0][4] = status; // Rate
            dataSetSelMSSquitter.Tables[1].Rows[0][0] = status; // Enable
            dataSetSelMSSquitter.Tables[1].Rows[0][3] = status; // Schedule
        }

        /// <summary>
        /// Returns an empty string when the combo has no selection. Otherwise the base frame is
        /// converted using the mask's Length, and its first five characters are read as a base-2
        /// number (0 to 31). Encoding_ByMode then updates bframe in place, using the mask's Type
        /// and Length and receiving iaddress twice.
        /// </summary>
        public string GetFrameMessage(uint iaddress, string frame)
        {
            UInt16[] crcblock = new UInt16[14];
            UInt32 tmpPI = 0;
            string bframe = "";

            if (cboMasks.SelectedIndex >= 0)
            {
                byte ftype = Convert.ToByte(dataSetSelMSSquitter.Tables[2].Rows[cboMasks.SelectedIndex][5].ToString());
                byte fsize = Convert.ToByte(dataSetSelMSSquitter.Tables[2].Rows[cboMasks.SelectedIndex][4].ToString());

                bframe = myTools.GetBinFormat(frame, fsize);

                byte DF;
                DF = Convert.ToByte(bframe.Substring(0, 5), 2);

                // Masks with either of these names switch to the AirDM type and keep their address
                // bits unchanged.
                if (cboMasks.SelectedItem.ToString().CompareTo("DF Long Message") == 0 || cboMasks.SelectedItem.ToString().CompareTo("DF Short Message") == 0)
                {
                    ftype = (byte)eMPSMasktypes.AirDM;
                }
                else
                {
                    switch (DF)
                    {
                        case 11:
                        case 17:
                        case 18:
                        case 19:
                            // Replaces characters 8 to 31 with the address in base 2; for example,
                            // 0xABC gives "101010111100", which is padded with twelve leading
                            // zeros. PadLeft never trims, so an address at or above 2^24 makes the
                            // frame longer.
                            bframe = bframe.Remove(8, 24).Insert(8, Convert.ToString(iaddress, 2).PadLeft(24, '0'));
                            break;

                        default:
                            break;
                    }
                }

                // Direccion de stacion, remitente
                myTools.Encoding_ByMode(ftype, fsize, iaddress, iaddress, ref bframe, ref crcblock, ref tmpPI);
            }

            return bframe;
        }

        /// <summary>
        /// Appends a grid row built from trow. Element 1 goes to No., 3 to Name, 4 to Frame, 5 to
        /// column 4, 6 to column 5 and 2 to MaskID, and "Yes" goes to Enable. RowID and Rate stay
        /// empty. result is never set, so the method returns false.
        /// </summary>
        public bool AddFrameMessage(object[] trow)
        {
            bool result = false;
            string[] row = new string[dgdSquitter.Columns.Count];

            row[0] = trow[1].ToString();
            row[1] = trow[3].ToString();
            row[7] = "Yes";
            row[2] = trow[4].ToString();
            row[5] = trow[6].ToString();
            row[4] = trow[5].ToString();
            row[6] = trow[2].ToString();

            dgdSquitter.Rows.Add(row);
            dgdSquitter.ClearSelection();
            dgdSquitter[0, dgdSquitter.Rows.Count-1].Selected = true;
            dgdSquitter.CurrentCell = dgdSquitter.Rows[dgdSquitter.Rows.Count-1].Cells[0];
            // LMaskID holds each mask ID once, stored as the string from column 6.
            if(!LMaskID.Contains(row[6]))
                LMaskID.Add(row[6]);
            SetEnableControls(true);
            return result;
        }

        //************************************************
        public void UpdateCurrentMessageFromDetails(uint ownaddress, uint iaddress)
        {
            // Rebuilds the current row's Frame cell from the container's encoding frame for that
            // row's mask ID. Nothing happens without a current row or when the container returns
            // an empty list.
            byte ftype = 0;
            byte fsize = 0;
            string bframe = "";
            UInt32 tmpPI = 0;
            string stdframe = "";

            if (dgdSquitter.CurrentRow != null)
            {
                // Get FType and FSize
                byte mmftype = Convert.ToByte(dgdSquitter[5, dgdSquitter.CurrentRow.Index].Value.ToString());
                byte mmfsize = Convert.ToByte(dgdSquitter[4, dgdSquitter.CurrentRow.Index].Value.ToString());

                // MaskID
                Int32 mmaskid = Convert.ToInt16(dgdSquitter[6, dgdSquitter.CurrentRow.Index].Value.ToString());

                // This code builds each standard message and add to grid.
                ArrayList atmp = myContainer.GetEncodingFrame(mmaskid);

                // The mask ID above is parsed as Int16, so an ID outside -32768 to 32767 throws
                // OverflowException. Element 1 of the list is passed as the base frame, and
                // SplitFrameMessage's stdframe output becomes the cell text.
                if (atmp.Count > 0)
                {
                    myTools.SplitFrameMessage(iaddress, ownaddress, mmfsize, mmftype, atmp[1].ToString(), ref ftype, ref fsize, ref bframe, ref tmpPI, ref stdframe);

                    dgdSquitter[2, dgdSquitter.CurrentRow.Index].Value = stdframe;
                }
            }
        }

        #region EVENTOS
        public event numMSRate_OnAfterChangeValue EventMSRateOnAfterChangeValue;
        public event chkMSEnable_OnCheckedChanged EventMSEnableOnCheckedChanged;
        public event dgdSMSSquitter_OnRowEnter EventSMSSquitterOnRowEnter;
        public event dgdMSSquitter_OnCellDoubleClick EventMSSquitterOnCellDoubleClick;

        public event cmdSMSAdd_OnTextChanged EventSMSAddOnTextChanged;
        public event cmdSMSRemove_OnTextChanged EventSMSRemoveOnTextChanged;
        public event cboSMSMasks_OnSelectedIndexChanged EventSMSMasksOnSelectedIndexChanged;

        /// <summary>
        /// Writes the rate to column 8 as one-decimal invariant text; for example, 12.5 becomes
        /// "12.5" with a dot in any culture, and RowEnter parses it back with the same culture. The
        /// NumericEdit first coerces input to the 0 to 1000 range in steps of 0.1.
        /// </summary>
        private void numRate_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (EventMSRateOnAfterChangeValue != null)
            {
                if(!ChangingRow)
                {
                    if (dgdSquitter.CurrentRow != null)
                        dgdSquitter[8, dgdSquitter.CurrentRow.Index].Value = numRate.Value.ToString("F1", CultureInfo.InvariantCulture);
                }
                EventMSRateOnAfterChangeValue(sender, e);
            }
        }

        /// <summary>
        /// Mirrors the check box into column 7 as "Yes" or "No", the same text AddFrameMessage puts
        /// in new rows.
        /// </summary>
        private void chkEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (EventMSEnableOnCheckedChanged != null)
            {
                if (!ChangingRow)
                {
                    if (dgdSquitter.CurrentRow != null)
                        dgdSquitter[7, dgdSquitter.CurrentRow.Index].Value = chkEnable.Checked ? "Yes" : "No";
                }
                EventMSEnableOnCheckedChanged(sender, e);
            }
        }      
        
        /// <summary>
        /// Loads the entered row's mask name and rate into the Display row and the combo. Because
        /// ChangingRow is true meanwhile, the combo handler raised by setting SelectedItem does not
        /// rebuild the row's frame.
        /// </summary>
        private void dgdSquitter_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (EventSMSSquitterOnRowEnter != null)
            {
                //** Hide controls **//
                ChangingRow = true;

                // This section sets value changed to the control.
                if (e.RowIndex >= 0)
                {
                    if(cboMasks.Items.Count > 0)
                        cboMasks.SelectedItem = dgdSquitter[1, e.RowIndex].Value.ToString();
                    dataSetSelMSSquitter.Tables[0].Rows[0][4] = dgdSquitter[1, e.RowIndex].Value.ToString();
                    dataSetSelMSSquitter.Tables[0].Rows[0][1] = Convert.ToDouble(dgdSquitter[8, e.RowIndex].Value, CultureInfo.InvariantCulture);
                    // Commits the loaded values as the Display row's original state.
                    dataSetSelMSSquitter.AcceptChanges();
                }

                //** Show controls **//
                ChangingRow = false;


                EventSMSSquitterOnRowEnter(sender, e);
            }
        }

        private void dgdSquitter_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (EventMSSquitterOnCellDoubleClick != null)
            {
                EventMSSquitterOnCellDoubleClick(sender, e);
            }
        }

        /// <summary>
        /// Add and Remove are bound to the Display row's text columns, so these two handlers fire
        /// when the bound text changes; the designer wires no click handler.
        /// </summary>
        private void cmdAdd_TextChanged(object sender, EventArgs e)
        {
            if (EventSMSAddOnTextChanged != null)
            {
                EventSMSAddOnTextChanged(sender, e);
            }
        }

        private void cmdRemove_TextChanged(object sender, EventArgs e)
        {
            if (EventSMSRemoveOnTextChanged != null)
            {
                EventSMSRemoveOnTextChanged(sender, e);
            }
        }

        /// <summary>
        /// The designer's tag "SMaskName,1,SMaskName" yields column 1 and a nonempty name, so the
        /// write-back check runs whenever an item is selected.
        /// </summary>
        private void cboMasks_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventSMSMasksOnSelectedIndexChanged != null)
            {
                //** Store value in table if the control is readeable from user action. **//
                string[] binId = cboMasks.Tag.ToString().Split(',');
                int bcol = Convert.ToInt16(binId[1]);
                string bcolname = binId[2];

                if (bcol >= 0 && bcolname.Length > 0 && cboMasks.SelectedItem != null)
                {
                    // Display column 4 is SMaskName. A selection made by RowEnter has already set
                    // that column, so it is classed as System and is not written back.
                    if (dataSetSelMSSquitter.Tables[0].Rows[0].ItemArray[4].ToString() != cboMasks.SelectedItem.ToString())
                    {
                        actionEvent = eActionEvent.User;
                        cboMasks.DataBindings["SelectedItem"].WriteValue();
                        dataSetSelMSSquitter.AcceptChanges();
                    }
                    else
                        actionEvent = eActionEvent.System;
                }

                //** Modify message. **//
                if (!ChangingRow && dgdSquitter.CurrentRow != null && cboMasks.SelectedItem != null)
                {
                    // Outside a row load, copies the chosen mask into the current row: its name, a
                    // hex frame built from the mask's Frame column and the saved address, Length
                    // into column 5, Type into column 4, and the mask ID into column 6, which
                    // LMaskID also records.
                    dgdSquitter[1, dgdSquitter.CurrentRow.Index].Value = cboMasks.SelectedItem.ToString();

                    string mbasemsg = dataSetSelMSSquitter.Tables[2].Rows[cboMasks.SelectedIndex][3].ToString();
                    if (cboMasks.SelectedIndex >= 0)
                    {
                        dgdSquitter[2, dgdSquitter.CurrentRow.Index].Value = myTools.GetHexFormat(GetFrameMessage(mymsaddress, mbasemsg));
                        dgdSquitter[5, dgdSquitter.CurrentRow.Index].Value = dataSetSelMSSquitter.Tables[2].Rows[cboMasks.SelectedIndex][4].ToString();
                        dgdSquitter[4, dgdSquitter.CurrentRow.Index].Value = dataSetSelMSSquitter.Tables[2].Rows[cboMasks.SelectedIndex][5].ToString();
                        dgdSquitter[6, dgdSquitter.CurrentRow.Index].Value = dataSetSelMSSquitter.Tables[2].Rows[cboMasks.SelectedIndex][0].ToString();

                        if (!LMaskID.Contains(dgdSquitter[6, dgdSquitter.CurrentRow.Index].Value.ToString()))
                            LMaskID.Add(dgdSquitter[6, dgdSquitter.CurrentRow.Index].Value.ToString());
                    }
                }

                EventSMSMasksOnSelectedIndexChanged(sender, e);
            }
        }

        #endregion

        

    }
}
