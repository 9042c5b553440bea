/*
 * Builds soft-key descriptors for the fields of the selected 1030 interrogation message, and keeps
 * the DME settings screen, the main DME panel and the signal hardware in step.
 * CreateMulti1030IntrFieldsDetailSoftkeys reads the selected grid row and mask and turns the
 * message into 14 bytes. It asks myContainer for the field table, writes display values into the
 * fields grid and returns one SoftKey per usable field. The DME handlers read a comma-separated
 * control tag: they write the value into menu table signal+1, mirror it into DME table signal+2,
 * then call the hardware setter. UpdateDMESetting* copies whole first rows between the two data
 * sets, and TTG7000_DMEMode pushes the stored settings of signals 0 and 2 to hardware once per
 * request.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Xml.Serialization;

using System.ServiceModel;
using System.ServiceProcess;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using DorbeVan;
using SYTATIX;
using TPGEReedSol;
using SoltaVel;

using TPGEUtilities;
using AlvaLor;


using TPGEFruitPower;

using GarneVik;

namespace PelsaDex
{
	public partial class frmTMain : Form
	{
        #region 1030 Multi Decoder
        /// <summary>
        /// Returns an ArrayList of SoftKey values, one for each visible field whose format byte is
        /// 0, 1, 2, 3 or 5. As it goes, it writes the current, item and note cells of the matching
        /// rows in tpgemulti1030IntrFields.dgdTxFields. The list is empty when no interrogation row
        /// is selected or the mask type is not one of the listed types. In those cases the field
        /// grid is left as it was.
        /// </summary>
        private ArrayList CreateMulti1030IntrFieldsDetailSoftkeys()
        {
            Type fieldFormatType = typeof(TPGEUtilities.eFieldFormats);
            SoftKey softKey;
            ArrayList softKeys = new ArrayList();
            // Fourteen bytes give the fixed 112-bit frame that the message bits are packed into
            // below.
            byte[] messageBytes = new byte[14];
            DataTable fieldsTable;
            bool isVisible, isEditable, isRelative;
            double fieldValue = 0;
            // A start bit held in this list makes the matching field read-only in each Editable
            // expression below, whatever its editable flag says.
            ArrayList lockedStartBits = new ArrayList();

            // With no current interrogation row there is nothing to decode, so the empty list goes
            // back before any mask or grid work is done.
            if (tpgemulti1030.dgdInterrogation.CurrentRow == null)
                return softKeys;

            // The mask row is found by the combo's selected index, so the combo's order must match
            // the row order of Tables[2]. Column 4 supplies the bit length passed to GetBinFormat
            // and column 5 the mask type tested next.
            DataRow maskRow = tpgemulti1030.dataset1030.Tables[2].Rows[tpgemulti1030.cboMasks.SelectedIndex];
            byte maskLength = Convert.ToByte(maskRow[4].ToString());
            byte maskType = Convert.ToByte(maskRow[5].ToString());

            // Only these mask types are decoded. For any other type, SetDO260 is not called and
            // the method returns an empty list.
            if (maskType == 1 || maskType == 2 || maskType == 8 || maskType == 11 || maskType == 9 || maskType == 24 || maskType == 10)
            {
                myContainer.SetDO260(1);

                // Column 2 of the selected interrogation row holds the message text, which
                // GetBinFormat turns into a string of '0'/'1' characters of the mask length.
                string messageText = tpgemulti1030.dgdInterrogation[2, tpgemulti1030.dgdInterrogation.CurrentRow.Index].Value.ToString();
                string messageBits = mytools.GetBinFormat(messageText, maskLength);
                int byteIndex = 0;

                // Short bit strings are right-aligned into the 112-bit frame. For example, a
                // 56-bit string gains 56 leading zeros, so its bits land in bytes 7 to 13. A
                // longer string is not trimmed, but the loop below only reads its first 112
                // characters.
                if (messageBits.Length < 112)
                    messageBits = messageBits.PadLeft(112, '0');

                // Each 8-character slice is parsed in base 2 into one byte, most significant bit
                // first. For example, "00000101" becomes 5, and the 14 passes fill messageBytes[0]
                // to messageBytes[13] in order.
                for (int bit = 0; bit < 112; bit += 8)
                    messageBytes[byteIndex++] = Convert.ToByte(messageBits.Substring(bit, 8), 2);

                // Column 0 of the mask row is the mask id. The field table built from it and the
                // bytes is handed to the grid refresh, and the loop below assumes that row i of
                // dgdTxFields matches row i of fieldsTable.
                int maskId = Convert.ToInt16(maskRow[0].ToString());
                fieldsTable = myContainer.GetMaskIDFieldsCollection(maskId, messageBytes);
                tpgemulti1030IntrFields.RefreshFieldsDataTable((AlvaLor.eOwnerFieldDetails)22, fieldsTable);

                // Field table columns read below: 1 name, 2 value, 3 unit, 4 start bit, 5 bit
                // count, 6 format name, 7 LSB, 8 note, 9 and 10 the two items shown in grid
                // columns 9 and 10, 11 precision, 12 coding id, and 13, 14 and 15 the editable,
                // visible and relative flags. Column 16 is the extra flag of relative fields.
                for (int row = 0; row < fieldsTable.Rows.Count; row++)
                {
                    DataRow field = fieldsTable.Rows[row];
                    isVisible = Convert.ToBoolean(field[14].ToString());
                    isEditable = Convert.ToBoolean(field[13].ToString());
                    isRelative = Convert.ToBoolean(field[15].ToString());

                    // A hidden field only hides its grid row and adds no soft key. The returned
                    // list can therefore be shorter than the table, which is why each key carries
                    // its grid row in Control.Sender rather than relying on list position.
                    if (!isVisible)
                    {
                        tpgemulti1030IntrFields.dgdTxFields.Rows[row].Visible = isVisible;
                        continue;
                    }

                    // The format name in column 6 is parsed into eFieldFormats and taken as a
                    // byte. A name that is not a member makes Enum.Parse throw, and visible fields
                    // with formats other than 0, 1, 2, 3 or 5 get no soft key and keep their grid
                    // cells unchanged.
                    switch (Convert.ToByte(Enum.Parse(fieldFormatType, field[6].ToString())))
                    {
                        // Format 2 uses the octal control. The value text is kept as given, and
                        // the padding comes from the precision column rather than from the bit
                        // count.
                        case 2:
                            softKey = default(SoftKey);
                            softKey.Control.Name = "UCtrlOctalField";
                            softKey.Name = field[1].ToString();
                            softKey.Control.StartBit = Convert.ToInt16(field[4].ToString());
                            softKey.Control.MaxBits = Convert.ToInt16(field[5].ToString());
                            softKey.Control.DisplayFormat = field[6].ToString();
                            softKey.Control.LSB = Convert.ToDouble(field[7].ToString());
                            softKey.Control.InitialValue = field[2].ToString();
                            softKey.Control.Unit = field[3].ToString();
                            softKey.Control.Note = field[8].ToString();
                            if (softKey.Control.Items == null)
                                softKey.Control.Items = new ArrayList();
                            softKey.Control.Items.Add(field[9].ToString());
                            softKey.Control.Items.Add(field[10].ToString());
                            softKey.Control.Precision = field[11].ToString();
                            softKey.Control.CodingID = Convert.ToInt16(field[12].ToString());
                            softKey.Control.NItems = 2;
                            softKey.Control.Step = "1";
                            // The precision text in column 11 is parsed as the pad width here, so
                            // this format needs a whole number in that column or Convert throws.
                            softKey.Control.DisplayPadding = Convert.ToInt16(field[11].ToString());
                            softKey.Control.Format = "numeric";
                            softKey.Control.Editable = isEditable && (lockedStartBits != null && !lockedStartBits.Contains(softKey.Control.StartBit));
                            softKey.Control.Visible = isVisible;
                            softKey.Control.Sender = tpgemulti1030IntrFields.dgdTxFields.Rows[row];
                            tpgemulti1030IntrFields.dgdTxFields[2, row].Value = softKey.Control.InitialValue;
                            tpgemulti1030IntrFields.dgdTxFields[9, row].Value = GetValueFormatted(softKey.Control.DisplayFormat, field[9].ToString(), softKey.Control.DisplayPadding);
                            // Unlike the other formats, the second item is only space-padded to
                            // the width and is not passed through GetValueFormatted.
                            tpgemulti1030IntrFields.dgdTxFields[10, row].Value = field[10].ToString().PadLeft(softKey.Control.DisplayPadding);
                            softKeys.Add(softKey);
                            break;
                        case 3:
                            softKey = default(SoftKey);
                            if (isRelative)
                            {
                                softKey.Control.Name = "UCtrlICharField";
                                softKey.Control.RelativeBoolControl = Convert.ToBoolean(field[16].ToString());
                            }
                            else
                            {
                                softKey.Control.Name = "UCtrlCharField";
                            }
                            softKey.Name = field[1].ToString();
                            softKey.Control.StartBit = Convert.ToInt16(field[4].ToString());
                            softKey.Control.MaxBits = Convert.ToInt16(field[5].ToString());
                            softKey.Control.DisplayFormat = field[6].ToString();
                            softKey.Control.LSB = Convert.ToDouble(field[7].ToString());
                            softKey.Control.InitialValue = field[2].ToString();
                            softKey.Control.Unit = field[3].ToString();
                            softKey.Control.Note = field[8].ToString();
                            if (softKey.Control.Items == null)
                                softKey.Control.Items = new ArrayList();
                            softKey.Control.Items.Add(field[9].ToString());
                            softKey.Control.Items.Add(field[10].ToString());
                            softKey.Control.Precision = field[11].ToString();
                            softKey.Control.CodingID = Convert.ToInt16(field[12].ToString());
                            softKey.Control.NItems = 2;
                            softKey.Control.Step = "1";
                            // The pad width here uses integer division, which drops any remainder.
                            // For example, 12 bits give 3 and 10 bits give 2; compare the rounding
                            // up used for formats 0 and 1.
                            softKey.Control.DisplayPadding = softKey.Control.MaxBits / 4;
                            softKey.Control.Format = "numeric";
                            softKey.Control.Editable = isEditable && (lockedStartBits != null && !lockedStartBits.Contains(softKey.Control.StartBit));
                            softKey.Control.Visible = isVisible;
                            softKey.Control.Sender = tpgemulti1030IntrFields.dgdTxFields.Rows[row];
                            tpgemulti1030IntrFields.dgdTxFields[2, row].Value = softKey.Control.InitialValue;
                            tpgemulti1030IntrFields.dgdTxFields[9, row].Value = GetValueFormatted(softKey.Control.DisplayFormat, field[9].ToString(), softKey.Control.DisplayPadding);
                            tpgemulti1030IntrFields.dgdTxFields[10, row].Value = GetValueFormatted(softKey.Control.DisplayFormat, field[10].ToString(), softKey.Control.DisplayPadding);
                            softKeys.Add(softKey);
                            break;
                        // Formats 0 and 1 share the numeric control. The control's initial value
                        // is parsed by FieldValue and re-formatted with the precision, while grid
                        // column 2 gets the raw text from column 2.
                        case 0:
                        case 1:
                            softKey = default(SoftKey);
                            if (isRelative)
                            {
                                softKey.Control.Name = "UCtrlIField";
                                softKey.Control.RelativeBoolControl = Convert.ToBoolean(field[16].ToString());
                            }
                            else
                            {
                                softKey.Control.Name = "UCtrlField";
                            }
                            softKey.Name = field[1].ToString();
                            softKey.Control.StartBit = Convert.ToInt16(field[4].ToString());
                            softKey.Control.MaxBits = Convert.ToInt16(field[5].ToString());
                            softKey.Control.DisplayFormat = field[6].ToString();
                            softKey.Control.LSB = Convert.ToDouble(field[7].ToString());
                            fieldValue = mytools.FieldValue(field[2].ToString(), field[6].ToString());
                            softKey.Control.InitialValue = mytools.FieldFormat(fieldValue, field[6].ToString(), field[11].ToString());
                            softKey.Control.Unit = field[3].ToString();
                            softKey.Control.Note = field[8].ToString();
                            if (softKey.Control.Items == null)
                                softKey.Control.Items = new ArrayList();
                            softKey.Control.Items.Add(field[9].ToString());
                            softKey.Control.Items.Add(field[10].ToString());
                            softKey.Control.Precision = field[11].ToString();
                            softKey.Control.CodingID = Convert.ToInt16(field[12].ToString());
                            softKey.Control.NItems = 2;
                            softKey.Control.Step = "1";
                            // Rounds the bit count up to whole hex digits. For example, 10 bits
                            // give 10 / 4 = 2.5, which rounds up to 3, so no bits are lost from
                            // the display width.
                            softKey.Control.DisplayPadding = (int)Math.Ceiling(softKey.Control.MaxBits / 4d);
                            softKey.Control.Format = "numeric";
                            // A field named UF, in any letter case, is always read-only, whatever
                            // its editable flag or the locked start bits say.
                            if (softKey.Name.ToUpper().CompareTo("UF") == 0)
                                softKey.Control.Editable = false;
                            else
                                softKey.Control.Editable = isEditable && (lockedStartBits != null && !lockedStartBits.Contains(softKey.Control.StartBit));
                            softKey.Control.Visible = isVisible;
                            softKey.Control.Sender = tpgemulti1030IntrFields.dgdTxFields.Rows[row];
                            tpgemulti1030IntrFields.dgdTxFields[2, row].Value = field[2].ToString();
                            tpgemulti1030IntrFields.dgdTxFields[9, row].Value = GetValueFormatted(softKey.Control.DisplayFormat, field[9].ToString(), softKey.Control.DisplayPadding);
                            tpgemulti1030IntrFields.dgdTxFields[10, row].Value = GetValueFormatted(softKey.Control.DisplayFormat, field[10].ToString(), softKey.Control.DisplayPadding);
                            softKeys.Add(softKey);
                            break;
                        // Format 5 is a discrete field. Its item texts and item values are loaded
                        // from the container by coding id into lists created here, before the
                        // control type is chosen.
                        case 5:
                            softKey = default(SoftKey);
                            softKey.Name = field[1].ToString();
                            softKey.Control.CodingID = Convert.ToInt16(field[12].ToString());
                            if (softKey.Control.Items == null)
                                softKey.Control.Items = new ArrayList();
                            if (softKey.Control.ItemsValue == null)
                                softKey.Control.ItemsValue = new ArrayList();
                            myContainer.GetListOFAttributtes(softKey.Control.CodingID, 0, ref softKey.Control.Items, ref softKey.Control.ItemsValue);
                            softKey.Control.MaxBits = Convert.ToInt16(field[5].ToString());
                            softKey.Control.Step = "1";
                            softKey.Control.DisplayFormat = "D";
                            softKey.Control.DisplayPadding = softKey.Control.MaxBits / 4;

                            // The text-list control is chosen when IsStrictlyList accepts the item
                            // count for the bit width. It is also chosen for coding ids 32, 33 and
                            // 34 whatever the count.
                            if (mytools.IsStrictlyList(softKey.Control.Items.Count, softKey.Control.MaxBits) ||
                                softKey.Control.CodingID == 32 || softKey.Control.CodingID == 33 || softKey.Control.CodingID == 34)
                            {
                                softKey.Control.Name = "UCtrlDiscreteText";
                                softKey.Control.Format = "discrete";
                                // For the text list, the control's initial value is the note
                                // column (8), while the grid shows the raw value from column 2.
                                softKey.Control.InitialValue = field[8].ToString();
                                tpgemulti1030IntrFields.dgdTxFields[2, row].Value = field[2].ToString();
                                tpgemulti1030IntrFields.dgdTxFields[9, row].Value = GetValueFormatted(softKey.Control.DisplayFormat, field[9].ToString(), softKey.Control.DisplayPadding);
                                tpgemulti1030IntrFields.dgdTxFields[10, row].Value = GetValueFormatted(softKey.Control.DisplayFormat, field[10].ToString(), softKey.Control.DisplayPadding);
                            }
                            else
                            {
                                // The numeric discrete control appends the name and the two items
                                // after the loaded attributes. This makes the last two list
                                // entries the column 9 and 10 values, which are read back into the
                                // grid just below.
                                softKey.Control.Name = "UCtrlDiscreteNumeric";
                                softKey.Control.Items.Add(softKey.Name);
                                softKey.Control.Items.Add(field[9].ToString());
                                softKey.Control.Items.Add(field[10].ToString());
                                softKey.Control.Step = "1";
                                tpgemulti1030IntrFields.dgdTxFields[9, row].Value = softKey.Control.Items[softKey.Control.Items.Count - 2];
                                tpgemulti1030IntrFields.dgdTxFields[10, row].Value = softKey.Control.Items[softKey.Control.Items.Count - 1];
                                softKey.Control.DisplayPadding = softKey.Control.MaxBits / 4;
                                softKey.Control.Format = "numericdiscrete";
                                softKey.Control.InitialValue = field[2].ToString();

                                // The note column decides what is shown. If it is empty or parses
                                // as a number, DInitialValue is the field name and grid column 8
                                // is cleared. Any other text becomes DInitialValue and is also
                                // shown in column 8.
                                if (field[8].ToString().Length > 0)
                                {
                                    if (double.TryParse(field[8].ToString(), out fieldValue))
                                    {
                                        softKey.Control.DInitialValue = softKey.Name;
                                        tpgemulti1030IntrFields.dgdTxFields[2, row].Value = softKey.Control.InitialValue;
                                        tpgemulti1030IntrFields.dgdTxFields[8, row].Value = "";
                                    }
                                    else
                                    {
                                        softKey.Control.DInitialValue = field[8].ToString();
                                        tpgemulti1030IntrFields.dgdTxFields[2, row].Value = softKey.Control.InitialValue;
                                        tpgemulti1030IntrFields.dgdTxFields[8, row].Value = softKey.Control.DInitialValue;
                                    }
                                }
                                else
                                {
                                    softKey.Control.DInitialValue = softKey.Name;
                                    tpgemulti1030IntrFields.dgdTxFields[2, row].Value = softKey.Control.InitialValue;
                                    tpgemulti1030IntrFields.dgdTxFields[8, row].Value = "";
                                }
                            }

                            // NItems counts the whole list. In the numeric branch this includes
                            // the three entries appended above, so it is the attribute count plus
                            // three.
                            softKey.Control.NItems = softKey.Control.Items.Count;
                            softKey.Control.StartBit = Convert.ToInt16(field[4].ToString());
                            softKey.Control.Precision = field[11].ToString();
                            softKey.Control.LSB = Convert.ToDouble(field[7].ToString());
                            softKey.Control.Unit = field[3].ToString();
                            softKey.Control.Note = field[8].ToString();
                            softKey.Control.Editable = isEditable && (lockedStartBits != null && !lockedStartBits.Contains(softKey.Control.StartBit));
                            softKey.Control.Visible = isVisible;
                            softKey.Control.Sender = tpgemulti1030IntrFields.dgdTxFields.Rows[row];
                            softKeys.Add(softKey);
                            break;
                    }
                }

                // Clears the selection once all rows are written, so no field row is left
                // highlighted after the refresh.
                tpgemulti1030IntrFields.dgdTxFields.ClearSelection();
            }

            return softKeys;
        }
        #endregion

		//-------------------
		//UI Interaction
		//-------------------
		private void InitializeDMEProcessor()
		{
			// Runs the DME calibration setup only when it has been requested and no scenario is
			// running. If a scenario is running, the request flag stays set and a later call will
			// apply it.
			if(DoTTG7000DMEMode && !IsScenarioRunning)
			{
				TTG7000_DMEMode();
			}
		}
		/// <summary>
		/// Copies the first row of DME tables 1 to 7 into the settings screen. It may then set the
		/// antenna power switch, showing the wait cursor while it works.
		/// </summary>
		private void UpdateDMESettingFromMainScreen()
		{
			Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.dmeSettingScreen.Setup(this.tpgeDME.datasetDME.Tables[1].Rows[0],
                                        this.tpgeDME.datasetDME.Tables[2].Rows[0], 
                                        this.tpgeDME.datasetDME.Tables[3].Rows[0], 
                                        this.tpgeDME.datasetDME.Tables[4].Rows[0],
                                        this.tpgeDME.datasetDME.Tables[5].Rows[0],
                                        this.tpgeDME.datasetDME.Tables[6].Rows[0],
                                        this.tpgeDME.datasetDME.Tables[7].Rows[0]);
            // The switch is skipped only when a scenario is running and that scenario is the
            // internal loop calibration type. It also needs the ready flag of the current E
            // processor.
            if (!IsScenarioRunning ||
                scenarioRunning != TPGEUtilities.eScenarioType.exptdrInternalLoopCal)
            {
                if (Ready25ByEProcessor[(int)WhichEProcessor])
                {
                    // Column 7 of DME table 1 holds the antenna power text, which mytools maps to
                    // the switch value.
                    SetAntennaPowerSwitch((byte)(mytools.GetAntennaPowerSwitch(this.tpgeDME.datasetDME.Tables[1].Rows[0][7].ToString())));
		        }
            }
			// Restores the hand cursor when touch controls are active, or the default cursor
			// otherwise.
			Cursor = ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
		}
		/// <summary>
		/// The reverse of UpdateDMESettingFromMainScreen. Menu tables 0 to 6 feed the DME panel's
		/// Setup, where the first table is picked through the XPDRMenu enum value and the rest by
		/// index.
		/// </summary>
		private void UpdateDMESettingFromMenuScreen()
		{
			Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.tpgeDME.Setup(this.dmeSettingScreen.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.XPDRMenu].Rows[0],
                               this.dmeSettingScreen.datasetXPDRMenu.Tables[1].Rows[0],
                               this.dmeSettingScreen.datasetXPDRMenu.Tables[2].Rows[0],
                               this.dmeSettingScreen.datasetXPDRMenu.Tables[3].Rows[0],
                               this.dmeSettingScreen.datasetXPDRMenu.Tables[4].Rows[0],
                               this.dmeSettingScreen.datasetXPDRMenu.Tables[5].Rows[0],
                               this.dmeSettingScreen.datasetXPDRMenu.Tables[6].Rows[0]);
            
			Cursor = ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
		}
        /// <summary>
        /// The tag holds "signal,field,source", so it needs at least three comma-separated parts.
        /// Events are ignored when the field index is negative, the source part is empty, or the
        /// settings page is still loading, so values set while loading are not sent back to the
        /// hardware.
        /// </summary>
        private void HandleEventDMESignalFreqOnValueChanged(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit _numericedit = (NumericEdit)sender;
            string[] _tag = _numericedit.Tag.ToString().Split(',');
            int _FieldIndx = Convert.ToInt16(_tag[1]);
            string _realsource = _tag[2];

            if (_FieldIndx >= 0 && _realsource.Length > 0)
            {
                if (!dmeSettingScreen.LoadingPage)
                {
                    // A bound control pushes its value through the binding. An unbound one has it
                    // written by hand into column 0 of menu table signal+1.
                    if (_numericedit.DataBindings["Value"].IsBinding)
                    {
                        _numericedit.DataBindings["Value"].WriteValue();
                    }
                    else
                    {
                        switch (Convert.ToByte(_tag[0]))
                        {
                            case 0:
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[1].Rows[0][0] = _numericedit.Value;
                                break;
                            case 1:
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[2].Rows[0][0] = _numericedit.Value;
                                break;
                            case 2:
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[3].Rows[0][0] = _numericedit.Value;
                                break;
                            case 3:
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[4].Rows[0][0] = _numericedit.Value;
                                break;
                            case 4:
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[5].Rows[0][0] = _numericedit.Value;
                                break;
                            case 5:
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[6].Rows[0][0] = _numericedit.Value;
                                break;
                        }
                    }

                    // Commits the menu table, then mirrors the value into DME table signal+2,
                    // which is offset by one from the menu table. For example, tag "3,..." writes
                    // menu table 4 and DME table 5. AcceptChanges leaves both rows with no pending
                    // changes.
                    switch (Convert.ToByte(_tag[0]))
                    {
                        case 0:
                            this.dmeSettingScreen.datasetXPDRMenu.Tables[1].AcceptChanges();
                            this.tpgeDME.datasetDME.Tables[2].Rows[0][0] = _numericedit.Value;
                            this.tpgeDME.datasetDME.Tables[2].AcceptChanges();
                            break;
                        case 1:
                            this.dmeSettingScreen.datasetXPDRMenu.Tables[2].AcceptChanges();
                            this.tpgeDME.datasetDME.Tables[3].Rows[0][0] = _numericedit.Value;
                            this.tpgeDME.datasetDME.Tables[3].AcceptChanges();
                            break;
                        case 2:
                            this.dmeSettingScreen.datasetXPDRMenu.Tables[3].AcceptChanges();
                            this.tpgeDME.datasetDME.Tables[4].Rows[0][0] = _numericedit.Value;
                            this.tpgeDME.datasetDME.Tables[4].AcceptChanges();
                            break;
                        case 3:
                            this.dmeSettingScreen.datasetXPDRMenu.Tables[4].AcceptChanges();
                            this.tpgeDME.datasetDME.Tables[5].Rows[0][0] = _numericedit.Value;
                            this.tpgeDME.datasetDME.Tables[5].AcceptChanges();
                            break;
                        case 4:
                            this.dmeSettingScreen.datasetXPDRMenu.Tables[5].AcceptChanges();
                            this.tpgeDME.datasetDME.Tables[6].Rows[0][0] = _numericedit.Value;
                            this.tpgeDME.datasetDME.Tables[6].AcceptChanges();
                            break;
                        case 5:
                            this.dmeSettingScreen.datasetXPDRMenu.Tables[6].AcceptChanges();
                            this.tpgeDME.datasetDME.Tables[7].Rows[0][0] = _numericedit.Value;
                            this.tpgeDME.datasetDME.Tables[7].AcceptChanges();
                            break;
                    }

                    // The frequency is sent even for a signal index above 5, which writes no
                    // dataset in either switch. A negative index or one above 255 makes
                    // Convert.ToByte throw first.
                    SetSinalFrequency(Convert.ToByte(_tag[0]), _numericedit.Value);
                }
            }
        }
        /// <summary>
        /// Same flow as the frequency handler, but for column 1, the modulation switch value.
        /// </summary>
        private void HandleEventDMESignalModulationOnStateChanged(object sender, ActionEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.Switch _switchcontrol = (NationalInstruments.UI.WindowsForms.Switch)sender;
            string[] _tag = _switchcontrol.Tag.ToString().Split(',');
            int _FieldIndx = Convert.ToInt16(_tag[1]);
            string _realsource = _tag[2];

            if (_FieldIndx >= 0 && _realsource.Length > 0)
            {
                if (!dmeSettingScreen.LoadingPage)
                {
                    if (_switchcontrol.DataBindings["Value"].IsBinding)
                    {
                        _switchcontrol.DataBindings["Value"].WriteValue();
                    }
                    else
                    {
                        switch (Convert.ToByte(_tag[0]))
                        {
                            case 0:
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[1].Rows[0][1] = _switchcontrol.Value;
                                break;
                            case 1:
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[2].Rows[0][1] = _switchcontrol.Value;
                                break;
                            case 2:
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[3].Rows[0][1] = _switchcontrol.Value;
                                break;
                            case 3:
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[4].Rows[0][1] = _switchcontrol.Value;
                                break;
                            case 4:
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[5].Rows[0][1] = _switchcontrol.Value;
                                break;
                            case 5:

                                this.dmeSettingScreen.datasetXPDRMenu.Tables[6].Rows[0][1] = _switchcontrol.Value;
                                break;
                        }
                    }

                    switch (Convert.ToByte(_tag[0]))
                    {
                        case 0:
                            this.dmeSettingScreen.datasetXPDRMenu.Tables[1].AcceptChanges();
                            this.tpgeDME.datasetDME.Tables[2].Rows[0][1] = _switchcontrol.Value;
                            this.tpgeDME.datasetDME.Tables[2].AcceptChanges();
                            break;
                        case 1:
                            this.dmeSettingScreen.datasetXPDRMenu.Tables[2].AcceptChanges();
                            this.tpgeDME.datasetDME.Tables[3].Rows[0][1] = _switchcontrol.Value;
                            this.tpgeDME.datasetDME.Tables[3].AcceptChanges();
                            break;
                        case 2:
                            this.dmeSettingScreen.datasetXPDRMenu.Tables[3].AcceptChanges();
                            this.tpgeDME.datasetDME.Tables[4].Rows[0][1] = _switchcontrol.Value;
                            this.tpgeDME.datasetDME.Tables[4].AcceptChanges();
                            break;
                        case 3:
                            this.dmeSettingScreen.datasetXPDRMenu.Tables[4].AcceptChanges();
                            this.tpgeDME.datasetDME.Tables[5].Rows[0][1] = _switchcontrol.Value;
                            this.tpgeDME.datasetDME.Tables[5].AcceptChanges();
                            break;
                        case 4:
                            this.dmeSettingScreen.datasetXPDRMenu.Tables[5].AcceptChanges();
                            this.tpgeDME.datasetDME.Tables[6].Rows[0][1] = _switchcontrol.Value;
                            this.tpgeDME.datasetDME.Tables[6].AcceptChanges();
                            break;
                        case 5:
                            this.dmeSettingScreen.datasetXPDRMenu.Tables[6].AcceptChanges();
                            this.tpgeDME.datasetDME.Tables[7].Rows[0][1] = _switchcontrol.Value;
                            this.tpgeDME.datasetDME.Tables[7].AcceptChanges();
                            break;
                    }
                    // In factory-setting mode the data sets are still updated, but no modulation
                    // is sent to the hardware. The third argument tells SetSignalModulation
                    // whether the event's action is the Action member with value 2.
                    if (!dmeSettingScreen.FactorySetting)
                    {
                        SetSignalModulation(Convert.ToByte(_tag[0]), _switchcontrol.Value, e.Action == (NationalInstruments.UI.Action)2);
                    }
                }
            }
        }
        /// <summary>
        /// Same tag and loading checks as the other DME handlers, but for column 2, which stores
        /// the selected path text. The unbound branch commits the menu table straight away.
        /// </summary>
        private void HandleEventDMESignalPathOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox _combobox = (ComboBox)sender;
            string[] _tag = _combobox.Tag.ToString().Split(',');
            int _FieldIndx = Convert.ToInt16(_tag[1]);
            string _realsource = _tag[2];

            if (_FieldIndx >= 0 && _realsource.Length > 0)
            {
                if (!dmeSettingScreen.LoadingPage)
                {
                    if (_combobox.DataBindings["SelectedItem"].IsBinding)
                    {
                        _combobox.DataBindings["SelectedItem"].WriteValue();
                    }
                    else
                    {
                        switch (Convert.ToByte(_tag[0]))
                        {
                            case 0:
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[1].Rows[0][2] = _combobox.SelectedItem.ToString();
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[1].AcceptChanges();
                                break;  
                            case 1:
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[2].Rows[0][2] = _combobox.SelectedItem.ToString();
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[2].AcceptChanges();
                                break;
                            case 2:
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[3].Rows[0][2] = _combobox.SelectedItem.ToString();
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[3].AcceptChanges();
                                break;
                            case 3:
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[4].Rows[0][2] = _combobox.SelectedItem.ToString();
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[4].AcceptChanges();
                                break;
                            case 4:
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[5].Rows[0][2] = _combobox.SelectedItem.ToString();
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[5].AcceptChanges();
                                break;
                            case 5:
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[6].Rows[0][2] = _combobox.SelectedItem.ToString();
                                this.dmeSettingScreen.datasetXPDRMenu.Tables[6].AcceptChanges();
                                break;
                        }
                    }

                    // While the settings page is updating the path, the hardware path is not set,
                    // but the DME mirror below still runs. The path code is derived from
                    // TxReleaseNumber and the combo index, not from the item text.
                    if (!dmeSettingScreen.UpdatingPath)
                    {
                        SetSignalPath(Convert.ToByte(_tag[0]), mytools.GetPath(TxReleaseNumber, _combobox.SelectedIndex));
                    }

                    // Mirrors the path text into DME table signal+2 after any hardware call, so
                    // the main panel follows the menu even when the hardware was skipped.
                    switch (Convert.ToByte(_tag[0]))
                    {
                        case 0:
                            this.dmeSettingScreen.datasetXPDRMenu.Tables[1].AcceptChanges();
                            this.tpgeDME.datasetDME.Tables[2].Rows[0][2] = _combobox.SelectedItem.ToString();
                            this.tpgeDME.datasetDME.Tables[2].AcceptChanges();
                            break;
                        case 1:
                            this.dmeSettingScreen.datasetXPDRMenu.Tables[2].AcceptChanges();
                            this.tpgeDME.datasetDME.Tables[3].Rows[0][2] = _combobox.SelectedItem.ToString();
                            this.tpgeDME.datasetDME.Tables[3].AcceptChanges();
                            break;
                        case 2:
                            this.dmeSettingScreen.datasetXPDRMenu.Tables[3].AcceptChanges();
                            this.tpgeDME.datasetDME.Tables[4].Rows[0][2] = _combobox.SelectedItem.ToString();
                            this.tpgeDME.datasetDME.Tables[4].AcceptChanges();
                            break;
                        case 3:
                            this.dmeSettingScreen.datasetXPDRMenu.Tables[4].AcceptChanges();
                            this.tpgeDME.datasetDME.Tables[5].Rows[0][2] = _combobox.SelectedItem.ToString();
                            this.tpgeDME.datasetDME.Tables[5].AcceptChanges();
                            break;
                        case 4:
                            this.dmeSettingScreen.datasetXPDRMenu.Tables[5].AcceptChanges();
                            this.tpgeDME.datasetDME.Tables[6].Rows[0][2] = _combobox.SelectedItem.ToString();
                            this.tpgeDME.datasetDME.Tables[6].AcceptChanges();
                            break;
                        case 5:

                            this.dmeSettingScreen.datasetXPDRMenu.Tables[6].AcceptChanges();
                            this.tpgeDME.datasetDME.Tables[7].Rows[0][2] = _combobox.SelectedItem.ToString();
                            this.tpgeDME.datasetDME.Tables[7].AcceptChanges();
                            break;
                    }
                }
            }
        }
        //-------------------
		//TTG7000 in Special DME-DME Calibration mode
		//-------------------
        public void TTG7000_DMEMode()
        {
            double pvalue;

            DoTTG7000DMEMode = false;
            myContainer.SetITStampCorrection(0);
            // The receiver path comes from column 0 of DME table 1. The time-stamp correction is
            // zeroed before it, and ElapsedTime(10) pauses before the signal settings follow.
            FromUIToKernel.SystemSettings_ReceiverPath(mytools.GetReceiverPath(this.tpgeDME.datasetDME.Tables[1].Rows[0][0].ToString()));
            mytools.ElapsedTime(10);
            // Column 7 is the on flag. When on, the frequency in column 0 is sent with state 1;
            // when off, 0 is sent with state 0. The direct casts need these cells to hold a boxed
            // bool and a boxed double, or they throw InvalidCastException.
            SetSignalOnOff(0, (bool)this.tpgeDME.datasetDME.Tables[2].Rows[0][7] ? (double)this.tpgeDME.datasetDME.Tables[2].Rows[0][0] : 0,
                             (bool)this.tpgeDME.datasetDME.Tables[2].Rows[0][7] ? (byte)1 : (byte)0);
            SetSignalOnOff(2, (bool)this.tpgeDME.datasetDME.Tables[4].Rows[0][7] ? (double)this.tpgeDME.datasetDME.Tables[4].Rows[0][0] : 0,
                             (bool)this.tpgeDME.datasetDME.Tables[4].Rows[0][7] ? (byte)1 : (byte)0);
            // Path codes here are looked up from the stored path text in column 2, unlike the path
            // handler, which uses the combo index.
            SetSignalPath(0, mytools.GetPath(TxReleaseNumber, this.tpgeDME.datasetDME.Tables[2].Rows[0][2].ToString()));
            SetSignalPath(2, mytools.GetPath(TxReleaseNumber, this.tpgeDME.datasetDME.Tables[4].Rows[0][2].ToString()));
            // Power from column 3 is sent only while ready flag 5 is false. Text that does not
            // parse as a double falls back to -90.0.
            if (!Ready25ByEProcessor[5])
            {
                SetSignalPower(0, double.TryParse(this.tpgeDME.datasetDME.Tables[2].Rows[0][3].ToString(), out pvalue) ? pvalue : -90.0d);
                SetSignalPower(2, double.TryParse(this.tpgeDME.datasetDME.Tables[4].Rows[0][3].ToString(), out pvalue) ? pvalue : -90.0d);
            }
            // Modulation comes from the column 1 bool, with the third argument false. The phase of
            // both signals is then reset to 0.
            SetSignalModulation(0, (bool)this.tpgeDME.datasetDME.Tables[2].Rows[0][1], false);
            SetSignalModulation(2, (bool)this.tpgeDME.datasetDME.Tables[4].Rows[0][1], false);
            SetSignalPhase(0, 0);
            SetSignalPhase(2, 0);
            // External modulation uses column 5 converted to a byte. The ElapsedTime(10) pauses
            // space out the two kernel calls and follow the last one.
            FromUIToKernel.TransmitterSettings_TxExtMod(0, Convert.ToByte(this.tpgeDME.datasetDME.Tables[2].Rows[0][5]));
            mytools.ElapsedTime(10);
            FromUIToKernel.TransmitterSettings_TxExtMod(2, Convert.ToByte(this.tpgeDME.datasetDME.Tables[4].Rows[0][5]));
            mytools.ElapsedTime(10);
        }
    }
}
