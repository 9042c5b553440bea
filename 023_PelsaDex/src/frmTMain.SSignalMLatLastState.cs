/*
 * Handles the main form's control events for transmitter, antenna and receiving-station settings.
 * Each switch or numeric edit carries a Tag of the form "id,number,message". Its handler parses
 * the tag, pushes the control value into the bound dataset, commits it with AcceptChanges and
 * then, for most handlers, forwards the value to a setter or to the settings file. Every handler
 * does nothing while its page's LoadingPage flag is set, and some also hold back hardware calls
 * during a factory-setting run. The receiving-station part copies five columns of row 0 between
 * tables 2 to 7 of two MLAT datasets in either direction. It also saves each station's power and
 * on/off state under ReceivingStationA to F, and MLatLastState reads every station field back from
 * that file with fallbacks.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Timers;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using GarneVik;
using DorbeVan;
using SoltaVel;
using TPGEExportData;
using TPGEReedSol;
using AlvaLor;
using TPGEUtilities;

namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Turns the external-modulation switch into a call to SetSignalExternalMod, with the first
        /// tag field as the transmitter id and the switch value as the new state.
        /// </summary>
        private void HandleEventSSignalExtModOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            // The cast throws InvalidCastException if the event is wired to a control that is not
            // a Switch, so this handler must only be attached to switches.
            var currentSwitch = (NationalInstruments.UI.WindowsForms.Switch)sender;
            // The switch Tag must hold at least three comma-separated fields: transmitter id, a
            // number and a message. Fewer fields throw IndexOutOfRangeException, and a non-numeric
            // second or first field throws FormatException from Convert.
            string[] stSplitTag = currentSwitch.Tag.ToString().Split(',');
            // The number field is parsed as a 16-bit value, so it must lie between -32768 and
            // 32767. For example, a tag "2,-1,Ext" parses to -1 and makes the handler a no-op.
            short iMyNumber = System.Convert.ToInt16(stSplitTag[1]);
            string stMessage = stSplitTag[2];
            // A negative number or an empty message turns the handler into a no-op, so the tag
            // alone decides which switches take part.
            if (iMyNumber >= 0 && stMessage.Length > 0)
            {
                // While a page is loading, the bound controls are being filled from the tables.
                // Skipping here keeps that fill from being written back and sent to the hardware.
                if (!currentSettings.LoadingPage)
                {
                    // The bound value is pushed into the dataset before AcceptChanges, so the
                    // table holds the new state before anything is sent.
                    currentSwitch.DataBindings["Value"].WriteValue();
                    currentSettings.datasetTCASMenu.AcceptChanges();
                    // The first tag field picks the transmitter and must fit in a byte (0 to 255),
                    // or Convert.ToByte throws OverflowException.
                    SetSignalExternalMod(System.Convert.ToByte(stSplitTag[0]), currentSwitch.Value);
                }
            }
        }

        /// <summary>
        /// Handles the synthesizer-calibration switch. It has the same tag rules and commit order
        /// as the external-modulation handler, but it calls FromUIToKernel directly and skips the
        /// call during a factory-setting run.
        /// </summary>
        private void HandleEventSSignalSynthCalOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            var currentSwitch = (NationalInstruments.UI.WindowsForms.Switch)sender;
            string[] stSplitTag = currentSwitch.Tag.ToString().Split(',');
            short iMyNumber = System.Convert.ToInt16(stSplitTag[1]);
            string stMessage = stSplitTag[2];
            // A tag such as "0,3,SynthCal" passes this check, while "0,3," leaves an empty message
            // and stops here.
            if (iMyNumber >= 0 && stMessage.Length > 0)
            {
                if (!currentSettings.LoadingPage)
                {
                    currentSwitch.DataBindings["Value"].WriteValue();
                    // The whole TCAS menu dataset is committed, not only the table behind this
                    // switch, so every pending edit in it is marked unchanged.
                    currentSettings.datasetTCASMenu.AcceptChanges();
                    // During a factory-setting run the table is still updated, but nothing is sent
                    // to the transmitter.
                    if (!currentSettings.FactorySetting)
                    {
                        // The switch value goes out as a byte, 1 for on and 0 for off.
                        FromUIToKernel.TransmitterSettings_TxSynthCal(System.Convert.ToByte(stSplitTag[0]), System.Convert.ToByte(currentSwitch.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Handles the antenna-decode switch, which only updates tables and sends nothing to the
        /// transmitter. The value goes into column 1 of the TCAS table and, for the MLAT or
        /// multi-receiver processor, also into column 1 of that processor's table 1.
        /// </summary>
        private void HandleEventSAntennaDecodeOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            var currentSwitch = (NationalInstruments.UI.WindowsForms.Switch)sender;
            string[] stSplitTag = currentSwitch.Tag.ToString().Split(',');
            short iMyNumber = System.Convert.ToInt16(stSplitTag[1]);
            string stMessage = stSplitTag[2];
            if (iMyNumber >= 0 && stMessage.Length > 0)
            {
                if (!currentSettings.LoadingPage)
                {
                    // consider only two scenario: 1) TCAS, 2) MLAT (Row 2), Everything else, assume TCAS.
                    if (currentSwitch.DataBindings["Value"].IsBinding)
                    {
                        // With an active binding, the binding writes the value to its data source.
                        // The else branch below takes its place when the control is not bound.
                        currentSwitch.DataBindings["Value"].WriteValue();
                    }
                    else
                    {
                        // Without a binding, the switch value is stored directly in row 0, column
                        // 1 of the first TCAS table, which is the cell this handler treats as the
                        // antenna-decode setting.
                        currentSettings.datasetTCASMenu.Tables[0].Rows[0][1] = currentSwitch.Value;
                    }
                    // Only table 0 is committed here, unlike the simpler handlers that commit the
                    // whole dataset.
                    currentSettings.datasetTCASMenu.Tables[0].AcceptChanges();

                    // The value is also copied into row 0 of table 1 of the MLAT or multi-receiver
                    // dataset. For any other processor, only the TCAS table changes.
                    switch (WhichEProcessor)
                    {
                        // The switch has no default case. For any processor other than these two,
                        // the extra table is left as it is.
                        case eEProcessor.TPGEMLAT:
                            // Writing the second dataset directly keeps the MLAT copy in step even
                            // though no binding ties it to this switch.
                            tpgemlat.datasetMLAT.Tables[1].Rows[0][1] = currentSwitch.Value;
                            tpgemlat.datasetMLAT.Tables[1].AcceptChanges();
                            break;
                        // Multi-receiver mode uses the same table and column positions as MLAT, so
                        // both copies stay at row 0, column 1.
                        case eEProcessor.TPGEMULTIRX:
                            tpgemulti.datasetMultiRx.Tables[1].Rows[0][1] = currentSwitch.Value;
                            tpgemulti.datasetMultiRx.Tables[1].AcceptChanges();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the transmission-suppression output switch. After committing the TCAS dataset,
        /// it passes the switch state to SetTransmissionSuppressionOut.
        /// </summary>
        private void HandleEventSSuppressionOutOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            var currentSwitch = (NationalInstruments.UI.WindowsForms.Switch)sender;
            string[] stSplitTag = currentSwitch.Tag.ToString().Split(',');
            short iMyNumber = System.Convert.ToInt16(stSplitTag[1]);
            string stMessage = stSplitTag[2];
            if (iMyNumber >= 0 && stMessage.Length > 0)
            {
                if (!currentSettings.LoadingPage)
                {
                    // The binding write must come before AcceptChanges. Otherwise the new switch
                    // value would still be pending and the commit would not include it.
                    currentSwitch.DataBindings["Value"].WriteValue();
                    currentSettings.datasetTCASMenu.AcceptChanges();
                    // The fixed 100 is passed through with every switch change; the handler has no
                    // way to alter it.
                    SetTransmissionSuppressionOut(currentSwitch.Value, 100);
                }
            }
        }

        /// <summary>
        /// Handles the phase-noise amplitude numeric edit. The value is stored in column 6 of the
        /// TCAS table and, for MLAT or multi-receiver, in column 6 of that processor's table 1,
        /// then sent through SetPhaseNoise unless a factory-setting run is active.
        /// </summary>
        private void HandleEventSPhaseAmplitudeOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            var currentNumeric = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] stSplitTag = currentNumeric.Tag.ToString().Split(',');
            short iMyNumber = System.Convert.ToInt16(stSplitTag[1]);
            string stMessage = stSplitTag[2];
            if (iMyNumber >= 0 && stMessage.Length > 0)
            {
                if (!currentSettings.LoadingPage)
                {
                    // consider only two scenario: 1) TCAS, 2) MLAT (Row 2), Everything else, assume TCAS.
                    // either use the passing value down, or apply with app.settings
                    if (currentNumeric.DataBindings["Value"].IsBinding)
                    {
                        // The comment above is unchanged from the switch handler. Here the else
                        // branch writes column 6, the TCAS cell for this setting.
                        currentNumeric.DataBindings["Value"].WriteValue();
                    }
                    else
                    {
                        currentSettings.datasetTCASMenu.Tables[0].Rows[0][6] = currentNumeric.Value;
                    }
                    currentSettings.datasetTCASMenu.Tables[0].AcceptChanges();
                    // Only the TPGEMLAT and TPGEMULTIRX processors get the extra copy. Every other
                    // processor keeps the value in the TCAS table alone.
                    switch (WhichEProcessor)
                    {
                        case eEProcessor.TPGEMLAT:
                            tpgemlat.datasetMLAT.Tables[1].Rows[0][6] = currentNumeric.Value;
                            tpgemlat.datasetMLAT.Tables[1].AcceptChanges();
                            break;
                        case eEProcessor.TPGEMULTIRX:
                            tpgemulti.datasetMultiRx.Tables[1].Rows[0][6] = currentNumeric.Value;
                            tpgemulti.datasetMultiRx.Tables[1].AcceptChanges();
                            break;
                    }

                    // The tables are updated even during a factory-setting run, so the page shows
                    // the value, but the hardware call is skipped.
                    if (!currentSettings.FactorySetting)
                    {
                        // The numeric value is cast to byte, which drops any fraction; values
                        // above 255 or below 0 are not checked in this handler.
                        SetPhaseNoise((byte)currentNumeric.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the pulse-width numeric edit, following the same path as the phase-amplitude
        /// handler but with different columns and a short value sent to SetPulseWidth.
        /// </summary>
        private void HandleEventSPulseWidthOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            var currentNumeric = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] stSplitTag = currentNumeric.Tag.ToString().Split(',');
            short iMyNumber = System.Convert.ToInt16(stSplitTag[1]);
            string stMessage = stSplitTag[2];
            if (iMyNumber >= 0 && stMessage.Length > 0)
            {
                // This is the same LoadingPage guard as in the other handlers, written as a
                // comparison with false.
                if (currentSettings.LoadingPage==false)
                {
                    // consider only two scenario: 1) TCAS, 2) MLAT (Row 2), Everything else, assume TCAS.
                    // either use the passing value down, or apply with app.settings
                    if (currentNumeric.DataBindings["Value"].IsBinding)
                    {
                        currentNumeric.DataBindings["Value"].WriteValue();
                    }
                    else
                    {
                        // Unbound fallback: the pulse width goes into column 9 of the TCAS table's
                        // row 0.
                        currentSettings.datasetTCASMenu.Tables[0].Rows[0][9] = currentNumeric.Value;
                    }
                    // This commits table 0 only, so edits elsewhere in the TCAS dataset stay
                    // pending.
                    currentSettings.datasetTCASMenu.Tables[0].AcceptChanges();
                    switch (WhichEProcessor)
                    {
                        case eEProcessor.TPGEMLAT:
                            // The TCAS table keeps pulse width in column 9, but the MLAT and
                            // multi-receiver tables keep it in column 7, so the indexes differ on
                            // purpose between the two writes.
                            tpgemlat.datasetMLAT.Tables[1].Rows[0][7] = currentNumeric.Value;
                            tpgemlat.datasetMLAT.Tables[1].AcceptChanges();
                            break;
                        case eEProcessor.TPGEMULTIRX:
                            // The multi-receiver table uses column 7 as well, matching the MLAT
                            // layout rather than the TCAS one.
                            tpgemulti.datasetMultiRx.Tables[1].Rows[0][7] = currentNumeric.Value;
                            tpgemulti.datasetMultiRx.Tables[1].AcceptChanges();
                            break;
                    }
                   
                    // As with phase noise, a factory-setting run stores the value in the tables
                    // without sending it.
                    if (!currentSettings.FactorySetting)
                    {
                        // The cast to short drops any fraction of the entered pulse width.
                        SetPulseWidth((short)currentNumeric.Value);
                    }
                }
            }
        }

        #region Factory Setting and Last State Setting Buttons

        /// <summary>
        /// Only a button text containing "Settings" starts a factory-setting run. The in-progress
        /// state sent depends on whether the current processor's power mode is RF only or dual.
        /// </summary>
        public void HandleEventSFactorySettingOnTextChanged(object sender, EventArgs e)
        {
            // The cast assumes the handler is wired only to a Button. Any other sender throws
            // before the try block is entered.
            var currentButton = (System.Windows.Forms.Button)sender;
            Cursor = Cursors.WaitCursor;
            try
            {
                // Contains is case-sensitive and ordinal, so "Factory Settings" matches but
                // "factory settings" does not, and any text without "Settings" leaves this handler
                // doing nothing.
                if (currentButton.Text.ToString().Contains("Settings"))
                {
                    // The processor enum, cast to byte, indexes PowerModeByEProcessor, so its
                    // value must lie within that array. For example, a processor whose entry is
                    // RF_ONLY sends the RF-only in-progress state, and any other mode sends the
                    // dual in-progress state.
                    this.BeginWaitingForFSReady((PowerModeByEProcessor[(byte) WhichEProcessor] == eScenarioMode.RF_ONLY) ? (byte) eFactorySettingState.FACTORY_SETTING_RF_ONLY_IN_PROGRESS : (byte) eFactorySettingState.FACTORY_SETTING_DUAL_IN_PROGRESS);
                }
            }
            catch (Exception error)
            {
                string msgError = error.Message;
                // Setting the text here fires TextChanged again, but "Factory Setup" has no
                // "Settings" in it, so the nested call falls straight through.
                currentButton.Text = "Factory Setup";
                // Row 0, column 7 of the current dataset holds the factory button's label. It is
                // reset together with the button so both show the same text.
                currentDataSet.Tables[0].Rows[0][7] = "Factory Setup";
            }
            // The cursor goes back to a hand on the touch panel or the default pointer, even when
            // the request failed.
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Responds to the Last State button's text changing by replacing any text that contains
        /// "Settings" with "Last State" on the button and in the dataset.
        /// </summary>
        public void HandleEventSLastStateOnTextChanged(object sender, EventArgs e)
        {
            // The cast needs a Button sender, just as in the factory-setting handler.
            var currentButton = (System.Windows.Forms.Button)sender;
            Cursor = Cursors.WaitCursor;
            try
            {
                // A text containing "Settings" is replaced with "Last State" on the button and in
                // column 8. The same reset runs if that update throws.
                if (currentButton.Text.ToString().Contains("Settings"))
                {
                    // This assignment raises TextChanged again and re-enters this method. The new
                    // text "Last State" does not contain "Settings", so the nested call changes
                    // nothing and the recursion stops after one level.
                    currentButton.Text = "Last State";
                    currentDataSet.Tables[0].Rows[0][8] = "Last State";
                }
            }
            catch (Exception error)
            {
                string msgError = error.Message;
                // The catch block writes the same label as the normal path, so the button and
                // column 8 end up as "Last State" whichever path runs.
                currentButton.Text = "Last State";
                currentDataSet.Tables[0].Rows[0][8] = "Last State";
            }
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        #endregion

        #region Auto-update MLAT Position Settings

        // MLAT Postion Setting changes <- MLAT_A|B|C|D|E|F Settings
        void UpdateMLatFromRSSetting()
        {
            // Copies station position and state from the MLAT position-settings dataset into the
            // MLAT dataset. For each of tables 2 to 7, columns 12, 13, 14, 9 and 3 of row 0 are
            // copied in turn.
            Cursor = Cursors.WaitCursor;

            // Each table must have at least one row and at least 15 columns, or the indexers throw
            // before EndEdit runs.
            var CurrentDataRow = tpgemlat.datasetMLAT.Tables[2].Rows[0];
            // BeginEdit and EndEdit group the five writes, so listeners see one change per station
            // instead of five.
            CurrentDataRow.BeginEdit();
            CurrentDataRow[12] = tpgemlatsettings.datasetMLATPos.Tables[2].Rows[0][12];
            CurrentDataRow[13] = tpgemlatsettings.datasetMLATPos.Tables[2].Rows[0][13];
            CurrentDataRow[14] = tpgemlatsettings.datasetMLATPos.Tables[2].Rows[0][14];
            CurrentDataRow[9] = tpgemlatsettings.datasetMLATPos.Tables[2].Rows[0][9];
            CurrentDataRow[3] = tpgemlatsettings.datasetMLATPos.Tables[2].Rows[0][3];
            CurrentDataRow.EndEdit();

            // The second station follows, using the same five columns and copy order as the first.
            CurrentDataRow = tpgemlat.datasetMLAT.Tables[3].Rows[0];
            CurrentDataRow.BeginEdit();
            CurrentDataRow[12] = tpgemlatsettings.datasetMLATPos.Tables[3].Rows[0][12];
            CurrentDataRow[13] = tpgemlatsettings.datasetMLATPos.Tables[3].Rows[0][13];
            CurrentDataRow[14] = tpgemlatsettings.datasetMLATPos.Tables[3].Rows[0][14];
            CurrentDataRow[9] = tpgemlatsettings.datasetMLATPos.Tables[3].Rows[0][9];
            CurrentDataRow[3] = tpgemlatsettings.datasetMLATPos.Tables[3].Rows[0][3];
            CurrentDataRow.EndEdit();

            // Third station, table 4.
            CurrentDataRow = tpgemlat.datasetMLAT.Tables[4].Rows[0];
            CurrentDataRow.BeginEdit();
            CurrentDataRow[12] = tpgemlatsettings.datasetMLATPos.Tables[4].Rows[0][12];
            CurrentDataRow[13] = tpgemlatsettings.datasetMLATPos.Tables[4].Rows[0][13];
            CurrentDataRow[14] = tpgemlatsettings.datasetMLATPos.Tables[4].Rows[0][14];
            CurrentDataRow[9] = tpgemlatsettings.datasetMLATPos.Tables[4].Rows[0][9];
            CurrentDataRow[3] = tpgemlatsettings.datasetMLATPos.Tables[4].Rows[0][3];
            CurrentDataRow.EndEdit();

            // Fourth station, table 5.
            CurrentDataRow = tpgemlat.datasetMLAT.Tables[5].Rows[0];
            CurrentDataRow.BeginEdit();
            CurrentDataRow[12] = tpgemlatsettings.datasetMLATPos.Tables[5].Rows[0][12];
            CurrentDataRow[13] = tpgemlatsettings.datasetMLATPos.Tables[5].Rows[0][13];
            CurrentDataRow[14] = tpgemlatsettings.datasetMLATPos.Tables[5].Rows[0][14];
            CurrentDataRow[9] = tpgemlatsettings.datasetMLATPos.Tables[5].Rows[0][9];
            CurrentDataRow[3] = tpgemlatsettings.datasetMLATPos.Tables[5].Rows[0][3];
            CurrentDataRow.EndEdit();

            // Fifth station, table 6.
            CurrentDataRow = tpgemlat.datasetMLAT.Tables[6].Rows[0];
            CurrentDataRow.BeginEdit();
            CurrentDataRow[12] = tpgemlatsettings.datasetMLATPos.Tables[6].Rows[0][12];
            CurrentDataRow[13] = tpgemlatsettings.datasetMLATPos.Tables[6].Rows[0][13];
            CurrentDataRow[14] = tpgemlatsettings.datasetMLATPos.Tables[6].Rows[0][14];
            CurrentDataRow[9] = tpgemlatsettings.datasetMLATPos.Tables[6].Rows[0][9];
            CurrentDataRow[3] = tpgemlatsettings.datasetMLATPos.Tables[6].Rows[0][3];
            CurrentDataRow.EndEdit();

            // Sixth and last station, table 7. The index range 2 to 7 covers exactly the six
            // stations A to F used by the config-file methods.
            CurrentDataRow = tpgemlat.datasetMLAT.Tables[7].Rows[0];
            CurrentDataRow.BeginEdit();
            CurrentDataRow[12] = tpgemlatsettings.datasetMLATPos.Tables[7].Rows[0][12];
            CurrentDataRow[13] = tpgemlatsettings.datasetMLATPos.Tables[7].Rows[0][13];
            CurrentDataRow[14] = tpgemlatsettings.datasetMLATPos.Tables[7].Rows[0][14];
            CurrentDataRow[9] = tpgemlatsettings.datasetMLATPos.Tables[7].Rows[0][9];
            CurrentDataRow[3] = tpgemlatsettings.datasetMLATPos.Tables[7].Rows[0][3];
            CurrentDataRow.EndEdit();

            // The cursor is restored only when all six copies have finished.
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }
        // MLAT_A|B|C|D|E|F Settings changes <- MLAT Postion Settings
        void UpdateRSSettingFromMLat()
        {
            // Works as the mirror of UpdateMLatFromRSSetting, copying the same five columns of row
            // 0 in tables 2 to 7 from the MLAT dataset back into the position-settings dataset.
            Cursor = Cursors.WaitCursor;

            // Here the target is the position-settings row and the source is the MLAT row, the
            // reverse of the method above. Swapping the two datasets would undo a user's edits
            // instead of spreading them.
            var CurrentDataRow = tpgemlatsettings.datasetMLATPos.Tables[2].Rows[0];
            CurrentDataRow.BeginEdit();
            // Values are copied as objects with no conversion, so both datasets must use
            // compatible column types for each index.
            CurrentDataRow[12] = tpgemlat.datasetMLAT.Tables[2].Rows[0][12];
            CurrentDataRow[13] = tpgemlat.datasetMLAT.Tables[2].Rows[0][13];
            CurrentDataRow[14] = tpgemlat.datasetMLAT.Tables[2].Rows[0][14];
            CurrentDataRow[9] = tpgemlat.datasetMLAT.Tables[2].Rows[0][9];
            CurrentDataRow[3] = tpgemlat.datasetMLAT.Tables[2].Rows[0][3];
            CurrentDataRow.EndEdit();

            CurrentDataRow = tpgemlatsettings.datasetMLATPos.Tables[3].Rows[0];
            CurrentDataRow.BeginEdit();
            CurrentDataRow[12] = tpgemlat.datasetMLAT.Tables[3].Rows[0][12];
            CurrentDataRow[13] = tpgemlat.datasetMLAT.Tables[3].Rows[0][13];
            CurrentDataRow[14] = tpgemlat.datasetMLAT.Tables[3].Rows[0][14];
            CurrentDataRow[9] = tpgemlat.datasetMLAT.Tables[3].Rows[0][9];
            CurrentDataRow[3] = tpgemlat.datasetMLAT.Tables[3].Rows[0][3];
            CurrentDataRow.EndEdit();

            CurrentDataRow = tpgemlatsettings.datasetMLATPos.Tables[4].Rows[0];
            CurrentDataRow.BeginEdit();
            CurrentDataRow[12] = tpgemlat.datasetMLAT.Tables[4].Rows[0][12];
            CurrentDataRow[13] = tpgemlat.datasetMLAT.Tables[4].Rows[0][13];
            CurrentDataRow[14] = tpgemlat.datasetMLAT.Tables[4].Rows[0][14];
            CurrentDataRow[9] = tpgemlat.datasetMLAT.Tables[4].Rows[0][9];
            CurrentDataRow[3] = tpgemlat.datasetMLAT.Tables[4].Rows[0][3];
            CurrentDataRow.EndEdit();

            CurrentDataRow = tpgemlatsettings.datasetMLATPos.Tables[5].Rows[0];
            CurrentDataRow.BeginEdit();
            CurrentDataRow[12] = tpgemlat.datasetMLAT.Tables[5].Rows[0][12];
            CurrentDataRow[13] = tpgemlat.datasetMLAT.Tables[5].Rows[0][13];
            CurrentDataRow[14] = tpgemlat.datasetMLAT.Tables[5].Rows[0][14];
            CurrentDataRow[9] = tpgemlat.datasetMLAT.Tables[5].Rows[0][9];
            CurrentDataRow[3] = tpgemlat.datasetMLAT.Tables[5].Rows[0][3];
            CurrentDataRow.EndEdit();

            CurrentDataRow = tpgemlatsettings.datasetMLATPos.Tables[6].Rows[0];
            CurrentDataRow.BeginEdit();
            CurrentDataRow[12] = tpgemlat.datasetMLAT.Tables[6].Rows[0][12];
            CurrentDataRow[13] = tpgemlat.datasetMLAT.Tables[6].Rows[0][13];
            CurrentDataRow[14] = tpgemlat.datasetMLAT.Tables[6].Rows[0][14];
            CurrentDataRow[9] = tpgemlat.datasetMLAT.Tables[6].Rows[0][9];
            CurrentDataRow[3] = tpgemlat.datasetMLAT.Tables[6].Rows[0][3];
            CurrentDataRow.EndEdit();

            // Table 7 holds the last station. The loop-free layout means a new station would need
            // a new block in both copy methods and in MLatLastState.
            CurrentDataRow = tpgemlatsettings.datasetMLATPos.Tables[7].Rows[0];
            CurrentDataRow.BeginEdit();
            CurrentDataRow[12] = tpgemlat.datasetMLAT.Tables[7].Rows[0][12];
            CurrentDataRow[13] = tpgemlat.datasetMLAT.Tables[7].Rows[0][13];
            CurrentDataRow[14] = tpgemlat.datasetMLAT.Tables[7].Rows[0][14];
            CurrentDataRow[9] = tpgemlat.datasetMLAT.Tables[7].Rows[0][9];
            CurrentDataRow[3] = tpgemlat.datasetMLAT.Tables[7].Rows[0][3];
            CurrentDataRow.EndEdit();

            // The cursor is restored as a hand on the touch panel and as the default arrow
            // otherwise.
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }
        #endregion
        
        #region Last Setup Settings

        /// <summary>
        /// txid 0 to 5 selects the section ReceivingStationA to F. Any other id writes nothing and
        /// returns without error.
        /// </summary>
        void WriteMLatAltitudeToConfig(string pathname, byte txid, double dvalue)
        {
            // A byte id above 5 matches no case, so the call writes nothing and raises no error.
            switch(txid)
            {
                // dvalue.ToString() follows the current culture, so the decimal separator in the
                // file matches the machine's settings. MLatLastState reads it back with the same
                // culture.
                case 0: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationA", "Altitude", dvalue.ToString()); break;
                // The section name is the only thing that changes between cases, and the key stays
                // "Altitude" throughout.
                case 1: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationB", "Altitude", dvalue.ToString()); break;
                case 2: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationC", "Altitude", dvalue.ToString()); break;
                case 3: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationD", "Altitude", dvalue.ToString()); break;
                case 4: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationE", "Altitude", dvalue.ToString()); break;
                // Id 5 is the highest handled, which matches the six station tables read back by
                // MLatLastState.
                case 5: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationF", "Altitude", dvalue.ToString()); break;
            }
        }
        /// <summary>
        /// Stores a station's latitude under the key Latitude, using the same id-to-section mapping
        /// and current-culture number text as the altitude writer.
        /// </summary>
        void WriteMLatLatitudeToConfig(string pathname, byte txid, double dvalue)
        {
            // Ids 0 to 5 map to stations A to F, and any other id is ignored.
            switch (txid)
            {
                case 0: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationA", "Latitude", dvalue.ToString()); break;
                case 1: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationB", "Latitude", dvalue.ToString()); break;
                case 2: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationC", "Latitude", dvalue.ToString()); break;
                case 3: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationD", "Latitude", dvalue.ToString()); break;
                case 4: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationE", "Latitude", dvalue.ToString()); break;
                case 5: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationF", "Latitude", dvalue.ToString()); break;
            }
        }
        /// <summary>
        /// Stores a station's longitude under the key Longitude, with the same id mapping as the
        /// other writers.
        /// </summary>
        void WriteMLatLongitudeToConfig(string pathname, byte txid, double dvalue)
        {
            switch (txid)
            {
                case 0: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationA", "Longitude", dvalue.ToString()); break;
                case 1: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationB", "Longitude", dvalue.ToString()); break;
                case 2: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationC", "Longitude", dvalue.ToString()); break;
                case 3: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationD", "Longitude", dvalue.ToString()); break;
                case 4: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationE", "Longitude", dvalue.ToString()); break;
                case 5: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationF", "Longitude", dvalue.ToString()); break;
            }
        }
        /// <summary>
        /// Stores a station's power under the key Power. MLatLastState reads it back and falls back
        /// to -20.0 when the text does not parse.
        /// </summary>
        void WriteMLatPowerToConfig(string pathname, byte txid, double dvalue)
        {
            switch (txid)
            {
                case 0: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationA", "Power", dvalue.ToString()); break;
                case 1: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationB", "Power", dvalue.ToString()); break;
                case 2: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationC", "Power", dvalue.ToString()); break;
                case 3: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationD", "Power", dvalue.ToString()); break;
                case 4: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationE", "Power", dvalue.ToString()); break;
                case 5: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationF", "Power", dvalue.ToString()); break;
            }
        }
        /// <summary>
        /// The on/off state is stored as the text of the switch value under the key Active.
        /// </summary>
        void WriteMLatActiveToConfig(string pathname, byte txid, string svalue)
        {
            // Ids outside 0 to 5 are ignored here too.
            switch (txid)
            {
                // The caller passes the switch value's ToString text. For a boolean this is "True"
                // or "False", which bool.TryParse in MLatLastState reads back without regard to
                // case.
                case 0: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationA", "Active", svalue); break;
                case 1: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationB", "Active", svalue); break;
                case 2: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationC", "Active", svalue); break;
                case 3: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationD", "Active", svalue); break;
                case 4: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationE", "Active", svalue); break;
                case 5: ApplicationConfig.SetConfigValueFromPathName(pathname, "ReceivingStationF", "Active", svalue); break;
            }
        }
        /// <summary>
        /// Rebuilds all six station rows of the MLAT dataset from the saved settings file, giving
        /// fields that are missing or unreadable a default value.
        /// </summary>
        private void MLatLastState()
        {
            // Both locals are always overwritten by the out arguments before they are read, so
            // these initial values never reach a row.
            double dvalue = 0.0;
            bool bvalue = false;
            // The wait cursor is shown while the six stations are read from the file.
            Cursor = Cursors.WaitCursor;
            // Tables 2 to 7 hold receiving stations A to F in order. This restores each station's
            // altitude (12), latitude (13), longitude (14), power (3) and on/off state (9) from
            // TTG7000MLatSettingFile.
            var CurrentDataRow = tpgemlat.datasetMLAT.Tables[2].Rows[0];
            CurrentDataRow.BeginEdit();
            // One TryParse call shares dvalue across all fields; each field takes either the
            // parsed number or its own default, never the value left over from the line before.
            CurrentDataRow[12] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationA", "Altitude"), out dvalue) ? dvalue : 0.0;
            // Latitude goes to column 13. Text that fails to parse, such as an empty value, gives
            // 0.0.
            CurrentDataRow[13] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationA", "Latitude"), out dvalue) ? dvalue : 0.0;
            CurrentDataRow[14] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationA", "Longitude"), out dvalue) ? dvalue : 0.0;
            // For example, if the file holds "Power=-12.5" for station A, column 3 gets -12.5. If
            // it holds "Power=high", TryParse fails and column 3 gets -20.0.
            CurrentDataRow[3] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationA", "Power"), out dvalue) ? dvalue : -20.0;
            // Fallbacks when a key is missing or does not parse: position fields become 0.0, power
            // becomes -20.0 and the station is taken as on (true), so a fresh or partial settings
            // file still loads every station.
            CurrentDataRow[9] = bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationA", "Active"), out bvalue) ? bvalue : true;
            // EndEdit commits station A's five values together before the next station is read.
            CurrentDataRow.EndEdit();

            // Station B is read from table 3 and ReceivingStationB, with the same columns and
            // defaults.
            CurrentDataRow = tpgemlat.datasetMLAT.Tables[3].Rows[0];
            CurrentDataRow.BeginEdit();
            CurrentDataRow[12] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationB", "Altitude"), out dvalue) ? dvalue : 0.0;
            CurrentDataRow[13] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationB", "Latitude"), out dvalue) ? dvalue : 0.0;
            CurrentDataRow[14] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationB", "Longitude"), out dvalue) ? dvalue : 0.0;
            CurrentDataRow[3] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationB", "Power"), out dvalue) ? dvalue : -20.0;
            CurrentDataRow[9] = bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationB", "Active"), out bvalue) ? bvalue : true;
            CurrentDataRow.EndEdit();

            // Station C, table 4.
            CurrentDataRow = tpgemlat.datasetMLAT.Tables[4].Rows[0];
            CurrentDataRow.BeginEdit();
            CurrentDataRow[12] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationC", "Altitude"), out dvalue) ? dvalue : 0.0;
            CurrentDataRow[13] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationC", "Latitude"), out dvalue) ? dvalue : 0.0;
            CurrentDataRow[14] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationC", "Longitude"), out dvalue) ? dvalue : 0.0;
            CurrentDataRow[3] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationC", "Power"), out dvalue) ? dvalue : -20.0;
            CurrentDataRow[9] = bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationC", "Active"), out bvalue) ? bvalue : true;
            CurrentDataRow.EndEdit();

            // Station D, table 5.
            CurrentDataRow = tpgemlat.datasetMLAT.Tables[5].Rows[0];
            CurrentDataRow.BeginEdit();
            CurrentDataRow[12] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationD", "Altitude"), out dvalue) ? dvalue : 0.0;
            CurrentDataRow[13] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationD", "Latitude"), out dvalue) ? dvalue : 0.0;
            CurrentDataRow[14] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationD", "Longitude"), out dvalue) ? dvalue : 0.0;
            CurrentDataRow[3] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationD", "Power"), out dvalue) ? dvalue : -20.0;
            CurrentDataRow[9] = bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationD", "Active"), out bvalue) ? bvalue : true;
            CurrentDataRow.EndEdit();

            // Station E, table 6.
            CurrentDataRow = tpgemlat.datasetMLAT.Tables[6].Rows[0];
            CurrentDataRow.BeginEdit();
            CurrentDataRow[12] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationE", "Altitude"), out dvalue) ? dvalue : 0.0;
            CurrentDataRow[13] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationE", "Latitude"), out dvalue) ? dvalue : 0.0;
            CurrentDataRow[14] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationE", "Longitude"), out dvalue) ? dvalue : 0.0;
            CurrentDataRow[3] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationE", "Power"), out dvalue) ? dvalue : -20.0;
            // The doubled semicolon is an empty statement and has no effect.
            CurrentDataRow[9] = bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationE", "Active"), out bvalue) ? bvalue : true; ;
            CurrentDataRow.EndEdit();

            // Station F, table 7, which is the last section the writers can produce.
            CurrentDataRow = tpgemlat.datasetMLAT.Tables[7].Rows[0];
            CurrentDataRow.BeginEdit();
            CurrentDataRow[12] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationF", "Altitude"), out dvalue) ? dvalue : 0.0;
            CurrentDataRow[13] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationF", "Latitude"), out dvalue) ? dvalue : 0.0;
            CurrentDataRow[14] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationF", "Longitude"), out dvalue) ? dvalue : 0.0;
            CurrentDataRow[3] = double.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationF", "Power"), out dvalue) ? dvalue : -20.0;
            CurrentDataRow[9] = bool.TryParse(ApplicationConfig.GetConfigValueFromPathName(TTG7000MLatSettingFile, "ReceivingStationF", "Active"), out bvalue) ? bvalue : true; ;
            CurrentDataRow.EndEdit();

            // The cursor goes back to normal once every station has been restored.
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }
       
        #endregion

        #region MLAT UI Event Handler

        // MLAT General
        private void HandleEventMLATGenOnOffOnStateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            // The cast requires a Switch sender, or it throws before the tag is read.
            var currentSwitch = (NationalInstruments.UI.WindowsForms.Switch)sender;
            string[] stSplitTag = currentSwitch.Tag.ToString().Split(',');
            // The second tag field must parse as a short, or a FormatException or
            // OverflowException is raised here.
            short iMyNumber = System.Convert.ToInt16(stSplitTag[1]);
            string stMessage = stSplitTag[2];
            // A negative number or an empty message skips both the dataset commit and the file
            // write.
            if (iMyNumber >= 0 && stMessage.Length > 0)
            {
                // These handlers are gated by the MLAT settings page's loading flag rather than
                // the main settings flag, since they belong to that page.
                if (!tpgemlatsettings.LoadingPage)
                {
                    currentSwitch.DataBindings["Value"].WriteValue();
                    // AcceptChanges runs before the file write, so the dataset is committed even
                    // if saving to the config file fails.
                    currentDataSet.AcceptChanges();
                    // The first tag field is the station index 0 to 5, matching the switch in
                    // WriteMLatActiveToConfig.
                    WriteMLatActiveToConfig(TTG7000MLatSettingFile, System.Convert.ToByte(stSplitTag[0]), currentSwitch.Value.ToString());
                }
            }
        }

        // MLAT Signal Power
        private void HandleEventMLATSignalPowerOnAfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // Works like the on/off handler, but for a NumericEdit whose value is a double.
            var currentNumeric = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] stSplitTag = currentNumeric.Tag.ToString().Split(',');
            short iMyNumber = System.Convert.ToInt16(stSplitTag[1]);
            string stMessage = stSplitTag[2];
            // Tag rules match the other handlers, so a tag like "3,0,Power" saves station D's
            // power.
            if (iMyNumber >= 0 && stMessage.Length > 0)
            {
                // This is skipped while the MLAT settings page fills its controls, so loading the
                // page does not rewrite the file with the values it has just read.
                if (!tpgemlatsettings.LoadingPage)
                {
                    // The binding must exist for "Value", since this handler has no unbound
                    // fallback.
                    currentNumeric.DataBindings["Value"].WriteValue();
                    // This commits the current dataset only. Tables in other datasets that hold
                    // the same station are not touched here.
                    currentDataSet.AcceptChanges();
                    // Each power change is saved at once, so MLatLastState can restore it on the
                    // next start.
                    WriteMLatPowerToConfig(TTG7000MLatSettingFile, System.Convert.ToByte(stSplitTag[0]), currentNumeric.Value);
                }
            }
        }
        #endregion
    }
}
