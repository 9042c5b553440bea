/*
 * Connects the ATCRBS pulse panel, the Mode S pulse panel and the random schema panel of the main
 * form to the scenario data. Most handlers read their control's Tag as "row,column,name" and
 * ignore the event while their panel reports it is loading. Otherwise they push the control's
 * value into its data binding, commit the bound data set with AcceptChanges, and pass the value as
 * text to a currentScenario update method with a fixed number as the first argument. Transmitter
 * selection and reset handlers work the other way: RefreshATCRBSControls or RefreshModeSControls
 * read the chosen transmitter's rows back into the panel. UpdateRandomSchemaFromScenario copies
 * random schema columns from the scenario into two display rows of the schema data set.
 */
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System;
using System.Data;
using System.Windows.Forms;
using AlvaLor;
using TPGEUtilities;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region ATCRBS Pulse Panel
        /// <summary>
        /// Handles a change of the ATCRBS rise/fall selection and copies the chosen item text into
        /// the scenario and, if present, the main screen. The Tag must hold at least three
        /// comma-separated parts. Part 1 must parse as Int16, or Convert.ToInt16 throws a
        /// FormatException or OverflowException. Fewer than three parts throws
        /// IndexOutOfRangeException, and a null Tag throws NullReferenceException. For example, a
        /// Tag of "0,4,RiseFall" gives col 4 and name "RiseFall".
        /// </summary>
        private void HandleEventPRiseFallOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox tmpCombo = (ComboBox)sender;
            string[] strArray = tmpCombo.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];

            // Nothing is written while tcasATCRBSPulse.LoadingPulsePage is true, or when the
            // column is negative or the name is empty. So value changes made during page loading
            // never reach the data set or the scenario.
            if (col >= 0 && thisColumnName.Length > 0 && !tcasATCRBSPulse.LoadingPulsePage)
            {
                // The binding must be written before AcceptChanges. Otherwise the data set would
                // commit the old value and the new selection would only exist in the control.
                tmpCombo.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();

                // The same rise/fall text is stored twice, under 18 and then under 19, both with
                // 0x02 as the third argument. The Mode S handler stores it under the same two
                // numbers in the opposite order. The record is chosen by the current index of the
                // transmitter combo box, not by its text.
                currentScenario.UpdatePulseData(18, tcasATCRBSPulse.cboTxID.SelectedIndex, 0x02, tmpCombo.SelectedItem.ToString());
                currentScenario.UpdatePulseData(19, tcasATCRBSPulse.cboTxID.SelectedIndex, 0x02, tmpCombo.SelectedItem.ToString());
                // The main screen is optional, so the scenario is updated even when tcasmainScreen
                // is null. Here it receives the transmitter's text rather than its index.
                if (tcasmainScreen != null)
                {
                    tcasmainScreen.SetRiseFall(tcasATCRBSPulse.cboTxID.SelectedItem.ToString(), tmpCombo.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// Loads the pulse, delta width, delta position, delta amplitude and pulse enable rows for
        /// the transmitter text stxid. It passes the item array of the first row of each into the
        /// ATCRBS panel's display table in that order. If any lookup returns an empty array, the
        /// [0] access throws IndexOutOfRangeException before the panel is touched.
        /// </summary>
        private void RefreshATCRBSControls(string stxid)
        {
            DataRow[] dRowPulse = currentScenario.GetATCRBSPulse(stxid);
            DataRow[] dRowWidth = currentScenario.GetATCRBSPulseDeltaWidth(stxid);
            DataRow[] dRowPosition = currentScenario.GetATCRBSPulseDeltaPosition(stxid);
            DataRow[] dRowAmplitude = currentScenario.GetATCRBSPulseDeltaAmplitude(stxid);
            DataRow[] dRowPulseEnable = currentScenario.GetATCRBSPulseEnable(stxid);

            // Only the first matching row of each lookup is shown. Any further rows for the same
            // transmitter are ignored.
            tcasATCRBSPulse.UpdateDisplayTable(dRowPulse[0].ItemArray,
                                               dRowWidth[0].ItemArray,
                                               dRowPosition[0].ItemArray,
                                               dRowAmplitude[0].ItemArray,
                                               dRowPulseEnable[0].ItemArray);
        }

        /// <summary>
        /// Handles a change of the ATCRBS transmitter selection by redisplaying that transmitter's
        /// pulse data. It then acts on whichever action the panel recorded in actionEvent.
        /// </summary>
        private void HandleEventPulseTxIDOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox tmpCombo = (ComboBox)sender;
            string[] strArray = tmpCombo.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];
            // The load guard also covers the actionEvent handling. A selection change made while
            // LoadingPulsePage is true therefore leaves actionEvent as it was, for a later event
            // to consume.
            if (col >= 0 && thisColumnName.Length > 0 && !tcasATCRBSPulse.LoadingPulsePage)
            {
                // The lookup uses the selected item's text. The per-field edit handlers instead
                // use cboTxID.SelectedIndex when writing.
                RefreshATCRBSControls(tmpCombo.SelectedItem.ToString());

                // TxIDOnSelect refreshes the split collection button options in the pages right
                // away. CollectionIDOnSelect only sets AuthorizedRefreshPages for later use. Any
                // other value does neither.
                switch (tcasATCRBSPulse.actionEvent)
                {
                    case eActionEvent.TxIDOnSelect:
                        RefreshSplitCollectionButtonOptionsInPages(true);
                        break;
                    case eActionEvent.CollectionIDOnSelect:
                        AuthorizedRefreshPages = true;
                        break;
                }

                // The action is reset after a single use. Without this, the next ordinary
                // selection change would repeat the page refresh or set the flag again.
                tcasATCRBSPulse.actionEvent = eActionEvent.NoAction;
            }
        }

        /// <summary>
        /// Stores a changed ATCRBS pulse width. Tag part 0 is the pulse row and part 1 is the
        /// column. For example, a Tag of "2,1,Width" sends row 2 to UpdatePulseWidthData under 20
        /// for the selected transmitter index. The value is sent as text from
        /// NumericEdit.Value.ToString().
        /// </summary>
        private void HandleEventPulseWidthOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit currentNumericEdit = (NumericEdit)sender;
            string[] strArray = currentNumericEdit.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];
            // The row is parsed after the column and name. A non-numeric row part still throws
            // here even though the guard below never tests the row.
            var row = Convert.ToInt16(strArray[0]);

            if (col >= 0 && thisColumnName.Length > 0 && !tcasATCRBSPulse.LoadingPulsePage)
            {
                currentNumericEdit.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();

                // Width, position, amplitude and enable edits share this handler shape. They
                // differ only in the update method and the fixed first argument: 20, 21, 22 and 23
                // for ATCRBS, and 24 to 27 for Mode S.
                currentScenario.UpdatePulseWidthData(20, tcasATCRBSPulse.cboTxID.SelectedIndex, row, currentNumericEdit.Value.ToString());     
            }
        }

        /// <summary>
        /// Stores a changed ATCRBS pulse position for the row in Tag part 0. It follows the same
        /// guard, write-back and commit order as the width handler.
        /// </summary>
        private void HandleEventPulsePosOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit currentNumericEdit = (NumericEdit)sender;
            string[] strArray = currentNumericEdit.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];
            var row = Convert.ToInt16(strArray[0]);

            if (col >= 0 && thisColumnName.Length > 0 && !tcasATCRBSPulse.LoadingPulsePage)
            {
                currentNumericEdit.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();

                // Position edits go to UpdatePulsePosData under 21, keyed by the selected
                // transmitter index and the row from the Tag.
                currentScenario.UpdatePulsePosData(21,
                    tcasATCRBSPulse.cboTxID.SelectedIndex, row, currentNumericEdit.Value.ToString());
            }
        }

        /// <summary>
        /// Stores a changed ATCRBS pulse power value for the row in Tag part 0. The guard,
        /// write-back and commit steps are the same as in the width and position handlers.
        /// </summary>
        private void HandleEventPulsePwrOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit currentNumericEdit = (NumericEdit)sender;
            string[] strArray = currentNumericEdit.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];
            var row = Convert.ToInt16(strArray[0]);

            if (col >= 0 && thisColumnName.Length > 0 && !tcasATCRBSPulse.LoadingPulsePage)
            {
                currentNumericEdit.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();

                // Power edits go to UpdatePulsePwrData under 22, keyed by the selected transmitter
                // index and the row from the Tag.
                currentScenario.UpdatePulsePwrData(22,
                                            tcasATCRBSPulse.cboTxID.SelectedIndex, row, currentNumericEdit.Value.ToString());
            }
        }

        /// <summary>
        /// Stores whether an ATCRBS pulse row is switched on. The check box's bound "Checked" value
        /// is written back first, so the data set holds the same state that is sent to the
        /// scenario.
        /// </summary>
        private void HandleEventPulseOnOffOnCheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox cBox = (CheckBox)sender;
            string[] strArray = cBox.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];
            var row = Convert.ToInt16(strArray[0]);

            if (col >= 0 && thisColumnName.Length > 0 && !tcasATCRBSPulse.LoadingPulsePage)
            {
                cBox.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();

                // The state is sent as bool.ToString(), so the scenario receives "True" or
                // "False".
                currentScenario.UpdatePulseEnableData(23,
                                                        tcasATCRBSPulse.cboTxID.SelectedIndex, row, cBox.Checked.ToString());
            }
        }

        /// <summary>
        /// Runs a reset when the button text changes to something containing "Resetting". It
        /// reinitializes the ATCRBS pulse tables for the selected transmitter index, redisplays
        /// them, and then puts "Reset" back on the button and into column 59 of the first row of
        /// table 0.
        /// </summary>
        private void HandleEventPulseInfoResetOnTextChanged(object sender, System.EventArgs e)
        {
            Button currentButton = (Button)sender;
            try
            {
                // Setting the text back to "Reset" raises TextChanged again. That second call does
                // not contain "Resetting", so it does nothing, and the handler does not loop.
                if (currentButton.Text.ToString().Contains("Resetting"))
                {
                    if (currentScenario != null)
                    {
                        // The tables are initialized by index but redisplayed by the selected
                        // item's text, so both must refer to the same transmitter.
                        currentScenario.InitializeATCRBSPulseInfoTables(tcasATCRBSPulse.cboTxID.SelectedIndex);
                        RefreshATCRBSControls(tcasATCRBSPulse.cboTxID.SelectedItem.ToString());
                    }
                    // When currentScenario is null, the reset is skipped but the button and data
                    // set are still returned to "Reset".
                    currentButton.Text = "Reset";
                    currentDataSet.Tables[0].Rows[0][59] = "Reset";
                }
            }
            catch (Exception ex)
            {
                // If initialization or refresh throws, the button and data set are still returned
                // to "Reset". This keeps the button from staying in the "Resetting" state. The
                // exception is not passed on.
                string strStackTraceInfo = ex.Message;
                currentButton.Text = "Reset";
                currentDataSet.Tables[0].Rows[0][59] = "Reset";

            }
        }
        #endregion

        #region ModeS Pulse Panel
        /// <summary>
        /// Stores a changed Mode S reply value for the selected transmitter index. It calls
        /// UpdatePulseData under 19 with 0x01 as the third argument, and the Tag row is not used.
        /// </summary>
        private void HandleEventMSPReplyOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit currentNumericEdit = (NumericEdit)sender;
            string[] strArray = currentNumericEdit.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];

            if (col >= 0 && thisColumnName.Length > 0 && !tcasModeSPulse.LoadingPulsePage)
            {
                currentNumericEdit.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();

                // The number 19 with 0x01 here shares UpdatePulseData with the rise/fall writes,
                // which use 19 and 18 with 0x02.
                currentScenario.UpdatePulseData(19,
                                                   tcasModeSPulse.cboTxID.SelectedIndex, 0x01, currentNumericEdit.Value.ToString());
            }
        }

        /// <summary>
        /// Mode S version of the rise/fall handler. It is gated on tcasModeSPulse.LoadingPulsePage
        /// and uses the Mode S transmitter combo box.
        /// </summary>
        private void HandleEventMSPRiseFallOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox tmpCombo = (ComboBox)sender;
            string[] strArray = tmpCombo.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];

            if (col >= 0 && thisColumnName.Length > 0 && !tcasModeSPulse.LoadingPulsePage)
            {
                tmpCombo.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();

                // The chosen text is stored under 19 first and then under 18, both with 0x02. This
                // is the same pair the ATCRBS handler writes.
                currentScenario.UpdatePulseData(19,
                                                   tcasModeSPulse.cboTxID.SelectedIndex, 0x02, tmpCombo.SelectedItem.ToString());

                currentScenario.UpdatePulseData(18,
                                                   tcasModeSPulse.cboTxID.SelectedIndex, 0x02, tmpCombo.SelectedItem.ToString());
                // The main screen gets the Mode S transmitter's text and the rise/fall text, only
                // when tcasmainScreen exists.
                if(tcasmainScreen != null)
                {
                    tcasmainScreen.SetRiseFall(tcasModeSPulse.cboTxID.SelectedItem.ToString(), tmpCombo.SelectedItem.ToString());
                }
            }
        }

        /// <summary>
        /// Mode S counterpart of RefreshATCRBSControls. It uses the Mode S lookups and panel, feeds
        /// the five first rows in the same order, and throws the same way when a lookup is empty.
        /// </summary>
        private void RefreshModeSControls(string stxid)
        {
            DataRow[] dRowPulse = currentScenario.GetModeSPulse(stxid);
            DataRow[] dRowWidth = currentScenario.GetModeSPulseDeltaWidth(stxid);
            DataRow[] dRowPosition = currentScenario.GetModeSPulseDeltaPosition(stxid);
            DataRow[] dRowAmplitude = currentScenario.GetModeSPulseDeltaAmplitude(stxid);
            DataRow[] dRowPulseEnable = currentScenario.GetModeSPulseEnable(stxid);

            // Only the first row of each lookup is passed to the Mode S display table.
            tcasModeSPulse.UpdateDisplayTable(dRowPulse[0].ItemArray,
                                               dRowWidth[0].ItemArray,
                                               dRowPosition[0].ItemArray,
                                               dRowAmplitude[0].ItemArray,
                                               dRowPulseEnable[0].ItemArray);
        }

        /// <summary>
        /// Handles a Mode S transmitter change. It redisplays the data, consumes the panel's
        /// recorded actionEvent, and resets it to NoAction, following the same rules as the ATCRBS
        /// transmitter handler.
        /// </summary>
        private void HandleEventMSPTxIDOnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox tmpCombo = (ComboBox)sender;
            string[] strArray = tmpCombo.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];

            if (col >= 0 && thisColumnName.Length > 0 && !tcasModeSPulse.LoadingPulsePage)
            {
                RefreshModeSControls(tmpCombo.SelectedItem.ToString());

                // This switch reads tcasModeSPulse.actionEvent, which is separate from the ATCRBS
                // panel's actionEvent.
                switch (tcasModeSPulse.actionEvent)
                {
                    case eActionEvent.TxIDOnSelect:
                        RefreshSplitCollectionButtonOptionsInPages(true);
                        break;
                    case eActionEvent.CollectionIDOnSelect:
                        AuthorizedRefreshPages = true;
                        break;
                }

                tcasModeSPulse.actionEvent = eActionEvent.NoAction;
            }
        }

        /// <summary>
        /// Stores a changed Mode S pulse width for the row in Tag part 0. It is sent under 24 to
        /// UpdatePulseWidthData.
        /// </summary>
        private void HandleEventMSPWidthOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit currentNumericEdit = (NumericEdit)sender;
            string[] strArray = currentNumericEdit.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];
            var row = Convert.ToInt16(strArray[0]);

            if (col >= 0 && thisColumnName.Length > 0 && !tcasModeSPulse.LoadingPulsePage)
            {
                currentNumericEdit.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();

                // The transmitter index comes from the Mode S panel's combo box, not the ATCRBS
                // one.
                currentScenario.UpdatePulseWidthData(24,
                                                   tcasModeSPulse.cboTxID.SelectedIndex, row, currentNumericEdit.Value.ToString());
            }
        }

        /// <summary>
        /// Stores a changed Mode S pulse position for the row in Tag part 0. It is sent under 25 to
        /// UpdatePulsePosData.
        /// </summary>
        private void HandleEventMSPPosOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit currentNumericEdit = (NumericEdit)sender;
            string[] strArray = currentNumericEdit.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];
            var row = Convert.ToInt16(strArray[0]);

            if (col >= 0 && thisColumnName.Length > 0 && !tcasModeSPulse.LoadingPulsePage)
            {
                currentNumericEdit.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();

                currentScenario.UpdatePulsePosData(25,
                                                      tcasModeSPulse.cboTxID.SelectedIndex, row, currentNumericEdit.Value.ToString());
            }
        }

        /// <summary>
        /// Stores a changed Mode S pulse power value for the row in Tag part 0. It is sent under 26
        /// to UpdatePulsePwrData.
        /// </summary>
        private void HandleEventMSPPwrOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit currentNumericEdit = (NumericEdit)sender;
            string[] strArray = currentNumericEdit.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];
            var row = Convert.ToInt16(strArray[0]);

            if (col >= 0 && thisColumnName.Length > 0 && !tcasModeSPulse.LoadingPulsePage)
            {
                currentNumericEdit.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();

                currentScenario.UpdatePulsePwrData(26,
                                                      tcasModeSPulse.cboTxID.SelectedIndex, row, currentNumericEdit.Value.ToString());
            }
        }

        /// <summary>
        /// Stores the Mode S pulse row on/off state under 27 as "True" or "False", after writing
        /// the bound "Checked" value back.
        /// </summary>
        private void HandleEventMSPOnOffOnCheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox cBox = (CheckBox)sender;
            string[] strArray = cBox.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];
            var row = Convert.ToInt16(strArray[0]);

            if (col >= 0 && thisColumnName.Length > 0 && !tcasModeSPulse.LoadingPulsePage)
            {
                cBox.DataBindings["Checked"].WriteValue();
                currentDataSet.AcceptChanges();

                currentScenario.UpdatePulseEnableData(27,
                                                   tcasModeSPulse.cboTxID.SelectedIndex, row, cBox.Checked.ToString());
            }
        }

        /// <summary>
        /// Mode S reset on button text change. It calls InitializeModeSPulseInfoTables and
        /// RefreshModeSControls, then writes "Reset" into column 19 of the first row of table 0.
        /// The same rules apply: it only runs on "Resetting", it does not loop, and it restores the
        /// text after a failure.
        /// </summary>
        private void HandleEventMSPulsoInfoResetOnTextChanged(object sender, System.EventArgs e)
        {
            Button currentButton = (Button)sender;
            try
            {
                if (currentButton.Text.ToString().Contains("Resetting"))
                {
                    if (currentScenario != null)
                    {
                        currentScenario.InitializeModeSPulseInfoTables(tcasModeSPulse.cboTxID.SelectedIndex);
                        RefreshModeSControls(tcasModeSPulse.cboTxID.SelectedItem.ToString());
                    }
                    currentButton.Text = "Reset";
                    // The Mode S reset state is kept in column 19 and the ATCRBS one in column 59,
                    // both in the first row of table 0.
                    currentDataSet.Tables[0].Rows[0][19] = "Reset";
                }
            }
            catch (Exception ex)
            {
                string strStackTraceInfo = ex.Message;
                currentButton.Text = "Reset";
                currentDataSet.Tables[0].Rows[0][19] = "Reset";

            }
        }
        #endregion

        #region Schema Random Panel
        /// <summary>
        /// Copies the scenario's random schema values into the display data set. Row 0 of schema
        /// table 0 takes scenario columns 0 to 11 and then 24, 26, 27, 28, 30, the Latitude column,
        /// 34 and 36. These are the same scenario columns the switch handler writes. Row 0 of
        /// schema table 2 takes scenario columns 12 to 19, 21 to 23, 25, 29, 31, 33, 35 and 37.
        /// These include those written by the numeric and combo box handlers. Both display rows
        /// must already exist.
        /// </summary>
        private void UpdateRandomSchemaFromScenario()
        {
            // Each row is edited between BeginEdit and EndEdit. Row events and constraint checks
            // for the many single-column assignments are therefore held until EndEdit.
            DataRow datarowSchema = tpgeSceDataSchema.dataSetSceSchema.Tables[0].Rows[0];
            datarowSchema.BeginEdit();

            // From column 0 through 11, the display column has the same number as the scenario
            // column. Column 8 of this row is not assigned.
            datarowSchema[0] = currentScenario.dataSetScenario.Tables[51].Rows[0][0];
            datarowSchema[1] = currentScenario.dataSetScenario.Tables[51].Rows[0][1];
            datarowSchema[2] = currentScenario.dataSetScenario.Tables[51].Rows[0][2];
            datarowSchema[4] = currentScenario.dataSetScenario.Tables[51].Rows[0][4];
            datarowSchema[3] = currentScenario.dataSetScenario.Tables[51].Rows[0][3];
            datarowSchema[5] = currentScenario.dataSetScenario.Tables[51].Rows[0][5];
            datarowSchema[6] = currentScenario.dataSetScenario.Tables[51].Rows[0][6];
            datarowSchema[7] = currentScenario.dataSetScenario.Tables[51].Rows[0][7];
            datarowSchema[9] = currentScenario.dataSetScenario.Tables[51].Rows[0][9];

            datarowSchema[10] = currentScenario.dataSetScenario.Tables[51].Rows[0][10];
            datarowSchema[11] = currentScenario.dataSetScenario.Tables[51].Rows[0][11];
            // From here on, display columns 12 to 19 take scenario columns 24, 26, 27, 28, 30, the
            // Latitude column, 34 and 36 in that order. For example, display column 13 reads
            // scenario column 26, which the Range switch writes.
            datarowSchema[12] = currentScenario.dataSetScenario.Tables[51].Rows[0][24];
            datarowSchema[13] = currentScenario.dataSetScenario.Tables[51].Rows[0][26];
            datarowSchema[14] = currentScenario.dataSetScenario.Tables[51].Rows[0][27];
            datarowSchema[15] = currentScenario.dataSetScenario.Tables[51].Rows[0][28];
            datarowSchema[16] = currentScenario.dataSetScenario.Tables[51].Rows[0][30];
            datarowSchema[17] = currentScenario.dataSetScenario.Tables[51].Rows[0][(int)eScenarioRandomSchematableCols.Latitude];
            datarowSchema[18] = currentScenario.dataSetScenario.Tables[51].Rows[0][34];
            datarowSchema[19] = currentScenario.dataSetScenario.Tables[51].Rows[0][36];

            datarowSchema.EndEdit();

            // The second display row is offset from the scenario by 12 for columns 0 to 5. For
            // example, display column 0 takes scenario column 12, which the altitude edit writes.
            // Columns 8, 13 and 14 of this row are not assigned.
            datarowSchema = tpgeSceDataSchema.dataSetSceSchema.Tables[2].Rows[0]; //the first datarow
            datarowSchema.BeginEdit();

            datarowSchema[0] = currentScenario.dataSetScenario.Tables[51].Rows[0][12];
            datarowSchema[1] = currentScenario.dataSetScenario.Tables[51].Rows[0][13];
            datarowSchema[2] = currentScenario.dataSetScenario.Tables[51].Rows[0][14];
            datarowSchema[4] = currentScenario.dataSetScenario.Tables[51].Rows[0][16];
            datarowSchema[3] = currentScenario.dataSetScenario.Tables[51].Rows[0][15];

            eScenarioType currentScenarioType = currentScenario.ScenarioType;

            // For this scenario type, column 17 is stored as a mode name. It is converted through
            // GetPelrizaScenarioMode into an index into IModePELRIZAScenario before it is shown.
            if (currentScenarioType == eScenarioType.PelrizaHarness)
            {
                datarowSchema[(int)eSceSchemaDisplayTableCols.Mode] = mytools.IModePELRIZAScenario[mytools.GetPelrizaScenarioMode(currentScenario.dataSetScenario.Tables[(int)eTPGEScenarioDataset.RandomSchema].Rows[0][(int)eScenarioRandomSchematableCols.SelectMode].ToString())];
            }
            else
            {
                datarowSchema[5] = currentScenario.dataSetScenario.Tables[51].Rows[0][17];
            }

            // Display columns 6 to 19 take the remaining value columns. For example, display
            // column 7 takes scenario column 19, which the DO revision combo box writes, and
            // column 19 takes 37 from the UAT altitude edit.
            datarowSchema[6] = currentScenario.dataSetScenario.Tables[51].Rows[0][18];
            datarowSchema[7] = currentScenario.dataSetScenario.Tables[51].Rows[0][19];
            datarowSchema[9] = currentScenario.dataSetScenario.Tables[51].Rows[0][21];
            datarowSchema[10] = currentScenario.dataSetScenario.Tables[51].Rows[0][22];
            datarowSchema[11] = currentScenario.dataSetScenario.Tables[51].Rows[0][23];
            datarowSchema[12] = currentScenario.dataSetScenario.Tables[51].Rows[0][25];
            datarowSchema[15] = currentScenario.dataSetScenario.Tables[51].Rows[0][29];
            datarowSchema[16] = currentScenario.dataSetScenario.Tables[51].Rows[0][31];
            datarowSchema[17] = currentScenario.dataSetScenario.Tables[51].Rows[0][33];
            datarowSchema[18] = currentScenario.dataSetScenario.Tables[51].Rows[0][35];
            datarowSchema[19] = currentScenario.dataSetScenario.Tables[51].Rows[0][37];

            // EndEdit commits the second row's changes together.
            datarowSchema.EndEdit();
        }

        /// <summary>
        /// Update random schema setting when switch state is changed
        /// </summary>
        private void HandleEventControlOnStateChanged(object sender, ActionEventArgs e)
        {
            // Tag part 2 is the switch's name, which is compared to eScenarioDataRandom member
            // names to choose the scenario column.
            Switch cBox = (Switch)sender;
            string[] strArray = cBox.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];
            Type enumEScenarioDataRanPg = typeof(eScenarioDataRandom);

            // The schema panel uses tpgeSceDataSchema.LoadingPage, not the pulse panels'
            // LoadingPulsePage.
            if (col >= 0 && thisColumnName.Length > 0 && !tpgeSceDataSchema.LoadingPage)
            {
                // Nothing is written back or sent to the scenario when the "Value" binding is not
                // currently active. The soft key update below still runs in that case.
                if (cBox.DataBindings["Value"].IsBinding)
                {
                    cBox.DataBindings["Value"].WriteValue();
                    currentDataSet.AcceptChanges();

                    // The first twelve names map to scenario columns 0 to 11 in order. The later
                    // names map to 24, 26, 27, 28, 30, the Latitude column, 34 and 36. A name that
                    // matches no member still commits the data set but sends nothing to the
                    // scenario.
                    if (thisColumnName == Enum.GetName(enumEScenarioDataRanPg, eScenarioDataRandom.IAMConversation))
                    {
                        currentScenario.UpdateDataRandomSchema(0, cBox.Value.ToString());
                    }
                    else if (thisColumnName == Enum.GetName(enumEScenarioDataRanPg, eScenarioDataRandom.Maneuver))
                    {
                        currentScenario.UpdateDataRandomSchema(1, cBox.Value.ToString());
                    }
                    else if (thisColumnName == Enum.GetName(enumEScenarioDataRanPg, eScenarioDataRandom.Altitude))
                    {
                        currentScenario.UpdateDataRandomSchema(2, cBox.Value.ToString());
                    }
                    else if (thisColumnName == Enum.GetName(enumEScenarioDataRanPg, eScenarioDataRandom.Phase_Tets_12))
                    {
                        currentScenario.UpdateDataRandomSchema(3, cBox.Value.ToString());
                    }
                    else if (thisColumnName == Enum.GetName(enumEScenarioDataRanPg, eScenarioDataRandom.Track_Tets_13))
                    {
                        currentScenario.UpdateDataRandomSchema(4, cBox.Value.ToString());
                    }
                    else if (thisColumnName == Enum.GetName(enumEScenarioDataRanPg, eScenarioDataRandom.Track_Tet_3))
                    {
                        currentScenario.UpdateDataRandomSchema(5, cBox.Value.ToString());
                    }
                    else if (thisColumnName == Enum.GetName(enumEScenarioDataRanPg, eScenarioDataRandom.Phase_Tet_3))
                    {
                        currentScenario.UpdateDataRandomSchema(6, cBox.Value.ToString());
                    }
                    else if (thisColumnName == Enum.GetName(enumEScenarioDataRanPg, eScenarioDataRandom.Track_Tet_4))
                    {
                        currentScenario.UpdateDataRandomSchema(7, cBox.Value.ToString());
                    }
                    else if (thisColumnName == Enum.GetName(enumEScenarioDataRanPg, eScenarioDataRandom.Phase_Tets_34))
                    {
                        currentScenario.UpdateDataRandomSchema(8, cBox.Value.ToString());
                    }
                    else if (thisColumnName == Enum.GetName(enumEScenarioDataRanPg, eScenarioDataRandom.Phase_Tet_1))
                    {
                        currentScenario.UpdateDataRandomSchema(9, cBox.Value.ToString());
                    }
                    else if (thisColumnName == Enum.GetName(enumEScenarioDataRanPg, eScenarioDataRandom.Velocity))
                    {
                        currentScenario.UpdateDataRandomSchema(10, cBox.Value.ToString());
                    }
                    else if (thisColumnName == Enum.GetName(enumEScenarioDataRanPg, eScenarioDataRandom.Vertical_Speed))
                    {
                        currentScenario.UpdateDataRandomSchema(11, cBox.Value.ToString());
                    }
                    else if (thisColumnName == Enum.GetName(enumEScenarioDataRanPg, eScenarioDataRandom.Mode))
                    {
                        currentScenario.UpdateDataRandomSchema(24, cBox.Value.ToString());
                    }
                    else if (thisColumnName == Enum.GetName(enumEScenarioDataRanPg, eScenarioDataRandom.Range))
                    {
                        currentScenario.UpdateDataRandomSchema(26, cBox.Value.ToString());
                    }
                    else if (thisColumnName == Enum.GetName(enumEScenarioDataRanPg, eScenarioDataRandom.Power_Squitter))
                    {
                        currentScenario.UpdateDataRandomSchema(27, cBox.Value.ToString());
                    }
                    else if (thisColumnName == Enum.GetName(enumEScenarioDataRanPg, eScenarioDataRandom.TCAS_DORevision))
                    {
                        currentScenario.UpdateDataRandomSchema(28, cBox.Value.ToString());
                    }
                    else if (thisColumnName == Enum.GetName(enumEScenarioDataRanPg, eScenarioDataRandom.IAM_CONV_ULRate))
                    {
                        currentScenario.UpdateDataRandomSchema(30, cBox.Value.ToString());
                    }
                    else if (thisColumnName == Enum.GetName(enumEScenarioDataRanPg, eScenarioDataRandom.TCAS_Message_Synchronizer))
                    {
                        // TCAS_Message_Synchronizer is stored in the column given by
                        // eScenarioRandomSchematableCols.Latitude, the same column
                        // UpdateRandomSchemaFromScenario copies into display column 17.
                        currentScenario.UpdateDataRandomSchema((int)eScenarioRandomSchematableCols.Latitude, cBox.Value.ToString());
                    }
                    else if (thisColumnName == Enum.GetName(enumEScenarioDataRanPg, eScenarioDataRandom.Velocity_UAT))
                    {
                        currentScenario.UpdateDataRandomSchema(34, cBox.Value.ToString());
                    }
                    else if (thisColumnName == Enum.GetName(enumEScenarioDataRanPg, eScenarioDataRandom.Altitude_UAT))
                    {
                        currentScenario.UpdateDataRandomSchema(36, cBox.Value.ToString());
                    }
                }
                // The soft keys are updated after every switch change that passes the load guard,
                // whether or not a scenario column was written.
                ThruCollectionForEnablingSoftKeys();
            }
        }

        /// <summary>
        /// Change Altitude value when nudsAltitude value change
        /// </summary>
        private void HandleEventSelectAltitudeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Writes the altitude edit's value to scenario random schema column 12, which appears
            // in display column 0 of the second schema row. The load and binding guard is combined
            // into one condition.
            NumericEdit currentNumericEdit = (NumericEdit)sender;
            string[] strArray = currentNumericEdit.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];

            if (col >= 0 && thisColumnName.Length > 0 && !tpgeSceDataSchema.LoadingPage &&
                currentNumericEdit.DataBindings["Value"].IsBinding)
            {
                currentNumericEdit.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                // The value is sent as NumericEdit.Value.ToString(). Its text form is whatever the
                // numeric type's ToString gives under the current culture.
                currentScenario.UpdateDataRandomSchema(12, currentNumericEdit.Value.ToString());

            }
        }

        /// <summary>
        /// Change UAT Altitude value when its numeric edit value change
        /// </summary>
        private void HandleEventSelectAltitudeUATOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Writes the UAT altitude value to scenario column 37, which appears in display column
            // 19 of the second schema row.
            NumericEdit currentNumericEdit = (NumericEdit)sender;
            string[] strArray = currentNumericEdit.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];

            if (col >= 0 && thisColumnName.Length > 0 && !tpgeSceDataSchema.LoadingPage &&
                currentNumericEdit.DataBindings["Value"].IsBinding)
            {
                currentNumericEdit.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                currentScenario.UpdateDataRandomSchema(37, currentNumericEdit.Value.ToString());

            }
        }

        /// <summary>
        /// Change Phase value when nudsPhase value change
        /// </summary>
        private void HandleEventSelectPhaseOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Writes the phase value to scenario column 13, which appears in display column 1 of
            // the second schema row.
            NumericEdit currentNumericEdit = (NumericEdit)sender;
            string[] strArray = currentNumericEdit.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];

            if (col >= 0 && thisColumnName.Length > 0 && !tpgeSceDataSchema.LoadingPage &&
                currentNumericEdit.DataBindings["Value"].IsBinding)
            {
                currentNumericEdit.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                currentScenario.UpdateDataRandomSchema(13, currentNumericEdit.Value.ToString());
            }
        }

        /// <summary>
        /// Change Power value when nudsPower value change
        /// </summary>
        private void HandleEventSelectPowerSquitterOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Writes the power squitter value to scenario column 22, which appears in display
            // column 10 of the second schema row.
            NumericEdit currentNumericEdit = (NumericEdit)sender;
            string[] strArray = currentNumericEdit.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];

            if (col >= 0 && thisColumnName.Length > 0 && !tpgeSceDataSchema.LoadingPage &&
                currentNumericEdit.DataBindings["Value"].IsBinding)
            {
                currentNumericEdit.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                currentScenario.UpdateDataRandomSchema(22, currentNumericEdit.Value.ToString());
            }
        }



        /// <summary>
        /// Change Range value when nudsRange value change
        /// </summary>
        private void HandleEventSelectRangeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Writes the range value to scenario column 14, which appears in display column 2 of
            // the second schema row.
            NumericEdit currentNumericEdit = (NumericEdit)sender;
            string[] strArray = currentNumericEdit.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];

            if (col >= 0 && thisColumnName.Length > 0 && !tpgeSceDataSchema.LoadingPage &&
                currentNumericEdit.DataBindings["Value"].IsBinding)
            {
                currentNumericEdit.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                currentScenario.UpdateDataRandomSchema(14, currentNumericEdit.Value.ToString());
            }
        }

        /// <summary>
        /// Change Track value when nudsTrack value change
        /// </summary>
        private void HandleEventSelectTrackOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Writes the track value to scenario column 16, which appears in display column 4 of
            // the second schema row.
            NumericEdit currentNumericEdit = (NumericEdit)sender;
            string[] strArray = currentNumericEdit.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];

            if (col >= 0 && thisColumnName.Length > 0 && !tpgeSceDataSchema.LoadingPage &&
                currentNumericEdit.DataBindings["Value"].IsBinding)
            {
                currentNumericEdit.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                currentScenario.UpdateDataRandomSchema(16, currentNumericEdit.Value.ToString());
            }
        }

        /// <summary>
        /// Change Velocity value when nudsVelocity value change
        /// </summary>
        private void HandleEventSelectVelocityOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Writes the velocity value to scenario column 15, which appears in display column 3
            // of the second schema row.
            NumericEdit currentNumericEdit = (NumericEdit)sender;
            string[] strArray = currentNumericEdit.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];

            if (col >= 0 && thisColumnName.Length > 0 && !tpgeSceDataSchema.LoadingPage &&
                currentNumericEdit.DataBindings["Value"].IsBinding)
            {
                currentNumericEdit.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                currentScenario.UpdateDataRandomSchema(15, currentNumericEdit.Value.ToString());
            }
        }

        /// <summary>
        /// Change VerticalSpeed value when nudsVerticalSpeed value change
        /// </summary>
        private void HandleEventSelectVerticalSpeedOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Writes the vertical speed value to scenario column 18, which appears in display
            // column 6 of the second schema row.
            NumericEdit currentNumericEdit = (NumericEdit)sender;
            string[] strArray = currentNumericEdit.Tag.ToString().Split(',');
            var col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];

            if (col >= 0 && thisColumnName.Length > 0 && !tpgeSceDataSchema.LoadingPage &&
                currentNumericEdit.DataBindings["Value"].IsBinding)
            {
                currentNumericEdit.DataBindings["Value"].WriteValue();
                currentDataSet.AcceptChanges();
                currentScenario.UpdateDataRandomSchema(18, currentNumericEdit.Value.ToString());
            }
        }

        /// <summary>
        /// Change TCASDORevision value when cboTCASDORevision value change
        /// </summary>
        private void HandleEventSelectDO260OnSelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Writes the selected DO revision text to scenario column 19 after pushing the
            // "SelectedItem" binding. The guard also requires that binding to be active.
            ComboBox tmpCombo = (ComboBox)sender;
            string[] strArray = tmpCombo.Tag.ToString().Split(',');
            Int16 col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];

            if (col >= 0 && thisColumnName.Length > 0 && !tpgeSceDataSchema.LoadingPage &&
                tmpCombo.DataBindings["SelectedItem"].IsBinding)
            {
                tmpCombo.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();
                currentScenario.UpdateDataRandomSchema(19, tmpCombo.SelectedItem.ToString());
            }
        }
        /// <summary>
        /// Change Mode value when cboMode value change
        /// </summary>
        private void HandleEventSelectModeOnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the selected mode text to scenario column 17 under the same load and binding
            // guard. For one scenario type, UpdateRandomSchemaFromScenario turns this column back
            // into a mode entry rather than copying it.
            ComboBox tmpCombo = (ComboBox)sender;
            string[] strArray = tmpCombo.Tag.ToString().Split(',');
            Int16 col = Convert.ToInt16(strArray[1]);
            string thisColumnName = strArray[2];

            if (col >= 0 && thisColumnName.Length > 0 && !tpgeSceDataSchema.LoadingPage &&
                tmpCombo.DataBindings["SelectedItem"].IsBinding)
            {
                // The selected item is written to the data set before AcceptChanges, so the
                // committed row and the scenario column receive the same mode.
                tmpCombo.DataBindings["SelectedItem"].WriteValue();
                currentDataSet.AcceptChanges();
                // The mode is stored as text in scenario column 17. For this scenario type it is
                // later turned back into an index by GetPelrizaScenarioMode.
                currentScenario.UpdateDataRandomSchema(17, tmpCombo.SelectedItem.ToString());
            }
        }
        #endregion
    }
}
