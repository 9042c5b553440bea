/*
 * Edits an intruder's timed waypoints and builds the field softkeys for a selected register.
 * CreateBDSFieldsDetailSoftkeys turns the intruder's frame into 14 bytes, binds the field table
 * that myContainer derives from them to dgdTxFields, and makes one SoftKey per visible row whose
 * control depends on the row's format. PopulateWaypointsGrid copies an intruder's stored rows from
 * scenario table 28 or 29 into dgdWaypoints and the editor controls. UpdateIntruderWaypoints does
 * the reverse: it removes those rows and re-adds one per grid row. AddWptScenarioTable appends a
 * default row, and the Add button handler turns the current parameter control into a new grid row
 * through AddWaypointDataGrid.
 */
using NumericEntry;
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using NationalInstruments.UI;
using AlvaLor;
using TPGEMessage;
using TPGEReedSol;
using SYTATIX;
using UATencoding;
using SoltaVel;
using DorbeVan;
using TPGEUtilities;
using TPGEFruitPower;
using CYVIDOR;
using TalsaVex;
using GarneVik;




namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        //Methods related added to create DF20 BDS fields
        private System.Collections.ArrayList CreateBDSFieldsDetailSoftkeys(object[] register)
        {
            // Used at the switch below to map each row's format name, read from column 6, to an
            // eFieldFormats value.
            System.Type efieldformat = typeof(eFieldFormats);
            SoftKey aSoftKey;
            // Result list. It stays empty when register is null or when no row is both visible and
            // in one of the handled formats.
            System.Collections.ArrayList arrSoftKeyFormatoCFs = new System.Collections.ArrayList();

            // 14 bytes hold the 112-bit frame that the loop below fills 8 bits at a time.
            byte[] binmess = new byte[14];
            System.Data.DataTable dtBDSFields;
            bool btRxVisible;
            bool btRxEditable;
            bool btRxOneBit;
            // Set from register[1]'s description. It forces min and max to "0" for Char, Binary
            // and Decimal fields.
            bool IsNOPOSITION = false;
            // Written into Items as "0" for min and max when IsNOPOSITION is set.
            int intZero = 0;
            byte DF_FS_CA = 0;
            byte AP_FS_PI = 0;
            string strHEXParity = "";
            string mesSTRBDS = "";
            uint SAA_Value = 0;
            double dblValue = 0;

            // With a null register, nothing is decoded and the empty list is returned. Every
            // register[...] parse below throws on text that is not a number in range, so register
            // 5 and 6 must fit a byte and register 8 a short.
            if (register != null)
            {
                //Verify wether BDS message has no position information
                if (register[1].ToString().ToUpper().Contains("NO POSITION INFORMATION"))
                    IsNOPOSITION = true;

                //Extended BDR Message Lenght
                byte ExtBDSMessage = Convert.ToByte(register[6].ToString());
                // BDSMessage (register[5]) and ExtBDSMessage (register[6]) tell SplitFrameMessage
                // how to build the frame. ExtBDSMessage also sizes the binary string made from it.
                byte BDSMessage = Convert.ToByte(register[5].ToString());
                //Extended BDS Register
                short wEBDSRegister = Convert.ToInt16(register[8].ToString());

                //Bits from where is taken DF from at message
                Int16 iSAA_1stBit = Convert.ToInt16(register[2].ToString());

                // Get message frame
                UInt32 lintIValue = (uint)tcasIntruder.numAA.Value;
                // The intruder address from numAA and the own address from mytools are split into
                // the ref outputs. mesSTRBDS is the part that feeds the bit string below.
                mytools.SplitFrameMessage(lintIValue, (uint)mytools.OwnModeSAA, BDSMessage, ExtBDSMessage, register[4].ToString(), ref DF_FS_CA, ref AP_FS_PI, ref strHEXParity, ref SAA_Value, ref mesSTRBDS);
                // Gives the string of binary digits that the loop below slices into bytes.
                string intn_report_fields = mytools.GetBinFormat(mesSTRBDS, ExtBDSMessage);

                //word size padding to make a 112 message
                int intChunks = 0;

                // Padding on the left keeps all 14 Substring(i, 8) calls in range. For example, a
                // 56-bit string gets 56 leading zeros, so its bits land in bytes 7 to 13. A string
                // longer than 112 is not trimmed, and only its first 112 characters are read.
                if (intn_report_fields.Length < 112)
                    intn_report_fields = intn_report_fields.PadLeft(112, '0');

                //Creating Byte Array from 112 string message                            
                for (int i = 0; i < 112; i += 8)
                {
                    // Base-2 parse of 8 characters. For example, "00101101" gives 45. Any
                    // character other than 0 or 1 throws FormatException.
                    binmess[intChunks++] = Convert.ToByte(intn_report_fields.Substring(i, 8), 2);
                }

                // The returned table is both the grid's data source and the list the loop walks,
                // so intRow names the same field in both. Columns used: 1 name, 2 value, 3 unit, 4
                // start bit, 5 bit count, 6 format, 7 LSB, 8 note, 9/10 min/max, 11 precision, 12
                // coding ID, 13 editable, 14 visible, 15 one-bit, 16 relative bool.
                dtBDSFields = myContainer.GetMaskIDMEFieldsCollection(wEBDSRegister, binmess, 33, 88);
                // Dropping the old columns before rebinding keeps columns from an earlier register
                // out of the grid.
                tcasWaypoints.dgdTxFields.Columns.Clear();
                tcasWaypoints.dgdTxFields.DataSource = dtBDSFields;

                for (int intRow = 0; intRow < dtBDSFields.Rows.Count; intRow++)
                {
                    // Convert.ToBoolean on a string accepts only "True" or "False" (in any case)
                    // and throws on anything else, including an empty cell.
                    btRxVisible = Convert.ToBoolean(dtBDSFields.Rows[intRow][14].ToString());
                    btRxEditable = Convert.ToBoolean(dtBDSFields.Rows[intRow][13].ToString());
                    btRxOneBit = Convert.ToBoolean(dtBDSFields.Rows[intRow][15].ToString());

                    // Hidden rows get no softkey, so the list can be shorter than the table. Each
                    // softkey keeps its own grid row in Sender rather than relying on its list
                    // index.
                    if (btRxVisible)
                    {
                        // Enum.Parse throws when column 6 holds a name that eFieldFormats lacks.
                        // Parsed formats with no case here fall to default and add nothing.
                        switch (Convert.ToByte(Enum.Parse(efieldformat, dtBDSFields.Rows[intRow][6].ToString())))
                        {
                            case (byte)eFieldFormats.Octal:
                                #region

                                // The Octal softkey takes column 2 as its initial value without
                                // conversion, unlike the Binary and Decimal case.
                                aSoftKey = new SoftKey();
                                aSoftKey.Control.Name = "UCtrlOctalField";
                                aSoftKey.Name = dtBDSFields.Rows[intRow][1].ToString();
                                aSoftKey.Control.StartBit = Convert.ToInt16(dtBDSFields.Rows[intRow][4].ToString());
                                aSoftKey.Control.MaxBits = Convert.ToInt16(dtBDSFields.Rows[intRow][5].ToString());
                                aSoftKey.Control.DisplayFormat = dtBDSFields.Rows[intRow][6].ToString();
                                aSoftKey.Control.LSB = Convert.ToDouble(dtBDSFields.Rows[intRow][7].ToString());
                                aSoftKey.Control.InitialValue = dtBDSFields.Rows[intRow][2].ToString();
                                aSoftKey.Control.Unit = dtBDSFields.Rows[intRow][3].ToString();
                                aSoftKey.Control.Note = dtBDSFields.Rows[intRow][8].ToString();
                                if (aSoftKey.Control.Items == null) aSoftKey.Control.Items = new System.Collections.ArrayList();
                                // Column 9 then column 10 become Items[0] and Items[1], the min
                                // and max pair that NItems = 2 describes.
                                aSoftKey.Control.Items.Add(dtBDSFields.Rows[intRow][9].ToString());
                                aSoftKey.Control.Items.Add(dtBDSFields.Rows[intRow][10].ToString());
                                aSoftKey.Control.Precision = dtBDSFields.Rows[intRow][11].ToString();
                                aSoftKey.Control.CodingID = Convert.ToInt16(dtBDSFields.Rows[intRow][12].ToString());
                                aSoftKey.Control.NItems = 2;
                                aSoftKey.Control.Step = "1";
                                // For octal fields the padding comes from column 11, the same
                                // column used for Precision, rather than from the bit count.
                                aSoftKey.Control.DisplayPadding = Convert.ToInt16(dtBDSFields.Rows[intRow][11].ToString());
                                aSoftKey.Control.Format = "numeric";
                                aSoftKey.Control.Editable = btRxEditable;
                                aSoftKey.Control.Visible = btRxVisible;
                                // Indexing dgdTxFields by intRow relies on the freshly bound grid
                                // listing rows in dtBDSFields order.
                                aSoftKey.Control.Sender = tcasWaypoints.dgdTxFields.Rows[intRow]; ;
                                arrSoftKeyFormatoCFs.Add(aSoftKey);

                                #endregion
                                break;
                            case (byte)eFieldFormats.Char:

                                aSoftKey = new SoftKey();
                                // Single-bit character fields get a different control and also
                                // read column 16 into RelativeBoolControl. Wider fields ignore
                                // column 16.
                                if (btRxOneBit)
                                {
                                    aSoftKey.Control.Name = "UCtrlICharField";
                                    aSoftKey.Control.RelativeBoolControl = Convert.ToBoolean(dtBDSFields.Rows[intRow][16].ToString());
                                }
                                else
                                {
                                    aSoftKey.Control.Name = "UCtrlCharField";
                                }
                                aSoftKey.Name = dtBDSFields.Rows[intRow][1].ToString();
                                aSoftKey.Control.StartBit = Convert.ToInt16(dtBDSFields.Rows[intRow][4].ToString());
                                aSoftKey.Control.MaxBits = Convert.ToInt16(dtBDSFields.Rows[intRow][5].ToString());
                                aSoftKey.Control.DisplayFormat = dtBDSFields.Rows[intRow][6].ToString();
                                aSoftKey.Control.LSB = Convert.ToDouble(dtBDSFields.Rows[intRow][7].ToString());
                                aSoftKey.Control.InitialValue = dtBDSFields.Rows[intRow][2].ToString();
                                aSoftKey.Control.Unit = dtBDSFields.Rows[intRow][3].ToString();
                                aSoftKey.Control.Note = dtBDSFields.Rows[intRow][8].ToString();
                                if (aSoftKey.Control.Items == null) aSoftKey.Control.Items = new System.Collections.ArrayList();
                                // Without position data, min and max are both "0" whatever the
                                // table holds.
                                if (IsNOPOSITION)
                                {
                                    aSoftKey.Control.Items.Add(intZero.ToString());
                                    aSoftKey.Control.Items.Add(intZero.ToString());
                                }
                                else
                                {
                                    aSoftKey.Control.Items.Add(dtBDSFields.Rows[intRow][9].ToString());
                                    aSoftKey.Control.Items.Add(dtBDSFields.Rows[intRow][10].ToString());
                                }
                                aSoftKey.Control.Precision = dtBDSFields.Rows[intRow][11].ToString();
                                aSoftKey.Control.CodingID = Convert.ToInt16(dtBDSFields.Rows[intRow][12].ToString());
                                aSoftKey.Control.NItems = 2;
                                aSoftKey.Control.Step = "1";
                                // Integer division truncates, so 6 bits give a padding of 1 and 12
                                // bits give 3. The Binary/Decimal case rounds up instead.
                                aSoftKey.Control.DisplayPadding = aSoftKey.Control.MaxBits / 4;
                                aSoftKey.Control.Format = "numeric";
                                aSoftKey.Control.Editable = btRxEditable;
                                aSoftKey.Control.Visible = btRxVisible;
                                aSoftKey.Control.Sender = tcasWaypoints.dgdTxFields.Rows[intRow]; ;
                                arrSoftKeyFormatoCFs.Add(aSoftKey);

                                break;

                            case (byte)eFieldFormats.Binary:
                            case (byte)eFieldFormats.Decimal:

                                #region

                                aSoftKey = new SoftKey();
                                aSoftKey.Control.Name = "UCtrlField";
                                aSoftKey.Name = dtBDSFields.Rows[intRow][1].ToString();
                                aSoftKey.Control.StartBit = Convert.ToInt16(dtBDSFields.Rows[intRow][4].ToString());
                                aSoftKey.Control.MaxBits = Convert.ToInt16(dtBDSFields.Rows[intRow][5].ToString());
                                aSoftKey.Control.DisplayFormat = dtBDSFields.Rows[intRow][6].ToString();
                                aSoftKey.Control.LSB = Convert.ToDouble(dtBDSFields.Rows[intRow][7].ToString());
                                // The raw column-2 text is converted to a number according to the
                                // format in column 6, then rendered back as text using the
                                // precision in column 11. The softkey therefore starts with the
                                // formatted value, not the raw cell.
                                dblValue = mytools.FieldValue(dtBDSFields.Rows[intRow][2].ToString(), dtBDSFields.Rows[intRow][6].ToString());
                                aSoftKey.Control.InitialValue = mytools.FieldFormat(dblValue, dtBDSFields.Rows[intRow][6].ToString(), dtBDSFields.Rows[intRow][11].ToString());
                                aSoftKey.Control.Unit = dtBDSFields.Rows[intRow][3].ToString();
                                aSoftKey.Control.Note = dtBDSFields.Rows[intRow][8].ToString();
                                if (aSoftKey.Control.Items == null) aSoftKey.Control.Items = new System.Collections.ArrayList();
                                if (IsNOPOSITION)
                                {
                                    aSoftKey.Control.Items.Add(intZero.ToString());
                                    aSoftKey.Control.Items.Add(intZero.ToString());
                                }
                                else
                                {
                                    aSoftKey.Control.Items.Add(dtBDSFields.Rows[intRow][9].ToString());
                                    aSoftKey.Control.Items.Add(dtBDSFields.Rows[intRow][10].ToString());
                                }
                                aSoftKey.Control.Precision = dtBDSFields.Rows[intRow][11].ToString();
                                aSoftKey.Control.CodingID = Convert.ToInt16(dtBDSFields.Rows[intRow][12].ToString());
                                aSoftKey.Control.NItems = 2;
                                aSoftKey.Control.Step = "1";
                                // Rounds up, so a 6-bit field gets ceil(1.5) = 2 digits and a
                                // 12-bit field gets 3.
                                aSoftKey.Control.DisplayPadding = (int)Math.Ceiling((aSoftKey.Control.MaxBits / 4.0));
                                aSoftKey.Control.Format = "numeric";
                                aSoftKey.Control.Editable = btRxEditable;
                                aSoftKey.Control.Visible = btRxVisible;

                                aSoftKey.Control.Sender = tcasWaypoints.dgdTxFields.Rows[intRow]; ;
                                arrSoftKeyFormatoCFs.Add(aSoftKey);

                                #endregion
                                break;
                            case (byte)eFieldFormats.List:

                                #region
                                // List fields take their items from the coding ID's attribute list
                                // rather than from fixed min and max columns.
                                aSoftKey = new SoftKey();
                                aSoftKey.Name = dtBDSFields.Rows[intRow][1].ToString();
                                //Getting CodingID from BDSFields Report
                                aSoftKey.Control.CodingID = Convert.ToInt16(dtBDSFields.Rows[intRow][12].ToString());

                                // Both lists must exist before they are passed by ref, because
                                // GetListOFAttributtes fills Items with display texts and
                                // ItemsValue with raw values for the coding ID.
                                if (aSoftKey.Control.Items == null) aSoftKey.Control.Items = new System.Collections.ArrayList();
                                if (aSoftKey.Control.ItemsValue == null) aSoftKey.Control.ItemsValue = new System.Collections.ArrayList();

                                //Going for Display Values & Raw Integer Values collections
                                //Display Value text and value
                                myContainer.GetListOFAttributtes(aSoftKey.Control.CodingID, 0, ref aSoftKey.Control.Items, ref aSoftKey.Control.ItemsValue);

                                // MaxBits is read before the branch test, because IsStrictlyList
                                // compares the item count with the bit count.
                                aSoftKey.Control.MaxBits = Convert.ToInt16(dtBDSFields.Rows[intRow][5].ToString());
                                aSoftKey.Control.Step = "1";
                                aSoftKey.Control.DisplayFormat = "D";
                                aSoftKey.Control.DisplayPadding = aSoftKey.Control.MaxBits / 4;

                                //To Identify pure list or least list of Discrete Items
                                if (mytools.IsStrictlyList(aSoftKey.Control.Items.Count, aSoftKey.Control.MaxBits) || aSoftKey.Control.CodingID == 32 || aSoftKey.Control.CodingID == 33 || aSoftKey.Control.CodingID == 34)
                                {
                                    #region Nam uctrl

                                    // Discrete-text fields start from column 8's text, not column
                                    // 2. Grid cells 9 and 10 are rewritten as "D"-formatted values
                                    // padded to MaxBits / 4 digits.
                                    aSoftKey.Control.Name = "UCtrlDiscreteText";
                                    aSoftKey.Control.Format = "discrete";
                                    aSoftKey.Control.InitialValue = dtBDSFields.Rows[intRow][8].ToString();
                                    tcasWaypoints.dgdTxFields[2, intRow].Value = dtBDSFields.Rows[intRow][2].ToString();
                                    tcasWaypoints.dgdTxFields[9, intRow].Value = GetValueFormatted(aSoftKey.Control.DisplayFormat, dtBDSFields.Rows[intRow][9].ToString(), aSoftKey.Control.DisplayPadding);
                                    tcasWaypoints.dgdTxFields[10, intRow].Value = GetValueFormatted(aSoftKey.Control.DisplayFormat, dtBDSFields.Rows[intRow][10].ToString(), aSoftKey.Control.DisplayPadding);
                                    #endregion
                                }
                                else
                                {// Pure numeric defined by CFID
                                    #region

                                    // The numeric variant appends the field name, min and max
                                    // after the attribute texts. This is why the next lines read
                                    // min and max at Count - 2 and Count - 1.
                                    aSoftKey.Control.Name = "UCtrlDiscreteNumeric";
                                    aSoftKey.Control.Items.Add(aSoftKey.Name);
                                    aSoftKey.Control.Items.Add(dtBDSFields.Rows[intRow][9].ToString());
                                    aSoftKey.Control.Items.Add(dtBDSFields.Rows[intRow][10].ToString());
                                    aSoftKey.Control.Step = "1";
                                    tcasWaypoints.dgdTxFields[9, intRow].Value = aSoftKey.Control.Items[aSoftKey.Control.Items.Count - 2];
                                    tcasWaypoints.dgdTxFields[10, intRow].Value = aSoftKey.Control.Items[aSoftKey.Control.Items.Count - 1];
                                    aSoftKey.Control.DisplayPadding = aSoftKey.Control.MaxBits / 4;
                                    aSoftKey.Control.Format = "numericdiscrete";
                                    // The numeric value starts from column 2. The note in column 8
                                    // then decides the displayed text.
                                    aSoftKey.Control.InitialValue = dtBDSFields.Rows[intRow][2].ToString(); //0 special treatment
                                    // An empty or numeric note sets DInitialValue to the field
                                    // name and blanks grid column 8. A non-numeric note becomes
                                    // DInitialValue and stays visible. For example, note "12"
                                    // gives the name, while note "Ground" gives "Ground".
                                    if (dtBDSFields.Rows[intRow][8].ToString().Length > 0)
                                    {
                                        // Parses with the current culture; dblValue is only a
                                        // scratch target here.
                                        if (double.TryParse(dtBDSFields.Rows[intRow][8].ToString(), out dblValue))
                                        {
                                            aSoftKey.Control.DInitialValue = aSoftKey.Name;
                                            tcasWaypoints.dgdTxFields[2, intRow].Value = aSoftKey.Control.InitialValue;
                                            tcasWaypoints.dgdTxFields[8, intRow].Value = "";
                                        }
                                        else
                                        {
                                            aSoftKey.Control.DInitialValue = dtBDSFields.Rows[intRow][8].ToString();
                                            tcasWaypoints.dgdTxFields[2, intRow].Value = aSoftKey.Control.InitialValue;
                                            tcasWaypoints.dgdTxFields[8, intRow].Value = aSoftKey.Control.DInitialValue;
                                        }
                                    }
                                    else
                                    {
                                        aSoftKey.Control.DInitialValue = aSoftKey.Name;
                                        tcasWaypoints.dgdTxFields[2, intRow].Value = aSoftKey.Control.InitialValue;
                                        tcasWaypoints.dgdTxFields[8, intRow].Value = "";
                                    }
                                    #endregion
                                }

                                // Counted after the branches, so for numeric lists it includes the
                                // three appended entries. For example, 4 attributes give NItems 7.
                                aSoftKey.Control.NItems = aSoftKey.Control.Items.Count;
                                aSoftKey.Control.StartBit = Convert.ToInt16(dtBDSFields.Rows[intRow][4].ToString());
                                aSoftKey.Control.Precision = dtBDSFields.Rows[intRow][11].ToString();
                                aSoftKey.Control.LSB = Convert.ToDouble(dtBDSFields.Rows[intRow][7].ToString());
                                aSoftKey.Control.Unit = dtBDSFields.Rows[intRow][3].ToString();
                                aSoftKey.Control.Note = dtBDSFields.Rows[intRow][8].ToString();

                                aSoftKey.Control.Editable = btRxEditable;
                                aSoftKey.Control.Visible = btRxVisible;
                                aSoftKey.Control.Sender = tcasWaypoints.dgdTxFields.Rows[intRow];
                                arrSoftKeyFormatoCFs.Add(aSoftKey);


                                #endregion
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            // Entries are in table row order, skipping hidden rows and unhandled formats.
            return arrSoftKeyFormatoCFs;
        }

        /// <summary>
        /// Writes dgdWaypoints back into the scenario. It replaces every stored row of the current
        /// intruder and type with one row per grid row, converting the grid's display text into
        /// typed columns.
        /// </summary>
        private void UpdateIntruderWaypoints()
        {

            // Used when no type is selected or the selected text matches neither eIType name.
            AlvaLor.eIType iScenarioType = eIType.ADSB_SITE;
            System.Data.DataRow dtrWPTNew;
            // Table 28 holds static (ADS-B site) waypoints and table 29 dynamic (Mode S site) ones, the type
            // list naming them by eIType's values 1 and 0 as PopulateWaypointsGrid reads them; table 28 by default.
            int iReport = 28;
            System.Type etype = typeof(eIType);
            short shIValue = 0;
            int iIValue = 0;
            double dbValue = 0;
            // The wait cursor is restored only by the last line of the method.
            this.Cursor = Cursors.WaitCursor;

            if (tcasIntruder.cboType.SelectedItem != null)
            {
                // The combo text is compared with the names of eIType values 0 and 1, the same
                // test used by PopulateWaypointsGrid and AddWptScenarioTable.
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(etype, (0)))
                {
                    iScenarioType = eIType.MODES_SITE;
                    iReport = 29;
                }

                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(etype, (1)))
                {
                    iScenarioType = eIType.ADSB_SITE;
                    iReport = 28;
                }
            }

            // Gets the stored rows for this intruder number and type. These are removed before the
            // grid is written back, so the grid fully replaces them.
            System.Data.DataRow[] dataRows = currentScenario.GetWaypointsFromIntruder((int)tcasIntruder.numIntruder.Value, iScenarioType);

            // Erase all waypoints from Intruders
            for (int i = 0; i < dataRows.Length; i++)
            {
                // Rows.Remove takes the row out of the table rather than marking it deleted.
                currentScenario.dataSetScenario.Tables[iReport].Rows.Remove(dataRows[i]);
            }

            // Create all waypoints from DataGridView
            dataRows = tcasWaypoints.dataSetWaypoints.Tables[0].Select();
            if (dataRows.Length > 0)
            {
                // Create all waypoints from DataGridView
                for (int i = 0; i < tcasWaypoints.dgdWaypoints.Rows.Count; i++)
                {
                    switch (iScenarioType)
                    {
                        case eIType.ADSB_SITE:
                            dtrWPTNew = currentScenario.dataSetScenario.Tables[28].NewRow();
                            dtrWPTNew[0] = (int)tcasIntruder.numIntruder.Value;
                            // Times are parsed with the invariant culture to match the "F1"
                            // invariant text written into the grid. Text that does not parse
                            // stores 0.
                            dtrWPTNew[1] = Double.TryParse(tcasWaypoints.dgdWaypoints[1, i].Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dbValue) ? dbValue : 0;
                            // Any text containing "YES" in any case stores true; everything else,
                            // including "No", stores false.
                            dtrWPTNew[2] = ((tcasWaypoints.dgdWaypoints[2, i].Value.ToString().ToUpper().Contains("YES")) ? true : false);
                            dtrWPTNew[3] = tcasWaypoints.dgdWaypoints[3, i].Value.ToString();
                            // Word number and bit map fall back to 0 when the cell does not parse
                            // as a short.
                            dtrWPTNew[5] = Int16.TryParse(tcasWaypoints.dgdWaypoints[5, i].Value.ToString(), out shIValue) ? shIValue : (short)0;
                            dtrWPTNew[6] = Int16.TryParse(tcasWaypoints.dgdWaypoints[6, i].Value.ToString(), out shIValue) ? shIValue : (short)0;
                            // A missing frame text is stored as "" and a missing format as
                            // "Decimal".
                            dtrWPTNew[7] = tcasWaypoints.dgdWaypoints[7, i].Value != null ? tcasWaypoints.dgdWaypoints[7, i].Value.ToString() : "";
                            dtrWPTNew[8] = tcasWaypoints.dgdWaypoints[8, i].Value != null ? tcasWaypoints.dgdWaypoints[8, i].Value.ToString() : "Decimal";
                            dtrWPTNew[9] = Int16.TryParse(tcasWaypoints.dgdWaypoints[9, i].Value.ToString(), out shIValue) ? shIValue : (short)0;
                            dtrWPTNew[10] = Int16.TryParse(tcasWaypoints.dgdWaypoints[10, i].Value.ToString(), out shIValue) ? shIValue : (short)0;
                            // Hex-formatted values are stored as decimal text. For example, "1A"
                            // is stored as "26". Text that does not parse, including a "0x"
                            // prefix, is stored as "0". Other formats keep the cell's text as is.
                            if (dtrWPTNew[8].ToString().Contains("Hexadecimal"))
                                dtrWPTNew[4] = Int32.TryParse(tcasWaypoints.dgdWaypoints[4, i].Value.ToString(), NumberStyles.HexNumber, null, out iIValue) ? iIValue.ToString() : "0";
                            else
                                dtrWPTNew[4] = tcasWaypoints.dgdWaypoints[4, i].Value.ToString();
                            // Grid column 0, the row's interval number, goes to table column 12
                            // and defaults to 1.
                            dtrWPTNew[12] = Int16.TryParse(tcasWaypoints.dgdWaypoints[0, i].Value.ToString(), out shIValue) ? shIValue : (short)1;
                            currentScenario.dataSetScenario.Tables[28].Rows.Add(dtrWPTNew);
                            break;
                        case eIType.MODES_SITE:
                            // Same mapping as the case above, written to table 29.
                            dtrWPTNew = currentScenario.dataSetScenario.Tables[29].NewRow();
                            dtrWPTNew[0] = (int)tcasIntruder.numIntruder.Value;
                            dtrWPTNew[1] = Double.TryParse(tcasWaypoints.dgdWaypoints[1, i].Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out dbValue) ? dbValue : 0;
                            dtrWPTNew[2] = ((tcasWaypoints.dgdWaypoints[2, i].Value.ToString().ToUpper().Contains("YES")) ? true : false);
                            dtrWPTNew[3] = tcasWaypoints.dgdWaypoints[3, i].Value.ToString();
                            dtrWPTNew[5] = Int16.TryParse(tcasWaypoints.dgdWaypoints[5, i].Value.ToString(), out shIValue) ? shIValue : (short)0;
                            dtrWPTNew[6] = Int16.TryParse(tcasWaypoints.dgdWaypoints[6, i].Value.ToString(), out shIValue) ? shIValue : (short)0;
                            dtrWPTNew[7] = tcasWaypoints.dgdWaypoints[7, i].Value != null ? tcasWaypoints.dgdWaypoints[7, i].Value.ToString() : "";
                            dtrWPTNew[8] = tcasWaypoints.dgdWaypoints[8, i].Value != null ? tcasWaypoints.dgdWaypoints[8, i].Value.ToString() : "Decimal";
                            dtrWPTNew[9] = Int16.TryParse(tcasWaypoints.dgdWaypoints[9, i].Value.ToString(), out shIValue) ? shIValue : (short)0;
                            dtrWPTNew[10] = Int16.TryParse(tcasWaypoints.dgdWaypoints[10, i].Value.ToString(), out shIValue) ? shIValue : (short)0;
                            if (dtrWPTNew[8].ToString().Contains("Hexadecimal"))
                                dtrWPTNew[4] = Int32.TryParse(tcasWaypoints.dgdWaypoints[4, i].Value.ToString(), NumberStyles.HexNumber, null, out iIValue) ? iIValue.ToString() : "0";
                            else
                                dtrWPTNew[4] = tcasWaypoints.dgdWaypoints[4, i].Value.ToString();
                            dtrWPTNew[12] = Int16.TryParse(tcasWaypoints.dgdWaypoints[0, i].Value.ToString(), out shIValue) ? shIValue : (short)1;
                            currentScenario.dataSetScenario.Tables[29].Rows.Add(dtrWPTNew);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Touch mode shows the hand cursor; otherwise the default cursor is restored.
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;

        }

        /// <summary>
        /// Fills dgdWaypoints from the scenario rows of intruder inumber and type stypesquitter,
        /// then loads the first row into the editor controls and the editor table. It is the
        /// reverse of UpdateIntruderWaypoints.
        /// </summary>
        private void PopulateWaypointsGrid(int inumber, String stypesquitter)
        {
            System.Type etype = typeof(eIType);
            int rowSelected = 0;
            double dbValue;
            // One buffer is reused for every row. Slots 0 to 10 are reassigned on each pass, so no
            // value carries over from the row before.
            string[] str = new String[tcasWaypoints.dgdWaypoints.Columns.Count];
            // Kept when stypesquitter matches neither eIType name.
            eIType eValue = eIType.ADSB_SITE;
            short shIValue;
            bool bValue = false;
            this.Cursor = Cursors.WaitCursor;

            if (stypesquitter == Enum.GetName(etype, (0)))
            {
                eValue = eIType.MODES_SITE;
            }
            if (stypesquitter == Enum.GetName(etype, (1)))
            {
                eValue = eIType.ADSB_SITE;
            }

            System.Data.DataRow[] dataRows = currentScenario.GetWaypointsFromIntruder(inumber, eValue);

            tcasWaypoints.dgdWaypoints.Columns[1].Visible = true;
            // The flag is held up while rows are cleared and added, and lowered before the method
            // returns.
            tcasWaypoints.PopulatingGrid = true;
            tcasWaypoints.dgdWaypoints.Rows.Clear();
            for (int i = 0; i < dataRows.Length; i++)
            {
                // The unboxing cast needs column 1 to hold a double. "F1" rounds to one decimal,
                // for example 12.34 becomes "12.3".
                str[1] = ((double)dataRows[i][1]).ToString("F1", CultureInfo.InvariantCulture);
                // A stored true becomes "Yes" and anything else "No". UpdateIntruderWaypoints
                // reads "Yes" back as true.
                str[2] = Convert.ToString(dataRows[i][2]).ToUpper().Contains("TRUE") ? "Yes" : "No";
                str[3] = dataRows[i][3].ToString();
                // Columns 5, 6, 9, 10 and 12 are unboxed as short, so a row holding another type
                // throws InvalidCastException.
                str[5] = Convert.ToString((short)dataRows[i][5]);
                str[6] = Convert.ToString((short)dataRows[i][6]);
                str[7] = dataRows[i][7].ToString();
                str[8] = dataRows[i][8].ToString();
                str[9] = Convert.ToString((short)dataRows[i][9]);
                str[10] = Convert.ToString((short)dataRows[i][10]);
                // Hex rows store decimal text, so it is converted back to hex display using
                // columns 9 and 10. This reverses the parse in UpdateIntruderWaypoints.
                if (str[8].Contains("Hexadecimal"))
                    str[4] = ConvertToString(Convert.ToDouble(dataRows[i][4].ToString()), str[8], (short)dataRows[i][9], (short)dataRows[i][10]);
                else
                    str[4] = dataRows[i][4].ToString();
                str[0] = Convert.ToString((short)dataRows[i][12]);
                tcasWaypoints.dgdWaypoints.Rows.Add(str);
            }

            //To clear then set
            tcasWaypoints.dgdWaypoints.ClearSelection();
            // The first row (rowSelected = 0) becomes the selected row, and its values fill both
            // the editor controls and row 0 of the editor's table.
            if (tcasWaypoints.dgdWaypoints.Rows.Count > 0)
            {
                tcasWaypoints.dgdWaypoints.Rows[rowSelected].Selected = true;
                tcasWaypoints.dgdWaypoints.CurrentCell = tcasWaypoints.dgdWaypoints.Rows[rowSelected].Cells[3];
                tcasWaypoints.GridRowIndex = rowSelected;
                tcasWaypoints.numAtTime.Value = Convert.ToDouble(dataRows[rowSelected][1].ToString());
                tcasWaypoints.chkEnable.Checked = Convert.ToBoolean(dataRows[rowSelected][2]);
                tcasWaypoints.txtParameterName.Text = dataRows[rowSelected][3].ToString();
                tcasWaypoints.numWordNumber.Value = Convert.ToDouble(dataRows[rowSelected][5].ToString());
                tcasWaypoints.numBitMap.Value = Convert.ToDouble(dataRows[rowSelected][6].ToString());
                // Enabled state falls back to true when it does not parse. Time, word number and
                // bit map fall back to 0.
                tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][6] = Double.TryParse(dataRows[rowSelected][1].ToString(), out dbValue) ? dbValue : 0;
                tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][5] = Boolean.TryParse(dataRows[rowSelected][2].ToString(), out bValue) ? bValue : true;
                tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][2] = dataRows[rowSelected][3].ToString();
                tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][9] = Int16.TryParse(dataRows[rowSelected][5].ToString(), out shIValue) ? shIValue : (short)0;
                tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][10] = Int16.TryParse(dataRows[rowSelected][6].ToString(), out shIValue) ? shIValue : (short)0;
                tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][3] = dataRows[rowSelected][4].ToString();
                // The same value text is offered in four forms: raw text, a switch state that is
                // true only for "ON" in any case, a short and a double. Each parse falls back to
                // false or 0.
                tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][11] = dataRows[rowSelected][4].ToString().ToUpper().CompareTo("ON") == 0;
                tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][12] = Int16.TryParse(dataRows[rowSelected][4].ToString(), out shIValue) ? shIValue : (short)0;
                tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][13] = Double.TryParse(dataRows[rowSelected][4].ToString(), out dbValue) ? dbValue : 0;
                // AcceptChanges commits these assignments, so they do not show as pending edits on
                // the editor's table.
                tcasWaypoints.dataSetWaypoints.Tables[0].AcceptChanges();
            }
            else
            {
                // With no stored rows, the editor falls back to an "Enable" parameter set to "On"
                // at time 0.
                tcasWaypoints.numAtTime.Value = 0;
                tcasWaypoints.chkEnable.Checked = true;
                tcasWaypoints.txtParameterName.Text = "Enable";
                tcasWaypoints.txtParameterValue.Text = "On";
                tcasWaypoints.chkParameterValue.Checked = true;
                tcasWaypoints.numDParameterValue.Value = 0;
                tcasWaypoints.numIParameterValue.Value = 0;
                tcasWaypoints.numWordNumber.Value = 0;
                tcasWaypoints.numBitMap.Value = 0;
            }

            // The editing controls are enabled only when the grid has rows.
            tcasWaypoints.SetEnableControls(tcasWaypoints.dgdWaypoints.Rows.Count > 0);

            tcasWaypoints.PopulatingGrid = false;
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }


        /// <summary>
        /// Appends one default row for intruder inumber: time 0, enabled, parameter "Reply",
        /// Boolean value "On", and ninterval as the interval number. It does not check for existing
        /// rows, so each call adds one more.
        /// </summary>
        private void AddWptScenarioTable(int inumber, String stypesquitter, Int16 ninterval)
        {
            System.Type etype = typeof(eIType);
            eIType eValue = eIType.ADSB_SITE;
            System.Data.DataRow dtrWPTNew = null;

            // An unmatched type text keeps ADSB_SITE and writes to table 28.
            if (stypesquitter == Enum.GetName(etype, (0)))
            {
                eValue = eIType.MODES_SITE;
            }
            if (stypesquitter == Enum.GetName(etype, (1)))
            {
                eValue = eIType.ADSB_SITE;
            }

            switch (eValue)
            {
                case eIType.ADSB_SITE:
                    dtrWPTNew = currentScenario.dataSetScenario.Tables[28].NewRow();
                    dtrWPTNew[0] = inumber;
                    dtrWPTNew[1] = 0d;
                    dtrWPTNew[2] = true;
                    dtrWPTNew[3] = "Reply";
                    // Word number and bit map are set to int 0 here, while columns 9 and 10 are
                    // set as short.
                    dtrWPTNew[5] = 0;
                    dtrWPTNew[6] = 0;
                    dtrWPTNew[7] = "";
                    dtrWPTNew[8] = "Boolean";
                    dtrWPTNew[9] = (short)0;
                    dtrWPTNew[10] = (short)0;
                    dtrWPTNew[4] = "On";
                    dtrWPTNew[12] = ninterval;
                    currentScenario.dataSetScenario.Tables[28].Rows.Add(dtrWPTNew);
                    break;
                case eIType.MODES_SITE:
                    dtrWPTNew = currentScenario.dataSetScenario.Tables[29].NewRow();
                    dtrWPTNew[0] = inumber;
                    dtrWPTNew[1] = 0d;
                    dtrWPTNew[2] = true;
                    dtrWPTNew[3] = "Reply";
                    dtrWPTNew[5] = 0;
                    dtrWPTNew[6] = 0;
                    dtrWPTNew[7] = "";
                    dtrWPTNew[8] = "Boolean";
                    dtrWPTNew[9] = (short)0;
                    dtrWPTNew[10] = (short)0;
                    dtrWPTNew[4] = "On";
                    dtrWPTNew[12] = ninterval;
                    currentScenario.dataSetScenario.Tables[29].Rows.Add(dtrWPTNew);
                    break;
                default:
                    break;
            }

        }


        /// <summary>
        /// Add parameter value to Waypoint DataGridView
        /// </summary>        
        /// <param name="parametername"></param>
        /// <param name="parametervalue"></param>
        /// <param name="wordnumber"></param>
        /// <param name="bitmap"></param>
        /// <param name="bdsframe"></param>
        /// 

        private void AddWaypointDataGrid(String parametername, String parametervalue, String wordnumber, String bitmap, String bdsframe, String formatdisplay, String formatprecision, String formatpadding)
        {
            // Stays -1 unless Rows.Add returns the new row's index.
            int iWPTIndex = -1;
            short shValue = 1;
            double dbValue = 0;
            string[] str = new String[tcasWaypoints.dgdWaypoints.Columns.Count];
            //Setting up Waypoint Interval in Waypoints row in order to keep numbering in the grid
            if (tcasWaypoints.dgdWaypoints.Rows.Count > 0)
            {
                // Continues the interval numbering from the last grid row. For example, a last row
                // with "3" gives 4, and an empty grid gives 1. The parse throws if that cell is
                // not a number.
                shValue = (short)(Convert.ToInt16(tcasWaypoints.dgdWaypoints[0, tcasWaypoints.dgdWaypoints.Rows.Count - 1].Value.ToString()) + 1);
            }
            // With the first combo entry selected, the time comes from the editor table: column 6
            // when rows already exist, column 7 for the first row. Any other selection uses
            // numWPIndex.
            if (currentScenario.cboWaypoints.SelectedIndex == 0)
            {
                if (tcasWaypoints.dgdWaypoints.Rows.Count > 0)
                {  //Last WaypointCustomTime Value
                    dbValue = Convert.ToDouble(tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][6].ToString());
                }
                else
                {  //First WaypointIndex 0 or Last WaypointIndex
                    dbValue = Convert.ToDouble(tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0][7].ToString());
                }
            }
            else
            {
                dbValue = tcasWaypoints.numWPIndex.Value;
            }

            // Written with the invariant culture so that UpdateIntruderWaypoints reads the same
            // number back.
            str[1] = dbValue.ToString("F1", CultureInfo.InvariantCulture);
            str[2] = "Yes";
            str[3] = parametername;
            str[4] = parametervalue;
            str[5] = wordnumber;
            str[6] = bitmap;
            str[8] = formatdisplay;
            str[9] = formatprecision;
            str[10] = formatpadding;
            str[0] = shValue.ToString();
            // Without a frame, column 7 stays null, which UpdateIntruderWaypoints stores as "".
            if (bdsframe.Length > 0) str[7] = bdsframe;
            // The row is entered as it is added (Mono gives it its values after), so that entry is the grid's filling.
            tcasWaypoints.PopulatingGrid = true;
            iWPTIndex = tcasWaypoints.dgdWaypoints.Rows.Add(str);
            tcasWaypoints.PopulatingGrid = false;
            // The new row becomes the only selected row. Its name cell becomes current, and the
            // editor's time and enabled state are set to match it.
            tcasWaypoints.dgdWaypoints.ClearSelection();
            if (tcasWaypoints.dgdWaypoints.Rows.Count > 0 && iWPTIndex != -1)
            {
                tcasWaypoints.dgdWaypoints.Rows[iWPTIndex].Selected = true;
                tcasWaypoints.dgdWaypoints.CurrentCell = tcasWaypoints.dgdWaypoints.Rows[iWPTIndex].Cells[3];
                tcasWaypoints.chkEnable.Checked = true;
                tcasWaypoints.numAtTime.Value = dbValue;

            }
        }

        /// <summary>
        /// Runs only while the button's text contains "Adding". It builds the parameter value and
        /// its display format from the named parameter's control, adds the grid row, and sets the
        /// button back to "Add".
        /// </summary>
        private void HandleEventAddWaypointOnTextChanged(object sender, EventArgs e)
        {
            // The cast throws if the sender is not a Button. That exception occurs before the try
            // block, so the catch below does not handle it.
            Button sdr = (Button)sender;
            string strBDSFrame = "";
            string strParameterValue = "";
            string wordnumber = "";
            string bitmap = "";
            string formatdisplay = "";
            string formatprecision = "";
            string formatpadding = "";
            int rowselected = 0;
            int iPrecision = 0;
            try
            {
                if (sdr.Text.ToString().Contains("Adding"))
                {
                    this.Cursor = Cursors.WaitCursor;
                    // A parameter found under "Intruders Menu" is formatted by its control type.
                    // Any other parameter copies its value and format from the selected grid row.
                    SoftKey aSoftKey = FindSoftkeyName("Intruders Menu", tcasWaypoints.txtParameterName.Text);
                    if (aSoftKey.Name != null && aSoftKey.Name.Length > 0)
                    {
                        switch (aSoftKey.Control.Name.ToUpper())
                        {
                            case "UCTRLNUMERICEDITMINMAX":
                            case "UCTRLNUMERICEDIT":
                                // Numeric edits use the "Parameter Value" softkey's format. An
                                // empty format is recorded as "Decimal", and precision text that
                                // does not parse gives 0.
                                SoftKey aSoftKeysw = FindSoftkeyNameinPages("Parameter Value");
                                formatdisplay = (aSoftKeysw.Control.DisplayFormat != null && aSoftKeysw.Control.DisplayFormat.Length > 0) ? (aSoftKeysw.Control.DisplayFormat) : "Decimal";
                                formatprecision = aSoftKeysw.Control.Precision.ToString();
                                formatpadding = aSoftKeysw.Control.DisplayPadding.ToString();
                                strParameterValue = ConvertToString(tcasWaypoints.numDParameterValue.Value, aSoftKeysw.Control.DisplayFormat, Int32.TryParse(aSoftKeysw.Control.Precision, out iPrecision) ? iPrecision : 0, aSoftKeysw.Control.DisplayPadding);
                                break;
                            // Fixed formats for the remaining control types. In this branch, word
                            // number and bit map stay empty. An unmatched control type leaves the
                            // value empty too.
                            case "UCTRLFIELD":
                                formatdisplay = "Decimal";
                                formatprecision = "0";
                                formatpadding = "0";
                                strParameterValue = tcasWaypoints.numDParameterValue.Value.ToString();
                                break;
                            case "UCTRLDISCRETE":
                                formatdisplay = "Discrete";
                                formatprecision = "0";
                                formatpadding = "0";
                                strParameterValue = tcasWaypoints.txtParameterValue.Text;
                                break;
                            case "UCTRLDISCRETETEXT":
                                formatdisplay = "Discrete";
                                formatprecision = "0";
                                formatpadding = "0";
                                strParameterValue = tcasWaypoints.txtParameterValue.Text;
                                break;
                            case "UCTRLKNOB":
                                formatdisplay = "Decimal";
                                formatprecision = "0";
                                formatpadding = "0";
                                strParameterValue = tcasWaypoints.numDParameterValue.Value.ToString();
                                break;
                            case "UCTRLSWITCH":
                                formatdisplay = "Boolean";
                                formatprecision = "0";
                                formatpadding = "0";
                                // The switch is stored as "On" or "Off", the same text that
                                // PopulateWaypointsGrid checks for "ON".
                                strParameterValue = tcasWaypoints.chkParameterValue.Checked ? "On" : "Off";
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // The typed text is used only when no grid row is current. Otherwise the
                        // current row's value, word number, bit map, frame and format columns are
                        // copied into the new row.
                        strParameterValue = tcasWaypoints.txtParameterValue.Text;
                        //Special Treatment for BDS
                        if (tcasWaypoints.dgdWaypoints.CurrentRow != null)
                        {
                            rowselected = WaypointGridRowSelectedIndex();
                            strBDSFrame = tcasWaypoints.dgdWaypoints[7, rowselected].Value != null ? tcasWaypoints.dgdWaypoints[7, rowselected].Value.ToString() : "";
                            strParameterValue = tcasWaypoints.dgdWaypoints[4, rowselected].Value.ToString();
                            wordnumber = tcasWaypoints.dgdWaypoints[5, rowselected].Value.ToString();
                            bitmap = tcasWaypoints.dgdWaypoints[6, rowselected].Value.ToString();
                            formatdisplay = tcasWaypoints.dgdWaypoints[8, rowselected].Value.ToString();
                            formatprecision = tcasWaypoints.dgdWaypoints[9, rowselected].Value.ToString();
                            formatpadding = tcasWaypoints.dgdWaypoints[10, rowselected].Value.ToString();
                        }
                    }
                    AddWaypointDataGrid(tcasWaypoints.txtParameterName.Text, strParameterValue, wordnumber, bitmap, strBDSFrame, formatdisplay, formatprecision, formatpadding);
                    // The first row added to an empty grid triggers
                    // InitializeWaypointsParameterValue.
                    if (tcasWaypoints.dgdWaypoints.Rows.Count == 1)
                    {
                        InitializeWaypointsParameterValue();
                    }
                    tcasWaypoints.SetEnableControls(true);
                    // Softkey enabling is refreshed after the grid change.
                    ThruCollectionForEnablingSoftKeys();
                    this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                    sdr.Text = "Add";
                    //Needed to disable Reset button in the behind
                    currentDataSet.Tables[0].Rows[0][0] = "Add";
                }
            }
            catch (Exception ex)
            {
                // The message is kept only in a local variable. The button text, table flag and
                // cursor are reset the same way as on success, so a failed add can be retried.
                string stream = ex.Message;
                sdr.Text = "Add";
                currentDataSet.Tables[0].Rows[0][0] = "Add";
                this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }
    }
}
