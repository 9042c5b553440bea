/*
 * Builds the editing softkeys for the fields of the selected coordination message and manages the
 * broadcast grid for one intruder. CreateMUFieldsDetailSoftkeys turns the selected coordination
 * row's hex text and control values into a 14-byte message. It asks myContainer to decode that
 * message into a field table, loads the table into tcasCoordinationMU and makes a SoftKey for each
 * visible field. UpdateCoordinationMU goes the other way: it re-encodes the edited table and
 * writes the hex frame back into column 9 of the same row. The broadcast methods map the squitter
 * type name to INTA or INTC, create broadcasts through currentScenario from the first mask row and
 * the matching scenario row, and share tcasBroadcasts.dataSetBroadcast, whose table 0 row 0 holds
 * the current times and flags and whose table 2 holds the mask row.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ServiceModel;
using System.Linq;

namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the field grid dgdTxFields that CreateMUFieldsDetailSoftkeys fills and
        /// UpdateCoordinationMU reads back as a DataTable; its rows are addressed by the same index
        /// as the decoded field table.
        /// </summary>
        public AlvaLor.TPGETCASTxFields tcasCoordinationMU;
        /// <summary>
        /// Holds the broadcast grid, the editor controls (chkEnable, numStart, numStop, numRL,
        /// numAQ) and dataSetBroadcast that the broadcast methods below read and write.
        /// </summary>
        public AlvaLor.TPGEBroadcasts tcasBroadcasts;



        #region Create Soft Keys

        /// <summary>
        /// Returns one SoftKey per visible field of the selected coordination message, or an empty
        /// list when no coordination row is current. Hidden fields and fields whose format has no
        /// case below add nothing, so an index into the returned list does not match the field
        /// table's row index. It also reloads tcasCoordinationMU with the decoded fields and writes
        /// initial and limit values into its grid.
        /// </summary>
        private ArrayList CreateMUFieldsDetailSoftkeys()
        {
            Type fformattypes = typeof(TPGEUtilities.eFieldFormats);
            SoftKey newsoftkey;
            ArrayList lFieldsDetails = new ArrayList();
            // 14 bytes hold exactly the 112 bits that the conversion loop below produces.
            byte[] BinMessage = new byte[14];
            //Convert to Binry
            DataTable dtFields;
            bool lvisible, leditable;
            bool lSinglerow = false;
            bool lIndirectBoolean;  //1/dec/2014
            double dInitialVal = 0;
            int icount = 0;

            // With no current coordination row nothing is decoded and the field grid is left as it
            // was.
            if (tcasCoordinations.dgdCoordinations.CurrentRow != null)
            {
                // The DO260 value passed to the container is the combo index plus one, so the
                // first entry gives 1; with no intruder control it falls back to 1.
                myContainer.SetDO260((tcasIntruder != null) ? tcasIntruder.cboDO260.SelectedIndex + 1 : 1);
                // Columns 12 and 11 of the coordination row hold byte values stored as text;
                // Convert.ToByte throws if a cell is empty or above 255.
                byte iNUControlMU = Convert.ToByte(tcasCoordinations.dgdCoordinations[12, tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value.ToString());
                byte iFSControlMU = Convert.ToByte(tcasCoordinations.dgdCoordinations[11, tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value.ToString());
                string sHexFields = tcasCoordinations.dgdCoordinations[9, tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value.ToString();

                // Column 12's value is passed along with the hex text, so the resulting bit string
                // depends on both.
                string sBinary = mytools.GetBinFormat(sHexFields, iNUControlMU);
                int ByteIndex = 0;
                // Left padding keeps the value right-aligned in 112 bits, so a 100-character
                // result gains 12 leading zeros. A longer result is not trimmed, and only its
                // first 112 characters are read below.
                if (sBinary.Length < 112)
                {
                    sBinary = sBinary.PadLeft(112, '0');
                }
                // Reads the bit string in eight-character groups at offsets 0, 8, … 104, fourteen
                // in all, and parses each as base 2 into the next byte, so BinMessage[0] gets the
                // leftmost eight bits.
                for (int i = 0; i < 112; i = i + 8)//Array
                {
                    BinMessage[ByteIndex++] = Convert.ToByte(sBinary.Substring(i, 8), 2);
                }

                // Column 13 gives the coding type that selects how the container decodes the
                // bytes; the two constant arguments in the next call are passed as they stand.
                int icodingType = Convert.ToInt16(tcasCoordinations.dgdCoordinations[13, tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value.ToString());

                dtFields = myContainer.GetMaskIDMEFieldsCollection(icodingType, BinMessage, 33, 88);
                // The decoded table is loaded into the field grid before the loop because the loop
                // writes into dgdTxFields rows by the same index irow, so grid row n must hold the
                // field in table row n.
                tcasCoordinationMU.RefreshFieldsDataTable(AlvaLor.eOwnerFieldDetails.Coordination, dtFields);

                for (int irow = 0; irow < dtFields.Rows.Count; irow++)
                {
                    // Columns 14, 13 and 15 of each field row hold the visible, editable and
                    // indirect flags as text; Convert.ToBoolean accepts only true or false text
                    // and throws on anything else.
                    lvisible = Convert.ToBoolean(dtFields.Rows[irow][14].ToString());
                    leditable = Convert.ToBoolean(dtFields.Rows[irow][13].ToString());
                    lIndirectBoolean = Convert.ToBoolean(dtFields.Rows[irow][15].ToString());
                    if (lvisible)
                    {
                        // The format name in column 6 is parsed into eFieldFormats and compared as
                        // a byte. A name not in the enum throws, and a valid format with no case
                        // below falls to default and yields no softkey while its grid row stays
                        // visible.
                        switch (Convert.ToByte(Enum.Parse(fformattypes, dtFields.Rows[irow][6].ToString())))    //Formt Type         //Name
                        {
                            // Octal fields take their display padding from column 11, the same
                            // column used as Precision, and always use UCtrlOctalField.
                            case (byte)TPGEUtilities.eFieldFormats.Octal:
                                newsoftkey = new SoftKey();
                                newsoftkey.Control.Name = "UCtrlOctalField";
                                newsoftkey.Name = dtFields.Rows[irow][1].ToString();
                                newsoftkey.Control.StartBit = Convert.ToInt16(dtFields.Rows[irow][4].ToString());
                                newsoftkey.Control.MaxBits = Convert.ToInt16(dtFields.Rows[irow][5].ToString());
                                newsoftkey.Control.DisplayFormat = dtFields.Rows[irow][6].ToString();
                                newsoftkey.Control.LSB = Convert.ToDouble(dtFields.Rows[irow][7].ToString());
                                newsoftkey.Control.InitialValue = dtFields.Rows[irow][2].ToString();
                                newsoftkey.Control.Unit = dtFields.Rows[irow][3].ToString();
                                newsoftkey.Control.Note = dtFields.Rows[irow][8].ToString();
                                // Items gets the two values from columns 9 and 10, which also
                                // appear in grid columns 9 and 10, so NItems is fixed at 2.
                                if(newsoftkey.Control.Items == null)
                                    newsoftkey.Control.Items = new ArrayList();
                                newsoftkey.Control.Items.Add(dtFields.Rows[irow][9].ToString());
                                newsoftkey.Control.Items.Add(dtFields.Rows[irow][10].ToString());
                                newsoftkey.Control.Precision = dtFields.Rows[irow][11].ToString();
                                newsoftkey.Control.CodingID = Convert.ToInt16(dtFields.Rows[irow][12].ToString());

                                newsoftkey.Control.NItems = 2;
                                newsoftkey.Control.Step = "1";
                                newsoftkey.Control.DisplayPadding = Convert.ToInt16(dtFields.Rows[irow][11].ToString());
                                newsoftkey.Control.Format = "numeric";
                                newsoftkey.Control.Editable = leditable;
                                newsoftkey.Control.Visible = lvisible;
                                // Sender ties the softkey to the grid row with the same index, so
                                // the control refers to that field's row.
                                newsoftkey.Control.Sender = tcasCoordinationMU.dgdTxFields.Rows[irow];
                                tcasCoordinationMU.dgdTxFields[2, irow].Value = newsoftkey.Control.InitialValue;
                                tcasCoordinationMU.dgdTxFields[9, irow].Value = GetValueFormatted(newsoftkey.Control.DisplayFormat, dtFields.Rows[irow][9].ToString(), newsoftkey.Control.DisplayPadding);
                                // Unlike the other formats, the column 10 value here is only
                                // padded on the left with spaces to DisplayPadding width and is
                                // not passed through GetValueFormatted.
                                tcasCoordinationMU.dgdTxFields[10, irow].Value = dtFields.Rows[irow][10].ToString().PadLeft(newsoftkey.Control.DisplayPadding);

                                lFieldsDetails.Add(newsoftkey);
                                break;
                            // Character fields switch to the indirect control when column 15 is
                            // set, and only then read column 16 into RelativeBoolControl.
                            case (byte)TPGEUtilities.eFieldFormats.ASCIIO:
                                newsoftkey = new SoftKey();
                                if (lIndirectBoolean)
                                {
                                    newsoftkey.Control.Name = "UCtrlICharField";
                                    newsoftkey.Control.RelativeBoolControl = Convert.ToBoolean(dtFields.Rows[irow][16].ToString());
                                }
                                else
                                {
                                    newsoftkey.Control.Name = "UCtrlCharField";
                                }
                                newsoftkey.Name = dtFields.Rows[irow][1].ToString();
                                newsoftkey.Control.StartBit = Convert.ToInt16(dtFields.Rows[irow][4].ToString());
                                newsoftkey.Control.MaxBits = Convert.ToInt16(dtFields.Rows[irow][5].ToString());
                                newsoftkey.Control.DisplayFormat = dtFields.Rows[irow][6].ToString();
                                newsoftkey.Control.LSB = Convert.ToDouble(dtFields.Rows[irow][7].ToString());
                                newsoftkey.Control.InitialValue = dtFields.Rows[irow][2].ToString();
                                newsoftkey.Control.Unit = dtFields.Rows[irow][3].ToString();
                                newsoftkey.Control.Note = dtFields.Rows[irow][8].ToString();
                                if (newsoftkey.Control.Items == null)
                                    newsoftkey.Control.Items = new ArrayList();
                                if (lSinglerow)
                                {
                                    newsoftkey.Control.Items.Add(icount.ToString());
                                    newsoftkey.Control.Items.Add(icount.ToString());
                                }
                                else
                                {
                                    newsoftkey.Control.Items.Add(dtFields.Rows[irow][9].ToString());
                                    newsoftkey.Control.Items.Add(dtFields.Rows[irow][10].ToString());
                                }
                                newsoftkey.Control.Precision = dtFields.Rows[irow][11].ToString();
                                newsoftkey.Control.CodingID = Convert.ToInt16(dtFields.Rows[irow][12].ToString());
                                newsoftkey.Control.NItems = 2;
                                newsoftkey.Control.Step = "1";
                                // Integer division: 16 bits give a padding of 4 and 10 bits give
                                // 2, one fewer than the rounded-up value the Int case uses.
                                newsoftkey.Control.DisplayPadding = newsoftkey.Control.MaxBits / 4;
                                newsoftkey.Control.Format = "numeric";
                                newsoftkey.Control.Editable = leditable;
                                newsoftkey.Control.Visible = lvisible;
                                newsoftkey.Control.Sender = tcasCoordinationMU.dgdTxFields.Rows[irow];
                                tcasCoordinationMU.dgdTxFields[2, irow].Value = newsoftkey.Control.InitialValue;
                                tcasCoordinationMU.dgdTxFields[9, irow].Value = GetValueFormatted(newsoftkey.Control.DisplayFormat, dtFields.Rows[irow][9].ToString(), newsoftkey.Control.DisplayPadding);
                                tcasCoordinationMU.dgdTxFields[10, irow].Value = GetValueFormatted(newsoftkey.Control.DisplayFormat, dtFields.Rows[irow][10].ToString(), newsoftkey.Control.DisplayPadding);

                                lFieldsDetails.Add(newsoftkey);
                                break;
                            // Both integer formats share this branch.
                            case (byte)TPGEUtilities.eFieldFormats.IntUD:
                            case (byte)TPGEUtilities.eFieldFormats.Int:
                                newsoftkey = new SoftKey();
                                if (lIndirectBoolean)
                                {
                                    newsoftkey.Control.Name = "UCtrlIField";
                                    newsoftkey.Control.RelativeBoolControl = Convert.ToBoolean(dtFields.Rows[irow][16].ToString());
                                }
                                else
                                {
                                    newsoftkey.Control.Name = "UCtrlField";
                                }
                                newsoftkey.Name = dtFields.Rows[irow][1].ToString();
                                newsoftkey.Control.StartBit = Convert.ToInt16(dtFields.Rows[irow][4].ToString());
                                newsoftkey.Control.MaxBits = Convert.ToInt16(dtFields.Rows[irow][5].ToString());
                                newsoftkey.Control.DisplayFormat = dtFields.Rows[irow][6].ToString();
                                newsoftkey.Control.LSB = Convert.ToDouble(dtFields.Rows[irow][7].ToString());
                                // The initial value is parsed from its column 2 text by the format
                                // in column 6, then reformatted with the precision from column 11.
                                // The control therefore shows a normalised value, while grid
                                // column 2 below keeps the raw text.
                                dInitialVal = mytools.FieldValue(dtFields.Rows[irow][2].ToString(), dtFields.Rows[irow][6].ToString());
                                newsoftkey.Control.InitialValue = mytools.FieldFormat(dInitialVal, dtFields.Rows[irow][6].ToString(), dtFields.Rows[irow][11].ToString());
                                newsoftkey.Control.Unit = dtFields.Rows[irow][3].ToString();
                                newsoftkey.Control.Note = dtFields.Rows[irow][8].ToString();
                                if (newsoftkey.Control.Items == null)
                                    newsoftkey.Control.Items = new ArrayList();
                                if (lSinglerow)
                                {
                                    newsoftkey.Control.Items.Add(icount.ToString());
                                    newsoftkey.Control.Items.Add(icount.ToString());
                                }
                                else
                                {
                                    newsoftkey.Control.Items.Add(dtFields.Rows[irow][9].ToString());
                                    newsoftkey.Control.Items.Add(dtFields.Rows[irow][10].ToString());
                                }
                                newsoftkey.Control.Precision = dtFields.Rows[irow][11].ToString();
                                newsoftkey.Control.CodingID = Convert.ToInt16(dtFields.Rows[irow][12].ToString());

                                newsoftkey.Control.NItems = 2;
                                newsoftkey.Control.Step = "1";
                                // Rounding up covers bit counts that are not multiples of 4: 10
                                // bits give Ceiling(2.5) = 3 digits and 16 bits give 4.
                                newsoftkey.Control.DisplayPadding = (int)Math.Ceiling((double)newsoftkey.Control.MaxBits / 4);      //4/23/2015

                                newsoftkey.Control.Format = "numeric";
                                newsoftkey.Control.Editable = leditable;
                                newsoftkey.Control.Visible = lvisible;
                                newsoftkey.Control.Sender = tcasCoordinationMU.dgdTxFields.Rows[irow];
                                tcasCoordinationMU.dgdTxFields[2, irow].Value = dtFields.Rows[irow][2].ToString();
                                tcasCoordinationMU.dgdTxFields[9, irow].Value = GetValueFormatted(newsoftkey.Control.DisplayFormat, dtFields.Rows[irow][9].ToString(), newsoftkey.Control.DisplayPadding);
                                tcasCoordinationMU.dgdTxFields[10, irow].Value = GetValueFormatted(newsoftkey.Control.DisplayFormat, dtFields.Rows[irow][10].ToString(), newsoftkey.Control.DisplayPadding);

                                lFieldsDetails.Add(newsoftkey);
                                break;
                            // List fields get their entries and entry values from the container by
                            // coding ID before the control type is chosen, because the choice
                            // depends on how many entries come back.
                            case (byte)TPGEUtilities.eFieldFormats.ListFSystYesNo:
                                newsoftkey = new SoftKey();
                                newsoftkey.Name = dtFields.Rows[irow][1].ToString();
                                newsoftkey.Control.CodingID = Convert.ToInt16(dtFields.Rows[irow][12].ToString());
                                if(newsoftkey.Control.Items == null)
                                    newsoftkey.Control.Items = new ArrayList();
                                if(newsoftkey.Control.ItemsValue == null) 
                                    newsoftkey.Control.ItemsValue = new ArrayList();
                                // Items and ItemsValue are created first so the container fills
                                // existing lists passed by reference.
                                myContainer.GetListOFAttributtes(newsoftkey.Control.CodingID, 0, ref newsoftkey.Control.Items, ref newsoftkey.Control.ItemsValue);
                                newsoftkey.Control.MaxBits = Convert.ToInt16(dtFields.Rows[irow][5].ToString());
                                newsoftkey.Control.Step = "1";
                                newsoftkey.Control.DisplayFormat = "D";
                                newsoftkey.Control.DisplayPadding = newsoftkey.Control.MaxBits / 4;
                                // The text control is chosen when IsStrictlyList judges the entry
                                // count against the field's bit width, or when the coding ID is
                                // 32, 33 or 34 whatever that count is.
                                if ( mytools.IsStrictlyList(newsoftkey.Control.Items.Count, newsoftkey.Control.MaxBits) ||
                                    newsoftkey.Control.CodingID == 32 ||
                                    newsoftkey.Control.CodingID == 33 ||
                                    newsoftkey.Control.CodingID == 34
                                    )                                    
                                 
                                {
                                    newsoftkey.Control.Name = "UCtrlDiscreteText";
                                    newsoftkey.Control.Format = "discrete";
                                    // In this branch the control's initial value comes from column
                                    // 8, the same column used as Note, while grid column 2 keeps
                                    // the raw column 2 value.
                                    newsoftkey.Control.InitialValue = dtFields.Rows[irow][8].ToString();
                                    tcasCoordinationMU.dgdTxFields[2, irow].Value = dtFields.Rows[irow][2].ToString();
                                    tcasCoordinationMU.dgdTxFields[9, irow].Value = GetValueFormatted(newsoftkey.Control.DisplayFormat, dtFields.Rows[irow][9].ToString(), newsoftkey.Control.DisplayPadding);
                                    tcasCoordinationMU.dgdTxFields[10, irow].Value = GetValueFormatted(newsoftkey.Control.DisplayFormat, dtFields.Rows[irow][10].ToString(), newsoftkey.Control.DisplayPadding);
                                }
                                else
                                {
                                    // The numeric form appends the field name and the column 9 and
                                    // 10 values after the entries the container supplied. The last
                                    // two items are therefore always those two values, and they
                                    // are read back from the end for grid columns 9 and 10.
                                    newsoftkey.Control.Name = "UCtrlDiscreteNumeric";
                                    newsoftkey.Control.Items.Add(newsoftkey.Name);
                                    newsoftkey.Control.Items.Add(dtFields.Rows[irow][9].ToString());
                                    newsoftkey.Control.Items.Add(dtFields.Rows[irow][10].ToString());
                                    newsoftkey.Control.Step = "1";
                                    tcasCoordinationMU.dgdTxFields[9, irow].Value = newsoftkey.Control.Items[newsoftkey.Control.Items.Count - 2];
                                    tcasCoordinationMU.dgdTxFields[10, irow].Value = newsoftkey.Control.Items[newsoftkey.Control.Items.Count - 1];

                                    newsoftkey.Control.DisplayPadding = newsoftkey.Control.MaxBits / 4;
                                    newsoftkey.Control.Format = "numericdiscrete";
                                    newsoftkey.Control.InitialValue = dtFields.Rows[irow][2].ToString();                                    
                                    // Column 8 decides DInitialValue. When it is empty or parses
                                    // as a number, for example "12.5", the field name is used and
                                    // grid column 8 is blanked. When it holds non-numeric text,
                                    // that text is used and also shown in grid column 8.
                                    if(dtFields.Rows[irow][8].ToString().Length > 0)
                                    {
                                        if(double.TryParse(dtFields.Rows[irow][8].ToString(), out dInitialVal))
                                        {
                                            newsoftkey.Control.DInitialValue = newsoftkey.Name;
                                            tcasCoordinationMU.dgdTxFields[2, irow].Value = newsoftkey.Control.InitialValue;
                                            tcasCoordinationMU.dgdTxFields[8, irow].Value = "";
                                        }
                                        else
                                        {
                                            newsoftkey.Control.DInitialValue = dtFields.Rows[irow][8].ToString();
                                            tcasCoordinationMU.dgdTxFields[2, irow].Value = newsoftkey.Control.InitialValue;
                                            tcasCoordinationMU.dgdTxFields[8, irow].Value = newsoftkey.Control.DInitialValue;
                                        }
                                    }
                                    else
                                    {
                                        newsoftkey.Control.DInitialValue = newsoftkey.Name;
                                        tcasCoordinationMU.dgdTxFields[2, irow].Value = newsoftkey.Control.InitialValue;
                                        tcasCoordinationMU.dgdTxFields[8, irow].Value = "";
                                    }                                    
                                }                                
                                // NItems counts every item, including the three appended in the
                                // numeric branch.
                                newsoftkey.Control.NItems = newsoftkey.Control.Items.Count;
                                newsoftkey.Control.StartBit = Convert.ToInt16(dtFields.Rows[irow][4].ToString());
                                newsoftkey.Control.Precision = dtFields.Rows[irow][11].ToString();
                                newsoftkey.Control.LSB = Convert.ToDouble(dtFields.Rows[irow][7].ToString());
                                newsoftkey.Control.Unit = dtFields.Rows[irow][3].ToString();
                                newsoftkey.Control.Note = dtFields.Rows[irow][8].ToString();
                                newsoftkey.Control.Editable = leditable;
                                newsoftkey.Control.Visible = lvisible;
                                newsoftkey.Control.Sender = tcasCoordinationMU.dgdTxFields.Rows[irow];
                                lFieldsDetails.Add(newsoftkey);
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Hidden fields get no softkey; only their grid row is hidden.
                        tcasCoordinationMU.dgdTxFields.Rows[irow].Visible = lvisible;
                    }
                }
                // Clears any selection left by the grid refresh so no field row starts selected.
                tcasCoordinationMU.dgdTxFields.ClearSelection();
            }            
            return lFieldsDetails;
        }

        #endregion
#region X Yhelp


        #region Coordinations

        /// <summary>
        /// Re-encodes the edited coordination fields and writes the resulting hex frame into column
        /// 9 of the selected coordination row. CreateMUFieldsDetailSoftkeys decodes from that same
        /// cell, so the two methods round-trip it. When no row is current, only the cursor changes.
        /// </summary>
        private void UpdateCoordinationMU()
        {
            Cursor = Cursors.WaitCursor;
            if (tcasCoordinations.dgdCoordinations.CurrentRow != null)
            {
                int iCodingType = Convert.ToInt32(tcasCoordinations.dgdCoordinations[13, tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value.ToString());
                // The grid's DataSource must be a DataTable; any other source makes this cast
                // throw.
                DataTable dtFields = (DataTable)tcasCoordinationMU.dgdTxFields.DataSource;
                // The edited fields go to the container before the frame is requested for the same
                // coding type; element 1 of the returned list is the value stored in the
                // coordination grid.
                myContainer.UpdateDecodedFields(dtFields);
                ArrayList encodedFrame = myContainer.GetEncodingFrame(iCodingType);
                tcasCoordinations.dgdCoordinations[9, tcasCoordinations.dgdCoordinations.CurrentRow.Index].Value = encodedFrame[1];
                // UpdateCoordinationAP runs only after column 9 holds the new frame.
                UpdateCoordinationAP();
            }
            // Restores the hand cursor when touch controls are active and the default cursor
            // otherwise.
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        #endregion

        #region Broadcasts

        /// <summary>
        /// True shows columns 1 and 2 and narrows columns 3 to 7; false hides columns 1 and 2 and
        /// widens columns 3 to 7 instead. Either way the visible columns 0 to 7 total 625 pixels
        /// (40+100+100+55+40+40+150+100 against 40+95+80+80+190+140), and columns past 7 are not
        /// touched.
        /// </summary>
        private void UpdateBroadcastGridColumns(bool status)
        {
            tcasBroadcasts.dgdBroadcasts.Columns[1].Visible = status;
            tcasBroadcasts.dgdBroadcasts.Columns[2].Visible = status;
            if (status == true)
            {
                tcasBroadcasts.dgdBroadcasts.Columns[1].Width = 100;
                tcasBroadcasts.dgdBroadcasts.Columns[2].Width = 100;
                tcasBroadcasts.dgdBroadcasts.Columns[3].Width = 55;
                tcasBroadcasts.dgdBroadcasts.Columns[4].Width = 40;
                tcasBroadcasts.dgdBroadcasts.Columns[5].Width = 40;
                tcasBroadcasts.dgdBroadcasts.Columns[6].Width = 150;
                tcasBroadcasts.dgdBroadcasts.Columns[7].Width = 100;
                tcasBroadcasts.dgdBroadcasts.Columns[0].Width = 40;
            }
            else
            {
                tcasBroadcasts.dgdBroadcasts.Columns[3].Width = 95;
                tcasBroadcasts.dgdBroadcasts.Columns[4].Width = 80;
                tcasBroadcasts.dgdBroadcasts.Columns[5].Width = 80;
                tcasBroadcasts.dgdBroadcasts.Columns[6].Width = 190;
                tcasBroadcasts.dgdBroadcasts.Columns[7].Width = 140;
                tcasBroadcasts.dgdBroadcasts.Columns[0].Width = 40;
            }
        }

        /// <summary>
        /// Rebuilds the broadcast grid from the scenario's broadcasts for intruder inumber, then
        /// selects the first row and loads its values into the editor controls. Grid rows are added
        /// in the order of the returned DataRow array, so dtbroadcast[irow] matches grid row irow.
        /// </summary>
        private void PopulateBroadcastTable(int inumber, uint iaddress, string stypesquitter)
        {
            Type t = typeof(AlvaLor.eIType);
            byte ifunct = 0;
            byte ipurpose = 0;
            byte ff = 0;
            byte dap = 0;
            string sARINC = "";
            string sInfo = "";
            uint mask = 0;
            short serial = 0;
           
            int irow = 0;
            string[] row = new string[tcasBroadcasts.dgdBroadcasts.Columns.Count];

            AlvaLor.eIType eintuder = AlvaLor.eIType.INTC;

            Cursor = Cursors.WaitCursor;
            // Only the INTA and INTC names change the type; any other string keeps the INTC
            // default.
            if(stypesquitter == Enum.GetName(t, AlvaLor.eIType.INTA))
            {
                eintuder = AlvaLor.eIType.INTA;
            }
            if (stypesquitter == Enum.GetName(t, AlvaLor.eIType.INTC))
            {
                eintuder = AlvaLor.eIType.INTC;
            }
            
            DataRow[] dtbroadcast = currentScenario.GetBroadcastsFromIntruder(inumber, eintuder);
            // Clearing first means the grid holds only this intruder's broadcasts;
            // UpdateBroadcastGridColumns(true) then shows the time columns 1 and 2.
            tcasBroadcasts.dgdBroadcasts.Rows.Clear();

            UpdateBroadcastGridColumns(true);
            for (int i = 0; i < dtbroadcast.Length; i++)
            {
                dap = Convert.ToByte(dtbroadcast[i][4].ToString());
                ff = Convert.ToByte(dtbroadcast[i][5].ToString());
                serial = Convert.ToInt16(dtbroadcast[i][7].ToString());

                // Decodes the frame in column 2 using this row's column 4 and 5 values; of its
                // by-reference outputs, sARINC, mask and sInfo fill grid columns 6 to 8. The ref
                // variables are shared across iterations, so each call overwrites the previous
                // row's values.
                mytools.SplitFrameMessage(0xFFFFFF, (uint)mytools.OwnModeSAA, dap, ff, dtbroadcast[i][2].ToString(), ref ifunct, ref ipurpose, ref sARINC, ref mask, ref sInfo);
                // Columns 8 and 9 must hold boxed doubles and columns 11, 12 and 14 boxed Int16
                // values, because these unboxing casts throw on any other stored type. Times show
                // one decimal with a point in every culture, so 12.34 becomes "12.3".
                row[1] = ((double)dtbroadcast[i][8]).ToString("F1", System.Globalization.CultureInfo.InvariantCulture); //set decimal to "."
                row[2] = ((double)dtbroadcast[i][9]).ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
                // Any text containing TRUE in any case shows as Yes; everything else, including
                // False, shows as No.
                row[3] = (Convert.ToString(dtbroadcast[i][10]).ToUpper().Contains("TRUE")) ? "Yes" : "No";
                row[4] = Convert.ToString((Int16)dtbroadcast[i][11]);
                row[5] = Convert.ToString((Int16)dtbroadcast[i][12]);
                row[6] = sARINC.ToUpper();
                // The mask shows as upper-case hex padded to six digits, so 0x1A2B becomes
                // "001A2B"; longer values are not cut.
                row[7] = Convert.ToString(mask, 16).PadLeft(6, '0').ToUpper();
                row[8] = sInfo;
                row[9] = dtbroadcast[i][6].ToString();
                row[10] = dap.ToString();
                row[11] = ff.ToString();
                row[12] = serial.ToString();
                // The same row array is reused for every broadcast, and cells 0 to 12 are all
                // reassigned before each Add, so no value carries over from the previous
                // broadcast.
                row[0] = Convert.ToString((Int16)dtbroadcast[i][14]);
                tcasBroadcasts.dgdBroadcasts.Rows.Add(row);              
              }
            tcasBroadcasts.dgdBroadcasts.ClearSelection();
            // irow stays 0, so the first broadcast is selected with its current cell in column 3,
            // and its values fill chkEnable, numStart, numStop, numRL and numAQ.
            if (tcasBroadcasts.dgdBroadcasts.Rows.Count > 0)
            {
                tcasBroadcasts.dgdBroadcasts.Rows[irow].Selected = true;
                tcasBroadcasts.dgdBroadcasts.CurrentCell = tcasBroadcasts.dgdBroadcasts.Rows[irow].Cells[3];
                tcasBroadcasts.chkEnable.Checked = Convert.ToBoolean(dtbroadcast[irow][10]);
                tcasBroadcasts.numStart.Value = Convert.ToDouble(dtbroadcast[irow][8].ToString());
                tcasBroadcasts.numStop.Value = Convert.ToDouble(dtbroadcast[irow][9].ToString());
                tcasBroadcasts.numRL.Value = Convert.ToDouble(dtbroadcast[irow][11].ToString());
                tcasBroadcasts.numAQ.Value = Convert.ToDouble(dtbroadcast[irow][12].ToString());
            }
            // Editor controls are enabled only when at least one broadcast is listed.
            tcasBroadcasts.SetEnableControls((tcasBroadcasts.dgdBroadcasts.Rows.Count > 0), "Dynamic");
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Creates a scenario broadcast for intruder inumber from the container's broadcast mask,
        /// without touching the grid or dataSetBroadcast. Nothing is created when the mask table is
        /// empty, when no scenario row has that Number, or when the mask yields no fields.
        /// </summary>
        private void AddBroadcastScenarioTable(int inumber, uint iaddress, string stypesquitter, bool enable, short rl, short aq, short uds, short mtb, short cvc, short vrc, short chc, short hrc, short hsb, short vsb, uint mid, double starttime, double stoptime, short ninterval)
        {
            Type t = typeof(AlvaLor.eIType);
            AlvaLor.eIType eintuder = AlvaLor.eIType.INTC;
            int tabindex = 0;

            // INTA uses scenario table 3 and INTC table 2; any other name keeps INTC with table 0.
            if (stypesquitter == Enum.GetName(t, AlvaLor.eIType.INTA))
            {
                eintuder = AlvaLor.eIType.INTA;
                tabindex = 3;       //[INTA Scenario]
            }
            if (stypesquitter == Enum.GetName(t, AlvaLor.eIType.INTC))
            {
                eintuder = AlvaLor.eIType.INTC;
                tabindex = 2;       //[INTC Scenario]
            }

            DataTable dtmaskms = myContainer.GetDataTableBroadcastsMask();
            // The filter is a DataTable.Select expression built from the number, and only the
            // first matching row's values are passed on.
            DataRow[] drINTCscenario = currentScenario.dataSetScenario.Tables[tabindex].Select("Number = " + inumber);

            if (dtmaskms.Rows.Count > 0 && drINTCscenario.Length > 0)
            {
                // Only the first mask row is used: column 0 is the ID, column 1 the link name, and
                // column 2 must be stored as byte[] or the cast throws.
                short lMaskID = Convert.ToInt16(dtmaskms.Rows[0][0].ToString());  //Mask ID (ACAS Mask TCASII_RA_BROADCASTS)

                string linkName = dtmaskms.Rows[0][1].ToString();                   //Link Name
                //                                                                      //Return [1.Bit#, 2.Size, 3.Field Value, 4.FieldFormat/Unit, 5.Precision]
                DataTable DTFields = myContainer.GetMaskIDFieldsCollection(lMaskID, (byte[])dtmaskms.Rows[0][2]);
                // The mask's columns 5 and 4 are passed in that order as the two Int16 arguments
                // that follow the link name.
                if (DTFields.Rows.Count > 0)
                {
                     //Link Repetition ms(50),Delay ms (4),Link Length (240), Modes Sampling[BST (DAP31,FF5][INTC - DAP41(BST),FF0,INTA - DAP42(BST),FF0],
                    currentScenario.CreateBroadcast((short)inumber, eintuder, lMaskID, linkName, Convert.ToInt16(dtmaskms.Rows[0][5].ToString()), Convert.ToInt16(dtmaskms.Rows[0][4].ToString()), starttime, stoptime, enable, rl, aq, uds, mtb, cvc, vrc, chc, hrc, hsb, vsb, mid, DTFields, drINTCscenario[0].ItemArray, ninterval);
                }
            }
        }
        /// <summary>
        /// Creates a broadcast the same way as AddBroadcastScenarioTable but takes the mask row
        /// from tcasBroadcasts.dataSetBroadcast table 2. When index is 0 it also copies the new
        /// broadcast's times, enable flag and the values shown as RL and AQ back into table 0 row
        /// 0.
        /// </summary>
        private void AddBroadcastTable(int inumber, short index, uint iaddress, string stypesquitter, bool enable, short rl, short aq, short uds, short mtb, short cvc, short vrc, short chc, short hrc, short hsb, short vsb, uint mid, double starttime, double stoptime, short ninterval)
        {
            Type t = typeof(AlvaLor.eIType);
            AlvaLor.eIType eintuder = AlvaLor.eIType.INTC;
            int tabindex = 0;
            
            if (stypesquitter == Enum.GetName(t, AlvaLor.eIType.INTA))
            {
                eintuder = AlvaLor.eIType.INTA;
                tabindex = 3;       //[INTA Scenario]
            }
            if (stypesquitter == Enum.GetName(t, AlvaLor.eIType.INTC))
            {
                eintuder = AlvaLor.eIType.INTC;
                tabindex = 2;       //[INTC Scenario]
            }
            
            // Select() with no filter returns every row of table 2; only the first is used.
            DataRow[] drmaskms = tcasBroadcasts.dataSetBroadcast.Tables[2].Select();
            DataRow[] drINTCscenario = currentScenario.dataSetScenario.Tables[tabindex].Select("Number = " + inumber);

            if (drmaskms.Length > 0 && drINTCscenario.Length > 0)
            {
                short lMaskID = Convert.ToInt16(drmaskms[0][0].ToString());  //Mask ID (ACAS Mask TCASII_RA_BROADCASTS)

                string linkName = drmaskms[0][1].ToString();                   //Link Name
                //                                                                      //Return [1.Bit#, 2.Size, 3.Field Value, 4.FieldFormat/Unit, 5.Precision]
                DataTable DTFields = myContainer.GetMaskIDFieldsCollection(lMaskID, (byte[])drmaskms[0][2]);
                if (DTFields.Rows.Count > 0)
                {
                    //Link Repetition ms(50),Delay ms (4),Link Length (240), Modes Sampling[BST (DAP31,FF5][INTC - DAP41(BST),FF0,INTA - DAP42(BST),FF0],
                    object[] newinfodataTable = currentScenario.CreateBroadcast((short)inumber, eintuder, lMaskID, linkName, Convert.ToInt16(drmaskms[0][5].ToString()), Convert.ToInt16(drmaskms[0][4].ToString()), starttime, stoptime, enable, rl, aq, uds, mtb, cvc, vrc, chc, hrc, hsb, vsb, mid, DTFields, drINTCscenario[0].ItemArray, ninterval);
                    // Only index 0 writes back; any other index creates the broadcast and leaves
                    // table 0 as it was.
                    if (index == 0)
                    {
                        // ChangingRow is raised before the first write and lowered after
                        // AcceptChanges, so it spans the whole update of row 0.
                        tcasBroadcasts.ChangingRow = true;
                        tcasBroadcasts.dataSetBroadcast.Tables[0].Rows[0][4] = Convert.ToDouble(newinfodataTable[8].ToString());
                        // Column 4 receives element 8 and column 5 element 9 of the new broadcast.
                        tcasBroadcasts.dataSetBroadcast.Tables[0].Rows[0][5] = Convert.ToDouble(newinfodataTable[9].ToString());
                        // Column 2 gets the enable flag from element 10, column 3 element 11 and
                        // column 6 element 12, converted to bool and Int16.
                        tcasBroadcasts.dataSetBroadcast.Tables[0].Rows[0][2] = Convert.ToBoolean(newinfodataTable[10]);
                        tcasBroadcasts.dataSetBroadcast.Tables[0].Rows[0][3] = Convert.ToInt16(newinfodataTable[11].ToString());
                        tcasBroadcasts.dataSetBroadcast.Tables[0].Rows[0][6] = Convert.ToInt16(newinfodataTable[12].ToString());
                        // AcceptChanges commits these writes, so the dataset reports no pending
                        // changes for them afterwards.
                        tcasBroadcasts.dataSetBroadcast.AcceptChanges();
                        tcasBroadcasts.ChangingRow = false;
                    }
                }
            }
        }

        /// <summary>
        /// Appends one new broadcast for intruder inumber that starts where the previous one stops
        /// and ends at the stop time in table 0 row 0 column 8, then adds a matching grid row and
        /// selects it. When the grid already has rows, the previous stop time in column 5 must be
        /// earlier than column 8; otherwise an error box is shown and nothing is created.
        /// </summary>
        private void AddBroadcastDataGrid(int inumber, uint iaddress, string stypesquitter)
        {
            Type t = typeof(AlvaLor.eIType);
            AlvaLor.eIType eintuder = AlvaLor.eIType.INTC;
            int tabindex = 0;
            int indexrow = -1;
            short rownumber = 1;
            double startrow = 0;
            byte ifunct = 0;
            byte ipurpose = 0;
            byte ff = 0;
            byte dap = 0;
            string sARINC = "";
            string sInfo = "";
            uint mask = 0;

            string[] row = new string[tcasBroadcasts.dgdBroadcasts.Columns.Count];

            if (stypesquitter == Enum.GetName(t, AlvaLor.eIType.INTA))
            {
                eintuder = AlvaLor.eIType.INTA;
                tabindex = 3;       //[INTA Scenario]
            }
            if (stypesquitter == Enum.GetName(t, AlvaLor.eIType.INTC))
            {
                eintuder = AlvaLor.eIType.INTC;
                tabindex = 2;       //[INTC Scenario]
            }

    
            // With an empty grid the start comes from column 7 instead. With rows, a column 5 of
            // 30 and a column 8 of 60 give a start of 30, while a column 5 of 60 rejects the add.
            if (tcasBroadcasts.dgdBroadcasts.Rows.Count > 0)
            {
                if (Convert.ToDouble(tcasBroadcasts.dataSetBroadcast.Tables[0].Rows[0][5].ToString()) < Convert.ToDouble(tcasBroadcasts.dataSetBroadcast.Tables[0].Rows[0][8].ToString()))
                {
                    startrow = Convert.ToDouble(tcasBroadcasts.dataSetBroadcast.Tables[0].Rows[0][5].ToString());//Last row Stop Time;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Invalid Operation.\nReview the Stop Time field for the previous message added.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                startrow = Convert.ToDouble(tcasBroadcasts.dataSetBroadcast.Tables[0].Rows[0][7].ToString());//Last row Start Time
            }
            
            DataRow[] drmaskms = tcasBroadcasts.dataSetBroadcast.Tables[2].Select();
            DataRow[] drINTCscenario = currentScenario.dataSetScenario.Tables[tabindex].Select("Number = " + inumber);

            // Existing broadcasts for the intruder are ordered by NInterval descending, so the
            // first row carries the highest one.
            DataRow[] drscenario = currentScenario.SelectBroadcasts("INumber = " + inumber, "NInterval DESC", eintuder);
            if (drmaskms.Length > 0 && drINTCscenario.Length > 0)
            {
                short lMaskID = Convert.ToInt16(drmaskms[0][0].ToString());  //Mask ID (ACAS Mask TCASII_RA_BROADCASTS)

                string linkName = drmaskms[0][1].ToString();                   //Link Name
                //                                                                      //Return [1.Bit#, 2.Size, 3.Field Value, 4.FieldFormat/Unit, 5.Precision]
                DataTable DTFields = myContainer.GetMaskIDFieldsCollection(lMaskID, (byte[])drmaskms[0][2]);
                if (DTFields.Rows.Count > 0)
                {
                    // The new number is column 14 of that first row plus one, so 3 becomes 4; with
                    // no existing broadcasts it stays 1.
                    if (drscenario.Length > 0)
                        rownumber = (short)(Convert.ToInt16(drscenario[0][14].ToString()) + 1);
                    //FUNCTIONAL_BST,	Link Repetition ms(50),Delay ms (4),Link Length (240), Broadcast Purpose TCASII_RA_BROADCAST(1), 
                    object[] newinfodataTable = currentScenario.CreateBroadcast((short)inumber, eintuder, lMaskID, linkName, Convert.ToInt16(drmaskms[0][5].ToString()), Convert.ToInt16(drmaskms[0][4].ToString()), startrow, Convert.ToDouble(tcasBroadcasts.dataSetBroadcast.Tables[0].Rows[0][8].ToString()), true, 0, 0, mytools.UDSBroadcast, 0, 0, 0, 0, 0, 0, 0, iaddress, DTFields, drINTCscenario[0].ItemArray, rownumber);

                    // The new broadcast is created enabled, with RL and AQ at 0,
                    // mytools.UDSBroadcast for the UDS argument, the other numeric settings at 0
                    // and iaddress as mid. The returned array is read at the same positions as a
                    // scenario broadcast row.
                    dap = Convert.ToByte(newinfodataTable[4].ToString());
                    ff = Convert.ToByte(newinfodataTable[5].ToString());
                    short serial = Convert.ToInt16(newinfodataTable[7].ToString());

                    // Decoded and formatted the same way as in PopulateBroadcastTable, so an added
                    // row looks like one loaded from the scenario.
                    mytools.SplitFrameMessage(0xFFFFFF, (uint)mytools.OwnModeSAA, dap, ff, newinfodataTable[2].ToString(), ref ifunct, ref ipurpose, ref sARINC, ref mask, ref sInfo);
                    row[1] = ((double)newinfodataTable[8]).ToString("F1", System.Globalization.CultureInfo.InvariantCulture);    //set decimal to "."
                    row[2] = ((double)newinfodataTable[9]).ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
                    row[3] = (Convert.ToString(newinfodataTable[10]).ToUpper().Contains("TRUE")) ? "Yes" : "No";
                    row[4] = Convert.ToString((Int16)newinfodataTable[11]);
                    row[5] = Convert.ToString((Int16)newinfodataTable[12]);
                    row[6] = sARINC.ToUpper();
                    row[7] = Convert.ToString(mask, 16).PadLeft(6, '0').ToUpper();
                    row[8] = sInfo;
                    row[9] = newinfodataTable[6].ToString();
                    row[10] = dap.ToString();
                    row[11] = ff.ToString();
                    row[12] = serial.ToString();
                    row[0] = Convert.ToString((Int16)newinfodataTable[14]);
                    // Rows.Add returns the new row's index, which is selected instead of the first
                    // row so the added broadcast becomes current.
                    indexrow=tcasBroadcasts.dgdBroadcasts.Rows.Add(row);
                    tcasBroadcasts.dgdBroadcasts.ClearSelection();
                    if (tcasBroadcasts.dgdBroadcasts.Rows.Count > 0 && indexrow != -1)
                    {
                        tcasBroadcasts.dgdBroadcasts.Rows[indexrow].Selected = true;
                        tcasBroadcasts.dgdBroadcasts.CurrentCell = tcasBroadcasts.dgdBroadcasts.Rows[indexrow].Cells[3];
                        // The editor controls are loaded from the returned array, not from the
                        // grid text, so they receive the unrounded times.
                        tcasBroadcasts.chkEnable.Checked = Convert.ToBoolean(newinfodataTable[10]);
                        tcasBroadcasts.numStart.Value = Convert.ToDouble(newinfodataTable[8].ToString());
                        tcasBroadcasts.numStop.Value = Convert.ToDouble(newinfodataTable[9].ToString());
                        tcasBroadcasts.numRL.Value = Convert.ToDouble(newinfodataTable[11].ToString());
                        tcasBroadcasts.numAQ.Value = Convert.ToDouble(newinfodataTable[12].ToString());
                    }
                }
            }
        }

        #endregion

        #endregion
    }
}
