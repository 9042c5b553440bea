/*
 * Builds the soft-key list for the fields of a selected mask and fills a field grid with each
 * field's values and limits. It also handles latitude and longitude edits and a few screen,
 * processor and measurement setup steps. The mask path runs from the current transmitter grid row
 * and the mask combo, through a 14-byte bit mask, to a field table. Each visible row of that table
 * becomes one SoftKey and fills the matching row of dgdTxFields. The latitude and longitude
 * handlers write into row 0 of datasetOwnAir before passing the value on. The two Update methods
 * copy row 0 between the SDX table and table 11 of the main data set with a fixed column mapping
 * that shifts several blocks of columns.
 */
using System.Security.Cryptography;
using System;
using System.Collections;
using System.Windows.Forms;

using System.Data;
using NationalInstruments.UI;
using TPGEMessage;
using TPGEUtilities;
using DorbeVan;
using GarneVik;
using AlvaLor;
using SoltaVel;
using CYVIDOR;
using UATencoding;
using System.Linq;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Returns an empty list when no transmitter row is current or the mask's section number is
        /// not one of the listed values. Otherwise it returns one SoftKey per visible field whose
        /// display format matches a case below. The list is built fresh on each call.
        /// </summary>
        private ArrayList CreateXPDRDBLIntrFieldsDetailSoftkeys()
        {
            // The enum type that Enum.Parse uses below to turn the column 6 text into a format
            // value.
            Type myDisplayingFormat = typeof(eFieldFormats);
            SoftKey mySoftKey;
            ArrayList viewFields = new ArrayList();

            // 14 bytes hold exactly 112 bits, the width the mask string is padded to below.
            byte[] myMasks = new byte[14];
            DataTable particularData;
            bool Visible;
            bool Editable;
            bool IsNumericDiscreteText;
            // Reused by the Decim/Hexa case for the parsed field value and by the DecimHexa case
            // as the TryParse target.
            double myValue = 0;

            // Starts empty and nothing in this method adds to it, so each Editable test below
            // comes down to the field's own editable flag.
            ArrayList identifield = new ArrayList();
            //Identifield: for in the future use;

            if ((tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow != null))
            {
                // Start and section come from columns 4 and 5 of the table-2 row at the combo's
                // selected index, so the combo order must match the row order of table 2. A
                // SelectedIndex of -1 makes the row lookup throw.
                byte Start = Convert.ToByte(tpgeXPDRDBLInterr.dataSetDblInterr.Tables[2].Rows[tpgeXPDRDBLInterr.cboMasks.SelectedIndex][4].ToString());
                byte section = Convert.ToByte(tpgeXPDRDBLInterr.dataSetDblInterr.Tables[2].Rows[tpgeXPDRDBLInterr.cboMasks.SelectedIndex][5].ToString());

                // Any other section leaves viewFields empty and the field grid untouched.
                if (section == 1 || section == 2 || section == 8 || section == 11 || section == 9 || section == 24 || section == 10)
                {
                    myContainer.SetDO260(1);
                    // Column 2 of the current transmitter row holds the mask as hex text, and
                    // spaces are stripped before it is converted.
                    string maskHex = tpgeXPDRDBLInterr.dgdTransmitter[2, tpgeXPDRDBLInterr.dgdTransmitter.CurrentRow.Index].Value.ToString().Replace(" ", "");

                    string binFormat = mytools.GetBinFormat(maskHex, Start);
                    int index = 0;

                    // Left padding keeps the value at the low end: a 100-character string gains 12
                    // leading zeros. A string longer than 112 characters is not trimmed, and only
                    // its first 112 characters are read by the loop.
                    if (binFormat.Length < 112)
                    {
                        binFormat = binFormat.PadLeft(112, '0');
                    }

                    // i takes the values 0, 8, …, 104, giving 14 slices. Each 8-character slice is
                    // read in base 2, so "00010010" becomes 18. Any character other than 0 or 1
                    // makes Convert.ToByte throw.
                    for (int i = 0; i < 112; i = i + 8)
                    {
                        myMasks[index++] = Convert.ToByte(binFormat.Substring(i, 8), 2);
                    }

                    // Column 0 of the same table-2 row is the mask ID. Together with the 14 mask
                    // bytes it selects which field rows come back.
                    short maskID = Convert.ToInt16(tpgeXPDRDBLInterr.dataSetDblInterr.Tables[2].Rows[tpgeXPDRDBLInterr.cboMasks.SelectedIndex][0].ToString());
                    // Columns of particularData used below: 1 name, 2 initial value, 3 unit, 4
                    // start bit, 5 bit count, 6 display format name, 7 LSB, 8 note, 9 and 10 the
                    // two item values, 11 precision, 12 coding ID, 13 editable, 14 visible, 15
                    // numeric-discrete flag, 16 relative bool flag.
                    particularData = myContainer.GetMaskIDFieldsCollection(maskID, myMasks);

                    //Transponder DBL Interr different panel display define how many field in table to be shown
                    tpgeXPDRBDLIntrFields.RefreshFieldsDataTable(eOwnerFieldDetails.TxDBLIN, particularData);

                    // Row j of particularData is paired with row j of dgdTxFields, so the grid
                    // must have at least as many rows after the refresh above. viewFields holds
                    // only visible, supported fields, so its indices need not match j.
                    for (int j = 0; j <= particularData.Rows.Count - 1; j++)
                    {
                        // Columns 13–15 are text and must read True or False (case ignored), or
                        // Convert.ToBoolean throws.
                        Visible = Convert.ToBoolean(particularData.Rows[j][14].ToString());
                        IsNumericDiscreteText = Convert.ToBoolean(particularData.Rows[j][15].ToString());
                        Editable = Convert.ToBoolean(particularData.Rows[j][13].ToString());
                        #region "Visibility and Editable controled in CreateSoftkeys due to popup form and now called in this procedure"

                        if (Visible)
                        {
                            // Column 6 must name an eFieldFormats member, or Enum.Parse throws.
                            // The result is narrowed to byte to match the case labels. A format
                            // with no case here adds no soft key, yet its grid row stays visible.
                            switch (Convert.ToByte(Enum.Parse(myDisplayingFormat, particularData.Rows[j][6].ToString())))
                            {
                                case (((byte)(eFieldFormats.Octal))):
                                    {
                                        // Octal fields keep the row's initial text as is, both on
                                        // the control and in grid column 2.
                                        mySoftKey = new SoftKey();
                                        mySoftKey.Control.Name = "UCtrlOctalField";

                                        mySoftKey.Name = particularData.Rows[j][1].ToString();
                                        mySoftKey.Control.StartBit = Convert.ToInt16(particularData.Rows[j][4].ToString());
                                        mySoftKey.Control.MaxBits = Convert.ToInt16(particularData.Rows[j][5].ToString());
                                        mySoftKey.Control.DisplayFormat = particularData.Rows[j][6].ToString();
                                        mySoftKey.Control.LSB = Convert.ToDouble(particularData.Rows[j][7].ToString());
                                        mySoftKey.Control.InitialValue = particularData.Rows[j][2].ToString();
                                        mySoftKey.Control.Unit = particularData.Rows[j][3].ToString();
                                        mySoftKey.Control.Note = particularData.Rows[j][8].ToString();
                                        if (mySoftKey.Control.Items == null)
                                        {
                                            mySoftKey.Control.Items = new ArrayList();
                                        }
                                        // The two item values go into Items in column order:
                                        // column 9 first, then column 10.
                                        mySoftKey.Control.Items.Add(particularData.Rows[j][9].ToString());
                                        mySoftKey.Control.Items.Add(particularData.Rows[j][10].ToString());
                                        mySoftKey.Control.Precision = particularData.Rows[j][11].ToString();
                                        mySoftKey.Control.CodingID = Convert.ToInt16(particularData.Rows[j][12].ToString());
                                        // NItems matches the two entries just added.
                                        mySoftKey.Control.NItems = 2;
                                        mySoftKey.Control.Step = "1";
                                        //DA0177, DA0178 Display in hexa instead of decimal 
                                        mySoftKey.Control.DisplayPadding = Convert.ToInt16(particularData.Rows[j][11].ToString());
                                        mySoftKey.Control.Format = "numeric";
                                        // identifield is searched for StartBit, so StartBit must
                                        // already be set when this runs, as it is above.
                                        mySoftKey.Control.Editable = Editable && (identifield != null && !identifield.Contains(mySoftKey.Control.StartBit));
                                        mySoftKey.Control.Visible = Visible;
                                        // Sender ties the soft key to grid row j, independent of
                                        // its position in viewFields.
                                        mySoftKey.Control.Sender = tpgeXPDRBDLIntrFields.dgdTxFields.Rows[j];

                                        //RefreshFieldVisual 
                                        tpgeXPDRBDLIntrFields.dgdTxFields[2, j].Value = mySoftKey.Control.InitialValue;
                                        // Column 9 goes through GetValueFormatted, but column 10
                                        // is only left-padded with spaces to DisplayPadding, so
                                        // the two limit columns can differ in form.
                                        tpgeXPDRBDLIntrFields.dgdTxFields[9, j].Value = GetValueFormatted(mySoftKey.Control.DisplayFormat, particularData.Rows[j][9].ToString(), mySoftKey.Control.DisplayPadding);
                                        tpgeXPDRBDLIntrFields.dgdTxFields[10, j].Value = particularData.Rows[j][10].ToString().PadLeft(mySoftKey.Control.DisplayPadding);

                                        viewFields.Add(mySoftKey);

                                        break;
                                    }
                                case (((byte)(eFieldFormats.Char))):
                                    {
                                        mySoftKey = new SoftKey();
                                        mySoftKey.Control.Name = "UCtrlCharField";

                                        // With the numeric-discrete flag set, the name becomes
                                        // UCtrlICharField and column 16 must also hold boolean
                                        // text. Otherwise the name stays UCtrlCharField.
                                        if (IsNumericDiscreteText)
                                        {
                                            mySoftKey.Control.Name = "UCtrlICharField";
                                            mySoftKey.Control.RelativeBoolControl = Convert.ToBoolean(particularData.Rows[j][16].ToString());
                                        }
                                        else
                                        {
                                            mySoftKey.Control.Name = "UCtrlCharField";
                                        }

                                        mySoftKey.Name = particularData.Rows[j][1].ToString();
                                        mySoftKey.Control.StartBit = Convert.ToInt16(particularData.Rows[j][4].ToString());
                                        mySoftKey.Control.MaxBits = Convert.ToInt16(particularData.Rows[j][5].ToString());
                                        mySoftKey.Control.DisplayFormat = particularData.Rows[j][6].ToString();
                                        mySoftKey.Control.LSB = Convert.ToDouble(particularData.Rows[j][7].ToString());
                                        mySoftKey.Control.InitialValue = particularData.Rows[j][2].ToString();
                                        mySoftKey.Control.Unit = particularData.Rows[j][3].ToString();
                                        mySoftKey.Control.Note = particularData.Rows[j][8].ToString();
                                        if (mySoftKey.Control.Items == null)
                                        {
                                            mySoftKey.Control.Items = new ArrayList();
                                        }
                                        mySoftKey.Control.Items.Add(particularData.Rows[j][9].ToString());
                                        mySoftKey.Control.Items.Add(particularData.Rows[j][10].ToString());
                                        mySoftKey.Control.Precision = particularData.Rows[j][11].ToString();
                                        mySoftKey.Control.CodingID = Convert.ToInt16(particularData.Rows[j][12].ToString());
                                        mySoftKey.Control.NItems = 2;
                                        mySoftKey.Control.Step = "1";
                                        // Integer division drops any remainder: 8 bits give 2, and
                                        // 7 bits give 1.
                                        mySoftKey.Control.DisplayPadding = mySoftKey.Control.MaxBits / 4;
                                        mySoftKey.Control.Format = "numeric";
                                        mySoftKey.Control.Editable = Editable && (identifield != null && !identifield.Contains(mySoftKey.Control.StartBit));
                                        mySoftKey.Control.Visible = Visible;
                                        mySoftKey.Control.Sender = tpgeXPDRBDLIntrFields.dgdTxFields.Rows[j];

                                        tpgeXPDRBDLIntrFields.dgdTxFields[2, j].Value = mySoftKey.Control.InitialValue;
                                        tpgeXPDRBDLIntrFields.dgdTxFields[9, j].Value = GetValueFormatted(mySoftKey.Control.DisplayFormat, particularData.Rows[j][9].ToString(), mySoftKey.Control.DisplayPadding);
                                        // Unlike the Octal case, both limit columns pass through
                                        // GetValueFormatted here.
                                        tpgeXPDRBDLIntrFields.dgdTxFields[10, j].Value = GetValueFormatted(mySoftKey.Control.DisplayFormat, particularData.Rows[j][10].ToString(), mySoftKey.Control.DisplayPadding);


                                        viewFields.Add(mySoftKey);
                                        break;
                                    }
                                // Decim and Hexa share one branch and differ only in the
                                // DisplayFormat text passed on to the control and formatter.
                                case (((byte)(eFieldFormats.Decim))):
                                case (((byte)(eFieldFormats.Hexa))):
                                {
                                        mySoftKey = new SoftKey();

                                        // Same naming rule as the Char case: the flag selects
                                        // UCtrlIField and reads column 16, otherwise UCtrlField.
                                        if (IsNumericDiscreteText)
                                        {
                                            mySoftKey.Control.Name = "UCtrlIField";
                                            mySoftKey.Control.RelativeBoolControl = Convert.ToBoolean(particularData.Rows[j][16].ToString());
                                        }
                                        else
                                        {
                                            mySoftKey.Control.Name = "UCtrlField";
                                        }

                                        mySoftKey.Name = particularData.Rows[j][1].ToString();
                                        mySoftKey.Control.StartBit = Convert.ToInt16(particularData.Rows[j][4].ToString());
                                        mySoftKey.Control.MaxBits = Convert.ToInt16(particularData.Rows[j][5].ToString());
                                        mySoftKey.Control.DisplayFormat = particularData.Rows[j][6].ToString();
                                        mySoftKey.Control.LSB = Convert.ToDouble(particularData.Rows[j][7].ToString());
                                        // The initial text is parsed using the column 6 format and
                                        // then re-formatted with the column 11 precision. The
                                        // control therefore gets a normalised string, while grid
                                        // column 2 below keeps the raw text.
                                        myValue = mytools.FieldValue(particularData.Rows[j][2].ToString(), particularData.Rows[j][6].ToString());
                                        mySoftKey.Control.InitialValue = mytools.FieldFormat(myValue, particularData.Rows[j][6].ToString(), particularData.Rows[j][11].ToString());
                                        mySoftKey.Control.Unit = particularData.Rows[j][3].ToString();
                                        mySoftKey.Control.Note = particularData.Rows[j][8].ToString();
                                        if (mySoftKey.Control.Items == null)
                                        {
                                            mySoftKey.Control.Items = new ArrayList();
                                        }
                                        mySoftKey.Control.Items.Add(particularData.Rows[j][9].ToString());
                                        mySoftKey.Control.Items.Add(particularData.Rows[j][10].ToString());
                                        mySoftKey.Control.Precision = particularData.Rows[j][11].ToString();
                                        mySoftKey.Control.CodingID = Convert.ToInt16(particularData.Rows[j][12].ToString());
                                        mySoftKey.Control.NItems = 2;
                                        mySoftKey.Control.Step = "1";
                                        // Rounding up covers a partial group of 4 bits: 7 bits
                                        // give 2 and 24 bits give 6. The Char and DecimHexa cases
                                        // round down instead.
                                        mySoftKey.Control.DisplayPadding = (int)Math.Ceiling(mySoftKey.Control.MaxBits / 4d);
                                        mySoftKey.Control.Format = "numeric";

                                        //Protection
                                        if (mySoftKey.Name.ToUpper().CompareTo("UF")==0)
                                        {
                                            mySoftKey.Control.Editable = false;
                                        }
                                        else
                                        {
                                            mySoftKey.Control.Editable = Editable && (identifield != null && !identifield.Contains(mySoftKey.Control.StartBit));
                                        }
                                        
                                        mySoftKey.Control.Visible = Visible;
                                        mySoftKey.Control.Sender = tpgeXPDRBDLIntrFields.dgdTxFields.Rows[j];

                                        //RefreshFieldVisual
                                        tpgeXPDRBDLIntrFields.dgdTxFields[2, j].Value = particularData.Rows[j][2].ToString();
                                        tpgeXPDRBDLIntrFields.dgdTxFields[9, j].Value = GetValueFormatted(mySoftKey.Control.DisplayFormat, particularData.Rows[j][9].ToString(), mySoftKey.Control.DisplayPadding);
                                        tpgeXPDRBDLIntrFields.dgdTxFields[10, j].Value = GetValueFormatted(mySoftKey.Control.DisplayFormat, particularData.Rows[j][10].ToString(), mySoftKey.Control.DisplayPadding);

                                        viewFields.Add(mySoftKey);

                                        break;
                                    }
                                // DecimHexa fields take their items from a coding list rather than
                                // only from columns 9 and 10. The control's name and format are
                                // chosen by comparing that list with the bit count.
                                case (((byte)(eFieldFormats.DecimHexa))):
                                    {

                                        mySoftKey = new SoftKey();
                                        mySoftKey.Name = particularData.Rows[j][1].ToString();
                                        mySoftKey.Control.CodingID = Convert.ToInt16(particularData.Rows[j][12].ToString());

                                        if (mySoftKey.Control.Items == null)
                                        {
                                            mySoftKey.Control.Items = new ArrayList();
                                        }

                                        if (mySoftKey.Control.ItemsValue == null)
                                        {
                                            mySoftKey.Control.ItemsValue = new ArrayList();
                                        }

                                        // Items and ItemsValue are passed by reference and filled
                                        // for this coding ID, so both must exist first, which the
                                        // null checks above ensure.
                                        myContainer.GetListOFAttributtes(mySoftKey.Control.CodingID, 0, ref mySoftKey.Control.Items, ref mySoftKey.Control.ItemsValue);
                                        mySoftKey.Control.MaxBits = Convert.ToInt16(particularData.Rows[j][5].ToString());
                                        mySoftKey.Control.Step = "1";
                                        // The display format is forced to "D" here, whatever
                                        // column 6 holds.
                                        mySoftKey.Control.DisplayFormat = "D";
                                        mySoftKey.Control.DisplayPadding = mySoftKey.Control.MaxBits / 4;

                                        //If the list is same like the value, put the numeric text control 
                                        if (mytools.IsStrictlyList(mySoftKey.Control.Items.Count, mySoftKey.Control.MaxBits) || mySoftKey.Control.CodingID == 32 || mySoftKey.Control.CodingID == 33 || mySoftKey.Control.CodingID == 34)
                                        {
                                            mySoftKey.Control.Name = "UCtrlDiscreteText";
                                            mySoftKey.Control.Format = "discrete";
                                            // Discrete fields take their initial value from the
                                            // note column (8), while grid column 2 shows the
                                            // column 2 text. Grid column 8 is not written in this
                                            // branch.
                                            mySoftKey.Control.InitialValue = particularData.Rows[j][8].ToString();
                                            //RefreshUI 
                                            tpgeXPDRBDLIntrFields.dgdTxFields[2, j].Value = particularData.Rows[j][2].ToString();
                                            tpgeXPDRBDLIntrFields.dgdTxFields[9, j].Value = GetValueFormatted(mySoftKey.Control.DisplayFormat, particularData.Rows[j][9].ToString(), mySoftKey.Control.DisplayPadding);
                                            tpgeXPDRBDLIntrFields.dgdTxFields[10, j].Value = GetValueFormatted(mySoftKey.Control.DisplayFormat, particularData.Rows[j][10].ToString(), mySoftKey.Control.DisplayPadding);

                                        }
                                        else //When the list is not same as the value, place this numeric text
                                        {
                                            //Same as UCtrlField but with list
                                            mySoftKey.Control.Name = "UCtrlDiscreteNumeric";
                                            // The name and the two item values are appended after
                                            // the coding list, so the last two entries are always
                                            // columns 9 and 10. For example, a 3-entry list grows
                                            // to 6, and Items[4] and Items[5] go unformatted into
                                            // grid columns 9 and 10.
                                            mySoftKey.Control.Items.Add(mySoftKey.Name);
                                            mySoftKey.Control.Items.Add(particularData.Rows[j][9].ToString());
                                            mySoftKey.Control.Items.Add(particularData.Rows[j][10].ToString());
                                            mySoftKey.Control.Step = "1";
                                            tpgeXPDRBDLIntrFields.dgdTxFields[9, j].Value = mySoftKey.Control.Items[(mySoftKey.Control.Items.Count) - 2];
                                            tpgeXPDRBDLIntrFields.dgdTxFields[10, j].Value = mySoftKey.Control.Items[(mySoftKey.Control.Items.Count) - 1];
                                            // Rounds down like the value set before the branch, so
                                            // it leaves DisplayPadding unchanged.
                                            mySoftKey.Control.DisplayPadding = (mySoftKey.Control.MaxBits / 4);
                                            mySoftKey.Control.Format = "numericdiscrete";
                                            mySoftKey.Control.InitialValue = particularData.Rows[j][2].ToString();

                                            //Configuration GIR for subfields ALT, ALTQ A code, D2, A code, and GICB Capability Type 
                                            if (particularData.Rows[j][8].ToString().Length > 0)
                                            {     //two value conditions -> salto de lengua
                                                if (double.TryParse(particularData.Rows[j][8].ToString(), out myValue)) //Numeric value
                                                {
                                                    mySoftKey.Control.DInitialValue = mySoftKey.Name;
                                                    //RefreshUI 
                                                    tpgeXPDRBDLIntrFields.dgdTxFields[2, j].Value = mySoftKey.Control.InitialValue;
                                                    tpgeXPDRBDLIntrFields.dgdTxFields[8, j].Value = "";
                                                }
                                                else
                                                {
                                                    mySoftKey.Control.DInitialValue = particularData.Rows[j][8].ToString();
                                                    //RefreshUI 
                                                    tpgeXPDRBDLIntrFields.dgdTxFields[2, j].Value = mySoftKey.Control.InitialValue;
                                                    tpgeXPDRBDLIntrFields.dgdTxFields[8, j].Value = mySoftKey.Control.DInitialValue;
                                                }
                                            }
                                            else
                                            {
                                                mySoftKey.Control.DInitialValue = mySoftKey.Name;
                                                //RefreshUI 
                                                tpgeXPDRBDLIntrFields.dgdTxFields[2, j].Value = mySoftKey.Control.InitialValue;
                                                tpgeXPDRBDLIntrFields.dgdTxFields[8, j].Value = "";
                                            }
                                        }
                                        //Common data  display back
                                        mySoftKey.Control.NItems = mySoftKey.Control.Items.Count;
                                        // StartBit is set here, before the Editable test that
                                        // looks it up in identifield.
                                        mySoftKey.Control.StartBit = Convert.ToInt16(particularData.Rows[j][4].ToString());
                                        mySoftKey.Control.Precision = particularData.Rows[j][11].ToString();
                                        mySoftKey.Control.LSB = Convert.ToDouble(particularData.Rows[j][7].ToString());
                                        mySoftKey.Control.Unit = particularData.Rows[j][3].ToString();
                                        // Note is filled from column 8 in both branches, after the
                                        // note was already used above to choose the initial value.
                                        mySoftKey.Control.Note = particularData.Rows[j][8].ToString();
                                        mySoftKey.Control.Editable = Editable && (identifield != null && !identifield.Contains(mySoftKey.Control.StartBit));
                                        mySoftKey.Control.Visible = Visible;
                                        mySoftKey.Control.Sender = tpgeXPDRBDLIntrFields.dgdTxFields.Rows[j];

                                        viewFields.Add(mySoftKey);

                                        break;
                                    }
                            }
                        }
                        else
                        {
                            // This loop only ever hides grid rows; it never sets a row visible.
                            tpgeXPDRBDLIntrFields.dgdTxFields.Rows[j].Visible = Visible;
                        }
                        #endregion
                    }

                    // Clears the selection so no grid row stays highlighted after the rows are
                    // rewritten.
                    tpgeXPDRBDLIntrFields.dgdTxFields.ClearSelection();
                }
            }

            // An empty list means there was no current row, an unsupported section, or no visible
            // field with a handled format.
            return viewFields;

        }

        /// <summary>
        /// Tag must be comma-separated text with at least three parts. Part 1 must be a number that
        /// fits Int16 and part 2 a non-empty type text; a missing part throws
        /// IndexOutOfRangeException. Nothing is written unless mytools.OwnInputEnable is 0.
        /// </summary>
        public void HandleEventXPDRLongitudeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit myControl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;

            string[] arrDataControl = myControl.Tag.ToString().Split(',');
            int positionDataCtrl = Convert.ToInt16(arrDataControl[1]);
            string type = arrDataControl[2];

            // & evaluates both operands, but both are plain comparisons already computed, so it
            // behaves like &&.
            if ((positionDataCtrl >= 0) & (type.Length > 0))
            {
                if (mytools.OwnInputEnable == 0)
                {
                    // The wait cursor covers both the write and the update. Afterwards the cursor
                    // becomes Hand when touch controls are active, otherwise Default.
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // A bound control pushes its value through its binding. An unbound one writes
                    // straight into column 1 of row 0.
                    if (myControl.DataBindings["Value"].IsBinding)
                    {
                        myControl.DataBindings["Value"].WriteValue();
                    }
                    else
                    {
                        this.tpgeXPDRSDXRxInfo.datasetOwnAir.Tables[0].Rows[0][1] = myControl.Value;
                    }

                    // AcceptChanges commits the edit in the table, so the row no longer counts as
                    // modified.
                    this.tpgeXPDRSDXRxInfo.datasetOwnAir.Tables[0].AcceptChanges();
                    // Longitude passes true as the second argument, while the latitude handler
                    // passes false.
                    UpdateOwnLongitude(myControl.Value, true);

                    this.Cursor = ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;

                }
            }

        }

        /// <summary>
        /// Follows the same steps as the longitude handler, but writes column 0 of row 0 and calls
        /// UpdateOwnLatitude with false.
        /// </summary>
        public void HandleEventXPDRLatitudeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit myControl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;

            string[] arrDataControl = myControl.Tag.ToString().Split(',');
            int positionDataCtrl = Convert.ToInt16(arrDataControl[1]);
            string type = arrDataControl[2];

            if ((positionDataCtrl >= 0) & (type.Length > 0))
            {
                if (mytools.OwnInputEnable == 0)
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    if (myControl.DataBindings["Value"].IsBinding)
                    {
                        myControl.DataBindings["Value"].WriteValue();
                    }
                    else
                    {
                        // In this row, column 0 takes latitude and column 1 takes longitude.
                        this.tpgeXPDRSDXRxInfo.datasetOwnAir.Tables[0].Rows[0][0] = myControl.Value;
                    }

                    this.tpgeXPDRSDXRxInfo.datasetOwnAir.Tables[0].AcceptChanges();
                    UpdateOwnLatitude(myControl.Value, false);

                    this.Cursor = ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;

                }
            }
        }

        //Refresh instead of AfterEditor
        public void HandleEventXPDRLatLongVisibleChanged(object sender, EventArgs e)
        {
            // The current menu's text must equal "Receiver Summary Menu" exactly, case included;
            // any other menu skips the switch.
            if (collectionMenus[currentMenu].ToString().CompareTo("Receiver Summary Menu") == 0)
            {
                // Only BtnCancel and OnLoad act here; every other action value does nothing.
                switch (tpgeXPDRSDXRxInfo.actionEvent)
                {
                    case eActionEvent.BtnCancel:
                        {
                            RefreshSplitCollectionButtonOptionsInPages(true);
                            break;
                        }
                    case eActionEvent.OnLoad:
                        {
                            // Only raises the flag; no page is refreshed in this handler.
                            AuthorizedRefreshPages = true;
                            break;
                        }
                }
            }
            // The reset runs for every menu, so a recorded action is handled at most once and is
            // dropped if another menu is current.
            tpgeXPDRSDXRxInfo.actionEvent = eActionEvent.NoAction;
        }

        private void RestoreXPDR7000Processor()
        {
            //RG0037 The new TTG6000 family load the application in low power due to the powerup takes 46 seg with Lowpwer & 48 PowerPC and it's not executed in that time by splash
            //When the application is close in low power, this function is called to restore processor power & options
            if (DoTTG7000OEMSelect)
            {
                DoOEMSelect(mainScreen.cboOEM, true);

                // The Contains check keeps at most one PowerMode entry in queue 1, however often
                // this runs.
                if (!this.QueueTasks[1].Contains(eTasks.PowerMode))
                {
                    this.QueueTasks[1].Enqueue(eTasks.PowerMode);
                }
            }
            else
            {
                // Without the OEM select flag, no power-mode task is queued; the method waits for
                // high power with argument 0 instead.
                BeginWaitingForHighPowerReady(0);
            }
        }
        /// <summary>
        /// Order matters here. The pulse is reset and the tables are loaded before SetScope, and
        /// the software status is fetched before Normal.Value is read.
        /// </summary>
        private void InitializeMeasurements()
        {
            //Transponder SDX RF measures
            tpgeXPDRSDX.InitializeMeasuredPulse();
            // The Loaded flags let repeated calls skip reloading. Phase tables and their offsets
            // are always loaded together.
            if (!currentScope.LoadedPowerTable)
            {
                LoadPowerTables();
            }

            if (!currentScope.LoadedPhaseTable)
            {
                LoadPhaseTables();
                LoadPhaseOffsets();
            }

            SetScope();
            currentScope.GetSwStatus();

            // A one-shot measurement starts only when Normal is set, while the scale refresh runs
            // in every case.
            if (currentScope.Normal.Value)
            {
                BeginMeasOneShot(false);
            }
            BeginMeasRefreshScale();
        }
        #region "Interrogation Pending mode procedures"
        /// <summary>
        /// Only test modes 0 and 4 start anything; any other selected index returns without effect.
        /// </summary>
        private void InitializeXPDRTest()
        {
            switch (tpgeXPDRSDX.cboTestMode.SelectedIndex)
            {
                case 0:
                case 4:
                    {
                        // Column 9 is unboxed straight to bool, so DBNull or any non-bool value
                        // throws InvalidCastException. The suppression value is cast to ushort,
                        // dropping the fraction, so 37.9 becomes 37.
                        InitializeSingleInterrogationMode(tpgeXPDRSDX.cboTestMode.SelectedIndex, tpgeXPDRSDX.cboInterrType.SelectedIndex, (bool)tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][9], (ushort)tpgeXPDRSDX.numSuppresionPerc.Value);
                        break;
                    }

            }
        }

        #endregion

        /// <summary>
        /// Copies row 0 of main table 11 into SDX row 0 while LoadingPage is raised. It then
        /// refreshes the alternate table before lowering LoadingPage.
        /// </summary>
        private void UpdateXPDRSDXFromXPDR()
        {
            tpgeXPDRSDX.LoadingPage = true;
            DataRow SDXDataRecord = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0];
            // BeginEdit suspends row events and constraint checks until EndEdit, so the copied
            // columns land as one edit.
            SDXDataRecord.BeginEdit();
            // Columns 2–7 and 9–18 keep their index in both tables. Columns 0, 1 and 8 of the SDX
            // row are left as they were.
            SDXDataRecord[2] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][2];
            SDXDataRecord[3] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][3];
            SDXDataRecord[4] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][4];
            SDXDataRecord[5] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][5];
            SDXDataRecord[6] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][6];
            SDXDataRecord[7] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][7];
            SDXDataRecord[9] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][9];
            SDXDataRecord[10] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][10];
            SDXDataRecord[11] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][11];
            SDXDataRecord[12] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][12];
            SDXDataRecord[13] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][13];
            SDXDataRecord[14] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][14];
            SDXDataRecord[15] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][15];
            SDXDataRecord[16] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][16];
            SDXDataRecord[17] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][17];
            SDXDataRecord[18] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][18];
            // From here, main columns 19–31 go to SDX columns 21–33, a shift of 2, so SDX columns
            // 19 and 20 are not written.
            SDXDataRecord[21] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][19];
            SDXDataRecord[22] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][20];
            SDXDataRecord[23] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][21];
            SDXDataRecord[24] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][22];
            SDXDataRecord[25] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][23];
            SDXDataRecord[26] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][24];
            SDXDataRecord[27] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][25];
            SDXDataRecord[28] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][26];
            SDXDataRecord[29] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][27];
            SDXDataRecord[30] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][28];
            SDXDataRecord[31] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][29];
            SDXDataRecord[32] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][30];
            SDXDataRecord[33] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][31];
            // Main columns 32–35 go to SDX columns 37–40, a shift of 5, which skips SDX columns
            // 34–36.
            SDXDataRecord[37] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][32];
            SDXDataRecord[38] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][33];
            SDXDataRecord[39] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][34];
            SDXDataRecord[40] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][35];
            // Main column 40 goes to SDX column 58. Main columns 36–39 and SDX columns 41–57 take
            // no part in the copy.
            SDXDataRecord[58] = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0][40];
            SDXDataRecord.EndEdit();
            // Runs before LoadingPage is cleared, so the page still counts as loading during this
            // refresh.
            tpgeXPDRSDX.UpdateAlternateTable(0);
            tpgeXPDRSDX.LoadingPage = false;

        }


        /// <summary>
        /// Reverses the copy above with the same column shifts and also copies columns 0 and 1. It
        /// does not touch LoadingPage or the alternate table.
        /// </summary>
        private void UpdateXPDRFromSDX()
        {
            DataRow XPDRMAinDataRecord = tpgeTransponder.dataSetXPDRMain.Tables[11].Rows[0];
            XPDRMAinDataRecord.BeginEdit();
            // Columns 0 and 1 are copied only in this direction, from SDX to the main table.
            XPDRMAinDataRecord[0] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][0];
            XPDRMAinDataRecord[1] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][1];
            XPDRMAinDataRecord[2] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][2];
            XPDRMAinDataRecord[3] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][3];
            XPDRMAinDataRecord[4] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][4];
            XPDRMAinDataRecord[5] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][5];
            XPDRMAinDataRecord[6] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][6];
            XPDRMAinDataRecord[7] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][7];
            XPDRMAinDataRecord[9] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][9];
            XPDRMAinDataRecord[10] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][10];
            XPDRMAinDataRecord[11] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][11];
            XPDRMAinDataRecord[12] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][12];
            XPDRMAinDataRecord[13] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][13];
            XPDRMAinDataRecord[14] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][14];
            XPDRMAinDataRecord[15] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][15];
            XPDRMAinDataRecord[16] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][16];
            XPDRMAinDataRecord[17] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][17];
            XPDRMAinDataRecord[18] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][18];
            // SDX columns 21–33 return to main columns 19–31, undoing the shift of 2.
            XPDRMAinDataRecord[19] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][21];
            XPDRMAinDataRecord[20] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][22];
            XPDRMAinDataRecord[21] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][23];
            XPDRMAinDataRecord[22] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][24];
            XPDRMAinDataRecord[23] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][25];
            XPDRMAinDataRecord[24] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][26];
            XPDRMAinDataRecord[25] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][27];
            XPDRMAinDataRecord[26] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][28];
            XPDRMAinDataRecord[27] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][29];
            XPDRMAinDataRecord[28] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][30];
            XPDRMAinDataRecord[29] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][31];
            XPDRMAinDataRecord[30] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][32];
            XPDRMAinDataRecord[31] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][33];
            // SDX columns 37–40 return to main columns 32–35, undoing the shift of 5.
            XPDRMAinDataRecord[32] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][37];
            XPDRMAinDataRecord[33] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][38];
            XPDRMAinDataRecord[34] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][39];
            XPDRMAinDataRecord[35] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][40];
            // SDX column 58 returns to main column 40.
            XPDRMAinDataRecord[40] = tpgeXPDRSDX.dataSetSDX.Tables[0].Rows[0][58];
            // EndEdit applies all copied columns as one edit and resumes the row's events and
            // checks.
            XPDRMAinDataRecord.EndEdit();

        }

    }
}
