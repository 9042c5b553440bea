/*
 * Event handlers for the transponder burst page and its interrogation table grid, carrying control
 * edits into bound data sets and on to the transmitter through FromUIToKernel and tpgeTransponder.
 * Many handlers read a comma-separated Tag from the sender and take an index and a source from its
 * second and third parts. They act only when the index is non-negative, the source is non-empty
 * and the page is not loading, so values set while a page fills are not sent. Several handlers
 * share a pending actionEvent on tpgeXPDRSDX or tpgeXPDRSDXITable, which is consumed once and then
 * reset to Nothing. Burst updates to the transmitter run only while tpgeXPDRSDX.ITable has
 * entries, and PopulateSDXITableGrid rebuilds the grid from the interrogation data table before
 * copying display settings into the ITable display row.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using DorbeVan;
using SoltaVel;
using AlvaLor;
using TPGEExportData;
using TPGEFruitPower;
using TPGEMessage;
using TPGEReedSol;
using PelsaDex.Properties;
using TPGEUtilities;
using SYTATIX;
using CYVIDOR;
using System.Linq;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Toggles the burst from a check box. The Tag must hold at least three comma-separated
        /// parts with a numeric second part: for a Tag such as "x,3,Burst", SDXIndex is 3 and
        /// SDXSource is "Burst". With fewer parts or a non-numeric index, the handler throws before
        /// any guard is checked.
        /// </summary>
        private void HandleEventSDXBurstOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox SDXSwitch = (CheckBox)sender;
            string[] SDXTag = SDXSwitch.Tag.ToString().Split(new char[] { ',' });
            short SDXIndex = Convert.ToInt16(SDXTag[1]);
            string SDXSource = SDXTag[2];

            if (SDXIndex >= 0 && SDXSource.Length > 0 && !tpgeXPDRSDX.LoadingPage)
            {
                // The pending action is acted on only while the current menu's text equals one of
                // these two titles, where CompareTo returning 0 means equal. The action is cleared
                // below in every case, so a Refresh or Completed request seen on any other menu is
                // dropped.
                if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0 || collectionMenus[currentMenu].ToString().CompareTo("Instrument Settings Menu") == 0)
                {
                    // Refresh rebuilds the paged softkey options immediately. Completed only sets
                    // AuthorizedRefreshPages and does no refresh here.
                    switch (tpgeXPDRSDX.actionEvent)
                    {
                        case eActionEvent.Refresh:
                            // Added 16/09/19
                            RefreshSplitCollectionButtonOptionsInPages(true);
                            break;
                        case eActionEvent.Completed:
                            AuthorizedRefreshPages = true;
                            break;
                    }
                }
                // Resetting to Nothing makes each pending action take effect once, on the first
                // guarded event that sees it.
                tpgeXPDRSDX.actionEvent = eActionEvent.Nothing;

                // The burst state is sent only when the interrogation table has entries. With an
                // empty ITable the check box still changes, but nothing is sent.
                if (tpgeXPDRSDX.ITable.Count > 0) XPDRSDX_SetBurst(SDXSwitch.Checked);
            }
        }

        /// <summary>
        /// Commits an edited numeric value to its data binding and then resends the trigger
        /// setting.
        /// </summary>
        private void HandleEventSDXInterrScopeOffsetOnAfterChangeValue(object sender, EventArgs e)
        {
            NumericEdit SDXControl = (NumericEdit)sender;
            string[] SDXTag = SDXControl.Tag.ToString().Split(new char[] { ',' });
            short SDXIndex = Convert.ToInt16(SDXTag[1]);
            string SDXSource = SDXTag[2];

            if (SDXIndex >= 0 && SDXSource.Length > 0 && !tpgeXPDRSDX.LoadingPage)
            {
                // WriteValue pushes the control's value into the bound data row first, so that
                // AcceptChanges on currentDataSet commits the new value. The same pair of calls
                // recurs in several handlers below.
                SDXControl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();

                // Modified 11/02/19: Changing from dynamically to static class classes[3], TransmitterSettings
                FromUIToKernel.XPDR_Trigger_Setting(2);
            }
        }

        /// <summary>
        /// Ignores the sender and reads numCabLoss directly, so the field follows the control even
        /// while the page is loading. The next handler does the same with numCabLossBot and
        /// AntennaBottomCableLoss.
        /// </summary>
        private void HandleEventSDXCablosOnAfterChangeValue(object sender, EventArgs e)
        {
            // Update the global variable to the latest selected value
            AntennaTopCableLoss = tpgeXPDRSDX.numCabLoss.Value;
        }

        // 08/02/19
        private void HandleEventSDXCablosBottomOnAfterChangeValue(object sender, EventArgs e)
        {
            // Update the global variable to the latest selected value
            AntennaBottomCableLoss = tpgeXPDRSDX.numCabLossBot.Value;
        }

        /// <summary>
        /// Treats the pending action the same way as the burst check box, but ends by resending the
        /// trigger setting instead of the burst state. It writes nothing to the data binding.
        /// </summary>
        private void HandleEventSDXScopeTriggerOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox SDXSwitch = (CheckBox)sender;
            string[] SDXTag = SDXSwitch.Tag.ToString().Split(new char[] { ',' });
            short SDXIndex = Convert.ToInt16(SDXTag[1]);
            string SDXSource = SDXTag[2];     // ScopeTrigger

            if (SDXIndex >= 0 && SDXSource.Length > 0 && !tpgeXPDRSDX.LoadingPage)
            {
                if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0 || collectionMenus[currentMenu].ToString().CompareTo("Instrument Settings Menu") == 0)
                {
                    switch (tpgeXPDRSDX.actionEvent)
                    {
                        case eActionEvent.Refresh:
                            // Added 16/09/19
                            RefreshSplitCollectionButtonOptionsInPages(true);
                            break;
                        case eActionEvent.Completed:
                            AuthorizedRefreshPages = true;
                            break;
                    }
                }
                tpgeXPDRSDX.actionEvent = eActionEvent.Nothing;

                // Modified 11/02/19: Changing from dynamically to static class classes[3], TransmitterSettings
                FromUIToKernel.XPDR_Trigger_Setting(2);
            }
        }

        /// <summary>
        /// Sends the burst definition as a pair: this control's value as the count, and
        /// numBurstSpacing converted to tenths. A spacing of 2.37 gives 23.7, and Math.Floor makes
        /// that 23. The byte cast of a decimal throws OverflowException once the floored value
        /// passes 255, so a spacing of 25.6 or more fails here.
        /// </summary>
        private void HandleEventSDXIPerBurstOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit SDXControl = (NumericEdit)sender;
            string[] SDXTag = SDXControl.Tag.ToString().Split(new char[] { ',' });
            short SDXIndex = Convert.ToInt16(SDXTag[1]);
            string SDXSource = SDXTag[2];

            if (SDXIndex >= 0 && SDXSource.Length > 0 && !tpgeXPDRSDX.LoadingPage)
            {
                // The edit is committed to the data set before the definition is sent, and only
                // when the guard passes.
                SDXControl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();

                // Modified 19/02/19: Changing from dynamically to static class classes[3], TransmitterSettings
                if (tpgeXPDRSDX.ITable.Count > 0)
                {
                    // The UInt16 cast drops any fractional part of the count, and the definition
                    // is sent only while the ITable has entries.
                    FromUIToKernel.TransmitterSettings_SetXPDRBurstDefinition((UInt16)SDXControl.Value, (byte)Math.Floor((decimal)tpgeXPDRSDX.numBurstSpacing.Value / 0.100m));
                }
            }
        }

        /// <summary>
        /// Mirrors the count handler: here the spacing comes from this control and the count from
        /// numIPerBurst, so the same pair is sent whichever control changes. Unlike that handler,
        /// it writes nothing to the data binding and does not call AcceptChanges.
        /// </summary>
        private void HandleEventSDXBurstSpacingOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit SDXControl = (NumericEdit)sender;
            string[] SDXTag = SDXControl.Tag.ToString().Split(new char[] { ',' });
            short SDXIndex = Convert.ToInt16(SDXTag[1]);
            string SDXSource = SDXTag[2];

            if (SDXIndex >= 0 && SDXSource.Length > 0 && !tpgeXPDRSDX.LoadingPage)
            {
                // Modified 21/02/19: Changing from dynamically to static class classes[3], TransmitterSettings 
                if (tpgeXPDRSDX.ITable.Count > 0)
                {
                    FromUIToKernel.TransmitterSettings_SetXPDRBurstDefinition((UInt16)tpgeXPDRSDX.numIPerBurst.Value, (byte)Math.Floor((decimal)SDXControl.Value / 0.100m));
                }
            }
        }

        private void HandleEventSDXBurstOnInteractionModeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Commits the frequency to the binding only when the guard passes. The generator and table
        /// updates below run on every change, including changes made while the page is loading.
        /// </summary>
        private void HandleEventSDXFreqOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit SDXControl = (NumericEdit)sender;
            string[] SDXTag = SDXControl.Tag.ToString().Split(new char[] { ',' });
            short SDXIndex = Convert.ToInt16(SDXTag[1]);
            string SDXSource = SDXTag[2];

            if (SDXIndex >= 0 && SDXSource.Length > 0 && !tpgeXPDRSDX.LoadingPage)
            {
                SDXControl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }

            // Test modes at indices 0, 2 and 4 share this path, where each generator from "Gen A"
            // to "Gen F" gets the same frequency.
            if (tpgeXPDRSDX.cboTestMode.SelectedIndex == 0 || tpgeXPDRSDX.cboTestMode.SelectedIndex == 4 || tpgeXPDRSDX.cboTestMode.SelectedIndex == 2)
            {
                // Added 13/06/18: Different scheme for setting transponder gens frequency
                tpgeTransponder.SetFrequency("Gen A", SDXControl.Value);
                tpgeTransponder.SetFrequency("Gen B", SDXControl.Value);
                tpgeTransponder.SetFrequency("Gen C", SDXControl.Value);
                tpgeTransponder.SetFrequency("Gen D", SDXControl.Value);
                tpgeTransponder.SetFrequency("Gen E", SDXControl.Value);
                tpgeTransponder.SetFrequency("Gen F", SDXControl.Value);
            }

            if (tpgeXPDRSDX.ITable.Count > 0)
            {
                // With table entries and one of the same three modes, the generator frequency
                // scheme is applied again. The frequency field of every ITable element is then
                // rewritten from the single interrogation schema.
                if (tpgeXPDRSDX.cboTestMode.SelectedIndex == 0 || tpgeXPDRSDX.cboTestMode.SelectedIndex == 4 || tpgeXPDRSDX.cboTestMode.SelectedIndex == 2)
                {
                    // Added 06/06/18
                    TTG7000_XPDRMode_GensFrequency();

                    // Added 02/02/19: For any changes in the number of rows inside the Interrogation message is mandatory update the values of the interference message only
                    tpgeXPDRSDX.UpdateITable(mytools.ForEachElement, eXPDRSDXEditableFields.fldFrequency, true, tpgeXPDRSDX.GetSingleInterrSchema());
                }
            }
        }

        /// <summary>
        /// Starts or stops the burst from the switch, and sends nothing while the ITable is empty.
        /// With a spacing of zero or less, starting resets the frame counts, sends 0, waits through
        /// ElapsedTime(10) and sends 1, then begins the one-shot wait sized by BurstPulseDelay;
        /// stopping just sends 0. With a positive spacing, the on or off value is sent directly,
        /// with no reset, forced 0 or wait.
        /// </summary>
        private void HandleEventSDXBurstStartOnStateChanged(object sender, ActionEventArgs e)
        {
            // NOTE: The event is occurring even when the .Value and ._InteractionMode properties are assigned 
            Switch w = (Switch)sender;

            if (tpgeXPDRSDX.ITable.Count > 0)
            {
                if (tpgeXPDRSDX.numBurstSpacing.Value <= 0.0d)
                {
                    if (w.Value)
                    {
                        // Added 18/05/18: Prior to start the burst, we reset all the counters
                        FromUIToKernel.TransmitterSettings_ResetFrameCounts();

                        // Added 07/01/19: We are forcing to send a 0 value first to ensure that Start button is realeased
                        FromUIToKernel.TransmitterSettings_SetXPDRBurstOnOff(0x00);
                        mytools.ElapsedTime(10);

                        // Convert.ToByte turns true into 1, so this is the start command that
                        // follows the forced 0.
                        FromUIToKernel.TransmitterSettings_SetXPDRBurstOnOff(Convert.ToByte(w.Value));  // Start burst

                        // Modified 11/04/19 - we first start the one shoot counter if it is a single ISLS else we start the polling method
                        tpgeXPDRSDX.BeginDoWaitBurstOneShot((int)tpgeXPDRSDX.BurstPulseDelay());
                    }
                    else
                        // 11/04/19
                        FromUIToKernel.TransmitterSettings_SetXPDRBurstOnOff(Convert.ToByte(w.Value));  // Stop burst
                }
                else
                {
                    // 11/04/19
                    FromUIToKernel.TransmitterSettings_SetXPDRBurstOnOff(Convert.ToByte(w.Value));
                }
            }
        }

        // Added 08/07/19 (it is calling too from frmTSetting)        
        public void HandleEventReTransmission(bool sendittable, bool sendinterference)
        {
            // Passes its two flags straight through with true as the third argument. The removal
            // handler below calls XPDRSDX_SendSchemasToDSP with false in that place.
            XPDRSDX_SendSchemasToDSP(sendittable, sendinterference, true);
        }

        /// <summary>
        /// Commits the check box's Checked value to its binding and the data set; no transmitter
        /// call follows.
        /// </summary>
        private void HandleEventSDXDoubleOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox SDXSwitch = (CheckBox)sender;
            string[] SDXTag = SDXSwitch.Tag.ToString().Split(new char[] { ',' });
            short SDXIndex = Convert.ToInt16(SDXTag[1]);
            string SDXSource = SDXTag[2];     // Double

            if (SDXIndex >= 0 && SDXSource.Length > 0 && !tpgeXPDRSDX.LoadingPage)
            {
                SDXSwitch.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Sends one power value, repeated in a six-element array, to SetXPDRGensPower, and in some
        /// test modes also sets the interference power and deviation range. The Tag is parsed, so a
        /// malformed Tag throws, but its index and source are never checked. While SDX_RF_OUT_CW is
        /// true nothing is sent, though the wait cursor is still shown and restored.
        /// </summary>
        private void HandleEventSDXPowerOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit SDXControl = (NumericEdit)sender;
            string[] SDXTag = SDXControl.Tag.ToString().Split(new char[] { ',' });
            short SDXIndex = Convert.ToInt16(SDXTag[1]);
            string SDXSource = SDXTag[2];

            this.Cursor = Cursors.WaitCursor;

            if (SDX_RF_OUT_CW == false)
            {
                // 08/02/19: Added the aggregation of the value retrieved by GetAntennaPwrSwitch to fix an error related to ready 2020-1 hardware
                double[] vPower;
                vPower = new double[] { SDXControl.Value, SDXControl.Value, SDXControl.Value, SDXControl.Value, SDXControl.Value, SDXControl.Value };
                // In test mode 4 the switch argument is byte.MinValue, which is 0. Every other
                // mode takes it from GetAntennaPwrSwitch, using this power, TxReleaseNumber and
                // the Ready25ByEProcessor entry chosen by WhichEProcessor.
                SetXPDRGensPower(vPower, tpgeXPDRSDX.cboTestMode.SelectedIndex != 4 ? mytools.GetAntennaPwrSwitch(TxReleaseNumber, Ready25ByEProcessor[(int)WhichEProcessor], SDXControl.Value, byte.MinValue) : byte.MinValue);

                // 05/02/19: Avoid second instrument instance of transponder calling if the ComboBox.SelectedText is null
                if (tpgeXPDRSDX.cboTestMode.SelectedItem != null)
                {
                    // Interference power and deviation range are updated only when an item is
                    // selected and the mode index is neither 1 nor 2.
                    if (tpgeXPDRSDX.cboTestMode.SelectedIndex != 1 && tpgeXPDRSDX.cboTestMode.SelectedIndex != 2)
                    {
                        tpgeXPDRSDX.SetInterferencePower(SDXControl.Value);             // 14/02/18

                        tpgeXPDRSDX.SetPowerDevRange(SDXControl.Value);                 // 06/06/18
                    }
                }
            }

            // The cursor returns to Hand when touch controls are active, otherwise to Default.
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        // Added 21/02/18
        private void HandleEventSDXPwrBottomOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit sdxControl = (NumericEdit)sender;

            this.Cursor = Cursors.WaitCursor;

            double[] vPower = new double[] { sdxControl.Value, sdxControl.Value, sdxControl.Value, sdxControl.Value, sdxControl.Value, sdxControl.Value };
            SetXPDRGensPower(vPower, tpgeXPDRSDX.cboTestMode.SelectedIndex != 4 ? mytools.GetAntennaPwrSwitch(TxReleaseNumber, Ready25ByEProcessor[(int)WhichEProcessor], sdxControl.Value, byte.MinValue) : byte.MinValue);
            
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Background loop that requests periodic rate data with SquitterDataRateMask once per
        /// cycle. Each run makes at least one request. After CancelAsync sets CancellationPending,
        /// e.Cancel is set and the loop ends after that cycle's one-second sleep.
        /// </summary>
        private void HandleEventSDXPeriodicGetRateDataOnDoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            while (!e.Cancel)
            {
                FromUIToKernel.TransmitterSettings_GetXPDRPeriodicGetRateData(tpgeXPDRSDX.SquitterDataRateMask);
                if (worker.CancellationPending) e.Cancel = true;
                System.Threading.Thread.Sleep(1000);
            }
        }

        // 21/01/19
        private void PopulateSDXITableGrid()
        {
            // Rebuilds the grid from the interrogation data table, selects the ModeS table entry
            // row and copies its power and the page's display settings into the ITable display
            // row. ModeSTableEntry counts from 1, so an entry of 1 selects grid row 0. It must lie
            // between 1 and the row count, or the row lookup below throws.
            Int16 ischema = (Int16)(tpgeXPDRSDX.ModeSTableEntry - 1);       // Index starts in zero
            double ispa = 0.0;
            // One buffer, sized to the grid's column count, is refilled for each data row. The
            // grid needs at least 42 columns, because index 41 is written.
            string[] itableRow = new string[tpgeXPDRSDXITable.dgdTransmitter.Columns.Count];

            // Added 12/06/19 - Let the user known that app is doing some process
            this.Cursor = Cursors.WaitCursor;

            tpgeXPDRSDXITable.dgdTransmitter.Rows.Clear();

            // An empty filter with the sort "Number ASC" returns every row, ordered by the Number
            // column.
            DataRow[] interrFoundRows = tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.InterrTable].Select("", "Number ASC");

            for (int idx = 0; idx < interrFoundRows.Length; idx++)
            {
                itableRow[0] = Convert.ToString(interrFoundRows[idx][0]);
                itableRow[1] = Convert.ToString(interrFoundRows[idx][1]);
                itableRow[2] = Convert.ToString(interrFoundRows[idx][2]);
                itableRow[3] = Convert.ToString(interrFoundRows[idx][3]);
                // Columns 4 and 5 hold integers shown as six-digit upper-case hex, so 255 becomes
                // "FF" and then "0000FF". The cast throws unless the stored value is an Int32.
                itableRow[4] = Convert.ToString((int)interrFoundRows[idx][4], 16).ToUpper().PadLeft(6, '0');
                itableRow[5] = Convert.ToString((int)interrFoundRows[idx][5], 16).ToUpper().PadLeft(6, '0');
                itableRow[6] = Convert.ToString(interrFoundRows[idx][6]);
                itableRow[7] = Convert.ToString(interrFoundRows[idx][7]);
                // When Ready25ByEProcessor[1] is true, column 8 must hold a double and is shown
                // with one decimal in invariant culture, so 12.36 becomes "12.4". Otherwise the
                // value is converted as stored.
                itableRow[8] = Convert.ToString(Ready25ByEProcessor[1] == true ? ((double)interrFoundRows[idx][8]).ToString("F1", System.Globalization.CultureInfo.InvariantCulture) : interrFoundRows[idx][8]);
                itableRow[9] = Convert.ToString(interrFoundRows[idx][9]);
                itableRow[10] = Convert.ToString(interrFoundRows[idx][10]);
                itableRow[11] = Convert.ToString(interrFoundRows[idx][11]);
                itableRow[12] = Convert.ToString(interrFoundRows[idx][12]);
                itableRow[13] = Convert.ToString(interrFoundRows[idx][13]);
                itableRow[14] = Convert.ToString(interrFoundRows[idx][14]);
                itableRow[15] = Convert.ToString(interrFoundRows[idx][15]);
                itableRow[16] = Convert.ToString(interrFoundRows[idx][16]);
                itableRow[17] = Convert.ToString(interrFoundRows[idx][17]);
                itableRow[18] = Convert.ToString(interrFoundRows[idx][18]);
                itableRow[19] = Convert.ToString(interrFoundRows[idx][19]);
                itableRow[20] = Convert.ToString(interrFoundRows[idx][20]);
                itableRow[21] = Convert.ToString(interrFoundRows[idx][21]);
                itableRow[22] = Convert.ToString(interrFoundRows[idx][22]);
                itableRow[23] = Convert.ToString(interrFoundRows[idx][23]);
                itableRow[24] = Convert.ToString(interrFoundRows[idx][24]);
                itableRow[25] = Convert.ToString(interrFoundRows[idx][25]);
                itableRow[26] = Convert.ToString(interrFoundRows[idx][26]);
                itableRow[27] = Convert.ToString(interrFoundRows[idx][27]);
                itableRow[28] = Convert.ToString(interrFoundRows[idx][28]);
                itableRow[29] = Convert.ToString(interrFoundRows[idx][29]);
                itableRow[30] = Convert.ToString(interrFoundRows[idx][30]);
                itableRow[31] = Convert.ToString(interrFoundRows[idx][31]);
                itableRow[32] = Convert.ToString(interrFoundRows[idx][32]);
                itableRow[33] = Convert.ToString(interrFoundRows[idx][33]);
                itableRow[34] = Convert.ToString(interrFoundRows[idx][34]);
                itableRow[35] = Convert.ToString(interrFoundRows[idx][35]);
                itableRow[36] = Convert.ToString(interrFoundRows[idx][36]);
                itableRow[37] = Convert.ToString(interrFoundRows[idx][37]);
                itableRow[38] = Convert.ToString(interrFoundRows[idx][38]);
                itableRow[39] = Convert.ToString(interrFoundRows[idx][39]);
                itableRow[41] = Convert.ToString(interrFoundRows[idx][41]);
                itableRow[40] = Convert.ToString(interrFoundRows[idx][40]);

                tpgeXPDRSDXITable.dgdTransmitter.Rows.Add(itableRow);
            }

            // Added 20/06/19 - The selection mode is not disable but we don't need the highlight
            tpgeXPDRSDXITable.dgdTransmitter.ClearSelection();

            // ModeS Index Cell Row changed and forcing to update ITable values with those ones present in the ModeSTable Entry 
            if (tpgeXPDRSDXITable.dgdTransmitter.Rows.Count > 0)
            {
                // After the selection was cleared, only the ModeS table entry row is marked
                // selected and made the current row.
                tpgeXPDRSDXITable.dgdTransmitter.Rows[ischema].Selected = true;
                tpgeXPDRSDXITable.dgdTransmitter.CurrentCell = tpgeXPDRSDXITable.dgdTransmitter.Rows[ischema].Cells[0];

                // Update the values
                DataRow iremote = tpgeXPDRSDXITable.dataSetITable.Tables[(int)eXPDRSDXITableDataSetTables.Display].Rows[0];

                // Display row 0 of the ITable data set is changed between BeginEdit and EndEdit,
                // so the power, frequency, both cable losses and PRF are written within a single
                // edit.
                iremote.BeginEdit();        // 05/02/19

                // A Power cell whose text does not parse as a double, such as an empty string,
                // yields -20.0, and column 9 of the display row receives the result.
                ispa = double.TryParse(tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Power, ischema].Value.ToString(), out ispa) ? ispa : -20.0d;
                iremote[9] = ispa;
                // Frequency, top and bottom cable loss, and PRF are taken from row 0 of the page's
                // own display table.
                iremote[(int)eXPDRSDXITableDisplayTableCols.Frequency] = tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Display].Rows[0][(int)eXPDRSDXDisplaytableCols.Frequency];
                iremote[(int)eXPDRSDXITableDisplayTableCols.CableLoss] = tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Display].Rows[0][(int)eXPDRSDXDisplaytableCols.CableLoss];
                iremote[(int)eXPDRSDXITableDisplayTableCols.CableLossBot] = tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Display].Rows[0][(int)eXPDRSDXDisplaytableCols.CableLossBot];
                iremote[(int)eXPDRSDXITableDisplayTableCols.PRF] = tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Display].Rows[0][(int)eXPDRSDXDisplaytableCols.PRF];

                iremote.EndEdit();        // 06/02/19
            }

            // Controls are enabled when at least one row exists, and the sync control only when
            // there are two rows or more.
            tpgeXPDRSDXITable.SetEnableControls(tpgeXPDRSDXITable.dgdTransmitter.Rows.Count > 0 ? true : false);
            tpgeXPDRSDXITable.SetEnableSyncControl(tpgeXPDRSDXITable.dgdTransmitter.Rows.Count > 1 ? true : false);

            // 12/06/19
            this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        // Modified 15/01/19 - modified to making interface touchscreen friendly
        private void HandleEventSDXITableModeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // When the table mode combo changes, this rebuilds the mask list of the matching
            // softkey, handles the pending action and pushes the current row's message type.
            // SDXTagValue joins the name of the eXPDRSDXITableDataSetTables member equal to
            // SDXIndex, a dot and the source. With no such member, Enum.GetName returns null and
            // the text starts with the dot.
            Type rc = typeof(eXPDRSDXITableDataSetTables);

            ComboBox SDXSwitch = (ComboBox)sender;
            string[] SDXTag = SDXSwitch.Tag.ToString().Split(new char[] { ',' });
            short SDXIndex = Convert.ToInt16(SDXTag[1]);
            string SDXSource = SDXTag[2];
            String SDXTagValue = Enum.GetName(rc, SDXIndex) + "." + SDXSource;

            System.Collections.ArrayList vland;
            int ij, ik;
            SoftKey usynchcontrol;

            EVMENIADiscreteNumeric updcontrol;               // 08/01/19
            EVMENIADiscreteIncrementTextBox updcontroltxt;     // 08/01/19

            if (SDXIndex >= 0 && SDXSource.Length > 0 && !tpgeXPDRSDXITable.LoadingPage)
            {
                // Searches the paged softkey collections for the first softkey whose
                // Control.Source equals SDXTagValue; only that softkey is updated.
                for (ij = 0; ij < collectionSoftkeyByMenuSplittedinPages.Count; ij++)
                {
                    vland = (System.Collections.ArrayList)collectionSoftkeyByMenuSplittedinPages[ij];

                    for (ik = 0; ik < vland.Count; ik++)
                    {
                        usynchcontrol = (SoftKey)vland[ik];

                        if (usynchcontrol.Control.Source == SDXTagValue)
                        {
                            usynchcontrol.Control.Items = new System.Collections.ArrayList();
                            usynchcontrol.Control.Items = tpgeXPDRSDXITable.GetCollectionMaskName();

                            // The first mask becomes the initial value, so an empty list from
                            // GetCollectionMaskName throws here.
                            usynchcontrol.Control.InitialValue = usynchcontrol.Control.Items[0].ToString();
                            usynchcontrol.Control.NItems = usynchcontrol.Control.Items.Count;

                            // The attached control is matched by type name, so only these two
                            // control types get their lists refilled and the initial value
                            // selected. Any other sender is left unchanged.
                            if (usynchcontrol.Control.Sender != null && usynchcontrol.Control.Sender.GetType().Name == "EVMENIADiscreteNumeric")
                            {
                                updcontrol = (EVMENIADiscreteNumeric)usynchcontrol.Control.Sender;
                                updcontrol.List.Items.Clear();
                                updcontrol.List.Items.AddRange(usynchcontrol.Control.Items.ToArray());
                                updcontrol.List.SelectedItem = usynchcontrol.Control.InitialValue;
                                updcontrol.List.SelectedIndex = usynchcontrol.Control.Items.IndexOf(usynchcontrol.Control.InitialValue);
                            }

                            if (usynchcontrol.Control.Sender != null && usynchcontrol.Control.Sender.GetType().Name == "EVMENIADiscreteIncrementTextBox")
                            {
                                updcontroltxt = (EVMENIADiscreteIncrementTextBox)usynchcontrol.Control.Sender;
                                updcontroltxt.List.Items.Clear();
                                updcontroltxt.List.Items.AddRange(usynchcontrol.Control.Items.ToArray());
                                updcontroltxt.List.SelectedItem = usynchcontrol.Control.InitialValue;
                                updcontroltxt.List.SelectedIndex = usynchcontrol.Control.Items.IndexOf(usynchcontrol.Control.InitialValue);
                            }

                            // 17/11/19 Remember that softkey is a structure (not a class!)
                            vland[ik] = usynchcontrol;
                            // Writing the modified value back into the ArrayList and then the
                            // outer collection makes the changes stick, because unboxing the
                            // struct gave the loop a copy.
                            collectionSoftkeyByMenuSplittedinPages[ij] = vland;

                            UpdateSourceCollection(usynchcontrol);

                            // Pushing both counters past their limits ends the inner and outer
                            // loops after the first match.
                            ik = vland.Count + 1;
                            ij = collectionSoftkeyByMenuSplittedinPages.Count + 1;
                        }
                    }
                }

                // Unlike the check-box handlers, this one handles the pending action whatever the
                // current menu is.
                switch (tpgeXPDRSDXITable.actionEvent)
                {
                    case eActionEvent.Refresh:
                        // Added 16/09/19
                        RefreshSplitCollectionButtonOptionsInPages(true);
                        break;
                    case eActionEvent.Completed:
                        AuthorizedRefreshPages = true;
                        break;
                }
                tpgeXPDRSDXITable.actionEvent = eActionEvent.Nothing;

                // Added 13/09/19
                if (tpgeXPDRSDX.ITable.Count > 0 && !tpgeXPDRSDXITable.changingRow && !tpgeXPDRSDXITable.LoadingPage && tpgeXPDRSDXITable.dgdTransmitter.Rows.Count > 0 && tpgeXPDRSDXITable.dgdTransmitter.CurrentRow != null && tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Mode, tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index].Value != null)
                {
                    // The row update runs only when the grid has a current row with a Mode value
                    // and no row change or page load is in progress. The grid row index is passed
                    // directly as the ITable position.
                    tpgeXPDRSDX.UpdateITable(tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index, eXPDRSDXEditableFields.fldMessageType, true, tpgeXPDRSDXITable.GetSingleInterrSchema(tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index));
                }
            }
        }

        // 17/12/19 - Fixing the problem regarding the loss of the selected value when a new item is selected
        private void HandleEventSDXITableMasksOnSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox SDXSwitch = (ComboBox)sender;

            // Softkey enabling is refreshed on every mask change, before any guard. The message
            // type is pushed only when no row change, page load or message type change is in
            // progress.
            ThruCollectionForEnablingSoftKeys();

            // 10/02/19 - ChangingMessageType is set to true when XPDR_Trigger_Received method is not processing its data received
            if (tpgeXPDRSDX.ITable.Count > 0 && !tpgeXPDRSDXITable.changingRow && !tpgeXPDRSDXITable.LoadingPage && !tpgeXPDRSDXITable.ChangingMessageType && tpgeXPDRSDXITable.dgdTransmitter.Rows.Count > 0 && tpgeXPDRSDXITable.dgdTransmitter.CurrentRow != null && tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Mode, tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index].Value != null)
            {
                // FindIndex maps the grid's current row to the ITable entry whose RowIndex matches
                // it. When nothing matches it returns -1, which is passed on unchanged.
                tpgeXPDRSDX.UpdateITable(tpgeXPDRSDX.ITable.FindIndex(it => it.RowIndex == (Int16)tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index), eXPDRSDXEditableFields.fldMessageType, true, tpgeXPDRSDXITable.GetSingleInterrSchema(tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index));
            }
        }

        // Added 07/01/19 - ITable - aaOrig changed" event
        private void HandleEventSDXITableAAOrigOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Commits the edited value to its binding and the data set. This handler and the aaInt
            // handler below have no LoadingPage check, so unlike the other guarded handlers they
            // also run while the page is loading.
            NumericEdit SDXControl = (NumericEdit)sender;
            string[] SDXTag = SDXControl.Tag.ToString().Split(new char[] { ',' });
            short SDXIndex = Convert.ToInt16(SDXTag[1]);
            string SDXSource = SDXTag[2];

            if (SDXIndex >= 0 && SDXSource.Length > 0)
            {
                SDXControl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        // Added 07/01/19 - ITable - aaInt changed" event
        private void HandleEventSDXITableAAIntOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Performs the same commit as the aaOrig handler, for its own bound field.
            NumericEdit SDXControl = (NumericEdit)sender;
            string[] SDXTag = SDXControl.Tag.ToString().Split(new char[] { ',' });
            short SDXIndex = Convert.ToInt16(SDXTag[1]);
            string SDXSource = SDXTag[2];

            if (SDXIndex >= 0 && SDXSource.Length > 0)
            {
                SDXControl.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
            }
        }

        // Added 20/08/19 - When a double click on the grid, the call ed Interrogation Message Editor has to be raised!
        private void HandleEventSDXITableGridOnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on any cell is forwarded to the option-button click handler as if
            // cmdMEFields had been clicked; the cell and row arguments are ignored.
            if (tpgeXPDRSDXITable != null)
            {
                HandleOnClickOnButtonOptionEvent(tpgeXPDRSDXITable.cmdMEFields, new System.EventArgs());
            }
        }

        // 16/09/19
        private void HandleEventSDXITableRemoveOnTextChanged(object sender, EventArgs e)
        {
            // Removes the current grid row when the button's text changes, but only when the text
            // contains "Removing". The final reset to "Remove" raises TextChanged again, and since
            // that text does not match, the second call does nothing.
            Button itable = (Button)sender;
            DialogResult iresult;
            string imessage;

            int ivalue = 0;     // 12/08/19

            try
            {
                if (itable.Text.ToString().Contains("Removing") == true)
                {
                    if (tpgeXPDRSDXITable.dgdTransmitter.CurrentRow != null)
                    {
                        // We cannot have an empty ITable so the minimum number of rows must be one
                        if (tpgeXPDRSDXITable.dgdTransmitter.Rows.Count > 1)
                        {
                            // Formatting message
                            imessage = "Are you sure want to remove the message " + tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.Name, tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index].Value.ToString() + "?";
                            // The prompt names the current row's Name cell. Only Yes goes on to
                            // remove the row; any other answer skips straight to the text reset.
                            iresult = MessageBox.Show(imessage, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (iresult == DialogResult.Yes)
                            {
                                // Added 13/09/19
                                if (tpgeXPDRSDX.ITable.Count > 0 && !tpgeXPDRSDXITable.changingRow && tpgeXPDRSDXITable.dgdTransmitter.Rows.Count > 0 && tpgeXPDRSDXITable.dgdTransmitter.CurrentRow != null && tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PRF, tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index].Value != null)
                                {
                                    // The ITable entry for the row is cleared before the grid row
                                    // is removed, while CurrentRow still points at it.
                                    tpgeXPDRSDX.UpdateITable(tpgeXPDRSDX.ITable.FindIndex(it => it.RowIndex == (Int16)tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index), eXPDRSDXEditableFields.fldClearTable, false, null);
                                }

                                // Remove from grid
                                tpgeXPDRSDXITable.dgdTransmitter.Rows.Remove(tpgeXPDRSDXITable.dgdTransmitter.CurrentRow);

                                // Hide table
                                tpgeXPDRSDXITable.SetOneRowTable();

                                // When the current-row guard holds, each remaining row's message
                                // type is pushed again. Every row's NInterval is renumbered from 1
                                // in grid order, so removing the second of three rows leaves rows
                                // numbered "1" and "2".
                                for (ivalue = 0; ivalue < tpgeXPDRSDXITable.dgdTransmitter.Rows.Count; ivalue++)
                                {
                                    // Added 13/09/19
                                    if (tpgeXPDRSDX.ITable.Count > 0 && !tpgeXPDRSDXITable.changingRow && tpgeXPDRSDXITable.dgdTransmitter.Rows.Count > 0 && tpgeXPDRSDXITable.dgdTransmitter.CurrentRow != null && tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PRF, tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index].Value != null)
                                    {
                                        tpgeXPDRSDX.UpdateITable(tpgeXPDRSDX.ITable.FindIndex(it => it.RowIndex == (Int16)ivalue), eXPDRSDXEditableFields.fldMessageType, false, tpgeXPDRSDXITable.GetSingleInterrSchema(ivalue));
                                    }
                                    tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.NInterval, ivalue].Value = ((Int16)(ivalue + 1)).ToString();
                                }

                                // Re-send data because If the only row that remains is 0, it is 1 and it needs to be 0
                                if (tpgeXPDRSDX.ITable.Count > 0 && !tpgeXPDRSDXITable.changingRow && tpgeXPDRSDXITable.dgdTransmitter.Rows.Count > 0 && tpgeXPDRSDXITable.dgdTransmitter.CurrentRow != null && tpgeXPDRSDXITable.dgdTransmitter[(int)eXPDRSDXITableDataGrid.PRF, tpgeXPDRSDXITable.dgdTransmitter.CurrentRow.Index].Value != null)
                                {
                                    // After renumbering, the schemas are sent again with both
                                    // flags true and false as the third argument, unlike
                                    // HandleEventReTransmission.
                                    XPDRSDX_SendSchemasToDSP(true, true, false);
                                }

                                // Empty table?
                                if (tpgeXPDRSDXITable.dgdTransmitter.Rows.Count <= 0)
                                {
                                    tpgeXPDRSDXITable.SetEnableControls(false);
                                    ThruCollectionForEnablingSoftKeys();
                                }

                                // At most one row left so no point to check the Synch button
                                if (tpgeXPDRSDXITable.dgdTransmitter.Rows.Count <= 1)
                                {
                                    // With one row or none left, the sync control is disabled and
                                    // softkey enabling is refreshed.
                                    tpgeXPDRSDXITable.SetEnableSyncControl(false);
                                    ThruCollectionForEnablingSoftKeys();
                                }
                            }
                        }
                        else
                        {
                            // Added 13/09/19
                            TTGInterface_Messages(DateTime.Now.ToString() + " - Transponder>>Transponder Test>>Interrogation Table>>Invalid operation. At least one row must have the table.", false);
                        }
                    }

                    // The button text, and column 6 of the first row of table 0, return to
                    // "Remove" whether or not a row was removed. That includes the cases where the
                    // user declined or only one row existed.
                    itable.Text = "Remove";
                    currentDataSet.Tables[0].Rows[0][6] = "Remove";
                }
            }
            catch (Exception ex)
            {
                // Added 15/08/19
                string lastError = ex.Message;
            }
        }
    }
}
