/*
 * Builds the editable field list for the transmitter message selected in tpgeSMLatB, and keeps
 * message, scenario and generator data in step. CreateSMLatBFieldsDetailSoftkeys turns the
 * selected message value into a 112-bit, 14-byte buffer and asks myContainer to split it into a
 * field table. It loads that table into the tpgeSMLatBFields grid and builds one SoftKey per shown
 * field, whose control kind follows the field's display format. UpdateSMLatBFields sends grid
 * edits back for decoding and then refreshes the message. The remaining methods stop own-aircraft
 * sourcing, or copy pulse rise/fall values between the scenario's ATCRBS and Mode S pulse rows and
 * the MLAT generator tables.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Drawing.Printing;

using System.Reflection.Emit;
using System.Security.Principal;



using TPGEUtilities;
using DorbeVan;
using SoltaVel;
using TPGEReedSol;
using TPGEMessage;
using CYVIDOR;
using TPGEFruitPower;
using TalsaVex;
using PelsaDex;
using AlvaLor;

using TPGEExportData;
using GarneVik;
using TrafficDisplay;
using System.Diagnostics.Eventing.Reader;


namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Returns the SoftKeys for the selected transmitter row and, as a side effect, refills the
        /// fields grid and writes its initial, minimum and maximum cells. The list is empty when no
        /// row is current or when cell 1 does not parse as a byte.
        /// </summary>
        private ArrayList CreateSMLatBFieldsDetailSoftkeys()
        {
            // Used with Enum.Parse to turn the display-format text in column 6 of each field row
            // into its eFieldFormats value.
            Type tyFormat = typeof(eFieldFormats);

            SoftKey tmp;
            ArrayList detailsoftkeys = new ArrayList();

            // 14 bytes hold the 112 bits built below, since 14 × 8 = 112.
            byte[] trMsg = new byte[14];
            DataTable dt;
            bool visible;
            bool editable;
            bool relativecontrol;

            byte trMessageID = 0;
            byte padleft = 0;
            double dinitialvalue = 0;

            string binaryString = "";
            string dinitialvaluestring = "";

            int selectedmessageformat = 0;


            // Cell 1 of the current row holds the message-format number, which picks how the value
            // in cell 3 is laid out in the 112 bits.
            if ((tpgeSMLatB.dgdTransmitter.CurrentRow != null) && byte.TryParse(tpgeSMLatB.dgdTransmitter.Rows[tpgeSMLatB.dgdTransmitter.CurrentRow.Index].Cells[1].Value.ToString(), out trMessageID))
            {
                // Called with 1 before any message format is decoded, so it runs for every row
                // that passes the check above.
                myContainer.SetDO260(1);

                switch ((eMessageFormats)trMessageID)
                {
                    case eMessageFormats.ModeSShortReply:
                        // Column 4 of the mask row chosen in cboMasks gives the width passed to
                        // GetBinFormat for short replies.
                        padleft = Convert.ToByte(tpgeSMLatB.dataSetSMLatBlock.Tables[1].Rows[tpgeSMLatB.cboMasks.SelectedIndex][4].ToString());// in fields
                        Convert.ToByte(tpgeSMLatB.dataSetSMLatBlock.Tables[1].Rows[tpgeSMLatB.cboMasks.SelectedIndex][5].ToString());

                        // Column 0 of the same mask row becomes the format id passed to
                        // GetMaskIDFieldsCollection, so the mask combo decides which field layout
                        // is used.
                        selectedmessageformat = Convert.ToInt16(tpgeSMLatB.dataSetSMLatBlock.Tables[1].Rows[tpgeSMLatB.cboMasks.SelectedIndex][0].ToString());

                        dinitialvaluestring = tpgeSMLatB.dgdTransmitter.Rows[tpgeSMLatB.dgdTransmitter.CurrentRow.Index].Cells[3].Value.ToString();


                        // GetBinFormat turns the cell text into a string of '0' and '1'
                        // characters. The loop below needs exactly such characters, because any
                        // other character makes Convert.ToByte fail.
                        binaryString = mytools.GetBinFormat(dinitialvaluestring, padleft);

                        // A short reply is right-aligned, with zeros added on the left up to 112
                        // bits. A string already 112 characters or longer is kept as it is, and
                        // only its first 112 characters are read.
                        if (binaryString.Length<112)
                        {
                            binaryString = binaryString.PadLeft(112,'0');
                        }

                        break;
                    case eMessageFormats.ModeSLongReply:
                        // Long, all-call and Mode C replies all use width 24, but they place the
                        // value at the start of the buffer, unlike short replies.
                        padleft = 24;


                        selectedmessageformat = 0x411;// 1041

                        dinitialvaluestring = tpgeSMLatB.dgdTransmitter.Rows[tpgeSMLatB.dgdTransmitter.CurrentRow.Index].Cells[3].Value.ToString();

                        // The text is padded to six characters first, so a value such as "A1" is
                        // read as "0000A1".
                        binaryString = mytools.GetBinFormat(dinitialvaluestring.PadLeft(6, '0'), padleft);
                        
                        // If GetBinFormat gives 24 characters, PadLeft(16) changes nothing and
                        // PadRight adds 88 zeros. The value then fills the first three bytes of
                        // trMsg and the other eleven stay zero.
                        binaryString=binaryString.PadLeft(16,'0');
                        binaryString = binaryString.PadRight(112,'0');
                        break;
                    case eMessageFormats.ModeSAllCallReply:
                        padleft = 24;

                        // All-call replies differ from long replies only in this format id. The
                        // bit layout is built the same way.
                        selectedmessageformat = 0x412;// 1042
                        dinitialvaluestring = tpgeSMLatB.dgdTransmitter.Rows[tpgeSMLatB.dgdTransmitter.CurrentRow.Index].Cells[3].Value.ToString();

                        binaryString = mytools.GetBinFormat(dinitialvaluestring.PadLeft(6, '0'), padleft);

                        binaryString = binaryString.PadLeft(16, '0');
                        binaryString = binaryString.PadRight(112, '0');
                        break;
                    case eMessageFormats.ModeCReply:
                        padleft = 24;// in fields

                        
                        // Mode C replies share format id 0x411 and the same layout with long
                        // replies.
                        selectedmessageformat = 0x411;// 1041
                        
                        dinitialvaluestring = tpgeSMLatB.dgdTransmitter.Rows[tpgeSMLatB.dgdTransmitter.CurrentRow.Index].Cells[3].Value.ToString();

                        binaryString =  mytools.GetBinFormat(dinitialvaluestring.PadLeft(6, '0'), padleft);
                        binaryString = binaryString.PadLeft(16, '0');
                        binaryString = binaryString.PadRight(112, '0');
                        break;
                }

                // Cuts the 112-character string into 14 groups of eight and reads each group as
                // base 2. For example, i = 8 takes characters 8–15, and "00000011" becomes byte 1
                // = 3.
                int bytecounter = 0;

                for (int i = 0; i < 112; i += 8)
                {
                    trMsg[bytecounter++] = Convert.ToByte(binaryString.Substring(i, 8), 2);
                }




                // Each row of dt is one field of the chosen layout, filled from trMsg. After
                // RefreshFieldsDataTable, row j of dt and row j of dgdTxFields must be the same
                // field, because the loop indexes both with j.
                dt = myContainer.GetMaskIDFieldsCollection(selectedmessageformat, trMsg);
                tpgeSMLatBFields.RefreshFieldsDataTable(eOwnerFieldDetails.LATSingleMessageTX, dt);

                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // Columns 13, 14 and 15 hold editable, visible and relative-control flags as
                    // text, so they must read as "True" or "False" for Convert.ToBoolean.
                    visible = Convert.ToBoolean(dt.Rows[j][14].ToString());
                    editable = Convert.ToBoolean(dt.Rows[j][13].ToString());
                    relativecontrol = Convert.ToBoolean(dt.Rows[j][15].ToString());

                    if (visible)
                    {
                        // The format name in column 6 is parsed into eFieldFormats and its byte
                        // value picks the control. A row whose value matches none of the cases
                        // adds no SoftKey, so the list can be shorter than the number of visible
                        // rows.
                        switch (Convert.ToByte(Enum.Parse(tyFormat, dt.Rows[j][6].ToString())))
                        {
                            case 2://Octal
                                tmp = new SoftKey();
                                // Octal fields always get the plain octal control, and the
                                // relative-control flag is not checked here.
                                tmp.Control.Name = "UCtrlOctalField";
                                tmp.Name = dt.Rows[j][1].ToString();
                                tmp.Control.StartBit = Convert.ToInt16(dt.Rows[j][4].ToString());
                                tmp.Control.MaxBits = Convert.ToInt16(dt.Rows[j][5].ToString());
                                tmp.Control.DisplayFormat = dt.Rows[j][6].ToString();
                                tmp.Control.LSB = Convert.ToDouble(dt.Rows[j][7].ToString());

                                // The octal initial value is copied from column 2 unchanged,
                                // without the FieldValue/FieldFormat round trip that numeric
                                // fields get.
                                tmp.Control.InitialValue = dt.Rows[j][2].ToString();

                                tmp.Control.Unit = dt.Rows[j][3].ToString();

                                tmp.Control.Note = dt.Rows[j][8].ToString();



                                // A new SoftKey may already carry an Items list, so one is created
                                // only when missing. Min and max are then added as its two
                                // entries, matching NItems = 2.
                                if (tmp.Control.Items == null)
                                {
                                    tmp.Control.Items = new ArrayList();
                                }

                                tmp.Control.Items.Add(dt.Rows[j][9].ToString());// min value
                                tmp.Control.Items.Add(dt.Rows[j][10].ToString());// max value

                                tmp.Control.Precision = dt.Rows[j][11].ToString();
                                tmp.Control.CodingID= Convert.ToInt16(dt.Rows[j][12].ToString());

                                tmp.Control.NItems = 2;
                                tmp.Control.Step = "1";
                                // For octal, the display padding comes from column 11, the same
                                // column that supplies Precision.
                                tmp.Control.DisplayPadding = Convert.ToInt16(dt.Rows[j][11].ToString());
                                tmp.Control.Format = "numeric";
                                tmp.Control.Editable = editable;
                                tmp.Control.Visible = visible;
                                tmp.Control.Sender = tpgeSMLatBFields.dgdTxFields.Rows[j];



                                tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[2].Value = tmp.Control.InitialValue;
                                tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[9].Value = GetValueFormatted(tmp.Control.DisplayFormat, dt.Rows[j][9].ToString(), tmp.Control.DisplayPadding);
                                // The octal maximum is only left-padded with spaces to
                                // DisplayPadding, while the minimum goes through
                                // GetValueFormatted.
                                tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[10].Value = dt.Rows[j][10].ToString().PadLeft(tmp.Control.DisplayPadding);


                                detailsoftkeys.Add(tmp);
                                break;
                            case 3://Constant Character
                                tmp = new SoftKey();

                                // A relative control uses the "I" variant and also reads column 16
                                // into RelativeBoolControl.
                                if (relativecontrol)
                                {
                                    tmp.Control.Name = "UCtrlICharField";
                                    tmp.Control.RelativeBoolControl = Convert.ToBoolean(dt.Rows[j][16].ToString());
                                }
                                else
                                {
                                    tmp.Control.Name = "UCtrlCharField";
                                }



                                tmp.Name = dt.Rows[j][1].ToString();
                                tmp.Control.StartBit = Convert.ToInt16(dt.Rows[j][4].ToString());
                                tmp.Control.MaxBits = Convert.ToInt16(dt.Rows[j][5].ToString());
                                tmp.Control.DisplayFormat = dt.Rows[j][6].ToString();
                                tmp.Control.LSB = Convert.ToDouble(dt.Rows[j][7].ToString());

                                tmp.Control.InitialValue = dt.Rows[j][2].ToString();

                                tmp.Control.Unit = dt.Rows[j][3].ToString();

                                tmp.Control.Note = dt.Rows[j][8].ToString();



                                if (tmp.Control.Items == null)
                                {
                                    tmp.Control.Items = new ArrayList();
                                }

                                tmp.Control.Items.Add(dt.Rows[j][9].ToString());// min value
                                tmp.Control.Items.Add(dt.Rows[j][10].ToString());// max value

                                tmp.Control.Precision = dt.Rows[j][11].ToString();
                                tmp.Control.CodingID = Convert.ToInt16(dt.Rows[j][12].ToString());

                                tmp.Control.NItems = 2;
                                tmp.Control.Step = "1";
                                // Integer division rounds down: MaxBits 6 gives padding 1, and
                                // MaxBits 8 gives 2.
                                tmp.Control.DisplayPadding = tmp.Control.MaxBits / 4;
                                tmp.Control.Format = "numeric";
                                tmp.Control.Editable = editable;
                                tmp.Control.Visible = visible;
                                tmp.Control.Sender = tpgeSMLatBFields.dgdTxFields.Rows[j];



                                tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[2].Value = tmp.Control.InitialValue;
                                tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[9].Value = GetValueFormatted(tmp.Control.DisplayFormat, dt.Rows[j][9].ToString(), tmp.Control.DisplayPadding);
                                tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[10].Value = GetValueFormatted(tmp.Control.DisplayFormat, dt.Rows[j][10].ToString(), tmp.Control.DisplayPadding);

                                detailsoftkeys.Add(tmp);
                                break;
                            case 0:// Numeric
                            case 1:// Unsigned
                                tmp = new SoftKey();
                                if (relativecontrol)
                                {
                                    tmp.Control.Name = "UCtrlIField";
                                    tmp.Control.RelativeBoolControl =Convert.ToBoolean(dt.Rows[j][16].ToString());
                                }
                                else
                                {
                                    tmp.Control.Name = "UCtrlField";
                                }



                                tmp.Name = dt.Rows[j][1].ToString();
                                tmp.Control.StartBit = Convert.ToInt16(dt.Rows[j][4].ToString());
                                tmp.Control.MaxBits = Convert.ToInt16(dt.Rows[j][5].ToString());
                                tmp.Control.DisplayFormat = dt.Rows[j][6].ToString();
                                tmp.Control.LSB = Convert.ToDouble(dt.Rows[j][7].ToString());

                                // The raw text in column 2 is first read as a number by the column
                                // 6 format, then formatted back with the column 11 precision. The
                                // control therefore shows a normalised value, while grid cell 2
                                // below keeps the raw text.
                                dinitialvalue = mytools.FieldValue(dt.Rows[j][2].ToString(), dt.Rows[j][6].ToString());

                                tmp.Control.InitialValue = mytools.FieldFormat(dinitialvalue, dt.Rows[j][6].ToString(), dt.Rows[j][11].ToString());

                                tmp.Control.Unit = dt.Rows[j][3].ToString();

                                tmp.Control.Note = dt.Rows[j][8].ToString();



                                if (tmp.Control.Items == null)
                                {
                                    tmp.Control.Items = new ArrayList();
                                }

                                tmp.Control.Items.Add(dt.Rows[j][9].ToString());// min value
                                tmp.Control.Items.Add(dt.Rows[j][10].ToString());// max value

                                tmp.Control.Precision = dt.Rows[j][11].ToString();
                                tmp.Control.CodingID = Convert.ToInt16(dt.Rows[j][12].ToString());

                                tmp.Control.NItems = 2;
                                tmp.Control.Step = "1";
                                // Here the division rounds up, unlike the character and discrete
                                // cases: MaxBits 13 gives Ceiling(3.25) = 4 digits.
                                tmp.Control.DisplayPadding = (int)Math.Ceiling(tmp.Control.MaxBits / 4.0);
                                tmp.Control.Format = "numeric";
                                tmp.Control.Editable = editable;
                                tmp.Control.Visible = visible;
                                tmp.Control.Sender = tpgeSMLatBFields.dgdTxFields.Rows[j];


                                

                                tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[2].Value = dt.Rows[j][2].ToString();
                                tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[9].Value = GetValueFormatted(tmp.Control.DisplayFormat, dt.Rows[j][9].ToString(), tmp.Control.DisplayPadding);
                                tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[10].Value = GetValueFormatted(tmp.Control.DisplayFormat, dt.Rows[j][10].ToString(), tmp.Control.DisplayPadding);

                                detailsoftkeys.Add(tmp);
                                break;
                            case 6://Hexa
                                tmp = new SoftKey();
                                if (relativecontrol)
                                {
                                    tmp.Control.Name = "UCtrlIField";
                                    tmp.Control.RelativeBoolControl = Convert.ToBoolean(dt.Rows[j][16].ToString());
                                }
                                else
                                {
                                    tmp.Control.Name = "UCtrlField";
                                }



                                tmp.Name = dt.Rows[j][1].ToString();
                                tmp.Control.StartBit = Convert.ToInt16(dt.Rows[j][4].ToString());
                                tmp.Control.MaxBits = Convert.ToInt16(dt.Rows[j][5].ToString());
                                // Hexa fields get display format "O" for the control and for the
                                // min/max cells. FieldValue and FieldFormat below still receive
                                // the column 6 text.
                                tmp.Control.DisplayFormat = "O";
                                tmp.Control.LSB = Convert.ToDouble(dt.Rows[j][7].ToString());

                                dinitialvalue = mytools.FieldValue(dt.Rows[j][2].ToString(), dt.Rows[j][6].ToString());

                                tmp.Control.InitialValue = mytools.FieldFormat(dinitialvalue, dt.Rows[j][6].ToString(), dt.Rows[j][11].ToString());

                                tmp.Control.Unit = dt.Rows[j][3].ToString();

                                tmp.Control.Note = dt.Rows[j][8].ToString();



                                if (tmp.Control.Items == null)
                                {
                                    tmp.Control.Items = new ArrayList();
                                }

                                tmp.Control.Items.Add(dt.Rows[j][9].ToString());// min value
                                tmp.Control.Items.Add(dt.Rows[j][10].ToString());// max value

                                // Precision is fixed at "0" here. Column 11 is used only as the
                                // display padding.
                                tmp.Control.Precision = "0";
                                tmp.Control.CodingID = Convert.ToInt16(dt.Rows[j][12].ToString());

                                tmp.Control.NItems = 2;
                                tmp.Control.Step = "1";
                                tmp.Control.DisplayPadding = Convert.ToInt16(dt.Rows[j][11].ToString());
                                tmp.Control.Format = "numeric";
                                tmp.Control.Editable = editable;
                                tmp.Control.Visible = visible;
                                tmp.Control.Sender = tpgeSMLatBFields.dgdTxFields.Rows[j];


                                tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[2].Value = dt.Rows[j][2].ToString();
                                tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[9].Value = GetValueFormatted(tmp.Control.DisplayFormat, dt.Rows[j][9].ToString(), tmp.Control.DisplayPadding);
                                tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[10].Value = GetValueFormatted(tmp.Control.DisplayFormat, dt.Rows[j][10].ToString(), tmp.Control.DisplayPadding);


                                detailsoftkeys.Add(tmp);
                                break;
                            case 5://Discrete
                                tmp = new SoftKey();


                                tmp.Name = dt.Rows[j][1].ToString();
                                
                                // CodingID is set before the lookup because GetListOFAttributtes
                                // uses it to fill the Items and ItemsValue lists by reference, and
                                // both lists must exist first.
                                tmp.Control.CodingID = Convert.ToInt16(dt.Rows[j][12].ToString());
                                if (tmp.Control.Items == null)
                                {
                                    tmp.Control.Items = new ArrayList();
                                }
                                if (tmp.Control.ItemsValue == null)
                                {
                                    tmp.Control.ItemsValue = new ArrayList();
                                }

                                myContainer.GetListOFAttributtes(tmp.Control.CodingID, 0, ref tmp.Control.Items, ref tmp.Control.ItemsValue);



                                tmp.Control.MaxBits = Convert.ToInt16(dt.Rows[j][5].ToString());



                                tmp.Control.Step = "1";
                                tmp.Control.DisplayFormat = "D";
                                // DisplayPadding and Step are set before the branch because the
                                // text-list branch uses them for the min/max cells.
                                tmp.Control.DisplayPadding = tmp.Control.MaxBits / 4;


                                // The field becomes a text list when IsStrictlyList accepts the
                                // item count for this bit width, or when the coding id is 0x20,
                                // 0x21 or 0x22. Otherwise it is shown as a number with a range.
                                if (mytools.IsStrictlyList(tmp.Control.Items.Count, tmp.Control.MaxBits) || tmp.Control.CodingID == 0x20 || tmp.Control.CodingID == 0x21 || tmp.Control.CodingID == 0x22)
                                {
                                    tmp.Control.Name = "UCtrlDiscreteText";
                                    tmp.Control.Format = "discrete";
                                    // In the text-list case the control's initial value comes from
                                    // column 8, the same column later stored as Note, while grid
                                    // cell 2 keeps column 2.
                                    tmp.Control.InitialValue = dt.Rows[j][8].ToString();
                                    tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[2].Value = dt.Rows[j][2].ToString();
                                    tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[9].Value = GetValueFormatted(tmp.Control.DisplayFormat, dt.Rows[j][9].ToString(), tmp.Control.DisplayPadding);
                                    tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[10].Value = GetValueFormatted(tmp.Control.DisplayFormat, dt.Rows[j][10].ToString(), tmp.Control.DisplayPadding);
                                   


                                }
                                else
                                {
                                    tmp.Control.Name = "UCtrlDiscreteNumeric";
                                    // The name, min and max are added after the looked-up items,
                                    // so the last two entries are always min and max. This is what
                                    // the grid reads next with Count − 2 and Count − 1.
                                    tmp.Control.Items.Add(tmp.Name);
                                    tmp.Control.Items.Add(dt.Rows[j][9].ToString());// min value
                                    tmp.Control.Items.Add(dt.Rows[j][10].ToString());// max value



                                    tmp.Control.Step = "1";


                                    tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[9].Value = tmp.Control.Items[tmp.Control.Items.Count - 2];
                                    tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[10].Value = tmp.Control.Items[tmp.Control.Items.Count - 1];
                                    


                                    tmp.Control.DisplayPadding = tmp.Control.MaxBits / 4;
                                    tmp.Control.Format = "numericdiscrete";
                                    

                                    tmp.Control.InitialValue = dt.Rows[j][2].ToString();

                                    // Column 8 decides what the grid's cell 8 shows. If column 8
                                    // is empty or parses as a number, DInitialValue is the field
                                    // name and cell 8 is cleared. Any other text is kept as
                                    // DInitialValue and shown in cell 8.
                                    if (dt.Rows[j][8].ToString().Length > 0)
                                    {
                                        if (double.TryParse(dt.Rows[j][8].ToString(), out dinitialvalue))
                                        {
                                            tmp.Control.DInitialValue = tmp.Name;
                                            tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[2].Value = tmp.Control.InitialValue;
                                            tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[8].Value = "";
                                        }
                                        else
                                        {
                                            tmp.Control.DInitialValue = dt.Rows[j][8].ToString();
                                            tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[2].Value = tmp.Control.InitialValue;
                                            tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[8].Value = tmp.Control.DInitialValue;
                                        }

                                    }
                                    else
                                    {
                                        tmp.Control.DInitialValue = tmp.Name;
                                        tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[2].Value = tmp.Control.InitialValue;
                                        tpgeSMLatBFields.dgdTxFields.Rows[j].Cells[8].Value = "";
                                    }
                                }

                                // NItems is taken after the branch, so for numeric discrete fields
                                // it counts the looked-up items plus the three added entries.
                                tmp.Control.NItems = tmp.Control.Items.Count;

                                // The remaining settings are shared by both discrete branches and
                                // are applied after the control kind has been chosen.
                                tmp.Control.StartBit = Convert.ToInt16(dt.Rows[j][4].ToString());
                                tmp.Control.Precision = dt.Rows[j][11].ToString();
                                tmp.Control.LSB = Convert.ToDouble(dt.Rows[j][7].ToString());

                                tmp.Control.Unit = dt.Rows[j][3].ToString();

                                tmp.Control.Note = dt.Rows[j][8].ToString();
                                
                                tmp.Control.Editable = editable;
                                tmp.Control.Visible = visible;
                                tmp.Control.Sender = tpgeSMLatBFields.dgdTxFields.Rows[j];


                                detailsoftkeys.Add(tmp);
                                break;
                       


                        }
                    }
                    else
                    {
                        // An invisible field gets no SoftKey, and only its grid row is hidden.
                        // SoftKey positions therefore stop matching grid row indexes after the
                        // first hidden field.
                        tpgeSMLatBFields.dgdTxFields.Rows[j].Visible = visible;
                    }



                }
                // Clears the grid selection after all rows have been written.
                tpgeSMLatBFields.dgdTxFields.ClearSelection();

            }

            return detailsoftkeys;

        }

        /// <summary>
        /// Does nothing unless the fields grid reports a changed cell. Otherwise it passes the
        /// grid's DataTable to the decoder that fits the selected message format, then rebuilds the
        /// message from the details.
        /// </summary>
        private void UpdateSMLatBFields()
        {
            byte trMessageID = 0;

            string trMsg;


            if (tpgeSMLatBFields.CellValueChanged)
            {
                if (byte.TryParse(tpgeSMLatB.dgdTransmitter.Rows[tpgeSMLatB.dgdTransmitter.CurrentRow.Index].Cells[1].Value.ToString(), out trMessageID))
                {
                    switch ((eMessageFormats)trMessageID)
                    {
                        case eMessageFormats.ModeSShortReply:

                            // Cell 2 of the transmitter row holds the message's description text,
                            // which is checked case-insensitively for both phrases.
                            trMsg = tpgeSMLatB.dgdTransmitter.Rows[tpgeSMLatB.dgdTransmitter.CurrentRow.Index].Cells[2].Value.ToString();

                            if (trMsg.ToUpper().Contains("TARGET STATE AND STATUS") && trMsg.ToUpper().Contains("SUBTYPE 1"))
                            {
                                // The target-state table is updated before UpdateDecodedFields
                                // reads the grid table, so those fields are included in the
                                // decode.
                                tpgeSMLatBFields.UpdateTargetStateDataTable();
                            }

                            // The grid's DataSource is cast to DataTable, which holds because the
                            // grid is bound to a DataTable.
                            myContainer.UpdateDecodedFields((DataTable)tpgeSMLatBFields.dgdTxFields.DataSource);
                            break;
                        case eMessageFormats.ModeSLongReply:
                            myContainer.UpdateModeCReplyDecodedFields((DataTable)tpgeSMLatBFields.dgdTxFields.DataSource);

                            break;
                        // All-call replies use the same decoder as long replies, but
                        // SetForceGray(1) is called first.
                        case eMessageFormats.ModeSAllCallReply:
                            myContainer.SetForceGray(1);
                            myContainer.UpdateModeCReplyDecodedFields((DataTable)tpgeSMLatBFields.dgdTxFields.DataSource);

                            break;
                        // Mode C replies and any other format reach this default and get no
                        // decoding call, but the message is still refreshed below.
                        default:
                            break;
                    }

                }



                // Runs whenever CellValueChanged is true, even if cell 1 did not parse, so the
                // current message is always rebuilt from the grid after an edit.
                tpgeSMLatB.UpdateCurrentMessageFromDetails();

            }




        }
        /// <summary>
        /// Sets the own-aircraft source to 0 in the main screen's data set (when that screen
        /// exists), in the kernel scenario and in the traffic generator, clears OwnInputEnable, and
        /// stops the own-position worker.
        /// </summary>
        private void SuspendOwnAircraftSourcing()
        {
            if (tcasmainScreen != null)
            {
                // Column 9 of the first row of table 3 holds the own source, and it is written as
                // a short inside BeginEdit/EndEdit so bound controls see a single change.
                DataRow dr = tcasmainScreen.dataSetTCASMain.Tables[3].Rows[0];

                dr.BeginEdit();
                dr[9] = (short)0;// own source
                dr.EndEdit();
            }
            FromUIToKernel.Scenario_SetOwnSource(0);
            FromUIToKernel.MelriTixTrafficGenerator_OwnAircraftSource(0);
            mytools.OwnInputEnable = 0;


            // CancelAsync only asks the worker to stop. The worker ends when its own code checks
            // CancellationPending, so own-position data may still arrive briefly after this method
            // returns.
            if ((back429OwnPosition != null) && back429OwnPosition.IsBusy)
                back429OwnPosition.CancelAsync();


        }

        /// <summary>
        /// Copies each of the six low-power generators' rise/fall value (column 8 of row 0 of MLAT
        /// tables 2–7) into column 2 of that generator's first ATCRBS pulse row, then its first
        /// Mode S pulse row. Generator k in LowPowerGenerators matches table k + 2, so the list
        /// must have at least six entries.
        /// </summary>
        private void UpdatePELRIZAScenarioPulsesRiseFall()
        {
            DataRow drGen;
            DataRow[] modeDrs = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[0]);
            // A generator with no pulse row, a null first row or a row with no columns is skipped,
            // and its other copies still run.
            if (modeDrs.Length > 0 && modeDrs[0] != null && modeDrs[0].ItemArray.Length > 0)
            {
                drGen = tpgemlat.datasetMLAT.Tables[2].Rows[0];
                modeDrs[0].BeginEdit();
                modeDrs[0][2] = drGen[8]; // replace the risefall.
                modeDrs[0].EndEdit();
            }
            modeDrs = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[1]);
            if (modeDrs.Length > 0 && modeDrs[0] != null && modeDrs[0].ItemArray.Length > 0)
            {
                drGen = tpgemlat.datasetMLAT.Tables[3].Rows[0];
                modeDrs[0].BeginEdit();
                modeDrs[0][2] = drGen[8]; // replace the risefall.
                modeDrs[0].EndEdit();
            }
            modeDrs = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[2]);
            if (modeDrs.Length > 0 && modeDrs[0] != null && modeDrs[0].ItemArray.Length > 0)
            {
                drGen = tpgemlat.datasetMLAT.Tables[4].Rows[0];
                modeDrs[0].BeginEdit();
                modeDrs[0][2] = drGen[8]; // replace the risefall.
                modeDrs[0].EndEdit();
            }
            modeDrs = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[3]);
            if (modeDrs.Length > 0 && modeDrs[0] != null && modeDrs[0].ItemArray.Length > 0)
            {
                drGen = tpgemlat.datasetMLAT.Tables[5].Rows[0];
                modeDrs[0].BeginEdit();
                modeDrs[0][2] = drGen[8]; // replace the risefall.
                modeDrs[0].EndEdit();
            }
            modeDrs = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[4]);
            if (modeDrs.Length > 0 && modeDrs[0] != null && modeDrs[0].ItemArray.Length > 0)
            {
                drGen = tpgemlat.datasetMLAT.Tables[6].Rows[0];
                modeDrs[0].BeginEdit();
                modeDrs[0][2] = drGen[8]; // replace the risefall.
                modeDrs[0].EndEdit();
            }
            modeDrs = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[5]);
            if (modeDrs.Length > 0 && modeDrs[0] != null && modeDrs[0].ItemArray.Length > 0)
            {
                drGen = tpgemlat.datasetMLAT.Tables[7].Rows[0];
                modeDrs[0].BeginEdit();
                modeDrs[0][2] = drGen[8]; // replace the risefall.
                modeDrs[0].EndEdit();
            }

            // The same six copies are repeated for the Mode S pulse rows, taking the values from
            // the same generator tables as the ATCRBS rows.
            modeDrs = currentScenario.GetModeSPulse(mytools.LowPowerGenerators[0]);
            if (modeDrs.Length > 0 && modeDrs[0] != null && modeDrs[0].ItemArray.Length > 0)
            {
                drGen = tpgemlat.datasetMLAT.Tables[2].Rows[0];
                modeDrs[0].BeginEdit();
                modeDrs[0][2] = drGen[8]; // replace the risefall.
                modeDrs[0].EndEdit();
            }
            modeDrs = currentScenario.GetModeSPulse(mytools.LowPowerGenerators[1]);
            if (modeDrs.Length > 0 && modeDrs[0] != null && modeDrs[0].ItemArray.Length > 0)
            {
                drGen = tpgemlat.datasetMLAT.Tables[3].Rows[0];
                modeDrs[0].BeginEdit();
                modeDrs[0][2] = drGen[8]; // replace the risefall.
                modeDrs[0].EndEdit();
            }
            modeDrs = currentScenario.GetModeSPulse(mytools.LowPowerGenerators[2]);
            if (modeDrs.Length > 0 && modeDrs[0] != null && modeDrs[0].ItemArray.Length > 0)
            {
                drGen = tpgemlat.datasetMLAT.Tables[4].Rows[0];
                modeDrs[0].BeginEdit();
                modeDrs[0][2] = drGen[8]; // replace the risefall.
                modeDrs[0].EndEdit();
            }
            modeDrs = currentScenario.GetModeSPulse(mytools.LowPowerGenerators[3]);
            if (modeDrs.Length > 0 && modeDrs[0] != null && modeDrs[0].ItemArray.Length > 0)
            {
                drGen = tpgemlat.datasetMLAT.Tables[5].Rows[0];
                modeDrs[0].BeginEdit();
                modeDrs[0][2] = drGen[8]; // replace the risefall.
                modeDrs[0].EndEdit();
            }
            modeDrs = currentScenario.GetModeSPulse(mytools.LowPowerGenerators[4]);
            if (modeDrs.Length > 0 && modeDrs[0] != null && modeDrs[0].ItemArray.Length > 0)
            {
                drGen = tpgemlat.datasetMLAT.Tables[6].Rows[0];
                modeDrs[0].BeginEdit();
                modeDrs[0][2] = drGen[8]; // replace the risefall.
                modeDrs[0].EndEdit();
            }
            modeDrs = currentScenario.GetModeSPulse(mytools.LowPowerGenerators[5]);
            if (modeDrs.Length > 0 && modeDrs[0] != null && modeDrs[0].ItemArray.Length > 0)
            {
                drGen = tpgemlat.datasetMLAT.Tables[7].Rows[0];
                modeDrs[0].BeginEdit();
                modeDrs[0][2] = drGen[8]; // replace the risefall.
                modeDrs[0].EndEdit();
            }
        }
        /// <summary>
        /// Pushes main-screen settings into the scenario: it applies the selected configuration to
        /// the generators, copies the multiple-shot rise/fall, and starts waiting for high power
        /// when the chosen mode differs from the current one.
        /// </summary>
        private void UpdateSScenarioFromMainScreen()
        {

            this.Cursor = Cursors.WaitCursor;

            if (currentScenario.cboSConfigs.SelectedItem != null)
            {
                // Spaces are removed from the combo text before the lookup, so "Config A" is
                // passed as "ConfigA". With nothing selected, the generators are left as they are.
                UpdateGensByConfiguration(currentScenario.cboSConfigs.SelectedItem.ToString().Replace(" ", ""), true);
            }
            
            DataRow dr = currentScenario.dataSetScenario.Tables[0].Rows[0];
            dr.BeginEdit();
            // Column 22 of the scenario row and column 8 of MLAT table 1 hold the same
            // multiple-shot rise/fall, copied in opposite directions by this method and
            // UpdatePELRIZASettingFromScenario.
            dr[22] = tpgemlat.datasetMLAT.Tables[1].Rows[0][8]; // Set the rise and fall of pulses in multiple shot
            dr.EndEdit();

            if (currentScenario.cboSMode.SelectedIndex >= 0)
            {
                // Combo index 1 maps to mode 1, index 2 to mode 2, and every other index to 0. The
                // result is compared with the mode stored for the current processor.
                if (PowerModeByEProcessor[(byte)WhichEProcessor] != (eScenarioMode)(byte)(currentScenario.cboSMode.SelectedIndex == 1 ? 1 : currentScenario.cboSMode.SelectedIndex == 2 ? 2 : 0))
                {
                    
                    // The wait starts only when the worker exists and is idle, so a repeated call
                    // during a wait does not start a second one. The combo index itself, not the
                    // mapped mode, is passed.
                    if ((backWaitingForHighPwr != null) && !backWaitingForHighPwr.IsBusy) BeginWaitingForHighPowerReady((byte)currentScenario.cboSMode.SelectedIndex);
                    
                }
            }

            // Restores the hand cursor when touch controls are active and the default cursor
            // otherwise.
            this.Cursor = this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }
        /// <summary>
        /// The reverse of UpdatePELRIZAScenarioPulsesRiseFall, but only the ATCRBS pulse rows are
        /// read. Each generator's settings take their rise/fall from the scenario's ATCRBS pulse.
        /// </summary>
        private void UpdatePELRIZASettingFromScenario()
        {
            this.Cursor = Cursors.WaitCursor;
            DataRow drGen;
            // Generator k in LowPowerGenerators again maps to MLAT table k + 2. Generators without
            // a usable ATCRBS pulse row keep their current rise/fall.
            DataRow[] modeDrs = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[0]);
            if (modeDrs.Length > 0 && modeDrs[0] != null && modeDrs[0].ItemArray.Length > 0)
            {
                drGen = tpgemlat.datasetMLAT.Tables[2].Rows[0];
                drGen.BeginEdit();
                drGen[8] = modeDrs[0][2]; // replace the risefall.
                drGen.EndEdit();
            }
            modeDrs = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[1]);
            if (modeDrs.Length > 0 && modeDrs[0] != null && modeDrs[0].ItemArray.Length > 0)
            {
                drGen = tpgemlat.datasetMLAT.Tables[3].Rows[0];
                drGen.BeginEdit();
                drGen[8] = modeDrs[0][2]; // replace the risefall.
                drGen.EndEdit();
            }
            modeDrs = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[2]);
            if (modeDrs.Length > 0 && modeDrs[0] != null && modeDrs[0].ItemArray.Length > 0)
            {
                drGen = tpgemlat.datasetMLAT.Tables[4].Rows[0];
                drGen.BeginEdit();
                drGen[8] = modeDrs[0][2]; // replace the risefall.
                drGen.EndEdit();
            }
            modeDrs = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[3]);
            if (modeDrs.Length > 0 && modeDrs[0] != null && modeDrs[0].ItemArray.Length > 0)
            {
                drGen = tpgemlat.datasetMLAT.Tables[5].Rows[0];
                drGen.BeginEdit();
                drGen[8] = modeDrs[0][2]; // replace the risefall.
                drGen.EndEdit();
            }
            modeDrs = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[4]);
            if (modeDrs.Length > 0 && modeDrs[0] != null && modeDrs[0].ItemArray.Length > 0)
            {
                drGen = tpgemlat.datasetMLAT.Tables[6].Rows[0];
                drGen.BeginEdit();
                drGen[8] = modeDrs[0][2]; // replace the risefall.
                drGen.EndEdit();
            }
            modeDrs = currentScenario.GetATCRBSPulse(mytools.LowPowerGenerators[5]);
            if (modeDrs.Length > 0 && modeDrs[0] != null && modeDrs[0].ItemArray.Length > 0)
            {
                drGen = tpgemlat.datasetMLAT.Tables[7].Rows[0];
                drGen.BeginEdit();
                drGen[8] = modeDrs[0][2]; // replace the risefall.
                drGen.EndEdit();
            }
            // Table 1 row 0 of the MLAT data set gets the scenario's multiple-shot value from
            // column 22.
            DataRow dr = tpgemlat.datasetMLAT.Tables[1].Rows[0];
            dr.BeginEdit();
            dr[8] = currentScenario.dataSetScenario.Tables[0].Rows[0][22]; // Set the rise and fall of pulses in multiple shot
            dr.EndEdit();
            // The cursor set at the start is restored only at the end, after all seven rows have
            // been written.
            this.Cursor = this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;

        }

        /// <summary>
        /// Writes one rise/fall string into both the ATCRBS and the Mode S pulse rows of the named
        /// generator. Either write is skipped when that generator has no usable first row of that
        /// pulse kind.
        /// </summary>
        private void UpdateGenRiseFallPulse(string genname, string risefall)
        {
            DataRow[] modeDrs = currentScenario.GetATCRBSPulse(genname);
            if (modeDrs.Length > 0 && modeDrs[0] != null && modeDrs[0].ItemArray.Length > 0)
            {
                modeDrs[0].BeginEdit();
                modeDrs[0][2] = risefall; // replace the risefall.
                modeDrs[0].EndEdit();
            }
            modeDrs = currentScenario.GetModeSPulse(genname);
            if (modeDrs.Length > 0 && modeDrs[0] != null && modeDrs[0].ItemArray.Length > 0)
            {
                modeDrs[0].BeginEdit();
                modeDrs[0][2] = risefall; // replace the risefall.
                modeDrs[0].EndEdit();
            }
        }
    }
}
