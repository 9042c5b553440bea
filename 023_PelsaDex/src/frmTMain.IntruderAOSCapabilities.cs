/*
 * Handles value changes from the numeric edit controls on the intruder page. Every handler takes
 * its parent table index and field name from the control's comma-separated Tag, and ignores the
 * change while the page is loading or while the control's Value binding is inactive. Otherwise it
 * writes the new value through the data binding into dataSetIntruder, but only when that value
 * differs from a fixed column of the table's first row. All but the TCP-format handler then send
 * the value on to currentScenario: some through ChangingTargetMSO with an eVI field, the rest
 * through GetINumber and UpdateIntruderData with an eJV field, picked by the name selected in
 * tcasIntruder.cboType. The form's Cursor shows WaitCursor during the work and then returns to
 * Hand or Default depending on ActivatedTouchCtrls.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Security.Principal;
using System.ServiceModel;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using DorbeVan;
using AlvaLor;
using System.Data.SqlClient;
using Color = System.Drawing.Color;
using System.Net.Sockets;
using System.Security.Cryptography;
using TPGEReedSol;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        #region Modified Method

        #region eventNumericEdit
        /// <summary>
        /// Writes the edited value into the bound dataset when it differs from column 206 of the
        /// parent table's first row. Unlike the other handlers here, it does not notify
        /// currentScenario, so only the dataset changes.
        /// </summary>
        private void HandleEventTCPFormatOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // The sender must be a NumericEdit; any other control wired to this handler throws
            // InvalidCastException.
            NumericEdit newNumeric = (NumericEdit)sender;
            // The Tag must hold at least three comma-separated parts, or the indexing below throws
            // IndexOutOfRangeException, and a null Tag throws NullReferenceException. Example: Tag
            // "n,2,Field" gives page "2" and field "Field". The first part is not read here.
            string[] strArr = newNumeric.Tag.ToString().Split(',');
            // Convert.ToInt16 accepts surrounding whitespace, so " 2" parses to 2. A non-numeric
            // part throws FormatException, and one outside -32768..32767 throws OverflowException.
            // A page of -1 passes parsing, and the guard below then ignores the change.
            int iParentPage = Convert.ToInt16(strArr[1]);
            string sFieldName = strArr[2];

            //89-30>
            if (iParentPage < 0 || sFieldName.Length <= 0 || tcasIntruder.LoadingPage == true || !newNumeric.DataBindings["Value"].IsBinding) return;
            //89-30<
            Cursor = Cursors.WaitCursor;
            // Tables is indexed by position and only row 0 is read, so the parent table needs at
            // least one row. Both sides are compared as text. Example: a stored 4 and a Value of
            // 4.0 both give "4", so the write is skipped; a DBNull cell gives "" and always forces
            // the write.
            if (tcasIntruder.dataSetIntruder.Tables[iParentPage].Rows[0].ItemArray[206].ToString() != newNumeric.Value.ToString())
            {
                // WriteValue pushes the control's current Value into the bound data member, so the
                // dataset sees the edit before the commit on the next line.
                newNumeric.DataBindings["Value"].WriteValue();
                // AcceptChanges commits every table in the dataset, not just the parent page, so
                // all rows return to Unchanged and this edit no longer counts as a pending change.
                tcasIntruder.dataSetIntruder.AcceptChanges();
            }

            // The guard above returns before the cursor is changed, so only changes that pass the
            // guard reach this restore. Touch mode gets Hand and everything else gets Default.
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Stores the slot value against column 210, then forwards it to ChangingTargetMSO under
        /// eVI_TargetModeTransponderID.
        /// </summary>
        private void HandleEventSlotIdOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Same Tag parsing and guard as the TCP-format handler: page index from part 1, field
            // name from part 2.
            NumericEdit newNumeric = (NumericEdit)sender;
            string[] strArr = newNumeric.Tag.ToString().Split(',');
            int iParentPage = Convert.ToInt16(strArr[1]);
            string sFieldName = strArr[2];

            //89-30>
            if (iParentPage < 0 || sFieldName.Length <= 0 || tcasIntruder.LoadingPage == true || !newNumeric.DataBindings["Value"].IsBinding) return;
            //89-30<
            Cursor = Cursors.WaitCursor;
            // Column 210 of the first row holds the stored value compared against the edit.
            if (tcasIntruder.dataSetIntruder.Tables[iParentPage].Rows[0].ItemArray[210].ToString() != newNumeric.Value.ToString())
            {
                // Writes the bound Value back into the dataset row before the commit below.
                newNumeric.DataBindings["Value"].WriteValue();
                tcasIntruder.dataSetIntruder.AcceptChanges();
            }
            //89-30>
            if (tcasIntruder.cboType.SelectedItem != null)
                ChangingTargetMSO(tcasIntruder.cboType.SelectedItem.ToString(), tcasIntruder.cboMode.SelectedIndex, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), tcasIntruder.cboAGState.SelectedIndex, tcasIntruder.cboPayload.SelectedIndex, (int)eVI.eVI_TargetModeTransponderID, (int)eVI.eVI_TargetModeTransponderID, newNumeric.Value.ToString(), CreatingIntruderPage);
            //89-30<
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Stores the TIS-B ID against column 211, then forwards it to ChangingTargetMSO under
        /// eVI_TISBID, following the same order as the slot handler.
        /// </summary>
        private void HandleEventTISBIDOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit newNumeric = (NumericEdit)sender;
            string[] strArr = newNumeric.Tag.ToString().Split(',');
            int iParentPage = Convert.ToInt16(strArr[1]);
            string sFieldName = strArr[2];

            //89-30>
            if (iParentPage < 0 || sFieldName.Length <= 0 || tcasIntruder.LoadingPage == true || !newNumeric.DataBindings["Value"].IsBinding) return;
            //89-30<
            Cursor = Cursors.WaitCursor;
            // Column 211 of row 0 is the comparison target; an equal text form skips the write and
            // the commit.
            if (tcasIntruder.dataSetIntruder.Tables[iParentPage].Rows[0].ItemArray[211].ToString() != newNumeric.Value.ToString())
            {
                newNumeric.DataBindings["Value"].WriteValue();
                tcasIntruder.dataSetIntruder.AcceptChanges();
            }
            // ChangingTargetMSO is skipped when no type is selected, but the dataset may already
            // have been updated above.
            if (tcasIntruder.cboType.SelectedItem != null)
            {
                // Apart from the eVI field, the argument order matches the slot handler's call.
                ChangingTargetMSO(tcasIntruder.cboType.SelectedItem.ToString(), tcasIntruder.cboMode.SelectedIndex, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString(), tcasIntruder.cboAGState.SelectedIndex, tcasIntruder.cboPayload.SelectedIndex, (int)eVI.eVI_TISBID, (int)eVI.eVI_TISBID, newNumeric.Value.ToString(), CreatingIntruderPage);
            }
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// The first of twelve handlers that share one pattern and compare against columns 156
        /// through 167 in declaration order. This one uses column 156 and sends the value to
        /// currentScenario under eJV_Un_Longitude.
        /// </summary>
        private void HandleEventTLMGOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Holds the enum's Type so Enum.GetName can turn values 0 and 1 into member names to
            // compare with the combo text.
            Type eIType = typeof(eIType);
            NumericEdit newNumeric = (NumericEdit)sender;
            string[] strArr = newNumeric.Tag.ToString().Split(',');
            int iParentPage = Convert.ToInt16(strArr[1]);
            string sFieldName = strArr[2];
            // Stays 0 when neither type branch matches; it is only read inside the branches, right
            // after being assigned.
            Int16 iNumber = 0;
            //89-30>
            if (iParentPage < 0 || sFieldName.Length <= 0 || tcasIntruder.LoadingPage == true || !newNumeric.DataBindings["Value"].IsBinding) return;
            //89-30<
            Cursor = Cursors.WaitCursor;
            // Column 156 of the first row is compared as text with the new Value.
            if (tcasIntruder.dataSetIntruder.Tables[iParentPage].Rows[0].ItemArray[156].ToString() != newNumeric.Value.ToString())
            {
                newNumeric.DataBindings["Value"].WriteValue();
                tcasIntruder.dataSetIntruder.AcceptChanges();
            }
            // With no type selected, only the dataset changes and currentScenario is left as it
            // was.
            if (tcasIntruder.cboType.SelectedItem != null)
            {
                // The combo text must equal the member name exactly, since string equality is
                // ordinal and case-sensitive. If the enum has no member with value 0, GetName
                // returns null and this branch never runs.
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 0))
                {
                    // GetINumber receives the type (0), the intruder and reference numbers cast to
                    // Int16, and the channel text. Its result selects the entry that
                    // UpdateIntruderData changes.
                    iNumber = currentScenario.GetINumber(0, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    // Type 0 pairs with 3 as UpdateIntruderData's first argument, while type 1
                    // below pairs with 2. The value is passed as text.
                    currentScenario.UpdateIntruderData(3, iNumber, (int)eJV.eJV_Un_Longitude, newNumeric.Value.ToString());
                }
                // Written as a separate if rather than else-if. Member names are unique, so the
                // names for values 0 and 1 differ and at most one branch runs. A type name
                // matching neither updates only the dataset.
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 1))
                {
                    // Example: if cboType shows the name of member 1, GetINumber is called with
                    // (eIType)1, and the next line calls UpdateIntruderData(2, iNumber,
                    // eJV_Un_Longitude, value).
                    iNumber = currentScenario.GetINumber((eIType)1, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    currentScenario.UpdateIntruderData(2, iNumber, (int)eJV.eJV_Un_Longitude, newNumeric.Value.ToString());
                }
            }
            // Reached after both type checks, whether or not either branch ran.
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Compares against column 157 and forwards the value under eJV_Track, using the same
        /// type-0/type-1 split as the longitude handler.
        /// </summary>
        private void HandleEventAOSSLMOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type eIType = typeof(eIType);
            NumericEdit newNumeric = (NumericEdit)sender;
            string[] strArr = newNumeric.Tag.ToString().Split(',');
            int iParentPage = Convert.ToInt16(strArr[1]);
            string sFieldName = strArr[2];
            Int16 iNumber = 0;

            //89-30>
            if (iParentPage < 0 || sFieldName.Length <= 0 || tcasIntruder.LoadingPage == true || !newNumeric.DataBindings["Value"].IsBinding) return;
            //89-30<
            Cursor = Cursors.WaitCursor;
            // Column 157 is the stored value; a text mismatch triggers WriteValue and a commit of
            // the whole dataset.
            if (tcasIntruder.dataSetIntruder.Tables[iParentPage].Rows[0].ItemArray[157].ToString() != newNumeric.Value.ToString())
            {
                newNumeric.DataBindings["Value"].WriteValue();
                tcasIntruder.dataSetIntruder.AcceptChanges();
            }
            if (tcasIntruder.cboType.SelectedItem != null)
            {
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 0))
                {
                    iNumber = currentScenario.GetINumber(0, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    // Type 0 is updated with first argument 3, even when the dataset value was
                    // unchanged.
                    currentScenario.UpdateIntruderData(3, iNumber, (int)eJV.eJV_Track, newNumeric.Value.ToString());
                }
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 1))
                {
                    iNumber = currentScenario.GetINumber((eIType)1, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    // Type 1 is updated with first argument 2.
                    currentScenario.UpdateIntruderData(2, iNumber, (int)eJV.eJV_Track, newNumeric.Value.ToString());
                }
            }
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Compares against column 158 and forwards the value under eJV_Speed.
        /// </summary>
        private void HandleEventAOSNTOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type eIType = typeof(eIType);
            NumericEdit newNumeric = (NumericEdit)sender;
            string[] strArr = newNumeric.Tag.ToString().Split(',');
            int iParentPage = Convert.ToInt16(strArr[1]);
            string sFieldName = strArr[2];
            Int16 iNumber = 0;
            //89-30>
            if (iParentPage < 0 || sFieldName.Length <= 0 || tcasIntruder.LoadingPage == true || !newNumeric.DataBindings["Value"].IsBinding) return;
            //89-30<
            Cursor = Cursors.WaitCursor;
            // Row 0 of the parent table must exist, or this indexing throws before the cursor is
            // restored.
            if (tcasIntruder.dataSetIntruder.Tables[iParentPage].Rows[0].ItemArray[158].ToString() != newNumeric.Value.ToString())
            {
                newNumeric.DataBindings["Value"].WriteValue();
                tcasIntruder.dataSetIntruder.AcceptChanges();
            }
            if (tcasIntruder.cboType.SelectedItem != null)
            {
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 0))
                {
                    iNumber = currentScenario.GetINumber(0, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    // The type 0 path: the index comes from GetINumber with type 0, and the
                    // category argument is 3.
                    currentScenario.UpdateIntruderData(3, iNumber, (int)eJV.eJV_Speed, newNumeric.Value.ToString());
                }
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 1))
                {
                    iNumber = currentScenario.GetINumber((eIType)1, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    // The type 1 path: the category argument is 2.
                    currentScenario.UpdateIntruderData(2, iNumber, (int)eJV.eJV_Speed, newNumeric.Value.ToString());
                }
            }
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Compares against column 159 and forwards the value under eJV_Trk_HeadingT.
        /// </summary>
        private void HandleEventAOSPOAOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type eIType = typeof(eIType);
            NumericEdit newNumeric = (NumericEdit)sender;
            string[] strArr = newNumeric.Tag.ToString().Split(',');
            int iParentPage = Convert.ToInt16(strArr[1]);
            string sFieldName = strArr[2];
            Int16 iNumber = 0;

            //89-30>
            if (iParentPage < 0 || sFieldName.Length <= 0 || tcasIntruder.LoadingPage == true || !newNumeric.DataBindings["Value"].IsBinding) return;
            //89-30<
            Cursor = Cursors.WaitCursor;
            // The text comparison skips the write when the stored cell already reads the same,
            // e.g. "270" against 270.0.
            if (tcasIntruder.dataSetIntruder.Tables[iParentPage].Rows[0].ItemArray[159].ToString() != newNumeric.Value.ToString())
            {
                newNumeric.DataBindings["Value"].WriteValue();
                tcasIntruder.dataSetIntruder.AcceptChanges();
            }
            if (tcasIntruder.cboType.SelectedItem != null)
            {
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 0))
                {
                    // Intruder and reference come from tcasIntruder's numerics, and the channel
                    // from currentScenario's combo.
                    iNumber = currentScenario.GetINumber(0, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    currentScenario.UpdateIntruderData(3, iNumber, (int)eJV.eJV_Trk_HeadingT, newNumeric.Value.ToString());
                }
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 1))
                {
                    iNumber = currentScenario.GetINumber((eIType)1, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    currentScenario.UpdateIntruderData(2, iNumber, (int)eJV.eJV_Trk_HeadingT, newNumeric.Value.ToString());
                }
            }
            // Restores the cursor for touch or mouse use after the scenario update.
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Compares against column 160 and forwards the value under eJV_De_CommandedHeading.
        /// </summary>
        private void HandleEventAOSCDTIOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type eIType = typeof(eIType);
            NumericEdit newNumeric = (NumericEdit)sender;
            string[] strArr = newNumeric.Tag.ToString().Split(',');
            int iParentPage = Convert.ToInt16(strArr[1]);
            string sFieldName = strArr[2];
            Int16 iNumber = 0;
            //89-30>
            if (iParentPage < 0 || sFieldName.Length <= 0 || tcasIntruder.LoadingPage == true || !newNumeric.DataBindings["Value"].IsBinding) return;
            //89-30<
            Cursor = Cursors.WaitCursor;
            // Column 160 holds the stored value for this control.
            if (tcasIntruder.dataSetIntruder.Tables[iParentPage].Rows[0].ItemArray[160].ToString() != newNumeric.Value.ToString())
            {
                newNumeric.DataBindings["Value"].WriteValue();
                tcasIntruder.dataSetIntruder.AcceptChanges();
            }

            if (tcasIntruder.cboType.SelectedItem != null)
            {
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 0))
                {
                    iNumber = currentScenario.GetINumber(0, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    // Type 0 is sent with first argument 3.
                    currentScenario.UpdateIntruderData(3, iNumber, (int)eJV.eJV_De_CommandedHeading, newNumeric.Value.ToString());
                }
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 1))
                {
                    iNumber = currentScenario.GetINumber((eIType)1, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    // Type 1 is sent with first argument 2.
                    currentScenario.UpdateIntruderData(2, iNumber, (int)eJV.eJV_De_CommandedHeading, newNumeric.Value.ToString());
                }
            }
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Compares against column 161 and forwards the value under eJV_EnClbSpeedIndicator.
        /// </summary>
        private void HandleEventAOSESIOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type eIType = typeof(eIType);
            NumericEdit newNumeric = (NumericEdit)sender;
            string[] strArr = newNumeric.Tag.ToString().Split(',');
            int iParentPage = Convert.ToInt16(strArr[1]);
            string sFieldName = strArr[2];
            Int16 iNumber = 0;
            //89-30>
            if (iParentPage < 0 || sFieldName.Length <= 0 || tcasIntruder.LoadingPage == true || !newNumeric.DataBindings["Value"].IsBinding) return;
            //89-30<
            Cursor = Cursors.WaitCursor;
            // Column 161 is compared as text; DBNull reads as "" and so always differs.
            if (tcasIntruder.dataSetIntruder.Tables[iParentPage].Rows[0].ItemArray[161].ToString() != newNumeric.Value.ToString())
            {
                newNumeric.DataBindings["Value"].WriteValue();
                tcasIntruder.dataSetIntruder.AcceptChanges();
            }
            if (tcasIntruder.cboType.SelectedItem != null)
            {
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 0))
                {
                    iNumber = currentScenario.GetINumber(0, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    // Sends the value to the type 0 entry as text, so any fractional part of the
                    // double is kept in its string form.
                    currentScenario.UpdateIntruderData(3, iNumber, (int)eJV.eJV_EnClbSpeedIndicator, newNumeric.Value.ToString());
                }
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 1))
                {
                    iNumber = currentScenario.GetINumber((eIType)1, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    currentScenario.UpdateIntruderData(2, iNumber, (int)eJV.eJV_EnClbSpeedIndicator, newNumeric.Value.ToString());
                }
            }
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Compares against column 162 and forwards the value under eJV_SensitivityLevel.
        /// </summary>
        private void HandleEventAOSSLLOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type eIType = typeof(eIType);
            NumericEdit newNumeric = (NumericEdit)sender;
            string[] strArr = newNumeric.Tag.ToString().Split(',');
            int iParentPage = Convert.ToInt16(strArr[1]);
            string sFieldName = strArr[2];
            Int16 iNumber = 0;
            //89-30>
            if (iParentPage < 0 || sFieldName.Length <= 0 || tcasIntruder.LoadingPage == true || !newNumeric.DataBindings["Value"].IsBinding) return;
            //89-30<
            Cursor = Cursors.WaitCursor;
            // Column 162 of the first row is the comparison target.
            if (tcasIntruder.dataSetIntruder.Tables[iParentPage].Rows[0].ItemArray[162].ToString() != newNumeric.Value.ToString())
            {
                newNumeric.DataBindings["Value"].WriteValue();
                tcasIntruder.dataSetIntruder.AcceptChanges();
            }
            if (tcasIntruder.cboType.SelectedItem != null)
            {
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 0))
                {
                    iNumber = currentScenario.GetINumber(0, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    // Type 0 uses first argument 3 and type 1 below uses 2.
                    currentScenario.UpdateIntruderData(3, iNumber, (int)eJV.eJV_SensitivityLevel, newNumeric.Value.ToString());
                }
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 1))
                {
                    iNumber = currentScenario.GetINumber((eIType)1, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    currentScenario.UpdateIntruderData(2, iNumber, (int)eJV.eJV_SensitivityLevel, newNumeric.Value.ToString());
                }
            }
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Compares against column 163 and forwards the value under eJV_ARV. The method name has no
        /// "On" before AfterChangeValue, which matters when wiring it to a control's event.
        /// </summary>
        private void HandleEventAOSARVAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type eIType = typeof(eIType);
            NumericEdit newNumeric = (NumericEdit)sender;
            string[] strArr = newNumeric.Tag.ToString().Split(',');
            int iParentPage = Convert.ToInt16(strArr[1]);
            string sFieldName = strArr[2];
            Int16 iNumber = 0;
            //89-30>
            if (iParentPage < 0 || sFieldName.Length <= 0 || tcasIntruder.LoadingPage == true || !newNumeric.DataBindings["Value"].IsBinding) return;
            //89-30<
            Cursor = Cursors.WaitCursor;
            // Column 163 is compared with the edited value.
            if (tcasIntruder.dataSetIntruder.Tables[iParentPage].Rows[0].ItemArray[163].ToString() != newNumeric.Value.ToString())
            {
                newNumeric.DataBindings["Value"].WriteValue();
                tcasIntruder.dataSetIntruder.AcceptChanges();
            }
            if (tcasIntruder.cboType.SelectedItem != null)
            {
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 0))
                {
                    iNumber = currentScenario.GetINumber(0, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    // The type 0 update runs after the commit above, so the dataset and
                    // currentScenario get the same value.
                    currentScenario.UpdateIntruderData(3, iNumber, (int)eJV.eJV_ARV, newNumeric.Value.ToString());
                }
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 1))
                {
                    iNumber = currentScenario.GetINumber((eIType)1, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    currentScenario.UpdateIntruderData(2, iNumber, (int)eJV.eJV_ARV, newNumeric.Value.ToString());
                }
            }
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Compares against column 164 and forwards the value under eJV_BMTrafficAlert.
        /// </summary>
        private void HandleEventAOSB2LOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type eIType = typeof(eIType);
            NumericEdit newNumeric = (NumericEdit)sender;
            string[] strArr = newNumeric.Tag.ToString().Split(',');
            int iParentPage = Convert.ToInt16(strArr[1]);
            string sFieldName = strArr[2];
            Int16 iNumber = 0;
            //89-30>
            if (iParentPage < 0 || sFieldName.Length <= 0 || tcasIntruder.LoadingPage == true || !newNumeric.DataBindings["Value"].IsBinding) return;
            //89-30<
            Cursor = Cursors.WaitCursor;
            // Column 164 holds the stored value compared here.
            if (tcasIntruder.dataSetIntruder.Tables[iParentPage].Rows[0].ItemArray[164].ToString() != newNumeric.Value.ToString())
            {
                newNumeric.DataBindings["Value"].WriteValue();
                tcasIntruder.dataSetIntruder.AcceptChanges();
            }
            if (tcasIntruder.cboType.SelectedItem != null)
            {
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 0))
                {
                    iNumber = currentScenario.GetINumber(0, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    // Type 0 is updated with first argument 3.
                    currentScenario.UpdateIntruderData(3, iNumber, (int)eJV.eJV_BMTrafficAlert, newNumeric.Value.ToString());
                }
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 1))
                {
                    iNumber = currentScenario.GetINumber((eIType)1, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    currentScenario.UpdateIntruderData(2, iNumber, (int)eJV.eJV_BMTrafficAlert, newNumeric.Value.ToString());
                }
            }
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Compares against column 165 and forwards the value under
        /// eJV_De_TrafficSelectionIndicator.
        /// </summary>
        private void HandleEventAOSTSOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type eIType = typeof(eIType);
            NumericEdit newNumeric = (NumericEdit)sender;
            string[] strArr = newNumeric.Tag.ToString().Split(',');
            int iParentPage = Convert.ToInt16(strArr[1]);
            string sFieldName = strArr[2];
            Int16 iNumber = 0;
            //89-30>
            if (iParentPage < 0 || sFieldName.Length <= 0 || tcasIntruder.LoadingPage == true || !newNumeric.DataBindings["Value"].IsBinding) return;
            //89-30<
            Cursor = Cursors.WaitCursor;
            // Column 165 of row 0 is compared as text.
            if (tcasIntruder.dataSetIntruder.Tables[iParentPage].Rows[0].ItemArray[165].ToString() != newNumeric.Value.ToString())
            {
                newNumeric.DataBindings["Value"].WriteValue();
                tcasIntruder.dataSetIntruder.AcceptChanges();
            }
            if (tcasIntruder.cboType.SelectedItem != null)
            {
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 0))
                {
                    iNumber = currentScenario.GetINumber(0, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    currentScenario.UpdateIntruderData(3, iNumber, (int)eJV.eJV_De_TrafficSelectionIndicator, newNumeric.Value.ToString());
                }
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 1))
                {
                    iNumber = currentScenario.GetINumber((eIType)1, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    // Type 1 is updated with first argument 2.
                    currentScenario.UpdateIntruderData(2, iNumber, (int)eJV.eJV_De_TrafficSelectionIndicator, newNumeric.Value.ToString());
                }
            }
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Compares against column 166 and forwards the value under eJV_Acc_SS.
        /// </summary>
        private void HandleEventAOSUATOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            //89-30>
            Type eIType = typeof(eIType);
            NumericEdit newNumeric = (NumericEdit)sender;
            string[] strArr = newNumeric.Tag.ToString().Split(',');
            int iParentPage = Convert.ToInt16(strArr[1]);
            string sFieldName = strArr[2];
            Int16 iNumber=0;
            //89-30<
            //89-30>
            if (iParentPage < 0 || sFieldName.Length <= 0 || tcasIntruder.LoadingPage == true || !newNumeric.DataBindings["Value"].IsBinding) return;
            //89-30<
            Cursor = Cursors.WaitCursor;
            // Column 166 of the first row holds the stored value.
            if (tcasIntruder.dataSetIntruder.Tables[iParentPage].Rows[0].ItemArray[166].ToString() != newNumeric.Value.ToString())
            {
                newNumeric.DataBindings["Value"].WriteValue();
                tcasIntruder.dataSetIntruder.AcceptChanges();
            }
            if (tcasIntruder.cboType.SelectedItem != null)
            {
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 0))
                {
                    iNumber = currentScenario.GetINumber(0, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    // Type 0 is updated with first argument 3.
                    currentScenario.UpdateIntruderData(3, iNumber, (int)eJV.eJV_Acc_SS, newNumeric.Value.ToString());
                }
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 1))
                {
                    iNumber = currentScenario.GetINumber((eIType)1, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    currentScenario.UpdateIntruderData(2, iNumber, (int)eJV.eJV_Acc_SS, newNumeric.Value.ToString());
                }
            }
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// The last of the twelve column handlers: compares against column 167 and forwards the
        /// value under eJV_TC.
        /// </summary>
        private void HandleEventAOSTCOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type eIType = typeof(eIType);
            NumericEdit newNumeric = (NumericEdit)sender;
            string[] strArr = newNumeric.Tag.ToString().Split(',');
            int iParentPage = Convert.ToInt16(strArr[1]);
            string sFieldName = strArr[2];
            Int16 iNumber = 0;
            //89-30>
            if (iParentPage < 0 || sFieldName.Length <= 0 || tcasIntruder.LoadingPage == true || !newNumeric.DataBindings["Value"].IsBinding) return;
            //89-30<
            Cursor = Cursors.WaitCursor;
            // Column 167 of row 0 is compared as text with the new Value.
            if (tcasIntruder.dataSetIntruder.Tables[iParentPage].Rows[0].ItemArray[167].ToString() != newNumeric.Value.ToString())
            {
                newNumeric.DataBindings["Value"].WriteValue();
                tcasIntruder.dataSetIntruder.AcceptChanges();
            }
            if (tcasIntruder.cboType.SelectedItem != null)
            {
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 0))
                {
                    iNumber = currentScenario.GetINumber(0, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    // Type 0 is updated with first argument 3, after GetINumber has resolved the
                    // target from intruder, reference and channel.
                    currentScenario.UpdateIntruderData(3, iNumber, (int)eJV.eJV_TC, newNumeric.Value.ToString());
                }
                if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(eIType, 1))
                {
                    iNumber = currentScenario.GetINumber((eIType)1, (Int16)tcasIntruder.numIntruder.Value, (Int16)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                    // Type 1 is updated with first argument 2; this is the last scenario write in
                    // the file.
                    currentScenario.UpdateIntruderData(2, iNumber, (int)eJV.eJV_TC, newNumeric.Value.ToString());
                }
            }
            // Ends with the same cursor restore as every other handler.
            Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
        }
        #endregion eventNumericEdit

        #endregion Modified Method
    }
}
