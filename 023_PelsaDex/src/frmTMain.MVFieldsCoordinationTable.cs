/*
 * Builds editing softkeys for the fields of the BDS register selected in the extended grid, and
 * keeps an intruder's coordination list in step between the scenario data and the coordinations
 * grid. CreateMVFieldsDetailSoftkeys reads the selected row and rebuilds its 14-byte payload. It
 * then gets field descriptors from myContainer, mirrors them into the Tx fields grid, and returns
 * one SoftKey per visible field of a handled format. PopulateCoordinationTable reloads the whole
 * coordinations grid from currentScenario, and AddCoordinationDataGrid appends one coordination to
 * both the scenario and the grid. AddCoordinationTable and AddCoordinationScenarioTable create
 * coordinations from passed values without adding grid rows. The grid methods decode each frame
 * through mytools.SplitFrameMessage, fill rows laid out by eColumns, and load the selected row
 * into the panel's edit controls.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Data;
using System.Linq;

using GarneVik;
using SoltaVel;
using DorbeVan;
using TPGEMessage;
using TPGEUtilities;
using TPGEReedSol;
using TalsaVex;
using CYVIDOR;
using TPGEFruitPower;
using TPGEExportData;
using TrafficDisplay;

using AlvaLor;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using SYTATIX;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {

        /// <summary>
        /// Panel whose dgdExtended grid supplies the selected register row.
        /// CreateMVFieldsDetailSoftkeys reads that row's columns 0, 1, 4, 6, 7 and 8 by position.
        /// </summary>
        public TPGEBDSRegister tcasBDSRegisters;
        /// <summary>
        /// Panel holding the Tx fields data set and grid. CreateMVFieldsDetailSoftkeys rewrites it
        /// for the selected register and uses its grid rows as each softkey's Sender.
        /// </summary>
        public TPGETCASTxFields tcasBDSRegisterMV;

        /// <summary>
        /// Coordinations panel. Its dgdCoordinations grid, its dataSetCoordination tables and its
        /// edit controls (chkEnable, chkINI, numStart, numStop, numRL, numAQ) are read and written
        /// by every coordination method below.
        /// </summary>
        public TPGECoordinations tcasCoordinations;





        /// <summary>
        /// Returns an ArrayList of SoftKey objects, one per visible field whose format the switch
        /// handles. It returns an empty list when dgdExtended has no current row, and in that case
        /// touches no grid. As a side effect it refreshes tcasBDSRegisterMV's table and grid cells
        /// for the same fields, so callers get both the softkeys and an updated display.
        /// </summary>
        private ArrayList CreateMVFieldsDetailSoftkeys()
        {
            Type tFieldFormat = typeof(eFieldFormats);
            SoftKey softkey;

            ArrayList arrSoftkeys = new ArrayList();

            // Receives the message payload as 14 bytes, most significant first, built from a
            // 112-character bit string below.
            byte[] pnData = new byte[14];
            DataTable dtData;

            bool bEditable;
            bool bVisible;
            // Set only when the selected register's description mentions no position information.
            // In that case hex, binary and BCD fields get nReservedLimit as both bounds.
            bool bReserved = false;
            bool bReferenced;

            double dValue = 0;

            // nReservedLimit stays 0, so reserved fields get the range 0..0. nMin and nMax keep 0
            // unless GetBDSLatLongPartner overwrites them through ref.
            int nReservedLimit = 0,
            nMin = 0,
            nMax = 0;

            if (tcasBDSRegisters.dgdExtended.CurrentRow != null)
            {
                // Column 0 holds the register number as hexadecimal text, parsed with base 16. For
                // example, "1A" gives 26.
                short iBDSMsg = Convert.ToInt16(tcasBDSRegisters.dgdExtended[0, tcasBDSRegisters.dgdExtended.CurrentRow.Index].Value.ToString(), 16);

                // Cell [0][0] of the Tx fields table becomes true only for a register that is
                // neither a default nor an ident register according to mytools.
                tcasBDSRegisterMV.dataSetTxFields.Tables[0].Rows[0][0] = (!mytools.IsDefaultBDSRegister(iBDSMsg) && !mytools.IsIdentBDSRegister(iBDSMsg));

                // Column 1 is matched in upper case, so the check ignores the description's letter
                // case.
                if (tcasBDSRegisters.dgdExtended[1, tcasBDSRegisters.dgdExtended.CurrentRow.Index].Value.ToString().ToUpper().Contains("NO POSITION INFORMATION"))
                    bReserved = true;

                // The DO-260 setting is the intruder combo's index plus one, or 1 when no intruder
                // panel exists. The same rule is reused for lat/long pair lists further down.
                myContainer.SetDO260((tcasIntruder != null) ? tcasIntruder.cboDO260.SelectedIndex + 1 : 0x01);

                byte bCountBits = Convert.ToByte(tcasBDSRegisters.dgdExtended[7, tcasBDSRegisters.dgdExtended.CurrentRow.Index].Value.ToString());
                byte bMBSpace = Convert.ToByte(tcasBDSRegisters.dgdExtended[6, tcasBDSRegisters.dgdExtended.CurrentRow.Index].Value.ToString());
                string sData = tcasBDSRegisters.dgdExtended[4, tcasBDSRegisters.dgdExtended.CurrentRow.Index].Value.ToString();

                // The loop below parses this result eight characters at a time in base 2, so it
                // must consist only of '0' and '1' characters.
                string sMBData = mytools.GetBinFormat(sData, bCountBits);

                int nByteAcum = 0;

                // Left padding keeps the value right-aligned in 112 bits. For example, a
                // 56-character result gets 56 leading zeros and lands in bytes 7 to 13. A longer
                // result is not trimmed; the loop reads only its first 112 characters.
                if (sMBData.Length < 112)
                    sMBData = sMBData.PadLeft(112, '0');

                // Fourteen steps of 8 characters fill pnData[0] through pnData[13]. For example,
                // "00010001" becomes 0x11.
                for (int nRunner = 0; nRunner < 112; nRunner += 8)
                    pnData[nByteAcum++] = Convert.ToByte(sMBData.Substring(nRunner, 8), 2);

                // Column 8 holds the mask ID in decimal. It is parsed as a 16-bit value and
                // widened to int.
                int iBDSMask = Convert.ToInt16(tcasBDSRegisters.dgdExtended[8, tcasBDSRegisters.dgdExtended.CurrentRow.Index].Value.ToString());

                // tcasIntruder is tested for null here, as the DO-260 line above allows for a null
                // intruder.
                if (tcasIntruder != null)
                    GetBDSLatLongPartner(tcasBDSRegisters.dgdExtended[1, tcasBDSRegisters.dgdExtended.CurrentRow.Index].Value.ToString(),
                                         sMBData,
                                         tcasIntruder.cboMode.SelectedIndex,
                                         tcasIntruder.cboPosType.SelectedIndex,
                                         ref nMin,
                                         ref nMax);

                // Columns of the returned table as this loop uses them: 1 name, 2 initial value, 3
                // unit, 4 start bit, 5 bit count, 6 format name, 7 LSB, 8 note, 9 minimum, 10
                // maximum, 11 precision, 12 coding ID, 13 editable, 14 visible, 15 referenced, 16
                // relative flag.
                dtData = myContainer.GetMaskIDMEFieldsCollection(iBDSMask, pnData, 33, (33 + 55), nMin, nMax);

                // The loop writes tcasBDSRegisterMV.dgdTxFields cells by the same index i as
                // dtData. It therefore depends on the grid holding one row per dtData row, in the
                // same order, after this refresh.
                tcasBDSRegisterMV.RefreshFieldsDataTable(eOwnerFieldDetails.MsgTCASBDS, dtData);

                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    // The three flags are stored as text and parsed with Convert.ToBoolean. A
                    // value other than "True" or "False" throws a FormatException.
                    bVisible = Convert.ToBoolean(dtData.Rows[i][14].ToString());
                    bEditable = Convert.ToBoolean(dtData.Rows[i][13].ToString());
                    bReferenced = Convert.ToBoolean(dtData.Rows[i][15].ToString());

                    if (bVisible)
                    {
                        // Column 6 holds an eFieldFormats member name. Enum.Parse throws on an
                        // unknown name. A visible field whose format has no case below gets no
                        // softkey, and its grid row is left as it is.
                        byte bType = Convert.ToByte(System.Enum.Parse(tFieldFormat, dtData.Rows[i][6].ToString()));

                        switch (bType)
                        {
                            // Octal fields have a fixed two-entry Items list of minimum and
                            // maximum. Unlike the other numeric cases, their padding comes from
                            // column 11 rather than from the bit count.
                            case (byte)eFieldFormats.octal:
                                softkey = new SoftKey();

                                softkey.Control.Name = "UCtrlOctalField";
                                softkey.Name = dtData.Rows[i][1].ToString();
                                softkey.Control.StartBit = Convert.ToInt16(dtData.Rows[i][4].ToString());
                                softkey.Control.MaxBits = Convert.ToInt16(dtData.Rows[i][5].ToString());
                                softkey.Control.DisplayFormat = dtData.Rows[i][6].ToString();
                                softkey.Control.LSB = Convert.ToDouble(dtData.Rows[i][7].ToString());
                                softkey.Control.InitialValue = dtData.Rows[i][2].ToString();
                                softkey.Control.Unit = dtData.Rows[i][3].ToString();
                                softkey.Control.Note = dtData.Rows[i][8].ToString();

                                if (softkey.Control.Items == null)
                                    softkey.Control.Items = new ArrayList();

                                softkey.Control.Items.Add(dtData.Rows[i][9].ToString());
                                softkey.Control.Items.Add(dtData.Rows[i][10].ToString());

                                softkey.Control.Precision = dtData.Rows[i][11].ToString();
                                softkey.Control.CodingID = Convert.ToInt16(dtData.Rows[i][12].ToString());
                                softkey.Control.NItems = 2;

                                softkey.Control.Step = "1";
                                // Column 11 serves both as the Precision text and, parsed as an
                                // integer, as the display width. It must therefore hold a number.
                                softkey.Control.DisplayPadding = Convert.ToInt16(dtData.Rows[i][11].ToString());
                                softkey.Control.Format = "numeric";
                                softkey.Control.Editable = bEditable;
                                softkey.Control.Visible = bVisible;
                                softkey.Control.Enable = "Enable.Field";
                                softkey.Control.Sender = tcasBDSRegisterMV.dgdTxFields.Rows[i];

                                tcasBDSRegisterMV.dgdTxFields[2, i].Value = softkey.Control.InitialValue;
                                // Column 9 (minimum) goes through GetValueFormatted, while column
                                // 10 (maximum) below is only left-padded with spaces to the same
                                // width.
                                tcasBDSRegisterMV.dgdTxFields[9, i].Value = GetValueFormatted(softkey.Control.DisplayFormat, dtData.Rows[i][9].ToString(), softkey.Control.DisplayPadding);
                                tcasBDSRegisterMV.dgdTxFields[10, i].Value = dtData.Rows[i][10].ToString().PadLeft(softkey.Control.DisplayPadding);

                                arrSoftkeys.Add(softkey);
                                break;

                            // Hex fields use the indexed "I" variant of the character control when
                            // the field is referenced. Its relative flag is read from column 16.
                            case (byte)eFieldFormats.hexa:
                                softkey = new SoftKey();

                                if (bReferenced)
                                {
                                    softkey.Control.Name = "UCtrlICharField";
                                    softkey.Control.RelativeBoolControl = Convert.ToBoolean(dtData.Rows[i][16].ToString());
                                }
                                else
                                    softkey.Control.Name = "UCtrlCharField";

                                softkey.Name = dtData.Rows[i][1].ToString();
                                softkey.Control.StartBit = Convert.ToInt16(dtData.Rows[i][4].ToString());
                                softkey.Control.MaxBits = Convert.ToInt16(dtData.Rows[i][5].ToString());
                                softkey.Control.DisplayFormat = dtData.Rows[i][6].ToString();
                                softkey.Control.LSB = Convert.ToDouble(dtData.Rows[i][7].ToString());
                                softkey.Control.InitialValue = dtData.Rows[i][2].ToString();
                                softkey.Control.Unit = dtData.Rows[i][3].ToString();
                                softkey.Control.Note = dtData.Rows[i][8].ToString();

                                if (softkey.Control.Items == null)
                                    softkey.Control.Items = new ArrayList();

                                // For a reserved register both bounds become nReservedLimit, which
                                // pins the field to 0. Otherwise the descriptor's minimum and
                                // maximum are used.
                                if (bReserved)
                                {
                                    softkey.Control.Items.Add(nReservedLimit.ToString());
                                    softkey.Control.Items.Add(nReservedLimit.ToString());
                                }
                                else
                                {
                                    softkey.Control.Items.Add(dtData.Rows[i][9].ToString());
                                    softkey.Control.Items.Add(dtData.Rows[i][10].ToString());
                                }

                                softkey.Control.Precision = dtData.Rows[i][11].ToString();
                                softkey.Control.CodingID = Convert.ToInt16(dtData.Rows[i][12].ToString());
                                softkey.Control.NItems = 2;

                                softkey.Control.Step = "1";
                                // Integer division gives one hex digit per four bits and drops any
                                // remainder. For example, 24 bits give 6 digits, but 6 bits give
                                // only 1.
                                softkey.Control.DisplayPadding = softkey.Control.MaxBits / 4;
                                softkey.Control.Format = "numeric";
                                softkey.Control.Editable = bEditable;
                                softkey.Control.Visible = bVisible;
                                softkey.Control.Enable = "Enable.Field";
                                softkey.Control.Sender = tcasBDSRegisterMV.dgdTxFields.Rows[i];

                                tcasBDSRegisterMV.dgdTxFields[2, i].Value = softkey.Control.InitialValue;
                                tcasBDSRegisterMV.dgdTxFields[9, i].Value = GetValueFormatted(softkey.Control.DisplayFormat, dtData.Rows[i][9].ToString(), softkey.Control.DisplayPadding);
                                tcasBDSRegisterMV.dgdTxFields[10, i].Value = GetValueFormatted(softkey.Control.DisplayFormat, dtData.Rows[i][10].ToString(), softkey.Control.DisplayPadding);

                                arrSoftkeys.Add(softkey);
                                break;

                            // Binary and BCD share one path. Referenced fields get the "I" variant
                            // of the numeric control and read their relative flag from column 16.
                            case (byte)eFieldFormats.binary:
                            case (byte)eFieldFormats.bcd:
                                softkey = new SoftKey();

                                if (bReferenced)
                                {
                                    softkey.Control.Name = "UCtrlIField";
                                    softkey.Control.RelativeBoolControl = Convert.ToBoolean(dtData.Rows[i][16].ToString());
                                }
                                else
                                    softkey.Control.Name = "UCtrlField";

                                softkey.Name = dtData.Rows[i][1].ToString();
                                softkey.Control.StartBit = Convert.ToInt16(dtData.Rows[i][4].ToString());
                                softkey.Control.MaxBits = Convert.ToInt16(dtData.Rows[i][5].ToString());
                                softkey.Control.DisplayFormat = dtData.Rows[i][6].ToString();
                                softkey.Control.LSB = Convert.ToDouble(dtData.Rows[i][7].ToString());

                                // The raw initial text is parsed by format and then re-rendered
                                // with column 11's precision for the control. The grid cell below
                                // still receives the unconverted text from column 2.
                                dValue = mytools.FieldValue(dtData.Rows[i][2].ToString(), dtData.Rows[i][6].ToString());

                                softkey.Control.InitialValue = mytools.FieldFormat(dValue, dtData.Rows[i][6].ToString(), dtData.Rows[i][11].ToString());

                                softkey.Control.Unit = dtData.Rows[i][3].ToString();
                                softkey.Control.Note = dtData.Rows[i][8].ToString();

                                if (softkey.Control.Items == null)
                                    softkey.Control.Items = new ArrayList();

                                if (bReserved)
                                {
                                    softkey.Control.Items.Add(nReservedLimit.ToString());
                                    softkey.Control.Items.Add(nReservedLimit.ToString());
                                }
                                else
                                {
                                    softkey.Control.Items.Add(dtData.Rows[i][9].ToString());
                                    softkey.Control.Items.Add(dtData.Rows[i][10].ToString());
                                }

                                softkey.Control.Precision = dtData.Rows[i][11].ToString();
                                softkey.Control.CodingID = Convert.ToInt16(dtData.Rows[i][12].ToString());
                                softkey.Control.NItems = 2;

                                softkey.Control.Step = "1";

                                // Rounds up so that a partial nibble still gets a digit. For
                                // example, 7 bits give Math.Ceiling(7 / 4d) = Math.Ceiling(1.75) =
                                // 2, where hex fields' integer division would give 1.
                                softkey.Control.DisplayPadding = (int)Math.Ceiling(softkey.Control.MaxBits / 4d);

                                softkey.Control.Format = "numeric";
                                softkey.Control.Editable = bEditable;
                                softkey.Control.Visible = bVisible;
                                softkey.Control.Enable = "Enable.Field";
                                softkey.Control.Sender = tcasBDSRegisterMV.dgdTxFields.Rows[i];

                                tcasBDSRegisterMV.dgdTxFields[2, i].Value = dtData.Rows[i][2].ToString();
                                tcasBDSRegisterMV.dgdTxFields[9, i].Value = GetValueFormatted(softkey.Control.DisplayFormat, dtData.Rows[i][9].ToString(), softkey.Control.DisplayPadding);
                                tcasBDSRegisterMV.dgdTxFields[10, i].Value = GetValueFormatted(softkey.Control.DisplayFormat, dtData.Rows[i][10].ToString(), softkey.Control.DisplayPadding);

                                arrSoftkeys.Add(softkey);
                                break;

                            // Discrete fields start from a value list that myContainer fills by
                            // coding ID. They then become either a text list or a numeric field
                            // with a description entry, depending on the check further down.
                            case (byte)eFieldFormats.eFieldDiscrete:
                                softkey = new SoftKey();
                                softkey.Name = dtData.Rows[i][1].ToString();
                                softkey.Control.CodingID = Convert.ToInt16(dtData.Rows[i][12].ToString());

                                if (softkey.Control.Items == null)
                                    softkey.Control.Items = new ArrayList();

                                if (softkey.Control.ItemsValue == null)
                                    softkey.Control.ItemsValue = new ArrayList();

                                // The DO-260 argument depends on the coding ID. Horizontal
                                // velocity gets 3 only when the intruder's DO-260 combo is at
                                // index 2, and 0 otherwise. A lat/long pair gets the combo index
                                // plus one, or 1 without an intruder. Every other list gets 0.
                                int nDO260 = 0;

                                if (softkey.Control.CodingID == (int)eListIDs.HorizontalVelocity)
                                    nDO260 = (tcasIntruder != null && tcasIntruder.cboDO260.SelectedIndex == 2) ? 3 : 0;
                                else if (softkey.Control.CodingID == (int)eListIDs.eLatLongPair)
                                    nDO260 = (tcasIntruder != null) ? tcasIntruder.cboDO260.SelectedIndex + 1 : 0x01;
                                else
                                    nDO260 = 0;

                                // Both lists are passed by ref and filled in place. Items then
                                // holds whatever display entries the container supplies for this
                                // coding ID.
                                myContainer.GetListOFAttributtes(softkey.Control.CodingID, nDO260, ref softkey.Control.Items, ref softkey.Control.ItemsValue);

                                softkey.Control.MaxBits = Convert.ToInt16(dtData.Rows[i][5].ToString());

                                softkey.Control.Step = "1";

                                softkey.Control.DisplayFormat = "D";

                                // Integer division by 4. For example, a 12-bit field pads to 3
                                // characters.
                                softkey.Control.DisplayPadding = softkey.Control.MaxBits / 4;

                                // A field becomes a pure text list when mytools judges the item
                                // count a strict list for this bit width. The threat command,
                                // lat/long MMM and lat/long pair coding IDs are always text lists.
                                if (mytools.IsStrictlyList(softkey.Control.Items.Count, softkey.Control.MaxBits) ||
                                    softkey.Control.CodingID == (int)eListIDs.ThreatCommandandOperation ||
                                    softkey.Control.CodingID == (int)eListIDs.eLatLongMMM ||
                                    softkey.Control.CodingID == (int)eListIDs.eLatLongPair)
                                {
                                    softkey.Control.Name = "UCtrlDiscreteText";
                                    softkey.Control.Format = "discrete";
                                    // For text lists the control's initial value is the note in
                                    // column 8, while grid column 2 shows the raw initial value.
                                    softkey.Control.InitialValue = dtData.Rows[i][8].ToString();

                                    tcasBDSRegisterMV.dgdTxFields[2, i].Value = dtData.Rows[i][2].ToString();
                                    tcasBDSRegisterMV.dgdTxFields[9, i].Value = GetValueFormatted(softkey.Control.DisplayFormat, dtData.Rows[i][9].ToString(), softkey.Control.DisplayPadding);
                                    tcasBDSRegisterMV.dgdTxFields[10, i].Value = GetValueFormatted(softkey.Control.DisplayFormat, dtData.Rows[i][10].ToString(), softkey.Control.DisplayPadding);
                                }
                                else
                                {
                                    softkey.Control.Name = "UCtrlDiscreteNumeric";
                                    softkey.Control.Items.Add(softkey.Name); //Always the first item should be the Discrete Description.

                                    if (tcasIntruder != null)
                                    {
                                        switch (softkey.Control.CodingID)
                                        {
                                            // Altitude bounds follow the intruder's air/ground
                                            // switch. In air the range is -1000 to 50175 with
                                            // steps of 25; on ground it is -1000 to 126700 with
                                            // steps of 100. The coercion interval matches the step
                                            // in both cases.
                                            case (int)eListIDs.AltitudeQNH:
                                                switch (Convert.ToByte(tcasIntruder.swhAC.Value))
                                                {
                                                    case (byte)eACCondition.InAir: // In Air
                                                        softkey.Control.Items.Add((-1000).ToString());
                                                        softkey.Control.Items.Add((50175).ToString());

                                                        softkey.Control.Step = (25).ToString();
                                                        softkey.Control.CoercionInterval = (25).ToString();
                                                        break;
                                                    case (byte)eACCondition.OnGround: // On Ground
                                                        softkey.Control.Items.Add((-1000).ToString());
                                                        softkey.Control.Items.Add((126700).ToString());

                                                        softkey.Control.Step = (100).ToString();
                                                        softkey.Control.CoercionInterval = (100).ToString();
                                                        break;
                                                }
                                                break;

                                            // Speed bounds are taken from the intruder's numSpeed
                                            // control range rather than from the descriptor.
                                            case (int)eListIDs.HorizontalVelocity:
                                                softkey.Control.Items.Add(tcasIntruder.numSpeed.Range.Minimum.ToString());
                                                softkey.Control.Items.Add(tcasIntruder.numSpeed.Range.Maximum.ToString());

                                                softkey.Control.Step = "1";
                                                break;

                                            default:
                                                softkey.Control.Items.Add(dtData.Rows[i][9].ToString());
                                                softkey.Control.Items.Add(dtData.Rows[i][10].ToString());

                                                softkey.Control.Step = "1";
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        softkey.Control.Items.Add(dtData.Rows[i][9].ToString());
                                        softkey.Control.Items.Add(dtData.Rows[i][10].ToString());

                                        softkey.Control.Step = "1";
                                    }

                                    // These read the last two entries of Items, which the branches
                                    // above append as minimum then maximum. For example, an in-air
                                    // altitude field shows -1000 and 50175.
                                    tcasBDSRegisterMV.dgdTxFields[9, i].Value = softkey.Control.Items[softkey.Control.Items.Count - 2];
                                    tcasBDSRegisterMV.dgdTxFields[10, i].Value = softkey.Control.Items[softkey.Control.Items.Count - 1];

                                    softkey.Control.DisplayPadding = softkey.Control.MaxBits / 4;

                                    softkey.Control.Format = "numericdiscrete";
                                    softkey.Control.InitialValue = dtData.Rows[i][2].ToString();

                                    // A non-empty note decides how the initial value is shown. A
                                    // note that parses as a number leaves the discrete label as
                                    // the field name and clears grid column 8. Any other note
                                    // becomes the discrete label and is shown in column 8.
                                    if (dtData.Rows[i][8].ToString().Length > 0)
                                    {
                                        // dValue is reused only as the TryParse target here. Its
                                        // parsed number is not used afterwards.
                                        if (double.TryParse(dtData.Rows[i][8].ToString(), out dValue)) //Numeric Value
                                        {
                                            softkey.Control.DInitialValue = softkey.Name;

                                            tcasBDSRegisterMV.dgdTxFields[2, i].Value = softkey.Control.InitialValue;
                                            tcasBDSRegisterMV.dgdTxFields[8, i].Value = "";
                                        }
                                        else //Discrete Value
                                        {
                                            softkey.Control.DInitialValue = dtData.Rows[i][8].ToString();

                                            tcasBDSRegisterMV.dgdTxFields[2, i].Value = softkey.Control.InitialValue;
                                            tcasBDSRegisterMV.dgdTxFields[8, i].Value = softkey.Control.DInitialValue;
                                        }
                                    }
                                    else
                                    {
                                        softkey.Control.DInitialValue = softkey.Name;

                                        tcasBDSRegisterMV.dgdTxFields[2, i].Value = softkey.Control.InitialValue;
                                        tcasBDSRegisterMV.dgdTxFields[8, i].Value = "";
                                    }
                                }

                                // NItems counts every entry in Items: the container's list entries
                                // plus, on the numeric path, the description and the two bounds.
                                softkey.Control.NItems = softkey.Control.Items.Count;

                                softkey.Control.StartBit = Convert.ToInt16(dtData.Rows[i][4].ToString());
                                softkey.Control.Precision = dtData.Rows[i][11].ToString();
                                softkey.Control.LSB = Convert.ToDouble(dtData.Rows[i][7].ToString());
                                softkey.Control.Unit = dtData.Rows[i][3].ToString();
                                softkey.Control.Note = dtData.Rows[i][8].ToString();
                                softkey.Control.Editable = bEditable;
                                softkey.Control.Visible = bVisible;
                                softkey.Control.Enable = "Enable.Field";
                                softkey.Control.Sender = tcasBDSRegisterMV.dgdTxFields.Rows[i];

                                arrSoftkeys.Add(softkey);
                                break;
                        }
                    }
                    else
                    {
                        // Hidden fields get no softkey. Their grid row is hidden, which keeps the
                        // remaining rows aligned with dtData by index.
                        tcasBDSRegisterMV.dgdTxFields.Rows[i].Visible = bVisible;
                    }
                }

                // Clearing the selection leaves no Tx field row highlighted after the cells are
                // rewritten.
                tcasBDSRegisterMV.dgdTxFields.ClearSelection();
            }

            return arrSoftkeys;
        }

        /// <summary>
        /// Switches the coordinations grid between two layouts. true shows the start and stop time
        /// columns at 70 pixels each and narrows the others. false hides the time columns and
        /// widens the overwrite, RL, AQ, comments and ID columns instead. The INI and sequence
        /// columns keep 70 and 40 in both layouts.
        /// </summary>
        void UpdateCoordinationGridColumns(bool status)
        {
            tcasCoordinations.dgdCoordinations.Columns[(int)eColumns.MsgStartTime].Visible = status;
            tcasCoordinations.dgdCoordinations.Columns[(int)eColumns.MsgStopTime].Visible = status;

            if (status)
            {
                tcasCoordinations.dgdCoordinations.Columns[(int)eColumns.MsgStartTime].Width = 70;
                tcasCoordinations.dgdCoordinations.Columns[(int)eColumns.MsgStopTime].Width = 70;
                tcasCoordinations.dgdCoordinations.Columns[(int)eColumns.MsgDesbordar].Width = 47;
                tcasCoordinations.dgdCoordinations.Columns[(int)eColumns.MsgINI].Width = 70;
                tcasCoordinations.dgdCoordinations.Columns[(int)eColumns.MsgRL].Width = 37;
                tcasCoordinations.dgdCoordinations.Columns[(int)eColumns.MsgAQ].Width = 37;
                tcasCoordinations.dgdCoordinations.Columns[(int)eColumns.MsgComments].Width = 162;
                tcasCoordinations.dgdCoordinations.Columns[(int)eColumns.MsgID].Width = 94;
                tcasCoordinations.dgdCoordinations.Columns[(int)eColumns.MsgSeqINumber].Width = 40;
            }
            else
            {
                tcasCoordinations.dgdCoordinations.Columns[(int)eColumns.MsgDesbordar].Width = 65;
                tcasCoordinations.dgdCoordinations.Columns[(int)eColumns.MsgINI].Width = 70;
                tcasCoordinations.dgdCoordinations.Columns[(int)eColumns.MsgRL].Width = 77;
                tcasCoordinations.dgdCoordinations.Columns[(int)eColumns.MsgAQ].Width = 77;
                tcasCoordinations.dgdCoordinations.Columns[(int)eColumns.MsgComments].Width = 202;
                tcasCoordinations.dgdCoordinations.Columns[(int)eColumns.MsgID].Width = 134;
                tcasCoordinations.dgdCoordinations.Columns[(int)eColumns.MsgSeqINumber].Width = 40;
            }
        }

        /// <summary>
        /// Rebuilds the coordinations grid from the coordinations currentScenario holds for
        /// intruder inumber of the given type. It selects the first row, copies that row's values
        /// into the edit controls, and enables the controls only when at least one row exists. The
        /// wait cursor stays shown while the grid is rebuilt.
        /// </summary>
        void PopulateCoordinationTable(int inumber, uint iaddress, string stypesquitter)
        {
            Type tiType = typeof(eIType);

            byte bDF = 0;
            byte bCF = 0;
            byte bDSS = 0;
            byte bCala = 0;

            string sHtools = "";
            string sJ = "";

            uint uiAddress = 0;

            short iUDS = 0;

            int nRow = 0;

            // One array serves every row. Each iteration assigns the same eColumns slots before
            // Rows.Add reads the values, so nothing from the previous coordination carries over.
            String[] psRow = new String[tcasCoordinations.dgdCoordinations.Columns.Count];

            eIType tType = eIType.eInter;

            Cursor = Cursors.WaitCursor;

            // Enum.GetName gives the names of the eIType members with values 0 and 1. A string
            // matching neither name leaves the type as eInter.
            if (stypesquitter == Enum.GetName(tiType, 0))
                tType = eIType.eDown;

            if (stypesquitter == Enum.GetName(tiType, 1))
                tType = eIType.eInter;

            DataRow[] pCoordinations = currentScenario.GetCoordinationsFromIntruder(inumber, tType);

            tcasCoordinations.dgdCoordinations.Rows.Clear();

            // Every reload uses the layout with visible start and stop columns.
            UpdateCoordinationGridColumns(true);

            for (int i = 0; i < pCoordinations.Length; i++)
            {
                // Columns 4, 5 and 7 hold DF, CF and UDS as text. DF and CF must fit in a byte and
                // UDS in a short.
                bDF = Convert.ToByte(pCoordinations[i][4].ToString());
                bCF = Convert.ToByte(pCoordinations[i][5].ToString());
                iUDS = Convert.ToInt16(pCoordinations[i][7].ToString());

                // The frame text in column 2 is decoded into the comment text, the address and the
                // parameter text that fill the row. The own Mode S address is passed for both
                // address arguments.
                mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)mytools.OwnModeSAA, bDF, bCF, pCoordinations[i][2].ToString(), ref bDSS, ref bCala, ref sHtools, ref uiAddress, ref sJ);

                // The (double) and (short) casts unbox the stored values directly. They throw
                // InvalidCastException unless the columns really hold double and short values.
                // Times are shown with one decimal and a dot separator, for example 12.5.
                psRow[(int)eColumns.MsgStartTime] = ((double)pCoordinations[i][(int)eCoordinationColumns.StartTime]).ToString("F1", CultureInfo.InvariantCulture);
                psRow[(int)eColumns.MsgStopTime] = ((double)pCoordinations[i][(int)eCoordinationColumns.StopTime]).ToString("F1", CultureInfo.InvariantCulture);
                // Flags are displayed as "Yes" when their text contains TRUE in any letter case,
                // and as "No" otherwise.
                psRow[(int)eColumns.MsgDesbordar] = Convert.ToString(pCoordinations[i][(int)eCoordinationColumns.Overwrite]).ToUpper().Contains("TRUE") ? "Yes" : "No";
                psRow[(int)eColumns.MsgRL] = Convert.ToString((short)pCoordinations[i][(int)eCoordinationColumns.RL]);
                psRow[(int)eColumns.MsgAQ] = Convert.ToString((short)pCoordinations[i][(int)eCoordinationColumns.AQ]);
                psRow[(int)eColumns.MsgComments] = sHtools.ToUpper();
                // The address is shown as at least six upper-case hex digits. For example, 0xABC
                // becomes "000ABC".
                psRow[(int)eColumns.MsgID] = Convert.ToString(uiAddress, 16).PadLeft(6, '0').ToUpper();
                psRow[(int)eColumns.MsgParameters] = sJ;
                psRow[(int)eColumns.MsgType] = pCoordinations[i][(int)eCoordinationColumns.Description].ToString();
                psRow[(int)eColumns.MsgTypeDF] = bDF.ToString();
                psRow[(int)eColumns.MsgTypeCF] = bCF.ToString();
                psRow[(int)eColumns.MsgTypeUDS] = iUDS.ToString();
                psRow[(int)eColumns.MsgINI] = Convert.ToString(pCoordinations[i][(int)eCoordinationColumns.INI]).ToUpper().Contains("TRUE") ? "Yes" : "No";
                psRow[(int)eColumns.MsgSeqINumber] = Convert.ToString((short)pCoordinations[i][(int)eCoordinationColumns.NInterval]);

                tcasCoordinations.dgdCoordinations.Rows.Add(psRow);
            }

            tcasCoordinations.dgdCoordinations.ClearSelection();

            // nRow stays 0 here, so the first coordination is the one selected and loaded into the
            // edit controls.
            if (tcasCoordinations.dgdCoordinations.Rows.Count > 0)
            {
                tcasCoordinations.dgdCoordinations.Rows[nRow].Selected = true;
                tcasCoordinations.dgdCoordinations.CurrentCell = tcasCoordinations.dgdCoordinations.Rows[nRow].Cells[(int)eColumns.MsgDesbordar];
                tcasCoordinations.chkEnable.Checked = Convert.ToBoolean(pCoordinations[nRow][(int)eCoordinationColumns.Overwrite]);
                tcasCoordinations.chkINI.Checked = Convert.ToBoolean(pCoordinations[nRow][(int)eCoordinationColumns.INI]);
                tcasCoordinations.numStart.Value = Convert.ToDouble(pCoordinations[nRow][(int)eCoordinationColumns.StartTime].ToString());
                tcasCoordinations.numStop.Value = Convert.ToDouble(pCoordinations[nRow][(int)eCoordinationColumns.StopTime].ToString());
                tcasCoordinations.numRL.Value = Convert.ToDouble(pCoordinations[nRow][(int)eCoordinationColumns.RL].ToString());
                tcasCoordinations.numAQ.Value = Convert.ToDouble(pCoordinations[nRow][(int)eCoordinationColumns.AQ].ToString());
            }

            // The "Dynamic" mode argument is passed together with whether the grid has rows, so an
            // empty list leaves the editing controls disabled.
            tcasCoordinations.SetEnableControls((tcasCoordinations.dgdCoordinations.Rows.Count > 0), "Dynamic");

            // Restores the hand cursor when touch controls are active, and the default cursor
            // otherwise.
            Cursor = (ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default);
        }

        /// <summary>
        /// Adds one coordination to currentScenario for intruder inumber from fully specified
        /// values, without touching the grid or the edit controls. The mask comes from the first
        /// row of myContainer's coordination mask table. Nothing is created when that table is
        /// empty, when the scenario has no intruder with this number, or when the mask yields no
        /// fields. iaddress is not read here; mid is passed on as the coordination's address value.
        /// </summary>
        void AddCoordinationScenarioTable(int inumber, uint iaddress, string stypesquitter, bool enable, short rl, short aq, short uds, short mtb, short cvc, short vrc, short chc, short hrc, short hsb, short vsb, uint mid, Double starttime, Double stoptime, bool ini, short ninterval)
        {
            Type tiType = typeof(eIType);

            eIType tIntruderType = eIType.eInter;

            int iTableIndex = 0;

            // The intruder type selects both the eIType passed on and the scenario table to
            // search. A string matching neither name leaves eInter with table index 0.
            if (stypesquitter == Enum.GetName(tiType, 0))
            {
                tIntruderType = eIType.eDown;
                iTableIndex = (int)eTablesIndex.IntruderDown;
            }

            if (stypesquitter == Enum.GetName(tiType, 1))
            {
                tIntruderType = eIType.eInter;
                iTableIndex = (int)eTablesIndex.IntruderInter;
            }

            DataTable dtCoordMask = myContainer.GetDataTableCoordinationsMask();
            // Finds the intruder's base message row by its Number column. Its ItemArray is handed
            // to CreateCoordination as the template for the new coordination.
            DataRow[] NewMessageBase = currentScenario.dataSetScenario.Tables[iTableIndex].Select("Number = " + inumber);

            if (dtCoordMask.Rows.Count > 0 && NewMessageBase.Length > 0)
            {
                // Only the first mask row is used. Its ID, name, byte array, message type and
                // message format all feed the new coordination.
                short iMaskID = Convert.ToInt16(dtCoordMask.Rows[0][(int)eCoordinationMaskColumns.ID].ToString());
                string sName = dtCoordMask.Rows[0][(int)eCoordinationMaskColumns.Name].ToString();

                // The mask's byte array is expanded into the field table that CreateCoordination
                // receives. An empty result stops the creation.
                DataTable dtBasic = myContainer.GetMaskIDFieldsCollection(iMaskID, (byte[])dtCoordMask.Rows[0][(int)eCoordinationMaskColumns.ByteArray]);

                if (dtBasic.Rows.Count > 0)
                {
                    currentScenario.CreateCoordination((short)inumber, tIntruderType, iMaskID, sName,
                                                       Convert.ToInt16(dtCoordMask.Rows[0][(int)eCoordinationMaskColumns.Mtype].ToString()),
                                                       Convert.ToInt16(dtCoordMask.Rows[0][(int)eCoordinationMaskColumns.Mformat].ToString()),
                                                       starttime, stoptime, enable, rl, aq, uds, mtb, cvc,
                                                       vrc, chc, hrc, hsb, vsb, mid, dtBasic, NewMessageBase[0].ItemArray, ini, ninterval);
                }
            }
        }

        /// <summary>
        /// Same creation path as AddCoordinationScenarioTable, except the mask is taken from the
        /// panel's CoordinationID table. When index is 0, the created coordination's overwrite,
        /// INI, start, stop, RL and AQ values are also copied into row 0 of the panel's
        /// Coordination table. The grid itself is not changed.
        /// </summary>
        public void AddCoordinationTable(int inumber, short index, uint iaddress, string stypesquitter, bool enable, short rl, short aq, short uds, short mtb, short cvc, short vrc, short chc, short hrc, short hsb, short vsb, uint mid, Double starttime, Double stoptime, bool ini, short ninterval)
        {
            Type tiType = typeof(eIType);

            eIType tIntruderType = eIType.eInter;

            int iTableIndex = 0;

            if (stypesquitter == Enum.GetName(tiType, 0))
            {
                tIntruderType = eIType.eDown;
                iTableIndex = (int)eTablesIndex.IntruderDown;
            }

            if (stypesquitter == Enum.GetName(tiType, 1))
            {
                tIntruderType = eIType.eInter;
                iTableIndex = (int)eTablesIndex.IntruderInter;
            }

            DataRow[] DTCoordMask = tcasCoordinations.dataSetCoordination.Tables[(int)eCoordinationTablesIndex.CoordinationID].Select();
            DataRow[] NewMessageBase = currentScenario.dataSetScenario.Tables[iTableIndex].Select("Number = " + inumber);

            if (DTCoordMask.Length > 0 && NewMessageBase.Length > 0)
            {
                short iMaskID = Convert.ToInt16(DTCoordMask[0][(int)eCoordinationMaskColumns.ID].ToString());
                string sName = DTCoordMask[0][(int)eCoordinationMaskColumns.Name].ToString();

                DataTable dtBasic = myContainer.GetMaskIDFieldsCollection(iMaskID, (byte[])DTCoordMask[0][(int)eCoordinationMaskColumns.ByteArray]);

                if (dtBasic.Rows.Count > 0)
                {
                    // CreateCoordination returns the new coordination as an object array indexed
                    // by eCoordinationColumns. The copy below reads its values from that array
                    // rather than from the arguments.
                    object[] ps = currentScenario.CreateCoordination((short)inumber, tIntruderType, iMaskID, sName,
                                                                     Convert.ToInt16(DTCoordMask[0][(int)eCoordinationMaskColumns.Mtype].ToString()),
                                                                     Convert.ToInt16(DTCoordMask[0][(int)eCoordinationMaskColumns.Mformat].ToString()),
                                                                     starttime, stoptime, enable, rl, aq, uds, mtb, cvc,
                                                                     vrc, chc, hrc, hsb, vsb, mid, dtBasic, NewMessageBase[0].ItemArray, ini, ninterval);

                    // Only the first coordination (index 0) updates the detail row. Later indexes
                    // are added to the scenario alone.
                    if (index == 0)
                    {
                        // ChangingRow is raised before the detail row is written.
                        tcasCoordinations.ChangingRow = true;

                        tcasCoordinations.dataSetCoordination.Tables[(int)eCoordinationTablesIndex.Coordination].Rows[0][(int)eDetailioncoordinatonColumnsIndex.Overwite] = Convert.ToBoolean(ps[(int)eCoordinationColumns.Overwrite]);
                        tcasCoordinations.dataSetCoordination.Tables[(int)eCoordinationTablesIndex.Coordination].Rows[0][(int)eDetailioncoordinatonColumnsIndex.INI] = Convert.ToBoolean(ps[(int)eCoordinationColumns.INI]);
                        tcasCoordinations.dataSetCoordination.Tables[(int)eCoordinationTablesIndex.Coordination].Rows[0][(int)eDetailioncoordinatonColumnsIndex.StartTime] = Convert.ToDouble(ps[(int)eCoordinationColumns.StartTime].ToString());
                        tcasCoordinations.dataSetCoordination.Tables[(int)eCoordinationTablesIndex.Coordination].Rows[0][(int)eDetailioncoordinatonColumnsIndex.StopTime] = Convert.ToDouble(ps[(int)eCoordinationColumns.StopTime].ToString());
                        tcasCoordinations.dataSetCoordination.Tables[(int)eCoordinationTablesIndex.Coordination].Rows[0][(int)eDetailioncoordinatonColumnsIndex.RL] = Convert.ToInt16(ps[(int)eCoordinationColumns.RL].ToString());
                        tcasCoordinations.dataSetCoordination.Tables[(int)eCoordinationTablesIndex.Coordination].Rows[0][(int)eDetailioncoordinatonColumnsIndex.AQ] = Convert.ToInt16(ps[(int)eCoordinationColumns.AQ].ToString());

                        // AcceptChanges commits the edited detail row, so these writes are not
                        // left pending as changes in the data set.
                        tcasCoordinations.dataSetCoordination.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Appends a new coordination for intruder inumber to both currentScenario and the grid,
        /// then selects it and loads it into the edit controls. Its defaults are: overwrite and INI
        /// on, RL and AQ 0, UDS from mytools.UDSCoordination, and iaddress as its address. Its time
        /// window runs from the previous coordination's stop time, or the initial start time when
        /// the grid is empty, up to MaxTime.
        /// </summary>
        void AddCoordinationDataGrid(int inumber, uint iaddress, string stypesquitter)
        {
            Type tiType = typeof(eIType);

            eIType tIntruderType = eIType.eInter;

            int iTableIndex = 0;

            // Rows.Add returns the index of the appended row. The -1 start value remains only if
            // the add is never reached.
            int nRow = -1;

            // Sequence numbers start at 1 when the intruder has no coordinations yet.
            short sInumber = 1;

            Double dStartTime = 0;

            byte bDF = 0;
            byte bCF = 0;
            byte bDSS = 0;
            byte bCala = 0;

            String sHtools = "";
            String sJ = "";
            uint uiAddress = 0;

            String[] psRow = new String[tcasCoordinations.dgdCoordinations.Columns.Count];

            // Unlike the other methods, a Down match skips the Inter test. A string matching
            // neither name still leaves eInter with table index 0.
            if (stypesquitter == Enum.GetName(tiType, 0))
            {
                tIntruderType = eIType.eDown;
                iTableIndex = (int)eTablesIndex.IntruderDown;
            }
            else if (stypesquitter == Enum.GetName(tiType, 1))
            {
                tIntruderType = eIType.eInter;
                iTableIndex = (int)eTablesIndex.IntruderInter;
            }

            // With rows present, the new coordination starts where the detail row's stop time
            // ends, but only if that stop is below MaxTime. For example, with stop 5.0 and MaxTime
            // 20.0 the new window is 5.0 to 20.0. A stop equal to MaxTime shows an error and
            // returns without creating anything.
            if (tcasCoordinations.dgdCoordinations.Rows.Count > 0)
            {
                if (Convert.ToDouble(tcasCoordinations.dataSetCoordination.Tables[(int)eCoordinationTablesIndex.Coordination].Rows[0][(int)eDetailioncoordinatonColumnsIndex.StopTime]) < Convert.ToDouble(tcasCoordinations.dataSetCoordination.Tables[(int)eCoordinationTablesIndex.Coordination].Rows[0][(int)eDetailioncoordinatonColumnsIndex.MaxTime]))
                {
                    dStartTime = Convert.ToDouble(tcasCoordinations.dataSetCoordination.Tables[(int)eCoordinationTablesIndex.Coordination].Rows[0][(int)eDetailioncoordinatonColumnsIndex.StopTime]);
                }
                else
                {
                    MessageBox.Show("Invalid Operation.\nReview the Stop Time field for the previous message added.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // The first coordination of an empty grid starts at the detail row's initial start
                // time.
                dStartTime = Convert.ToDouble(tcasCoordinations.dataSetCoordination.Tables[(int)eCoordinationTablesIndex.Coordination].Rows[0][(int)eDetailioncoordinatonColumnsIndex.InitialStartTime]);
            }

            DataRow[] pDTCoordMask = tcasCoordinations.dataSetCoordination.Tables[(int)eCoordinationTablesIndex.CoordinationID].Select();
            DataRow[] pNewMessageBase = currentScenario.dataSetScenario.Tables[iTableIndex].Select("Number = " + inumber);

            // Sorted by NInterval descending, so row 0 holds the highest sequence number used so
            // far for this intruder.
            DataRow[] pCoordinations = currentScenario.SelectCoodinations("INumber = " + inumber, "NInterval DESC", tIntruderType);

            if (pDTCoordMask.Length > 0 && pNewMessageBase.Length > 0)
            {
                short iMaskID = Convert.ToInt16(pDTCoordMask[0][(int)eCoordinationMaskColumns.ID].ToString());
                string sName = pDTCoordMask[0][(int)eCoordinationMaskColumns.Name].ToString();

                DataTable dtBasic = myContainer.GetMaskIDFieldsCollection(iMaskID, (byte[])pDTCoordMask[0][(int)eCoordinationMaskColumns.ByteArray]);

                if (dtBasic.Rows.Count > 0)
                {
                    // The next sequence number is one past the highest. For example, existing
                    // intervals 1, 2 and 3 give 4.
                    if (pCoordinations.Length > 0)
                        sInumber = (short)(Convert.ToInt16(pCoordinations[0][(int)eCoordinationColumns.NInterval].ToString()) + 1);

                    // The stop time is MaxTime, so each new coordination fills the rest of the
                    // time window until the user edits its stop.
                    object[] pNewCoordination = currentScenario.CreateCoordination((short)inumber, tIntruderType, iMaskID, sName,
                                                                                   Convert.ToInt16(pDTCoordMask[0][(int)eCoordinationMaskColumns.Mtype].ToString()),
                                                                                   Convert.ToInt16(pDTCoordMask[0][(int)eCoordinationMaskColumns.Mformat].ToString()),
                                                                                   dStartTime,
                                                                                   Convert.ToDouble(tcasCoordinations.dataSetCoordination.Tables[(int)eCoordinationTablesIndex.Coordination].Rows[0][(int)eDetailioncoordinatonColumnsIndex.MaxTime]),
                                                                                   true, 0, 0, mytools.UDSCoordination, 0, 0, 0, 0, 0, 0, 0, iaddress, dtBasic, pNewMessageBase[0].ItemArray, true, sInumber);

                    // DF, CF and mask are read back from the created coordination, because they
                    // are set by CreateCoordination rather than passed in.
                    bDF = Convert.ToByte(pNewCoordination[(int)eCoordinationColumns.DF]);
                    bCF = Convert.ToByte(pNewCoordination[(int)eCoordinationColumns.CF]);
                    iMaskID = Convert.ToInt16(pNewCoordination[(int)eCoordinationColumns.Mask]);

                    // The new coordination's HTools frame text is decoded into the same comment,
                    // address and parameter parts that PopulateCoordinationTable shows.
                    mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)mytools.OwnModeSAA, bDF, bCF, pNewCoordination[(int)eCoordinationColumns.HTools].ToString(), ref bDSS, ref bCala, ref sHtools, ref uiAddress, ref sJ);

                    // The casts unbox the created values directly, so CreateCoordination must
                    // store start and stop as double and RL, AQ and NInterval as short.
                    psRow[(int)eColumns.MsgStartTime] = ((double)pNewCoordination[(int)eCoordinationColumns.StartTime]).ToString("F1", CultureInfo.InvariantCulture);
                    psRow[(int)eColumns.MsgStopTime] = ((double)pNewCoordination[(int)eCoordinationColumns.StopTime]).ToString("F1", CultureInfo.InvariantCulture);
                    psRow[(int)eColumns.MsgDesbordar] = Convert.ToString(pNewCoordination[(int)eCoordinationColumns.Overwrite]).ToUpper().Contains("TRUE") ? "Yes" : "No";
                    psRow[(int)eColumns.MsgRL] = Convert.ToString((short)pNewCoordination[(int)eCoordinationColumns.RL]);
                    psRow[(int)eColumns.MsgAQ] = Convert.ToString((short)pNewCoordination[(int)eCoordinationColumns.AQ]);
                    psRow[(int)eColumns.MsgComments] = sHtools.ToUpper();
                    psRow[(int)eColumns.MsgID] = Convert.ToString(uiAddress, 16).PadLeft(6, '0').ToUpper();
                    psRow[(int)eColumns.MsgParameters] = sJ;
                    psRow[(int)eColumns.MsgType] = pNewCoordination[(int)eCoordinationColumns.Description].ToString();
                    psRow[(int)eColumns.MsgTypeDF] = bDF.ToString();
                    psRow[(int)eColumns.MsgTypeCF] = bCF.ToString();
                    psRow[(int)eColumns.MsgTypeUDS] = iMaskID.ToString();
                    psRow[(int)eColumns.MsgINI] = Convert.ToString(pNewCoordination[(int)eCoordinationColumns.INI]).ToUpper().Contains("TRUE") ? "Yes" : "No";
                    psRow[(int)eColumns.MsgSeqINumber] = Convert.ToString((short)pNewCoordination[(int)eCoordinationColumns.NInterval]);

                    // The row is appended at the end, so the grid order follows creation order
                    // rather than being re-sorted.
                    nRow = tcasCoordinations.dgdCoordinations.Rows.Add(psRow);
                    tcasCoordinations.dgdCoordinations.ClearSelection();

                    // Selects the appended row, puts the current cell on its overwrite column, and
                    // loads the new coordination's values into the edit controls, just as
                    // PopulateCoordinationTable does for the first row.
                    if (tcasCoordinations.dgdCoordinations.Rows.Count > 0 && nRow != -1)
                    {
                        tcasCoordinations.dgdCoordinations.Rows[nRow].Selected = true;
                        tcasCoordinations.dgdCoordinations.CurrentCell = tcasCoordinations.dgdCoordinations.Rows[nRow].Cells[(int)eColumns.MsgDesbordar];
                        tcasCoordinations.chkEnable.Checked = Convert.ToBoolean(pNewCoordination[(int)eCoordinationColumns.Overwrite]);
                        tcasCoordinations.chkINI.Checked = Convert.ToBoolean(pNewCoordination[(int)eCoordinationColumns.INI]);
                        tcasCoordinations.numStart.Value = Convert.ToDouble(pNewCoordination[(int)eCoordinationColumns.StartTime].ToString());
                        tcasCoordinations.numStop.Value = Convert.ToDouble(pNewCoordination[(int)eCoordinationColumns.StopTime].ToString());
                        tcasCoordinations.numRL.Value = Convert.ToDouble(pNewCoordination[(int)eCoordinationColumns.RL].ToString());
                        tcasCoordinations.numAQ.Value = Convert.ToDouble(pNewCoordination[(int)eCoordinationColumns.AQ].ToString());
                    }
                }
            }
        }

    }
}
