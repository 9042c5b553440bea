/*
 * Event handlers and helpers on the main form that move edits between on-screen controls, their
 * bound DataSets and the shared scenario data. One-shot handlers keep the one-shot frame grid
 * (tcasOSs.dgdOSFrame) in step: UpdateOSFrame re-encodes the selected row's frame from the field
 * grid into hex text, and CreateOSDataFieldsDetailSoftkeys decodes that text back into 14 bytes,
 * refreshes the field grid and builds one SoftKey per field flagged for updating. Miss-compare and
 * video-block handlers write a changed NumericEdit value through its binding, commit with
 * AcceptChanges and then forward the value with a fixed field number to the intruder or scenario
 * objects. UpdateScenarioFromScenarioVT and UpdateScenarioVTFromScenario copy the VT header row
 * and rebuild the video block rows in opposite directions. Most handlers read their sender's Tag
 * as a comma-separated string and act only when its second part is a non-negative number and its
 * third part is non-empty.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Security.Principal;
using System.ServiceProcess;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using SoltaVel;
using TPGEExportData;
using TPGEMessage;
using AlvaLor;
using TPGEUtilities;



namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {        
        #region "Core of Collection Handling T2"
        /// <summary>
        /// Runs when a one-shot mode combo box changes. The Tag must hold at least three
        /// comma-separated parts with a numeric second part, otherwise the indexing or
        /// Convert.ToInt16 throws. Nothing happens while tcasOSs.ChangingRow is set, so changes
        /// made while that flag is raised are ignored.
        /// </summary>
        private void HandleEventOSModeOnSelectedIndexChanged(
            Object sender, System.EventArgs e)
        {
            ComboBox _CBox = (ComboBox)sender;
            string[] _Tag = _CBox.Tag.ToString().Split(new char[] { ',' });
            int _Column = System.Convert.ToInt16(_Tag[1]);
            string _Event = _Tag[2];
            if ((_Column >= 0) && ((_Event.Length > 0) && !tcasOSs.ChangingRow))
            {
                // The pending action on tcasOSs decides the reaction: a standard event refreshes
                // the split-collection button options at once, while an extended SSR event only
                // raises AuthorizedRefreshPages and leaves the refresh to the code that reads that
                // flag.
                switch (tcasOSs.actionEvent)
                {
                    case eActionEvent.StandarEvent:
                        this.RefreshSplitCollectionButtonOptionsInPages(true);
                        break;
                    case eActionEvent.ExtendedSSREvent:
                        this.AuthorizedRefreshPages = true;
                        break;
                }
                // Resetting to NoEvent after every accepted change makes each pending action run
                // once; a later selection change with no new action set does nothing beyond this
                // reset.
                tcasOSs.actionEvent = eActionEvent.NoEvent;
            }
        }
        #endregion
        #region "Collections Management Events"
        /// <summary>
        /// Runs when the remove button's text changes and acts only when the text contains
        /// "Removing". The resets to "Remove" made below fire this handler again, but that text
        /// does not match, so the confirmation is not reopened.
        /// </summary>
        private void HandleEventOSRemoveOnTextChanged(Object sender, System.EventArgs e)
        {
            var _TouchButton = (System.Windows.Forms.Button)sender;
            try 
            {
                if (_TouchButton.Text.ToString().Contains("Removing"))
                {
                    // Reading CurrentRow.Index throws when no row is current; the catch block
                    // below then only resets the button text.
                    int _RowIndex = tcasOSs.dgdOSFrame.CurrentRow.Index;
                    DialogResult _ResultDialog;
                    string _Message = "Are you sure want to remove the one-shot data selected?";
                    _ResultDialog = System.Windows.Forms.MessageBox.Show(
                        _Message, AppTitle, System.Windows.Forms.MessageBoxButtons.YesNo,
                            System.Windows.Forms.MessageBoxIcon.Question);
                    // The Yes/No question blocks until answered; any answer other than Yes removes
                    // nothing and only resets the button.
                    if (_ResultDialog == DialogResult.Yes)
                    {
                        tcasOSs.dgdOSFrame.Rows.RemoveAt(_RowIndex);
                        // Column 0 is renumbered so the sequence stays 1-based with no gaps; for
                        // example, removing the second of three rows leaves numbers 1 and 3, which
                        // this loop rewrites to 1 and 2.
                        for (int _Index = 0; _Index < tcasOSs.dgdOSFrame.Rows.Count; _Index++)
                        {
                            tcasOSs.dgdOSFrame[0, _Index].Value = ((short)(_Index + 1)).ToString();
                        }
                        // The button text and row 0, column 1 of currentDataSet are reset together
                        // so both read "Remove" again; the same pair is set on cancel and in the
                        // catch block, so every path leaves the button ready for the next request.
                        _TouchButton.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][1] = "Remove";
                        // When the last row is gone the one-shot controls are disabled and the
                        // softkeys are re-evaluated through ThruCollectionForEnablingSoftKeys.
                        if (tcasOSs.dgdOSFrame.Rows.Count <= 0)
                        {
                            tcasOSs.SetEnableControls(false);
                            this.ThruCollectionForEnablingSoftKeys();
                        }
                    }
                    else
                    {
                        _TouchButton.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][1] = "Remove";
                    }
                }
            }
            catch (System.Exception _exc) 
            { 
                 string s = _exc.Message;
                _TouchButton.Text = "Remove";
                currentDataSet.Tables[0].Rows[0][1] = "Remove";
            }
        }
        #endregion
        #region "One-Shot Management Events given by the collection(s)"
        /// <summary>
        /// Mirrors the INI check box into the one-shot grid as "Yes" or "No" in column 6 of the row
        /// that OSGridRowSelectedIndex returns. The grid cell is skipped when no row is current or
        /// tcasOSs.ChangingRow is set, but the binding write and AcceptChanges below still run
        /// whenever the Tag passes its check.
        /// </summary>
        private void HandleEventOSINIOnCheckedChanged(Object sender, System.EventArgs e)
        {
            CheckBox _CBox = (CheckBox)sender;
            string[] _Tag = _CBox.Tag.ToString().Split(new char[] { ',' });
            int _Column = System.Convert.ToInt16(_Tag[1]);
            string _Event = _Tag[2];
            if ((_Column >= 0) && (_Event.Length > 0))
            {
                if ((tcasOSs.dgdOSFrame.CurrentRow != null) && (!tcasOSs.ChangingRow))
                {
                    tcasOSs.dgdOSFrame[6, OSGridRowSelectedIndex()].Value =
                        _CBox.Checked ? "Yes" : "No";
                }
                // WriteValue pushes the Checked state into the bound source at once rather than
                // waiting for validation, and AcceptChanges then commits every pending change in
                // currentDataSet, so none of them counts as modified afterwards.
                _CBox.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }
        #endregion
        /// <summary>
        /// Rebuilds the hex text of the current one-shot row. Column 3 names the mask, which
        /// GetMaskID turns into the ID used to fetch the encoding frame. The field grid's table is
        /// pushed into myContainer first, so the frame is encoded from the latest field values.
        /// When no row is current only the cursor changes.
        /// </summary>
        private void UpdateOSFrame()
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            if (tcasOSs.dgdOSFrame.CurrentRow != null)
            {
                int _ID = tcasOSs.GetMaskID(
                tcasOSs.dgdOSFrame[3, tcasOSs.dgdOSFrame.CurrentRow.Index].Value.ToString());
                myContainer.UpdateDecodedFields(
                    (System.Data.DataTable)tcasOSsFields.dgdTxFields.DataSource);
                // Element 1 of the returned frame is passed to GetFrameMessage together with the
                // selected mask index, and GetHexFormat turns the result into hex text.
                System.Collections.ArrayList _Frame = myContainer.GetEncodingFrame(_ID);
                string strMessage =
                    mytools.GetHexFormat(
                       tcasOSs.GetFrameMessage(tcasOSs.cboMasks.SelectedIndex, _Frame[1].ToString()));
                // The last six characters of the hex text are dropped before it is stored in
                // column 4; CreateOSDataFieldsDetailSoftkeys pads six '0' characters back on when
                // it decodes the same cell. A result shorter than six characters makes Substring
                // throw.
                tcasOSs.dgdOSFrame[4, tcasOSs.dgdOSFrame.CurrentRow.Index].Value =
                    strMessage.Substring(0, strMessage.Length -6);
            }
            // The wait cursor is replaced by the hand cursor when touch controls are active and by
            // the default cursor otherwise, the same rule the other updates in this form use.
            this.Cursor =
                this.ActivatedTouchCtrls ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Decodes the current one-shot row's hex text into 14 bytes, asks myContainer for that
        /// mask's field table, loads the table into the field grid and returns one SoftKey for each
        /// field whose updating flag is set and whose format is handled below. Returns an empty
        /// list when no row is current. Grid rows are addressed with the same index as table rows,
        /// so the two must stay in the same order.
        /// </summary>
        private System.Collections.ArrayList CreateOSDataFieldsDetailSoftkeys()
        {
            System.Type _TypeDataTableFields = typeof(eFieldFormats);
            SoftKey _SKitem;
            System.Collections.ArrayList _ObjectCollection = new System.Collections.ArrayList();
            // The 14 bytes hold the 112 bits decoded from the frame text.
            byte[] _Bytes = new byte[14];
            System.Data.DataTable _dataTable;
            bool _FUpdating, _FEditable, _IsLinear;
            bool _YDevice = false;
            double _valueNumber = 0;
            int _IvalueNumber = 0;
            if (tcasOSs.dgdOSFrame.CurrentRow != null)
            {
                // DO260 is set before any field is decoded. Its value is the intruder page's combo
                // box selection as a 1-based number (selected index 0 becomes 1), or 1 when that
                // page does not exist.
                myContainer.SetDO260(
                    tcasIntruder != null ? tcasIntruder.cboDO260.SelectedIndex + 1 : 1
                );
                string _strMessage =
                    tcasOSs.dgdOSFrame[4, tcasOSs.dgdOSFrame.CurrentRow.Index].Value.ToString();
                // The six '0' characters restore the length that UpdateOSFrame removed; a
                // 22-character cell becomes a 28-character string. GetBinFormat receives the
                // unpadded length as its second argument.
                string _binMessage =
                    mytools.GetBinFormat(_strMessage.PadRight(_strMessage.Length + 6, '0'), _strMessage.Length);
                int _byteCounter = 0;
                // Short bit strings are left-padded with zeros to exactly 112 bits, so the loop
                // below always has 14 full bytes to read; bits past the first 112 are not read.
                if (_binMessage.Length < 112)
                {
                    _binMessage = _binMessage.PadLeft(112, '0');
                }
                // Each 8-bit slice is parsed in base 2 with its first character as the most
                // significant bit; for example, "10100000" becomes 160. The bytes fill _Bytes in
                // order from index 0 to 13.
                for (int _Index = 0; _Index < 112; _Index += 8)
                {
                    _Bytes[_byteCounter++] = System.Convert.ToByte(_binMessage.Substring(_Index, 8), 2);
                }
                // The mask ID comes from column 3, the same column UpdateOSFrame reads, and
                // together with the 14 bytes it selects and fills the field table.
                int _MaskIDSelected = tcasOSs.GetMaskID(tcasOSs.dgdOSFrame[3, tcasOSs.dgdOSFrame.CurrentRow.Index].Value.ToString());
                _dataTable = myContainer.GetMaskIDFieldsCollection(
                    _MaskIDSelected, _Bytes);
                // The field grid is refreshed with this table before the loop writes columns 2, 8,
                // 9 and 10 of its rows by index.
                this.tcasOSsFields.RefreshFieldsDataTable(
                    eOwnerFieldDetails.Intruder, _dataTable
                    );
                // Table columns used for each field: 1 name, 2 initial value, 3 unit, 4 start bit,
                // 5 bit count, 6 display format, 7 LSB, 8 note, 9 and 10 the two item values, 11
                // precision, 12 coding ID, 13 editable flag, 14 updating flag, 15 linear flag, and
                // 16 the relative flag read for linear fields. The flags go through
                // Convert.ToBoolean, so they must read as "True" or "False".
                for (int _Index = 0; _Index < _dataTable.Rows.Count; _Index++)
                {
                    _FUpdating = System.Convert.ToBoolean(_dataTable.Rows[_Index][14].ToString());
                    _FEditable = System.Convert.ToBoolean(_dataTable.Rows[_Index][13].ToString());
                    _IsLinear = System.Convert.ToBoolean(_dataTable.Rows[_Index][15].ToString());
                    if (_FUpdating)
                    {
                        // The format text in column 6 is parsed as an eFieldFormats name, and its
                        // numeric value picks the branch; Enum.Parse throws when the text names no
                        // member. Values 0, 1, 2, 3, 5 and 6 build a SoftKey, and any other value
                        // leaves the row visible without one.
                        switch (System.Convert.ToByte(System.Enum.Parse(_TypeDataTableFields,
                            _dataTable.Rows[_Index][6].ToString())))
                        {
                            // Branch 2 builds an octal field control. Its display padding comes
                            // from column 11, the same column that supplies the precision, so that
                            // column must hold an integer here.
                            case 2:
                                _SKitem = new SoftKey();
                                _SKitem.Control.Name = "UCtrlOctalField";
                                _SKitem.Name = _dataTable.Rows[_Index][1].ToString();
                                _SKitem.Control.StartBit = System.Convert.ToInt16(_dataTable.Rows[_Index][4].ToString());
                                _SKitem.Control.MaxBits = System.Convert.ToInt16(_dataTable.Rows[_Index][5].ToString());
                                _SKitem.Control.DisplayFormat = _dataTable.Rows[_Index][6].ToString();
                                _SKitem.Control.LSB = System.Convert.ToDouble(_dataTable.Rows[_Index][7].ToString());
                                _SKitem.Control.InitialValue = _dataTable.Rows[_Index][2].ToString();
                                _SKitem.Control.Unit = _dataTable.Rows[_Index][3].ToString();
                                _SKitem.Control.Note = _dataTable.Rows[_Index][8].ToString();
                                // Items is created only when the new control has none, and then
                                // receives the column 9 and 10 values, which are the two entries
                                // NItems counts.
                                if (_SKitem.Control.Items == null)
                                {
                                    _SKitem.Control.Items = new System.Collections.ArrayList();
                                }
                                _SKitem.Control.Items.Add(_dataTable.Rows[_Index][9].ToString());
                                _SKitem.Control.Items.Add(_dataTable.Rows[_Index][10].ToString());
                                _SKitem.Control.Precision = _dataTable.Rows[_Index][11].ToString();
                                _SKitem.Control.CodingID = System.Convert.ToInt16(_dataTable.Rows[_Index][12].ToString());
                                _SKitem.Control.NItems = 2;
                                _SKitem.Control.Step = "1";
                                _SKitem.Control.DisplayPadding =
                                    System.Convert.ToInt16(_dataTable.Rows[_Index][11].ToString());
                                _SKitem.Control.Format = "numeric";
                                _SKitem.Control.Editable = _FEditable;
                                _SKitem.Control.Visible = _FUpdating;
                                _SKitem.Control.Sender = this.tcasOSsFields.dgdTxFields.Rows[_Index];
                                this.tcasOSsFields.dgdTxFields[2, _Index].Value = _SKitem.Control.InitialValue;
                                this.tcasOSsFields.dgdTxFields[9, _Index].Value = 
                                    this.GetValueFormatted(_SKitem.Control.DisplayFormat,
                                    _dataTable.Rows[_Index][9].ToString(), _SKitem.Control.DisplayPadding);
                                // Column 10 is only left-padded with spaces to the display padding
                                // here, while column 9 goes through GetValueFormatted with the
                                // display format.
                                this.tcasOSsFields.dgdTxFields[10, _Index].Value =
                                    _dataTable.Rows[_Index][10].ToString().PadLeft(_SKitem.Control.DisplayPadding);
                                _ObjectCollection.Add(_SKitem);
                                break;
                            // Branch 3 builds a character field: linear fields use UCtrlICharField
                            // and also take the relative flag from column 16, while the others use
                            // UCtrlCharField.
                            case 3:
                                //Create New Softkey Item
                                _SKitem = new SoftKey();
                                if (_IsLinear)
                                {
                                    _SKitem.Control.Name = "UCtrlICharField";
                                    _SKitem.Control.RelativeBoolControl = System.Convert.ToBoolean(_dataTable.Rows[_Index][16].ToString());
                                }
                                else
                                {
                                    _SKitem.Control.Name = "UCtrlCharField";
                                }
                                _SKitem.Name = _dataTable.Rows[_Index][1].ToString();
                                _SKitem.Control.StartBit = System.Convert.ToInt16(_dataTable.Rows[_Index][4].ToString());
                                _SKitem.Control.MaxBits = System.Convert.ToInt16(_dataTable.Rows[_Index][5].ToString());
                                _SKitem.Control.DisplayFormat = _dataTable.Rows[_Index][6].ToString();
                                _SKitem.Control.LSB = System.Convert.ToDouble(_dataTable.Rows[_Index][7].ToString());
                                _SKitem.Control.InitialValue = _dataTable.Rows[_Index][2].ToString();
                                _SKitem.Control.Unit = _dataTable.Rows[_Index][3].ToString();
                                _SKitem.Control.Note = _dataTable.Rows[_Index][8].ToString();
                                if (_SKitem.Control.Items == null)
                                {
                                    _SKitem.Control.Items = new System.Collections.ArrayList();
                                }
                                if (_YDevice)
                                {
                                    _SKitem.Control.Items.Add(_IvalueNumber.ToString());
                                    _SKitem.Control.Items.Add(_IvalueNumber.ToString());
                                }
                                else
                                {
                                    _SKitem.Control.Items.Add(_dataTable.Rows[_Index][9].ToString());
                                    _SKitem.Control.Items.Add(_dataTable.Rows[_Index][10].ToString());
                                }
                                _SKitem.Control.Precision = _dataTable.Rows[_Index][11].ToString();
                                _SKitem.Control.CodingID = System.Convert.ToInt16(_dataTable.Rows[_Index][12].ToString());
                                _SKitem.Control.NItems = 2;
                                _SKitem.Control.Step = "1";
                                // Padding is the bit count divided by four using integer division,
                                // so 12 bits and 13 bits both give 3.
                                _SKitem.Control.DisplayPadding = _SKitem.Control.MaxBits / 4;
                                _SKitem.Control.Format = "numeric";
                                _SKitem.Control.Editable = _FEditable;
                                _SKitem.Control.Visible = _FUpdating;
                                _SKitem.Control.Sender = this.tcasOSsFields.dgdTxFields.Rows[_Index];
                                this.tcasOSsFields.dgdTxFields[2, _Index].Value = _SKitem.Control.InitialValue;
                                this.tcasOSsFields.dgdTxFields[9, _Index].Value = 
                                    this.GetValueFormatted(_SKitem.Control.DisplayFormat,
                                     _dataTable.Rows[_Index][9].ToString(), _SKitem.Control.DisplayPadding);
                                this.tcasOSsFields.dgdTxFields[10, _Index].Value = 
                                    this.GetValueFormatted(_SKitem.Control.DisplayFormat,
                                    _dataTable.Rows[_Index][10].ToString(), _SKitem.Control.DisplayPadding);
                                _ObjectCollection.Add(_SKitem);
                                break;
                            // Branches 0 and 1 share one build: linear fields use UCtrlIField with
                            // the relative flag from column 16, while the others use UCtrlField.
                            case 0:
                            case 1:
                                //Create New Softkey Item
                                _SKitem = new SoftKey();
                                if (_IsLinear)
                                {
                                    _SKitem.Control.Name = "UCtrlIField";
                                    _SKitem.Control.RelativeBoolControl = System.Convert.ToBoolean(_dataTable.Rows[_Index][16].ToString());
                                }
                                else
                                {
                                    _SKitem.Control.Name = "UCtrlField";
                                }
                                _SKitem.Name = _dataTable.Rows[_Index][1].ToString();
                                _SKitem.Control.StartBit = System.Convert.ToInt16(_dataTable.Rows[_Index][4].ToString());
                                _SKitem.Control.MaxBits = System.Convert.ToInt16(_dataTable.Rows[_Index][5].ToString());
                                _SKitem.Control.DisplayFormat = _dataTable.Rows[_Index][6].ToString();
                                _SKitem.Control.LSB = System.Convert.ToDouble(_dataTable.Rows[_Index][7].ToString());
                                // The initial value is parsed from column 2 according to the
                                // column 6 format and then formatted back with the column 11
                                // precision. The control starts from this re-formatted value,
                                // while grid column 2 below keeps the raw table text.
                                _valueNumber =
                                    mytools.FieldValue(_dataTable.Rows[_Index][2].ToString(),
                                        _dataTable.Rows[_Index][6].ToString());
                                _SKitem.Control.InitialValue =
                                    mytools.FieldFormat(_valueNumber,
                                    _dataTable.Rows[_Index][6].ToString(), _dataTable.Rows[_Index][11].ToString());
                                _SKitem.Control.Unit = _dataTable.Rows[_Index][3].ToString();
                                _SKitem.Control.Note = _dataTable.Rows[_Index][8].ToString();
                                if (_SKitem.Control.Items == null)
                                {
                                    _SKitem.Control.Items = new System.Collections.ArrayList();
                                }
                                if (_YDevice)
                                {
                                    _SKitem.Control.Items.Add(_IvalueNumber.ToString());
                                    _SKitem.Control.Items.Add(_IvalueNumber.ToString());
                                }
                                else
                                {
                                    _SKitem.Control.Items.Add(_dataTable.Rows[_Index][9].ToString());
                                    _SKitem.Control.Items.Add(_dataTable.Rows[_Index][10].ToString());
                                }
                                _SKitem.Control.Precision = _dataTable.Rows[_Index][11].ToString();
                                _SKitem.Control.CodingID = System.Convert.ToInt16(_dataTable.Rows[_Index][12].ToString());
                                _SKitem.Control.NItems = 2;
                                _SKitem.Control.Step = "1";
                                // Padding rounds the bit count over four up: 13 bits give 3.25,
                                // which becomes 4, and 12 bits give exactly 3.
                                _SKitem.Control.DisplayPadding = (int)System.Math.Ceiling(_SKitem.Control.MaxBits / 4d);
                                _SKitem.Control.Format = "numeric";
                                _SKitem.Control.Editable = _FEditable;
                                _SKitem.Control.Visible = _FUpdating;
                                _SKitem.Control.Sender = this.tcasOSsFields.dgdTxFields.Rows[_Index];
                                this.tcasOSsFields.dgdTxFields[2, _Index].Value = _dataTable.Rows[_Index][2].ToString();
                                this.tcasOSsFields.dgdTxFields[9, _Index].Value =
                                    this.GetValueFormatted(_SKitem.Control.DisplayFormat, 
                                    _dataTable.Rows[_Index][9].ToString(),
                                    _SKitem.Control.DisplayPadding);
                                this.tcasOSsFields.dgdTxFields[10, _Index].Value =
                                    this.GetValueFormatted(_SKitem.Control.DisplayFormat,
                                    _dataTable.Rows[_Index][10].ToString(), 
                                    _SKitem.Control.DisplayPadding);
                                _ObjectCollection.Add(_SKitem);
                                break;
                            // Branch 6 uses the same controls as branches 0 and 1, but displays in
                            // format "O" with precision "0" and takes its padding from column 11.
                            // The initial value is still parsed and formatted with the table's own
                            // column 6 format.
                            case 6:
                                //Create New Softkey Item
                                _SKitem = new SoftKey();
                                if (_IsLinear) 
                                {
                                    _SKitem.Control.Name = "UCtrlIField";
                                    _SKitem.Control.RelativeBoolControl = System.Convert.ToBoolean(_dataTable.Rows[_Index][16].ToString());
                                } 
                                else 
                                {
                                    _SKitem.Control.Name = "UCtrlField";
                                }
                                _SKitem.Name = _dataTable.Rows[_Index][1].ToString();
                                _SKitem.Control.StartBit = System.Convert.ToInt16(_dataTable.Rows[_Index][4].ToString());
                                _SKitem.Control.MaxBits = System.Convert.ToInt16(_dataTable.Rows[_Index][5].ToString());
                                _SKitem.Control.DisplayFormat = "O";
                                _SKitem.Control.LSB = System.Convert.ToDouble(_dataTable.Rows[_Index][7].ToString());
                                _valueNumber = 
                                    mytools.FieldValue(_dataTable.Rows[_Index][2].ToString(), 
                                        _dataTable.Rows[_Index][6].ToString());
                                _SKitem.Control.InitialValue = 
                                    mytools.FieldFormat(_valueNumber, 
                                    _dataTable.Rows[_Index][6].ToString(), _dataTable.Rows[_Index][11].ToString());
                                _SKitem.Control.Unit = _dataTable.Rows[_Index][3].ToString();
                                _SKitem.Control.Note = _dataTable.Rows[_Index][8].ToString();
                                if (_SKitem.Control.Items == null)
                                {
                                    _SKitem.Control.Items = new System.Collections.ArrayList();
                                }
                                if (_YDevice)
                                {
                                    _SKitem.Control.Items.Add(_IvalueNumber.ToString());
                                    _SKitem.Control.Items.Add(_IvalueNumber.ToString());
                                }
                                else
                                {
                                    _SKitem.Control.Items.Add(_dataTable.Rows[_Index][9].ToString());
                                    _SKitem.Control.Items.Add(_dataTable.Rows[_Index][10].ToString());
                                }
                                _SKitem.Control.Precision = "0";
                                _SKitem.Control.CodingID = System.Convert.ToInt16(_dataTable.Rows[_Index][12].ToString());
                                _SKitem.Control.NItems = 2;
                                _SKitem.Control.Step = "1";
                                _SKitem.Control.DisplayPadding = System.Convert.ToInt16(_dataTable.Rows[_Index][11].ToString());
                                _SKitem.Control.Format = "numeric";
                                _SKitem.Control.Editable = _FEditable;
                                _SKitem.Control.Visible = _FUpdating;
                                _SKitem.Control.Sender = this.tcasOSsFields.dgdTxFields.Rows[_Index];
                                this.tcasOSsFields.dgdTxFields[2, _Index].Value = _dataTable.Rows[_Index][2].ToString();
                                this.tcasOSsFields.dgdTxFields[9, _Index].Value = 
                                    this.GetValueFormatted(_SKitem.Control.DisplayFormat, 
                                    _dataTable.Rows[_Index][9].ToString(), _SKitem.Control.DisplayPadding);
                                this.tcasOSsFields.dgdTxFields[10, _Index].Value = 
                                    this.GetValueFormatted(_SKitem.Control.DisplayFormat,
                                    _dataTable.Rows[_Index][10].ToString(), _SKitem.Control.DisplayPadding);
                                _ObjectCollection.Add(_SKitem);
                                break;
                            // Branch 5 builds a discrete field. GetListOFAttributtes fills the
                            // item texts and their values for the field's coding ID through ref
                            // parameters, so both lists are created before the call.
                            case 5:
                                _SKitem = new SoftKey();
                                _SKitem.Name = _dataTable.Rows[_Index][1].ToString();
                                _SKitem.Control.CodingID = System.Convert.ToInt16(_dataTable.Rows[_Index][12].ToString());
                                if (_SKitem.Control.Items == null)
                                {
                                    _SKitem.Control.Items = new System.Collections.ArrayList();
                                }
                                if (_SKitem.Control.ItemsValue == null)
                                {
                                    _SKitem.Control.ItemsValue = new System.Collections.ArrayList();
                                }
                                myContainer.GetListOFAttributtes(_SKitem.Control.CodingID, 0,
                                                                    ref _SKitem.Control.Items, ref _SKitem.Control.ItemsValue);
                                _SKitem.Control.MaxBits = System.Convert.ToInt16(_dataTable.Rows[_Index][5].ToString());
                                _SKitem.Control.Step = "1";
                                _SKitem.Control.DisplayFormat = "D";
                                _SKitem.Control.DisplayPadding = _SKitem.Control.MaxBits / 4;
                                // The field becomes a text list when IsStrictlyList accepts the
                                // item count for the bit width, or when the coding ID is 32, 33 or
                                // 34; otherwise it becomes a numeric discrete control.
                                if (mytools.IsStrictlyList(_SKitem.Control.Items.Count, _SKitem.Control.MaxBits)
                                    || _SKitem.Control.CodingID == 32
                                    || _SKitem.Control.CodingID == 33
                                    || _SKitem.Control.CodingID == 34)
                                {
                                    _SKitem.Control.Name = "UCtrlDiscreteText";
                                    _SKitem.Control.Format = "discrete";
                                    // A text list starts from the note in column 8 and shows
                                    // columns 9 and 10 in decimal format.
                                    _SKitem.Control.InitialValue = _dataTable.Rows[_Index][8].ToString();
                                    this.tcasOSsFields.dgdTxFields[2, _Index].Value = _dataTable.Rows[_Index][2].ToString();
                                    this.tcasOSsFields.dgdTxFields[9, _Index].Value = 
                                        this.GetValueFormatted(_SKitem.Control.DisplayFormat,
                                        _dataTable.Rows[_Index][9].ToString(), _SKitem.Control.DisplayPadding);
                                    this.tcasOSsFields.dgdTxFields[10, _Index].Value =
                                        this.GetValueFormatted(_SKitem.Control.DisplayFormat,
                                        _dataTable.Rows[_Index][10].ToString(), _SKitem.Control.DisplayPadding);
                                }
                                else
                                {
                                    // The numeric variant appends the field name and the column 9
                                    // and 10 values after the fetched attributes, so the last two
                                    // items are exactly those two values and feed grid columns 9
                                    // and 10.
                                    _SKitem.Control.Name = "UCtrlDiscreteNumeric";
                                    _SKitem.Control.Items.Add(_SKitem.Name);
                                    _SKitem.Control.Items.Add(_dataTable.Rows[_Index][9].ToString());
                                    _SKitem.Control.Items.Add(_dataTable.Rows[_Index][10].ToString());
                                    _SKitem.Control.Step = "1";
                                    this.tcasOSsFields.dgdTxFields[9, _Index].Value = _SKitem.Control.Items[_SKitem.Control.Items.Count - 2];
                                    this.tcasOSsFields.dgdTxFields[10, _Index].Value = _SKitem.Control.Items[_SKitem.Control.Items.Count - 1];
                                    _SKitem.Control.DisplayPadding = _SKitem.Control.MaxBits / 4;
                                    _SKitem.Control.Format = "numericdiscrete";
                                    _SKitem.Control.InitialValue = _dataTable.Rows[_Index][2].ToString();
                                    // Column 8 decides what grid column 8 shows. Empty or numeric
                                    // text (for example "12") falls back to the field name and
                                    // clears the cell, while other text (for example "ON") becomes
                                    // DInitialValue and is shown. double.TryParse uses the current
                                    // culture, so decimal separators follow the machine settings.
                                    if (_dataTable.Rows[_Index][8].ToString().Length > 0)
                                    {
                                        if (double.TryParse(_dataTable.Rows[_Index][8].ToString(), out _valueNumber))
                                        {
                                            _SKitem.Control.DInitialValue = _SKitem.Name;
                                            this.tcasOSsFields.dgdTxFields[2, _Index].Value
                                                = _SKitem.Control.InitialValue;
                                            this.tcasOSsFields.dgdTxFields[8, _Index].Value 
                                                = "";
                                        }
                                        else
                                        {
                                            _SKitem.Control.DInitialValue = _dataTable.Rows[_Index][8].ToString();
                                            this.tcasOSsFields.dgdTxFields[2, _Index].Value 
                                                = _SKitem.Control.InitialValue;
                                            this.tcasOSsFields.dgdTxFields[8, _Index].Value 
                                                = _SKitem.Control.DInitialValue;
                                        }
                                    }
                                    else
                                    {
                                        _SKitem.Control.DInitialValue = _SKitem.Name;
                                        this.tcasOSsFields.dgdTxFields[2, _Index].Value = _SKitem.Control.InitialValue;
                                        this.tcasOSsFields.dgdTxFields[8, _Index].Value ="";
                                    }
                                }
                                // NItems is counted after the numeric variant's three extra items
                                // are added, so it includes them.
                                _SKitem.Control.NItems = _SKitem.Control.Items.Count;
                                _SKitem.Control.StartBit = System.Convert.ToInt16(_dataTable.Rows[_Index][4].ToString());
                                _SKitem.Control.Precision = _dataTable.Rows[_Index][11].ToString();
                                _SKitem.Control.LSB = System.Convert.ToDouble(_dataTable.Rows[_Index][7].ToString());
                                _SKitem.Control.Unit = _dataTable.Rows[_Index][3].ToString();
                                _SKitem.Control.Note = _dataTable.Rows[_Index][8].ToString();
                                _SKitem.Control.Editable = _FEditable;
                                _SKitem.Control.Visible = _FUpdating;
                                _SKitem.Control.Sender = this.tcasOSsFields.dgdTxFields.Rows[_Index];
                                _ObjectCollection.Add(_SKitem);
                                break;
                        }
                    }
                    else
                    { 
                        // Fields whose updating flag is false get no SoftKey, and their grid row
                        // is hidden.
                        this.tcasOSsFields.dgdTxFields.Rows[_Index].Visible = _FUpdating; 
                    }
                }// Removing Uselesss Fields
                // Clearing the selection leaves no field row highlighted after the refresh.
                this.tcasOSsFields.dgdTxFields.ClearSelection();
            }
            return _ObjectCollection;
        }
        #region "Intruder methods"
        #region "Misscompare Panel Custom Methods"
        /// <summary>
        /// Copies the first three columns of the single miss-compare row into columns 79, 80 and 81
        /// of the intruder data row. BeginEdit and EndEdit wrap the three assignments so they are
        /// handled as one edit of the row. Both tables must have a row 0; an empty table makes the
        /// indexer throw.
        /// </summary>
        private void UpdateIntruderMisscompare()
        {
            this.Cursor = Cursors.WaitCursor;
            System.Data.DataRow _IntruderRow = tcasIntruder.dataSetIntruder.Tables[0].Rows[0];
            _IntruderRow.BeginEdit();
            // Since this is a one row/ one column combination
            // only the row 0 is particularly assigned.
            _IntruderRow[79] = tcasMissCompare.dataSetMissCompare.Tables[0].Rows[0][0];
            _IntruderRow[80] = tcasMissCompare.dataSetMissCompare.Tables[0].Rows[0][1];
            _IntruderRow[81] = tcasMissCompare.dataSetMissCompare.Tables[0].Rows[0][2];
            _IntruderRow.EndEdit();
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }
        /// <summary>
        /// Commits an altitude change and forwards it to the intruder. The value is written only
        /// while the Value binding is active, and forwarding also needs an intruder type to be
        /// selected. The intruder number, reference and scenario channel are passed along with the
        /// new value as text, and 64 is given as both field numbers.
        /// </summary>
        private void HandleEventMissCompAltitudeOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
        {
            var _NumericEdit = (NumericEdit)sender;
            string[] _Tag = _NumericEdit.Tag.ToString().Split(new char[] { ',' });
            int _Column = System.Convert.ToInt16(_Tag[1]);
            string _Event = _Tag[2];
            if ((_Column >= 0) && ((_Event.Length > 0) && _NumericEdit.DataBindings["Value"].IsBinding))
            {
                _NumericEdit.DataBindings["Value"].WriteValue();
                this.tcasMissCompare.dataSetMissCompare.AcceptChanges();
                if (this.tcasIntruder.cboType.SelectedItem != null)
                {
                    this.ChangingIntruderField(
                            tcasIntruder.cboType.SelectedItem.ToString(),
                            (short)tcasIntruder.numIntruder.Value,
                            (short)tcasIntruder.numIReference.Value,                                      
                            currentScenario.cboChannel.SelectedItem.ToString(),
                        64, 64, _NumericEdit.Value.ToString()
                            );
                }
            }
        }
        /// <summary>
        /// Same flow as the altitude handler, with 65 as both field numbers.
        /// </summary>
        private void HandleEventMisCompPhaseOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
        {
            var _NumericEdit = (NumericEdit)sender;
            string[] _Tag = _NumericEdit.Tag.ToString().Split(new char[] { ',' });
            int _Column = System.Convert.ToInt16(_Tag[1]);
            string _Event = _Tag[2];
            if ((_Column >= 0) && ((_Event.Length > 0) && _NumericEdit.DataBindings["Value"].IsBinding))
            {
                _NumericEdit.DataBindings["Value"].WriteValue();
                this.tcasMissCompare.dataSetMissCompare.AcceptChanges();
                if (this.tcasIntruder.cboType.SelectedItem != null)
                {
                    this.ChangingIntruderField(
                            tcasIntruder.cboType.SelectedItem.ToString(),
                            (short)tcasIntruder.numIntruder.Value,
                            (short)tcasIntruder.numIReference.Value,
                            currentScenario.cboChannel.SelectedItem.ToString(),
                        65, 65, _NumericEdit.Value.ToString()
                            );
                }
            }
        }
        /// <summary>
        /// Same flow again, with 66 as both field numbers; the three miss-compare handlers differ
        /// only in that number.
        /// </summary>
        private void HandleEventMissCompRangeOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
        {
            var _NumericEdit = (NumericEdit)sender;
            string[] _Tag = _NumericEdit.Tag.ToString().Split(new char[] { ',' });
            int _Column = System.Convert.ToInt16(_Tag[1]);
            string _Event = _Tag[2];
            if ((_Column >= 0) && ((_Event.Length > 0) && _NumericEdit.DataBindings["Value"].IsBinding))
            {
                _NumericEdit.DataBindings["Value"].WriteValue();
                this.tcasMissCompare.dataSetMissCompare.AcceptChanges();
                if (this.tcasIntruder.cboType.SelectedItem != null)
                {
                    this.ChangingIntruderField(
                            tcasIntruder.cboType.SelectedItem.ToString(),
                            (short)tcasIntruder.numIntruder.Value,
                            (short)tcasIntruder.numIReference.Value,
                            currentScenario.cboChannel.SelectedItem.ToString(),
                        66, 66, _NumericEdit.Value.ToString()
                            );
                }
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Copies the VT page back into the current scenario. Header values from row 0, columns 0
        /// and 1 of VT table 0 go to the SVT row, and every row of VT table 2 is then copied into
        /// an emptied SVT_VIDEO_BLOCK_DATA table. Nothing happens when no scenario is loaded.
        /// </summary>
        private void UpdateScenarioFromScenarioVT()
        {
            if (currentScenario != null)
            {
                this.Cursor = Cursors.WaitCursor;
                System.Data.DataRow _VTSRow, _SVTRow;
                _VTSRow = currentScenario.dataSetScenario.Tables[(int)eScenarioTables.SVT].Rows[0];
                _VTSRow.BeginEdit();
                _VTSRow[(int)eSVT.index] = tcasScenarioVT.dataSetScenarioVT.Tables[0].Rows[0][0];
                _VTSRow[(int)eSVT.vt_ram_usage] = tcasScenarioVT.dataSetScenarioVT.Tables[0].Rows[0][1];
                _VTSRow.EndEdit();
                // The block table is emptied first so the scenario ends up with exactly the VT
                // rows; without this, each call would add another full set of rows.
                currentScenario.dataSetScenario.Tables[(int)eScenarioTables.SVT_VIDEO_BLOCK_DATA].Rows.Clear();
                foreach (System.Data.DataRow _VtRow in tcasScenarioVT.dataSetScenarioVT.Tables[2].Rows)
                {
                    _SVTRow = currentScenario.dataSetScenario.Tables[(int)eScenarioTables.SVT_VIDEO_BLOCK_DATA].NewRow();
                    // The source is read by positions 0 to 19 and the target by
                    // eSVT_VIDEO_BLOCK_DATA, so the columns of VT table 2 must appear in the same
                    // order as that enum.
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.index] = _VtRow[0];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.type] = _VtRow[1];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.mantissa] = _VtRow[2];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.precision] = _VtRow[3];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.start_bit] = _VtRow[4];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.start_ssr_bit] = _VtRow[5];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.stop_ssr_bit] = _VtRow[6];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.octal] = _VtRow[7];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.binary] = _VtRow[8];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.hexa] = _VtRow[9];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.@decimal] = _VtRow[10];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.ENG_min] = _VtRow[11];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.ENG_max] = _VtRow[12];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.phys_eng_units] = _VtRow[13];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.text] = _VtRow[14];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.lsb] = _VtRow[15];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.number_items] = _VtRow[16];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.user_number] = _VtRow[17];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.user_address] = _VtRow[18];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.user_vob] = _VtRow[19];
                    currentScenario.dataSetScenario.Tables[(int)eScenarioTables.SVT_VIDEO_BLOCK_DATA].Rows.Add(_SVTRow);
                }
                this.Cursor = this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;                
            }
        }
        /// <summary>
        /// Performs the reverse copy: the scenario's SVT header row fills VT row 0, and the
        /// scenario's block rows replace all rows of VT table 2. The header is read by positions 0
        /// and 1 and written through eSVT, mirroring the other method, so the two stay inverse only
        /// while eSVT.index is 0 and eSVT.vt_ram_usage is 1.
        /// </summary>
        private void UpdateScenarioVTFromScenario()
        {
            if (currentScenario != null)
            {
                this.Cursor = Cursors.WaitCursor;
                System.Data.DataRow _VTSRow, _SVTRow;
                _VTSRow = tcasScenarioVT.dataSetScenarioVT.Tables[0].Rows[0];
                _VTSRow.BeginEdit();
                _VTSRow[(int)eSVT.index] = currentScenario.dataSetScenario.Tables[(int)eScenarioTables.SVT].Rows[0][0];
                _VTSRow[(int)eSVT.vt_ram_usage] = currentScenario.dataSetScenario.Tables[(int)eScenarioTables.SVT].Rows[0][1];
                _VTSRow.EndEdit();
                // Clearing before the loop stops the page from holding old or repeated block rows.
                tcasScenarioVT.dataSetScenarioVT.Tables[2].Rows.Clear();
                foreach (System.Data.DataRow _VtRow in currentScenario.dataSetScenario.Tables[(int)eScenarioTables.SVT_VIDEO_BLOCK_DATA].Rows)
                {
                    _SVTRow = tcasScenarioVT.dataSetScenarioVT.Tables[2].NewRow();
                    // Both sides are addressed through eSVT_VIDEO_BLOCK_DATA here, so each column
                    // keeps its enum position in the page table.
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.index] = _VtRow[(int)eSVT_VIDEO_BLOCK_DATA.index];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.type] = _VtRow[(int)eSVT_VIDEO_BLOCK_DATA.type];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.mantissa] = _VtRow[(int)eSVT_VIDEO_BLOCK_DATA.mantissa];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.precision] = _VtRow[(int)eSVT_VIDEO_BLOCK_DATA.precision];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.start_bit] = _VtRow[(int)eSVT_VIDEO_BLOCK_DATA.start_bit];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.start_ssr_bit] = _VtRow[(int)eSVT_VIDEO_BLOCK_DATA.start_ssr_bit];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.stop_ssr_bit] = _VtRow[(int)eSVT_VIDEO_BLOCK_DATA.stop_ssr_bit];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.octal] = _VtRow[(int)eSVT_VIDEO_BLOCK_DATA.octal];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.binary] = _VtRow[(int)eSVT_VIDEO_BLOCK_DATA.binary];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.hexa] = _VtRow[(int)eSVT_VIDEO_BLOCK_DATA.hexa];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.@decimal] = _VtRow[(int)eSVT_VIDEO_BLOCK_DATA.@decimal];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.ENG_min] = _VtRow[(int)eSVT_VIDEO_BLOCK_DATA.ENG_min];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.ENG_max] = _VtRow[(int)eSVT_VIDEO_BLOCK_DATA.ENG_max];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.phys_eng_units] = _VtRow[(int)eSVT_VIDEO_BLOCK_DATA.phys_eng_units];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.text] = _VtRow[(int)eSVT_VIDEO_BLOCK_DATA.text];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.lsb] = _VtRow[(int)eSVT_VIDEO_BLOCK_DATA.lsb];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.number_items] = _VtRow[(int)eSVT_VIDEO_BLOCK_DATA.number_items];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.user_number] = _VtRow[(int)eSVT_VIDEO_BLOCK_DATA.user_number];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.user_address] = _VtRow[(int)eSVT_VIDEO_BLOCK_DATA.user_address];
                    _SVTRow[(int)eSVT_VIDEO_BLOCK_DATA.user_vob] = _VtRow[(int)eSVT_VIDEO_BLOCK_DATA.user_vob];
                    tcasScenarioVT.dataSetScenarioVT.Tables[2].Rows.Add(_SVTRow);
                }
                this.Cursor = this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
            }
        }
        /// <summary>
        /// Stores a changed numeric value through its Value binding or, when the binding is not
        /// active, directly into row 0, column 0 of currentDataSet, then commits.
        /// ThruCollectionForEnablingSoftKeys runs even when the Tag check fails.
        /// </summary>
        private void HandleEventNVTOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
        {
            var _NumericEdit = (NumericEdit)sender;
            string[] _Tag = _NumericEdit.Tag.ToString().Split(new char[] { ',' });
            int _Column = System.Convert.ToInt16(_Tag[1]);
            string _Event = _Tag[2];
            if ((_Column >= 0) && (_Event.Length > 0))
            {
                if (_NumericEdit.DataBindings["Value"].IsBinding)
                {
                    _NumericEdit.DataBindings["Value"].WriteValue();
                }
                else 
                {
                    currentDataSet.Tables[0].Rows[0][0] = _NumericEdit.Value;
                }
                currentDataSet.AcceptChanges();
            }
            this.ThruCollectionForEnablingSoftKeys();
        }
        /// <summary>
        /// Follows the same pattern for the data-bit combo box: its SelectedItem goes through the
        /// binding or, when unbound, is stored as text in row 0, column 1 of currentDataSet. With
        /// no selection, SelectedItem.ToString() throws in the unbound path.
        /// </summary>
        private void HandleEventVTDataBitOnSelectedIndexChanged(
            Object sender, System.EventArgs e)
        {
            ComboBox _CBox = (ComboBox)sender;
            string[] _Tag = _CBox.Tag.ToString().Split(new char[] { ',' });
            int _Column = System.Convert.ToInt16(_Tag[1]);
            string _Event = _Tag[2];
            if ((_Column >= 0) && (_Event.Length > 0))
            {
                if (_CBox.DataBindings["SelectedItem"].IsBinding)
                {
                    _CBox.DataBindings["SelectedItem"].WriteValue();
                }
                else 
                {
                    currentDataSet.Tables[0].Rows[0][1] = _CBox.SelectedItem.ToString();
                }
                currentDataSet.AcceptChanges();
            }
        }
        /// <summary>
        /// Empties the video pulse grid, and does nothing when the video template page does not
        /// exist.
        /// </summary>
        private void VBlock_ClearDataGridRows()
        {
            if (tcasVideoTemplate != null)
            {
                tcasVideoTemplate.dgdVideoPulse.Rows.Clear();
            }
        }
        
        /// <summary>
        /// Handles the start value of a video block: it is written through the binding, committed,
        /// and then passed to the scenario as field 15 of the block chosen by numVBlock. Changes
        /// are ignored while tcasSVTVideoBlock.LoadingPage is set, so values set while that flag is
        /// raised are not written back.
        /// </summary>
        private void HandleEventVBStartOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
        {
            var _NumericEdit = (NumericEdit)sender;
            string[] _Tag = _NumericEdit.Tag.ToString().Split(new char[] { ',' });
            int _Column = System.Convert.ToInt16(_Tag[1]);
            string _Event = _Tag[2];
            if ((_Column >= 0) && ((_Event.Length > 0) && !tcasSVTVideoBlock.LoadingPage && _NumericEdit.DataBindings["Value"].IsBinding))
            {
                _NumericEdit.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                currentScenario.UpdateVBlockData(
                    (int)tcasSVTVideoBlock.numVBlock.Value, 15, _NumericEdit.Value.ToString()
                );
            }
        }
        /// <summary>
        /// Handles the stop value of a video block with the same flow, passed as field 16.
        /// </summary>
        private void HandleEventVBStopOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
        {
            var _NumericEdit = (NumericEdit)sender;
            string[] _Tag = _NumericEdit.Tag.ToString().Split(new char[] { ',' });
            int _Column = System.Convert.ToInt16(_Tag[1]);
            string _Event = _Tag[2];
            if ((_Column >= 0) && ((_Event.Length > 0) && !tcasSVTVideoBlock.LoadingPage && _NumericEdit.DataBindings["Value"].IsBinding))
            {
                _NumericEdit.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                currentScenario.UpdateVBlockData(
                    (int)tcasSVTVideoBlock.numVBlock.Value, 16, _NumericEdit.Value.ToString()
                );
            }
        }
        /// <summary>
        /// Follows the same flow and the same LoadingPage and binding checks, passing 5 as the
        /// field number.
        /// </summary>
        private void HandleEventVBAAOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
        {
            var _NumericEdit = (NumericEdit)sender;
            string[] _Tag = _NumericEdit.Tag.ToString().Split(new char[] { ',' });
            int _Column = System.Convert.ToInt16(_Tag[1]);
            string _Event = _Tag[2];
            if ((_Column >= 0) && ((_Event.Length > 0) && !tcasSVTVideoBlock.LoadingPage && _NumericEdit.DataBindings["Value"].IsBinding))
            {
                _NumericEdit.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                currentScenario.UpdateVBlockData(
                    (int)tcasSVTVideoBlock.numVBlock.Value, 5, _NumericEdit.Value.ToString()
                );
            }
        }
    }
}
