/*
 * Keeps a grid of transmitter messages and a row of detail editors in step; the editors are bound
 * to the single row of the Display table. When a grid row is entered, its cells are copied into
 * the editors while changingRow is set. When an editor changes, its handler writes the new value
 * back into the current row's cells and then raises the matching public event, but only if that
 * event has a subscriber. Mask rows come from the container into the Masks table, in the same
 * order as the combo box items. InitializeControls and InitializeMasks should run before editing,
 * because the time check reads the MaxTime they store and mask lookups index the rows they load.
 */
namespace AlvaLor
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using DorbeVan;
    using TPGEUtilities;
    using NI = NationalInstruments.UI;

    /// <summary>
    /// Represents the built-in multilateration block interface
    /// </summary>
    public partial class TPGESMLatBlock : UserControl
    {
        #region Events

        /// <summary>
        /// Every event below is raised by its control handler after that handler has updated the
        /// grid. Each handler first checks for a subscriber, so with no subscriber the grid is not
        /// updated either.
        /// </summary>
        public event cboSMLatBMasks_OnSelectedIndexChanged EventSMLatBMasksOnSelectedIndexChanged;

        public event numSMLatBAAOrig_OnAfterChangeValue EventSMLatBAAOrigOnAfterChangeValue;

        public event numSMLatBTime_OnAfterChangeValue EventSMLatBTimeOnAfterChangeValue;

        public event numSMLatBPhase_OnAfterChangeValue EventSMLatBPhaseOnAfterChangeValue;

        public event numSMLatBPwrLvl_OnAfterChangeValue EventSMLatBPwrLvlOnAfterChangeValue;

        public event chkSMLatBXBit_OnCheckedChanged EventSMLatBXBitOnCheckedChanged;

        public event chkSMLatBSDI_OnCheckedChanged EventSMLatBSDIOnCheckedChanged;

        public event dgdSMLatBTransmitter_OnCellDoubleClick EventSMLatBTransmitterOnCellDoubleClick;

        public event dgdSMLatBTransmitter_OnRowEnter EventSMLatBTransmitterOnRowEnter;

        public event dgdSMLatBTransmitter_OnKeyDown EventSMLatBTransmitterOnKeyDown;

        #endregion

        #region Fields

        /// <summary>
        /// Set to true by dgdTransmitter_RowEnter while it loads a row into the editors. While it
        /// is true, the change handlers leave the grid alone, so that loading a row does not write
        /// values back into the row being loaded.
        /// </summary>
        public bool changingRow;

        /// <summary>
        /// Nothing in this class sets this flag. While it is true, the detail handlers skip their
        /// grid writes but still raise their events.
        /// </summary>
        public bool PopulatingGrid;

        /// <summary>
        /// Set by cboMasks_SelectedIndexChanged: Edit when the selected mask differs from the bound
        /// DF17MaskName, None when it is the same.
        /// </summary>
        public eActionEvent actionEvent;

        /// <summary>
        /// Stored by InitializeControls and passed as the ownaddress argument to every
        /// GetFrameMessage call.
        /// </summary>
        private uint myownaddress;

        /// <summary>
        /// Supplies the mask rows in InitializeMasks and the encoding pattern and frame in
        /// UpdateCurrentMessageFromDetails.
        /// </summary>
        private TPGEContainer myContainer;

        private TPGEUtility myTools = new TPGEUtility();

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent builds the grid, the data set and the bindings before the container
        /// is stored. No rows are added to the Display or Enable tables here.
        /// </summary>
        public TPGESMLatBlock(TPGEContainer mc)
        {
            InitializeComponent();
            myContainer = mc;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Needs row 0 of the Display table to exist already, because the designer creates that
        /// table without rows.
        /// </summary>
        public void InitializeControls(byte txreleasenumber, short minpwr, short maxpwr, uint oaddress, double maxtime, bool quarterresolution)
        {
            myownaddress = oaddress;
            // ValidTimeUSecs compares against this value. The column's default is 0, so before
            // this call only times of 0 or less pass the check.
            dataSetSMLatBlock.Tables[0].Rows[0]["MaxTime"] = maxtime;

            // When this flag is set, minpwr and maxpwr are ignored. The step, the precision and
            // the limits then come from the utility, using row 3 of the first range table for
            // either the 7000 or the 5000 release, as chosen by Is7000(txreleasenumber).
            if (quarterresolution)
            {
                numPwrLvl.CoercionInterval = myTools.PowerResolutionDotOne;
                numPwrLvl.FormatMode = NI.NumericFormatMode.CreateSimpleDoubleMode(myTools.PowerPrecisionDotOne);
                numPwrLvl.Range = myTools.Is7000(txreleasenumber) ? new NI.Range(myTools.TTG7000PwrRanges[0][3, 0], myTools.TTG7000PwrRanges[0][3, 1]) : new NI.Range(myTools.TTG5000PwrRanges[0][3, 0], myTools.TTG5000PwrRanges[0][3, 1]);
                dataSetSMLatBlock.Tables[0].Rows[0]["PowerPrecision"] = myTools.PowerPrecisionDotOne;
                dataSetSMLatBlock.Tables[0].Rows[0]["PowerStep"] = myTools.PowerResolutionDotOne;
                dataSetSMLatBlock.Tables[0].Rows[0]["PowerMin"] = myTools.Is7000(txreleasenumber) ? myTools.TTG7000PwrRanges[0][3, 0] : myTools.TTG5000PwrRanges[0][3, 0];
                dataSetSMLatBlock.Tables[0].Rows[0]["PowerMax"] = myTools.Is7000(txreleasenumber) ? myTools.TTG7000PwrRanges[0][3, 1] : myTools.TTG5000PwrRanges[0][3, 1];
            }
            else
            {
                // This replaces the designer range of -90 to -20. PowerPrecision and PowerStep
                // keep their column defaults of 0 and 1.
                numPwrLvl.Range = new NI.Range(minpwr, maxpwr);
                dataSetSMLatBlock.Tables[0].Rows[0]["PowerMax"] = maxpwr;
                dataSetSMLatBlock.Tables[0].Rows[0]["PowerMin"] = minpwr;
            }
        }

        public void InitializeMasks()
        {
            // The old mask rows are cleared first so that the container refill does not append
            // duplicates. The combo box is then rebuilt from the same rows, which keeps combo
            // index k pointing at Masks row k; GetFrameMessage and the handlers rely on that.
            dataSetSMLatBlock.Tables[1].Rows.Clear();
            myContainer.GetCollectionADSBMask(false, dataSetSMLatBlock, dataSetSMLatBlock.Tables[1].TableName);
            cboMasks.Items.Clear();
            cboMasks.Items.AddRange(GetCollectionMaskName().ToArray());
        }

        /// <summary>
        /// Returns the MaskName of each Masks row in row order, as raw cell values. An empty table
        /// gives an empty list.
        /// </summary>
        public ArrayList GetCollectionMaskName()
        {
            var results = new ArrayList();

            for (var k = 0; k < dataSetSMLatBlock.Tables[1].Rows.Count; k++)
            {
                results.Add(dataSetSMLatBlock.Tables[1].Rows[k]["MaskName"]);
            }

            return results;
        }

        /// <summary>
        /// Returns an empty string when no mask is selected. Otherwise it expands the frame to a
        /// bit string of the mask's Length, reads the first five bits as a number, splices iaddress
        /// into bits 8 to 31 when needed, and then encodes in place with Encoding_ByMode.
        /// </summary>
        public string GetFrameMessage(uint iaddress, uint ownaddress, string frame)
        {
            // Encoding_ByMode needs these by reference, but their returned contents are not used
            // here.
            var ingarblesforgarblesindexes = new ushort[14];
            uint dp = 0;
            var results = "";

            if (cboMasks.SelectedIndex >= 0)
            {
                var mode = Convert.ToByte(dataSetSMLatBlock.Tables[1].Rows[cboMasks.SelectedIndex]["Type"].ToString());
                var length = Convert.ToByte(dataSetSMLatBlock.Tables[1].Rows[cboMasks.SelectedIndex]["Length"].ToString());

                results = myTools.GetBinFormat(frame, length);
                // For example, a bit string beginning "10001" gives 17. Five bits can be at most
                // 31, so the value always fits in a byte.
                var df = Convert.ToByte(results.Substring(0, 5), 2);

                // The two generic masks are encoded with mode 9 instead of the mask's Type, and
                // their address bits are left as given.
                if (cboMasks.SelectedItem.ToString().CompareTo("DF Long Message") == 0 || cboMasks.SelectedItem.ToString().CompareTo("DF Short Message") == 0)
                {
                    mode = 9;
                }
                else
                {
                    switch (df)
                    {
                        case 11:
                        case 17:
                        case 18:
                        case 19:
                            // This overwrites the 24 characters from index 8 with iaddress in
                            // binary, zero-padded. For example, address 0x000ABC becomes twelve
                            // zeros followed by "101010111100".
                            results = results.Remove(8, 24).Insert(8, Convert.ToString(iaddress, 2).PadLeft(24, '0'));
                            break;
                    }
                }

                myTools.Encoding_ByMode(mode, length, iaddress, ownaddress, ref results, ref ingarblesforgarblesindexes, ref dp);
            }

            return results;
        }

        /// <summary>
        /// Writes row 0 of the Enable table: the address and mask name are enabled, and X Bit and
        /// SDI are disabled.
        /// </summary>
        public void SetEnableDetailsControlsForModeS()
        {
            dataSetSMLatBlock.Tables[2].Rows[0]["AAOrig"] = true;
            dataSetSMLatBlock.Tables[2].Rows[0]["MaskName"] = true;
            dataSetSMLatBlock.Tables[2].Rows[0]["XBit"] = false;
            dataSetSMLatBlock.Tables[2].Rows[0]["SDI"] = false;
        }

        /// <summary>
        /// This is the reverse of the Mode S set: the address and mask are off, and X Bit and SDI
        /// are on. RowEnter uses it for both ModeA and ModeAC rows.
        /// </summary>
        public void SetEnableDetailsControlsForModeA()
        {
            dataSetSMLatBlock.Tables[2].Rows[0]["AAOrig"] = false;
            dataSetSMLatBlock.Tables[2].Rows[0]["MaskName"] = false;
            dataSetSMLatBlock.Tables[2].Rows[0]["XBit"] = true;
            dataSetSMLatBlock.Tables[2].Rows[0]["SDI"] = true;
        }

        /// <summary>
        /// The same as the Mode A set, except that SDI is also disabled.
        /// </summary>
        public void SetEnableDetailsControlsForModeC()
        {
            dataSetSMLatBlock.Tables[2].Rows[0]["AAOrig"] = false;
            dataSetSMLatBlock.Tables[2].Rows[0]["MaskName"] = false;
            dataSetSMLatBlock.Tables[2].Rows[0]["XBit"] = true;
            dataSetSMLatBlock.Tables[2].Rows[0]["SDI"] = false;
        }

        /// <summary>
        /// Rebuilds the current row's Frame cell from the container's encoding frame for the row's
        /// Mode (column 1). If no row is current, or the Mode cell does not parse as a byte,
        /// nothing happens.
        /// </summary>
        public void UpdateCurrentMessageFromDetails()
        {
            var modenumber = 0;
            byte pmode = 0;
            byte ptype = 0;
            ushort upintervalnumber = 0;
            ushort upintervalnumberprevioustype = 0;

            if (dgdTransmitter.CurrentRow != null)
            {
                // ModeS uses the MaskID of the selected mask, which needs a selected combo item.
                // ModeAC and ModeC use the fixed ids 1041 and 1042. Any other mode leaves
                // modenumber at 0.
                if (byte.TryParse(dgdTransmitter[1, dgdTransmitter.CurrentRow.Index].Value.ToString(), out pmode))
                {
                    switch (pmode)
                    {
                        case (byte)TPGEUtilities.MessageMode.ModeS:
                            modenumber = Convert.ToInt16(dataSetSMLatBlock.Tables[1].Rows[cboMasks.SelectedIndex]["MaskID"].ToString());
                            break;
                        case (byte)TPGEUtilities.MessageMode.ModeAC:
                            modenumber = 1041;
                            break;
                        case (byte)TPGEUtilities.MessageMode.ModeC:
                            modenumber = 1042;
                            break;
                    }

                    var information = myContainer.GetEncodingFrame(modenumber);

                    // Item 0 is stored as the Pattern and item 1 as the Frame of the selected
                    // Masks row, whatever the row's mode.
                    if (information != null && information.Count > 0)
                    {
                        dataSetSMLatBlock.Tables[1].Rows[cboMasks.SelectedIndex]["Pattern"] = information[0];
                        dataSetSMLatBlock.Tables[1].Rows[cboMasks.SelectedIndex]["Frame"] = information[1];

                        switch (pmode)
                        {
                            case (byte)TPGEUtilities.MessageMode.ModeC:
                            {
                                // Substring(3) drops the first three characters of the frame text
                                // before it is shown.
                                dgdTransmitter[3, dgdTransmitter.CurrentRow.Index].Value = information[1].ToString().Substring(3);
                                break;
                            }
                            case (byte)TPGEUtilities.MessageMode.ModeS:
                            {
                                // The hex-formatted encoding of the new frame is shown, using the
                                // current address editor value.
                                dgdTransmitter[3, dgdTransmitter.CurrentRow.Index].Value = myTools.GetHexFormat(GetFrameMessage((uint)numAAOrig.Value, myownaddress, information[1].ToString()));
                                var length = Convert.ToByte(dataSetSMLatBlock.Tables[1].Rows[cboMasks.SelectedIndex]["Length"].ToString());
                                var frame = myTools.GetBinFormat(dataSetSMLatBlock.Tables[1].Rows[cboMasks.SelectedIndex]["Frame"].ToString(), length);

                                // For the two generic masks the method returns here, so the
                                // address editor is not reloaded from the frame.
                                if (dgdTransmitter[2, dgdTransmitter.CurrentRow.Index].Value.ToString().CompareTo("DF Long Message") == 0 || dgdTransmitter[2, dgdTransmitter.CurrentRow.Index].Value.ToString().CompareTo("DF Short Message") == 0)
                                {
                                    return;
                                }

                                // The address is read back from bits 8 to 31 of the stored frame,
                                // for example "000000000000101010111100" gives 2748 (0xABC).
                                numAAOrig.Value = Convert.ToInt32(frame.Substring(8, 24), 2);
                                break;
                            }
                            case (byte)TPGEUtilities.MessageMode.ModeAC:
                            {
                                // Column 13 holds the message type. Normal and Pulse rows update
                                // only themselves; SPI rows may also update one neighbouring row.
                                if (byte.TryParse(dgdTransmitter[13, dgdTransmitter.CurrentRow.Index].Value.ToString(), out ptype))
                                {
                                    switch (ptype)
                                    {
                                        case (byte)TPGEUtilities.MessageType.Normal:
                                        {
                                            dgdTransmitter[3, dgdTransmitter.CurrentRow.Index].Value = information[1].ToString().Substring(3);
                                            break;
                                        }
                                        case (byte)TPGEUtilities.MessageType.SPI:
                                        {
                                            dgdTransmitter[3, dgdTransmitter.CurrentRow.Index].Value = information[1].ToString().Substring(3);

                                            // Column 12 is the reference group. A neighbour row
                                            // with the same group value gets the same frame text.
                                            // For example, if rows 4 and 5 both hold 7 and row 5
                                            // is current, row 4 is updated too.
                                            if (ushort.TryParse(dgdTransmitter[12, dgdTransmitter.CurrentRow.Index].Value.ToString(), out upintervalnumber))
                                            {
                                                // For an interior row, the previous row is checked
                                                // first, and the next row is checked only if the
                                                // previous row's group differs.
                                                if (dgdTransmitter.CurrentRow.Index > 0 && dgdTransmitter.CurrentRow.Index < dgdTransmitter.Rows.Count - 1)
                                                {
                                                    if (ushort.TryParse(dgdTransmitter[12, dgdTransmitter.CurrentRow.Index - 1].Value.ToString(), out upintervalnumberprevioustype))
                                                    {
                                                        if (upintervalnumber == upintervalnumberprevioustype)
                                                        {
                                                            dgdTransmitter[3, dgdTransmitter.CurrentRow.Index - 1].Value = information[1].ToString().Substring(3);
                                                        }
                                                        else
                                                        {
                                                            if (ushort.TryParse(dgdTransmitter[12, dgdTransmitter.CurrentRow.Index + 1].Value.ToString(), out upintervalnumberprevioustype))
                                                            {
                                                                if (upintervalnumber == upintervalnumberprevioustype)
                                                                {
                                                                    dgdTransmitter[3, dgdTransmitter.CurrentRow.Index + 1].Value = information[1].ToString().Substring(3);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // The first row can only pair with the next row, and
                                                    // the last row only with the previous row.
                                                    if (dgdTransmitter.CurrentRow.Index == 0)
                                                    {
                                                        if (ushort.TryParse(dgdTransmitter[12, dgdTransmitter.CurrentRow.Index + 1].Value.ToString(), out upintervalnumberprevioustype))
                                                        {
                                                            if (upintervalnumber == upintervalnumberprevioustype)
                                                            {
                                                                dgdTransmitter[3, dgdTransmitter.CurrentRow.Index + 1].Value = information[1].ToString().Substring(3);
                                                            }
                                                        }
                                                    }

                                                    if (dgdTransmitter.CurrentRow.Index == dgdTransmitter.Rows.Count - 1)
                                                    {
                                                        if (ushort.TryParse(dgdTransmitter[12, dgdTransmitter.CurrentRow.Index - 1].Value.ToString(), out upintervalnumberprevioustype))
                                                        {
                                                            if (upintervalnumber == upintervalnumberprevioustype)
                                                            {
                                                                dgdTransmitter[3, dgdTransmitter.CurrentRow.Index - 1].Value = information[1].ToString().Substring(3);
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            break;
                                        }
                                        case (byte)TPGEUtilities.MessageType.Pulse:
                                        {
                                            dgdTransmitter[3, dgdTransmitter.CurrentRow.Index].Value = information[1].ToString().Substring(3);
                                            break;
                                        }
                                    }
                                }

                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The limit is inclusive. With a MaxTime of 1000, a value of 1000 passes and 1000.5 does
        /// not.
        /// </summary>
        public bool ValidTimeUSecs(double value)
        {
            return value <= Convert.ToDouble(dataSetSMLatBlock.Tables[0].Rows[0]["MaxTime"]);
        }

        #endregion
        
        #region Private Methods

        /// <summary>
        /// Pushes a newly chosen mask into the bound Display row and, outside row loading and grid
        /// filling, refreshes the current row's name, frame, address, X Bit and SDI cells.
        /// </summary>
        private void cboMasks_SelectedIndexChanged(object sender, EventArgs e)
        {
            var detail = "";

            if (EventSMLatBMasksOnSelectedIndexChanged != null)
            {
                // The Tag has the form "column,index,column"; the designer sets it to
                // "DF17MaskName,0,DF17MaskName", so y becomes 0 and z is non-empty.
                var tg = cboMasks.Tag.ToString().Split(',');
                var y = Convert.ToInt16(tg[1]);
                var z = tg[2];

                if (y >= 0 && z.Length > 0 && cboMasks.SelectedItem != null)
                {
                    if (dataSetSMLatBlock.Tables[0].Rows[0]["DF17MaskName"].ToString() != cboMasks.SelectedItem.ToString())
                    {
                        actionEvent = eActionEvent.Edit;
                        // WriteValue copies the selection into the bound cell at once, and
                        // AcceptChanges then commits it, so the next comparison sees the new name.
                        cboMasks.DataBindings["SelectedItem"].WriteValue();
                        dataSetSMLatBlock.AcceptChanges();
                    }
                    else
                    {
                        actionEvent = eActionEvent.None;
                    }
                }

                if (!changingRow && !PopulatingGrid && dgdTransmitter.CurrentRow != null && cboMasks.SelectedItem != null)
                {
                    dgdTransmitter[2, dgdTransmitter.CurrentRow.Index].Value = cboMasks.SelectedItem.ToString();
                    detail = dataSetSMLatBlock.Tables[1].Rows[cboMasks.SelectedIndex]["Frame"].ToString();
                    dgdTransmitter[3, dgdTransmitter.CurrentRow.Index].Value = myTools.GetHexFormat(GetFrameMessage((uint)numAAOrig.Value, myownaddress, detail));
                    // The address is shown as six uppercase hex digits, for example 2748 becomes
                    // "000ABC". RowEnter parses this format back.
                    dgdTransmitter[4, dgdTransmitter.CurrentRow.Index].Value = Convert.ToString((int)numAAOrig.Value, 16).ToUpper().PadLeft(6, '0');
                    // Mask rows show "N/A" in the X Bit and SDI columns.
                    dgdTransmitter[6, dgdTransmitter.CurrentRow.Index].Value = "N/A";
                    dgdTransmitter[7, dgdTransmitter.CurrentRow.Index].Value = "N/A";
                }

                EventSMLatBMasksOnSelectedIndexChanged(sender, e);
            }
        }

        private void numAAOrig_AfterChangeValue(object sender, NI.AfterChangeNumericValueEventArgs e)
        {
            if (EventSMLatBAAOrigOnAfterChangeValue != null)
            {
                // The current Frame cell text is re-encoded with the new address. Column 4 is
                // refreshed first from the same value.
                if (!changingRow && dgdTransmitter.CurrentRow != null && cboMasks.SelectedItem != null && !PopulatingGrid)
                {
                    var detail = dgdTransmitter[3, dgdTransmitter.CurrentRow.Index].Value.ToString();
                    dgdTransmitter[4, dgdTransmitter.CurrentRow.Index].Value = Convert.ToString((int)numAAOrig.Value, 16).ToUpper().PadLeft(6, '0');
                    dgdTransmitter[3, dgdTransmitter.CurrentRow.Index].Value = myTools.GetHexFormat(GetFrameMessage((uint)numAAOrig.Value, myownaddress, detail));
                }

                EventSMLatBAAOrigOnAfterChangeValue(sender, e);
            }
        }

        private void numTime_AfterChangeValue(object sender, NI.AfterChangeNumericValueEventArgs e)
        {
            if (EventSMLatBTimeOnAfterChangeValue != null)
            {
                // A time above MaxTime is not written to the grid, but the event is still raised.
                if (!changingRow && dgdTransmitter.CurrentRow != null && !PopulatingGrid && ValidTimeUSecs(numTime.Value))
                {
                    dgdTransmitter[10, dgdTransmitter.CurrentRow.Index].Value = numTime.Value.ToString();
                }

                EventSMLatBTimeOnAfterChangeValue(sender, e);
            }
        }

        private void numPhase_AfterChangeValue(object sender, NI.AfterChangeNumericValueEventArgs e)
        {
            if (EventSMLatBPhaseOnAfterChangeValue != null)
            {
                if (!changingRow && dgdTransmitter.CurrentRow != null && !PopulatingGrid)
                {
                    dgdTransmitter[8, dgdTransmitter.CurrentRow.Index].Value = numPhase.Value.ToString();
                }

                EventSMLatBPhaseOnAfterChangeValue(sender, e);
            }
        }

        private void numPwrLvl_AfterChangeValue(object sender, NI.AfterChangeNumericValueEventArgs e)
        {
            if (EventSMLatBPwrLvlOnAfterChangeValue != null)
            {
                if (!changingRow && dgdTransmitter.CurrentRow != null && !PopulatingGrid)
                {
                    dgdTransmitter[9, dgdTransmitter.CurrentRow.Index].Value = numPwrLvl.Value.ToString();
                }

                EventSMLatBPwrLvlOnAfterChangeValue(sender, e);
            }
        }

        private void chkXBit_CheckedChanged(object sender, EventArgs e)
        {
            if (EventSMLatBXBitOnCheckedChanged != null)
            {
                if (!changingRow && dgdTransmitter.CurrentRow != null && !PopulatingGrid)
                {
                    // The X Bit and SDI columns hold "Yes" or "No"; RowEnter treats any cell
                    // containing "Yes" as checked.
                    dgdTransmitter[6, dgdTransmitter.CurrentRow.Index].Value = chkXBit.Checked ? "Yes" : "No";
                }

                EventSMLatBXBitOnCheckedChanged(sender, e);
            }
        }

        private void chkSDI_CheckedChanged(object sender, EventArgs e)
        {
            if (EventSMLatBSDIOnCheckedChanged != null)
            {
                if (!changingRow && dgdTransmitter.CurrentRow != null && !PopulatingGrid)
                {
                    dgdTransmitter[7, dgdTransmitter.CurrentRow.Index].Value = chkSDI.Checked ? "Yes" : "No";
                }

                EventSMLatBSDIOnCheckedChanged(sender, e);
            }
        }

        private void dgdTransmitter_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 comes from the column header, and it is not forwarded.
            if (e.RowIndex >= 0)
            {
                if (EventSMLatBTransmitterOnCellDoubleClick != null)
                {
                    EventSMLatBTransmitterOnCellDoubleClick(sender, e);
                }
            }
        }

        /// <summary>
        /// Loads the entered row into the editors under the changingRow guard, so that their change
        /// handlers do not write back into the grid. The flag is cleared before the event is
        /// raised.
        /// </summary>
        private void dgdTransmitter_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            byte mode = 0;

            if (EventSMLatBTransmitterOnRowEnter != null)
            {
                changingRow = true;

                if (byte.TryParse(dgdTransmitter[1, e.RowIndex].Value.ToString(), out mode))
                {
                    switch (mode)
                    {
                        case (byte)TPGEUtilities.MessageMode.ModeS:
                        {
                            // With no mask items loaded, the combo selection is left unchanged and
                            // only the address is reloaded.
                            if (cboMasks.Items.Count > 0)
                            {
                                cboMasks.SelectedItem = dgdTransmitter[2, e.RowIndex].Value.ToString();
                            }

                            // Column 4 is parsed as hex, for example "000ABC" gives 2748.
                            numAAOrig.Value = Convert.ToInt32(dgdTransmitter[4, e.RowIndex].Value.ToString(), 16);
                            SetEnableDetailsControlsForModeS();
                            break;
                        }
                        case (byte)TPGEUtilities.MessageMode.ModeA:
                        {
                            chkXBit.Checked = dgdTransmitter[6, e.RowIndex].Value.ToString().Contains("Yes");
                            chkSDI.Checked = dgdTransmitter[7, e.RowIndex].Value.ToString().Contains("Yes");
                            SetEnableDetailsControlsForModeA();
                            break;
                        }
                        case (byte)TPGEUtilities.MessageMode.ModeAC:
                        {
                            chkXBit.Checked = dgdTransmitter[6, e.RowIndex].Value.ToString().Contains("Yes");
                            chkSDI.Checked = dgdTransmitter[7, e.RowIndex].Value.ToString().Contains("Yes");
                            SetEnableDetailsControlsForModeA();
                            break;
                        }
                        case (byte)TPGEUtilities.MessageMode.ModeC:
                        {
                            chkXBit.Checked = dgdTransmitter[6, e.RowIndex].Value.ToString().Contains("Yes");
                            // Mode C rows always clear SDI, whatever column 7 holds.
                            chkSDI.Checked = false;
                            SetEnableDetailsControlsForModeC();
                            break;
                        }
                    }
                }

                // These columns are read for every row, so they must hold numeric text even when
                // the Mode cell did not parse.
                numTime.Value = Convert.ToDouble(dgdTransmitter[10, e.RowIndex].Value.ToString());
                numPhase.Value = Convert.ToDouble(dgdTransmitter[8, e.RowIndex].Value.ToString());
                numPwrLvl.Value = Convert.ToDouble(dgdTransmitter[9, e.RowIndex].Value.ToString());
                changingRow = false;
                EventSMLatBTransmitterOnRowEnter(sender, e);
            }
        }

        private void dgdTransmitter_KeyDown(object sender, KeyEventArgs e)
        {
            if (EventSMLatBTransmitterOnKeyDown != null)
            {
                // Every key except Alt+F is forwarded to subscribers.
                if (!(e.Alt && e.KeyCode == Keys.F))
                {
                    EventSMLatBTransmitterOnKeyDown(sender, e);
                }
            }
        }

        #endregion
    }
}
