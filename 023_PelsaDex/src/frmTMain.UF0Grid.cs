/*
 * Keeps the UF0 message rows shown in the tcasUF0 grid in step with the current scenario's dataset
 * and with the editing controls bound to the selected row. The Add and Remove handlers react when
 * their button text changes to "Adding" or "Removing", do the work, then set the text back and
 * mirror it in row 0 of currentDataSet.Tables[0]. The Start, Stop, Enable, RL, AQ and BD handlers
 * push a control's value through its binding and call AcceptChanges; the RL, AQ and BD handlers
 * then call UpdateUF0AP to rebuild the row's message bits and the column 7 value.
 * UpdateIntruderUF0 rewrites the scenario rows for the intruder from every grid row. The remaining
 * helpers copy intruder fields into the waypoint row and fill the format cells of the selected
 * waypoint grid row.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ServiceProcess;
using System.ServiceModel;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using AlvaLor;
using NumericEntry;
using TPGEUtilities;
using SYTATIX;
using SoltaVel;
using TPGEMessage;
using TPGEFruitPower;
using GarneVik;
using DorbeVan;


namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Replaces all scenario UF0 rows for the intruder in tcasIntruder.numIntruder with one new
        /// row per tcasUF0 grid row. Mode_S_Extended rows go to table 15 and Mode_S_Short rows to
        /// table 16. Old rows are removed first, so running it twice gives the same rows, not
        /// duplicates. If dataSetUF0.Tables[2] is empty, the old rows are still removed but none
        /// are added.
        /// </summary>
        private void UpdateIntruderUF0()
        {
            // Extended and table 15 are the defaults, used when nothing is selected in cboType or
            // the selection matches neither name.
            eIType _IntruderType = eIType.Mode_S_Extended;
            int _UF0TableNumber = 15;
            // The array's element type is eIType, so Enum.GetName below returns the member's name,
            // e.g. "Mode_S_Short", which is compared with the combo text.
            Array _EnumValues = Enum.GetValues(typeof(eIType));

            short _UF0Length;
            short _MessageNumber;
            DataRow _SetupVariablesRow = null;

            this.Cursor = Cursors.WaitCursor;

            if (tcasIntruder.cboType.SelectedItem != null)
            {
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(_EnumValues.GetType().GetElementType(), eIType.Mode_S_Short))
                {
                    _IntruderType = eIType.Mode_S_Short;
                    _UF0TableNumber = 16;
                }

                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(_EnumValues.GetType().GetElementType(), eIType.Mode_S_Extended))
                {
                    _IntruderType = eIType.Mode_S_Extended;
                    _UF0TableNumber = 15;
                }
            }

            //Remove current data first
            //e.g. delete all UF0s for 9999 Extended Squitter
            DataRow[] _UF0RowsToRemove =
                    currentScenario.GetUF0sFromIntruder((int)tcasIntruder.numIntruder.Value, _IntruderType);

            // Each row is removed from the table picked above, so _IntruderType and
            // _UF0TableNumber must stay paired (Short with 16, Extended with 15).
            for (int _UF0_TO_REMOVE_Index = 0; _UF0_TO_REMOVE_Index < _UF0RowsToRemove.Length; _UF0_TO_REMOVE_Index++)
            {
                currentScenario.dataSetScenario.Tables[_UF0TableNumber].Rows.Remove(_UF0RowsToRemove[_UF0_TO_REMOVE_Index]);
            }

            //Retrieve all the UF0s defined for this intruder
            DataRow[] _GeneratedUF0s = tcasUF0.dataSetUF0.Tables[2].Select();

            if (_GeneratedUF0s.Length > 0)
            {
                // Column 1 of the first generated row gives one addressing value, which is copied
                // into column 3 of every new row.
                string _Addressing = _GeneratedUF0s[0][1].ToString();

                // The loop runs over the grid rows, not over _GeneratedUF0s, which only has to be
                // non-empty.
                for (int _ROW_Index = 0; _ROW_Index < tcasUF0.dgdUF0.Rows.Count; _ROW_Index++)
                {
                    // Grid column 11 holds the message length in bits; it sizes the binary string
                    // built from column 8 for column 1.
                    _UF0Length = Convert.ToInt16(tcasUF0.dgdUF0[11, _ROW_Index].Value.ToString());

                    switch (_IntruderType)
                    {
                        // Grid-to-table mapping: 8 -> 1 (bytes of the bit string) and 2 (text), 10
                        // -> 4, 11 -> 5, 12 -> 7, 1 and 2 -> 8 and 9 as doubles, 3 -> 10, 4/5/6 ->
                        // 11/12/13, 0 -> 15. Columns 6 and 14 are left at their defaults.
                        case eIType.Mode_S_Extended:
                            _SetupVariablesRow = currentScenario.dataSetScenario.Tables[15].NewRow();

                            _SetupVariablesRow[0] = (int)tcasIntruder.numIntruder.Value;
                            _SetupVariablesRow[1] = mytools.GetBytes(mytools.GetBinFormat(tcasUF0.dgdUF0[8, _ROW_Index].Value.ToString(), _UF0Length));
                            _SetupVariablesRow[2] = tcasUF0.dgdUF0[8, _ROW_Index].Value.ToString();
                            _SetupVariablesRow[3] = _Addressing;
                            _SetupVariablesRow[4] = Convert.ToInt16(tcasUF0.dgdUF0[10, _ROW_Index].Value.ToString());
                            _SetupVariablesRow[5] = _UF0Length;
                            _SetupVariablesRow[7] = Convert.ToInt32(tcasUF0.dgdUF0[12, _ROW_Index].Value.ToString());
                            _SetupVariablesRow[8] = Convert.ToDouble(tcasUF0.dgdUF0[1, _ROW_Index].Value.ToString());
                            _SetupVariablesRow[9] = Convert.ToDouble(tcasUF0.dgdUF0[2, _ROW_Index].Value.ToString());
                            // Any text containing "YES" in any case, such as "Yes", gives 1 and so
                            // true; "No" gives 0 and so false.
                            _SetupVariablesRow[10] = Convert.ToBoolean(tcasUF0.dgdUF0[3, _ROW_Index].Value.ToString().ToUpper().Contains("YES") ? 1 : 0);
                            _SetupVariablesRow[11] = Convert.ToInt16(tcasUF0.dgdUF0[4, _ROW_Index].Value.ToString());
                            _SetupVariablesRow[12] = Convert.ToInt16(tcasUF0.dgdUF0[5, _ROW_Index].Value.ToString());
                            _SetupVariablesRow[13] = Convert.ToInt16(tcasUF0.dgdUF0[6, _ROW_Index].Value.ToString());
                            _SetupVariablesRow[15] = Convert.ToInt16(tcasUF0.dgdUF0[0, _ROW_Index].Value.ToString());

                            currentScenario.dataSetScenario.Tables[15].Rows.Add(_SetupVariablesRow);
                            break;

                        // Same mapping as the Extended case; only the target table (16) differs.
                        case eIType.Mode_S_Short:
                            _SetupVariablesRow = currentScenario.dataSetScenario.Tables[16].NewRow();

                            _SetupVariablesRow[0] = (int)tcasIntruder.numIntruder.Value;
                            _SetupVariablesRow[1] = mytools.GetBytes(mytools.GetBinFormat(tcasUF0.dgdUF0[8, _ROW_Index].Value.ToString(), _UF0Length));
                            _SetupVariablesRow[2] = tcasUF0.dgdUF0[8, _ROW_Index].Value.ToString();
                            _SetupVariablesRow[3] = _Addressing;
                            _SetupVariablesRow[4] = Convert.ToInt16(tcasUF0.dgdUF0[10, _ROW_Index].Value.ToString());
                            _SetupVariablesRow[5] = _UF0Length;
                            _SetupVariablesRow[7] = Convert.ToInt32(tcasUF0.dgdUF0[12, _ROW_Index].Value.ToString());
                            _SetupVariablesRow[8] = Convert.ToDouble(tcasUF0.dgdUF0[1, _ROW_Index].Value.ToString());
                            _SetupVariablesRow[9] = Convert.ToDouble(tcasUF0.dgdUF0[2, _ROW_Index].Value.ToString());
                            _SetupVariablesRow[10] = Convert.ToBoolean(tcasUF0.dgdUF0[3, _ROW_Index].Value.ToString().ToUpper().Contains("YES") ? 1 : 0);
                            _SetupVariablesRow[11] = Convert.ToInt16(tcasUF0.dgdUF0[4, _ROW_Index].Value.ToString());
                            _SetupVariablesRow[12] = Convert.ToInt16(tcasUF0.dgdUF0[5, _ROW_Index].Value.ToString());
                            _SetupVariablesRow[13] = Convert.ToInt16(tcasUF0.dgdUF0[6, _ROW_Index].Value.ToString());
                            _SetupVariablesRow[15] = Convert.ToInt16(tcasUF0.dgdUF0[0, _ROW_Index].Value.ToString());

                            currentScenario.dataSetScenario.Tables[16].Rows.Add(_SetupVariablesRow);
                            break;
                    }
                }
            }

            // The cursor goes back to the hand when touch controls are active, otherwise to the
            // default.
            this.Cursor = this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Rebuilds the current grid row's message from its RL, AQ and BD cells, then writes the
        /// rebuilt bit string to column 8 and a six-digit hex value to column 7. It does nothing
        /// when the grid has no current row.
        /// </summary>
        private void UpdateUF0AP()
        {
            if (tcasUF0.dgdUF0.CurrentRow != null)
            {
                byte _DR = 0;
                byte _FS = 0;
                string _UF = "";
                uint _RSAPI = 0;

                // RL, AQ and BD are read from grid columns 4, 5 and 6 of the current row, not from
                // the editing controls.
                byte _RL = Convert.ToByte(tcasUF0.dgdUF0[4, tcasUF0.dgdUF0.CurrentRow.Index].Value);
                byte _AQ = Convert.ToByte(tcasUF0.dgdUF0[5, tcasUF0.dgdUF0.CurrentRow.Index].Value);
                byte _BD = Convert.ToByte(tcasUF0.dgdUF0[6, tcasUF0.dgdUF0.CurrentRow.Index].Value);

                byte _UCM = Convert.ToByte(tcasUF0.dgdUF0[10, tcasUF0.dgdUF0.CurrentRow.Index].Value);
                byte _UF0Length = Convert.ToByte(tcasUF0.dgdUF0[11, tcasUF0.dgdUF0.CurrentRow.Index].Value);
                Int16 _VS = Convert.ToInt16(tcasUF0.dgdUF0[12, tcasUF0.dgdUF0.CurrentRow.Index].Value);

                // The column 8 text becomes a bit string of _UF0Length characters; indexes below
                // are zero-based positions in that string.
                string _UFBin = mytools.GetBinFormat(tcasUF0.dgdUF0[8, tcasUF0.dgdUF0.CurrentRow.Index].Value.ToString(), _UF0Length);

                // RL's text replaces the one character at index 8 and AQ's replaces index 13. With
                // a one-bit value (0 or 1) the string keeps its length, so the later indexes still
                // line up.
                _UFBin = _UFBin.Remove(8, 1).Insert(8, _RL.ToString());
                _UFBin = _UFBin.Remove(13, 1).Insert(13, _AQ.ToString());
                // BD becomes exactly 8 bits at indexes 14 to 21. For example, BD 5 gives
                // "00000101", replacing the old 8 characters.
                _UFBin = _UFBin.Remove(14, 8).Insert(14, mytools.GetBinFormat(_BD.ToString(), 8).PadLeft(8, '0'));

                // OwnModeSAA is passed as both of the first two arguments, and the hex form of the
                // patched bits is the input. _UFBin is passed by ref, so the value written back to
                // column 8 is whatever this call leaves in it.
                mytools.SplitFrameMessage((uint)mytools.OwnModeSAA, (uint)mytools.OwnModeSAA, _UCM, _UF0Length, mytools.GetHexFormat(_UFBin), ref _DR, ref _FS, ref _UF, ref _RSAPI, ref _UFBin);

                // _RSAPI is shown as uppercase hex, left-padded to six digits; for example 0xAB12
                // becomes "00AB12".
                tcasUF0.dgdUF0[7, tcasUF0.dgdUF0.CurrentRow.Index].Value = Convert.ToString(_RSAPI, 16).PadLeft(6, '0').ToUpper();
                tcasUF0.dgdUF0[8, tcasUF0.dgdUF0.CurrentRow.Index].Value = _UFBin;
            }
        }

        /// <summary>
        /// Runs on every text change of the Add button but only acts when the text contains
        /// "Adding". Setting the text back to "Add" raises this event again, but "Add" does not
        /// contain "Adding", so the second call does nothing.
        /// </summary>
        private void HandleEventUF0AddOnTextChanged(Object sender, EventArgs e)
        {
            Button _ADD = (Button)sender;

            try
            {
                if (_ADD.Text.ToString().Contains("Adding"))
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Adds a grid row for the intruder number, its AA value and the type name
                    // selected in cboType. The grid controls and soft keys are enabled only after
                    // that call returns.
                    AddUF0DataGrid((short)tcasIntruder.numIntruder.Value, (uint)tcasIntruder.numAA.Value, tcasIntruder.cboType.SelectedItem.ToString());
                    tcasUF0.SetEnableControls(true, "Dynamic");
                    ThruCollectionForEnablingSoftKeys();

                    this.Cursor = this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;

                    _ADD.Text = "Add";
                    // Cell [0][0] of currentDataSet.Tables[0] mirrors the button text, so it is
                    // reset together with the button on success and on failure.
                    currentDataSet.Tables[0].Rows[0][0] = "Add";
                }
            }
            catch (Exception _ex)
            {
                // The exception text is read but not shown; failure only restores the cursor and
                // the "Add" text.
                string str = _ex.Message;
                this.Cursor = this.ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                _ADD.Text = "Add";
                currentDataSet.Tables[0].Rows[0][0] = "Add";
            }
        }

        /// <summary>
        /// Acts only when the Remove button text contains "Removing". After the user confirms, it
        /// deletes the current grid row and its scenario rows, then renumbers the remaining rows
        /// from 1 in NInterval order. Every path out of the try, including No and exceptions, sets
        /// the text back to "Remove".
        /// </summary>
        private void HandleEventUF0RemoveOnTextChanged(Object sender, EventArgs e)
        {
            Array _EnumValues = Enum.GetValues(typeof(eIType));

            Button _REMOVE = (Button)sender;

            try
            {
                if (_REMOVE.Text.ToString().Contains("Removing"))
                {
                    eIType _IntruderType = eIType.Mode_S_Extended;
                    // The table number starts at 0 here, not 15; only a combo text matching one of
                    // the two type names selects 16 or 15.
                    int _UF0TableNumber = 0;

                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(_EnumValues.GetType().GetElementType(), eIType.Mode_S_Short))
                    {
                        _IntruderType = eIType.Mode_S_Short;
                        _UF0TableNumber = 16;
                    }

                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(_EnumValues.GetType().GetElementType(), eIType.Mode_S_Extended))
                    {
                        _IntruderType = eIType.Mode_S_Extended;
                        _UF0TableNumber = 15;
                    }

                    // The index is read before the dialog, so the grid row removed after
                    // confirmation is the one that was current when the handler started.
                    int _CurrentIndex = tcasUF0.dgdUF0.CurrentRow.Index;

                    DialogResult result;

                    string message = "Are you sure want to remove the message selected?";

                    result = MessageBox.Show(message, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        DataRow[] _UF0ToRemove;
                        int _UF0_TO_REMOVE_Index;

                        //Remove current data first
                        _UF0ToRemove = currentScenario.GetUF0ByIndex((short)tcasIntruder.numIntruder.Value, Convert.ToInt64(tcasUF0.dgdUF0[9, _CurrentIndex].Value.ToString()), _IntruderType);

                        for (_UF0_TO_REMOVE_Index = 0; _UF0_TO_REMOVE_Index < _UF0ToRemove.Length; _UF0_TO_REMOVE_Index++)
                        {
                            currentScenario.dataSetScenario.Tables[_UF0TableNumber].Rows.Remove(_UF0ToRemove[_UF0_TO_REMOVE_Index]);
                        }

                        // The grid row is removed after the scenario rows, so column 9 is still
                        // readable when the key is taken above.
                        tcasUF0.dgdUF0.Rows.RemoveAt(_CurrentIndex);

                        // This reuses the array to hold the intruder's remaining rows, sorted by
                        // NInterval ascending, so they can be renumbered.
                        _UF0ToRemove = currentScenario.SelectUF0s("INumber = " + ((short)tcasIntruder.numIntruder.Value).ToString(), "NInterval ASC", _IntruderType);

                        for (_UF0_TO_REMOVE_Index = 0; _UF0_TO_REMOVE_Index < _UF0ToRemove.Length; _UF0_TO_REMOVE_Index++)
                        {
                            _UF0ToRemove[_UF0_TO_REMOVE_Index].BeginEdit();
                            // Sequence numbers close the gap left by the deleted row: with rows 1,
                            // 2 and 3, removing 2 leaves 1 and 2. Grid column 0 at the same
                            // position receives the same number.
                            _UF0ToRemove[_UF0_TO_REMOVE_Index][15] = (short)(_UF0_TO_REMOVE_Index + 1);
                            _UF0ToRemove[_UF0_TO_REMOVE_Index].EndEdit();

                            tcasUF0.dgdUF0[0, _UF0_TO_REMOVE_Index].Value = ((short)(_UF0_TO_REMOVE_Index + 1)).ToString();
                        }

                        _REMOVE.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][1] = "Remove";

                        // When the last row is gone, the dynamic controls are disabled and the
                        // soft keys are refreshed.
                        if (tcasUF0.dgdUF0.Rows.Count <= 0)
                        {
                            tcasUF0.SetEnableControls(false, "Dynamic");
                            ThruCollectionForEnablingSoftKeys();
                        }
                    }
                    else
                    {
                        _REMOVE.Text = "Remove";
                        currentDataSet.Tables[0].Rows[0][1] = "Remove";
                    }
                }
            }
            catch (Exception _ex)
            {
                string str = _ex.Message;
                _REMOVE.Text = "Remove";
                currentDataSet.Tables[0].Rows[0][1] = "Remove";
            }
        }

        /// <summary>
        /// Checks a new start value against the current row's own stop and its neighbours. If
        /// valid, it writes the value to grid column 1 and the binding; if not, it shows an error
        /// and restores the old value. The Tag is read as comma-separated text: field 1 must parse
        /// as a non-negative Int16 and field 2 must be non-empty.
        /// </summary>
        private void HandleEventUF0StartOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit _START = (NumericEdit)sender;
            string[] _CHANGE_TAG = _START.Tag.ToString().Split(new char[] { ',' });

            int _ITEMTYPE = Convert.ToInt16(_CHANGE_TAG[1]);
            string _ITEM = _CHANGE_TAG[2];

            double _prevSTOP;
            double _nextSTART;
            bool saveChange = false;

            if ((_ITEMTYPE >= 0) && (_ITEM.Length > 0) && (!tcasUF0.ChangingRow) && tcasUF0.dgdUF0.CurrentRow != null)
            {
                // Column 5 of the bound row holds the row's stop, so the start may not go past it.
                _nextSTART = Convert.ToDouble(tcasUF0.dataSetUF0.Tables[0].Rows[0][5]);
                if (_START.Value <= _nextSTART)
                {
                    if (tcasUF0.dgdUF0.CurrentRow.Index > 0)
                    {
                        // Despite the variable names, these read the previous row's column 1 and
                        // column 2. The new start must be at least both, and for a middle row at
                        // most the next row's column 2. For example, with the previous row at
                        // 10.0-20.0 and the next row ending at 60.0, a start of 25 is accepted and
                        // 15 is rejected.
                        _prevSTOP = Convert.ToDouble(tcasUF0.dgdUF0[1, tcasUF0.dgdUF0.CurrentRow.Index - 1].Value, CultureInfo.InvariantCulture);
                        _nextSTART = Convert.ToDouble(tcasUF0.dgdUF0[2, tcasUF0.dgdUF0.CurrentRow.Index - 1].Value, CultureInfo.InvariantCulture);
                        if (tcasUF0.dgdUF0.CurrentRow.Index < tcasUF0.dgdUF0.Rows.Count - 1)
                        {
                            double _nextSTOP = Convert.ToDouble(tcasUF0.dgdUF0[2, tcasUF0.dgdUF0.CurrentRow.Index + 1].Value, CultureInfo.InvariantCulture);
                            if (_START.Value >= _nextSTART && _START.Value >= _prevSTOP && _START.Value <= _nextSTOP)
                            {
                                saveChange = true;
                            }
                        }
                        else
                        {
                            if (_START.Value >= _prevSTOP && _START.Value >= _nextSTART)
                            {
                                saveChange = true;
                            }
                        }

                    }
                    else
                    {
                        // The first row is limited only by its own stop.
                        saveChange = true;
                    }
                }
                if (saveChange)
                {
                    // The accepted value is stored with one decimal in invariant culture (25
                    // becomes "25.0"), the same format that the lookups above parse.
                    tcasUF0.dgdUF0[1, tcasUF0.dgdUF0.CurrentRow.Index].Value = _START.Value.ToString("F1", CultureInfo.InvariantCulture);

                    _START.DataBindings["Value"].WriteValue();

                    currentDataSet.AcceptChanges();
                }
                else
                {
                    MessageBox.Show("Invalid Value.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // The control and column 4 of the bound row are reset from grid column 1, the
                    // last accepted start.
                    _START.Value = Convert.ToDouble(tcasUF0.dgdUF0[1, tcasUF0.dgdUF0.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture);

                    tcasUF0.dataSetUF0.Tables[0].Rows[0][4] = Convert.ToDouble(tcasUF0.dgdUF0[1, tcasUF0.dgdUF0.CurrentRow.Index].Value.ToString(), CultureInfo.InvariantCulture);

                    currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// The stop counterpart of the start handler, with the same Tag and row-change guards. A
        /// stop must be at least the row's own start, taken from column 4 of the bound row.
        /// </summary>
        private void HandleEventUF0StopOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit _STOP = (NumericEdit)sender;
            string[] _CHANGE_TAG = _STOP.Tag.ToString().Split(new char[] { ',' });

            int _ITEMTYPE = Convert.ToInt16(_CHANGE_TAG[1]);
            string _ITEM = _CHANGE_TAG[2];

            double _prevSTART;
            double _prevSTOP;
            bool saveChange = false;

            if ((_ITEMTYPE >= 0) && (_ITEM.Length > 0) && (!tcasUF0.ChangingRow) && tcasUF0.dgdUF0.CurrentRow != null)
            {
                _prevSTART = Convert.ToDouble(tcasUF0.dataSetUF0.Tables[0].Rows[0][4]);
                if (_STOP.Value >= _prevSTART)
                {
                    if (tcasUF0.dgdUF0.CurrentRow.Index > 0)
                    {
                        // For a middle row, the stop must be at least the previous row's stop and
                        // at most the next row's start and stop. For example, with the previous
                        // row ending at 20.0 and the next row at 30.0-40.0, a stop of 25 is
                        // accepted and 35 is rejected.
                        _prevSTOP = Convert.ToDouble(tcasUF0.dgdUF0[2, tcasUF0.dgdUF0.CurrentRow.Index - 1].Value);
                        _prevSTART = Convert.ToDouble(tcasUF0.dgdUF0[1, tcasUF0.dgdUF0.CurrentRow.Index - 1].Value);
                        if (tcasUF0.dgdUF0.CurrentRow.Index < tcasUF0.dgdUF0.Rows.Count - 1)
                        {
                            double _nextSTART = Convert.ToDouble(tcasUF0.dgdUF0[1, tcasUF0.dgdUF0.CurrentRow.Index + 1].Value);
                            double _nextSTOP = Convert.ToDouble(tcasUF0.dgdUF0[2, tcasUF0.dgdUF0.CurrentRow.Index + 1].Value);
                            if (_STOP.Value <= _nextSTART && _STOP.Value >= _prevSTOP && _STOP.Value <= _nextSTOP)
                            {
                                saveChange = true;
                            }
                        }
                        else
                        {
                            // On the last row, the only neighbour check is against the previous
                            // row's start, column 1.
                            if (_STOP.Value >= _prevSTART)
                            {
                                saveChange = true;
                            }
                        }

                    }
                    else if (tcasUF0.dgdUF0.Rows.Count > 1)
                    {
                        // A first row with rows after it may not end after the next row starts; a
                        // single row only needs its own start check.
                        double _nextSTART = Convert.ToDouble(tcasUF0.dgdUF0[1, tcasUF0.dgdUF0.CurrentRow.Index + 1].Value);
                        if (_STOP.Value <= _nextSTART)
                        {
                            saveChange = true;
                        }
                    }
                    else
                    {
                        saveChange = true;
                    }
                }
                if (saveChange)
                {
                    tcasUF0.dgdUF0[2, tcasUF0.dgdUF0.CurrentRow.Index].Value = _STOP.Value.ToString("F1", CultureInfo.InvariantCulture);

                    _STOP.DataBindings["Value"].WriteValue();

                    currentDataSet.AcceptChanges();
                }
                else
                {
                    MessageBox.Show("Invalid Value.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // The control and column 5 are restored from grid column 2, the last accepted
                    // stop.
                    _STOP.Value = Convert.ToDouble(tcasUF0.dgdUF0[2, tcasUF0.dgdUF0.CurrentRow.Index].Value.ToString());

                    tcasUF0.dataSetUF0.Tables[0].Rows[0][5] = Convert.ToDouble(tcasUF0.dgdUF0[2, tcasUF0.dgdUF0.CurrentRow.Index].Value.ToString());

                    currentDataSet.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Writes the checkbox state through its binding and accepts the change. It makes no range
        /// checks and does nothing while tcasUF0.ChangingRow is set.
        /// </summary>
        private void HandleEventUF0EnableOnCheckedChanged(Object sender, EventArgs e)
        {
            CheckBox _ENABLE = (CheckBox)sender;
            string[] _CHANGE_TAG = _ENABLE.Tag.ToString().Split(new char[] { ',' });

            int _ITEMTYPE = Convert.ToInt16(_CHANGE_TAG[1]);
            string _ITEM = _CHANGE_TAG[2];

            if ((_ITEMTYPE >= 0) && (_ITEM.Length > 0) && (!tcasUF0.ChangingRow))
            {
                _ENABLE.DataBindings["Checked"].WriteValue();

                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// RL, AQ and BD share one pattern: write the binding, accept, then rebuild the message.
        /// All three are skipped while tcasUF0.ChangingRow is set, so loading a row triggers no
        /// rebuild.
        /// </summary>
        private void HandleEventUF0RLOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit _RL = (NumericEdit)sender;
            string[] _CHANGE_TAG = _RL.Tag.ToString().Split(new char[] { ',' });

            int _ITEMTYPE = Convert.ToInt16(_CHANGE_TAG[1]);
            string _ITEM = _CHANGE_TAG[2];

            if ((_ITEMTYPE >= 0) && (_ITEM.Length > 0) && (!tcasUF0.ChangingRow))
            {
                _RL.DataBindings["Value"].WriteValue();

                currentDataSet.AcceptChanges();

                //Update the datagrid's message binary value and address parity
                UpdateUF0AP();
            }
        }

        private void HandleEventUF0AQOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit _AQ = (NumericEdit)sender;
            string[] _CHANGE_TAG = _AQ.Tag.ToString().Split(new char[] { ',' });

            int _ITEMTYPE = Convert.ToInt16(_CHANGE_TAG[1]);
            string _ITEM = _CHANGE_TAG[2];

            if ((_ITEMTYPE >= 0) && (_ITEM.Length > 0) && (!tcasUF0.ChangingRow))
            {
                _AQ.DataBindings["Value"].WriteValue();

                currentDataSet.AcceptChanges();

                //Update the datagrid's message binary value and address parity
                UpdateUF0AP();
            }
        }

        private void HandleEventUF0BDOnAfterChangeValue(Object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit _BD = (NumericEdit)sender;
            string[] _CHANGE_TAG = _BD.Tag.ToString().Split(new char[] { ',' });

            int _ITEMTYPE = Convert.ToInt16(_CHANGE_TAG[1]);
            string _ITEM = _CHANGE_TAG[2];

            if ((_ITEMTYPE >= 0) && (_ITEM.Length > 0) && (!tcasUF0.ChangingRow))
            {
                _BD.DataBindings["Value"].WriteValue();

                currentDataSet.AcceptChanges();

                //Update the datagrid's message binary value and address parity
                UpdateUF0AP();
            }
        }

        private void HandleEventUF0GridOnRowEnter(Object sender, DataGridViewCellEventArgs e)
        {
            DataGridView _dataGrid;
            _dataGrid = (DataGridView)sender;
        }

        private void HandleEventUF0GridOnCellDoubleClick(Object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Copies fixed columns of intruder row 0 into waypoint row 0: 54-55 to 15-16, 59-61 to
        /// 17-19, 63-64 to 20-21, and 222-223 to 24-25. BeginEdit and EndEdit group these writes
        /// into one edit of the row.
        /// </summary>
        private void UpdateWaypointsDisplayFromIntruderDisplay()
        {
            DataRow _WAYPOINTS = tcasWaypoints.dataSetWaypoints.Tables[0].Rows[0];

            _WAYPOINTS.BeginEdit();

            _WAYPOINTS[15] = tcasIntruder.dataSetIntruder.Tables[0].Rows[0][54];
            _WAYPOINTS[16] = tcasIntruder.dataSetIntruder.Tables[0].Rows[0][55];

            _WAYPOINTS[17] = tcasIntruder.dataSetIntruder.Tables[0].Rows[0][59];
            _WAYPOINTS[18] = tcasIntruder.dataSetIntruder.Tables[0].Rows[0][60];
            _WAYPOINTS[19] = tcasIntruder.dataSetIntruder.Tables[0].Rows[0][61];
            _WAYPOINTS[20] = tcasIntruder.dataSetIntruder.Tables[0].Rows[0][63];
            _WAYPOINTS[21] = tcasIntruder.dataSetIntruder.Tables[0].Rows[0][64];

            _WAYPOINTS[24] = tcasIntruder.dataSetIntruder.Tables[0].Rows[0][222];
            _WAYPOINTS[25] = tcasIntruder.dataSetIntruder.Tables[0].Rows[0][223];

            _WAYPOINTS.EndEdit();
        }

        /// <summary>
        /// Finds the named soft key in the "Intruders Menu" and sets value type, precision and
        /// padding (columns 8 to 10) in the selected waypoint grid row from the kind of control
        /// behind the key. Nothing changes when the key has no name.
        /// </summary>
        private void UpdateWaypointsGrid(string parametername)
        {
            string _VALUE_TYPE = "";
            string _VALUE_FORMAT = "";
            string _VALUE_PADDING = "";

            SoftKey _GRIDSOFTKEY = FindSoftkeyName("Intruders Menu", parametername);

            if (_GRIDSOFTKEY.Name != null && _GRIDSOFTKEY.Name.Length > 0)
            {
                // Control names are compared in upper case. A name not listed leaves all three
                // values as empty strings, which are still written to the grid.
                switch (_GRIDSOFTKEY.Control.Name.ToUpper())
                {
                    case "UCTRLNUMERICEDITMINMAX":
                    case "UCTRLNUMERICEDIT":
                        // Numeric edit controls take their format from the "Parameter Value" soft
                        // key: its DisplayFormat, or "Decimal" when that is empty, plus its
                        // Precision and DisplayPadding.
                        SoftKey _VALUESOFTKEY = FindSoftkeyNameinPages("Parameter Value");
                        _VALUE_TYPE = (_VALUESOFTKEY.Control.DisplayFormat != null && _VALUESOFTKEY.Control.DisplayFormat.Length > 0) ? _VALUESOFTKEY.Control.DisplayFormat : "Decimal";
                        _VALUE_FORMAT = _VALUESOFTKEY.Control.Precision.ToString();
                        _VALUE_PADDING = _VALUESOFTKEY.Control.DisplayPadding.ToString();
                        break;

                    case "UCTRLFIELD":
                        _VALUE_TYPE = "Decimal";
                        _VALUE_FORMAT = "0";
                        _VALUE_PADDING = "0";
                        break;

                    case "UCTRLDISCRETE":
                        _VALUE_TYPE = "Discrete";
                        _VALUE_FORMAT = "0";
                        _VALUE_PADDING = "0";
                        break;

                    case "UCTRLDISCRETETEXT":
                        _VALUE_TYPE = "Discrete";
                        _VALUE_FORMAT = "0";
                        _VALUE_PADDING = "0";
                        break;

                    case "UCTRLKNOB":
                        _VALUE_TYPE = "Decimal";
                        _VALUE_FORMAT = "0";
                        _VALUE_PADDING = "0";
                        break;

                    case "UCTRLSWITCH":
                        _VALUE_TYPE = "Boolean";
                        _VALUE_FORMAT = "0";
                        _VALUE_PADDING = "0";
                        break;
                }

                // The selected row index is looked up again for each cell, and the cells are
                // written only when the grid has rows.
                if (tcasWaypoints.dgdWaypoints.Rows.Count > 0)
                {
                    tcasWaypoints.dgdWaypoints[8, WaypointGridRowSelectedIndex()].Value = _VALUE_TYPE;
                    tcasWaypoints.dgdWaypoints[9, WaypointGridRowSelectedIndex()].Value = _VALUE_FORMAT;
                    tcasWaypoints.dgdWaypoints[10, WaypointGridRowSelectedIndex()].Value = _VALUE_PADDING;
                }
            }
        }

        /// <summary>
        /// Returns the index of the first selected waypoint row, or 0 when no row is selected, so
        /// the first row is written in that case.
        /// </summary>
        private int WaypointGridRowSelectedIndex()
        {
            int _rowindex = 0;

            if (tcasWaypoints.dgdWaypoints.SelectedRows.Count > 0)
            {
                _rowindex = tcasWaypoints.dgdWaypoints.SelectedRows[0].Index;
            }

            return _rowindex;
        }
    }
}
