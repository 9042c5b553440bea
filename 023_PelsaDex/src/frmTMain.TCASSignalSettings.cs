/*
 * Handles edits from the per-signal controls on the settings page for signals 0 to 5. Each control
 * carries a comma-separated Tag of signal number, row and column name. Every handler reads the Tag
 * and does nothing while currentSettings.LoadingPage is set, or when the row is negative or the
 * column name is empty. Otherwise it stores the new value in row 0 of table signal+1 in
 * currentSettings.datasetTCASMenu, through the control's binding or by direct assignment, and,
 * except for the rise/fall switch, in row 0 of table signal+2 of the receiver dataset that
 * WhichEProcessor selects. Most handlers then pass the value on with a matching Set call.
 */
using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.Timers;
using System.Windows.Forms;
using TPGEUtilities;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        #region "TCAS Event Handlers"
        /// <summary>
        /// Frequency handler. It writes column 0 of the signal's menu and receiver tables, commits
        /// both, and then calls SetSinalFrequency with the signal number and the new value. For a
        /// Tag whose first two fields are 2 and 0, menu table 3 and receiver table 4 are written.
        /// </summary>
        private void HandleEventSSignalFreqOnValueChanged(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // The cast expects every control wired to this handler to be a NumericEdit; any other
            // sender throws InvalidCastException before anything is written.
            NationalInstruments.UI.WindowsForms.NumericEdit objControl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;

            // The fields are used as [0] signal number, [1] row and [2] column name; a Tag with
            // fewer than three fields throws IndexOutOfRangeException here or on the next lines.
            string[] arrTag = objControl.Tag.ToString().Split(',');      // Split into fields delimited by a comma.
            // Convert.ToInt16 throws FormatException on non-numeric text and OverflowException
            // outside -32768 to 32767. The row only gates the update, because every write below
            // targets row 0.
            int iRow = Convert.ToInt16(arrTag[1]);                      // assumes TAG field is set properly !
            string sColumnName = arrTag[2];
            // Index of the receiver dataset table; it keeps 0 when the signal number matches none
            // of the cases below.
            int iNewTable = 0;

            // The LoadingPage check keeps filling the controls during page load from writing back
            // into the datasets or calling the Set method. A negative row or an empty column name
            // also skips the whole update.
            if (iRow >= 0 && sColumnName.Length > 0 && !currentSettings.LoadingPage)
            {
                // To avoid loop, check data binding and just writes value back to binding source if it exists rather than setting and updating records
                if (objControl.DataBindings["Value"].IsBinding)
                {
                    objControl.DataBindings["Value"].WriteValue();      // Writes value back into dataset ... 
                }
                else
                {
                    // Without a binding, the value is assigned directly to column 0 of menu table
                    // signal+1, so signal 0 writes table 1 and signal 5 writes table 6.
                    // Convert.ToByte throws OverflowException above 255, and numbers 6 to 255
                    // match no case, so nothing is written.
                    switch (Convert.ToByte(arrTag[0]))
                    {
                        case (0):
                            currentSettings.datasetTCASMenu.Tables[1].Rows[0][0] = objControl.Value;
                            break;
                        case (1):
                            currentSettings.datasetTCASMenu.Tables[2].Rows[0][0] = objControl.Value;
                            break;
                        case (2):
                            currentSettings.datasetTCASMenu.Tables[3].Rows[0][0] = objControl.Value;
                            break;
                        case (3):
                            currentSettings.datasetTCASMenu.Tables[4].Rows[0][0] = objControl.Value;
                            break;
                        case (4):
                            currentSettings.datasetTCASMenu.Tables[5].Rows[0][0] = objControl.Value;
                            break;
                        case (5):
                            currentSettings.datasetTCASMenu.Tables[6].Rows[0][0] = objControl.Value;
                            break;
                    }
                }
                // This switch runs after both the bound and the unbound path, so the menu table is
                // committed either way. AcceptChanges returns its rows to Unchanged, so the edit
                // no longer shows in GetChanges. Both branches of each conditional give the same
                // index, so the receiver table is signal+2 under either processor; for example,
                // signal 3 gives menu table 4 and receiver table 5.
                switch (Convert.ToByte(arrTag[0]))
                {
                    case (0):
                        currentSettings.datasetTCASMenu.Tables[1].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 2 : 2;
                        break;
                    case (1):
                        currentSettings.datasetTCASMenu.Tables[2].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 3 : 3;
                        break;
                    case (2):
                        currentSettings.datasetTCASMenu.Tables[3].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 4 : 4;
                        break;
                    case (3):
                        currentSettings.datasetTCASMenu.Tables[4].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 5 : 5;
                        break;
                    case (4):
                        currentSettings.datasetTCASMenu.Tables[5].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 6 : 6;
                        break;
                    case (5):
                        currentSettings.datasetTCASMenu.Tables[6].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 7 : 7;
                        break;
                }
                // Copies the value into the dataset of the active receiver and commits it there. A
                // WhichEProcessor other than MLAT or MULTI_RX leaves both receiver datasets
                // unchanged, and a signal number outside 0 to 5 leaves iNewTable at 0, so table 0
                // is the one written.
                switch (WhichEProcessor)
                {
                    case eEProcessor.MLAT:
                        tpgemlat.datasetMLAT.Tables[iNewTable].Rows[0][0] = objControl.Value;
                        tpgemlat.datasetMLAT.Tables[iNewTable].AcceptChanges();
                        break;
                    case eEProcessor.MULTI_RX:
                        tpgemulti.datasetMultiRx.Tables[iNewTable].Rows[0][0] = objControl.Value;
                        tpgemulti.datasetMultiRx.Tables[iNewTable].AcceptChanges();
                        break;
                }


                // The Set call comes only after both datasets hold the new value, so the stored
                // settings are already updated if this call throws.
                SetSinalFrequency(Convert.ToByte(arrTag[0]), objControl.Value);
            }
        }
        /// <summary>
        /// Modulation switch handler. It follows the frequency flow on column 1 and ends with
        /// SetSignalModulation, which also gets whether the change came from a mouse press.
        /// </summary>
        private void HandleEventSSignalModulationOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            // Only Switch controls may be wired here; any other sender fails the cast.
            NationalInstruments.UI.WindowsForms.Switch objControl = (NationalInstruments.UI.WindowsForms.Switch)sender;

            string[] arrTag = objControl.Tag.ToString().Split(',');      // Split into fields delimited by a comma.
            int iRow = Convert.ToInt16(arrTag[1]);                      // assumes TAG field is set properly !
            string sColumnName = arrTag[2];
            int iNewTable = 0;

            // The same guard as the other handlers: page loading, a negative row or an empty
            // column name stops everything below.
            if (iRow >= 0 && sColumnName.Length > 0 && !currentSettings.LoadingPage)
            {
                // To avoid loop, check data binding and just writes value back to binding source if it exists rather than setting and updating records
                if (objControl.DataBindings["Value"].IsBinding)
                {
                    objControl.DataBindings["Value"].WriteValue();      // Writes value back into dataset ... 
                }
                else
                {
                    // Unbound switches write column 1 of menu table signal+1; an unmatched signal
                    // number writes nothing.
                    switch (Convert.ToByte(arrTag[0]))
                    {
                        case (0):
                            currentSettings.datasetTCASMenu.Tables[1].Rows[0][1] = objControl.Value;
                            break;
                        case (1):
                            currentSettings.datasetTCASMenu.Tables[2].Rows[0][1] = objControl.Value;
                            break;
                        case (2):
                            currentSettings.datasetTCASMenu.Tables[3].Rows[0][1] = objControl.Value;
                            break;
                        case (3):
                            currentSettings.datasetTCASMenu.Tables[4].Rows[0][1] = objControl.Value;
                            break;
                        case (4):
                            currentSettings.datasetTCASMenu.Tables[5].Rows[0][1] = objControl.Value;
                            break;
                        case (5):
                            currentSettings.datasetTCASMenu.Tables[6].Rows[0][1] = objControl.Value;
                            break;
                    }
                }
                // Commits the menu table whether the value arrived through the binding or through
                // the direct assignment above.
                switch (Convert.ToByte(arrTag[0]))
                {
                    case (0):
                        currentSettings.datasetTCASMenu.Tables[1].AcceptChanges();
                        // Signal n uses receiver table n+2.
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 2 : 2;
                        break;
                    case (1):
                        currentSettings.datasetTCASMenu.Tables[2].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 3 : 3;
                        break;
                    case (2):
                        currentSettings.datasetTCASMenu.Tables[3].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 4 : 4;
                        break;
                    case (3):
                        currentSettings.datasetTCASMenu.Tables[4].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 5 : 5;
                        break;
                    case (4):
                        currentSettings.datasetTCASMenu.Tables[5].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 6 : 6;
                        break;
                    case (5):
                        currentSettings.datasetTCASMenu.Tables[6].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 7 : 7;
                        break;
                }
                // Mirrors the switch state into column 1 of receiver table signal+2 for MLAT or
                // MULTI_RX and commits it.
                switch (WhichEProcessor)
                {
                    case eEProcessor.MLAT:
                        tpgemlat.datasetMLAT.Tables[iNewTable].Rows[0][1] = objControl.Value;
                        tpgemlat.datasetMLAT.Tables[iNewTable].AcceptChanges();
                        break;
                    case eEProcessor.MULTI_RX:
                        tpgemulti.datasetMultiRx.Tables[iNewTable].Rows[0][1] = objControl.Value;
                        tpgemulti.datasetMultiRx.Tables[iNewTable].AcceptChanges();
                        break;
                }

                // The third argument is true only when e.Action is MouseDown; any other action
                // that changes the state passes false.
                SetSignalModulation(Convert.ToByte(arrTag[0]), objControl.Value, (e.Action == NationalInstruments.UI.Action.MouseDown) ? true : false);
            }
        }
        /// <summary>
        /// Path combo handler. It stores the selected item's text in column 2 and sends
        /// SetSignalPath a value that mytools.GetPath derives from TxReleaseNumber and the selected
        /// index. When mytools.Is5000 holds for the release, it also copies the same text into the
        /// paired signal's menu row.
        /// </summary>
        private void HandleEventSSignalPathOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Only ComboBox controls may be wired here; any other sender fails the cast.
            System.Windows.Forms.ComboBox objControl = (System.Windows.Forms.ComboBox)sender;

            string[] arrTag = objControl.Tag.ToString().Split(',');      // Split into fields delimited by a comma.
            int iRow = Convert.ToInt16(arrTag[1]);                      // assumes TAG field is set properly !
            string sColumnName = arrTag[2];
            int iNewTable = 0;

            // Beyond the usual guard, SelectedItem must be non-null from here on, because its
            // ToString is called in the menu and receiver writes.
            if (iRow >= 0 && sColumnName.Length > 0 && !currentSettings.LoadingPage)
            {
                // To avoid loop, check data binding and just writes value back to binding source if it exists rather than setting and updating records
                if (objControl.DataBindings["SelectedItem"].IsBinding)
                {
                    objControl.DataBindings["SelectedItem"].WriteValue();      // Writes value back into dataset ... 
                }
                else
                {
                    // Unlike the other handlers, the menu table is committed only on this unbound
                    // branch. When the value goes through the SelectedItem binding, this handler
                    // does not call AcceptChanges on the menu table.
                    switch (Convert.ToByte(arrTag[0]))
                    {
                        case (0):
                            currentSettings.datasetTCASMenu.Tables[1].Rows[0][2] = objControl.SelectedItem.ToString();
                            currentSettings.datasetTCASMenu.Tables[1].AcceptChanges();
                            break;
                        case (1):
                            currentSettings.datasetTCASMenu.Tables[2].Rows[0][2] = objControl.SelectedItem.ToString();
                            currentSettings.datasetTCASMenu.Tables[2].AcceptChanges();
                            break;
                        case (2):
                            currentSettings.datasetTCASMenu.Tables[3].Rows[0][2] = objControl.SelectedItem.ToString();
                            currentSettings.datasetTCASMenu.Tables[3].AcceptChanges();
                            break;
                        case (3):
                            currentSettings.datasetTCASMenu.Tables[4].Rows[0][2] = objControl.SelectedItem.ToString();
                            currentSettings.datasetTCASMenu.Tables[4].AcceptChanges();
                            break;
                        case (4):
                            currentSettings.datasetTCASMenu.Tables[5].Rows[0][2] = objControl.SelectedItem.ToString();
                            currentSettings.datasetTCASMenu.Tables[5].AcceptChanges();
                            break;
                        case (5):
                            currentSettings.datasetTCASMenu.Tables[6].Rows[0][2] = objControl.SelectedItem.ToString();
                            currentSettings.datasetTCASMenu.Tables[6].AcceptChanges();
                            break;
                    }
                }

                // UpdatingPath is set before the partner rows are written and cleared after. If
                // those writes raise this handler again through a bound combo box, the nested call
                // skips SetSignalPath and the mirroring, and only repeats the plain dataset
                // writes.
                if (!currentSettings.UpdatingPath)
                {
                    // The value sent is GetPath's result for the release and the list position,
                    // not the item text that is stored in the datasets.
                    SetSignalPath(Convert.ToByte(arrTag[0]), mytools.GetPath(TxReleaseNumber, objControl.SelectedIndex));

                    currentSettings.UpdatingPath = true;

                    // When Is5000 holds, signals pair as 0 with 1, 2 with 3 and 4 with 5, and the
                    // partner's menu row gets the same path text. For example, signal 2 (table 3)
                    // copies into table 4, and signal 5 (table 6) copies into table 5. Only the
                    // menu dataset is mirrored: the receiver write below covers this signal alone,
                    // and no SetSignalPath goes out for the partner.
                    if (mytools.Is5000(TxReleaseNumber))
                    {
                        switch (Convert.ToByte(arrTag[0]))
                        {
                            case (0):
                                currentSettings.datasetTCASMenu.Tables[2].Rows[0][2] = objControl.SelectedItem.ToString();
                                currentSettings.datasetTCASMenu.Tables[2].AcceptChanges();
                                break;
                            case (1):
                                currentSettings.datasetTCASMenu.Tables[1].Rows[0][2] = objControl.SelectedItem.ToString();
                                currentSettings.datasetTCASMenu.Tables[1].AcceptChanges();
                                break;
                            case (2):
                                currentSettings.datasetTCASMenu.Tables[4].Rows[0][2] = objControl.SelectedItem.ToString();
                                currentSettings.datasetTCASMenu.Tables[4].AcceptChanges();
                                break;
                            case (3):
                                currentSettings.datasetTCASMenu.Tables[3].Rows[0][2] = objControl.SelectedItem.ToString();
                                currentSettings.datasetTCASMenu.Tables[3].AcceptChanges();
                                break;
                            case (4):
                                currentSettings.datasetTCASMenu.Tables[6].Rows[0][2] = objControl.SelectedItem.ToString();
                                currentSettings.datasetTCASMenu.Tables[6].AcceptChanges();
                                break;
                            case (5):
                                currentSettings.datasetTCASMenu.Tables[5].Rows[0][2] = objControl.SelectedItem.ToString();
                                currentSettings.datasetTCASMenu.Tables[5].AcceptChanges();
                                break;
                        }
                    }
                    // Clearing the flag lets the next user change through this handler send its
                    // path again.
                    currentSettings.UpdatingPath = false;
                }
                // The receiver index is chosen in its own switch because the commits above happen
                // on other branches. Signal n still maps to table n+2 for either processor.
                switch (Convert.ToByte(arrTag[0]))
                {
                    case (0):
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 2 : 2;
                        break;
                    case (1):
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 3 : 3;
                        break;
                    case (2):
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 4 : 4;
                        break;
                    case (3):
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 5 : 5;
                        break;
                    case (4):
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 6 : 6;
                        break;
                    case (5):
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 7 : 7;
                        break;
                }
                // Stores the path text in column 2 of the active receiver's table and commits it;
                // no Set call follows, because SetSignalPath already ran above when it was
                // allowed.
                switch (WhichEProcessor)
                {
                    case eEProcessor.MLAT:
                        tpgemlat.datasetMLAT.Tables[iNewTable].Rows[0][2] = objControl.SelectedItem.ToString();
                        tpgemlat.datasetMLAT.Tables[iNewTable].AcceptChanges();
                        break;
                    case eEProcessor.MULTI_RX:
                        tpgemulti.datasetMultiRx.Tables[iNewTable].Rows[0][2] = objControl.SelectedItem.ToString();
                        tpgemulti.datasetMultiRx.Tables[iNewTable].AcceptChanges();
                        break;
                }

            }
        }
        /// <summary>
        /// Power handler. It writes column 3 of the menu and receiver tables and calls
        /// SetSignalPower, unless currentSettings.UpdatingRanges is set.
        /// </summary>
        private void HandleEventSSignalPowerOnValueChanged(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // Only NumericEdit controls may be wired here.
            NationalInstruments.UI.WindowsForms.NumericEdit objControl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;

            string[] arrTag = objControl.Tag.ToString().Split(',');      // Split into fields delimited by a comma.
            int iRow = Convert.ToInt16(arrTag[1]);                      // assumes TAG field is set properly !
            string sColumnName = arrTag[2];
            int iNewTable = 0;

            // Page loading, a negative row or an empty column name skips the update.
            if (iRow >= 0 && sColumnName.Length > 0 && !currentSettings.LoadingPage)
            {
                // To avoid loop, check data binding and just writes value back to binding source if it exists rather than setting and updating records
                if (objControl.DataBindings["Value"].IsBinding)
                {
                    objControl.DataBindings["Value"].WriteValue();      // Writes value back into dataset ... 
                }
                else
                {
                    // Unbound edits are assigned to column 3 of menu table signal+1; signal
                    // numbers above 5 fall through without a write.
                    switch (Convert.ToByte(arrTag[0]))
                    {
                        case (0):
                            currentSettings.datasetTCASMenu.Tables[1].Rows[0][3] = objControl.Value;
                            break;
                        case (1):
                            currentSettings.datasetTCASMenu.Tables[2].Rows[0][3] = objControl.Value;
                            break;
                        case (2):
                            currentSettings.datasetTCASMenu.Tables[3].Rows[0][3] = objControl.Value;
                            break;
                        case (3):
                            currentSettings.datasetTCASMenu.Tables[4].Rows[0][3] = objControl.Value;
                            break;
                        case (4):
                            currentSettings.datasetTCASMenu.Tables[5].Rows[0][3] = objControl.Value;
                            break;
                        case (5):
                            currentSettings.datasetTCASMenu.Tables[6].Rows[0][3] = objControl.Value;
                            break;
                    }
                }
                // Commits the menu table and picks receiver table signal+2, for example signal 0
                // gives tables 1 and 2.
                switch (Convert.ToByte(arrTag[0]))
                {
                    case (0):
                        currentSettings.datasetTCASMenu.Tables[1].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 2 : 2;
                        break;
                    case (1):
                        currentSettings.datasetTCASMenu.Tables[2].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 3 : 3;
                        break;
                    case (2):
                        currentSettings.datasetTCASMenu.Tables[3].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 4 : 4;
                        break;
                    case (3):
                        currentSettings.datasetTCASMenu.Tables[4].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 5 : 5;
                        break;
                    case (4):
                        currentSettings.datasetTCASMenu.Tables[5].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 6 : 6;
                        break;
                    case (5):
                        currentSettings.datasetTCASMenu.Tables[6].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 7 : 7;
                        break;
                }

                // Writes the power into column 3 of the active receiver's table and commits it,
                // before the check that may skip the Set call.
                switch (WhichEProcessor) 
                {
                    case eEProcessor.MLAT:
                        tpgemlat.datasetMLAT.Tables[iNewTable].Rows[0][3] = objControl.Value;
                        tpgemlat.datasetMLAT.Tables[iNewTable].AcceptChanges();
                        break;
                    case eEProcessor.MULTI_RX:
                        tpgemulti.datasetMultiRx.Tables[iNewTable].Rows[0][3] = objControl.Value;
                        tpgemulti.datasetMultiRx.Tables[iNewTable].AcceptChanges();
                        break;
                }

                // While UpdatingRanges is true, both datasets still take the new power but
                // SetSignalPower is not called, so changes made while that flag is set are stored
                // without being sent.
                if (!currentSettings.UpdatingRanges)
                {
                    SetSignalPower(Convert.ToByte(arrTag[0]), objControl.Value);
                }
            }
        }
        /// <summary>
        /// Phase handler. It writes column 4 of the menu and receiver tables and then calls
        /// SetSignalPhase with the value cut down to a ushort.
        /// </summary>
        private void HandleEventSSignalPhaseOnValueChanged(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // Only NumericEdit controls may be wired here; the row and column fields gate the
            // update as in the other handlers.
            NationalInstruments.UI.WindowsForms.NumericEdit objControl = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] arrTag = objControl.Tag.ToString().Split(',');      // Split into fields delimited by a comma.
            int iRow = Convert.ToInt16(arrTag[1]);                      // assumes TAG field is set properly !
            string sColumnName = arrTag[2];

            // Stops during page load or for a negative row or an empty column name.
            if (iRow >= 0 && sColumnName.Length > 0 && !currentSettings.LoadingPage)
            {
                // To avoid loop, check data binding and just writes value back to binding source if it exists rather than setting and updating records
                if (objControl.DataBindings["Value"].IsBinding)
                {
                    objControl.DataBindings["Value"].WriteValue();      // Writes value back into dataset ... 
                }
                else
                {
                    switch (Convert.ToByte(arrTag[0]))  // arrTag[0] = signal number, 0 = A, etc.  
                    {
                        case (0):
                            currentSettings.datasetTCASMenu.Tables[1].Rows[0][4] = objControl.Value;
                            break;
                        case (1):
                            currentSettings.datasetTCASMenu.Tables[2].Rows[0][4] = objControl.Value;
                            break;
                        case (2):
                            currentSettings.datasetTCASMenu.Tables[3].Rows[0][4] = objControl.Value;
                            break;
                        case (3):
                            currentSettings.datasetTCASMenu.Tables[4].Rows[0][4] = objControl.Value;
                            break;
                        case (4):
                            currentSettings.datasetTCASMenu.Tables[5].Rows[0][4] = objControl.Value;
                            break;
                        case (5):
                            currentSettings.datasetTCASMenu.Tables[6].Rows[0][4] = objControl.Value;
                            break;
                    }
                }
                // Declared inside the guarded block here, since it is only used for the receiver
                // write below.
                int iNewTable = 0;
                // Commits menu table signal+1 and selects receiver table signal+2; for example,
                // signal 4 gives tables 5 and 6.
                switch (Convert.ToByte(arrTag[0]))
                {
                    case (0):
                        currentSettings.datasetTCASMenu.Tables[1].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 2 : 2;
                        break;
                    case (1):
                        currentSettings.datasetTCASMenu.Tables[2].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 3 : 3;
                        break;
                    case (2):
                        currentSettings.datasetTCASMenu.Tables[3].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 4 : 4;
                        break;
                    case (3):
                        currentSettings.datasetTCASMenu.Tables[4].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 5 : 5;
                        break;
                    case (4):
                        currentSettings.datasetTCASMenu.Tables[5].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 6 : 6;
                        break;
                    case (5):
                        currentSettings.datasetTCASMenu.Tables[6].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 7 : 7;
                        break;
                }
                // Copies the phase into column 4 of the active receiver's table and commits it.
                switch (WhichEProcessor)
                {
                    case eEProcessor.MLAT:
                        tpgemlat.datasetMLAT.Tables[iNewTable].Rows[0][4] = objControl.Value;
                        tpgemlat.datasetMLAT.Tables[iNewTable].AcceptChanges();
                        break;
                    case eEProcessor.MULTI_RX:
                        tpgemulti.datasetMultiRx.Tables[iNewTable].Rows[0][4] = objControl.Value;
                        tpgemulti.datasetMultiRx.Tables[iNewTable].AcceptChanges();
                        break;
                }

                // Value is a double, so the cast drops the fractional part; for example, 45.9 is
                // sent as 45, while the datasets keep 45.9.
                SetSignalPhase(Convert.ToByte(arrTag[0]), (ushort)objControl.Value);
            }
        }
        /// <summary>
        /// Rise/fall switch handler. It has no unbound fallback: it calls WriteValue on the Value
        /// binding, so the switch must have one. It then commits the whole menu dataset. It writes
        /// no receiver table and makes no Set call.
        /// </summary>
        private void HandleEventSSignalRiseFallOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            NationalInstruments.UI.WindowsForms.Switch objControl = (NationalInstruments.UI.WindowsForms.Switch)sender;

            string[] arrTag = objControl.Tag.ToString().Split(',');      // Split into fields delimited by a comma.
            int iRow = Convert.ToInt16(arrTag[1]);                      // assumes TAG field is set properly !
            string sColumnName = arrTag[2];

            // Only the guard is shared with the other handlers; the signal number in the Tag is
            // not used here.
            if (iRow >= 0 && sColumnName.Length > 0 && !currentSettings.LoadingPage)
            {
                objControl.DataBindings["Value"].WriteValue();
                // AcceptChanges on the DataSet commits pending changes in every table, not just
                // this signal's table.
                currentSettings.datasetTCASMenu.AcceptChanges();
            }
        }
        /// <summary>
        /// Rise/fall combo handler. It stores the selected item's text in column 8 of the menu and
        /// receiver tables, then sends SetSignalRiseFall the list position as a byte.
        /// </summary>
        private void HandleEventSSignalRiseFallOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Only ComboBox controls may be wired here; an item must be selected, since
            // SelectedItem.ToString is called below.
            System.Windows.Forms.ComboBox objControl = (System.Windows.Forms.ComboBox)sender;

            string[] arrTag = objControl.Tag.ToString().Split(',');      // Split into fields delimited by a comma.
            int iRow = Convert.ToInt16(arrTag[1]);                      // assumes TAG field is set properly !
            string sColumnName = arrTag[2];
            int iNewTable = 0;

            // The usual guard applies: page loading, a negative row or an empty column name stops
            // the update.
            if (iRow >= 0 && sColumnName.Length > 0 && !currentSettings.LoadingPage)
            {
                // To avoid loop, check data binding and just writes value back to binding source if it exists rather than setting and updating records
                if (objControl.DataBindings["SelectedItem"].IsBinding)
                {
                    objControl.DataBindings["SelectedItem"].WriteValue();      // Writes value back into dataset ... 
                }
                else
                {
                    switch (Convert.ToByte(arrTag[0]))  // arrTag[0] = signal number, 0 = A, etc.
                    {
                        case (0):
                            currentSettings.datasetTCASMenu.Tables[1].Rows[0][8] = objControl.SelectedItem.ToString();
                            break;
                        case (1):
                            currentSettings.datasetTCASMenu.Tables[2].Rows[0][8] = objControl.SelectedItem.ToString();
                            break;
                        case (2):
                            currentSettings.datasetTCASMenu.Tables[3].Rows[0][8] = objControl.SelectedItem.ToString();
                            break;
                        case (3):
                            currentSettings.datasetTCASMenu.Tables[4].Rows[0][8] = objControl.SelectedItem.ToString();
                            break;
                        case (4):
                            currentSettings.datasetTCASMenu.Tables[5].Rows[0][8] = objControl.SelectedItem.ToString();
                            break;
                        case (5):
                            currentSettings.datasetTCASMenu.Tables[6].Rows[0][8] = objControl.SelectedItem.ToString();
                            break;
                    }
                }
                // Commits menu table signal+1 whether the value came through the binding or the
                // direct assignment.
                switch (Convert.ToByte(arrTag[0]))
                {
                    case (0):
                        currentSettings.datasetTCASMenu.Tables[1].AcceptChanges();
                        // Signal n uses receiver table n+2.
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 2 : 2;
                        break;
                    case (1):
                        currentSettings.datasetTCASMenu.Tables[2].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 3 : 3;
                        break;
                    case (2):
                        currentSettings.datasetTCASMenu.Tables[3].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 4 : 4;
                        break;
                    case (3):
                        currentSettings.datasetTCASMenu.Tables[4].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 5 : 5;
                        break;
                    case (4):
                        currentSettings.datasetTCASMenu.Tables[5].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 6 : 6;
                        break;
                    case (5):
                        currentSettings.datasetTCASMenu.Tables[6].AcceptChanges();
                        iNewTable = WhichEProcessor == eEProcessor.MLAT ? 7 : 7;
                        break;
                }
                // Copies the text into column 8 of receiver table signal+2 for MLAT or MULTI_RX
                // and commits it.
                switch (WhichEProcessor)
                {
                    case eEProcessor.MLAT:
                        tpgemlat.datasetMLAT.Tables[iNewTable].Rows[0][8] = objControl.SelectedItem.ToString();
                        tpgemlat.datasetMLAT.Tables[iNewTable].AcceptChanges();
                        break;
                    case eEProcessor.MULTI_RX:
                        tpgemulti.datasetMultiRx.Tables[iNewTable].Rows[0][8] = objControl.SelectedItem.ToString();
                        tpgemulti.datasetMultiRx.Tables[iNewTable].AcceptChanges();
                        break;
                }

                // Sends the list position, not the text stored in the datasets; for example, the
                // third item goes out as 2.
                SetSignalRiseFall(Convert.ToByte(arrTag[0]), (byte)objControl.SelectedIndex);
            }
        }
        #endregion
    }
}
