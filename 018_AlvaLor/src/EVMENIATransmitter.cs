/*
 * Keeps a grid of transmitter frames (dgdTransmitter) in step with data-bound form controls and
 * with a comma-separated block file. AddFrameMessage reads the bound controls and appends one
 * 18-column row, shaped by the selected mode index and myTxType. GetMessageDetail copies the
 * current row back into those controls. PopulateMasksTable appends the mask names those rows refer
 * to into Tables[1]. LoadBlock and SaveBlock read and write the grid, the block settings and an
 * own-aircraft line as text sections in a fixed order. The changingRow flag is raised while rows
 * or controls are being rewritten.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Globalization;
using System.Windows.Forms;
using TPGEUtilities;

namespace AlvaLor
{
    public partial class TPGETransmitter : UserControl
    {
        /// <summary>
        /// Appends one frame row and returns whether it was added. The new time is the last row's
        /// time plus FrameMessagePeriod, or the bound numTime value when the grid is empty. If
        /// ValidTimeUSecs rejects that time, nothing changes and false is returned.
        /// </summary>
        public bool AddFrameMessage()
        {
            double lasttime = 0;
            bool addframe = false;
            string mask = "";

            if (dgdTransmitter.Rows.Count > 0)
            {
                // Column 14 holds the time text written below by lasttime.ToString(). For example,
                // a last time of 100 with a period of 50 gives 150.
                lasttime = Convert.ToDouble(dgdTransmitter[14, dgdTransmitter.Rows.Count - 1].Value.ToString()) + FrameMessagePeriod;
            }
            else
            {
                // ReadValue pushes the bound source value into the control, so numTime.Value
                // reflects the data source rather than a pending edit.
                numTime.DataBindings["Value"].ReadValue();
                lasttime = numTime.Value;
            }

            if (ValidTimeUSecs(lasttime))
                addframe = true;

            if (addframe)
            {
                // The flag stays raised while controls are refreshed and the row is added, and is
                // cleared at the end of this block.
                this.changingRow = true;

                this.cboMode.DataBindings["SelectedItem"].ReadValue();

                // When the mask list is still empty, it is filled from GetCollectionMaskName. The
                // first entry is selected and written back through the binding, so the data source
                // agrees with the combo box.
                if (this.cboMasks.Items.Count > 0)
                {
                    this.cboMasks.DataBindings["SelectedItem"].ReadValue();
                }
                else
                {
                    this.cboMasks.Items.AddRange(GetCollectionMaskName().ToArray());
                    if (this.cboMasks.Items.Count > 0)
                    {
                        this.cboMasks.SelectedIndex = 0;
                        this.cboMasks.DataBindings["SelectedItem"].WriteValue();
                    }
                }

                // Each ReadValue refreshes a control from its bound source, so the row is built
                // from the data source values.
                numAAOrig.DataBindings["Value"].ReadValue();
                numAAInt.DataBindings["Value"].ReadValue();
                numWS1.DataBindings["Value"].ReadValue();
                numWS2.DataBindings["Value"].ReadValue();

                this.cboRFSwitch.DataBindings["SelectedItem"].ReadValue();

                numPhase.DataBindings["Value"].ReadValue();
                numPwrLvl.DataBindings["Value"].ReadValue();
                numStart.DataBindings["Value"].ReadValue();
                numStop.DataBindings["Value"].ReadValue();
                numRate.DataBindings["Value"].ReadValue();

                // Cells that no branch sets stay null. Indexes up to 17 are written, so the grid
                // needs at least 18 columns.
                string[] new_row = new string[dgdTransmitter.Columns.Count];

                if (cboMode.SelectedItem != null)
                {
                    new_row[1] = cboMode.SelectedItem.ToString();
                }

                if (cboMasks.SelectedItem != null)
                {
                    new_row[2] = cboMasks.SelectedItem.ToString();
                    // The mask text comes from column 3 of the Tables[1] row at the same index as
                    // the combo selection. This relies on the combo items being in the same order
                    // as the table rows.
                    mask = dataSetTransmitter.Tables[1].Rows[cboMasks.SelectedIndex][3].ToString();
                }

                // Without both a mode and a mask selected, columns 3 to 8 stay null and only the
                // shared columns below are filled.
                if ((cboMode.SelectedIndex >= 0) && (cboMasks.SelectedIndex >= 0))
                {
                    // Every type except 4B uses mode indexes 0 to 6. Type 4B has its own two-entry
                    // layout in the else branch.
                    if (myTxType != eTxType.eTx1090Mode_4B)
                    {
                        switch (cboMode.SelectedIndex)
                        {
                            // Under 4A, index 2 carries no addresses: the name column takes the
                            // mode text and the 1030 side is used. Under other types it builds the
                            // same row as index 4.
                            case 2:
                                if (myTxType == eTxType.eTx1090Mode_4A)
                                {
                                    new_row[2] = cboMode.SelectedItem.ToString();
                                    new_row[3] = "N/A";
                                    new_row[4] = "N/A";
                                    new_row[5] = "N/A";
                                    new_row[7] = "N/A";
                                    new_row[8] = "N/A";
                                    // Inside this branch myTxType is 4A, so the test always picks
                                    // LowPowerGenerators[1].
                                    new_row[6] = ((myTxType == eTxType.eTx1090Mode_4 || myTxType == eTxType.eTx1090Mode_4A)) ? myTools.LowPowerGenerators[1] : myTools.GetS1030ChannelName(0);
                                    SetEnableDetailsControlsForModeCInt();
                                }
                                else
                                {
                                    // Formats the address as six upper-case hex digits: 2748
                                    // becomes "000ABC", and 11259375 becomes "ABCDEF".
                                    new_row[4] = Convert.ToString((int)numAAOrig.Value, 16).ToUpper().PadLeft(6, '0');                                    
                                    // The frame is built from the original address, the own
                                    // address and the mask, then rendered with GetHexFormat.
                                    new_row[3] = myTools.GetHexFormat(GetFrameMessage((uint)numAAOrig.Value, ownaddress, mask));
                                    new_row[5] = "N/A";
                                    new_row[7] = "N/A";
                                    new_row[8] = "N/A";
                                    // Here myTxType is neither 4A nor 4B, so only Mode_4 selects
                                    // LowPowerGenerators[0]. Any other type uses the first 1090
                                    // channel name.
                                    new_row[6] = ((myTxType == eTxType.eTx1090Mode_4 || myTxType == eTxType.eTx1090Mode_4A || myTxType == eTxType.eTx1090Mode_4B)) ? myTools.LowPowerGenerators[0] : myTools.GetS1090ChannelName(0);
                                    SetEnableDetailsControlsForModeS();
                                }
                                break;
                            // Index 0 is the only layout that fills both address columns. Both
                            // addresses feed GetFrameMessage, and the row goes to generator 1 or
                            // the first 1030 channel.
                            case 0:
                                new_row[4] = Convert.ToString((int)numAAOrig.Value, 16).ToUpper().PadLeft(6, '0');
                                new_row[5] = Convert.ToString((int)numAAInt.Value, 16).ToUpper().PadLeft(6, '0');
                                new_row[3] = myTools.GetHexFormat(GetFrameMessage((uint)numAAOrig.Value, (uint)numAAInt.Value, mask));
                                new_row[7] = "N/A";
                                new_row[8] = "N/A";
                                new_row[6] = ((myTxType == eTxType.eTx1090Mode_4 || myTxType == eTxType.eTx1090Mode_4A || myTxType == eTxType.eTx1090Mode_4B)) ? myTools.LowPowerGenerators[1] : myTools.GetS1030ChannelName(0);
                                SetEnableDetailsControlsForModeSInt();
                                break;
                            // Index 4 pairs the original address with ownaddress and sends on
                            // generator 0 or the first 1090 channel.
                            case 4:
                                new_row[4] = Convert.ToString((int)numAAOrig.Value, 16).ToUpper().PadLeft(6, '0');
                                new_row[3] = myTools.GetHexFormat(GetFrameMessage((uint)numAAOrig.Value, ownaddress, mask));
                                new_row[5] = "N/A";
                                new_row[7] = "N/A";
                                new_row[8] = "N/A";
                                new_row[6] = ((myTxType == eTxType.eTx1090Mode_4 || myTxType == eTxType.eTx1090Mode_4A || myTxType == eTxType.eTx1090Mode_4B)) ? myTools.LowPowerGenerators[0] : myTools.GetS1090ChannelName(0);
                                SetEnableDetailsControlsForModeSReply();
                                break;
                            // Index 1 fills no frame or address values, only the 1030-side
                            // channel.
                            case 1:
                                new_row[3] = "N/A";
                                new_row[4] = "N/A";
                                new_row[5] = "N/A";
                                new_row[7] = "N/A";
                                new_row[8] = "N/A";
                                new_row[6] = ((myTxType == eTxType.eTx1090Mode_4 || myTxType == eTxType.eTx1090Mode_4A || myTxType == eTxType.eTx1090Mode_4B)) ? myTools.LowPowerGenerators[1] : myTools.GetS1030ChannelName(0);
                                SetEnableDetailsControlsForModeCInt();
                                break;
                            // The value column keeps the last four mask characters, or left-pads a
                            // shorter mask with zeros. For example, "001234" becomes "1234" and
                            // "12" becomes "0012". The two WS values are padded to two characters,
                            // so 5 becomes "05".
                            case 3:
                                new_row[3] = (mask.Length > 4) ? mask.Substring(mask.Length - 4) : mask.PadLeft(4, '0');
                                new_row[4] = "N/A";
                                new_row[5] = "N/A";
                                new_row[7] = numWS1.Value.ToString().PadLeft(2, '0');
                                new_row[8] = numWS2.Value.ToString().PadLeft(2, '0');
                                new_row[6] = ((myTxType == eTxType.eTx1090Mode_4 || myTxType == eTxType.eTx1090Mode_4A || myTxType == eTxType.eTx1090Mode_4B)) ? myTools.LowPowerGenerators[0] : myTools.GetS1090ChannelName(0);
                                SetEnableDetailsControlsForModeCReply();
                                break;
                            // Indexes 5 and 6 build the same row as index 4 and differ from it
                            // only in the details-enabling call.
                            case 5:                                
                                new_row[4] = Convert.ToString((int)numAAOrig.Value, 16).ToUpper().PadLeft(6, '0');                                
                                new_row[3] = myTools.GetHexFormat(GetFrameMessage((uint)numAAOrig.Value, ownaddress, mask));
                                new_row[5] = "N/A";
                                new_row[7] = "N/A";
                                new_row[8] = "N/A";
                                new_row[6] = ((myTxType == eTxType.eTx1090Mode_4 || myTxType == eTxType.eTx1090Mode_4A || myTxType == eTxType.eTx1090Mode_4B)) ? myTools.LowPowerGenerators[0] : myTools.GetS1090ChannelName(0);
                                SetEnableDetailsControlsForCommBReg();
                                break;
                            case 6:                                
                                new_row[4] = Convert.ToString((int)numAAOrig.Value, 16).ToUpper().PadLeft(6, '0');                                
                                new_row[3] = myTools.GetHexFormat(GetFrameMessage((uint)numAAOrig.Value, ownaddress, mask));
                                new_row[5] = "N/A";
                                new_row[7] = "N/A";
                                new_row[8] = "N/A";
                                new_row[6] = ((myTxType == eTxType.eTx1090Mode_4 || myTxType == eTxType.eTx1090Mode_4A || myTxType == eTxType.eTx1090Mode_4B)) ? myTools.LowPowerGenerators[0] : myTools.GetS1090ChannelName(0);
                                SetEnableDetailsControlsForCommBReg();
                                break;
                        }
                    }
                    else
                    {
                        // Under 4B, index 0 builds the own-address Mode S row and index 1 builds
                        // the four-digit reply row with WS values. Other indexes leave columns 3
                        // to 8 null.
                        switch (cboMode.SelectedIndex)
                        {
                            case 0:
                                new_row[4] = Convert.ToString((int)numAAOrig.Value, 16).ToUpper().PadLeft(6, '0');
                                new_row[3] = myTools.GetHexFormat(GetFrameMessage((uint)numAAOrig.Value, ownaddress, mask));
                                new_row[5] = "N/A";
                                new_row[7] = "N/A";
                                new_row[8] = "N/A";
                                // In this branch myTxType is 4B, so the test always picks
                                // LowPowerGenerators[0].
                                new_row[6] = (myTxType == eTxType.eTx1090Mode_4 || myTxType == eTxType.eTx1090Mode_4A || myTxType == eTxType.eTx1090Mode_4B) ? myTools.LowPowerGenerators[0] : myTools.GetS1090ChannelName(0);
                                SetEnableDetailsControlsForModeS();
                                break;
                            case 1:
                                new_row[3] = (mask.Length > 4) ? mask.Substring(mask.Length - 4) : mask.PadLeft(4, '0');
                                new_row[4] = "N/A";
                                new_row[5] = "N/A";
                                new_row[7] = numWS1.Value.ToString().PadLeft(2, '0');
                                new_row[8] = numWS2.Value.ToString().PadLeft(2, '0');
                                new_row[6] = (myTxType == eTxType.eTx1090Mode_4 || myTxType == eTxType.eTx1090Mode_4A || myTxType == eTxType.eTx1090Mode_4B) ? myTools.LowPowerGenerators[0] : myTools.GetS1090ChannelName(0);
                                SetEnableDetailsControlsForModeCReply();
                                break;
                        }
                    }
                }

                // The shared columns are filled whatever the mode.
                new_row[14] = lasttime.ToString();
                // An RF switch selection is required here, since ToString on a null SelectedItem
                // throws.
                new_row[15] = cboRFSwitch.SelectedItem.ToString();
                new_row[9] = numPhase.Value.ToString();
                // For 4A, power uses plain text when CoercionInterval is 1 and otherwise two
                // invariant decimals, so 3.5 becomes "3.50". Other types always use plain text.
                new_row[10] = (myTxType == eTxType.eTx1090Mode_4A) ? (numPwrLvl.CoercionInterval == 1) ? numPwrLvl.Value.ToString() : numPwrLvl.Value.ToString("F2", CultureInfo.InvariantCulture) : numPwrLvl.Value.ToString();
                new_row[16] = (chkAC.Checked).ToString();
                // Start, stop and rate get one invariant decimal: 2 becomes "2.0" and 12.25
                // becomes "12.2" or "12.3" by standard rounding.
                new_row[11] = numStart.Value.ToString("F1", CultureInfo.InvariantCulture);
                new_row[12] = numStop.Value.ToString("F1", CultureInfo.InvariantCulture);
                new_row[13] = numRate.Value.ToString("F1", CultureInfo.InvariantCulture);
                // Row numbers are 1-based: with 3 rows already present, the new row is numbered
                // "4".
                new_row[0] = ((short)(dgdTransmitter.Rows.Count + 1)).ToString();
                new_row[17] = numQuantity.Value.ToString();

                dgdTransmitter.Rows.Add(new_row);

                // The new row's first cell becomes the selection and the current cell, while
                // changingRow is still raised.
                dgdTransmitter.ClearSelection();
                dgdTransmitter[0, dgdTransmitter.Rows.Count - 1].Selected = true;
                dgdTransmitter.CurrentCell = dgdTransmitter.Rows[dgdTransmitter.Rows.Count - 1].Cells[0];

                SetEnableControls(true);

                this.changingRow = false;
            }

            return addframe;
        }

        /// <summary>
        /// Copies the current row back into the controls, the reverse of AddFrameMessage. Mode and
        /// mask are set first because the switches below branch on the index that results from that
        /// selection. Nothing happens when there is no current row.
        /// </summary>
        public void GetMessageDetail()
        {
            double tmpdbl = 0;
            int tmpint = 0;

            if (dgdTransmitter.CurrentRow != null)
            {
                changingRow = true;

                cboMode.SelectedItem = dgdTransmitter[1, dgdTransmitter.CurrentRow.Index].Value.ToString();
                cboMasks.SelectedItem = dgdTransmitter[2, dgdTransmitter.CurrentRow.Index].Value.ToString();

                // Only the columns that the row's mode actually filled are parsed. "N/A" cells are
                // skipped by the switch cases.
                if (myTxType != eTxType.eTx1090Mode_4B)
                {
                    switch (cboMode.SelectedIndex)
                    {
                        case 2:
                            // Under 4A, index 2 stored "N/A" as the address, so it is parsed only
                            // for other types. Parsing is hex, so "000ABC" gives 2748, and a
                            // failed parse gives 0.
                            if (myTxType != eTxType.eTx1090Mode_4A)
                                numAAOrig.Value = Int32.TryParse(dgdTransmitter[4, dgdTransmitter.CurrentRow.Index].Value.ToString(), NumberStyles.HexNumber, null, out tmpint) ? tmpint : 0;
                            break;
                        case 4:
                            numAAOrig.Value = Int32.TryParse(dgdTransmitter[4, dgdTransmitter.CurrentRow.Index].Value.ToString(), NumberStyles.HexNumber, null, out tmpint) ? tmpint : 0;
                            break;
                        case 5:
                            numAAOrig.Value = Int32.TryParse(dgdTransmitter[4, dgdTransmitter.CurrentRow.Index].Value.ToString(), NumberStyles.HexNumber, null, out tmpint) ? tmpint : 0;
                            break;
                        case 6:
                            numAAOrig.Value = Int32.TryParse(dgdTransmitter[4, dgdTransmitter.CurrentRow.Index].Value.ToString(), NumberStyles.HexNumber, null, out tmpint) ? tmpint : 0;
                            break;
                        case 0:
                            numAAOrig.Value = Int32.TryParse(dgdTransmitter[4, dgdTransmitter.CurrentRow.Index].Value.ToString(), NumberStyles.HexNumber, null, out tmpint) ? tmpint : 0;
                            numAAInt.Value = Int32.TryParse(dgdTransmitter[5, dgdTransmitter.CurrentRow.Index].Value.ToString(), NumberStyles.HexNumber, null, out tmpint) ? tmpint : 0;
                            break;
                        case 3:
                            // The WS cells parse as numbers, so "05" gives 5, and any unparsable
                            // text gives 0.
                            numWS1.Value = Double.TryParse(dgdTransmitter[7, dgdTransmitter.CurrentRow.Index].Value.ToString(), out tmpdbl) ? tmpdbl : 0;
                            numWS2.Value = Double.TryParse(dgdTransmitter[8, dgdTransmitter.CurrentRow.Index].Value.ToString(), out tmpdbl) ? tmpdbl : 0;
                            break;
                    }
                }
                else
                {
                    switch (cboMode.SelectedIndex)
                    {
                        case 0:
                            numAAOrig.Value = Int32.TryParse(dgdTransmitter[4, dgdTransmitter.CurrentRow.Index].Value.ToString(), NumberStyles.HexNumber, null, out tmpint) ? tmpint : 0;
                            break;
                        case 1:
                            numWS1.Value = Double.TryParse(dgdTransmitter[7, dgdTransmitter.CurrentRow.Index].Value.ToString(), out tmpdbl) ? tmpdbl : 0;
                            numWS2.Value = Double.TryParse(dgdTransmitter[8, dgdTransmitter.CurrentRow.Index].Value.ToString(), out tmpdbl) ? tmpdbl : 0;
                            break;
                    }
                }

                numTime.Value = Convert.ToDouble(dgdTransmitter[14, dgdTransmitter.CurrentRow.Index].Value.ToString());
                cboRFSwitch.SelectedItem = dgdTransmitter[15, dgdTransmitter.CurrentRow.Index].Value.ToString();
                numPhase.Value = Convert.ToDouble(dgdTransmitter[9, dgdTransmitter.CurrentRow.Index].Value.ToString());
                numPwrLvl.Value = Convert.ToDouble(dgdTransmitter[10, dgdTransmitter.CurrentRow.Index].Value.ToString());
                numStart.Value = Convert.ToDouble(dgdTransmitter[11, dgdTransmitter.CurrentRow.Index].Value.ToString());
                numStop.Value = Convert.ToDouble(dgdTransmitter[12, dgdTransmitter.CurrentRow.Index].Value.ToString());
                // The rate is parsed with the invariant culture, matching the invariant "F1" text
                // that AddFrameMessage writes.
                numRate.Value = Convert.ToDouble(dgdTransmitter[13, dgdTransmitter.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture);

                changingRow = false;
            }
        }

        /// <summary>
        /// Appends mask rows to Tables[1], setting the id in column 0 and the name in column 1.
        /// Existing rows are not cleared, and column 3, which AddFrameMessage reads as the mask
        /// value, is not set here. For types other than 4B, eModeS adds six names with ids 1 to 6
        /// and eModeSReply adds one. Under 4B only eModeS adds a row, and any other mode adds
        /// nothing.
        /// </summary>
        public void PopulateMasksTable(TPGEUtilities.eModeTransmission emode)
        {
            DataRow newRow;

            if (myTxType != eTxType.eTx1090Mode_4B)
            {
                switch (emode)
                {
                    case eModeTransmission.eModeS:
                        newRow = dataSetTransmitter.Tables[1].NewRow();
                        newRow[0] = 1;
                        newRow[1] = "Mode A";
                        dataSetTransmitter.Tables[1].Rows.Add(newRow);

                        newRow = dataSetTransmitter.Tables[1].NewRow();
                        newRow[0] = 2;
                        newRow[1] = "Mode C";
                        dataSetTransmitter.Tables[1].Rows.Add(newRow);

                        newRow = dataSetTransmitter.Tables[1].NewRow();
                        newRow[0] = 3;
                        newRow[1] = "Mode A Only All Call";
                        dataSetTransmitter.Tables[1].Rows.Add(newRow);

                        newRow = dataSetTransmitter.Tables[1].NewRow();
                        newRow[0] = 4;
                        newRow[1] = "Mode C Only All Call";
                        dataSetTransmitter.Tables[1].Rows.Add(newRow);

                        newRow = dataSetTransmitter.Tables[1].NewRow();
                        newRow[0] = 5;
                        newRow[1] = "Mode A/Mode S All Call";
                        dataSetTransmitter.Tables[1].Rows.Add(newRow);

                        newRow = dataSetTransmitter.Tables[1].NewRow();
                        newRow[0] = 6;
                        newRow[1] = "Mode C/Mode S All Call";
                        dataSetTransmitter.Tables[1].Rows.Add(newRow);
                        break;
                    case eModeTransmission.eModeSReply:
                        newRow = dataSetTransmitter.Tables[1].NewRow();
                        newRow[0] = 1;
                        newRow[1] = "Mode C Reply";
                        dataSetTransmitter.Tables[1].Rows.Add(newRow);
                        break;
                }
            }
            else { 
                switch (emode)
                {
                    case eModeTransmission.eModeS:
                        newRow = dataSetTransmitter.Tables[1].NewRow();
                        newRow[0] = 1;
                        newRow[1] = "Mode C Reply";
                        dataSetTransmitter.Tables[1].Rows.Add(newRow);
                        break;
                }
            }
        }

        #region Loading and saving blocks
        /// <summary>
        /// Loads block files.
        /// </summary>
        /// <param name="pathfilename">File to load.</param>
        /// <param name="title">File title to check.</param>
        /// <param name="errormsg">If there is an error, the error message.</param>
        /// <returns>Returns true if there are no errors.</returns>
        public bool LoadBlock(string pathfilename, string title, byte oemselected, ref double ownlat, ref double ownlong, ref double ownalt, ref double ownnsv, ref double ownewv, ref double ownvr, ref int ownmsaa, ref double ownheading, ref string errormsg)
        {
            // Expects, in order: a title line, "Block Definition", a settings header and values,
            // "Block Data Definition", a column header and data lines, then optionally "Own
            // Aircraft Position" with its header and one value line.
            double tmpdbl = 0;
            bool rtnvalue = true, tmpbol = false;
            short framenumber = 0;
            int tmpint = 0;
            // One row array is reused for every data line, and indexes 0 to 17 are all reassigned
            // on each pass.
            string[] cfg, row = new string[this.dgdTransmitter.Columns.Count];
            string line;

            try
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(pathfilename))
                {
                    line = sr.ReadLine();
                    // The first line must contain the given title or "Block Transmission",
                    // compared case-insensitively. An empty file yields a null line, whose ToUpper
                    // throws into the outer catch.
                    if ((line.ToUpper().Contains(title.ToUpper())) || (line.ToUpper().Contains("Block Transmission".ToUpper())))
                    {
                        line = sr.ReadLine();
                        if (line.ToUpper().Contains("Block Definition".ToUpper()))
                        {
                            // The header line is skipped; only the following value line is split.
                            line = sr.ReadLine(); //frame period, bad parity, mode, send, miss, no limit,transmissions
                            line = sr.ReadLine(); //values
                            cfg = line.Split(',');

                            // Each setting has its own try, so a missing field or a value the
                            // control rejects leaves that control unchanged. Unparsable values
                            // fall back to period 0, parity false, send 1, miss 1, no limit true
                            // and count 1.
                            try { this.numFramePeriod.Value = Double.TryParse(cfg[0], out tmpdbl) ? tmpdbl : 0; } catch { }
                            try { this.chkBadParity.Checked = Boolean.TryParse(cfg[1], out tmpbol) ? tmpbol : false; } catch { }
                            // Continuous mode is checked exactly when the field contains
                            // "Continuous", the word SaveBlock writes in place of "Interrupt".
                            try { this.chkTxMode.Checked = (cfg[2].Contains("Continuous")); } catch { }
                            try { this.numSending.Value = Double.TryParse(cfg[3], out tmpdbl) ? tmpdbl : 1; } catch { }
                            try { this.numMissing.Value = Double.TryParse(cfg[4], out tmpdbl) ? tmpdbl : 1; } catch { }
                            try { this.chkNoLimit.Checked = Boolean.TryParse(cfg[5], out tmpbol) ? tmpbol : true; } catch { }
                            try { this.numNTx.Value = Double.TryParse(cfg[6], out tmpdbl) ? tmpdbl : 1; } catch { }

                            line = sr.ReadLine();
                            // If this header is absent, the grid is left untouched and the method
                            // still returns true.
                            if (line.ToUpper().Contains("Block Data Definition".ToUpper()))
                            {
                                // The grid is emptied before loading, so a failure partway through
                                // leaves only the rows read so far.
                                this.dgdTransmitter.Rows.Clear();
                                line = sr.ReadLine(); //Frame, Mode, Name, Value, AA Orig., AA Int., Time(us), Output Level, Tx Channel, Tx Path
                                line = sr.ReadLine(); //values
                                // Data lines are read until the own-aircraft header or the end of
                                // the file.
                                while ((line != null) && !line.ToUpper().Contains("Own Aircraft Position".ToUpper()))
                                {
                                    cfg = line.Split(',');

                                    // Frames are renumbered from 1 in file order, and the saved
                                    // number in field 0 is ignored.
                                    framenumber++;

                                    row[0] = framenumber.ToString();
                                    row[1] = cfg[1];
                                    row[2] = cfg[2];
                                    // Drops the leading apostrophe that SaveBlock writes before
                                    // the frame value. ATCRBS Reply values are then padded to four
                                    // characters, so "'12" becomes "0012". An empty field makes
                                    // Remove throw into the outer catch.
                                    row[3] = (cfg[1].Contains("ATCRBS Reply")) ? cfg[3].Remove(0, 1).PadLeft(4, '0') : cfg[3].Remove(0, 1);
                                    row[4] = cfg[4];
                                    row[5] = cfg[5];
                                    // The file order differs from the grid order: fields 6 to 10
                                    // are phase, power, channel, path and time, matching the
                                    // columns SaveBlock writes.
                                    row[6] = cfg[8]; //Channel
                                    row[7] = "N/A";
                                    row[8] = "N/A";
                                    row[9] = cfg[6];
                                    row[10] = cfg[7];
                                    // Start, stop, rate, the AC flag and quantity are not stored
                                    // in the file, so they reset to "0" or "False", and the WS
                                    // columns become "N/A".
                                    row[11] = "0";
                                    row[12] = "0";
                                    row[13] = "0";
                                    row[14] = cfg[10];
                                    row[16] = "False";
                                    row[15] = cfg[9]; //Switch RF
                                    row[17] = "0";                                    

                                    // The row is made with its values before it is added: a row added from values is
                                    // entered (its RowEnter reading its cells) before they are set, under Mono.
                                    DataGridViewRow gridRow = new DataGridViewRow();
                                    gridRow.CreateCells(this.dgdTransmitter, row);
                                    this.dgdTransmitter.Rows.Add(gridRow);

                                    line = sr.ReadLine();
                                }

                                // The own-aircraft section is optional. Without it, the ref
                                // position values keep whatever the caller passed in.
                                if ((line != null) && line.ToUpper().Contains("Own Aircraft Position".ToUpper()))
                                {
                                    line = sr.ReadLine(); //Latitude, Longitude, Altitude, North South Velocity, East West Velocity, Vertical Rate, Mode S Address
                                    line = sr.ReadLine(); //values

                                    //aircraft simulator values
                                    cfg = line.Split(',');
                                    // A bad number here throws into the outer catch, so the method
                                    // returns false after the grid and settings have already been
                                    // replaced.
                                    ownlat = Convert.ToDouble(cfg[0]);
                                    ownlong = Convert.ToDouble(cfg[1]);
                                    ownalt = Convert.ToDouble(cfg[2]);
                                    ownnsv = Convert.ToDouble(cfg[3]);
                                    ownewv = Convert.ToDouble(cfg[4]);
                                    ownvr = Convert.ToDouble(cfg[5]);
                                    // An unparsable address field gives 1.
                                    ownmsaa = Int32.TryParse(cfg[6], out tmpint) ? tmpint : 1;

                                    try
                                    {
                                        // A missing eighth field or bad heading text gives a
                                        // heading of 0 instead of failing the load.
                                        ownheading = Convert.ToDouble(cfg[7]);
                                    }
                                    catch
                                    {
                                        ownheading = 0;
                                    }
                                }
                            }
                        }
                        else
                        {
                            rtnvalue = false;
                            // Reached when the second line lacks "Block Definition".
                            errormsg = "Load TCAS Block Transmission File - Invalid file (" + pathfilename + ").";
                        }
                    }
                    else
                    {
                        rtnvalue = false;
                        errormsg = "Load TCAS Block Transmission File - Invalid file (" + pathfilename + ").";
                    }
                }
            }
            catch (Exception ex)
            {
                rtnvalue = false;
                // Any read, parse or index failure above ends here, and the exception message is
                // appended to the error text.
                errormsg = "Load TCAS Block Transmission File - The file could not be read." + ex.Message + "(" + pathfilename + ").";
            }

            return rtnvalue;
        }

        /// <summary>
        /// Save block files.
        /// </summary>
        /// <param name="pathfilename">File to save.</param>
        /// <param name="title">File title to save</param>
        /// <param name="errormsg">If there is an error, the error message.</param>
        /// <returns>Returns true if there are no errors.</returns>
        public bool SaveBlock(string pathfilename, string title, byte oemselected, double lat, double dlong, double alt, double nsv, double ewv, double vr, int msaa, double heading, ref string errormsg)
        {
            // Writes the same sections LoadBlock expects. The title line goes first, and LoadBlock
            // accepts it when it contains the title it is given.
            StringBuilder line = new StringBuilder();
            bool rtnvalue = true;

            try
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(pathfilename))
                {
                    sw.WriteLine(title);
                    sw.WriteLine("Block Definition");
                    sw.WriteLine("Frame Period, Bad Parity, Mode, Send, Miss, No Limit, No. Transmissions");

                    line.Append(numFramePeriod.Value);
                    line.Append(",");
                    line.Append(chkBadParity.Checked);
                    line.Append(",");
                    line.Append(chkTxMode.Checked ? "Continuous" : "Interrupt");
                    line.Append(",");
                    line.Append(numSending.Value);
                    line.Append(",");
                    line.Append(numMissing.Value);
                    line.Append(",");
                    line.Append(chkNoLimit.Checked.ToString());
                    line.Append(",");
                    // With no limit, the count field is written as 1 rather than the control
                    // value.
                    line.Append(chkNoLimit.Checked ? "1" : numNTx.Value.ToString());
                    sw.WriteLine(line.ToString());
                    // The builder is cleared after each line so it can be reused for the next one.
                    line.Remove(0, line.Length);

                    sw.WriteLine("Block Data Definition");
                    // Only 11 grid fields are saved, in this order. Start, stop, rate, AC,
                    // quantity and the WS columns are not written.
                    sw.WriteLine("Number,Mode,Name,Frame,AA Orig.,AA Int.,Phase, Power Level, Tx Channel, Tx Path, Time(us)");
                    for (int i = 0; i < dgdTransmitter.Rows.Count; i++)
                    {
                        // A null cell, such as the columns left unset when a row had no mode or
                        // mask, throws into the catch, leaving a partly written file.
                        line.Append(dgdTransmitter[0, i].Value.ToString());
                        line.Append(",");
                        line.Append(dgdTransmitter[1, i].Value.ToString());
                        line.Append(",");
                        line.Append(dgdTransmitter[2, i].Value.ToString());
                        line.Append(",");
                        // The apostrophe written before the frame value is the one LoadBlock
                        // strips.
                        line.Append("'");
                        line.Append(dgdTransmitter[3, i].Value.ToString());
                        line.Append(",");
                        line.Append(dgdTransmitter[4, i].Value.ToString());
                        line.Append(",");
                        line.Append(dgdTransmitter[5, i].Value.ToString());
                        line.Append(",");
                        line.Append(dgdTransmitter[9, i].Value.ToString());
                        line.Append(",");
                        line.Append(dgdTransmitter[10, i].Value.ToString());
                        line.Append(",");
                        line.Append(dgdTransmitter[6, i].Value.ToString());
                        line.Append(",");
                        line.Append(dgdTransmitter[15, i].Value.ToString());
                        line.Append(",");
                        line.Append(dgdTransmitter[14, i].Value.ToString());
                        sw.WriteLine(line.ToString());
                        line.Remove(0, line.Length);
                    }

                    sw.WriteLine("Own Aircraft Position");
                    sw.WriteLine("Latitude, Longitude, Altitude, North South Velocity, East West Velocity, Vertical Rate, Mode S Address, Heading");
                    // These values are written in the order LoadBlock assigns them. The heading is
                    // the eighth field, which LoadBlock reads as optional.
                    line.Append(lat);
                    line.Append(",");
                    line.Append(dlong);
                    line.Append(",");
                    line.Append(alt);
                    line.Append(",");
                    line.Append(nsv);
                    line.Append(",");
                    line.Append(ewv);
                    line.Append(",");
                    line.Append(vr);
                    line.Append(",");
                    line.Append(msaa);
                    line.Append(",");
                    line.Append(heading);
                    sw.WriteLine(line.ToString());
                    line.Remove(0, line.Length);
                }
            }
            catch (Exception ex)
            {
                // Any write failure returns false with the exception message and path in errormsg.
                errormsg = "Save TCAS Block Transmission File - The file could not be save." + ex.Message + "(" + pathfilename + ").";
                rtnvalue = false;
            }

            return rtnvalue;
        }

        #endregion
    }
}
