/*
 * Event handlers that write edits from intruder-page check boxes and numeric editors into a bound
 * data set and then forward each new value, as text with a numeric field code, to the scenario.
 * Each handler reads the sender's Tag as comma-separated text, takes its second part as a table
 * index and its third as a control name, and does nothing unless both are valid and tcasIntruder
 * is not loading a page. Check-box handlers always write the bound value, commit currentDataSet
 * and pass their field code twice to ChangingIntruderField. Numeric handlers write and commit
 * tcasIntruder.dataSetIntruder only when the editor's text differs from a fixed column of row 0.
 * They then check whether the type combo shows Dynamic or Static, fetch a number through
 * GetINumber and call UpdateIntruderData. Forwarding needs an item selected in the type combo, and
 * the channel combo must also have a selection at that point.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Runtime.Serialization.Json;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using PelsaDex.Properties;
using AlvaLor;
using TPGEUtilities;
using TPGEMessage;
using TPGEReedSol;
using SoltaVel;
using DorbeVan;
using TPGEFruitPower;
using SYTATIX;
using GarneVik;


namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region TCAS Variables and Methods

        /* TCAS Methods
         */

        #region "Handle Event VR Available"
        private void HandleEventVRAvailableOnCheckedChanged(object sender, EventArgs e)
        {
            // The hard cast throws InvalidCastException if this handler is wired to anything other
            // than a CheckBox.
            CheckBox checkBox = (CheckBox)sender;
            // The Tag must have at least three comma-separated parts, and the first is never read.
            // For example "x,4,name" gives table id 4 and control name "name". A Tag with fewer
            // parts throws IndexOutOfRangeException on the lines below.
            string[] strTag = checkBox.Tag.ToString().Split(',');
            // Convert.ToInt16 parses the text before the guard runs. An empty or non-numeric part
            // throws FormatException, and a value outside -32768..32767 throws OverflowException.
            int intTableId = Convert.ToInt16(strTag[1]);
            string strControlName = strTag[2];
            // A negative table id or an empty control name rejects the event. While
            // tcasIntruder.LoadingPage is true, values set during page filling are neither stored
            // nor forwarded.
            if (intTableId >= 0 && strControlName.Length > 0 && tcasIntruder.LoadingPage == false)
            {
                // The write and the forward below need an active Checked binding. A check box that
                // has no binding yet ignores the change entirely.
                if (checkBox.DataBindings["Checked"].IsBinding == true)
                {
                    // WriteValue pushes Checked into the bound field at once instead of waiting
                    // for validation, so the commit on the next line includes it.
                    checkBox.DataBindings["Checked"].WriteValue();
                    // AcceptChanges commits every pending change in currentDataSet, not only this
                    // field, and marks those rows unchanged.
                    currentDataSet.AcceptChanges();
                    // With no intruder type selected the value stays stored in the data set but is
                    // not forwarded.
                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // Field code 101 is passed as both code arguments. The value goes as
                        // "True" or "False" from Boolean.ToString. The intruder and reference
                        // numbers are cast to Int16. cboChannel must have a selected item, or this
                        // line throws before ChangingIntruderField runs.
                        ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(), (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), 101, 101, checkBox.Checked.ToString());
                    }
                }
            }
        }
        #endregion

        #region "Handle Event GNSS Available"
        /// <summary>
        /// Follows the same path as the VR handler: parse the Tag, guard, write, commit
        /// currentDataSet, then forward. The only difference is field code 102.
        /// </summary>
        private void HandleEventGNSSAvailableOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            string[] strTag = checkBox.Tag.ToString().Split(',');
            // As in every handler here, the second Tag part must parse as an Int16. Otherwise the
            // handler throws before any check.
            int intTableId = Convert.ToInt16(strTag[1]);
            string strControlName = strTag[2];
            if (intTableId >= 0 && strControlName.Length > 0 && tcasIntruder.LoadingPage == false)
            {
                if (checkBox.DataBindings["Checked"].IsBinding == true)
                {
                    // The bound value is written on every accepted change. Unlike the numeric
                    // handlers, the stored value is never compared first.
                    checkBox.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // Forwards code 102 twice with the check state as text, e.g. "False" after
                        // the box is cleared.
                        ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(), (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), 102, 102, checkBox.Checked.ToString());
                    }
                }
            }
        }
        #endregion

        #region "Handle Event AirS Available"
        /// <summary>
        /// Handles the AirS check box in the same way as the VR and GNSS handlers, with field code
        /// 103.
        /// </summary>
        private void HandleEventAirSAvailableOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            string[] strTag = checkBox.Tag.ToString().Split(',');
            int intTableId = Convert.ToInt16(strTag[1]);
            string strControlName = strTag[2];
            // The LoadingPage test keeps programmatic changes during page population from reaching
            // the data set or the scenario.
            if (intTableId >= 0 && strControlName.Length > 0 && tcasIntruder.LoadingPage == false)
            {
                if (checkBox.DataBindings["Checked"].IsBinding == true)
                {
                    checkBox.DataBindings["Checked"].WriteValue();
                    // The commit again targets currentDataSet, whereas the numeric handlers below
                    // commit tcasIntruder.dataSetIntruder.
                    currentDataSet.AcceptChanges();
                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // Sends code 103 twice. If the channel combo has no selection, the
                        // SelectedItem.ToString() call throws NullReferenceException.
                        ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(), (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), 103, 103, checkBox.Checked.ToString());
                    }
                }
            }
        }
        #endregion

        #region For Bearing
        #region "Handle Event TVDSI"
        /// <summary>
        /// Runs after the NumericEdit value changes. It syncs column 129 of row 0 and then forwards
        /// field code 104. In every numeric handler here the column index equals the field code
        /// plus 25, e.g. 104 + 25 = 129.
        /// </summary>
        private void HandleEventTVDSIOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // enum0 is used only to turn eIType.Dynamic and eIType.Static into their member names,
            // "Dynamic" and "Static". These are compared as text with the type combo's item.
            Type enum0 = typeof(eIType);
            // The cast requires a NumericEdit sender, and the Tag must use the same three-part
            // format as the check boxes.
            NumericEdit numericEdit = (NumericEdit)sender;
            string[] strTag = numericEdit.Tag.ToString().Split(',');
            int intTableId = Convert.ToInt16(strTag[1]);
            string strControlName = strTag[2];
            // intIIntNum receives the GetINumber result. It is read only inside the branch that
            // sets it.
            Int16 intIIntNum = 0;
            // Unlike the check-box handlers, the binding test is part of the single guard, so the
            // wait cursor is only shown when there is work to do.
            if (intTableId >= 0 && strControlName.Length > 0 && tcasIntruder.LoadingPage == false && numericEdit.DataBindings["Value"].IsBinding == true)
            {
                // The wait cursor stays until the forward finishes and is reset only at the end of
                // this block.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Reads row 0, so the table must have at least one row and at least 130 columns.
                // Both sides are compared as text: a stored "35" and a Value of 35 match and skip
                // the write, but a stored "35.0" counts as different and is rewritten.
                if (tcasIntruder.dataSetIntruder.Tables[intTableId].Rows[0].ItemArray[129].ToString() != numericEdit.Value.ToString())
                {
                    // The binding is written only when the text differs, so an unchanged value
                    // does not mark the row as modified.
                    numericEdit.DataBindings["Value"].WriteValue();
                    // Commits the intruder data set, which is separate from currentDataSet used by
                    // the check-box handlers.
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }
                // The forward below runs even when the stored value already matched, so the
                // scenario receives the value on every accepted event.
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    // The check is an exact, case-sensitive match against the enum member name
                    // "Dynamic".
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Dynamic))
                    {
                        // For Dynamic intruders the lookup uses eIType.temp_air_traffic with the
                        // intruder number, reference number and channel text.
                        intIIntNum = currentScenario.GetINumber(eIType.temp_air_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Passes selector 3, the looked-up number, field code 104 and the editor
                        // value as text.
                        currentScenario.UpdateIntruderData(3, intIIntNum, 104, numericEdit.Value.ToString());
                    }
                    // This is a separate if, not an else. The two names differ, so at most one
                    // branch runs. Any other type name skips both, and only the data set is
                    // updated.
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Static))
                    {
                        // For Static intruders the lookup uses eIType.temp_gnd_traffic instead.
                        intIIntNum = currentScenario.GetINumber(eIType.temp_gnd_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // The Static path passes selector 2 with the same field code, 104.
                        currentScenario.UpdateIntruderData(2, intIIntNum, 104, numericEdit.Value.ToString());
                    }
                }
                // Restores the Hand cursor when ActivatedTouchCtrls is true and the Default cursor
                // otherwise.
                this.Cursor = (ActivatedTouchCtrls) ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion
        #endregion

        #region For Bearing
        #region "Handle Event TBCF"
        /// <summary>
        /// Same flow as the TVDSI handler. It compares column 131 and forwards field code 106 (106
        /// + 25 = 131).
        /// </summary>
        private void HandleEventTBCFOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type enum0 = typeof(eIType);
            NumericEdit numericEdit = (NumericEdit)sender;
            string[] strTag = numericEdit.Tag.ToString().Split(',');
            int intTableId = Convert.ToInt16(strTag[1]);
            string strControlName = strTag[2];
            Int16 intIIntNum = 0;
            // The handler proceeds only when the Tag is valid, no page is loading and the Value
            // binding is active.
            if (intTableId >= 0 && strControlName.Length > 0 && tcasIntruder.LoadingPage == false && numericEdit.DataBindings["Value"].IsBinding == true)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Column 131 of row 0 is compared with the editor text, so the table needs at
                // least 132 columns.
                if (tcasIntruder.dataSetIntruder.Tables[intTableId].Rows[0].ItemArray[131].ToString() != numericEdit.Value.ToString())
                {
                    numericEdit.DataBindings["Value"].WriteValue();
                    // Commits all pending changes in tcasIntruder.dataSetIntruder, not just this
                    // column.
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Dynamic))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_air_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // The Dynamic path sends selector 3 with field code 106.
                        currentScenario.UpdateIntruderData(3, intIIntNum, 106, numericEdit.Value.ToString());
                    }
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Static))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_gnd_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // The Static path sends selector 2 with field code 106.
                        currentScenario.UpdateIntruderData(2, intIIntNum, 106, numericEdit.Value.ToString());
                    }
                }
                this.Cursor = (ActivatedTouchCtrls) ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion
        #endregion

        #region For Bearing
        #region "Handle Event TACap"
        /// <summary>
        /// Same flow as the TVDSI handler for column 132, forwarding field code 107 (107 + 25 =
        /// 132).
        /// </summary>
        private void HandleEventTACapOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type enum0 = typeof(eIType);
            NumericEdit numericEdit = (NumericEdit)sender;
            string[] strTag = numericEdit.Tag.ToString().Split(',');
            int intTableId = Convert.ToInt16(strTag[1]);
            string strControlName = strTag[2];
            Int16 intIIntNum = 0;
            if (intTableId >= 0 && strControlName.Length > 0 && tcasIntruder.LoadingPage == false && numericEdit.DataBindings["Value"].IsBinding == true)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // A changed value, e.g. stored "0" against an edited 5, differs as text, so the
                // binding is written and committed.
                if (tcasIntruder.dataSetIntruder.Tables[intTableId].Rows[0].ItemArray[132].ToString() != numericEdit.Value.ToString())
                {
                    numericEdit.DataBindings["Value"].WriteValue();
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    // When the combo shows neither Dynamic nor Static, the value is stored but not
                    // forwarded.
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Dynamic))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_air_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Sends code 107 for the air-traffic lookup with selector 3.
                        currentScenario.UpdateIntruderData(3, intIIntNum, 107, numericEdit.Value.ToString());
                    }
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Static))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_gnd_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Sends code 107 for the ground-traffic lookup with selector 2.
                        currentScenario.UpdateIntruderData(2, intIIntNum, 107, numericEdit.Value.ToString());
                    }
                }
                // This reset is skipped if any call above throws, because it is not in a finally
                // block.
                this.Cursor = (ActivatedTouchCtrls) ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion
        #endregion

        #region "Handle Event TVMI"
        /// <summary>
        /// Handles the TVMI editor: column 133 is checked and field code 108 is forwarded (108 + 25
        /// = 133).
        /// </summary>
        private void HandleEventTVMIOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type enum0 = typeof(eIType);
            NumericEdit numericEdit = (NumericEdit)sender;
            string[] strTag = numericEdit.Tag.ToString().Split(',');
            int intTableId = Convert.ToInt16(strTag[1]);
            string strControlName = strTag[2];
            Int16 intIIntNum = 0;
            if (intTableId >= 0 && strControlName.Length > 0 && tcasIntruder.LoadingPage == false && numericEdit.DataBindings["Value"].IsBinding == true)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Column 133 of the table chosen by the Tag is compared with the editor's text.
                if (tcasIntruder.dataSetIntruder.Tables[intTableId].Rows[0].ItemArray[133].ToString() != numericEdit.Value.ToString())
                {
                    numericEdit.DataBindings["Value"].WriteValue();
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Dynamic))
                    {
                        // Looks up the number for the air-traffic kind with the current intruder,
                        // reference and channel selections.
                        intIIntNum = currentScenario.GetINumber(eIType.temp_air_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Forwards code 108 with selector 3.
                        currentScenario.UpdateIntruderData(3, intIIntNum, 108, numericEdit.Value.ToString());
                    }
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Static))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_gnd_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Forwards code 108 with selector 2.
                        currentScenario.UpdateIntruderData(2, intIIntNum, 108, numericEdit.Value.ToString());
                    }
                }
                this.Cursor = (ActivatedTouchCtrls) ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        #region "Handle Event TAltitude"
        /// <summary>
        /// Handles the TAltitude editor for column 134 and field code 109 (109 + 25 = 134).
        /// </summary>
        private void HandleEventTAltitudeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type enum0 = typeof(eIType);
            NumericEdit numericEdit = (NumericEdit)sender;
            string[] strTag = numericEdit.Tag.ToString().Split(',');
            int intTableId = Convert.ToInt16(strTag[1]);
            string strControlName = strTag[2];
            Int16 intIIntNum = 0;
            if (intTableId >= 0 && strControlName.Length > 0 && tcasIntruder.LoadingPage == false && numericEdit.DataBindings["Value"].IsBinding == true)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Row 0, column 134 holds the stored value. A table with fewer columns throws
                // IndexOutOfRangeException here.
                if (tcasIntruder.dataSetIntruder.Tables[intTableId].Rows[0].ItemArray[134].ToString() != numericEdit.Value.ToString())
                {
                    numericEdit.DataBindings["Value"].WriteValue();
                    // The commit is skipped when the text already matched.
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Dynamic))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_air_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Dynamic intruders receive code 109 with selector 3.
                        currentScenario.UpdateIntruderData(3, intIIntNum, 109, numericEdit.Value.ToString());
                    }
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Static))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_gnd_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Static intruders receive code 109 with selector 2.
                        currentScenario.UpdateIntruderData(2, intIIntNum, 109, numericEdit.Value.ToString());
                    }
                }
                this.Cursor = (ActivatedTouchCtrls) ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        #region "Handle Event THDASI"
        /// <summary>
        /// Handles the THDASI editor for column 135 and field code 110 (110 + 25 = 135).
        /// </summary>
        private void HandleEventTHDASIOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type enum0 = typeof(eIType);
            NumericEdit numericEdit = (NumericEdit)sender;
            string[] strTag = numericEdit.Tag.ToString().Split(',');
            int intTableId = Convert.ToInt16(strTag[1]);
            string strControlName = strTag[2];
            Int16 intIIntNum = 0;
            if (intTableId >= 0 && strControlName.Length > 0 && tcasIntruder.LoadingPage == false && numericEdit.DataBindings["Value"].IsBinding == true)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Compares column 135 with the new value as text.
                if (tcasIntruder.dataSetIntruder.Tables[intTableId].Rows[0].ItemArray[135].ToString() != numericEdit.Value.ToString())
                {
                    numericEdit.DataBindings["Value"].WriteValue();
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Dynamic))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_air_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Sends code 110 with selector 3 after the air-traffic lookup.
                        currentScenario.UpdateIntruderData(3, intIIntNum, 110, numericEdit.Value.ToString());
                    }
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Static))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_gnd_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Sends code 110 with selector 2 after the ground-traffic lookup.
                        currentScenario.UpdateIntruderData(2, intIIntNum, 110, numericEdit.Value.ToString());
                    }
                }
                this.Cursor = (ActivatedTouchCtrls) ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        #region "Handle Event TAltNoData"
        /// <summary>
        /// Check-box handler following the VR pattern. It forwards field code 111 twice with the
        /// check state.
        /// </summary>
        private void HandleEventTAltNoDataOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            string[] strTag = checkBox.Tag.ToString().Split(',');
            int intTableId = Convert.ToInt16(strTag[1]);
            string strControlName = strTag[2];
            // The same Tag, page-loading and binding rules apply as in the other check-box
            // handlers.
            if (intTableId >= 0 && strControlName.Length > 0 && tcasIntruder.LoadingPage == false)
            {
                if (checkBox.DataBindings["Checked"].IsBinding == true)
                {
                    checkBox.DataBindings["Checked"].WriteValue();
                    // Commits currentDataSet before the forward, so the stored state is already
                    // updated when ChangingIntruderField runs.
                    currentDataSet.AcceptChanges();
                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // Forwards code 111 with "True" or "False".
                        ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(), (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), 111, 111, checkBox.Checked.ToString());
                    }
                }
            }
        }
        #endregion

        #region "Handle Event THTA"
        /// <summary>
        /// Handles the THTA editor for column 137 and field code 112 (112 + 25 = 137).
        /// </summary>
        private void HandleEventTHTAOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type enum0 = typeof(eIType);
            NumericEdit numericEdit = (NumericEdit)sender;
            string[] strTag = numericEdit.Tag.ToString().Split(',');
            int intTableId = Convert.ToInt16(strTag[1]);
            string strControlName = strTag[2];
            Int16 intIIntNum = 0;
            if (intTableId >= 0 && strControlName.Length > 0 && tcasIntruder.LoadingPage == false && numericEdit.DataBindings["Value"].IsBinding == true)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Column 137 of row 0 is the comparison source for this handler.
                if (tcasIntruder.dataSetIntruder.Tables[intTableId].Rows[0].ItemArray[137].ToString() != numericEdit.Value.ToString())
                {
                    numericEdit.DataBindings["Value"].WriteValue();
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Dynamic))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_air_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Sends code 112 with selector 3.
                        currentScenario.UpdateIntruderData(3, intIIntNum, 112, numericEdit.Value.ToString());
                    }
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Static))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_gnd_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Sends code 112 with selector 2.
                        currentScenario.UpdateIntruderData(2, intIIntNum, 112, numericEdit.Value.ToString());
                    }
                }
                this.Cursor = (ActivatedTouchCtrls) ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        #region "Handle Event TBPSNoData"
        /// <summary>
        /// Check-box handler with field code 163, which is not in the 101–118 range used by the
        /// other handlers in this file.
        /// </summary>
        private void HandleEventTBPSNoDataOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            string[] strTag = checkBox.Tag.ToString().Split(',');
            int intTableId = Convert.ToInt16(strTag[1]);
            string strControlName = strTag[2];
            // Changes are dropped during page loading or when the Tag has a negative table id or
            // an empty name.
            if (intTableId >= 0 && strControlName.Length > 0 && tcasIntruder.LoadingPage == false)
            {
                if (checkBox.DataBindings["Checked"].IsBinding == true)
                {
                    checkBox.DataBindings["Checked"].WriteValue();
                    currentDataSet.AcceptChanges();
                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // Forwards code 163 twice with the check state as text.
                        ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(), (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), 163, 163, checkBox.Checked.ToString());
                    }
                }
            }
        }
        #endregion

        #region "Handle Event THNoData"
        /// <summary>
        /// Check-box handler for the THNoData box. It forwards field code 113 twice.
        /// </summary>
        private void HandleEventTHNoDataOnCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            string[] strTag = checkBox.Tag.ToString().Split(',');
            int intTableId = Convert.ToInt16(strTag[1]);
            string strControlName = strTag[2];
            if (intTableId >= 0 && strControlName.Length > 0 && tcasIntruder.LoadingPage == false)
            {
                if (checkBox.DataBindings["Checked"].IsBinding == true)
                {
                    checkBox.DataBindings["Checked"].WriteValue();
                    // The commit covers every pending change in currentDataSet.
                    currentDataSet.AcceptChanges();
                    if (tcasIntruder.cboType.SelectedItem != null)
                    {
                        // Passes code 113 twice. A missing channel selection throws here, after
                        // the data set has already been committed.
                        ChangingIntruderField(tcasIntruder.cboType.SelectedItem.ToString(), (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), 113, 113, checkBox.Checked.ToString());
                    }
                }
            }
        }
        #endregion

        #region "Handle Event THTI"
        /// <summary>
        /// Handles the THTI editor for column 139 and field code 114 (114 + 25 = 139).
        /// </summary>
        private void HandleEventTHTIOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type enum0 = typeof(eIType);
            NumericEdit numericEdit = (NumericEdit)sender;
            string[] strTag = numericEdit.Tag.ToString().Split(',');
            int intTableId = Convert.ToInt16(strTag[1]);
            string strControlName = strTag[2];
            Int16 intIIntNum = 0;
            if (intTableId >= 0 && strControlName.Length > 0 && tcasIntruder.LoadingPage == false && numericEdit.DataBindings["Value"].IsBinding == true)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The editor text is checked against column 139 to decide whether to write.
                if (tcasIntruder.dataSetIntruder.Tables[intTableId].Rows[0].ItemArray[139].ToString() != numericEdit.Value.ToString())
                {
                    numericEdit.DataBindings["Value"].WriteValue();
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Dynamic))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_air_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Sends code 114 with selector 3.
                        currentScenario.UpdateIntruderData(3, intIIntNum, 114, numericEdit.Value.ToString());
                    }
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Static))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_gnd_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Sends code 114 with selector 2.
                        currentScenario.UpdateIntruderData(2, intIIntNum, 114, numericEdit.Value.ToString());
                    }
                }
                this.Cursor = (ActivatedTouchCtrls) ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        #region "Handle Event THMI"
        /// <summary>
        /// Handles the THMI editor for column 140 and field code 115 (115 + 25 = 140).
        /// </summary>
        private void HandleEventTHMIOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type enum0 = typeof(eIType);
            NumericEdit numericEdit = (NumericEdit)sender;
            string[] strTag = numericEdit.Tag.ToString().Split(',');
            int intTableId = Convert.ToInt16(strTag[1]);
            string strControlName = strTag[2];
            Int16 intIIntNum = 0;
            if (intTableId >= 0 && strControlName.Length > 0 && tcasIntruder.LoadingPage == false && numericEdit.DataBindings["Value"].IsBinding == true)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Column 140 of row 0 is compared as text with the editor's value.
                if (tcasIntruder.dataSetIntruder.Tables[intTableId].Rows[0].ItemArray[140].ToString() != numericEdit.Value.ToString())
                {
                    numericEdit.DataBindings["Value"].WriteValue();
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Dynamic))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_air_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Sends code 115 with selector 3.
                        currentScenario.UpdateIntruderData(3, intIIntNum, 115, numericEdit.Value.ToString());
                    }
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Static))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_gnd_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Sends code 115 with selector 2.
                        currentScenario.UpdateIntruderData(2, intIIntNum, 115, numericEdit.Value.ToString());
                    }
                }
                this.Cursor = (ActivatedTouchCtrls) ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        #region "Handle Event TNACP"
        /// <summary>
        /// Handles the TNACP editor for column 141 and field code 116 (116 + 25 = 141).
        /// </summary>
        private void HandleEventTNACPOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type enum0 = typeof(eIType);
            NumericEdit numericEdit = (NumericEdit)sender;
            string[] strTag = numericEdit.Tag.ToString().Split(',');
            int intTableId = Convert.ToInt16(strTag[1]);
            string strControlName = strTag[2];
            Int16 intIIntNum = 0;
            if (intTableId >= 0 && strControlName.Length > 0 && tcasIntruder.LoadingPage == false && numericEdit.DataBindings["Value"].IsBinding == true)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The stored column 141 value decides whether the binding is written.
                if (tcasIntruder.dataSetIntruder.Tables[intTableId].Rows[0].ItemArray[141].ToString() != numericEdit.Value.ToString())
                {
                    numericEdit.DataBindings["Value"].WriteValue();
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Dynamic))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_air_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Sends code 116 with selector 3.
                        currentScenario.UpdateIntruderData(3, intIIntNum, 116, numericEdit.Value.ToString());
                    }
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Static))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_gnd_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Sends code 116 with selector 2.
                        currentScenario.UpdateIntruderData(2, intIIntNum, 116, numericEdit.Value.ToString());
                    }
                }
                this.Cursor = (ActivatedTouchCtrls) ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        #region "Handle Event TNICB"
        /// <summary>
        /// Handles the TNICB editor for column 142 and field code 117 (117 + 25 = 142).
        /// </summary>
        private void HandleEventTNICBOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type enum0 = typeof(eIType);
            NumericEdit numericEdit = (NumericEdit)sender;
            string[] strTag = numericEdit.Tag.ToString().Split(',');
            int intTableId = Convert.ToInt16(strTag[1]);
            string strControlName = strTag[2];
            Int16 intIIntNum = 0;
            if (intTableId >= 0 && strControlName.Length > 0 && tcasIntruder.LoadingPage == false && numericEdit.DataBindings["Value"].IsBinding == true)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Column 142 is compared here, so the table needs at least 143 columns.
                if (tcasIntruder.dataSetIntruder.Tables[intTableId].Rows[0].ItemArray[142].ToString() != numericEdit.Value.ToString())
                {
                    numericEdit.DataBindings["Value"].WriteValue();
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Dynamic))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_air_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Sends code 117 with selector 3.
                        currentScenario.UpdateIntruderData(3, intIIntNum, 117, numericEdit.Value.ToString());
                    }
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Static))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_gnd_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Sends code 117 with selector 2.
                        currentScenario.UpdateIntruderData(2, intIIntNum, 117, numericEdit.Value.ToString());
                    }
                }
                this.Cursor = (ActivatedTouchCtrls) ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion

        #region "Handle Event TSIL"
        /// <summary>
        /// Handles the TSIL editor for column 143 and field code 118 (118 + 25 = 143), the highest
        /// column read in this file.
        /// </summary>
        private void HandleEventTSILOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type enum0 = typeof(eIType);
            NumericEdit numericEdit = (NumericEdit)sender;
            string[] strTag = numericEdit.Tag.ToString().Split(',');
            int intTableId = Convert.ToInt16(strTag[1]);
            string strControlName = strTag[2];
            Int16 intIIntNum = 0;
            if (intTableId >= 0 && strControlName.Length > 0 && tcasIntruder.LoadingPage == false && numericEdit.DataBindings["Value"].IsBinding == true)
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Row 0 must reach column 143, so the table needs at least 144 columns.
                if (tcasIntruder.dataSetIntruder.Tables[intTableId].Rows[0].ItemArray[143].ToString() != numericEdit.Value.ToString())
                {
                    numericEdit.DataBindings["Value"].WriteValue();
                    // The commit happens before forwarding, so the data set already holds the
                    // value if a later call throws.
                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Dynamic))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_air_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Sends code 118 with selector 3 for Dynamic intruders.
                        currentScenario.UpdateIntruderData(3, intIIntNum, 118, numericEdit.Value.ToString());
                    }
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(enum0, eIType.Static))
                    {
                        intIIntNum = currentScenario.GetINumber(eIType.temp_gnd_traffic, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        // Sends code 118 with selector 2 for Static intruders.
                        currentScenario.UpdateIntruderData(2, intIIntNum, 118, numericEdit.Value.ToString());
                    }
                }
                // The cursor reset runs only on the guarded path; rejected events never changed
                // the cursor.
                this.Cursor = (ActivatedTouchCtrls) ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
            }
        }
        #endregion
        #endregion
    }
}
