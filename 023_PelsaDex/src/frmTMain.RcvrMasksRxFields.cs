/*
 * Event handlers for the receiver trap, highlight and custom mask/pattern screens, plus a builder
 * that turns the selected received message into read-only field softkeys. Grid edits send one mask
 * ID and value to myContainer and then reload the matching collection through the FromUIToDB_
 * methods, while a group selection reloads the masks of the group whose ID sits in column 0. The
 * button handlers run on their own Text change: they act only when the text holds a progress word
 * such as "Clearing" or "Selecting", then put back the idle label and mirror it into a column of
 * row 0 of the first table of currentDataSet. CreateRxFieldsDetailSoftkeys packs the selected
 * receiver row into 14 bytes, has myContainer decode it into a DataTable, fills the detail grid
 * row by row from that table and returns one SoftKey per field of a known format.
 */
using System;
using System.IO.Ports;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DorbeVan;
using TPGEMessage;
using AlvaLor;
using TPGEUtilities;
using TPGEExportData;
using System.Collections;
using System.Data;
using System.Linq.Expressions;
using System.Security.Cryptography;
using NationalInstruments.UI.WindowsForms;
using System.Runtime.Remoting.Proxies;


namespace PelsaDex
{
    public partial class frmTMain : Form
    {

        #region "RCVR Events" 

        #region Region Maks and Patterns
        /// <summary>
        /// Fires when the trap grid's current cell becomes dirty; the mask ID is read from column 0
        /// of that row and the new value from the current cell itself, so a Boolean cell value
        /// converts to 1 or 0 through Convert.ToInt32.
        /// </summary>
        private void HandleEventTrapOnCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            int iRows = tcasrcvrTrap.dgdTrap.CurrentCell.RowIndex;
            int iColumns = tcasrcvrTrap.dgdTrap.CurrentCell.ColumnIndex;
            myContainer.SetTrapMaskID(Convert.ToInt32(tcasrcvrTrap.dgdTrap[0, iRows].Value.ToString()),  Convert.ToInt32(tcasrcvrTrap.dgdTrap[iColumns, iRows].Value));
            // Runs after the container has been updated so the reloaded trapped collection
            // includes the change just made.
            FromUIToDB_ReadMasksTrappedCollection();
        }

        /// <summary>
        /// The null check matters because the selection can change while no row is current, for
        /// example while the grid is being refilled; column 0 of the current row is parsed as the
        /// Int16 group ID.
        /// </summary>
        private void HandleEventGroupsOnSelectionChanged(object sender, EventArgs e)
        {
            if (tcasrcvrTrap.dgdGroups.CurrentRow != null)
            {
                FromUIToDB_ReadFilteredMasksCollection(Convert.ToInt16(tcasrcvrTrap.dgdGroups[0, tcasrcvrTrap.dgdGroups.CurrentRow.Index].Value.ToString()));
            }
        }
 
        /// <summary>
        /// Builds full-width mask and pattern bit strings from the two hex text boxes and hands
        /// both to the container in one call.
        /// </summary>
        private void UpdateCustomizeMask()
        {
            // GetBinFormat receives four bits per character of MaxLength; the result is
            // left-padded to 112 characters and then right-padded to 144. With MaxLength 28 the
            // width is 112, PadLeft adds nothing, and PadRight appends 32 zeros at the end.
            string sMask    = mytools.GetBinFormat(tcasrcvrCustomMask.txtMask.Text   , tcasrcvrCustomMask.txtMask.MaxLength    * 4).PadLeft(  112,'0').PadRight(144,'0');
            string sPattern = mytools.GetBinFormat(tcasrcvrCustomMask.txtPattern.Text, tcasrcvrCustomMask.txtPattern.MaxLength * 4).PadLeft(  112,'0').PadRight(144,'0');
            byte[] bMask    = mytools.GetBytes(sMask);
            byte[] bPattern = mytools.GetBytes(sPattern);
            // The enable flag is 1 as soon as any mask bit is set and 0 for an all-zero mask; the
            // same flag is also passed for the pattern, so the pattern is enabled or disabled
            // along with the mask rather than by its own bits.
            int    nMask    = (sMask.IndexOf('1') < 0) ? 0 : 1;

            myContainer.SetMaskPattern(bMask, nMask, bPattern, nMask);
        }

        /// <summary>
        /// Sends an all-zero 144-character mask and pattern, so nMask always comes out 0 here and
        /// both are passed as disabled.
        /// </summary>
        private void InitCustomizeMask()
        {
            string sMask = "0".PadRight(144, '0');
            string sPattern = "0".PadRight(144, '0');
            byte[] bMask = mytools.GetBytes(sMask);
            byte[] bPattern = mytools.GetBytes(sPattern);
            int nMask = (sMask.IndexOf('1') < 0) ? 0 : 1;
            myContainer.SetMaskPattern(bMask, nMask, bPattern, nMask);
        }

        private void HandleEventBitPatternOnClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Acts only when the button text contains "Clearing"; setting the text back to the idle
        /// label raises this handler again, but the check then fails, which ends the chain.
        /// </summary>
        private void HandleEventClearAllBitsMaskOnTextChanged(object sender, EventArgs e)
        {
            Button btnText = (Button)sender;

            try
            {
                if (btnText.Text.ToString().Contains("Clearing"))
                {
                    // The clear happens before the label is reset so the button keeps showing
                    // progress text while the mask is cleared.
                    tcasrcvrCustomMask.ClearAllBitsMask();
                    btnText.Text = "Clear All Bits Mask";
                    // Column 4 of row 0 holds this button's label in the data set, so the stored
                    // label matches the button again.
                    currentDataSet.Tables[0].Rows[0][4] = "Clear All Bits Mask";
                }
            }
            catch (Exception ex)
            {
                // On failure the label and data-set column are still reset so the button does not
                // stay showing the progress text.
                string exMesseage = ex.Message;
                btnText.Text = "Clear All Bits Mask";
                currentDataSet.Tables[0].Rows[0][4] = "Clear All Bits Mask";
            }
        }

        /// <summary>
        /// Same pattern as the clear-mask handler, keyed on "Clearing", but it zeroes the pattern
        /// and keeps its label in column 6 of row 0.
        /// </summary>
        private void HandleEventClearAllBitsPatternOnTextChanged(object sender, EventArgs e)
        {
            Button btnText = (Button)sender;

            try
            {
                if (btnText.Text.ToString().Contains("Clearing"))
                {
                    tcasrcvrCustomMask.Set0sPattern();
                    btnText.Text = "Set 0's Pattern";
                    currentDataSet.Tables[0].Rows[0][6] = "Set 0's Pattern";
                }
            }
            catch (Exception ex)
            {
                string exMesseage = ex.Message;
                btnText.Text = "Set 0's Pattern";
                currentDataSet.Tables[0].Rows[0][6] = "Set 0's Pattern";
            }
        }

        /// <summary>
        /// Keyed on "Setting"; sets every mask bit and keeps the label in column 3 of row 0, with
        /// the catch block putting the label back just like the success path.
        /// </summary>
        private void HandleEventSetAllBitsMaskOnTextChanged(object sender, EventArgs e)
        {
            Button btnText = (Button)sender;

            try
            {
                if (btnText.Text.ToString().Contains("Setting"))
                {
                    tcasrcvrCustomMask.SetAllBitsMask();
                    btnText.Text = "Set All Bits Mask";
                    currentDataSet.Tables[0].Rows[0][3] = "Set All Bits Mask";
                }
            }
            catch (Exception ex)
            {
                string exMesseage = ex.Message;
                btnText.Text = "Set All Bits Mask";
                currentDataSet.Tables[0].Rows[0][3] = "Set All Bits Mask";
            }
        }
        /// <summary>
        /// Keyed on "Setting"; fills the pattern with ones and keeps the label in column 5 of row
        /// 0.
        /// </summary>
        private void HandleEventSetAllBitsPatternOnTextChanged(object sender, EventArgs e)
        {
            Button btnText = (Button)sender;

            try
            {
                if (btnText.Text.ToString().Contains("Setting"))
                {
                    tcasrcvrCustomMask.Set1sPattern();
                    btnText.Text = "Set 1's Pattern";
                    currentDataSet.Tables[0].Rows[0][5] = "Set 1's Pattern";
                }
            }
            catch (Exception ex)
            {
                string exMesseage = ex.Message;
                btnText.Text = "Set 1's Pattern";
                currentDataSet.Tables[0].Rows[0][5] = "Set 1's Pattern";
            }
        }

       

        /// <summary>
        /// The combo Tag is a comma-separated list; element 1 is parsed as the CRC index and
        /// element 2 is the CRC type, so the Tag needs at least three parts or indexing throws.
        /// </summary>
        private void HandleEventNBitsOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            string[] sTags = cbo.Tag.ToString().Split(',');

            int iWhichCRC = Convert.ToInt16(sTags[1]);
            string sTypeCRC = sTags[2];
            // Only while a custom mask is still loading: this sets AuthorizedRefreshPages and
            // clears LoadingCustomMask, so it takes effect once per load and later index changes
            // do nothing.
            if ((iWhichCRC >= 0) && (sTypeCRC.Length > 0) && (tcasrcvrCustomMask.LoadingCustomMask))
            {
                AuthorizedRefreshPages = true;
                tcasrcvrCustomMask.LoadingCustomMask = false;
            }
        }

        /// <summary>
        /// Uses the same three-part Tag layout as the NBits combo box to decide whether this text
        /// box belongs to a valid CRC entry.
        /// </summary>
        private void HandleEventMaskOnTextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            string[] sTags = txt.Tag.ToString().Split(',');

            int iWhichCRC = Convert.ToInt16(sTags[1]);
            string sTypeCRC = sTags[2];
            if ((iWhichCRC >= 0) && (sTypeCRC.Length > 0))
            {
                // Left-padding to MaxLength keeps the bit width fixed; with MaxLength 4 the text
                // "1F" becomes "001F" and is converted with a width of 16 bits.
                string sValue = txt.Text.PadLeft(txt.MaxLength, '0');

                tcasrcvrCustomMask.SetBitMask(mytools.GetBinFormat(sValue, txt.MaxLength * 4));                
            }
        }

        private void HandleEventMaskBitsOnCheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Mirror of the mask handler, but the converted bits go to SetBitPattern instead of
        /// SetBitMask.
        /// </summary>
        private void HandleEventPatternOnTextChanged(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            string[] sTags = txt.Tag.ToString().Split(',');

            int iWhichCRC = Convert.ToInt16(sTags[1]);
            string sTypeCRC = sTags[2];
            if ((iWhichCRC >= 0) && (sTypeCRC.Length > 0))
            {
                string sValue = txt.Text.PadLeft(txt.MaxLength, '0');

                tcasrcvrCustomMask.SetBitPattern(mytools.GetBinFormat(sValue, txt.MaxLength * 4));                 
            }
        }
        #endregion


        #region Hilite Maks and patterns
        /// <summary>
        /// Runs when the highlight Select All button's text changes and does its work only while
        /// the text holds "Selecting".
        /// </summary>
        private void HandldeEventHiLiteSelectAllOnTextChanged(object sender, EventArgs e)
        {
           Button btnText = (Button)sender;

            try
            {
                if (btnText.Text.ToString().Contains("Selecting"))
                {                   
                    // Passing 1 selects every highlight mask in the container before the grids are
                    // reloaded.
                    myContainer.SetHiLiteMask(1);
                    btnText.Text = "Select All";
                    // WriteValue pushes the restored label into the bound source right away
                    // instead of waiting for validation.
                    btnText.DataBindings["Text"].WriteValue();  // Force DataBinding write                    
                    // AcceptChanges commits pending edits before column 2 of row 0 is written, so
                    // that write is left as a new pending change.
                    currentDataSet.AcceptChanges();
                    currentDataSet.Tables[0].Rows[0][2] = "Select All";
                    // Reloads the highlight masks of the selected group and then the highlighted
                    // collection; a null CurrentRow throws here and ends in the catch block, which
                    // only reads the message.
                    FromUIToDB_ReadHiLiteMasksCollection(Convert.ToInt16(tcasrcvrHigh.dgdGroups[0, tcasrcvrHigh.dgdGroups.CurrentRow.Index].Value.ToString()));
                    FromUIToDB_ReadMasksHilitedCollection();
                }
            }
            catch (Exception ex)
            {
                string exMesseage = ex.Message;
            }

        }

        /// <summary>
        /// Counterpart of Select All keyed on "Unselecting": passes 0 to clear every highlight mask
        /// and keeps its label in column 3 of row 0.
        /// </summary>
        private void HandleEventHiLiteUnselectAllOnTextChanged(object sender, EventArgs e)
        {
            Button btnText = (Button)sender;

            try
            {
                if (btnText.Text.ToString().Contains("Unselecting"))
                {
                    myContainer.SetHiLiteMask(0);
                    btnText.Text = "Unselect All";
                    btnText.DataBindings["Text"].WriteValue();
                    currentDataSet.AcceptChanges();
                    currentDataSet.Tables[0].Rows[0][3] = "Unselect All";
                    FromUIToDB_ReadHiLiteMasksCollection(Convert.ToInt16(tcasrcvrHigh.dgdGroups[0, tcasrcvrHigh.dgdGroups.CurrentRow.Index].Value.ToString()));
                    FromUIToDB_ReadMasksHilitedCollection();
                }
            }
            catch (Exception ex)
            {
                string exMesseage = ex.Message;
            }
        }

        /// <summary>
        /// Highlight version of the trap cell handler: the ID comes from column 0 of the current
        /// row, the value from the current cell, and the highlighted collection is reloaded
        /// afterwards.
        /// </summary>
        private void HandleEventHiLiteOnCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            int iRows = tcasrcvrHigh.dgdTrap.CurrentCell.RowIndex;
            int iColumns = tcasrcvrHigh.dgdTrap.CurrentCell.ColumnIndex;
            myContainer.SetHiLiteMaskID(Convert.ToInt32(tcasrcvrHigh.dgdTrap[0, iRows].Value.ToString()), Convert.ToInt32(tcasrcvrHigh.dgdTrap[iColumns, iRows].Value));
            FromUIToDB_ReadMasksHilitedCollection();
        }

        /// <summary>
        /// Reloads the highlight masks for the newly selected group; the null check skips changes
        /// that leave no current row.
        /// </summary>
        private void HandleEventHiliteGroupsOnSelectionChanged(object sender, EventArgs e)
        {
            if (tcasrcvrHigh.dgdGroups.CurrentRow != null)
            {
                FromUIToDB_ReadHiLiteMasksCollection(Convert.ToInt16(tcasrcvrHigh.dgdGroups[0, tcasrcvrHigh.dgdGroups.CurrentRow.Index].Value.ToString()));
            }
        }
        #endregion
        
 
        /// <summary>
        /// Returns an empty list when no receiver row is selected. Cells of the selected row used
        /// here: 0 squitter number, 1 type ("UAT" or not), 2 description, 4 name, 5 hex contents, 8
        /// bit count.
        /// </summary>
        ArrayList CreateRxFieldsDetailSoftkeys()
        {
            Type FormatEnumType = typeof(eFieldFormats);

            SoftKey sk;
            ArrayList arL = new ArrayList();
            DataTable dtRxFieldDetail;
            bool bIsVisible,bIsEditable, bIsRelative;
            // DO260 is set only on the non-UAT path. DisplaySurfacePosition is set while rows are
            // walked (coding 117) and read by later rows with coding 104, so row order in the
            // decoded table decides its value.
            byte DO260=0, DisplaySurfacePosition = 0;
            double dValue=0;
            
            if (tcasrcvrScreen.dgdRcvr.SelectedRows.Count > 0)
            {
                int iSquitterNumber = Convert.ToInt32(tcasrcvrScreen.dgdRcvr.SelectedRows[0].Cells[0].Value.ToString());
                // Surface-position decoding is chosen only when the processor is XPDR and cell 2
                // mentions "Surface Position"; in that case squitter ID 0 is sent instead of the
                // row's number.
                bool DoSurfacePosition = WhichEProcessor == eEProcessor.XPDR && tcasrcvrScreen.dgdRcvr.SelectedRows[0].Cells[2].Value.ToString().Contains("Surface Position");
                myContainer.SetSquitterID(DoSurfacePosition ? 0 : iSquitterNumber);
                // SetDO260(1) is called before decoding; on the non-UAT path the value is read
                // back from the container after decoding.
                myContainer.SetDO260(1);
                if (tcasrcvrScreen.dgdRcvr.SelectedRows[0].Cells[1].Value.ToString().Contains("UAT"))
                {
                    // UAT rows are decoded from the squitter number alone, with no byte buffer
                    // built.
                    dtRxFieldDetail = myContainer.GetUATIDFieldsCollection(iSquitterNumber);
                }
                else
                {
                    // 14 bytes hold exactly the 112 bits that the packing loop below reads eight
                    // at a time.
                    byte[] myTarget = new byte[14];
                    
                    byte bNBits = Convert.ToByte(tcasrcvrScreen.dgdRcvr.SelectedRows[0].Cells[8].Value.ToString());
                    string lsContents = tcasrcvrScreen.dgdRcvr.SelectedRows[0].Cells[5].Value.ToString();
                    string lsMessage = mytools.GetBinFormat(lsContents.Trim(), bNBits);
                    int myIndex = 0;
                    
                    // Normalizes the bit string to at least 112 characters. Strings of 56 to 111
                    // bits are left-padded with zeros; shorter ones get a two-hex-digit prefix,
                    // are reconverted and then right-padded so the data sits at the start.
                    if (lsMessage.Length < 112)
                    {
                        if (lsMessage.Length < 56)
                        {
                            // A compact index found from the name in cell 4 becomes the first
                            // prefix digit followed by "0"; for index 3 the contents become "30"
                            // plus the original hex.
                            int compactIndex = mytools.GetCompactGenName(tcasrcvrScreen.dgdRcvr.SelectedRows[0].Cells[4].Value.ToString());
                            if (compactIndex != -1)
                            {
                                lsContents = compactIndex.ToString() + "0" + lsContents;
                                lsMessage = mytools.GetBinFormat(lsContents.Trim(), bNBits);
                            }
                            else
                            {
                                // Without a compact index, a name equal to "TOP" in any letter
                                // case gets the prefix "80", and any other name gets "00".
                                if (tcasrcvrScreen.dgdRcvr.SelectedRows[0].Cells[4].Value.ToString().ToUpper().CompareTo("TOP") == 0)
                                {
                                    lsContents = "80" + lsContents;
                                }
                                else
                                {
                                    lsContents = "00" + lsContents;
                                }
                                lsMessage = mytools.GetBinFormat(lsContents.Trim(), bNBits);
                            }			
                            lsMessage = lsMessage.PadRight(112,'0');
                        }
                        else
                        {
                            lsMessage = lsMessage.PadLeft(112, '0');
                        }
                    }

                    // Converts each 8-character slice from base 2 into one byte, filling
                    // myTarget[0] to myTarget[13]; "10000000" becomes 128. Characters past 112 are
                    // never read.
                    for (int i = 0; i < 112; i += 8)
                    {
                        myTarget[myIndex++] = Convert.ToByte(lsMessage.Substring(i, 8), 2);
                    }
                    // The XPDR decoder is used only for the surface-position case; both decoders
                    // return the same table layout read below.
                    dtRxFieldDetail = DoSurfacePosition ? myContainer.XPDR_GetSquitterIDFieldsCollection(myTarget) : myContainer.GetSquitterIDFieldsCollection(myTarget);
                    DO260 = (byte)myContainer.GetDO260();
                }

                // The grid is refreshed from the table before any cell is written, so grid row i
                // and table row i describe the same field.
                tcasrxfieldsScreen.RefreshFieldsDataTable(eOwnerFieldDetails.Encoder, dtRxFieldDetail);
                
                // Table columns read: 1 name, 2 value, 3 unit, 4 start bit, 5 bit count, 6 format
                // name, 7 LSB, 8 note, 9 and 10 the two bound items, 11 precision, 12 relative
                // flag, 13 relative bool, 14 coding ID.
                for (int i = 0; i < dtRxFieldDetail.Rows.Count; i++)
                {
                    // Every row is made visible and read-only, so the returned softkeys only
                    // display decoded values.
                    bIsVisible = true;
                    bIsEditable = false;
                    bIsRelative = Convert.ToBoolean(dtRxFieldDetail.Rows[i][12].ToString());

                    if (bIsVisible)
                    {
                        // Column 6 holds an eFieldFormats name that is parsed and compared as a
                        // byte; a name not in the enum throws, and a known format without a case
                        // falls to default and gets no softkey.
                        switch (Convert.ToByte(Enum.Parse(FormatEnumType, dtRxFieldDetail.Rows[i][6].ToString())))
                        {
                                #region Octal 
                                // Octal fields show the raw value and take their display padding
                                // from column 11, the same column used for Precision.
                                case (byte)eFieldFormats.Octal:
                                    sk = new SoftKey();
                                    sk.Control.Name = "UCtrlOctalField";
                                    sk.Name = dtRxFieldDetail.Rows[i][1].ToString(); 
                                    sk.Control.StartBit = Convert.ToInt16(dtRxFieldDetail.Rows[i][4].ToString());
                                    sk.Control.MaxBits = Convert.ToInt16(dtRxFieldDetail.Rows[i][5].ToString());
                                    sk.Control.DisplayFormat = dtRxFieldDetail.Rows[i][6].ToString();
                                    sk.Control.LSB = Convert.ToDouble(dtRxFieldDetail.Rows[i][7].ToString());
                                    sk.Control.InitialValue = dtRxFieldDetail.Rows[i][2].ToString();
                                    sk.Control.Unit = dtRxFieldDetail.Rows[i][3].ToString();
                                    sk.Control.Note = dtRxFieldDetail.Rows[i][8].ToString();
                                    if (sk.Control.Items == null)
                                        sk.Control.Items = new ArrayList();
                                    sk.Control.Items.Add(dtRxFieldDetail.Rows[i][9].ToString()); 
                                    sk.Control.Items.Add(dtRxFieldDetail.Rows[i][10].ToString()); 
                                    sk.Control.Precision = dtRxFieldDetail.Rows[i][11].ToString();
                                    sk.Control.CodingID = 0;
                                    sk.Control.NItems = 2;
                                    sk.Control.Step = "1";
                                    sk.Control.DisplayPadding = Convert.ToInt16(dtRxFieldDetail.Rows[i][11].ToString());
                                    sk.Control.Format = "numeric";
                                    sk.Control.Editable = bIsEditable;
                                    sk.Control.Visible = bIsVisible;                                    
                                    sk.Control.Sender =
                                    tcasrxfieldsScreen.dgdTxFields.Rows[i];
                                    tcasrxfieldsScreen.dgdTxFields[2, i].Value = sk.Control.InitialValue;
                                    tcasrxfieldsScreen.dgdTxFields[9, i].Value = GetValueFormatted(sk.Control.DisplayFormat, dtRxFieldDetail.Rows[i][9].ToString(), sk.Control.DisplayPadding);
                                    // Unlike the other cases, column 10 is only space-padded to
                                    // the display width instead of passing through
                                    // GetValueFormatted.
                                    tcasrxfieldsScreen.dgdTxFields[10, i].Value = dtRxFieldDetail.Rows[i][10].ToString().PadLeft(sk.Control.DisplayPadding);

                                    arL.Add(sk);
                                    continue;
                                #endregion

                                #region Text
	                            // Relative character fields use the I-prefixed control and read
	                            // their companion Boolean from column 13.
	                            case (byte)eFieldFormats.Char:
                                    sk = new SoftKey();
                                    if (bIsRelative)
                                    {
                                        sk.Control.Name = "UCtrlICharField";
                                        sk.Control.RelativeBoolControl = Convert.ToBoolean(dtRxFieldDetail.Rows[i][13].ToString());
                                    }
                                    else
                                        sk.Control.Name = "UCtrlCharField" ;

                                    sk.Name = dtRxFieldDetail.Rows[i][1].ToString(); 
                                    sk.Control.StartBit = Convert.ToInt16(dtRxFieldDetail.Rows[i][4].ToString());
                                    sk.Control.MaxBits = Convert.ToInt16(dtRxFieldDetail.Rows[i][5].ToString());
                                    sk.Control.DisplayFormat = dtRxFieldDetail.Rows[i][6].ToString();
                                    sk.Control.LSB = Convert.ToDouble(dtRxFieldDetail.Rows[i][7].ToString());
                                    sk.Control.InitialValue = dtRxFieldDetail.Rows[i][2].ToString();
                                    sk.Control.Unit = dtRxFieldDetail.Rows[i][3].ToString();
                                    sk.Control.Note = dtRxFieldDetail.Rows[i][8].ToString();
                                    if (sk.Control.Items == null)
                                        sk.Control.Items = new ArrayList();
                                    sk.Control.Items.Add(dtRxFieldDetail.Rows[i][9].ToString()); 
                                    sk.Control.Items.Add(dtRxFieldDetail.Rows[i][10].ToString()); 
                                    sk.Control.Precision = dtRxFieldDetail.Rows[i][11].ToString();
                                    sk.Control.CodingID = 0;
                                    sk.Control.NItems = 2;
                                    sk.Control.Step = "1";
                                    // Integer division drops any partial digit: a 6-bit field gets
                                    // a padding of 1.
                                    sk.Control.DisplayPadding = (sk.Control.MaxBits / 4);
                                    sk.Control.Format = "numeric";
                                    sk.Control.Editable = bIsEditable;
                                    sk.Control.Visible = bIsVisible;                                    
                                    sk.Control.Sender = tcasrxfieldsScreen.dgdTxFields.Rows[i];
                                    tcasrxfieldsScreen.dgdTxFields[2, i].Value = sk.Control.InitialValue;
                                    tcasrxfieldsScreen.dgdTxFields[9, i].Value = GetValueFormatted(sk.Control.DisplayFormat, dtRxFieldDetail.Rows[i][9].ToString(), sk.Control.DisplayPadding);
                                    tcasrxfieldsScreen.dgdTxFields[10, i].Value = GetValueFormatted(sk.Control.DisplayFormat, dtRxFieldDetail.Rows[i][10].ToString(), sk.Control.DisplayPadding);

                                    arL.Add(sk);
                                   
                                    continue;
                                #endregion

                                #region numeric
                                // Decimal and Binary share one path; only the format text in
                                // column 6 changes how the value is parsed and formatted.
                                case (byte)eFieldFormats.Decimal:
                                case (byte)eFieldFormats.Binary:
                                    sk = new SoftKey();
                                    if (bIsRelative)
                                    {
                                        sk.Control.Name = "UCtrlIField";
                                        sk.Control.RelativeBoolControl = Convert.ToBoolean(dtRxFieldDetail.Rows[i][13].ToString());
                                    }
                                    else
                                        sk.Control.Name = "UCtrlField";

                                    sk.Name = dtRxFieldDetail.Rows[i][1].ToString(); 
                                    sk.Control.StartBit = Convert.ToInt16(dtRxFieldDetail.Rows[i][4].ToString());
                                    sk.Control.MaxBits = Convert.ToInt16(dtRxFieldDetail.Rows[i][5].ToString());
                                    sk.Control.DisplayFormat = dtRxFieldDetail.Rows[i][6].ToString();
                                    sk.Control.LSB = Convert.ToDouble(dtRxFieldDetail.Rows[i][7].ToString());
                                    // The raw text is parsed according to its format and then
                                    // reformatted with the precision from column 11 for the
                                    // control, while grid column 2 keeps the raw text.
                                    dValue = mytools.FieldValue(dtRxFieldDetail.Rows[i][2].ToString(), dtRxFieldDetail.Rows[i][6].ToString());
                                    sk.Control.InitialValue = mytools.FieldFormat(dValue, dtRxFieldDetail.Rows[i][6].ToString(), dtRxFieldDetail.Rows[i][11].ToString());
                                    sk.Control.Unit = dtRxFieldDetail.Rows[i][3].ToString();
                                    sk.Control.Note = dtRxFieldDetail.Rows[i][8].ToString();
                                    if (sk.Control.Items == null)
                                        sk.Control.Items = new ArrayList();
                                    sk.Control.Items.Add(dtRxFieldDetail.Rows[i][9].ToString()); 
                                    sk.Control.Items.Add(dtRxFieldDetail.Rows[i][10].ToString()); 
                                    sk.Control.Precision = dtRxFieldDetail.Rows[i][11].ToString();
                                    sk.Control.CodingID = 0;
                                    sk.Control.NItems = 2;
                                    sk.Control.Step = "1";
                                    // Rounds up so a partial digit still gets room: a 6-bit field
                                    // gives Ceiling(1.5) = 2, where the Char case gives 1.
                                    sk.Control.DisplayPadding = (int)Math.Ceiling(sk.Control.MaxBits / 4.0);
                                    sk.Control.Format = "numeric";
                                    sk.Control.Editable = bIsEditable;
                                    sk.Control.Visible = bIsVisible;                                    
                                    sk.Control.Enable = "Display.Detail";
                                    sk.Control.Sender = tcasrxfieldsScreen.dgdTxFields.Rows[i];
                                    tcasrxfieldsScreen.dgdTxFields[2, i].Value = dtRxFieldDetail.Rows[i][2].ToString();
                                    tcasrxfieldsScreen.dgdTxFields[9, i].Value = GetValueFormatted(sk.Control.DisplayFormat, dtRxFieldDetail.Rows[i][9].ToString(), sk.Control.DisplayPadding);
                                    tcasrxfieldsScreen.dgdTxFields[10, i].Value = GetValueFormatted(sk.Control.DisplayFormat, dtRxFieldDetail.Rows[i][10].ToString(), sk.Control.DisplayPadding);

                                    arL.Add(sk);
                                    continue;
                                #endregion

                                #region Codings
                                // Lookup fields take their coding ID from column 14 and their item
                                // lists from the container.
                                case (byte)eFieldFormats.Lookup:
                                    sk = new SoftKey();
                                    sk.Name = dtRxFieldDetail.Rows[i][1].ToString();
                                    sk.Control.CodingID = Convert.ToInt16(dtRxFieldDetail.Rows[i][14].ToString());

                                    if (sk.Control.Items == null)
                                        sk.Control.Items = new ArrayList();
                                    if (sk.Control.ItemsValue == null)
                                        sk.Control.ItemsValue = new ArrayList();
                                    // The container fills Items and ItemsValue by reference. The
                                    // extra argument is DisplaySurfacePosition for coding 104,
                                    // DO260 for codings 24 and 34, and 0 for all others.
                                    myContainer.GetListOFAttributtes(sk.Control.CodingID, sk.Control.CodingID == 104 ? DisplaySurfacePosition : sk.Control.CodingID == 24 || sk.Control.CodingID == 34 ? DO260 : (byte)0, ref sk.Control.Items, ref sk.Control.ItemsValue);

                                    sk.Control.MaxBits = Convert.ToInt16(dtRxFieldDetail.Rows[i][5].ToString());
                                    sk.Control.Step = "1";
                                    sk.Control.DisplayFormat = "D";
                                    sk.Control.DisplayPadding = sk.Control.MaxBits / 4;

                                    // A field is shown as a discrete text list when IsStrictlyList
                                    // accepts its item count for its bit width, or when its coding
                                    // ID is one of the listed exceptions.
                                    if (mytools.IsStrictlyList(sk.Control.Items.Count, sk.Control.MaxBits) || sk.Control.CodingID == 103 ||
                                        sk.Control.CodingID == 104 || sk.Control.CodingID == 32 ||
                                        sk.Control.CodingID == 33 || sk.Control.CodingID == 34)
                                    {
                                        sk.Control.Name = "UCtrlDiscreteText";
                                        sk.Control.Format = "discrete";
                                        // UAT rows take the initial text from the value column,
                                        // other rows from the note column (8).
                                        sk.Control.InitialValue = tcasrcvrScreen.dgdRcvr.SelectedRows[0].Cells[1].Value.ToString().Contains("UAT") ? dtRxFieldDetail.Rows[i][2].ToString() : dtRxFieldDetail.Rows[i][8].ToString();
                                        tcasrxfieldsScreen.dgdTxFields[2, i].Value = dtRxFieldDetail.Rows[i][2].ToString();
                                        tcasrxfieldsScreen.dgdTxFields[9, i].Value = GetValueFormatted(sk.Control.DisplayFormat, dtRxFieldDetail.Rows[i][9].ToString(), sk.Control.DisplayPadding);
                                        tcasrxfieldsScreen.dgdTxFields[10, i].Value = GetValueFormatted(sk.Control.DisplayFormat, dtRxFieldDetail.Rows[i][10].ToString(), sk.Control.DisplayPadding);

                                        // Coding 117 sets DisplaySurfacePosition to 1 when its
                                        // text contains "Longitudinal", which changes the item
                                        // list loaded for any coding-104 row after it.
                                        if (sk.Control.CodingID == 117)
                                        {
                                            DisplaySurfacePosition = (byte)(sk.Control.InitialValue.Contains("Longitudinal") ?  1 : 0);
                                        }                                        
                                    }
                                    else
                                    {
                                        // Numeric discrete fields append the name and the column 9
                                        // and 10 values after the container's items, so the last
                                        // two items are always those two values.
                                        sk.Control.Name = "UCtrlDiscreteNumeric";
                                        sk.Control.Items.Add(sk.Name);
                                        sk.Control.Items.Add(dtRxFieldDetail.Rows[i][9].ToString());
                                        sk.Control.Items.Add(dtRxFieldDetail.Rows[i][10].ToString());
                                        sk.Control.Step = "1";
                                        tcasrxfieldsScreen.dgdTxFields[9, i].Value = sk.Control.Items[sk.Control.Items.Count - 2];
                                        tcasrxfieldsScreen.dgdTxFields[10, i].Value = sk.Control.Items[sk.Control.Items.Count - 1];
                                        sk.Control.DisplayPadding = sk.Control.MaxBits / 4;
                                        sk.Control.Format = "numericdiscrete";
                                        sk.Control.InitialValue = dtRxFieldDetail.Rows[i][2].ToString();
                                        // A note that parses as a number, or an empty note, leaves
                                        // the field name as the displayed initial value and blanks
                                        // grid column 8; a non-numeric note is shown in both
                                        // places.
                                        if (dtRxFieldDetail.Rows[i][8].ToString().Length > 0)
                                        {
                                            if (double.TryParse(dtRxFieldDetail.Rows[i][8].ToString(), out dValue))
                                            {
                                                sk.Control.DInitialValue = sk.Name;
                                                tcasrxfieldsScreen.dgdTxFields[2, i].Value = sk.Control.InitialValue;
                                                tcasrxfieldsScreen.dgdTxFields[8, i].Value = "";
                                            }
                                            else
                                            {
                                                sk.Control.DInitialValue = dtRxFieldDetail.Rows[i][8].ToString();
                                                tcasrxfieldsScreen.dgdTxFields[2, i].Value = sk.Control.InitialValue;
                                                tcasrxfieldsScreen.dgdTxFields[8, i].Value = sk.Control.DInitialValue;
                                            }
                                        }
                                        else
                                        {
                                            sk.Control.DInitialValue = sk.Name;
                                            tcasrxfieldsScreen.dgdTxFields[2, i].Value = sk.Control.InitialValue;
                                            tcasrxfieldsScreen.dgdTxFields[8, i].Value = "";
                                        }
                                    }
                                    // The item count is taken after any items appended above, so
                                    // it includes the name and the two column values.
                                    sk.Control.NItems = sk.Control.Items.Count;
                                    sk.Control.StartBit = Convert.ToInt16(dtRxFieldDetail.Rows[i][4].ToString());
                                    sk.Control.Precision = dtRxFieldDetail.Rows[i][11].ToString();
                                    sk.Control.LSB = Convert.ToDouble(dtRxFieldDetail.Rows[i][7].ToString());
                                    sk.Control.Unit = dtRxFieldDetail.Rows[i][3].ToString();
                                    sk.Control.Note = dtRxFieldDetail.Rows[i][8].ToString();
                                    sk.Control.Editable = bIsEditable;
                                    sk.Control.Visible = bIsVisible;
                                    sk.Control.Enable = "Display.Detail";
                                    sk.Control.Sender = tcasrxfieldsScreen.dgdTxFields.Rows[i];
                                    arL.Add(sk);
                                    continue;
                                #endregion

                                #region text
                                // Data text fields use a text box control with string format "S"
                                // and a step of 32.
                                case (byte)eFieldFormats.DataText:
                                    sk = new SoftKey();
                                    sk.Name = dtRxFieldDetail.Rows[i][1].ToString();
                                    sk.Control.Name = "UCtrlTextBox"; 
                                    sk.Control.CodingID = Convert.ToInt16(dtRxFieldDetail.Rows[i][14].ToString());
                                    sk.Control.DisplayFormat = "S";
                                    sk.Control.Step = "32";
                                    sk.Control.MaxBits = Convert.ToInt16(dtRxFieldDetail.Rows[i][5].ToString());
                                    sk.Control.DisplayPadding = sk.Control.MaxBits / 4;
                                    sk.Control.InitialValue = dtRxFieldDetail.Rows[i][2].ToString();
                                    sk.Control.StartBit = Convert.ToInt16(dtRxFieldDetail.Rows[i][4].ToString());
                                    sk.Control.Precision = dtRxFieldDetail.Rows[i][11].ToString();
                                    sk.Control.LSB = Convert.ToDouble(dtRxFieldDetail.Rows[i][7].ToString());
                                    sk.Control.Unit = dtRxFieldDetail.Rows[i][3].ToString();
                                    sk.Control.Note = dtRxFieldDetail.Rows[i][8].ToString();
                                    sk.Control.Editable = bIsEditable;
                                    sk.Control.Visible = bIsVisible;
                                    sk.Control.Sender = tcasrxfieldsScreen.dgdTxFields.Rows[i];
                                    tcasrxfieldsScreen.dgdTxFields[2, i].Value = dtRxFieldDetail.Rows[i][2].ToString();
                                    tcasrxfieldsScreen.dgdTxFields[9, i].Value = GetValueFormatted(sk.Control.DisplayFormat, dtRxFieldDetail.Rows[i][9].ToString(), sk.Control.DisplayPadding);
                                    tcasrxfieldsScreen.dgdTxFields[10, i].Value = GetValueFormatted(sk.Control.DisplayFormat, dtRxFieldDetail.Rows[i][10].ToString(), sk.Control.DisplayPadding);
                                    arL.Add(sk);
                                    continue;

                                   #endregion

                                default:
                                    continue;
                           }
                    }
                    tcasrxfieldsScreen.dgdTxFields.Rows[i].Visible = bIsVisible;
                }

                // Clears the selection left in the detail grid after it is filled.
                tcasrxfieldsScreen.dgdTxFields.ClearSelection();
            }

            // The list follows table row order and leaves out rows whose format fell to default.
            return (arL);
        }

        #endregion

    }
}
