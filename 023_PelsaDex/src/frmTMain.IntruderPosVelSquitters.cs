/*
 * Keeps a scenario's intruder data in step with edits made on the intruder page, through handlers
 * that run after a numeric field or a check box changes. A numeric handler first commits the edit
 * to the intruder data set. It then looks up the intruder's index from its type, number, reference
 * and channel, and stores the value in a fixed scenario column. After that it re-encodes a range
 * of the position or velocity squitters. A check box handler commits its binding and passes the
 * flag, as "True" or "False", to a shared routine together with a fixed column pair. Every handler
 * reads its table index and field name from the control's comma-separated Tag and does nothing
 * while the intruder page is loading.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.ServiceModel;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using UATencoding;
using TrafficDisplay;
using GarneVik;
using DorbeVan;
using SoltaVel;
using TalsaVex;
using CYVIDOR;
using TPGEFruitPower;
using TPGEMessage;
using SYTATIX;
using AlvaLor;
using TPGEUtilities;

namespace PelsaDex
{
	public partial class frmTMain
	{
	    #region "Events Interrogator IACQx"

        /// <summary>
        /// Handles an edit of the position time field. It stores the value in the intruder data
        /// set, copies it to column 93 of the scenario data for dynamic or static intruders, and
        /// re-encodes the position squitters at start byte 52, size 1. All the numeric handlers in
        /// this region follow the same steps and differ only in the column index, the scenario
        /// column, and the start and size passed to the squitter update.
        /// </summary>
        private void HandleEventPosTimeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // The sender is cast directly to NumericEdit, so this handler may only be wired to
            // NumericEdit controls; any other control raises InvalidCastException here.
            NumericEdit op = (NumericEdit) sender;
            // The Tag is split on commas and items 1 and 2 are read, so it must hold at least
            // three items. For a Tag of "x,4,Field" the table index is 4 and the field name is
            // "Field"; item 0 is not used in this handler.
            string[] tagValues = op.Tag.ToString().Split(new char[] {','});
            // Convert.ToInt16 throws FormatException for non-numeric text and OverflowException
            // outside -32768 to 32767. A negative index is accepted but makes the guard below skip
            // all work.
            int dataSetTable = Convert.ToInt16(tagValues[1]);
            string colRowField = tagValues[2];
            // The index stays 0 unless one of the Dynamic or Static branches below assigns it.
            short iNumber = 0;

            // There are three guards: a non-negative table index, a non-empty field name, and the
            // page not being in its loading pass. The last one stops values set while the page
            // fills from being written back as if the user had edited them.
            if (dataSetTable >= 0 && colRowField.Length > 0 & !tcasIntruder.LoadingPage)
            {
                // Only a control whose Value property is bound is handled. An unbound control
                // skips the data set commit, the scenario update and the squitter re-encode.
                if (op.DataBindings["Value"].IsBinding)
                {
                    // The wait cursor covers the data set, scenario and squitter updates. It is
                    // reset at the end of this block.
                    Cursor = Cursors.WaitCursor;

                    // Column 117 of the first row of the bound table is compared as text with the
                    // edited value. The binding is written only when they differ, so re-entering a
                    // value whose text matches the stored text, such as "3" and "3", skips the
                    // commit.
                    if (tcasIntruder.dataSetIntruder.Tables[dataSetTable].Rows[0].ItemArray[117].ToString() !=
                        op.Value.ToString())
                    {
                        // WriteValue pushes the control value into the bound row. AcceptChanges
                        // then marks every row in the intruder data set as unchanged, so later
                        // change tracking starts from this value.
                        op.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }


                    // With no type selected, nothing reaches the scenario or the squitters, but
                    // the cursor below is still reset.
                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // The type is matched by comparing the selected item's text with the enum
                        // member name, so the combo items must render exactly as the member names
                        // of eIType.
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeof (eIType), eIType.Dynamic))
                        {
                            // Dynamic intruders are looked up under eIType.ASTERIX. The channel
                            // combo must have a selection, because ToString is called on its
                            // SelectedItem.
                            iNumber =
                                currentScenario.GetINumber(eIType.ASTERIX, (short) tcasIntruder.numIntruder.Value,
                                                           (short) tcasIntruder.numIReference.Value,
                                                           currentScenario.cboChannel.SelectedItem.ToString());
                            // Dynamic intruders are stored with the first argument 3 and static
                            // intruders with 2. The third argument is the scenario column for this
                            // field, and it must match the column used in the static branch below.
                            currentScenario.UpdateIntruderData(3, iNumber, 93, op.Value.ToString());
                        }

                        // This is a separate if rather than an else. The item text cannot equal
                        // both names, so at most one branch assigns the index.
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeof (eIType), eIType.Static))
                        {
                            // Static intruders are looked up under eIType.ADSB, using the same
                            // intruder number, reference and channel as the Dynamic branch.
                            iNumber =
                                currentScenario.GetINumber(eIType.ADSB, (short) tcasIntruder.numIntruder.Value,
                                                           (short) tcasIntruder.numIReference.Value,
                                                           currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, iNumber, 93, op.Value.ToString());
                        }
                        
                        // If the type is neither Dynamic nor Static, iNumber stays 0 and that 0 is
                        // passed to the squitter update. No re-encode happens while the intruder
                        // page is being created, or for Surveillance, RadioFrequency or
                        // OnTheLadder scenarios. For those cases only the stored data changes.
                        if( !CreatingIntruderPage && currentScenario.ScenarioType != eScenarioType.Surveillance &&
                                                     currentScenario.ScenarioType != eScenarioType.RadioFrequency && 
                                                     currentScenario.ScenarioType != eScenarioType.OnTheLadder)

                                UpdatePositionSquittersOfIntruderByPosField(iNumber
                                                       , tcasIntruder.cboMode.SelectedIndex
                                                       , tcasIntruder.cboType.SelectedItem.ToString()
                                                       ,  (int) op.Value, 52, 1); //start byte 52 size 1
                    }

                    // The cursor goes to Hand when touch controls are active and to Default
                    // otherwise. This runs whenever the control is bound, whether or not the
                    // commit or any scenario update happened.
                    Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Handles an edit of the SAF field with the same steps. It compares column 118, stores
        /// scenario column 95, and re-encodes the position squitters at start 39, size 1.
        /// </summary>
        private void HandleEventPosSAFOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Same cast and Tag layout as the position time handler: the table index comes from
            // Tag item 1 and the field name from item 2.
            NumericEdit op = (NumericEdit) sender;
            string[] tagValues = op.Tag.ToString().Split(new char[] {','});
            int dataSetTable = Convert.ToInt16(tagValues[1]);
            string colRowField = tagValues[2];
            short iNumber = 0;

            // Nothing is committed or encoded while the intruder page is loading, or when the Tag
            // gives a negative table or an empty field name.
            if (dataSetTable >= 0 && colRowField.Length > 0 & !tcasIntruder.LoadingPage)
            {
                if (op.DataBindings["Value"].IsBinding)
                {
                    Cursor = Cursors.WaitCursor;

                    // Column 118 is the stored copy of this field. The binding is written only
                    // when its text differs from the edited value.
                    if (tcasIntruder.dataSetIntruder.Tables[dataSetTable].Rows[0].ItemArray[118].ToString() !=
                        op.Value.ToString())
                    {
                        // The value is committed to the intruder data set before the scenario
                        // update, so both hold the same number when the squitter update runs.
                        op.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // The Dynamic branch stores under first argument 3 and the Static branch
                        // stores under 2, both in scenario column 95.
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeof (eIType), eIType.Dynamic))
                        {
                            iNumber =
                                currentScenario.GetINumber(eIType.ASTERIX, (short) tcasIntruder.numIntruder.Value,
                                                           (short) tcasIntruder.numIReference.Value,
                                                           currentScenario.cboChannel.SelectedItem.ToString());
                            // Scenario column 95 appears in both type branches. A change to this
                            // column has to be made in both places, or Dynamic and Static
                            // intruders would store the field in different columns.
                            currentScenario.UpdateIntruderData(3, iNumber, 95, op.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeof (eIType), eIType.Static))
                        {
                            iNumber =
                                currentScenario.GetINumber(eIType.ADSB, (short) tcasIntruder.numIntruder.Value,
                                                           (short) tcasIntruder.numIReference.Value,
                                                           currentScenario.cboChannel.SelectedItem.ToString());
                            // The index from the ADSB lookup replaces the default 0 only for
                            // Static intruders.
                            currentScenario.UpdateIntruderData(2, iNumber, 95, op.Value.ToString());
                        }

                        // The NumericEdit value is a double, and the cast to int truncates toward
                        // zero, so 1.9 is encoded as 1 and -1.9 as -1. The scenario column gets
                        // the untruncated text, for example "1.9".
                        if( !CreatingIntruderPage && currentScenario.ScenarioType != eScenarioType.Surveillance &&
                                                     currentScenario.ScenarioType != eScenarioType.RadioFrequency && 
                                                     currentScenario.ScenarioType != eScenarioType.OnTheLadder)

                        UpdatePositionSquittersOfIntruderByPosField(iNumber
                                                   , tcasIntruder.cboMode.SelectedIndex
                                                   , tcasIntruder.cboType.SelectedItem.ToString()
                                                   ,  (int) op.Value, 39, 1);
                    }

                    // The cursor is reset the same way as in the other numeric handlers, after the
                    // scenario and squitter updates.
                    Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Handles an edit of the NICB field. It compares column 116, stores scenario column 92,
        /// and re-encodes the position squitters at start 39, size 1, which is the same start and
        /// size that the SAF handler passes.
        /// </summary>
        private void HandleEventPosNICBOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // The sender must be a NumericEdit whose Tag has at least three comma-separated items.
            NumericEdit op = (NumericEdit) sender;
            string[] tagValues = op.Tag.ToString().Split(new char[] {','});
            int dataSetTable = Convert.ToInt16(tagValues[1]);
            string colRowField = tagValues[2];
            short iNumber = 0;

            // The single & evaluates both sides, but the result is the same as with &&: all three
            // conditions must hold.
            if (dataSetTable >= 0 && colRowField.Length > 0 & !tcasIntruder.LoadingPage)
            {
                if (op.DataBindings["Value"].IsBinding)
                {
                    Cursor = Cursors.WaitCursor;

                    // Column 116 holds the stored value. Matching text leaves the data set as it
                    // is and goes straight on to the scenario update.
                    if (tcasIntruder.dataSetIntruder.Tables[dataSetTable].Rows[0].ItemArray[116].ToString() !=
                        op.Value.ToString())
                    {
                        op.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    // The scenario and squitter updates run even when the data set value was
                    // unchanged, so re-entering a value still re-encodes the squitters.
                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeof (eIType), eIType.Dynamic))
                        {
                            iNumber =
                                currentScenario.GetINumber(eIType.ASTERIX, (short) tcasIntruder.numIntruder.Value,
                                                           (short) tcasIntruder.numIReference.Value,
                                                           currentScenario.cboChannel.SelectedItem.ToString());
                            // Scenario column 92 does not follow from data set column 116 by a
                            // fixed offset. Each handler's column pair has to be checked on its
                            // own.
                            currentScenario.UpdateIntruderData(3, iNumber, 92, op.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeof (eIType), eIType.Static))
                        {
                            iNumber =
                                currentScenario.GetINumber(eIType.ADSB, (short) tcasIntruder.numIntruder.Value,
                                                           (short) tcasIntruder.numIReference.Value,
                                                           currentScenario.cboChannel.SelectedItem.ToString());
                            // The Static store uses the same scenario column 92, under first
                            // argument 2.
                            currentScenario.UpdateIntruderData(2, iNumber, 92, op.Value.ToString());
                        }

                        // Squitters are left untouched during page creation and for Surveillance,
                        // RadioFrequency and OnTheLadder scenarios. In those cases only the stored
                        // values change.
                        if( !CreatingIntruderPage && currentScenario.ScenarioType != eScenarioType.Surveillance &&
                                                     currentScenario.ScenarioType != eScenarioType.RadioFrequency && 
                                                     currentScenario.ScenarioType != eScenarioType.OnTheLadder)

                        UpdatePositionSquittersOfIntruderByPosField(iNumber
                                               , tcasIntruder.cboMode.SelectedIndex
                                               , tcasIntruder.cboType.SelectedItem.ToString()
                                               ,  (int) op.Value, 39, 1);
                    }

                    // The cursor is reset the same way as in the other numeric handlers.
                    Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Handles an edit of the VIFR field. It compares column 111, stores scenario column 94,
        /// and re-encodes the velocity squitters rather than the position squitters, at start 41,
        /// size 1.
        /// </summary>
        private void HandleEventVIFROnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Same NumericEdit cast and Tag parsing as the position handlers.
            NumericEdit op = (NumericEdit) sender;
            string[] tagValues = op.Tag.ToString().Split(new char[] {','});
            int dataSetTable = Convert.ToInt16(tagValues[1]);
            string colRowField = tagValues[2];
            short iNumber = 0;

            // The table index and field name guard the write. The LoadingPage flag stops writes
            // while values are being loaded into the controls.
            if (dataSetTable >= 0 && colRowField.Length > 0 & !tcasIntruder.LoadingPage)
            {
                if (op.DataBindings["Value"].IsBinding)
                {
                    Cursor = Cursors.WaitCursor;

                    // Column 111 is compared as text with the edited value before the binding is
                    // written.
                    if (tcasIntruder.dataSetIntruder.Tables[dataSetTable].Rows[0].ItemArray[111].ToString() !=
                        op.Value.ToString())
                    {
                        // The binding is written and the intruder data set accepted only when the
                        // text differs.
                        op.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // The Dynamic branch uses the ASTERIX lookup and stores under first
                        // argument 3.
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeof (eIType), eIType.Dynamic))
                        {
                            iNumber =
                                currentScenario.GetINumber(eIType.ASTERIX, (short) tcasIntruder.numIntruder.Value,
                                                           (short) tcasIntruder.numIReference.Value,
                                                           currentScenario.cboChannel.SelectedItem.ToString());
                            // The data set columns and scenario columns in this region pair as
                            // follows: 111 with 94, 112 with 88, 113 with 89, 114 with 90, 116
                            // with 92, 117 with 93, 118 with 95, 119 with 96 and 120 with 97.
                            currentScenario.UpdateIntruderData(3, iNumber, 94, op.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeof (eIType), eIType.Static))
                        {
                            iNumber =
                                currentScenario.GetINumber(eIType.ADSB, (short) tcasIntruder.numIntruder.Value,
                                                           (short) tcasIntruder.numIReference.Value,
                                                           currentScenario.cboChannel.SelectedItem.ToString());
                            // Scenario column 94 matches the Dynamic branch, under first argument
                            // 2.
                            currentScenario.UpdateIntruderData(2, iNumber, 94, op.Value.ToString());
                        }

                        // The same scenario-type gate as the position handlers decides whether the
                        // velocity squitters are re-encoded.
                        if( !CreatingIntruderPage && currentScenario.ScenarioType != eScenarioType.Surveillance &&
                                                     currentScenario.ScenarioType != eScenarioType.RadioFrequency && 
                                                     currentScenario.ScenarioType != eScenarioType.OnTheLadder)

                        UpdateVelocitySquittersOfIntruderByVelField(iNumber
                                                   , tcasIntruder.cboMode.SelectedIndex
                                                   , tcasIntruder.cboType.SelectedItem.ToString()
                                                   ,  (int) op.Value, 41, 1);
                    }

                    // The cursor is reset after the velocity update, or straight after the data
                    // set step when no type is selected.
                    Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Handles an edit of the VIntent field. It compares column 112, stores scenario column 88,
        /// and re-encodes the velocity squitters at start 40, size 1.
        /// </summary>
        private void HandleEventVIntentOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Same NumericEdit cast and Tag layout as the other numeric handlers.
            NumericEdit op = (NumericEdit) sender;
            string[] tagValues = op.Tag.ToString().Split(new char[] {','});
            int dataSetTable = Convert.ToInt16(tagValues[1]);
            string colRowField = tagValues[2];
            short iNumber = 0;

            // Nothing is done while the intruder page is loading.
            if (dataSetTable >= 0 && colRowField.Length > 0 & !tcasIntruder.LoadingPage)
            {
                if (op.DataBindings["Value"].IsBinding)
                {
                    Cursor = Cursors.WaitCursor;

                    // Column 112 of the first row is the stored copy compared with the edit.
                    if (tcasIntruder.dataSetIntruder.Tables[dataSetTable].Rows[0].ItemArray[112].ToString() !=
                        op.Value.ToString())
                    {
                        // The edited value is committed and then accepted, so the row is unchanged
                        // again before the scenario update.
                        op.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // For a Dynamic intruder the index comes from the ASTERIX lookup.
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeof (eIType), eIType.Dynamic))
                        {
                            iNumber =
                                currentScenario.GetINumber(eIType.ASTERIX, (short) tcasIntruder.numIntruder.Value,
                                                           (short) tcasIntruder.numIReference.Value,
                                                           currentScenario.cboChannel.SelectedItem.ToString());
                            // Scenario column 88 is used in both type branches of this handler.
                            currentScenario.UpdateIntruderData(3, iNumber, 88, op.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeof (eIType), eIType.Static))
                        {
                            // For a Static intruder the index comes from the ADSB lookup, with the
                            // same number, reference and channel.
                            iNumber =
                                currentScenario.GetINumber(eIType.ADSB, (short) tcasIntruder.numIntruder.Value,
                                                           (short) tcasIntruder.numIReference.Value,
                                                           currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, iNumber, 88, op.Value.ToString());
                        }

                        // The call below is the only statement under this if, because no braces
                        // are used; a second call added here would run without the gate.
                        if( !CreatingIntruderPage && currentScenario.ScenarioType != eScenarioType.Surveillance &&
                                                     currentScenario.ScenarioType != eScenarioType.RadioFrequency && 
                                                     currentScenario.ScenarioType != eScenarioType.OnTheLadder)

                        UpdateVelocitySquittersOfIntruderByVelField(iNumber
                                                   , tcasIntruder.cboMode.SelectedIndex
                                                   , tcasIntruder.cboType.SelectedItem.ToString()
                                                   ,  (int) op.Value, 40, 1);
                    }

                    // The cursor is reset according to ActivatedTouchCtrls.
                    Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Handles an edit of the VNACV field. It compares column 113, stores scenario column 89,
        /// and re-encodes the velocity squitters at start 42 with size 3, the only single velocity
        /// update here whose size is more than 1.
        /// </summary>
        private void HandleEventVNACVOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Same NumericEdit cast and Tag parsing as the other numeric handlers.
            NumericEdit op = (NumericEdit) sender;
            string[] tagValues = op.Tag.ToString().Split(new char[] {','});
            int dataSetTable = Convert.ToInt16(tagValues[1]);
            string colRowField = tagValues[2];
            short iNumber = 0;

            // The same three guards as the other handlers decide whether any write happens.
            if (dataSetTable >= 0 && colRowField.Length > 0 & !tcasIntruder.LoadingPage)
            {
                if (op.DataBindings["Value"].IsBinding)
                {
                    Cursor = Cursors.WaitCursor;

                    // Column 113 is compared as text before the binding is written.
                    if (tcasIntruder.dataSetIntruder.Tables[dataSetTable].Rows[0].ItemArray[113].ToString() !=
                        op.Value.ToString())
                    {
                        op.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // Dynamic intruders store under first argument 3 and Static intruders
                        // under 2, both in scenario column 89.
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeof (eIType), eIType.Dynamic))
                        {
                            iNumber =
                                currentScenario.GetINumber(eIType.ASTERIX, (short) tcasIntruder.numIntruder.Value,
                                                           (short) tcasIntruder.numIReference.Value,
                                                           currentScenario.cboChannel.SelectedItem.ToString());
                            // Scenario column 89 receives the value as text before the squitter
                            // update.
                            currentScenario.UpdateIntruderData(3, iNumber, 89, op.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeof (eIType), eIType.Static))
                        {
                            iNumber =
                                currentScenario.GetINumber(eIType.ADSB, (short) tcasIntruder.numIntruder.Value,
                                                           (short) tcasIntruder.numIReference.Value,
                                                           currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, iNumber, 89, op.Value.ToString());
                        }

                        // The whole truncated value is passed with size 3. For example, 5.6 is
                        // sent as 5 into the range starting at 42.
                        if( !CreatingIntruderPage && currentScenario.ScenarioType != eScenarioType.Surveillance &&
                                                     currentScenario.ScenarioType != eScenarioType.RadioFrequency && 
                                                     currentScenario.ScenarioType != eScenarioType.OnTheLadder)

                        UpdateVelocitySquittersOfIntruderByVelField(iNumber
                                                   , tcasIntruder.cboMode.SelectedIndex
                                                   , tcasIntruder.cboType.SelectedItem.ToString()
                                                   , (int) op.Value, 42, 3);
                    }

                    // The cursor is reset once the velocity update is done.
                    Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Handles an edit of the VDBA field. It compares column 114 and stores scenario column 90.
        /// It differs from the other numeric handlers because the signed value is split into a sign
        /// at start 80 and an encoded magnitude at start 81, size 7.
        /// </summary>
        private void HandleEventVDBAOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Same NumericEdit cast and Tag layout as the other numeric handlers.
            NumericEdit op = (NumericEdit) sender;
            string[] tagValues = op.Tag.ToString().Split(new char[] {','});
            int dataSetTable = Convert.ToInt16(tagValues[1]);
            string colRowField = tagValues[2];
            short iNumber = 0;

            // The guards match the other handlers, so a page load never reaches the two squitter
            // updates below.
            if (dataSetTable >= 0 && colRowField.Length > 0 & !tcasIntruder.LoadingPage)
            {
                if (op.DataBindings["Value"].IsBinding)
                {
                    Cursor = Cursors.WaitCursor;

                    // Column 114 holds the stored signed value, compared as text with the edit.
                    if (tcasIntruder.dataSetIntruder.Tables[dataSetTable].Rows[0].ItemArray[114].ToString() !=
                        op.Value.ToString())
                    {
                        // The signed value, not its magnitude, is written back to the data set.
                        op.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // The Dynamic branch stores the signed text in scenario column 90 under
                        // first argument 3.
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeof (eIType), eIType.Dynamic))
                        {
                            iNumber =
                                currentScenario.GetINumber(eIType.ASTERIX, (short) tcasIntruder.numIntruder.Value,
                                                           (short) tcasIntruder.numIReference.Value,
                                                           currentScenario.cboChannel.SelectedItem.ToString());
                            // The scenario column receives the signed text, for example "-5.8".
                            // Only the squitters get the split sign and magnitude.
                            currentScenario.UpdateIntruderData(3, iNumber, 90, op.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeof (eIType), eIType.Static))
                        {
                            iNumber =
                                currentScenario.GetINumber(eIType.ADSB, (short) tcasIntruder.numIntruder.Value,
                                                           (short) tcasIntruder.numIReference.Value,
                                                           currentScenario.cboChannel.SelectedItem.ToString());
                            // The Static branch stores the same signed text under first argument
                            // 2.
                            currentScenario.UpdateIntruderData(2, iNumber, 90, op.Value.ToString());
                        }

                        // Braces are needed here because two updates depend on this gate. Without
                        // them only the sign update would be gated.
                        if( !CreatingIntruderPage && currentScenario.ScenarioType != eScenarioType.Surveillance &&
                                                     currentScenario.ScenarioType != eScenarioType.RadioFrequency && 
                                                     currentScenario.ScenarioType != eScenarioType.OnTheLadder)
                        {
                              // The sign is 0 for zero and positive values and 1 for negative
                              // values, so -2.0 gives 1 and 0.0 gives 0. It is written first, at
                              // start 80, size 1.
                              UpdateVelocitySquittersOfIntruderByVelField( iNumber
                                                       , tcasIntruder.cboMode.SelectedIndex
                                                       , tcasIntruder.cboType.SelectedItem.ToString()
                                                       , op.Value >= 0 ? 0 : 1, 80, 1); //Sign bit alone

                              // Math.Abs is applied before the cast, and the cast truncates, so
                              // -5.8 becomes 5 before GetEncodeDBA encodes it. The encoded value
                              // goes into start 81, size 7, just after the sign.
                              UpdateVelocitySquittersOfIntruderByVelField(iNumber
                                                                          , tcasIntruder.cboMode.SelectedIndex
                                                                          , tcasIntruder.cboType.SelectedItem.ToString()
                                                                          ,
                                                                          myContainer.GetEncodeDBA(
                                                                              (int) Math.Abs(op.Value)), 81,
                                                                          7);

                        }
                    }

                     // The cursor is reset after both velocity updates.
                     Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Same steps for column 119 and scenario column 96. The velocity squitter field is at
        /// start 56, size 1.
        /// </summary>
        private void HandleEventVelATOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Same NumericEdit cast and Tag parsing as the other numeric handlers.
            NumericEdit op = (NumericEdit) sender;
            string[] tagValues = op.Tag.ToString().Split(new char[] {','});
            int dataSetTable = Convert.ToInt16(tagValues[1]);
            string colRowField = tagValues[2];
            short iNumber = 0;

            // Nothing is written while the page is loading, or when the Tag gives a negative table
            // or an empty field.
            if (dataSetTable >= 0 && colRowField.Length > 0 & !tcasIntruder.LoadingPage)
            {
                if (op.DataBindings["Value"].IsBinding)
                {
                    Cursor = Cursors.WaitCursor;

                    // Matching text in column 119 skips the data set commit, but the scenario and
                    // squitter steps below still run.
                    if (tcasIntruder.dataSetIntruder.Tables[dataSetTable].Rows[0].ItemArray[119].ToString() !=
                        op.Value.ToString())
                    {
                        op.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // The intruder index comes from the ASTERIX lookup for Dynamic intruders
                        // and from the ADSB lookup for Static intruders.
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeof (eIType), eIType.Dynamic))
                        {
                            iNumber =
                                currentScenario.GetINumber(eIType.ASTERIX, (short) tcasIntruder.numIntruder.Value,
                                                           (short) tcasIntruder.numIReference.Value,
                                                           currentScenario.cboChannel.SelectedItem.ToString());
                            // The scenario column receives the untruncated text of the value.
                            currentScenario.UpdateIntruderData(3, iNumber, 96, op.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeof (eIType), eIType.Static))
                        {
                            iNumber =
                                currentScenario.GetINumber(eIType.ADSB, (short) tcasIntruder.numIntruder.Value,
                                                           (short) tcasIntruder.numIReference.Value,
                                                           currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, iNumber, 96, op.Value.ToString());
                        }

                        // The squitter update uses the truncated integer value. For example, 0.9
                        // becomes 0 in the field at start 56.
                        if( !CreatingIntruderPage && currentScenario.ScenarioType != eScenarioType.Surveillance &&
                                                     currentScenario.ScenarioType != eScenarioType.RadioFrequency && 
                                                     currentScenario.ScenarioType != eScenarioType.OnTheLadder)

                        UpdateVelocitySquittersOfIntruderByVelField(iNumber
                                                   , tcasIntruder.cboMode.SelectedIndex
                                                   , tcasIntruder.cboType.SelectedItem.ToString()
                                                   ,  (int) op.Value, 56, 1);
                    }

                    // The cursor is reset according to ActivatedTouchCtrls.
                    Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Same steps for column 120 and scenario column 97. The value goes into the velocity
        /// squitters at start 45, size 1.
        /// </summary>
        private void HandleEventVelHSOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Same NumericEdit cast and Tag layout as the other numeric handlers.
            NumericEdit op = (NumericEdit) sender;
            string[] tagValues = op.Tag.ToString().Split(new char[] {','});
            int dataSetTable = Convert.ToInt16(tagValues[1]);
            string colRowField = tagValues[2];
            short iNumber = 0;

            // The same guard as the other handlers applies before any write.
            if (dataSetTable >= 0 && colRowField.Length > 0 & !tcasIntruder.LoadingPage)
            {
                if (op.DataBindings["Value"].IsBinding)
                {
                    Cursor = Cursors.WaitCursor;

                    // Column 120 is compared as text with the edited value.
                    if (tcasIntruder.dataSetIntruder.Tables[dataSetTable].Rows[0].ItemArray[120].ToString() !=
                        op.Value.ToString())
                    {
                        op.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // With any other type, the index stays 0 and no scenario column is
                        // written, but the squitter update below still runs when the scenario type
                        // allows it.
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeof (eIType), eIType.Dynamic))
                        {
                            iNumber =
                                currentScenario.GetINumber(eIType.ASTERIX, (short) tcasIntruder.numIntruder.Value,
                                                           (short) tcasIntruder.numIReference.Value,
                                                           currentScenario.cboChannel.SelectedItem.ToString());
                            // For Dynamic intruders the value goes into scenario column 97 under
                            // first argument 3.
                            currentScenario.UpdateIntruderData(3, iNumber, 97, op.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(typeof (eIType), eIType.Static))
                        {
                            iNumber =
                                currentScenario.GetINumber(eIType.ADSB, (short) tcasIntruder.numIntruder.Value,
                                                           (short) tcasIntruder.numIReference.Value,
                                                           currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, iNumber, 97, op.Value.ToString());
                        }

                        // The gate leaves the squitters untouched during page creation and for the
                        // three excluded scenario types.
                        if( !CreatingIntruderPage && currentScenario.ScenarioType != eScenarioType.Surveillance &&
                                                     currentScenario.ScenarioType != eScenarioType.RadioFrequency && 
                                                     currentScenario.ScenarioType != eScenarioType.OnTheLadder)

                        UpdateVelocitySquittersOfIntruderByVelField(iNumber
                                                   , tcasIntruder.cboMode.SelectedIndex
                                                   , tcasIntruder.cboType.SelectedItem.ToString()
                                                   , (int) op.Value, 45, 1);
                    }

                    // The cursor is reset according to ActivatedTouchCtrls.
                    Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Handles a change of the altitude no-data check box. It commits the Checked binding on
        /// every change, with no comparison against the stored value and no cursor change. Then it
        /// passes the flag to ChangingIntruderField with column pair 98, 98.
        /// </summary>
        private void HandleEventAltitudeNoDataOnCheckedChanged(object sender, EventArgs e)
        {
            // The sender must be a CheckBox whose Tag has at least three comma-separated items.
            var cb = (CheckBox)sender;
            string[] tagValues = cb.Tag.ToString().Split(new char[] { ',' });
            int dataSetTable = Convert.ToInt16(tagValues[1]);
            string colRowField = tagValues[2];

            // The same Tag and loading guards as the numeric handlers apply, so restoring a
            // checked state during a page load writes nothing.
            if (dataSetTable >= 0 && colRowField.Length > 0 & !tcasIntruder.LoadingPage)
            {
                if (cb.DataBindings["Checked"].IsBinding)
                {
                    cb.DataBindings["Checked"].WriteValue();
                    // The accept goes to currentDataSet, whereas the numeric handlers accept
                    // changes on the intruder page's own data set.
                    currentDataSet.AcceptChanges();

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // The type is passed as text with no Dynamic or Static branching here, so
                        // any selected type reaches ChangingIntruderField. This handler applies no
                        // squitter re-encode and no scenario-type or page-creation gate. Checked
                        // is passed as "True" or "False".
                        ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(),
                                             (short)tcasIntruder.numIntruder.Value,
                                             (short)tcasIntruder.numIReference.Value,
                                             currentScenario.cboChannel.SelectedItem.ToString(),
                                             98, 98,
                                             cb.Checked.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Handles a change of the ground speed no-data check box. It commits the binding the same
        /// way and passes column pair 172, 172 to ChangingIntruderField.
        /// </summary>
        private void HandleEventGrndSpeedNoDataOnCheckedChanged(object sender, EventArgs e)
        {
            var cb = (CheckBox)sender;
            string[] tagValues = cb.Tag.ToString().Split(new char[] { ',' });
            int dataSetTable = Convert.ToInt16(tagValues[1]);
            string colRowField = tagValues[2];

            // Nothing is written during a page load or when the Tag gives a negative table or an
            // empty field name.
            if (dataSetTable >= 0 && colRowField.Length > 0 & !tcasIntruder.LoadingPage)
            {
                if (cb.DataBindings["Checked"].IsBinding)
                {
                    // The binding is written on every change, even when the stored flag already
                    // matches.
                    cb.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // The type text, intruder number, reference, channel, column pair and flag
                        // text are passed in the same order as in the altitude handler.
                        ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(),
                                              (short)tcasIntruder.numIntruder.Value,
                                              (short)tcasIntruder.numIReference.Value,
                                              currentScenario.cboChannel.SelectedItem.ToString(),
                                              172, 172,
                                              cb.Checked.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Handles a change of the ground track status check box, the same way as the no-data
        /// boxes, with column pair 173, 173.
        /// </summary>
        private void HandleEventGndTrackStatusOnCheckedChanged(object sender, EventArgs e)
        {
            var cb = (CheckBox)sender;
            string[] tagValues = cb.Tag.ToString().Split(new char[] { ',' });
            int dataSetTable = Convert.ToInt16(tagValues[1]);
            string colRowField = tagValues[2];

            if (dataSetTable >= 0 && colRowField.Length > 0 & !tcasIntruder.LoadingPage)
            {
                // Only a bound Checked property is committed. An unbound box changes nothing in
                // the data.
                if (cb.DataBindings["Checked"].IsBinding)
                {
                    cb.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // The flag reaches ChangingIntruderField as "True" or "False", together
                        // with column pair 173, 173.
                        ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(),
                                              (short)tcasIntruder.numIntruder.Value,
                                              (short)tcasIntruder.numIReference.Value,
                                              currentScenario.cboChannel.SelectedItem.ToString(),
                                              173, 173,
                                              cb.Checked.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Handles a change of the PValid check box. Instead of ChangingIntruderField it calls
        /// ChangingTargetUTCFlag, which also receives the mode, air/ground state and payload
        /// indices, column pair 181, 181, and the page-creation flag.
        /// </summary>
        private void HandleEventPValidOnCheckedChanged(object sender, EventArgs e)
        {
            var cb = (CheckBox)sender;
            string[] tagValues = cb.Tag.ToString().Split(new char[] { ',' });
            int dataSetTable = Convert.ToInt16(tagValues[1]);
            string colRowField = tagValues[2];

            // The same Tag and loading guards apply before the binding is committed.
            if (dataSetTable >= 0 && colRowField.Length > 0 & !tcasIntruder.LoadingPage)
            {
                if (cb.DataBindings["Checked"].IsBinding)
                {
                    cb.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // CreatingIntruderPage is passed as an argument rather than tested here,
                        // so any page-creation handling is left to ChangingTargetUTCFlag. A combo
                        // with no selection passes SelectedIndex -1.
                        ChangingTargetUTCFlag(  tcasIntruder.cboType.SelectedItem.ToString(),
                                                tcasIntruder.cboMode.SelectedIndex,
                                                (short)tcasIntruder.numIntruder.Value,
                                                (short)tcasIntruder.numIReference.Value,
                                                currentScenario.cboChannel.SelectedItem.ToString(),
                                                tcasIntruder.cboAGState.SelectedIndex,
                                                tcasIntruder.cboPayload.SelectedIndex,
                                                181, 181,
                                                cb.Checked.ToString(),
                                                CreatingIntruderPage);
                    }
                }
            }
        }

        /// <summary>
        /// Handles a change of the ADValid check box with the same ChangingTargetUTCFlag call,
        /// using column pair 182, 182.
        /// </summary>
        private void HandleEventADValidOnCheckedChanged(object sender, EventArgs e)
        {
            var cb = (CheckBox)sender;
            string[] tagValues = cb.Tag.ToString().Split(new char[] { ',' });
            int dataSetTable = Convert.ToInt16(tagValues[1]);
            string colRowField = tagValues[2];

            if (dataSetTable >= 0 && colRowField.Length > 0 & !tcasIntruder.LoadingPage)
            {
                // The binding is committed and accepted on currentDataSet before the flag routine
                // runs, so the routine sees the committed data.
                if (cb.DataBindings["Checked"].IsBinding)
                {
                    cb.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // Apart from column pair 182, 182, the arguments match those in the PValid
                        // handler.
                        ChangingTargetUTCFlag(  tcasIntruder.cboType.SelectedItem.ToString(),
                                                tcasIntruder.cboMode.SelectedIndex,
                                                (short)tcasIntruder.numIntruder.Value,
                                                (short)tcasIntruder.numIReference.Value,
                                                currentScenario.cboChannel.SelectedItem.ToString(),
                                                tcasIntruder.cboAGState.SelectedIndex,
                                                tcasIntruder.cboPayload.SelectedIndex,
                                                182, 182,
                                                cb.Checked.ToString(),
                                                CreatingIntruderPage);
                    }
                }
            }
        }

        /// <summary>
        /// Handles a change of the EWV available check box. It commits the binding and passes
        /// column pair 99, 99 to ChangingIntruderField.
        /// </summary>
        private void HandleEventEWVAvailableOnCheckedChanged(object sender, EventArgs e)
        {
            var cb = (CheckBox)sender;
            string[] tagValues = cb.Tag.ToString().Split(new char[] { ',' });
            int dataSetTable = Convert.ToInt16(tagValues[1]);
            string colRowField = tagValues[2];

            // Nothing is written during a page load.
            if (dataSetTable >= 0 && colRowField.Length > 0 & !tcasIntruder.LoadingPage)
            {
                if (cb.DataBindings["Checked"].IsBinding)
                {
                    cb.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // Column pair 99, 99 follows the altitude handler's 98 in the scenario
                        // columns.
                        ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(),
                                             (short)tcasIntruder.numIntruder.Value,
                                             (short)tcasIntruder.numIReference.Value,
                                             currentScenario.cboChannel.SelectedItem.ToString(),
                                             99, 99,
                                             cb.Checked.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Handles a change of the NSV available check box the same way, with column pair 100, 100.
        /// </summary>
        private void HandleEventNSVAvailableOnCheckedChanged(object sender, EventArgs e)
        {
            var cb = (CheckBox)sender;
            string[] tagValues = cb.Tag.ToString().Split(new char[] { ',' });
            int dataSetTable = Convert.ToInt16(tagValues[1]);
            string colRowField = tagValues[2];

            // The same Tag and loading guards apply before the binding is committed.
            if (dataSetTable >= 0 && colRowField.Length > 0 & !tcasIntruder.LoadingPage)
            {
                if (cb.DataBindings["Checked"].IsBinding)
                {
                    cb.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // The flag is passed as "True" or "False" with column pair 100, 100, and
                        // no squitter update follows.
                        ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(),
                                              (short)tcasIntruder.numIntruder.Value,
                                              (short)tcasIntruder.numIReference.Value,
                                              currentScenario.cboChannel.SelectedItem.ToString(),
                                              100, 100,
                                              cb.Checked.ToString());
                    }
                }
            }
        }
	    #endregion
    }
}
