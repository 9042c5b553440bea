/*
 * Turns the squitter selected in the multilateration Mode S grids into editable field controls,
 * and writes edits back into the scenario. CreateMLatOtherMSFrameFieldsDetailSoftkeys reads the
 * current row of tpgeMLatOtherMS and expands its hex message into 14 bytes. It fetches the field
 * table for the row's mask id from myContainer, refills tpgeMLatOtherMSDetails with it, and builds
 * one SoftKey per visible field, matching table row j to details grid row j.
 * UpdateMLatModeSSquitter runs after the user edits tpgeMLatMSSquitterDetails. It checks the
 * format type code of position squitters, then rebuilds the hex message from the edited fields.
 * For position squitters it re-encodes a companion frame and then updates the scenario's squitter
 * and schedule rows and the intruder panel. Both methods read the intruder panel in tcasIntruder:
 * the softkey builder falls back to defaults when it is null, while the update method reads it
 * directly.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing.Drawing2D;
using AlvaLor;
using TPGEUtilities;
namespace PelsaDex
{
    public partial class frmTMain:Form
    {
        #region Constants
        #endregion
        #region Public Declarations
        /// <summary>
        /// Intruder panel whose DO260 combo, AC switch, speed range, mode, position type, AFCA,
        /// IMF, AA and type controls feed both methods; may be null when the softkey builder runs.
        /// </summary>
        public EVMENIAIntruder tcasIntruder = null ;
        /// <summary>
        /// Squitter grid edited by UpdateMLatModeSSquitter; its columns are read as 1 name, 2 hex
        /// message, 3 timestamp, 4 CA, 5 start bit and 6 mask id.
        /// </summary>
        public TPGEMLatMSSquitters tpgeMLatSquitters;
        /// <summary>
        /// Field detail page for the tpgeMLatSquitters row; its dgdTxFields DataSource is cast to a
        /// DataTable, and its CellValueChanged flag decides whether an update is written back.
        /// </summary>
        public TPGETCASTxFields tpgeMLatMSSquitterDetails;
        /// <summary>
        /// Squitter grid read by the softkey builder: column 2 hex message, 4 bit count, 5 start
        /// bit and 6 mask id of the current row.
        /// </summary>
        public TPGEMLatMSSquitters tpgeMLatOtherMS;
        /// <summary>
        /// Field detail page refilled by the softkey builder; its dgdTxFields rows are addressed by
        /// the same index as the rows of the field table, so both must stay in the same order.
        /// </summary>
        public TPGETCASTxFields tpgeMLatOtherMSDetails;

        #endregion
        #region MLat DropDown
        /// <summary>
        /// Returns an empty list when tpgeMLatOtherMS has no current row; otherwise one SoftKey for
        /// each visible field whose format is Octal, Char, a signed or unsigned integer,
        /// Real_Number or Discrete, and the matching details grid cells are filled as a side
        /// effect.
        /// </summary>
        private ArrayList CreateMLatOtherMSFrameFieldsDetailSoftkeys()
        {
            Type enumFormat = typeof(eFieldFormats);
            SoftKey curSK;
            ArrayList lsOfReturn = new ArrayList();
            // 14 bytes hold the 112 bits of the padded binary message built below.
            byte[] bytesMsg = new byte[14];
            DataTable dtbl;

            bool visualize;
            bool editable;
            bool BinaryData;

            // Shared across loop iterations and cases; the Discrete case also reuses it as the out
            // target of double.TryParse.
            double value = 0;
            int initialValue = 0;
            int MMaskID = 0;

            if (this.tpgeMLatOtherMS.dgdSquitter.CurrentRow != null)
            {
                // Runs before the field table is built, so the container already holds the DO260
                // choice: the combo's zero-based index plus one, or 1 when there is no intruder
                // panel.
                myContainer.SetDO260(this.tcasIntruder != null ? this.tcasIntruder.cboDO260.SelectedIndex + 1 : 1);

                // Start bit and bit count are parsed as bytes, so the cell text must be a whole
                // number from 0 to 255.
                byte MStartBit = Convert.ToByte(tpgeMLatOtherMS.dgdSquitter[5, tpgeMLatOtherMS.dgdSquitter.CurrentRow.Index].Value.ToString());
                byte MMBits = Convert.ToByte(tpgeMLatOtherMS.dgdSquitter[4, tpgeMLatOtherMS.dgdSquitter.CurrentRow.Index].Value.ToString());
                string MMessage = tpgeMLatOtherMS.dgdSquitter[2, tpgeMLatOtherMS.dgdSquitter.CurrentRow.Index].Value.ToString();

                // The hex message is expanded to a string of '0' and '1' characters, using the
                // row's start bit.
                string HexMessage = mytools.GetBinFormat(MMessage, MStartBit);
                int b = 0;

                // Shorter strings get leading zeros, so a 56-character binary message becomes 56
                // zeros followed by its bits; a string longer than 112 is not trimmed, and only
                // its first 112 characters are read below.
                if (HexMessage.Length < 112)
                {
                    HexMessage = HexMessage.PadLeft(112, '0');
                }

                // Reads eight characters per step: i runs 0, 8, ..., 104, which is 14 steps
                // filling bytesMsg[0] to bytesMsg[13]; for example "10001101" becomes 141.
                for (int i = 0; i < 112; i = i + 8)
                {
                    bytesMsg[b++] = Convert.ToByte(HexMessage.Substring(i, 8), 2);
                }

                MMaskID = Convert.ToInt16(tpgeMLatOtherMS.dgdSquitter[6, tpgeMLatOtherMS.dgdSquitter.CurrentRow.Index].Value.ToString());

                // Field table columns used below: 1 name, 2 initial value, 3 unit, 4 start bit, 5
                // bit count, 6 format name, 7 LSB, 8 note, 9 and 10 range ends, 11 precision or
                // padding, 12 coding id, 13 editable, 14 visible, 15 binary data, 16 relative
                // flag.
                dtbl = myContainer.GetMaskIDFieldsCollection(MMaskID, bytesMsg);

                // Must run before the loop, because every case writes into dgdTxFields[column, j]
                // and uses Rows[j] as the control's Sender, indexing the grid with the table's row
                // number.
                tpgeMLatOtherMSDetails.RefreshFieldsDataTable(eOwnerFieldDetails.ModeSMessageOthers, dtbl);

                for (int j = 0; j < dtbl.Rows.Count; j++)
                {
                    // These cells must hold text that Convert.ToBoolean accepts, such as "True" or
                    // "False"; anything else throws.
                    visualize = Convert.ToBoolean(dtbl.Rows[j][14].ToString());
                    editable = Convert.ToBoolean(dtbl.Rows[j][13].ToString());
                    BinaryData = Convert.ToBoolean(dtbl.Rows[j][15].ToString());

                    if (visualize)
                    {
                        // The format name must be a member name of eFieldFormats or Enum.Parse
                        // throws; the value is converted through a byte, so it must lie between 0
                        // and 255.
                        int fieldFormat = Convert.ToByte(Enum.Parse(enumFormat, dtbl.Rows[j][6].ToString()));

                        switch (fieldFormat)
                        {
                            // Octal fields take their display padding from column 11, the same
                            // cell used as precision.
                            case (int)eFieldFormats.Octal:
                                curSK = new SoftKey();

                                curSK.Control.Name = "UCtrlOctalField";
                                curSK.Name = dtbl.Rows[j][1].ToString();
                                curSK.Control.StartBit = Convert.ToInt16(dtbl.Rows[j][4].ToString());
                                curSK.Control.MaxBits = Convert.ToInt16(dtbl.Rows[j][5].ToString());

                                curSK.Control.DisplayFormat = dtbl.Rows[j][6].ToString();
                                curSK.Control.LSB = Convert.ToDouble(dtbl.Rows[j][7].ToString());
                                curSK.Control.InitialValue = dtbl.Rows[j][2].ToString();
                                curSK.Control.Unit = dtbl.Rows[j][3].ToString();
                                curSK.Control.Note = dtbl.Rows[j][8].ToString();
                                // A fresh SoftKey may come without an Items list; the two range
                                // ends are appended in table order, so Items[0] is column 9 and
                                // Items[1] is column 10.
                                if(curSK.Control.Items == null)
                                    curSK.Control.Items = new ArrayList();
                                curSK.Control.Items.Add(dtbl.Rows[j][9].ToString());
                                curSK.Control.Items.Add(dtbl.Rows[j][10].ToString());

                                curSK.Control.Precision = dtbl.Rows[j][11].ToString();
                                curSK.Control.CodingID = Convert.ToInt16(dtbl.Rows[j][12].ToString());
                                // Two entries, matching the two range ends just added.
                                curSK.Control.NItems = 2;
                                curSK.Control.Step = "1";
                                curSK.Control.DisplayPadding = Convert.ToInt16(dtbl.Rows[j][11].ToString());
                                curSK.Control.Format = "numeric";
                                curSK.Control.Editable = editable;
                                curSK.Control.Visible = visualize;
                                // Ties the control to the details grid row with the same index as
                                // the field table row.
                                curSK.Control.Sender = tpgeMLatOtherMSDetails.dgdTxFields.Rows[j];

                                // Grid column 2 shows the initial value, column 9 the formatted
                                // column 9 bound; column 10 is only space-padded to DisplayPadding
                                // rather than run through GetValueFormatted.
                                tpgeMLatOtherMSDetails.dgdTxFields[2, j].Value = curSK.Control.InitialValue;
                                tpgeMLatOtherMSDetails.dgdTxFields[9, j].Value = GetValueFormatted(curSK.Control.DisplayFormat, dtbl.Rows[j][9].ToString(), curSK.Control.DisplayPadding);
                                tpgeMLatOtherMSDetails.dgdTxFields[10, j].Value = dtbl.Rows[j][10].ToString().PadLeft(curSK.Control.DisplayPadding);

                                lsOfReturn.Add(curSK);
                                break;
                            // Char fields with the binary flag use the UCtrlICharField variant and
                            // read column 16 into RelativeBoolControl; otherwise UCtrlCharField is
                            // used and column 16 is not read.
                            case (int)eFieldFormats.Char:
                                curSK = new SoftKey();
                                if (BinaryData)
                                {
                                    curSK.Control.Name = "UCtrlICharField";
                                    curSK.Control.RelativeBoolControl = Convert.ToBoolean(dtbl.Rows[j][16].ToString());
                                }
                                else
                                {
                                        curSK.Control.Name = "UCtrlCharField";
                                }
                                curSK.Name = dtbl.Rows[j][1].ToString();
                                curSK.Control.StartBit = Convert.ToInt16(dtbl.Rows[j][4].ToString());
                                curSK.Control.MaxBits = Convert.ToInt16(dtbl.Rows[j][5].ToString());

                                curSK.Control.DisplayFormat = dtbl.Rows[j][6].ToString();
                                curSK.Control.LSB = Convert.ToDouble(dtbl.Rows[j][7].ToString());
                                curSK.Control.InitialValue = dtbl.Rows[j][2].ToString();
                                curSK.Control.Unit = dtbl.Rows[j][3].ToString();
                                curSK.Control.Note = dtbl.Rows[j][8].ToString();
                                if (curSK.Control.Items == null)
                                    curSK.Control.Items = new ArrayList();
                                curSK.Control.Items.Add(dtbl.Rows[j][9].ToString());
                                curSK.Control.Items.Add(dtbl.Rows[j][10].ToString());

                                curSK.Control.Precision = dtbl.Rows[j][11].ToString();
                                curSK.Control.CodingID = Convert.ToInt16(dtbl.Rows[j][12].ToString());
                                curSK.Control.NItems = 2;
                                curSK.Control.Step = "1";
                                // Integer division of the bit count: 10 bits give padding 2, 12
                                // bits give 3.
                                curSK.Control.DisplayPadding = curSK.Control.MaxBits / 4;
                                curSK.Control.Format = "numeric";
                                curSK.Control.Editable = editable;
                                curSK.Control.Visible = visualize;
                                curSK.Control.Sender = tpgeMLatOtherMSDetails.dgdTxFields.Rows[j];

                                tpgeMLatOtherMSDetails.dgdTxFields[2, j].Value = curSK.Control.InitialValue;
                                tpgeMLatOtherMSDetails.dgdTxFields[9, j].Value = GetValueFormatted(curSK.Control.DisplayFormat, dtbl.Rows[j][9].ToString(), curSK.Control.DisplayPadding);
                                tpgeMLatOtherMSDetails.dgdTxFields[10, j].Value = GetValueFormatted(curSK.Control.DisplayFormat, dtbl.Rows[j][10].ToString(), curSK.Control.DisplayPadding);

                                lsOfReturn.Add(curSK);
                                break;
                            // Signed and unsigned integers share one branch; the binary flag picks
                            // UCtrlIField or UCtrlField as for Char.
                            case (int)eFieldFormats.SignedInteger:
                            case (int)eFieldFormats.Unsigned_Integer:
                                curSK = new SoftKey();
                                if (BinaryData)
                                {
                                    curSK.Control.Name = "UCtrlIField";
                                    curSK.Control.RelativeBoolControl = Convert.ToBoolean(dtbl.Rows[j][16].ToString());
                                }
                                else
                                {
                                        curSK.Control.Name = "UCtrlField";
                                }
                                curSK.Name = dtbl.Rows[j][1].ToString();
                                curSK.Control.StartBit = Convert.ToInt16(dtbl.Rows[j][4].ToString());
                                curSK.Control.MaxBits = Convert.ToInt16(dtbl.Rows[j][5].ToString());

                                curSK.Control.DisplayFormat = dtbl.Rows[j][6].ToString();
                                curSK.Control.LSB = Convert.ToDouble(dtbl.Rows[j][7].ToString());


                                // The control's initial value is normalised through FieldValue and
                                // FieldFormat with the table precision, while grid column 2 keeps
                                // the raw table text.
                                value = mytools.FieldValue(dtbl.Rows[j][2].ToString(), dtbl.Rows[j][6].ToString());
                                curSK.Control.InitialValue = mytools.FieldFormat(value, dtbl.Rows[j][6].ToString(), dtbl.Rows[j][11].ToString());

                                curSK.Control.Precision = dtbl.Rows[j][11].ToString();
                                curSK.Control.Unit = dtbl.Rows[j][3].ToString();
                                curSK.Control.Note = dtbl.Rows[j][8].ToString();
                                curSK.Control.CodingID = Convert.ToInt16(dtbl.Rows[j][12].ToString());
                                if (curSK.Control.Items == null)
                                    curSK.Control.Items = new ArrayList();

                                // With an intruder panel, Altitude fields ignore the table range
                                // and use one set by the panel's AC switch. Code_0A gives -1000 to
                                // 50175 in steps of 25, which is 51175 / 25 = 2047 steps; Code_1A
                                // gives -1000 to 126700 in steps of 100, 1277 steps. The coercion
                                // interval equals the step.
                                if (curSK.Control.CodingID == (int)eFieldIDs.Altitude && tcasIntruder != null)
                                {
                                    byte curAC = Convert.ToByte(tcasIntruder.swhAC.Value);
                                    switch (curAC)
                                    {
                                        case ((int)eAC.Code_0A):
                                            curSK.Control.Items.Add((-1000).ToString());// MINIMUM
                                            curSK.Control.Items.Add(50175.ToString());

                                            curSK.Control.Step = 25.ToString();
                                            curSK.Control.CoercionInterval = 25.ToString();
                                            break;
                                        case ((int)eAC.Code_1A):
                                            curSK.Control.Items.Add((-1000).ToString());
                                            curSK.Control.Items.Add(126700.ToString());

                                            curSK.Control.Step = 100.ToString();
                                            curSK.Control.CoercionInterval = 100.ToString();
                                            break;
                                    }
                                }
                                else
                                {
                                    // Without the Altitude-and-intruder combination, the table's
                                    // columns 9 and 10 give the range with a step of 1.
                                    curSK.Control.Items.Add(dtbl.Rows[j][9].ToString());// MINIMUM
                                    curSK.Control.Items.Add(dtbl.Rows[j][10].ToString());

                                    curSK.Control.Step = "1";
                                }

                                curSK.Control.NItems = 2;
                                // Rounds up, unlike the Char case: 10 bits give 3 here, and 8 bits
                                // give 2.
                                curSK.Control.DisplayPadding = (int)Math.Ceiling(curSK.Control.MaxBits / 4.0);
                                curSK.Control.Format = "numeric";
                                curSK.Control.Editable = editable;
                                curSK.Control.Visible = visualize;
                                curSK.Control.Sender = tpgeMLatOtherMSDetails.dgdTxFields.Rows[j];

                                // Grid column 2 gets the raw table value, not the formatted
                                // InitialValue.
                                tpgeMLatOtherMSDetails.dgdTxFields[2, j].Value = dtbl.Rows[j][2].ToString();
                                tpgeMLatOtherMSDetails.dgdTxFields[9, j].Value = GetValueFormatted(curSK.Control.DisplayFormat, dtbl.Rows[j][9].ToString(), curSK.Control.DisplayPadding);
                                tpgeMLatOtherMSDetails.dgdTxFields[10, j].Value = GetValueFormatted(curSK.Control.DisplayFormat, dtbl.Rows[j][10].ToString(), curSK.Control.DisplayPadding);

                                lsOfReturn.Add(curSK);
                                break;
                            // Real numbers share the integer controls; the rest of this branch
                            // sets their own display format, precision and padding.
                            case (int)eFieldFormats.Real_Number:
                                curSK = new SoftKey();
                                if (BinaryData)
                                {
                                    curSK.Control.Name = "UCtrlIField";
                                    curSK.Control.RelativeBoolControl = Convert.ToBoolean(dtbl.Rows[j][16].ToString());
                                }
                                else
                                {
                                        curSK.Control.Name = "UCtrlField";
                                }
                                curSK.Name = dtbl.Rows[j][1].ToString();
                                curSK.Control.StartBit = Convert.ToInt16(dtbl.Rows[j][4].ToString());
                                curSK.Control.MaxBits = Convert.ToInt16(dtbl.Rows[j][5].ToString());

                                // DisplayFormat is always "O" here; the same "O" formats grid
                                // columns 9 and 10 below, while the initial value is formatted
                                // with the table's format name.
                                curSK.Control.DisplayFormat = "O";
                                curSK.Control.LSB = Convert.ToDouble(dtbl.Rows[j][7].ToString());
                                value = mytools.FieldValue(dtbl.Rows[j][2].ToString(), dtbl.Rows[j][6].ToString());
                                curSK.Control.InitialValue = mytools.FieldFormat(value, dtbl.Rows[j][6].ToString(), dtbl.Rows[j][11].ToString());

                                curSK.Control.Unit = dtbl.Rows[j][3].ToString();
                                curSK.Control.Note = dtbl.Rows[j][8].ToString();
                                if(curSK.Control.Items == null)
                                    curSK.Control.Items = new ArrayList();
                                curSK.Control.Items.Add(dtbl.Rows[j][9].ToString());
                                curSK.Control.Items.Add(dtbl.Rows[j][10].ToString());
                                // Precision is fixed at "0", and padding comes from column 11 as a
                                // number.
                                curSK.Control.Precision = "0";
                                curSK.Control.CodingID = Convert.ToInt16(dtbl.Rows[j][12].ToString());

                                curSK.Control.NItems = 2;
                                curSK.Control.Step = "1";
                                curSK.Control.DisplayPadding = Convert.ToInt16(dtbl.Rows[j][11].ToString());
                                curSK.Control.Format = "numeric";
                                curSK.Control.Editable = editable;
                                curSK.Control.Visible = visualize;
                                curSK.Control.Sender = tpgeMLatOtherMSDetails.dgdTxFields.Rows[j];

                                tpgeMLatOtherMSDetails.dgdTxFields[2, j].Value = dtbl.Rows[j][2].ToString();
                                tpgeMLatOtherMSDetails.dgdTxFields[9, j].Value = GetValueFormatted(curSK.Control.DisplayFormat, dtbl.Rows[j][9].ToString(), curSK.Control.DisplayPadding);
                                tpgeMLatOtherMSDetails.dgdTxFields[10, j].Value = GetValueFormatted(curSK.Control.DisplayFormat, dtbl.Rows[j][10].ToString(), curSK.Control.DisplayPadding);

                                lsOfReturn.Add(curSK);
                                break;
                            // Discrete fields take their choices from the container's attribute
                            // list; the branch picks either a text list or a numeric control with
                            // a range.
                            case (int)eFieldFormats.Discrete:

                                curSK = new SoftKey();

                                curSK.Name = dtbl.Rows[j][1].ToString();
                                curSK.Control.CodingID = Convert.ToInt16(dtbl.Rows[j][12].ToString());
                                if(curSK.Control.Items == null)
                                    curSK.Control.Items = new ArrayList();
                                if(curSK.Control.ItemsValue == null)
                                    curSK.Control.ItemsValue = new ArrayList();

                                if (curSK.Control.CodingID == (int)eFieldIDs.GSAirborne)
                                {
                                    // For GSAirborne the list starts at 3 when the DO260 combo
                                    // index is 2, the same selection that set DO260 to 3 at the
                                    // top; otherwise it starts at 0.
                                    initialValue = this.tcasIntruder != null && this.tcasIntruder.cboDO260.SelectedIndex == 2 ? 3 : 0;
                                }
                                else
                                {
                                    initialValue = 0;
                                }

                                // Fills Items with the display entries and ItemsValue with their
                                // values for this coding id; the number of entries then drives the
                                // list-or-numeric choice.
                                myContainer.GetListOFAttributtes(curSK.Control.CodingID, initialValue, ref curSK.Control.Items, ref curSK.Control.ItemsValue);

                                curSK.Control.MaxBits = Convert.ToInt16(dtbl.Rows[j][5].ToString());

                                curSK.Control.Step = "1";
                                curSK.Control.DisplayFormat = "D";
                                curSK.Control.DisplayPadding = curSK.Control.MaxBits / 4;
                                // A text list is used when IsStrictlyList accepts the entry count
                                // for the bit width, or for coding id 32, Sensitivity_level or
                                // Heading_Range.
                                if (mytools.IsStrictlyList(curSK.Control.Items.Count, curSK.Control.MaxBits) || curSK.Control.CodingID == 32 || curSK.Control.CodingID == (int)eFieldIDs.Sensitivity_level || curSK.Control.CodingID == (int)eFieldIDs.Heading_Range)
                                {
                                    curSK.Control.Name = "UCtrlDiscreteText";
                                    curSK.Control.Format = "discrete";

                                    // For text lists the control's initial value comes from column
                                    // 8, the note cell, while grid column 2 shows column 2.
                                    curSK.Control.InitialValue = dtbl.Rows[j][8].ToString();

                                    tpgeMLatOtherMSDetails.dgdTxFields[2, j].Value = dtbl.Rows[j][2].ToString();
                                    tpgeMLatOtherMSDetails.dgdTxFields[9, j].Value = GetValueFormatted(curSK.Control.DisplayFormat, dtbl.Rows[j][9].ToString(), curSK.Control.DisplayPadding);
                                    tpgeMLatOtherMSDetails.dgdTxFields[10, j].Value = GetValueFormatted(curSK.Control.DisplayFormat, dtbl.Rows[j][10].ToString(), curSK.Control.DisplayPadding);
                                }
                                else
                                {
                                    // Numeric discrete: Items becomes the attribute entries, then
                                    // the field name, then two range ends, so the last two entries
                                    // are always the range.
                                    curSK.Control.Name = "UCtrlDiscreteNumeric";
                                    curSK.Control.Items.Add(curSK.Name);

                                    if (this.tcasIntruder != null)
                                    {
                                        switch (curSK.Control.CodingID)
                                        {
                                            case (int)eFieldIDs.Altitude:
                                                // Same AC-dependent altitude range as the integer
                                                // case: -1000 to 50175 by 25 for Code_0A, -1000 to
                                                // 126700 by 100 for Code_1A.
                                                byte curAC = Convert.ToByte(tcasIntruder.swhAC.Value);
                                                switch (curAC)
                                                {
                                                    case ((int)eAC.Code_0A):
                                                        curSK.Control.Items.Add((-1000).ToString());// MINIMUM
                                                        curSK.Control.Items.Add(50175.ToString());

                                                        curSK.Control.Step = 25.ToString();
                                                        curSK.Control.CoercionInterval = 25.ToString();


                                                        break;
                                                    case ((int)eAC.Code_1A):
                                                        curSK.Control.Items.Add((-1000).ToString());
                                                        curSK.Control.Items.Add(126700.ToString());

                                                        curSK.Control.Step = 100.ToString();
                                                        curSK.Control.CoercionInterval = 100.ToString();
                                                        break;
                                                }
                                                break;
                                            case (int)eFieldIDs.GSAirborne:
                                                // Ground speed bounds come from the intruder panel's
                                                // speed control range instead of the table.
                                                curSK.Control.Items.Add(this.tcasIntruder.numSpeed.Range.Minimum.ToString());// MINIMUM
                                                curSK.Control.Items.Add(this.tcasIntruder.numSpeed.Range.Maximum.ToString());

                                                curSK.Control.Step = "1";
                                                break;
                                            default:
                                                curSK.Control.Items.Add(dtbl.Rows[j][9].ToString());// MINIMUM
                                                curSK.Control.Items.Add(dtbl.Rows[j][10].ToString());

                                                curSK.Control.Step = "1";
                                                break;
                                        }
                                    }
                                    else
                                    {
                                            curSK.Control.Items.Add(dtbl.Rows[j][9].ToString());// MINIMUM
                                        curSK.Control.Items.Add(dtbl.Rows[j][10].ToString());

                                        curSK.Control.Step = "1";
                                    }

                                    // With three attribute entries, Items.Count is 6, so columns 9
                                    // and 10 get Items[4] and Items[5], the two range ends.
                                    tpgeMLatOtherMSDetails.dgdTxFields[9, j].Value = curSK.Control.Items[curSK.Control.Items.Count - 2];
                                    tpgeMLatOtherMSDetails.dgdTxFields[10, j].Value = curSK.Control.Items[curSK.Control.Items.Count - 1];

                                    curSK.Control.DisplayPadding = curSK.Control.MaxBits / 4;
                                    curSK.Control.Format = "numericdiscrete";
                                    curSK.Control.InitialValue = dtbl.Rows[j][2].ToString();
                                    // The display initial value depends on the note in column 8:
                                    // numeric or empty text shows the field name and blanks grid
                                    // column 8, while other text becomes the display value and is
                                    // shown in column 8.
                                    if (dtbl.Rows[j][8].ToString().Length > 0)
                                    {
                                        if (double.TryParse(dtbl.Rows[j][8].ToString(), out value))
                                        {
                                            curSK.Control.DInitialValue = curSK.Name;
                                            tpgeMLatOtherMSDetails.dgdTxFields[2, j].Value = curSK.Control.InitialValue;
                                            tpgeMLatOtherMSDetails.dgdTxFields[8, j].Value = "";
                                        }
                                        else
                                        {
                                            curSK.Control.DInitialValue = dtbl.Rows[j][8].ToString();
                                            tpgeMLatOtherMSDetails.dgdTxFields[2, j].Value = curSK.Control.InitialValue;
                                            tpgeMLatOtherMSDetails.dgdTxFields[8, j].Value = curSK.Control.DInitialValue;
                                        }
                                    }
                                    else
                                    {
                                        curSK.Control.DInitialValue = curSK.Name;
                                        tpgeMLatOtherMSDetails.dgdTxFields[2, j].Value = curSK.Control.InitialValue;
                                        tpgeMLatOtherMSDetails.dgdTxFields[8, j].Value = "";
                                    }
                                }

                                // Counts every entry, attributes, name and both bounds included;
                                // in the text-list case it is just the attribute count.
                                curSK.Control.NItems = curSK.Control.Items.Count;
                                // Start bit, precision, LSB, unit, note, editable, visible and
                                // Sender are set after the branch so both discrete kinds get them.
                                curSK.Control.StartBit = Convert.ToInt16(dtbl.Rows[j][4].ToString());

                                curSK.Control.Precision = dtbl.Rows[j][11].ToString();
                                curSK.Control.LSB = Convert.ToDouble(dtbl.Rows[j][7].ToString());
                                curSK.Control.Unit = dtbl.Rows[j][3].ToString();
                                curSK.Control.Note = dtbl.Rows[j][8].ToString();
                                curSK.Control.Editable = editable;
                                curSK.Control.Visible = visualize;
                                curSK.Control.Sender = tpgeMLatOtherMSDetails.dgdTxFields.Rows[j];

                                lsOfReturn.Add(curSK);
                                break;
                            // Other formats produce no soft key, and their grid row keeps its
                            // visibility.
                            default:
                                break;
                        }

                    }
                    else {
                        // Fields marked hidden get no soft key and their details grid row is
                        // hidden.
                        tpgeMLatOtherMSDetails.dgdTxFields.Rows[j].Visible = visualize;
                    }
                }

                // Runs after every row is filled, so no details grid cell is left selected.
                tpgeMLatOtherMSDetails.dgdTxFields.ClearSelection();
            }

            return lsOfReturn;
        }
        #endregion
        #region Update Mode S Squitter
        /// <summary>
        /// Writes the edit made in tpgeMLatMSSquitterDetails back into the current squitter and the
        /// scenario. Changes are written only when a row is current, CellValueChanged is set and
        /// any format type code check passed. Otherwise only the target-state refresh and the
        /// cursor change take place.
        /// </summary>
        private void UpdateMLatModeSSquitter()
        {
            int lastMaskId = 0;
            int newMaskId = 0;
            long lastTimestamp = 0;
            short startBit = 0;
            short iNumber = 0;

            string sqName = "";

            // Used to compare the intruder type combo text with eIType member names.
            Type labelNameTypes = typeof(eIType);
            eIType iType = eIType.Intruder;
            byte DF = 0;
            byte CA = 0;
            byte UM = 0;
            byte SAF = 0;
            // Starts true, so squitters without a format type code check always pass the gate
            // below.
            bool IsFormatTypeValid = true;
            uint curIAA = 0;
            uint MyAA = 0;
            string partAAS = "";
            string cadena = "";
            // Mask information for the edited frame, read with index 0 as mask id and index 3 as
            // name; lsNewSquitter holds the same for the re-encoded companion frame.
            List<object> lsSquitter = new List<object>();
            List<object> lsNewSquitter = new List<object>();

            // Restored at the end of the method according to the touch mode.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Column 1 holds the squitter name; all name tests below compare upper-cased text, so
            // they ignore case.
            sqName = tpgeMLatSquitters.dgdSquitter[1, tpgeMLatSquitters.dgdSquitter.CurrentRow.Index].Value.ToString();
            if ((sqName.ToUpper().Contains("AIRBORNE POSITION") ||
                sqName.ToUpper().Contains("SURFACE POSITION") ||
                sqName.ToUpper().Contains("NO POSITION INFORMATION")))
            {
                // Finds detail rows whose FieldName contains "Format Type Code"; only the first
                // match is used and its column 2 holds the code.
                DataRow[] rows = ((DataTable)tpgeMLatMSSquitterDetails.dgdTxFields.DataSource).Select("FieldName like '%Format Type Code%'");
                if (rows.Length > 0)
                {
                    Int16 ftc = 0;
                    // Text that does not parse as a 16-bit number counts as 0, and 0 is accepted
                    // for every position kind.
                    ftc = (Int16.TryParse(rows[0][2].ToString(), out ftc)) ? ftc : (Int16)0;

                    // Allowed codes: airborne position 9 to 22 except 19, surface position 5 to 8,
                    // and no-position follows the ground checkbox, taking the surface range when
                    // it is checked. For example code 19 on an airborne squitter is invalid while
                    // 20 is valid.
                    if ((sqName.ToUpper().Contains("AIRBORNE POSITION") && ((ftc >= 9 && ftc <= 22 && ftc != 19) || ftc == 0)) ||
                        (sqName.ToUpper().Contains("SURFACE POSITION") && ((ftc >= 5 && ftc <= 8) || ftc == 0)) ||
                        (sqName.ToUpper().Contains("NO POSITION INFORMATION") && (tcasIntruder.chkGround.Checked ? ((ftc >= 5 && ftc <= 8) || ftc == 0) : (ftc >= 9 && ftc <= 22 && ftc != 19) || ftc == 0)))
                    {
                        IsFormatTypeValid = true;
                    }
                    else
                    {
                        IsFormatTypeValid = false;
                    }

                    if (!IsFormatTypeValid)
                    {
                        // The timestamped message is the only report; the invalid flag then blocks
                        // every write-back below.
                        TTGInterface_Messages(System.DateTime.Now.ToString() + " - Scenario - Mode S Squitter Details - Invalid Format Type Code.", false);
                    }
                }
            }
            // Needs both substrings, and runs before and regardless of the gate below.
            if (sqName.ToUpper().Contains("TARGET STATE AND STATUS") && sqName.ToUpper().Contains("SUBTYPE 1")) {
                this.tpgeMLatMSSquitterDetails.UpdateTargetStateDataTable();
            }

            if (tpgeMLatSquitters.dgdSquitter.CurrentRow != null)
            {
                    if (this.tpgeMLatMSSquitterDetails.CellValueChanged)
                    {
                        if (IsFormatTypeValid)
                        {
                            // The intruder's address, used when rebuilding the message and when
                            // splitting the companion frame.
                            curIAA = (uint)this.tcasIntruder.numAA.Value;
                            // Mask id and timestamp are read before any change, because they are
                            // the keys that later find the edited squitter's scenario rows.
                            lastMaskId = Convert.ToInt32(tpgeMLatSquitters.dgdSquitter[6, tpgeMLatSquitters.dgdSquitter.CurrentRow.Index].Value.ToString());
                            lastTimestamp = Convert.ToInt64(tpgeMLatSquitters.dgdSquitter[3, tpgeMLatSquitters.dgdSquitter.CurrentRow.Index].Value.ToString());
                            startBit = Convert.ToInt16(tpgeMLatSquitters.dgdSquitter[5, tpgeMLatSquitters.dgdSquitter.CurrentRow.Index].Value.ToString());

                            // The container receives the edited decoded fields before the grid
                            // message is rebuilt from the details.
                            myContainer.UpdateDecodedFields((DataTable)tpgeMLatMSSquitterDetails.dgdTxFields.DataSource);
                            // Rebuilds the current row's hex message from the details using the
                            // own and intruder addresses; every later read of column 2 sees its
                            // result.
                            tpgeMLatSquitters.UpdateCurrentMessageFromDetails((uint)mytools.OwnModeSAA, curIAA);

                            // When the combo text matches neither name, iType stays Intruder.
                            if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(labelNameTypes, eIType.Add_On))
                                iType = eIType.Add_On;
                            if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(labelNameTypes, eIType.Intruder))
                                iType = eIType.Intruder;

                            // The intruder number, derived from type, number, reference and
                            // channel, keys all scenario row selections below.
                            iNumber = currentScenario.GetINumber(iType,
                                (short)tcasIntruder.numIntruder.Value,
                                (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                            CA = Convert.ToByte(tpgeMLatSquitters.dgdSquitter[4, tpgeMLatSquitters.dgdSquitter.CurrentRow.Index].Value.ToString());

                            byte[] bytesMsg = mytools.GetBytes(mytools.GetBinFormat(tpgeMLatSquitters.dgdSquitter[2, tpgeMLatSquitters.dgdSquitter.CurrentRow.Index].Value.ToString(), startBit));

                            cadena = tpgeMLatSquitters.dgdSquitter[2, tpgeMLatSquitters.dgdSquitter.CurrentRow.Index].Value.ToString();
                            // Only in this mode are bits 5 to 7 of the binary message forced to a
                            // code that depends on the position type and the AFCA and IMF values.
                            // These are the three bits after the five-bit DF. For
                            // example, position type 2 with AFCA 0 writes "011".
                            if (tcasIntruder.cboMode.SelectedIndex == 1) //Only for messages coming from the intruder
                            {
                                Byte AltField = (byte)tcasIntruder.numAFCA.Value;
                                Byte ImmField = (byte)tcasIntruder.numIMF.Value;

                                switch (tcasIntruder.cboPosType.SelectedIndex)
                                {
                                    case 0:
                                        if (AltField != 0 && AltField != 1)
                                        {
                                            switch (ImmField)
                                            {
                                                case 0:
                                                    cadena = mytools.GetHexFormat(mytools.GetBinFormat(cadena, startBit).Remove(5, 3).Insert(5, "000"));
                                                    break;
                                                case 1:
                                                    cadena = mytools.GetHexFormat(mytools.GetBinFormat(cadena, startBit).Remove(5, 3).Insert(5, "001"));
                                                    break;
                                            }
                                        }
                                        break;
                                    case 2: //AIRBORNE POSITION BASED ON ADS-B
                                        if (AltField != 3)
                                        {
                                            cadena = mytools.GetHexFormat(mytools.GetBinFormat(cadena, startBit).Remove(5, 3).Insert(5, "011"));
                                        }
                                        break;
                                    case 1: //AIRBORNE POSITION 
                                        if (AltField != 2 && AltField != 5)
                                        {
                                            cadena = mytools.GetHexFormat(mytools.GetBinFormat(cadena, startBit).Remove(5, 3).Insert(5, "010"));
                                        }
                                        break;
                                }
                            }

                            // Aircraft status squitters build the mask information by hand in the
                            // same layout, mask id at index 0 and name at index 3; others look it
                            // up from cadena, which may carry the changed bits 5 to 7.
                            if (sqName.ToString().ToUpper().Contains("AIRCRAFT STATUS"))
                            {
                                lsSquitter.Add(lastMaskId);
                                lsSquitter.Add(CA);
                                lsSquitter.Add(startBit);
                                lsSquitter.Add(sqName);
                            }
                            else
                            {
                                lsSquitter = currentScenario.GetMaskIDInfo(cadena, startBit, 1);
                            }

                            // Built from the grid's hex, not from cadena; the first five
                            // characters give DF, so "10001" gives 17.
                            string mSquitter = mytools.GetBinFormat(tpgeMLatSquitters.dgdSquitter[2, tpgeMLatSquitters.dgdSquitter.CurrentRow.Index].Value.ToString(), startBit);

                            DF = Convert.ToByte(mSquitter.Substring(0, 5), 2);

                            if ((sqName.ToUpper().Contains("AIRBORNE POSITION") ||
                                sqName.ToUpper().Contains("SURFACE POSITION") ||
                                sqName.ToUpper().Contains("NO POSITION INFORMATION")))
                            {
                                //Consider Single Antenna Flag
                                if (tcasIntruder.cboMode.SelectedIndex == 1) //Only for messages coming from the intruder
                                {
                                    if (tcasIntruder.cboPosType.SelectedIndex == 2) //AIRBORN POSITION BASED ON ADS-B
                                    {
                                        // Reads the single antenna flag at zero-based index 63 and
                                        // writes its inverse to the decoded field that starts at
                                        // bit 64, so a flag of 1 stores 0 and a flag of 0 stores
                                        // 1.
                                        SAF = Convert.ToByte(mSquitter.Substring(63, 1), 2);

                                        myContainer.UpdateDecodedFieldByStartBit(64, SAF != 0 ? 0 : 1);
                                    }
                                    else
                                    {
                                        // Other cases read index 53 and write the inverse to the
                                        // field starting at bit 54.
                                        SAF = Convert.ToByte(mSquitter.Substring(53, 1), 2);

                                        myContainer.UpdateDecodedFieldByStartBit(54, SAF != 0 ? 0 : 1);
                                    }
                                }
                                else
                                {
                                    SAF = Convert.ToByte(mSquitter.Substring(53, 1), 2);

                                    myContainer.UpdateDecodedFieldByStartBit(54, SAF != 0 ? 0 : 1);
                                }
                            
                                // The encoding frame for the edited mask id; when it is empty, the
                                // companion frame update is skipped.
                                ArrayList MaskIDTable = myContainer.GetEncodingFrame((int)lsSquitter[0]);

                                if (MaskIDTable.Count > 0)
                                {
                                    // Element 1 of the encoding frame is passed as text; cadena is
                                    // overwritten by reference with the split-frame message, and
                                    // DF, UM, partAAS and MyAA are also outputs.
                                    mytools.SplitFrameMessage(curIAA, (uint)mytools.OwnModeSAA, CA, (byte)startBit, MaskIDTable[1].ToString(), ref DF, ref UM, ref partAAS, ref MyAA, ref cadena);

                                    // Mask information for the new message, used for the companion
                                    // rows below.
                                    lsNewSquitter = currentScenario.GetMaskIDInfo(cadena, startBit, 1);

                                    // Finds the first other position squitter in the grid whose
                                    // mask id and timestamp both differ from the edited one,
                                    // stores the new hex there, and stops. If none is found,
                                    // newMaskId stays 0.
                                    for (int i = 0; i < tpgeMLatSquitters.dgdSquitter.Rows.Count; i++)
                                    {
                                        sqName = tpgeMLatSquitters.dgdSquitter[1, i].Value.ToString();
                                        if (sqName.ToUpper().Contains("AIRBORNE POSITION") ||
                                            sqName.ToUpper().Contains("SURFACE POSITION") ||
                                            sqName.ToUpper().Contains("NO POSITION INFORMATION"))
                                        {
                                            if (lastMaskId != Convert.ToInt32(tpgeMLatSquitters.dgdSquitter[6, i].Value.ToString())
                                                && lastTimestamp != Convert.ToInt64(tpgeMLatSquitters.dgdSquitter[3, i].Value.ToString()))
                                            {
                                                newMaskId = Convert.ToInt32(tpgeMLatSquitters.dgdSquitter[6, i].Value.ToString());
                                                tpgeMLatSquitters.dgdSquitter[2, i].Value = cadena;
                                                if (lsNewSquitter != null)
                                                {
                                                    if (lsNewSquitter.Count >= 3)
                                                    {
                                                        tpgeMLatSquitters.dgdSquitter[6, i].Value = lsNewSquitter[0].ToString();
                                                        tpgeMLatSquitters.dgdSquitter[1, i].Value = lsNewSquitter[3].ToString();
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                    }

                                    // Adding frames
                                    DataRow[] rws = currentScenario.SelectSquitters("INumber = " + iNumber + " AND MaskId = " + newMaskId, iType);

                                    // Scenario squitter rows for this intruder with the companion
                                    // mask id get the new bytes, hex, name in column 3 and mask id
                                    // in column 7.
                                    foreach (DataRow row in rws)
                                    {
                                        row.BeginEdit();
                                        row[1] = mytools.GetBytes(mytools.GetBinFormat(cadena, startBit));
                                        row[2] = cadena;
                                        if (lsNewSquitter != null)
                                        {
                                            if (lsNewSquitter.Count >= 3)
                                            {
                                                row[3] = lsNewSquitter[3].ToString();
                                                row[7] = (int)lsNewSquitter[0];
                                            }
                                        }
                                        row.EndEdit();
                                    }

                                    // Schedule rows with the companion mask id get the new mask id
                                    // in column 1 and the name in column 10.
                                    DataRow[] tmsRows = currentScenario.SelectMSSchedule("INumber = " + iNumber.ToString() + " AND MaskID = " + newMaskId.ToString(), "", iType);
                                    foreach (DataRow tmsRow in tmsRows)
                                    {
                                        tmsRow.BeginEdit();
                                        if (lsNewSquitter != null)
                                        {
                                            if (lsNewSquitter.Count >= 3)
                                            {
                                                tmsRow[1] = (int)lsNewSquitter[0];
                                                tmsRow[10] = lsNewSquitter[3].ToString();
                                            }
                                        }
                                        tmsRow.EndEdit();
                                    }
                                }
                            }
                            // Passes the own aircraft's position, the edited frame's mask id and
                            // name, and the bytes of cadena. Depending on the path above, cadena
                            // holds the split-frame message, the bits 5 to 7 variant or the grid
                            // hex.
                            tcasIntruder.UpdateIntruderFromSquitters(iNumber, mytools.OwnLatitude, mytools.OwnLongitude, mytools.OwnAltitude, mytools.OwnHeading, (int)lsSquitter[0], lsSquitter[3].ToString(), mytools.GetBytes(mytools.GetBinFormat(cadena, startBit)), this.tpgeMLatMSSquitterDetails.CellValueChanged);

                            // The edited squitter's rows are found by its mask id and timestamp
                            // from before the edit. They store bytesMsg, taken before the edit, and the
                            // hex from the grid, not the bits 5 to 7 variant.
                            foreach (DataRow curRow in currentScenario.GetSquittersFromIntruderRowId(iNumber, lastMaskId, lastTimestamp, iType))
                            {
                                // Each row is edited between BeginEdit and EndEdit, so all of its
                                // columns change together.
                                curRow.BeginEdit();
                                curRow[1] = bytesMsg;
                                curRow[2] = tpgeMLatSquitters.dgdSquitter[2, tpgeMLatSquitters.dgdSquitter.CurrentRow.Index].Value.ToString();
                                if (lsSquitter != null)
                                {
                                    if (lsSquitter.Count >= 3)
                                    {
                                        curRow[3] = lsSquitter[3].ToString();
                                        curRow[7] = (int)lsSquitter[0];
                                    }
                                }
                                curRow.EndEdit();
                            }
                            // Selected by the mask id from before the edit, because the looked-up
                            // mask id in lsSquitter[0] may differ; matching rows are re-keyed to
                            // the new id and name.
                            DataRow[] tmssRows = currentScenario.SelectMSSchedule("INumber = " + iNumber.ToString() + " AND MaskID = " + lastMaskId.ToString(), "", iType);

                            foreach (DataRow tmssRow in tmssRows)
                            {
                                tmssRow.BeginEdit();
                                if (lsSquitter != null)
                                {
                                    if (lsSquitter.Count >= 3)
                                    {
                                        tmssRow[1] = (int)lsSquitter[0];
                                        tmssRow[10] = lsSquitter[3].ToString();
                                    }
                                }
                                tmssRow.EndEdit();
                            }
                        }
                   }
            }

            // Runs on every path that does not throw, replacing the wait cursor with the hand
            // cursor in touch mode or the default cursor otherwise.
            this.Cursor = ((this.ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default));
        }
        #endregion
    }
}
