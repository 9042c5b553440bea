/*
 * Keeps intruder settings edited in numeric controls in step with two places: the intruder dataset
 * held by tcasIntruder and the active scenario in currentScenario. Each handler runs after its
 * control's value changes. It reads a table index from the control's comma-separated Tag and does
 * nothing while the intruder page is loading or the binding is inactive. When the stored cell
 * differs, it writes the value through the control's data binding and commits the dataset. It then
 * sends the value to one scenario field chosen by the intruder type combo. The handlers differ
 * only in the fixed dataset position they compare and the scenario field they send: positions 181
 * to 186 map in order to fields 156 to 161, while 193 and 196 to 202 map to 167, 174, 168, 169,
 * 170, 175, 176 and 177.
 */
namespace PelsaDex
{
    using System;
    using System.Windows.Forms;
    using System.Runtime.Serialization.Formatters.Binary;
    using NationalInstruments.UI.WindowsForms;
    using NationalInstruments.UI;

    using TPGEUtilities;
    using TPGEMessage;
    using SoltaVel;
    using SYTATIX;
    using AlvaLor;
    using DorbeVan;
    using TrafficDisplay;
    using TPGEExportData;

    public partial class frmTMain : Form
    {
        /// <summary>
        /// Saves an edited numeric setting to the intruder's data and forwards it to the active
        /// scenario when the intruder type is Dynamic or Static. Dataset position 193 pairs with
        /// scenario field 167. The handlers below repeat these steps, each with its own pair.
        /// </summary>
        private void HandleEventVelNACPOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Enum.GetName needs the enum's Type, so it is fetched once here and used for both the
            // Dynamic and the Static name test.
            Type TEState = typeof(eIType);
            // The cast assumes the handler is attached only to NumericEdit controls; any other
            // sender throws InvalidCastException. The Tag must also be set, since ToString is
            // called on it directly.
            NumericEdit num = (NumericEdit)sender;
            string text = num.Tag.ToString();
            string[] strArray = text.Split(new char[] { ',' });

            // The Tag needs at least three comma-separated parts, and only the second and third
            // are read. For example, a Tag of "a,2,b" gives tableIndex 2 and column name "b".
            // Convert.ToInt16 throws on text that is not a whole number or lies outside -32768 to
            // 32767, such as "40000".
            short tableIndex = Convert.ToInt16(strArray[1]);
            // Only this name's length is tested below; the cell that is compared is picked by the
            // fixed position 193, not by this name.
            string intruderDataCol = strArray[2];
            short iNumber = 0;

            // A negative table index or an empty column name makes the handler do nothing, so a
            // Tag such as "a,-1,b" skips it. LoadingPage is tested so that values pushed into the
            // controls while the intruder page is being filled are neither written back to the
            // dataset nor sent to the scenario.
            if ((tableIndex >= 0) && (intruderDataCol.Length > 0) && (!tcasIntruder.LoadingPage))
            {
                // IsBinding is false while the binding is suspended or not yet bound. In that case
                // neither the dataset nor the scenario is touched, and the cursor is left as it
                // was.
                if (num.DataBindings["Value"].IsBinding)
                {
                    // The wait cursor stays up through the dataset commit and the scenario calls,
                    // and is reset at the end of this branch.
                    this.Cursor = Cursors.WaitCursor;

                    // Only the first row is read, so the table must hold at least one row. The two
                    // sides are compared as text: a stored 250 against a control value of 250
                    // gives equal strings and skips the write, while a control value of 260 makes
                    // them differ and the write below runs.
                    if ((tcasIntruder.dataSetIntruder.Tables[tableIndex].Rows[0].ItemArray[193].ToString()) != num.Value.ToString())
                    {
                        // WriteValue pushes the control's current value into the bound data
                        // source. It has to come before AcceptChanges, otherwise the row would
                        // still hold a pending change after the commit.
                        num.DataBindings["Value"].WriteValue();
                        // AcceptChanges acts on the whole dataset, so it also commits any other
                        // pending edits in any of its tables and sets every row's state to
                        // Unchanged.
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    // This step sits outside the compare above, so the scenario receives the value
                    // even when the dataset already held it. Types other than Dynamic and Static are
                    // saved locally but never forwarded.
                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // The combo's text must match the enum member name exactly, case included.
                        // The two tests are separate ifs rather than else-if, but one string can
                        // equal at most one member name, so at most one scenario update runs per
                        // change.
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Dynamic))
                        {
                            // GetINumber is given the RAD kind, the intruder and reference numbers
                            // and the selected channel, and its result addresses the update below.
                            // The channel combo must have a selection, because ToString is called
                            // on it with no null test. The short casts drop any fraction, so 2.7
                            // becomes 2.
                            iNumber = currentScenario.GetINumber(eIType.RAD, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            // The first argument is 3 for Dynamic and 2 for Static. Scenario field
                            // numbers cannot be derived from dataset positions by a fixed offset:
                            // 193 maps to 167 here, but 181 maps to 156 elsewhere. Change each
                            // pair together.
                            currentScenario.UpdateIntruderData(3, iNumber, 167, num.Value.ToString());
                        }

                        // Static is tested after Dynamic; when the combo shows either name, the
                        // other test simply fails.
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Static))
                        {
                            // This branch differs from the Dynamic one only in passing
                            // eIType.LOGIC to GetINumber; field 167 is the same in both branches.
                            iNumber = currentScenario.GetINumber(eIType.LOGIC, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, iNumber, 167, num.Value.ToString());
                        }

                    }

                    // Touch mode restores the hand cursor and otherwise the default one. This
                    // reset happens only on the path that set the wait cursor.
                    this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                }
            }

        }

        /// <summary>
        /// Same steps as the handler above, for dataset position 196 and scenario field 174.
        /// Position 196 does not follow 193 in the scenario numbering: the handler for 197 sends
        /// field 168, which is lower than 174.
        /// </summary>
        private void HandleEventSVDIOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type TEState = typeof(eIType);
            NumericEdit num = (NumericEdit)sender;
            string text = num.Tag.ToString();
            string[] strArray = text.Split(new char[] { ',' });

            short tableIndex = Convert.ToInt16(strArray[1]);
            string intruderDataCol = strArray[2];
            short iNumber = 0;

            if ((tableIndex >= 0) && (intruderDataCol.Length > 0) && (!tcasIntruder.LoadingPage))
            {
                if (num.DataBindings["Value"].IsBinding)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Position 196 here and field 174 in both branches below form this handler's
                    // pair, so change them together.
                    if ((tcasIntruder.dataSetIntruder.Tables[tableIndex].Rows[0].ItemArray[196].ToString()) != num.Value.ToString())
                    {
                        num.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Dynamic))
                        {
                            iNumber = currentScenario.GetINumber(eIType.RAD, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(3, iNumber, 174, num.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Static))
                        {
                            iNumber = currentScenario.GetINumber(eIType.LOGIC, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, iNumber, 174, num.Value.ToString());
                        }

                    }

                    this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                }
            }

        }

        /// <summary>
        /// Pairs dataset position 197 with scenario field 168, using the same guard, compare,
        /// commit and forward steps as the handlers above.
        /// </summary>
        private void HandleEventVNICSAOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type TEState = typeof(eIType);
            NumericEdit num = (NumericEdit)sender;
            string text = num.Tag.ToString();
            string[] strArray = text.Split(new char[] { ',' });

            short tableIndex = Convert.ToInt16(strArray[1]);
            string intruderDataCol = strArray[2];
            short iNumber = 0;

            if ((tableIndex >= 0) && (intruderDataCol.Length > 0) && (!tcasIntruder.LoadingPage))
            {
                if (num.DataBindings["Value"].IsBinding)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // A table index past the dataset's table count fails here with an index
                    // exception, because the guard above filters out only negative indexes.
                    if ((tcasIntruder.dataSetIntruder.Tables[tableIndex].Rows[0].ItemArray[197].ToString()) != num.Value.ToString())
                    {
                        num.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Dynamic))
                        {
                            iNumber = currentScenario.GetINumber(eIType.RAD, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(3, iNumber, 168, num.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Static))
                        {
                            iNumber = currentScenario.GetINumber(eIType.LOGIC, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, iNumber, 168, num.Value.ToString());
                        }

                    }

                    this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                }
            }

        }

        /// <summary>
        /// Pairs dataset position 198 with scenario field 169; positions 197, 198 and 199 map to
        /// the consecutive fields 168, 169 and 170.
        /// </summary>
        private void HandleEventVSILOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type TEState = typeof(eIType);
            NumericEdit num = (NumericEdit)sender;
            string text = num.Tag.ToString();
            string[] strArray = text.Split(new char[] { ',' });

            short tableIndex = Convert.ToInt16(strArray[1]);
            string intruderDataCol = strArray[2];
            short iNumber = 0;

            if ((tableIndex >= 0) && (intruderDataCol.Length > 0) && (!tcasIntruder.LoadingPage))
            {
                if (num.DataBindings["Value"].IsBinding)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Reading position 198 of the first row's ItemArray needs a table with at
                    // least 199 columns.
                    if ((tcasIntruder.dataSetIntruder.Tables[tableIndex].Rows[0].ItemArray[198].ToString()) != num.Value.ToString())
                    {
                        num.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Dynamic))
                        {
                            iNumber = currentScenario.GetINumber(eIType.RAD, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            // For a Dynamic intruder this sends field 169 with the value as text,
                            // for example "12.5" for a value of 12.5 under a culture that uses a
                            // point as the decimal separator.
                            currentScenario.UpdateIntruderData(3, iNumber, 169, num.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Static))
                        {
                            iNumber = currentScenario.GetINumber(eIType.LOGIC, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, iNumber, 169, num.Value.ToString());
                        }

                    }

                    this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                }
            }

        }

        /// <summary>
        /// Pairs dataset position 199 with scenario field 170.
        /// </summary>
        private void HandleEventVTMHeadTypeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type TEState = typeof(eIType);
            NumericEdit num = (NumericEdit)sender;
            // Each handler here parses the Tag afresh on every change, so a Tag changed at run
            // time takes effect on the control's next edit.
            string text = num.Tag.ToString();
            string[] strArray = text.Split(new char[] { ',' });

            short tableIndex = Convert.ToInt16(strArray[1]);
            string intruderDataCol = strArray[2];
            short iNumber = 0;

            if ((tableIndex >= 0) && (intruderDataCol.Length > 0) && (!tcasIntruder.LoadingPage))
            {
                if (num.DataBindings["Value"].IsBinding)
                {
                    this.Cursor = Cursors.WaitCursor;

                    if ((tcasIntruder.dataSetIntruder.Tables[tableIndex].Rows[0].ItemArray[199].ToString()) != num.Value.ToString())
                    {
                        num.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Dynamic))
                        {
                            iNumber = currentScenario.GetINumber(eIType.RAD, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(3, iNumber, 170, num.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Static))
                        {
                            iNumber = currentScenario.GetINumber(eIType.LOGIC, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, iNumber, 170, num.Value.ToString());
                        }

                    }

                    this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                }
            }

        }

        /// <summary>
        /// Pairs dataset position 200 with scenario field 175; from here on, velocity positions 200
        /// to 202 map to the consecutive fields 175 to 177.
        /// </summary>
        private void HandleEventIdentECOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type TEState = typeof(eIType);
            NumericEdit num = (NumericEdit)sender;
            string text = num.Tag.ToString();
            string[] strArray = text.Split(new char[] { ',' });

            short tableIndex = Convert.ToInt16(strArray[1]);
            string intruderDataCol = strArray[2];
            short iNumber = 0;

            if ((tableIndex >= 0) && (intruderDataCol.Length > 0) && (!tcasIntruder.LoadingPage))
            {
                if (num.DataBindings["Value"].IsBinding)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Only the text decides whether to write. A stored value that is equal as a
                    // number but held as different text, such as "175.0" against 175, counts as
                    // different and is written again.
                    if ((tcasIntruder.dataSetIntruder.Tables[tableIndex].Rows[0].ItemArray[200].ToString()) != num.Value.ToString())
                    {
                        num.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Dynamic))
                        {
                            iNumber = currentScenario.GetINumber(eIType.RAD, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(3, iNumber, 175, num.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Static))
                        {
                            iNumber = currentScenario.GetINumber(eIType.LOGIC, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, iNumber, 175, num.Value.ToString());
                        }

                    }

                    this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                }

            }
        }

        /// <summary>
        /// Pairs dataset position 201 with scenario field 176.
        /// </summary>
        private void HandleEventEPSOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type TEState = typeof(eIType);
            NumericEdit num = (NumericEdit)sender;
            string text = num.Tag.ToString();
            string[] strArray = text.Split(new char[] { ',' });

            short tableIndex = Convert.ToInt16(strArray[1]);
            string intruderDataCol = strArray[2];
            short iNumber = 0;

            if ((tableIndex >= 0) && (intruderDataCol.Length > 0) && (!tcasIntruder.LoadingPage))
            {
                if (num.DataBindings["Value"].IsBinding)
                {

                    this.Cursor = Cursors.WaitCursor;

                    if ((tcasIntruder.dataSetIntruder.Tables[tableIndex].Rows[0].ItemArray[201].ToString()) != num.Value.ToString())
                    {
                        num.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Dynamic))
                        {
                            // iNumber is computed again on every change rather than kept, so any
                            // change of intruder number, reference or channel since the last edit
                            // is used.
                            iNumber = currentScenario.GetINumber(eIType.RAD, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(3, iNumber, 176, num.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Static))
                        {
                            iNumber = currentScenario.GetINumber(eIType.LOGIC, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, iNumber, 176, num.Value.ToString());
                        }
                    }

                    this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Pairs dataset position 202 with scenario field 177, the highest position and field among
        /// the velocity handlers.
        /// </summary>
        private void HandleEventAirSpeedOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type TEState = typeof(eIType);
            NumericEdit num = (NumericEdit)sender;
            string text = num.Tag.ToString();
            string[] strArray = text.Split(new char[] { ',' });

            short tableIndex = Convert.ToInt16(strArray[1]);
            string intruderDataCol = strArray[2];
            short iNumber = 0;

            if ((tableIndex >= 0) && (intruderDataCol.Length > 0) && (!tcasIntruder.LoadingPage))
            {
                if (num.DataBindings["Value"].IsBinding)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // If the table has no rows, Rows[0] throws here before anything is written or
                    // sent, and the wait cursor set just above stays in place.
                    if ((tcasIntruder.dataSetIntruder.Tables[tableIndex].Rows[0].ItemArray[202].ToString()) != num.Value.ToString())
                    {
                        num.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Dynamic))
                        {
                            iNumber = currentScenario.GetINumber(eIType.RAD, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(3, iNumber, 177, num.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Static))
                        {
                            iNumber = currentScenario.GetINumber(eIType.LOGIC, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, iNumber, 177, num.Value.ToString());
                        }

                    }

                    this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Starts the second group, pairing dataset position 181 with scenario field 156. In this
        /// group each field is its position minus 25, running from 181 to 156 up to 186 to 161,
        /// unlike the velocity handlers above.
        /// </summary>
        private void HandleEventAOSBAQOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type TEState = typeof(eIType);
            NumericEdit num = (NumericEdit)sender;
            string text = num.Tag.ToString();
            string[] strArray = text.Split(new char[] { ',' });

            short tableIndex = Convert.ToInt16(strArray[1]);
            string intruderDataCol = strArray[2];
            short iNumber = 0;

            if ((tableIndex >= 0) && (intruderDataCol.Length > 0) && (!tcasIntruder.LoadingPage))
            {
                if (num.DataBindings["Value"].IsBinding)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Position 181 comes before the velocity positions 193 to 202, so this group
                    // reads an earlier run of columns in the same first row.
                    if ((tcasIntruder.dataSetIntruder.Tables[tableIndex].Rows[0].ItemArray[181].ToString()) != num.Value.ToString())
                    {
                        num.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Dynamic))
                        {
                            iNumber = currentScenario.GetINumber(eIType.RAD, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            // The Dynamic branch sends field 156 using the RAD lookup; the Static
                            // branch below sends the same field using the LOGIC lookup.
                            currentScenario.UpdateIntruderData(3, iNumber, 156, num.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Static))
                        {
                            iNumber = currentScenario.GetINumber(eIType.LOGIC, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, iNumber, 156, num.Value.ToString());
                        }

                    }

                    this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Pairs dataset position 182 with scenario field 157, keeping this group's gap of 25.
        /// </summary>
        private void HandleEventAOSGVAOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type TEState = typeof(eIType);
            NumericEdit num = (NumericEdit)sender;
            string text = num.Tag.ToString();
            string[] strArray = text.Split(new char[] { ',' });

            short tableIndex = Convert.ToInt16(strArray[1]);
            string intruderDataCol = strArray[2];
            short iNumber = 0;

            if ((tableIndex >= 0) && (intruderDataCol.Length > 0) && (!tcasIntruder.LoadingPage))
            {
                if (num.DataBindings["Value"].IsBinding)
                {
                    this.Cursor = Cursors.WaitCursor;
                    if ((tcasIntruder.dataSetIntruder.Tables[tableIndex].Rows[0].ItemArray[182].ToString()) != num.Value.ToString())
                    {
                        num.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    // With nothing selected in the type combo, the value is still saved to the
                    // dataset, but no scenario call is made.
                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Dynamic))
                        {
                            iNumber = currentScenario.GetINumber(eIType.RAD, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(3, iNumber, 157, num.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Static))
                        {
                            iNumber = currentScenario.GetINumber(eIType.LOGIC, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, iNumber, 157, num.Value.ToString());
                        }

                    }

                    this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                }
            }

        }

        /// <summary>
        /// Pairs dataset position 183 with scenario field 158.
        /// </summary>
        private void HandleEventAOSSILOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type TEState = typeof(eIType);
            NumericEdit num = (NumericEdit)sender;
            string text = num.Tag.ToString();
            string[] strArray = text.Split(new char[] { ',' });

            short tableIndex = Convert.ToInt16(strArray[1]);
            string intruderDataCol = strArray[2];
            short iNumber = 0;

            if ((tableIndex >= 0) && (intruderDataCol.Length > 0) && (!tcasIntruder.LoadingPage))
            {
                if (num.DataBindings["Value"].IsBinding)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Keep 183 here and 158 below in step; every other handler in this group keeps
                    // the same gap of 25.
                    if ((tcasIntruder.dataSetIntruder.Tables[tableIndex].Rows[0].ItemArray[183].ToString()) != num.Value.ToString())
                    {
                        num.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Dynamic))
                        {
                            iNumber = currentScenario.GetINumber(eIType.RAD, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(3, iNumber, 158, num.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Static))
                        {
                            iNumber = currentScenario.GetINumber(eIType.LOGIC, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, iNumber, 158, num.Value.ToString());
                        }

                    }

                    this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                }
            }

        }

        /// <summary>
        /// Pairs dataset position 184 with scenario field 159.
        /// </summary>
        private void HandleEventAOSNICBOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type TEState = typeof(eIType);
            NumericEdit num = (NumericEdit)sender;
            string text = num.Tag.ToString();
            string[] strArray = text.Split(new char[] { ',' });

            short tableIndex = Convert.ToInt16(strArray[1]);
            string intruderDataCol = strArray[2];
            short iNumber = 0;

            if ((tableIndex >= 0) && (intruderDataCol.Length > 0) && (!tcasIntruder.LoadingPage))
            {
                if (num.DataBindings["Value"].IsBinding)
                {
                    this.Cursor = Cursors.WaitCursor;

                    if ((tcasIntruder.dataSetIntruder.Tables[tableIndex].Rows[0].ItemArray[184].ToString()) != num.Value.ToString())
                    {
                        num.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Dynamic))
                        {
                            // The intruder number comes from numIntruder and the reference from
                            // numIReference on the intruder page, while the channel comes from the
                            // scenario's own combo, so both forms must hold usable selections when
                            // this runs.
                            iNumber = currentScenario.GetINumber(eIType.RAD, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(3, iNumber, 159, num.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Static))
                        {
                            iNumber = currentScenario.GetINumber(eIType.LOGIC, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, iNumber, 159, num.Value.ToString());
                        }

                    }

                    this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                }
            }

        }

        /// <summary>
        /// Pairs dataset position 185 with scenario field 160.
        /// </summary>
        private void HandleEventAOSTOHOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type TEState = typeof(eIType);
            NumericEdit num = (NumericEdit)sender;
            string text = num.Tag.ToString();
            string[] strArray = text.Split(new char[] { ',' });

            short tableIndex = Convert.ToInt16(strArray[1]);
            string intruderDataCol = strArray[2];
            short iNumber = 0;

            if ((tableIndex >= 0) && (intruderDataCol.Length > 0) && (!tcasIntruder.LoadingPage))
            {
                if (num.DataBindings["Value"].IsBinding)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // A control value equal to the text at position 185 skips only the write and
                    // the commit; the scenario update below still depends only on the type combo.
                    if ((tcasIntruder.dataSetIntruder.Tables[tableIndex].Rows[0].ItemArray[185].ToString()) != num.Value.ToString())
                    {
                        num.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Dynamic))
                        {
                            iNumber = currentScenario.GetINumber(eIType.RAD, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(3, iNumber, 160, num.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Static))
                        {
                            iNumber = currentScenario.GetINumber(eIType.LOGIC, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, iNumber, 160, num.Value.ToString());
                        }

                    }

                    this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Pairs dataset position 186 with scenario field 161, the last pair of the 181 to 186
        /// group.
        /// </summary>
        private void HandleEventAOSHRDOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type TEState = typeof(eIType);
            NumericEdit num = (NumericEdit)sender;
            string text = num.Tag.ToString();
            string[] strArray = text.Split(new char[] { ',' });

            short tableIndex = Convert.ToInt16(strArray[1]);
            string intruderDataCol = strArray[2];
            short iNumber = 0;

            if ((tableIndex >= 0) && (intruderDataCol.Length > 0) && (!tcasIntruder.LoadingPage))
            {
                if (num.DataBindings["Value"].IsBinding)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Reading position 186 needs at least 187 columns in the row, while the
                    // velocity handlers above need 203 because they read up to position 202.
                    if ((tcasIntruder.dataSetIntruder.Tables[tableIndex].Rows[0].ItemArray[186].ToString()) != num.Value.ToString())
                    {
                        num.DataBindings["Value"].WriteValue();
                        tcasIntruder.dataSetIntruder.AcceptChanges();
                    }

                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Dynamic))
                        {
                            iNumber = currentScenario.GetINumber(eIType.RAD, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(3, iNumber, 161, num.Value.ToString());
                        }

                        if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(TEState, eIType.Static))
                        {
                            iNumber = currentScenario.GetINumber(eIType.LOGIC, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                            currentScenario.UpdateIntruderData(2, iNumber, 161, num.Value.ToString());
                        }

                    }
                    // As in every handler here, the cursor is restored only after any scenario
                    // call has returned.
                    this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                }
            }
        }
    }

}
