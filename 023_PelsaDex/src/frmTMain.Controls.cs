/*
 * Builds and edits the squitter blocks of a multi-block editor and keeps a few fruit-generator
 * settings in step with the form's data set. When a block-grid row is entered,
 * CreateMBSquittersCollection fills tpgemultiBlock's dataset with squitters for the intruder. It
 * does this once per intruder, from scenario rows and container mask templates. AddSquitterToBlock
 * and the Remove text-change handler add and delete rows of that grid.
 * CreateMultiBFieldsDetailSoftkeys turns the current row's frame into 14 bytes, asks myContainer
 * for the matching field table, fills the fields grid and returns one SoftKey per editable field.
 * Most handlers end by calling ThruCollectionForEnablingSoftKeys, so softkey enablement follows
 * every change to the grids, combos or bound values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using Microsoft.Win32;

using AlvaLor;
using TPGEUtilities;
using DorbeVan;

using System.Resources;

using GarneVik;

using TPGEMessage;
using TPGEReedSol;
using UATencoding;
using SoltaVel;

using TPGEExportData;
using CYVIDOR;
using TPGEFruitPower;
using TalsaVex;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using System.Runtime;

using System.ServiceProcess;

using System.Net.Sockets;

using System.Xml.Linq;

namespace PelsaDex
{
    /// <summary>
    /// Summary description for frmTMain.
    /// </summary>
    public partial class frmTMain : System.Windows.Forms.Form
    {
        #region MultiBlock
        /// <summary>
        /// Returns an ArrayList of SoftKey objects for the block grid's current row and writes
        /// display values into tpgemultiBlockFrameFields.dgdTxFields as it goes. It gets the frame
        /// for the selected intruder and mask, splits its first 112 bits into 14 bytes, and asks
        /// the container for that mask's field rows. Each editable row is then mapped to a control
        /// type by its display format. The list is empty when there is no current row, when TF
        /// comes back 0, or when no field row is editable.
        /// </summary>
        private ArrayList CreateMultiBFieldsDetailSoftkeys()
        {
            // Used to turn the display-format text in field column 6 back into an eFieldFormats
            // value, whose numeric value picks the switch case below.
            Type Enumtype = typeof(eFieldFormats);
            SoftKey sfksquitters;

            ArrayList collSoftkeys = new ArrayList();

            // 14 bytes of 8 bits each hold exactly the 112 frame bits that the field lookup reads.
            byte[] fieldsZone = new byte[14];

            //Get the squitter from container using davaselected
            System.Data.DataTable dtsquitterbits;
            // dfisEditable and bIsStauts come from each field row; bglobalisEditable stays false
            // for every softkey built here.
            bool dfisEditable, bglobalisEditable, bIsStauts;

            // Zeroed outputs filled by GetFrameSquitter through ref; only TF and nMaskId are used
            // afterwards.
            Byte TF = 0;
            Byte DF = 0;
            Byte IID = 0;
            Byte bprefix = 0;

            int nMaskId = 0;
            double value;

            if (tpgemultiBlock.dgdBlock.CurrentRow != null)
            {
                // The frame is built from the intruder number spinner, the selected mask name and
                // the own aircraft address, not from the grid row's stored cells.
                string FrameSquitter=
               tpgemultiBlock.GetFrameSquitter(Convert.ToInt16(tpgemultiBlock.numIntruder.Value),
                                                tpgemultiBlock.cboMasks.SelectedItem.ToString(),
                                                (UInt32)mytools.OwnModeSAA,
                                                ref TF, ref DF,
                                                ref nMaskId,
                                                ref IID, ref bprefix);
               
             
                // A TF of 0 skips all field work, so no softkeys are produced and the fields grid
                // is left unchanged.
                if (TF > 0)
                {//tf flag 112 bits and 56 bits

                    myContainer.SetDO260(1);
                    
                    // TF is passed as the bit width for converting the frame text into a string of
                    // '0' and '1' characters.
                    string strBinSquitter = mytools.GetBinFormat(FrameSquitter, TF);

                    //Take information from frame squitter and 
                    //make 14 zones of 8 bits each; with information 
                    //from bits on frame squitter
                    int n = 0;
                    // A shorter binary string is zero-filled on the left. A 56-character string
                    // becomes 112, so its bits land in zones 7 to 13 and zones 0 to 6 are all
                    // zero.
                    if (strBinSquitter.Length < 112)
                    {
                        strBinSquitter = strBinSquitter.PadLeft(112, '0');
                    }
                    // Steps through the string in 8-character slices, i = 0, 8, …, 104, and parses
                    // each slice in base 2. "00010001" gives 17. The 14 slices fill fieldsZone
                    // exactly.
                    for (int i = 0; i < 112; i += 8)
                    {
                        fieldsZone[n++] = Convert.ToByte(strBinSquitter.Substring(i, 8), 2);
                    }

                    //Get the squitter from container using davaselected
                    dtsquitterbits = myContainer.GetMaskIDFieldsCollection(nMaskId, fieldsZone);

                    // The grid is refilled from dtsquitterbits before the loop. Grid row i and
                    // table row i must stay in the same order and count, because every step below
                    // indexes both with the same i.
                    tpgemultiBlockFrameFields.RefreshFieldsDataTable(eOwnerFieldDetails.Tabs, dtsquitterbits);

                    // Field table columns as used below: 1 name, 2 initial value, 3 unit, 4 start
                    // bit, 5 bit count, 6 display format, 7 LSB, 8 note, 9 and 10 the two range
                    // items, 11 precision, 12 coding ID, 14 editable flag, 15 status flag, 16
                    // relative flag.
                    for (int i = 0; i < dtsquitterbits.Rows.Count; i++)
                    {
                        // Convert.ToBoolean on the cell text accepts "True" or "False" in any
                        // case. Any other text throws a FormatException that this method does not
                        // catch.
                        dfisEditable = Convert.ToBoolean(dtsquitterbits.Rows[i][14].ToString());
                        bglobalisEditable = false;
                        bIsStauts = Convert.ToBoolean(dtsquitterbits.Rows[i][15].ToString());

                        if (dfisEditable)
                        {

                            // Cases 0 and 1 are numeric, 2 octal, 3 character and 5 discrete. Any
                            // other format value falls to default and adds no softkey, even though
                            // the row stays visible.
                            switch (Convert.ToByte(System.Enum.Parse(Enumtype, dtsquitterbits.Rows[i][6].ToString())))
                            {
                                // Octal field: a UCtrlOctalField control whose initial value is
                                // the raw cell text.
                                case 2: //oct

                                    sfksquitters = new SoftKey();

                                    sfksquitters.Control.Name = "UCtrlOctalField";
                                    sfksquitters.Name = dtsquitterbits.Rows[i][1].ToString();
                                    sfksquitters.Control.StartBit = Convert.ToInt16(dtsquitterbits.Rows[i][4].ToString());
                                    sfksquitters.Control.MaxBits = Convert.ToInt16(dtsquitterbits.Rows[i][5].ToString());
                                    sfksquitters.Control.DisplayFormat = dtsquitterbits.Rows[i][6].ToString();

                                    sfksquitters.Control.LSB = Convert.ToDouble(dtsquitterbits.Rows[i][7].ToString());
                                    sfksquitters.Control.InitialValue = dtsquitterbits.Rows[i][2].ToString();
                                    sfksquitters.Control.Unit = dtsquitterbits.Rows[i][3].ToString();
                                    sfksquitters.Control.Note = dtsquitterbits.Rows[i][8].ToString();

                                    if (sfksquitters.Control.Items == null)
                                    {
                                        sfksquitters.Control.Items = new ArrayList();
                                    }
                                    // Columns 9 and 10 become the control's two items, so NItems
                                    // is fixed at 2 below.
                                    sfksquitters.Control.Items.Add(dtsquitterbits.Rows[i][9].ToString());
                                    sfksquitters.Control.Items.Add(dtsquitterbits.Rows[i][10].ToString());

                                    sfksquitters.Control.Precision = dtsquitterbits.Rows[i][11].ToString();
                                    sfksquitters.Control.CodingID = Convert.ToInt16(dtsquitterbits.Rows[i][12].ToString());

                                    sfksquitters.Control.NItems = 2;
                                    sfksquitters.Control.Step = "1";
                                    // Unlike the other cases, the octal width comes from the
                                    // precision column 11 parsed as a number, not from the bit
                                    // count.
                                    sfksquitters.Control.DisplayPadding = Convert.ToInt16(dtsquitterbits.Rows[i][11].ToString());
                                    sfksquitters.Control.Format = "numeric";

                                    sfksquitters.Control.Editable = bglobalisEditable;
                                    sfksquitters.Control.Visible = dfisEditable;
                                    // The softkey keeps a reference to its grid row, so edits
                                    // through the control can be written back to that row.
                                    sfksquitters.Control.Sender = tpgemultiBlockFrameFields.dgdTxFields.Rows[i];

                                    // Grid column 2 shows the initial value. Column 9 shows the
                                    // first range item formatted through GetValueFormatted with
                                    // the display format and padding.
                                    tpgemultiBlockFrameFields.dgdTxFields[2, i].Value = sfksquitters.Control.InitialValue;
                                    tpgemultiBlockFrameFields.dgdTxFields[9, i].Value = GetValueFormatted(sfksquitters.Control.DisplayFormat,
                                        dtsquitterbits.Rows[i][9].ToString(),
                                        sfksquitters.Control.DisplayPadding);
                                    // The column-10 cell is the raw text left-padded with spaces
                                    // to DisplayPadding characters rather than passed through
                                    // GetValueFormatted.
                                    tpgemultiBlockFrameFields.dgdTxFields[10, i].Value = dtsquitterbits.Rows[i][10].ToString().PadLeft(sfksquitters.Control.DisplayPadding);

                                    collSoftkeys.Add(sfksquitters);
                                    break;
                                // Character field: status rows use UCtrlICharField, which also
                                // takes a relative flag from column 16; other rows use
                                // UCtrlCharField.
                                case 3: //chars

                                    sfksquitters = new SoftKey();

                                    if (bIsStauts)
                                    {
                                        sfksquitters.Control.Name = "UCtrlICharField";
                                        sfksquitters.Control.RelativeBoolControl = Convert.ToBoolean(dtsquitterbits.Rows[i][16].ToString());

                                    }
                                    else
                                    {
                                        sfksquitters.Control.Name = "UCtrlCharField";
                                    }

                                    sfksquitters.Name = dtsquitterbits.Rows[i][1].ToString();
                                    sfksquitters.Control.StartBit = Convert.ToInt16(dtsquitterbits.Rows[i][4].ToString());
                                    sfksquitters.Control.MaxBits = Convert.ToInt16(dtsquitterbits.Rows[i][5].ToString());
                                    sfksquitters.Control.DisplayFormat = dtsquitterbits.Rows[i][6].ToString();

                                    sfksquitters.Control.LSB = Convert.ToDouble(dtsquitterbits.Rows[i][7].ToString());
                                    sfksquitters.Control.InitialValue = dtsquitterbits.Rows[i][2].ToString();
                                    sfksquitters.Control.Unit = dtsquitterbits.Rows[i][3].ToString();
                                    sfksquitters.Control.Note = dtsquitterbits.Rows[i][8].ToString();

                                    if (sfksquitters.Control.Items == null)
                                    {
                                        sfksquitters.Control.Items = new ArrayList();
                                    }
                                    sfksquitters.Control.Items.Add(dtsquitterbits.Rows[i][9].ToString());
                                    sfksquitters.Control.Items.Add(dtsquitterbits.Rows[i][10].ToString());

                                    sfksquitters.Control.Precision = dtsquitterbits.Rows[i][11].ToString();
                                    sfksquitters.Control.CodingID = Convert.ToInt16(dtsquitterbits.Rows[i][12].ToString());

                                    sfksquitters.Control.NItems = 2;
                                    sfksquitters.Control.Step = "1";
                                    // Integer division truncates: a 10-bit field gets padding 2,
                                    // and a 3-bit field gets 0.
                                    sfksquitters.Control.DisplayPadding = sfksquitters.Control.MaxBits / 4;
                                    sfksquitters.Control.Format = "numeric";

                                    sfksquitters.Control.Editable = bglobalisEditable;
                                    sfksquitters.Control.Visible = dfisEditable;
                                    sfksquitters.Control.Sender = tpgemultiBlockFrameFields.dgdTxFields.Rows[i];

                                    tpgemultiBlockFrameFields.dgdTxFields[2, i].Value = sfksquitters.Control.InitialValue;
                                    tpgemultiBlockFrameFields.dgdTxFields[9, i].Value = GetValueFormatted(sfksquitters.Control.DisplayFormat,
                                        dtsquitterbits.Rows[i][9].ToString(),
                                        sfksquitters.Control.DisplayPadding);
                                    tpgemultiBlockFrameFields.dgdTxFields[10, i].Value = GetValueFormatted(sfksquitters.Control.DisplayFormat,
                                        dtsquitterbits.Rows[i][10].ToString(),
                                        sfksquitters.Control.DisplayPadding);

                                    collSoftkeys.Add(sfksquitters);
                                    break;
                                // Numeric field: status rows use UCtrlIField with the column 16
                                // relative flag; other rows use UCtrlField.
                                case 0:
                                case 1:
                                    //numbers

                                    sfksquitters = new SoftKey();

                                    if (bIsStauts)
                                    {
                                        sfksquitters.Control.Name = "UCtrlIField";
                                        sfksquitters.Control.RelativeBoolControl = Convert.ToBoolean(dtsquitterbits.Rows[i][16].ToString());

                                    }
                                    else
                                    {
                                        sfksquitters.Control.Name = "UCtrlField";
                                    }

                                    sfksquitters.Name = dtsquitterbits.Rows[i][1].ToString();
                                    sfksquitters.Control.StartBit = Convert.ToInt16(dtsquitterbits.Rows[i][4].ToString());
                                    sfksquitters.Control.MaxBits = Convert.ToInt16(dtsquitterbits.Rows[i][5].ToString());
                                    sfksquitters.Control.DisplayFormat = dtsquitterbits.Rows[i][6].ToString();

                                    sfksquitters.Control.LSB = Convert.ToDouble(dtsquitterbits.Rows[i][7].ToString());

                                    // The raw cell text is parsed according to its display format
                                    // by FieldValue, then rendered again with the column 11
                                    // precision by FieldFormat to form the control's initial
                                    // value.
                                    value = mytools.FieldValue(dtsquitterbits.Rows[i][2].ToString(), dtsquitterbits.Rows[i][6].ToString());
                                    sfksquitters.Control.InitialValue = mytools.FieldFormat(value,
                                                                                            dtsquitterbits.Rows[i][6].ToString(),
                                                                                            dtsquitterbits.Rows[i][11].ToString());

                                    sfksquitters.Control.Unit = dtsquitterbits.Rows[i][3].ToString();
                                    sfksquitters.Control.Note = dtsquitterbits.Rows[i][8].ToString();

                                    if (sfksquitters.Control.Items == null)
                                    {
                                        sfksquitters.Control.Items = new ArrayList();
                                    }
                                    sfksquitters.Control.Items.Add(dtsquitterbits.Rows[i][9].ToString());
                                    sfksquitters.Control.Items.Add(dtsquitterbits.Rows[i][10].ToString());

                                    sfksquitters.Control.Precision = dtsquitterbits.Rows[i][11].ToString();
                                    sfksquitters.Control.CodingID = Convert.ToInt16(dtsquitterbits.Rows[i][12].ToString());

                                    sfksquitters.Control.NItems = 2;
                                    sfksquitters.Control.Step = "1";
                                    // Rounds up rather than truncating: a 10-bit field gives 10 /
                                    // 4 = 2.5, which becomes 3, and a 3-bit field gives 1.
                                    sfksquitters.Control.DisplayPadding = (int)Math.Ceiling((double)sfksquitters.Control.MaxBits / 4);
                                    sfksquitters.Control.Format = "numeric";

                                    sfksquitters.Control.Editable = bglobalisEditable;
                                    sfksquitters.Control.Visible = dfisEditable;
                                    sfksquitters.Control.Sender = tpgemultiBlockFrameFields.dgdTxFields.Rows[i];

                                    // The grid keeps the raw column 2 text, while the control
                                    // holds the reformatted value.
                                    tpgemultiBlockFrameFields.dgdTxFields[2, i].Value = dtsquitterbits.Rows[i][2].ToString();
                                    tpgemultiBlockFrameFields.dgdTxFields[9, i].Value = GetValueFormatted(sfksquitters.Control.DisplayFormat,
                                        dtsquitterbits.Rows[i][9].ToString(),
                                        sfksquitters.Control.DisplayPadding);
                                    tpgemultiBlockFrameFields.dgdTxFields[10, i].Value = GetValueFormatted(sfksquitters.Control.DisplayFormat,
                                         dtsquitterbits.Rows[i][10].ToString(),
                                        sfksquitters.Control.DisplayPadding);


                                    collSoftkeys.Add(sfksquitters);
                                    break;
                                // Discrete field: the item list comes from the container by coding
                                // ID, and the control type depends on that list.
                                case 5:
                                    //Discretes
                                    sfksquitters = new SoftKey();

                                    sfksquitters.Name = dtsquitterbits.Rows[i][1].ToString();
                                    sfksquitters.Control.CodingID = Convert.ToInt16(dtsquitterbits.Rows[i][12].ToString());

                                    if (sfksquitters.Control.Items == null)
                                    {
                                        sfksquitters.Control.Items = new ArrayList();
                                    }
                                    if (sfksquitters.Control.ItemsValue == null)
                                    {
                                        sfksquitters.Control.ItemsValue = new ArrayList();
                                    }
                                    // Items and ItemsValue are passed by ref and filled for this
                                    // coding ID. Both are created first so the call receives
                                    // non-null lists.
                                    myContainer.GetListOFAttributtes(sfksquitters.Control.CodingID, 0, ref sfksquitters.Control.Items, ref sfksquitters.Control.ItemsValue);


                                    sfksquitters.Control.MaxBits = Convert.ToInt16(dtsquitterbits.Rows[i][5].ToString());
                                    sfksquitters.Control.Step = "1";
                                    sfksquitters.Control.DisplayFormat = "D";
                                    sfksquitters.Control.DisplayPadding = sfksquitters.Control.MaxBits / 4;

                                    // A list that IsStrictlyList accepts for its size and bit
                                    // count, or coding ID 32, 33 or 34, uses the text control.
                                    // Every other discrete uses the numeric-discrete control.
                                    if (mytools.IsStrictlyList(sfksquitters.Control.Items.Count, sfksquitters.Control.MaxBits) ||
                                       (sfksquitters.Control.CodingID == 32) ||
                                       (sfksquitters.Control.CodingID == 33) ||
                                       (sfksquitters.Control.CodingID == 34))
                                    {
                                        //fill user interface with DiscreteText Control
                                        sfksquitters.Control.Name = "UCtrlDiscreteText";
                                        sfksquitters.Control.Format = "discrete";

                                        // For the text control the initial value is the note
                                        // column 8, not column 2.
                                        sfksquitters.Control.InitialValue = dtsquitterbits.Rows[i][8].ToString();

                                        tpgemultiBlockFrameFields.dgdTxFields[2, i].Value = dtsquitterbits.Rows[i][2].ToString();
                                        tpgemultiBlockFrameFields.dgdTxFields[9, i].Value = GetValueFormatted(sfksquitters.Control.DisplayFormat,
                                            dtsquitterbits.Rows[i][9].ToString(),
                                            sfksquitters.Control.DisplayPadding);
                                        tpgemultiBlockFrameFields.dgdTxFields[10, i].Value = GetValueFormatted(sfksquitters.Control.DisplayFormat,
                                            dtsquitterbits.Rows[i][10].ToString(),
                                            sfksquitters.Control.DisplayPadding);
                                    }
                                    else
                                    {//FILL User Interface with DiscrereNumeric Control
                                        // The name and the two range items are appended after the
                                        // container items. The grid's range cells therefore read
                                        // the last two entries, Count - 2 and Count - 1.
                                        sfksquitters.Control.Name = "UCtrlDiscreteNumeric";
                                        sfksquitters.Control.Items.Add(sfksquitters.Name);
                                        sfksquitters.Control.Items.Add(dtsquitterbits.Rows[i][9].ToString());
                                        sfksquitters.Control.Items.Add(dtsquitterbits.Rows[i][10].ToString());
                                        sfksquitters.Control.Step = "1";

                                        tpgemultiBlockFrameFields.dgdTxFields[9, i].Value = sfksquitters.Control.Items[sfksquitters.Control.Items.Count - 2];
                                        tpgemultiBlockFrameFields.dgdTxFields[10, i].Value = sfksquitters.Control.Items[sfksquitters.Control.Items.Count - 1];

                                        sfksquitters.Control.DisplayPadding = sfksquitters.Control.MaxBits / 4;
                                        sfksquitters.Control.Format = "numericdiscrete";

                                        sfksquitters.Control.InitialValue = dtsquitterbits.Rows[i][2].ToString();

                                        // DInitialValue is the field name when the note is empty
                                        // or parses as a number, and the grid's column 8 is then
                                        // cleared. Otherwise the note text itself becomes
                                        // DInitialValue and is shown in column 8.
                                        if (dtsquitterbits.Rows[i][8].ToString().Length > 0)
                                        {
                                            if (Double.TryParse(dtsquitterbits.Rows[i][8].ToString(), out value))
                                            {//Initial vaue equal to the index it starts in DiscreteNumeric control
                                                sfksquitters.Control.DInitialValue = sfksquitters.Name;
                                                tpgemultiBlockFrameFields.dgdTxFields[2, i].Value = sfksquitters.Control.InitialValue;
                                                tpgemultiBlockFrameFields.dgdTxFields[8, i].Value = "";
                                            }
                                            else
                                            {
                                                sfksquitters.Control.DInitialValue = dtsquitterbits.Rows[i][8].ToString();
                                                tpgemultiBlockFrameFields.dgdTxFields[2, i].Value = sfksquitters.Control.InitialValue;
                                                tpgemultiBlockFrameFields.dgdTxFields[8, i].Value = sfksquitters.Control.DInitialValue;
                                            }
                                        }
                                        else
                                        {
                                            sfksquitters.Control.DInitialValue = sfksquitters.Name;
                                            tpgemultiBlockFrameFields.dgdTxFields[2, i].Value = sfksquitters.Control.InitialValue;
                                            tpgemultiBlockFrameFields.dgdTxFields[8, i].Value = "";
                                        }
                                    }
                                    // NItems is taken after the branches, so for numeric discretes
                                    // it includes the three appended entries.
                                    sfksquitters.Control.NItems = sfksquitters.Control.Items.Count;
                                    sfksquitters.Control.StartBit = Convert.ToInt16(dtsquitterbits.Rows[i][4].ToString());
                                    sfksquitters.Control.Precision = dtsquitterbits.Rows[i][11].ToString();
                                    sfksquitters.Control.LSB = Convert.ToDouble(dtsquitterbits.Rows[i][7].ToString());
                                    sfksquitters.Control.Unit = dtsquitterbits.Rows[i][3].ToString();
                                    sfksquitters.Control.Note = dtsquitterbits.Rows[i][8].ToString();

                                    sfksquitters.Control.Editable = bglobalisEditable;
                                    sfksquitters.Control.Visible = dfisEditable;
                                    sfksquitters.Control.Sender = tpgemultiBlockFrameFields.dgdTxFields.Rows[i];

                                    collSoftkeys.Add(sfksquitters);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            // Rows that are not editable get no softkey and are hidden in the
                            // fields grid.
                            tpgemultiBlockFrameFields.dgdTxFields.Rows[i].Visible = dfisEditable;
                        }

                    }
                    // Clears whatever selection the grid refill left, so no field row starts out
                    // selected.
                    tpgemultiBlockFrameFields.dgdTxFields.ClearSelection();
                }
            }
            return collSoftkeys;
        }

        /// <summary>
        /// Fills tpgemultiBlock's Squitters table for one intruder, only when that intruder has no
        /// squitters there yet. Repeated calls therefore never add duplicates. It creates one
        /// squitter each from the mask templates 2, 3, 4 and 5. It then copies the intruder's BDS
        /// register rows and scenario squitters, and adds one DF20 and one DF21 entry per BDS row.
        /// </summary>
        private void CreateMBSquittersCollection(Int16 nintruder, eIType itype)
        {
            Int16 nMaskId = 0;
            UInt32 uModeSAddress = 0;
            string IID;
            Byte DF;

            System.Data.DataTable dt, dtsqfields;

            // No matching intruder row means nothing is created.
            System.Data.DataRow[] drowinlist = currentScenario.GetIntruder(nintruder, itype);

            if (drowinlist.Length > 0)
            {
                System.Data.DataRow[] drows, drowsDF4;

                System.Data.DataRow drownew;

                // The address sits in column 5 for random intruders and in column 3 for manual
                // ones. Any other type leaves it 0, and that 0 is written into the copied rows.
                switch (itype)
                {
                    case eIType.RAND:
                        uModeSAddress = Convert.ToUInt32(drowinlist[0][5].ToString());
                        break;
                    case eIType.MANNUAL:
                        uModeSAddress = Convert.ToUInt32(drowinlist[0][3].ToString());
                        break;
                    default:
                        break;
                }

                if (tpgemultiBlock.GetMBSquittersFromIntruder(nintruder).Length <= 0)
                {

                    //Create squitters type DF0
                    dt = myContainer.GetSquitterByMaskID(2); //Short Air-to-Air
                    // Each template lookup uses only the first returned row. Column 0 is the mask
                    // ID and column 1 the name; column 2 must hold a byte array, because it is
                    // cast directly for the field lookup. Columns 5 and 4 are passed as Int16
                    // values, and an empty result skips that squitter type.
                    if (dt.Rows.Count > 0)
                    {
                        nMaskId = Convert.ToInt16(dt.Rows[0][0].ToString());
                        dtsqfields = myContainer.GetMaskIDFieldsCollection(Convert.ToInt16(dt.Rows[0][0]), (Byte[])dt.Rows[0][2]);

                        tpgemultiBlock.CreateDF0(nintruder,
                                                 itype,
                                                 nMaskId,
                                                 dt.Rows[0][1].ToString(),
                                                 Convert.ToInt16(dt.Rows[0][5]),
                                                 Convert.ToInt16(dt.Rows[0][4]),
                                                 dtsqfields, drowinlist[0].ItemArray);
                    }


                    //Create squitters type DF4
                    dt = myContainer.GetSquitterByMaskID(3); //Altitude Reply
                    if (dt.Rows.Count > 0)
                    {
                        nMaskId = Convert.ToInt16(dt.Rows[0][0].ToString());
                        dtsqfields = myContainer.GetMaskIDFieldsCollection(Convert.ToInt16(dt.Rows[0][0]), (Byte[])dt.Rows[0][2]);

                        tpgemultiBlock.CreateDF4(nintruder,
                                                 itype,
                                                 nMaskId,
                                                 dt.Rows[0][1].ToString(),
                                                 Convert.ToInt16(dt.Rows[0][5]),
                                                 Convert.ToInt16(dt.Rows[0][4]), dtsqfields, drowinlist[0].ItemArray);

                    }

                    //Create squitters type DF5
                    dt = myContainer.GetSquitterByMaskID(4); //Indentity Reply
                    if (dt.Rows.Count > 0)
                    {
                        nMaskId = Convert.ToInt16(dt.Rows[0][0].ToString());
                        dtsqfields = myContainer.GetMaskIDFieldsCollection(Convert.ToInt16(dt.Rows[0][0]), (Byte[])dt.Rows[0][2]);

                        tpgemultiBlock.CreateDF5(nintruder,
                                                 itype,
                                                 nMaskId,
                                                 dt.Rows[0][1].ToString(),
                                                 Convert.ToInt16(dt.Rows[0][5]),
                                                 Convert.ToInt16(dt.Rows[0][4]), dtsqfields, drowinlist[0].ItemArray);
                    }

                    //Create squitters DF11
                    dt = myContainer.GetSquitterByMaskID(5); //Mode S All Call
                    if (dt.Rows.Count > 0)
                    {
                        nMaskId = Convert.ToInt16(dt.Rows[0][0].ToString());
                        dtsqfields = myContainer.GetMaskIDFieldsCollection(Convert.ToInt16(dt.Rows[0][0]), (Byte[])dt.Rows[0][2]);

                        tpgemultiBlock.CreateDF11(nintruder,
                                                  itype,
                                                  nMaskId,
                                                  dt.Rows[0][1].ToString(),
                                                  Convert.ToInt16(dt.Rows[0][5]),
                                                  Convert.ToInt16(dt.Rows[0][4]), dtsqfields, drowinlist[0].ItemArray);
                    }

                    //By default Mask DF20 is Squitter Type according to BDS Register Data Field List
                    drowsDF4 = currentScenario.GetBDSRegisterFromIntruder(nintruder, itype);


                    // Copies each BDS row into a new Squitters row with the columns reordered as
                    // marked. The intruder number and the address text fill columns 0 and 9.
                    foreach (DataRow drow in drowsDF4)
                    {
                        drownew = tpgemultiBlock.dataSetMultiBlock.Tables[(int)eMultiBlockDataSetTables.Squitters].NewRow();
                        drownew[0] = nintruder; //nIntruder;
                        drownew[1] = drow[3]; //squitter type
                        drownew[2] = drow[4]; //squitter hex
                        drownew[3] = drow[1]; //name
                        drownew[4] = drow[5]; //format
                        drownew[5] = drow[6]; //bits
                        drownew[6] = drow[7]; //start
                        drownew[7] = drow[8]; //int
                        drownew[8] = drow[2]; //id
                        drownew[9] = uModeSAddress.ToString();

                        tpgemultiBlock.dataSetMultiBlock.Tables[(int)eMultiBlockDataSetTables.Squitters].Rows.Add(drownew);
                    }

                    // Scenario squitters are added in ascending MaskID order, so they appear in
                    // the table in that order.
                    drows = currentScenario.GetSquittersFromIntruder(nintruder, itype, "MaskID ASC");
                    foreach (DataRow drow in drows)
                    {
                        drownew = tpgemultiBlock.dataSetMultiBlock.Tables[(int)eMultiBlockDataSetTables.Squitters].NewRow();
                        drownew[0] = nintruder; //nIntruder;
                        drownew[1] = drow[1]; //squitter type
                        drownew[2] = drow[2]; //squitter hex

                        // For names containing "AIRBORNE POSITION" (any case), the hex text is
                        // expanded to 112 binary characters and the character at index 53 is read.
                        // A '0' appends " (Even)" and a '1' appends " (Odd)" to the name.
                        if (drow[3].ToString().ToUpper().Contains("AIRBORNE POSITION"))
                        {
                            IID = mytools.GetBinFormat(drow[2].ToString(), 112);
                            DF = Convert.ToByte(IID.Substring(53, 1));

                            switch (DF)
                            {
                                case 0:
                                    drownew[3] = drow[3] + " (Even)";
                                    break;
                                case 1:
                                    drownew[3] = drow[3] + " (Odd)";
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            drownew[3] = drow[3]; //name
                        }
                        drownew[4] = drow[4]; //format
                        drownew[5] = drow[5]; //bits
                        drownew[6] = drow[6]; //start
                        drownew[7] = drow[7]; //int
                        drownew[9] = uModeSAddress.ToString();

                        tpgemultiBlock.dataSetMultiBlock.Tables[(int)eMultiBlockDataSetTables.Squitters].Rows.Add(drownew);
                    }

                    //Create squitters DF20 and DF21
                    //For every BDS data on the list, create a Mask Dataframe ID and assign it to related BDS
                    //ID: Short Air to Air (Elevits); 
                    //ID: Long Air to Air Message (Elevits A-C); 
                    dt = myContainer.GetSquitterByMaskID(11);
                    if (dt.Rows.Count > 0)
                    {
                        nMaskId = Convert.ToInt16(dt.Rows[0][0].ToString());
                        dtsqfields = myContainer.GetMaskIDFieldsCollection(
                            Convert.ToInt16(dt.Rows[0][0]),
                            (Byte[])dt.Rows[0][2]
                            );

                        for (int d = 0; d < drowsDF4.Length; d++)
                        {
                            tpgemultiBlock.CreateDF20(nintruder,
                                                      itype,
                                                      nMaskId,
                                                      dt.Rows[0][1].ToString(),
                                                      Convert.ToInt16(dt.Rows[0][5]),
                                                      Convert.ToInt16(dt.Rows[0][4]),
                                                      dtsqfields,
                                                      drowinlist[0].ItemArray,
                                                      drowsDF4[d].ItemArray);
                        }
                    }

                    //ID: Long Air to Air Message (Elevits A-C); 
                    dt = myContainer.GetSquitterByMaskID(12);
                    if (dt.Rows.Count > 0)
                    {
                        nMaskId = Convert.ToInt16(dt.Rows[0][0].ToString());
                        dtsqfields = myContainer.GetMaskIDFieldsCollection(Convert.ToInt16(dt.Rows[0][0]), (Byte[])dt.Rows[0][2]);

                        for (int d = 0; d < drowsDF4.Length; d++)
                        {

                            tpgemultiBlock.CreateDF21(nintruder,
                                                      itype,
                                                      nMaskId,
                                                      dt.Rows[0][1].ToString(),
                                                      Convert.ToInt16(dt.Rows[0][5]),
                                                      Convert.ToInt16(dt.Rows[0][4]), dtsqfields, drowinlist[0].ItemArray,
                                                      drowsDF4[d].ItemArray);
                        }
                    }

                }// tpgemultiBlock.GetMBSquittersFromIntruder(nintruder).Length <= 0)
            }

        }
        /// <summary>
        /// Rebuilds the intruder combo from scratch with the first column of every enabled random
        /// intruder, in ascending Number order. The list is left empty when none is enabled.
        /// </summary>
        private void CreateMBIntrudersEnableCollection(eIType itype)
        {
            System.Collections.ArrayList intruders = new ArrayList();

            // The query is fixed to random intruders and does not use the itype argument.
            System.Data.DataRow[] drows =
                    currentScenario.SelectIntruder("Enable = True", "Number ASC", eIType.RAND);

            tpgemultiBlock.cboIntruders.Items.Clear();
            for (int i = 0; i < drows.Length; i++)
            {
                intruders.Add(drows[i][0].ToString());
            }

            if (intruders.Count > 0)
            {
                tpgemultiBlock.cboIntruders.Items.AddRange(intruders.ToArray());
            }
        }

        /// <summary>
        /// Returns the index of the first selected block row, or 0 when nothing is selected.
        /// </summary>
        private int MBSquittersGridRowSelectedIndex()
        {
            int nrowindex = 0;
            if (tpgemultiBlock.dgdBlock.SelectedRows.Count > 0)
            {
                nrowindex = tpgemultiBlock.dgdBlock.SelectedRows[0].Index;
            }
            return nrowindex;
        }

        /// <summary>
        /// Adds a row to the block grid and makes it current. If a row is already current, its
        /// first five cells are copied into the new row. Otherwise a fresh frame is built from the
        /// intruder spinner and the first mask name.
        /// </summary>
        private void AddSquitterToBlock()
        {
            Byte TF = 0;
            byte DF = 0;
            Byte IID = 0;
            Byte prefix = 0;

            int nMaskId = 0;

            // The flag is raised while combos and grid rows are changed here and lowered only at
            // the very end.
            tpgemultiBlock.changingRow = true;

            if (tpgemultiBlock.dgdBlock.CurrentRow != null)
            {
                // Points the intruder combo at the intruder of the selected, or first, block row;
                // this runs only when a current row exists.
                tpgemultiBlock.cboIntruders.SelectedItem = tpgemultiBlock.dgdBlock[0, MBSquittersGridRowSelectedIndex()].Value.ToString();
            }

            // The mask combo is reloaded every time. Setting SelectedIndex to 0 needs the mask
            // list to hold at least one name.
            tpgemultiBlock.cboMasks.Items.Clear();
            tpgemultiBlock.cboMasks.Items.AddRange(tpgemultiBlock.GetCollectionMaskName().ToArray());
            tpgemultiBlock.cboMasks.SelectedIndex = 0;

            string[] newrow = new String[tpgemultiBlock.dgdBlock.Columns.Count];

            if (tpgemultiBlock.dgdBlock.CurrentRow != null)
            {
                newrow[0] = tpgemultiBlock.dgdBlock.CurrentRow.Cells[0].Value.ToString();
                newrow[1] = tpgemultiBlock.dgdBlock.CurrentRow.Cells[1].Value.ToString();
                newrow[2] = tpgemultiBlock.dgdBlock.CurrentRow.Cells[2].Value.ToString();
                newrow[3] = tpgemultiBlock.dgdBlock.CurrentRow.Cells[3].Value.ToString();
                newrow[4] = tpgemultiBlock.dgdBlock.CurrentRow.Cells[4].Value.ToString();

                // When copying a row, the mask combo is moved to that row's mask name.
                tpgemultiBlock.cboMasks.SelectedItem = newrow[1];
            }
            else
            {
                // A new row holds the intruder number, the mask name, the frame text from
                // GetFrameSquitter, and the IID and prefix it returned as numbers.
                newrow[0] = tpgemultiBlock.numIntruder.Value.ToString();
                newrow[1] = tpgemultiBlock.cboMasks.SelectedItem.ToString();

                newrow[2] =
                    tpgemultiBlock.GetFrameSquitter(Convert.ToInt16(tpgemultiBlock.numIntruder.Value),
                                                    tpgemultiBlock.cboMasks.SelectedItem.ToString(),
                                                    (UInt32)mytools.OwnModeSAA,
                                                    ref TF, ref DF,
                                                    ref nMaskId,
                                                    ref IID, ref prefix);
                newrow[3] = IID.ToString();
                newrow[4] = prefix.ToString();
            }


            // Rows.Add returns the new row's index. The code then selects only that row and puts
            // the current cell on its first column.
            int nrowindex = tpgemultiBlock.dgdBlock.Rows.Add(newrow);

            if (tpgemultiBlock.dgdBlock.Rows.Count > 0 && nrowindex != -1)
            {//enables intruder panel
                tpgemultiBlock.dgdBlock.ClearSelection();
                tpgemultiBlock.dgdBlock.Rows[nrowindex].Selected = true;
                tpgemultiBlock.dgdBlock.CurrentCell = tpgemultiBlock.dgdBlock.Rows[nrowindex].Cells[0];
            }

            // The block has at least one row now, so the intruder panel controls are enabled.
            tpgemultiBlock.SetEnableControls(true);

            tpgemultiBlock.changingRow = false;
        }

        private void HandleEventBlockGridOnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgdblock = (DataGridView)sender;
        }

        /// <summary>
        /// A double-click on any cell acts as a click on the fields button, passing cmdMEFields as
        /// the sender.
        /// </summary>
        private void HandleEventBlockGridOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (tpgemultiBlock != null)
            {
                HandleOnClickOnButtonOptionEvent(this.tpgemultiBlock.cmdMEFields, new EventArgs());
            }
        }

        /// <summary>
        /// On first entry, when the mask combo is still empty, this builds the random-intruder
        /// squitter collection for the spinner's intruder. It then fills the combo and selects the
        /// mask named in column 1 of the entered row. Softkeys are refreshed on every entry.
        /// </summary>
        private void HandleEventBlockGridOnRowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgdblock = (DataGridView)sender;

            if (tpgemultiBlock.cboMasks.Items.Count <= 0)
            {
                CreateMBSquittersCollection(Convert.ToInt16(tpgemultiBlock.numIntruder.Value), eIType.RAND);

                this.tpgemultiBlock.cboMasks.Items.Clear();
                this.tpgemultiBlock.cboMasks.Items.AddRange(tpgemultiBlock.GetCollectionMaskName().ToArray());

                this.tpgemultiBlock.cboMasks.SelectedItem = tpgemultiBlock.dgdBlock[1, e.RowIndex].Value.ToString();
            }

            ThruCollectionForEnablingSoftKeys();
        }

        private void HandleEventMBAddOnTextChanged(object sender, EventArgs e)
        { }

        /// <summary>
        /// Runs when the Remove button's text changes and acts only while that text contains
        /// "Removing". Every path resets the text to "Remove" and stores "Remove" in column 3 of
        /// the first row of the data set's first table. The reset fires this handler again, but
        /// "Remove" does not contain "Removing", so the second call does nothing.
        /// </summary>
        private void HandleEventMBRemoveOnTextChanged(object sender, EventArgs e)
        {
            Button cmdMBRemove = (Button)sender;

            try
            {
                if (cmdMBRemove.Text.ToString().Contains("Removing"))
                {
                    if (tpgemultiBlock.dgdBlock.CurrentRow != null)
                    {
                        DialogResult dlgresult;
                        // Column 1 of the current row, the mask name, is shown in the confirmation
                        // question.
                        String msg = "Are you sure want to remove the squitter " +
                            tpgemultiBlock.dgdBlock[1, tpgemultiBlock.dgdBlock.CurrentRow.Index].Value.ToString() + "?";

                        dlgresult = MessageBox.Show(msg, this.AppTitle,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question);

                        if (dlgresult == DialogResult.Yes)
                        {
                            // Only a Yes answer deletes the current row; No only resets the button
                            // text.
                            tpgemultiBlock.dgdBlock.Rows.Remove(tpgemultiBlock.dgdBlock.CurrentRow);

                            cmdMBRemove.Text = "Remove";
                            frmTMain.currentDataSet.Tables[0].Rows[0][3] = "Remove";

                            // Removing the last row disables the intruder panel and refreshes the
                            // softkeys.
                            if (tpgemultiBlock.dgdBlock.Rows.Count <= 0)
                            {
                                tpgemultiBlock.SetEnableControls(false);
                                ThruCollectionForEnablingSoftKeys();
                            }

                        }
                        else
                        {
                            cmdMBRemove.Text = "Remove";
                            frmTMain.currentDataSet.Tables[0].Rows[0][3] = "Remove";
                        }
                    }
                    else
                    {
                        cmdMBRemove.Text = "Remove";
                        frmTMain.currentDataSet.Tables[0].Rows[0][3] = "Remove";
                    }

                }

            }
            catch (System.Exception msgerror)
            {
                // Any exception is caught here and only its message kept in a local, so the
                // handler never throws to the form.
                string msg = msgerror.Message;
            }
        }

        /// <summary>
        /// When the intruder spinner changes, this reloads the mask combo. It finds the first
        /// softkey bound to this spinner's table and control and gives it the current mask names.
        /// It refreshes that softkey's list control and writes the softkey back into its page and
        /// into the current menu's list.
        /// </summary>
        private void HandleEventMBIntruderOnValueChanged(object sender, EventArgs e)
        {
            Type en = typeof(eMultiBlockDataSetTables);

            NumericUpDown iIntruder = (NumericUpDown)sender;

            // The Tag is a comma-separated text where index 1 holds the table number and index 2
            // the control name. Fewer than three parts throws IndexOutOfRangeException.
            string[] _tags = iIntruder.Tag.ToString().Split(new char[] { ',' });
            int _tableIndex = Convert.ToInt16(_tags[1]);
            string _tagControl = _tags[2];
            int nIndexMask = 0;

            ArrayList Items;
            SoftKey sfk;

            // The search key is the eMultiBlockDataSetTables name for the table number, a dot,
            // then the control name. A tag with table 1 and control "Masks" gives the enum's name
            // for 1 followed by ".Masks".
            string newWord = System.Enum.GetName(en, _tableIndex) + "." + _tagControl;

            if (_tableIndex >= 0 && _tagControl.Length > 0)
            {//enables intruder panel

                // SelectedIndex 0 needs at least one mask name, as in AddSquitterToBlock.
                tpgemultiBlock.cboMasks.Items.Clear();
                tpgemultiBlock.cboMasks.Items.AddRange(tpgemultiBlock.GetCollectionMaskName().ToArray());
                tpgemultiBlock.cboMasks.SelectedIndex = 0;


                // Scans every softkey on every page of the split menu for the first one whose
                // Source equals the search key.
                for (int i = 0; i < collectionSoftkeyByMenuSplittedinPages.Count; i++)
                {
                    Items = (ArrayList)collectionSoftkeyByMenuSplittedinPages[i];
                    for (int j = 0; j < Items.Count; j++)
                    {
                        sfk = (SoftKey)Items[j];
                        if (sfk.Control.Source == newWord)
                        {
                            // The same softkey's position in the current menu's unsplit list;
                            // IndexOf gives -1 when it is not there.
                            nIndexMask = ((ArrayList)collectionSoftkeyByMenu[currentMenu]).IndexOf(sfk);
                            
                            // The items become the mask-name collection, the first name is the
                            // initial value and NItems matches the count. The first name is read
                            // by index, so an empty collection throws.
                            sfk.Control.Items = new ArrayList();
                            sfk.Control.Items = tpgemultiBlock.GetCollectionMaskName();
                            sfk.Control.InitialValue = sfk.Control.Items[0].ToString();
                            sfk.Control.NItems = sfk.Control.Items.Count;

                            // The sender is matched by runtime type name. Only these two list
                            // controls get their items reloaded and the first mask selected.
                            if (sfk.Control.Sender.GetType().Name == "EVMENIADiscreteNumeric")
                            {
                                var dc = (EVMENIADiscreteNumeric)sfk.Control.Sender;

                                dc.List.Items.Clear();
                                dc.List.Items.AddRange(sfk.Control.Items.ToArray());
                                dc.List.SelectedItem = sfk.Control.InitialValue;

                                dc.List.SelectedIndex = sfk.Control.Items.IndexOf(sfk.Control.InitialValue);

                            }
                            if (sfk.Control.Sender.GetType().Name == "EVMENIADiscreteIncrementTextBox")
                            {
                                var dc = (EVMENIADiscreteIncrementTextBox)sfk.Control.Sender;

                                dc.List.Items.Clear();
                                dc.List.Items.AddRange(sfk.Control.Items.ToArray());
                                dc.List.SelectedItem = sfk.Control.InitialValue;

                                dc.List.SelectedIndex = sfk.Control.Items.IndexOf(sfk.Control.InitialValue);
                            }
                            // Stores the updated softkey back in its page and the page back in the
                            // split collection.
                            Items[j] = sfk;
                            collectionSoftkeyByMenuSplittedinPages[i] = Items;

                            // The unsplit menu list is updated only when the softkey was found
                            // there.
                            if (nIndexMask >= 0)
                            {
                                ((ArrayList)collectionSoftkeyByMenu[currentMenu])[nIndexMask] = sfk;
                            }

                            // Pushing both indexes past their limits ends both loops, so only the
                            // first matching softkey is updated.
                            i = collectionSoftkeyByMenuSplittedinPages.Count;
                            j = Items.Count;
                        }
                    }
                }
            }
        }

        private void HandleEventMBMasksOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cboMasks = (ComboBox)sender;
        }

        private void HandleEventMBIntrudersOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cboIntruders = (ComboBox)sender;
        }

        #endregion

        #region MLAT

        /// <summary>
        /// Writes "Low Power" into column 8 of the first row of the MLAT data set's second table.
        /// The row must exist, or the indexer throws.
        /// </summary>
        private void UpdatePELRIZASettingFromFruitTable()
        {

            //Update the value into the PELRIZA's fruit row
            DataRow drowsfruit = tpgemlat.datasetMLAT.Tables[1].Rows[0];
            // BeginEdit and EndEdit wrap the assignment so the row's change is committed as one
            // edit when EndEdit runs.
            drowsfruit.BeginEdit();
            drowsfruit[8] = "Low Power";
            drowsfruit.EndEdit();
        }


        /// <summary>
        /// After an ATCRBS fruit value changes, this pushes the bound value into the data source,
        /// commits the data set and refreshes the softkeys. It does this only for tags with a table
        /// number of 0 or more and a non-empty control name.
        /// </summary>
        private void HandleEventSFruitATCRBSGensOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {

            NationalInstruments.UI.WindowsForms.NumericEdit enebox = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;

            // Same Tag layout as the spinner: index 1 is the table number and index 2 the control
            // name.
            string[] _tags = enebox.Tag.ToString().Split(new char[] { ',' });
            int _tableIndex = Convert.ToInt16(_tags[1]);
            string _tagControl = _tags[2];

            if (_tableIndex >= 0 && _tagControl.Length > 0)
            {
                // Only an active Value binding is written back. WriteValue copies the control's
                // value into the bound column.
                if (enebox.DataBindings["Value"].IsBinding)
                {
                    enebox.DataBindings["Value"].WriteValue();
                    // AcceptChanges commits pending edits in every table of currentDataSet and
                    // marks their rows unchanged.
                    frmTMain.currentDataSet.AcceptChanges();
                }

                // Runs for valid tags even when no binding was written.
                ThruCollectionForEnablingSoftKeys();
            }
        }

        /// <summary>
        /// Does the same as the ATCRBS handler for the Mode S fruit value: write the bound value
        /// when a binding is active, commit the data set, and refresh the softkeys.
        /// </summary>
        private void HandleEventSFruitModeSGensOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.NumericEdit enebox = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;

            string[] _tags = enebox.Tag.ToString().Split(new char[] { ',' });
            int _tableIndex = Convert.ToInt16(_tags[1]);
            string _tagControl = _tags[2];

            if (_tableIndex >= 0 && _tagControl.Length > 0)
            {
                if (enebox.DataBindings["Value"].IsBinding)
                {
                    enebox.DataBindings["Value"].WriteValue();
                    frmTMain.currentDataSet.AcceptChanges();
                }

                ThruCollectionForEnablingSoftKeys();
            }
        }
        #endregion
    }
}
