/*
 * Keeps a group of numeric edit controls on the intruder page in step with two stores: the
 * intruder dataset held by tcasIntruder and the scenario held in currentScenario. Each handler
 * runs after its control's value changes and reads a table index from the control's Tag. Once the
 * page is not loading and the control is bound, it writes the value into the dataset if the text
 * in the first row's column differs, then commits the dataset. It then resolves an intruder number
 * from the type combo, the intruder and reference controls and the scenario's channel, and passes
 * the value as text to the scenario under a fixed field index. The fourteen handlers differ only
 * in the dataset column they compare and the scenario field index they write.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using WF=System.Windows.Forms;

using System.Xml.Serialization;
using System.IO.Ports;
using System.ServiceModel;

using System.Timers;
using AlvaLor;


namespace PelsaDex
{
    public partial class frmTMain : Form
    {

#region User Variables(Global)
         /// <summary>
         /// Holds the dataset and the type, number and reference controls that the AOS handlers
         /// read. The handlers assume the first row of each table and these controls describe the
         /// selected target.
         /// </summary>
         /// <summary>
         /// This field is static, so every frmTMain instance edits this one scenario. The handlers
         /// read its channel selection and write intruder and ADS-B fields into it.
         /// </summary>
        
#endregion
         

#region TCAS AOS Event Handlers

        private void HandleEventAOSNACVOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // The enum type lets eIType.Dynamic and eIType.Static be turned into their member
            // names for the comparison with the combo text below.
            Type myIType = typeof(AlvaLor.eIType);
            NationalInstruments.UI.WindowsForms.NumericEdit numEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            // The Tag must be a comma-separated string with at least three parts. Part 0 is not
            // read here, part 1 selects the dataset table, and part 2 only has to be non-empty;
            // for example "x,2,NACV" gives table 2 and parameter "NACV". Fewer parts make the
            // index access throw, and a null Tag makes ToString throw.
            string[] varArr = numEdit.Tag.ToString().Split(',');

            // Convert.ToInt16 throws for text that is not a whole number or lies outside -32768 to
            // 32767. The result is used as the table index, so a value at or above the table count
            // throws at the lookup further down.
            int IType = Convert.ToInt16(varArr[1]);
            string parameter = varArr[2];

            short intruderNumber = 0;

            // Both guards must hold: a non-negative table index and a non-empty parameter name.
            // Otherwise the change is dropped, with no write to the dataset or the scenario and no
            // cursor change.
            if ((IType >= 0) && (parameter.Length > 0))
            {
                // While tcasIntruder.LoadingPage is true, value changes are not written back, so
                // anything changed during that time reaches neither store.
                if (tcasIntruder.LoadingPage == false)
                {
                    // Only a control whose Value binding is currently active is handled; without
                    // it the dataset and scenario are both left alone.
                    if (numEdit.DataBindings["Value"].IsBinding)
                    {
                        // The wait cursor covers the dataset write and the scenario update.
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // Compares text, not numbers. Column 168 of the first row is compared with
                        // the control's value as a string, so a stored "3" and a value of 3.0,
                        // which formats as "3", count as equal and skip the write. The selected
                        // table must hold at least one row.
                        if (tcasIntruder.dataSetIntruder.Tables[IType].Rows[0].ItemArray[168].ToString() != numEdit.Value.ToString())
                        {
                            // WriteValue pushes the control's value into the bound column.
                            // AcceptChanges then commits every pending change in the whole
                            // dataset, in all tables, so rows report Unchanged afterwards.
                            numEdit.DataBindings["Value"].WriteValue();
                            tcasIntruder.dataSetIntruder.AcceptChanges();
                        }
                        // The scenario update runs whether or not the dataset write above
                        // happened, so the scenario gets the value even when the dataset already
                        // held it. With no type selected, the scenario is not touched.
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            // Compares the item text to the enum member name with an ordinal,
                            // case-sensitive match, so the combo items must carry exactly those
                            // names. A type that is neither Dynamic nor Static leaves the scenario
                            // unchanged.
                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Dynamic))
                            {
                                // A Dynamic target is looked up as eIType.Intruder. The number is
                                // resolved again on every change, so changing the intruder,
                                // reference or channel between edits sends the next value to a
                                // different intruder. The channel combo must have a selection, or
                                // ToString on the null item throws.
                                intruderNumber = currentScenario.GetINumber(eIType.Intruder, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                // Writes the value as text to field 143 with first argument 3, the
                                // pair used for Dynamic targets. The dataset column for the same
                                // control is 168, which is 25 higher.
                                currentScenario.UpdateIntruderData(3, intruderNumber, 143, numEdit.Value.ToString());
                            }

                            // This is a separate test rather than an else, but the text can equal
                            // only one of the two distinct enum names, so at most one branch runs
                            // per change.
                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Static))
                            {
                                // A Static target is looked up as eIType.Adsb and written with
                                // first argument 2, to the same field 143 as the Dynamic branch.
                                intruderNumber = currentScenario.GetINumber(eIType.Adsb, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(2, intruderNumber, 143, numEdit.Value.ToString());
                            }
                        }

                        // Restores the cursor to Hand when ActivatedTouchCtrls is set, otherwise
                        // to Default. This runs only on the bound path, because the early exits
                        // never set the wait cursor.
                        this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default; 
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as the handler above, but it compares dataset column 169 and writes scenario
        /// field 144. The table still comes from the sender's Tag, not from the handler itself.
        /// </summary>
        private void HandleEventAOSADROnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type myIType = typeof(AlvaLor.eIType);
            NationalInstruments.UI.WindowsForms.NumericEdit numEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] varArr = numEdit.Tag.ToString().Split(',');

            int IType = Convert.ToInt16(varArr[1]);
            string parameter = varArr[2];

            short intruderNumber = 0;

            if ((IType >= 0) && (parameter.Length > 0))
            {
                if (tcasIntruder.LoadingPage == false)
                {
                    if (numEdit.DataBindings["Value"].IsBinding)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // When column 169 already shows the same text, neither WriteValue nor
                        // AcceptChanges runs, so any other pending changes in the dataset stay
                        // uncommitted until a later commit.
                        if (tcasIntruder.dataSetIntruder.Tables[IType].Rows[0].ItemArray[169].ToString() != numEdit.Value.ToString())
                        {
                            numEdit.DataBindings["Value"].WriteValue();
                            tcasIntruder.dataSetIntruder.AcceptChanges();
                        }
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Dynamic))
                            {
                                // The Dynamic path looks up an eIType.Intruder number and writes
                                // field 144 with first argument 3.
                                intruderNumber = currentScenario.GetINumber(eIType.Intruder, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(3, intruderNumber, 144, numEdit.Value.ToString());
                            }

                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Static))
                            {
                                // The Static path looks up an eIType.Adsb number and writes the
                                // same field 144 with first argument 2.
                                intruderNumber = currentScenario.GetINumber(eIType.Adsb, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(2, intruderNumber, 144, numEdit.Value.ToString());
                            }
                        }

                        this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default; 
                    }
                }
            }
        }

        /// <summary>
        /// Same flow, bound to dataset column 170 and scenario field 145, again 25 apart.
        /// </summary>
        private void HandleEventAOSNISCOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type myIType = typeof(AlvaLor.eIType);
            NationalInstruments.UI.WindowsForms.NumericEdit numEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] varArr = numEdit.Tag.ToString().Split(',');

            int IType = Convert.ToInt16(varArr[1]);
            string parameter = varArr[2];

            short intruderNumber = 0;

            if ((IType >= 0) && (parameter.Length > 0))
            {
                if (tcasIntruder.LoadingPage == false)
                {
                    if (numEdit.DataBindings["Value"].IsBinding)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // The first row of the selected table is the only row read; any other rows
                        // in that table are ignored.
                        if (tcasIntruder.dataSetIntruder.Tables[IType].Rows[0].ItemArray[170].ToString() != numEdit.Value.ToString())
                        {
                            numEdit.DataBindings["Value"].WriteValue();
                            tcasIntruder.dataSetIntruder.AcceptChanges();
                        }
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Dynamic))
                            {
                                // The scenario field index 145 is the same in both branches; only
                                // the lookup type and the first argument, 3 or 2, change.
                                intruderNumber = currentScenario.GetINumber(eIType.Intruder, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(3, intruderNumber, 145, numEdit.Value.ToString());
                            }

                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Static))
                            {
                                intruderNumber = currentScenario.GetINumber(eIType.Adsb, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(2, intruderNumber, 145, numEdit.Value.ToString());
                            }
                        }

                        this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default; 
                    }
                }
            }
        }

        /// <summary>
        /// Same flow, bound to dataset column 171 and scenario field 146.
        /// </summary>
        private void HandleEventAOSOMOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type myIType = typeof(AlvaLor.eIType);
            NationalInstruments.UI.WindowsForms.NumericEdit numEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] varArr = numEdit.Tag.ToString().Split(',');

            int IType = Convert.ToInt16(varArr[1]);
            string parameter = varArr[2];

            short intruderNumber = 0;

            if ((IType >= 0) && (parameter.Length > 0))
            {
                if (tcasIntruder.LoadingPage == false)
                {
                    if (numEdit.DataBindings["Value"].IsBinding)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // An empty table makes Rows[0] throw here, after the wait cursor has been
                        // set.
                        if (tcasIntruder.dataSetIntruder.Tables[IType].Rows[0].ItemArray[171].ToString() != numEdit.Value.ToString())
                        {
                            numEdit.DataBindings["Value"].WriteValue();
                            tcasIntruder.dataSetIntruder.AcceptChanges();
                        }
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Dynamic))
                            {
                                // Both values passed to the scenario come from the intruder page;
                                // only the channel is read from currentScenario itself.
                                intruderNumber = currentScenario.GetINumber(eIType.Intruder, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(3, intruderNumber, 146, numEdit.Value.ToString());
                            }

                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Static))
                            {
                                intruderNumber = currentScenario.GetINumber(eIType.Adsb, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(2, intruderNumber, 146, numEdit.Value.ToString());
                            }
                        }

                        this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default; 
                    }
                }
            }
        }

        /// <summary>
        /// Same flow, bound to dataset column 172 and scenario field 147.
        /// </summary>
        private void HandleEventAOSRAOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type myIType = typeof(AlvaLor.eIType);
            NationalInstruments.UI.WindowsForms.NumericEdit numEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] varArr = numEdit.Tag.ToString().Split(',');

            int IType = Convert.ToInt16(varArr[1]);
            string parameter = varArr[2];

            short intruderNumber = 0;

            if ((IType >= 0) && (parameter.Length > 0))
            {
                if (tcasIntruder.LoadingPage == false)
                {
                    if (numEdit.DataBindings["Value"].IsBinding)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // The comparison is ordinal string equality, so a stored value written
                        // with a different number format counts as changed and triggers a write
                        // and a commit.
                        if (tcasIntruder.dataSetIntruder.Tables[IType].Rows[0].ItemArray[172].ToString() != numEdit.Value.ToString())
                        {
                            numEdit.DataBindings["Value"].WriteValue();
                            tcasIntruder.dataSetIntruder.AcceptChanges();
                        }
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Dynamic))
                            {
                                // For a Dynamic target the value goes to field 147 with first
                                // argument 3; for a Static target, below, with first argument 2.
                                intruderNumber = currentScenario.GetINumber(eIType.Intruder, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(3, intruderNumber, 147, numEdit.Value.ToString());
                            }

                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Static))
                            {
                                intruderNumber = currentScenario.GetINumber(eIType.Adsb, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(2, intruderNumber, 147, numEdit.Value.ToString());
                            }
                        }

                        this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default; 
                    }
                }
            }
        }

        /// <summary>
        /// Same flow, bound to dataset column 173 and scenario field 148.
        /// </summary>
        private void HandleEventAOSIDTOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type myIType = typeof(AlvaLor.eIType);
            NationalInstruments.UI.WindowsForms.NumericEdit numEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] varArr = numEdit.Tag.ToString().Split(',');

            int IType = Convert.ToInt16(varArr[1]);
            string parameter = varArr[2];

            short intruderNumber = 0;

            if ((IType >= 0) && (parameter.Length > 0))
            {
                if (tcasIntruder.LoadingPage == false)
                {
                    if (numEdit.DataBindings["Value"].IsBinding)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // On a mismatch, the write and commit complete before the scenario is
                        // updated, so the dataset already holds the new value when
                        // UpdateIntruderData runs.
                        if (tcasIntruder.dataSetIntruder.Tables[IType].Rows[0].ItemArray[173].ToString() != numEdit.Value.ToString())
                        {
                            numEdit.DataBindings["Value"].WriteValue();
                            tcasIntruder.dataSetIntruder.AcceptChanges();
                        }
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Dynamic))
                            {
                                // The intruder number is recomputed from the current intruder,
                                // reference and channel selections rather than cached.
                                intruderNumber = currentScenario.GetINumber(eIType.Intruder, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(3, intruderNumber, 148, numEdit.Value.ToString());
                            }

                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Static))
                            {
                                intruderNumber = currentScenario.GetINumber(eIType.Adsb, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(2, intruderNumber, 148, numEdit.Value.ToString());
                            }
                        }

                        this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default; 
                    }
                }
            }
        }

        /// <summary>
        /// Same flow, bound to dataset column 174 and scenario field 149.
        /// </summary>
        private void HandleEventAOSATCOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type myIType = typeof(AlvaLor.eIType);
            NationalInstruments.UI.WindowsForms.NumericEdit numEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] varArr = numEdit.Tag.ToString().Split(',');

            int IType = Convert.ToInt16(varArr[1]);
            string parameter = varArr[2];

            short intruderNumber = 0;

            if ((IType >= 0) && (parameter.Length > 0))
            {
                if (tcasIntruder.LoadingPage == false)
                {
                    if (numEdit.DataBindings["Value"].IsBinding)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // Column 174 of the first row in the table named by the Tag's second part
                        // is the stored copy checked before writing.
                        if (tcasIntruder.dataSetIntruder.Tables[IType].Rows[0].ItemArray[174].ToString() != numEdit.Value.ToString())
                        {
                            numEdit.DataBindings["Value"].WriteValue();
                            tcasIntruder.dataSetIntruder.AcceptChanges();
                        }
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Dynamic))
                            {
                                // Dynamic sends field 149 with first argument 3 after an
                                // eIType.Intruder lookup; Static uses eIType.Adsb and first
                                // argument 2.
                                intruderNumber = currentScenario.GetINumber(eIType.Intruder, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(3, intruderNumber, 149, numEdit.Value.ToString());
                            }

                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Static))
                            {
                                intruderNumber = currentScenario.GetINumber(eIType.Adsb, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(2, intruderNumber, 149, numEdit.Value.ToString());
                            }
                        }

                        this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default; 
                    }
                }
            }
        }

        /// <summary>
        /// Same flow, bound to dataset column 175 and scenario field 150.
        /// </summary>
        private void HandleEventAOSSAFOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type myIType = typeof(AlvaLor.eIType);
            NationalInstruments.UI.WindowsForms.NumericEdit numEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] varArr = numEdit.Tag.ToString().Split(',');

            int IType = Convert.ToInt16(varArr[1]);
            string parameter = varArr[2];

            short intruderNumber = 0;

            if ((IType >= 0) && (parameter.Length > 0))
            {
                if (tcasIntruder.LoadingPage == false)
                {
                    if (numEdit.DataBindings["Value"].IsBinding)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // The value reaches the dataset only through the data binding's
                        // WriteValue, never by assigning to the row directly.
                        if (tcasIntruder.dataSetIntruder.Tables[IType].Rows[0].ItemArray[175].ToString() != numEdit.Value.ToString())
                        {
                            numEdit.DataBindings["Value"].WriteValue();
                            tcasIntruder.dataSetIntruder.AcceptChanges();
                        }
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Dynamic))
                            {
                                // The value is passed as its ToString text, so the scenario
                                // receives the same string that was compared against column 175.
                                intruderNumber = currentScenario.GetINumber(eIType.Intruder, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(3, intruderNumber, 150, numEdit.Value.ToString());
                            }

                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Static))
                            {
                                intruderNumber = currentScenario.GetINumber(eIType.Adsb, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(2, intruderNumber, 150, numEdit.Value.ToString());
                            }
                        }

                        this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default; 
                    }
                }
            }
        }

        /// <summary>
        /// Same flow, bound to dataset column 176 and scenario field 151.
        /// </summary>
        private void HandleEventAOSSDAOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type myIType = typeof(AlvaLor.eIType);
            NationalInstruments.UI.WindowsForms.NumericEdit numEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] varArr = numEdit.Tag.ToString().Split(',');

            int IType = Convert.ToInt16(varArr[1]);
            string parameter = varArr[2];

            short intruderNumber = 0;

            if ((IType >= 0) && (parameter.Length > 0))
            {
                if (tcasIntruder.LoadingPage == false)
                {
                    if (numEdit.DataBindings["Value"].IsBinding)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // Column 176 follows the same rule: a text mismatch in the first row
                        // triggers a write and a dataset-wide commit.
                        if (tcasIntruder.dataSetIntruder.Tables[IType].Rows[0].ItemArray[176].ToString() != numEdit.Value.ToString())
                        {
                            numEdit.DataBindings["Value"].WriteValue();
                            tcasIntruder.dataSetIntruder.AcceptChanges();
                        }
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Dynamic))
                            {
                                // Field 151 is written for both target types; a type that is
                                // neither Dynamic nor Static writes nothing.
                                intruderNumber = currentScenario.GetINumber(eIType.Intruder, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(3, intruderNumber, 151, numEdit.Value.ToString());
                            }

                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Static))
                            {
                                intruderNumber = currentScenario.GetINumber(eIType.Adsb, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(2, intruderNumber, 151, numEdit.Value.ToString());
                            }
                        }

                        this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default; 
                    }
                }
            }
        }

        /// <summary>
        /// Same flow, bound to dataset column 177 and scenario field 152.
        /// </summary>
        private void HandleEventAOSGPSLATOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type myIType = typeof(AlvaLor.eIType);
            NationalInstruments.UI.WindowsForms.NumericEdit numEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] varArr = numEdit.Tag.ToString().Split(',');

            int IType = Convert.ToInt16(varArr[1]);
            string parameter = varArr[2];

            short intruderNumber = 0;

            if ((IType >= 0) && (parameter.Length > 0))
            {
                if (tcasIntruder.LoadingPage == false)
                {
                    if (numEdit.DataBindings["Value"].IsBinding)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // The double value is compared and passed as text formatted with the
                        // current culture, so a fractional value such as 12.5 may appear as "12,5"
                        // in some cultures in both the comparison and the scenario write.
                        if (tcasIntruder.dataSetIntruder.Tables[IType].Rows[0].ItemArray[177].ToString() != numEdit.Value.ToString())
                        {
                            numEdit.DataBindings["Value"].WriteValue();
                            tcasIntruder.dataSetIntruder.AcceptChanges();
                        }
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Dynamic))
                            {
                                // The Dynamic branch writes field 152 with first argument 3.
                                intruderNumber = currentScenario.GetINumber(eIType.Intruder, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(3, intruderNumber, 152, numEdit.Value.ToString());
                            }

                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Static))
                            {
                                intruderNumber = currentScenario.GetINumber(eIType.Adsb, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(2, intruderNumber, 152, numEdit.Value.ToString());
                            }
                        }

                        this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default; 
                    }
                }
            }
        }

        /// <summary>
        /// Same flow, bound to dataset column 178 and scenario field 153.
        /// </summary>
        private void HandleEventAOSGPSLONGOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type myIType = typeof(AlvaLor.eIType);
            NationalInstruments.UI.WindowsForms.NumericEdit numEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] varArr = numEdit.Tag.ToString().Split(',');

            int IType = Convert.ToInt16(varArr[1]);
            string parameter = varArr[2];

            short intruderNumber = 0;

            if ((IType >= 0) && (parameter.Length > 0))
            {
                if (tcasIntruder.LoadingPage == false)
                {
                    if (numEdit.DataBindings["Value"].IsBinding)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // Column 178 is compared with the value text in the same way as column 177
                        // in the handler above.
                        if (tcasIntruder.dataSetIntruder.Tables[IType].Rows[0].ItemArray[178].ToString() != numEdit.Value.ToString())
                        {
                            numEdit.DataBindings["Value"].WriteValue();
                            tcasIntruder.dataSetIntruder.AcceptChanges();
                        }
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Dynamic))
                            {
                                // The Dynamic branch writes field 153 with first argument 3; the
                                // Static branch writes it with first argument 2.
                                intruderNumber = currentScenario.GetINumber(eIType.Intruder, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(3, intruderNumber, 153, numEdit.Value.ToString());
                            }

                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Static))
                            {
                                intruderNumber = currentScenario.GetINumber(eIType.Adsb, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(2, intruderNumber, 153, numEdit.Value.ToString());
                            }
                        }

                        this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default; 
                    }
                }
            }
        }

        /// <summary>
        /// Same flow, bound to dataset column 179 and scenario field 154, closing the run from
        /// 168/143 that rises by one per handler.
        /// </summary>
        private void HandleEventAOSNISAOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type myIType = typeof(AlvaLor.eIType);
            NationalInstruments.UI.WindowsForms.NumericEdit numEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] varArr = numEdit.Tag.ToString().Split(',');

            int IType = Convert.ToInt16(varArr[1]);
            string parameter = varArr[2];

            short intruderNumber = 0;

            if ((IType >= 0) && (parameter.Length > 0))
            {
                if (tcasIntruder.LoadingPage == false)
                {
                    if (numEdit.DataBindings["Value"].IsBinding)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // Column 179 is compared in the first row of the selected table before any
                        // write.
                        if (tcasIntruder.dataSetIntruder.Tables[IType].Rows[0].ItemArray[179].ToString() != numEdit.Value.ToString())
                        {
                            numEdit.DataBindings["Value"].WriteValue();
                            tcasIntruder.dataSetIntruder.AcceptChanges();
                        }
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Dynamic))
                            {
                                // The Dynamic branch writes field 154 with first argument 3 after
                                // an eIType.Intruder lookup.
                                intruderNumber = currentScenario.GetINumber(eIType.Intruder, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(3, intruderNumber, 154, numEdit.Value.ToString());
                            }

                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Static))
                            {
                                intruderNumber = currentScenario.GetINumber(eIType.Adsb, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(2, intruderNumber, 154, numEdit.Value.ToString());
                            }
                        }

                        this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default; 
                    }
                }
            }
        }

        /// <summary>
        /// Same flow, but the indices here are dataset column 214 and scenario field 185, which are
        /// 29 apart. Unlike the other handlers, they do not follow the 25 offset, so they cannot be
        /// derived from it.
        /// </summary>
        private void HandleEventAOSNISBOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type myIType = typeof(AlvaLor.eIType);
            NationalInstruments.UI.WindowsForms.NumericEdit numEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] varArr = numEdit.Tag.ToString().Split(',');

            int IType = Convert.ToInt16(varArr[1]);
            string parameter = varArr[2];

            short intruderNumber = 0;

            if ((IType >= 0) && (parameter.Length > 0))
            {
                if (tcasIntruder.LoadingPage == false)
                {
                    if (numEdit.DataBindings["Value"].IsBinding)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // Column 214 is the stored copy compared with the value text before
                        // writing.
                        if (tcasIntruder.dataSetIntruder.Tables[IType].Rows[0].ItemArray[214].ToString() != numEdit.Value.ToString())
                        {
                            numEdit.DataBindings["Value"].WriteValue();
                            tcasIntruder.dataSetIntruder.AcceptChanges();
                        }
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Dynamic))
                            {
                                // The value goes to field 185 for both target types, with first
                                // argument 3 for Dynamic and 2 for Static.
                                intruderNumber = currentScenario.GetINumber(eIType.Intruder, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(3, intruderNumber, 185, numEdit.Value.ToString());
                            }

                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Static))
                            {
                                intruderNumber = currentScenario.GetINumber(eIType.Adsb, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(2, intruderNumber, 185, numEdit.Value.ToString());
                            }
                        }

                        this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Same flow, bound to dataset column 180 and scenario field 155, which continue the
        /// 25-apart run that ended at 179/154.
        /// </summary>
        private void HandleEventAOSNACPOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type myIType = typeof(AlvaLor.eIType);
            NationalInstruments.UI.WindowsForms.NumericEdit numEdit = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
            string[] varArr = numEdit.Tag.ToString().Split(',');

            int IType = Convert.ToInt16(varArr[1]);
            string parameter = varArr[2];

            short intruderNumber = 0;

            if ((IType >= 0) && (parameter.Length > 0))
            {
                if (tcasIntruder.LoadingPage == false)
                {
                    if (numEdit.DataBindings["Value"].IsBinding)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        // Column 180 of the first row is compared with the value text; a mismatch
                        // causes a write and a dataset-wide commit.
                        if (tcasIntruder.dataSetIntruder.Tables[IType].Rows[0].ItemArray[180].ToString() != numEdit.Value.ToString())
                        {
                            numEdit.DataBindings["Value"].WriteValue();
                            tcasIntruder.dataSetIntruder.AcceptChanges();
                        }
                        if (tcasIntruder.cboType.SelectedItem != null)
                        {
                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Dynamic))
                            {
                                // The Dynamic branch writes field 155 with first argument 3; the
                                // Static branch below uses eIType.Adsb and first argument 2.
                                intruderNumber = currentScenario.GetINumber(eIType.Intruder, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(3, intruderNumber, 155, numEdit.Value.ToString());
                            }

                            if (tcasIntruder.cboType.SelectedItem.ToString() == System.Enum.GetName(myIType, eIType.Static))
                            {
                                intruderNumber = currentScenario.GetINumber(eIType.Adsb, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                                currentScenario.UpdateIntruderData(2, intruderNumber, 155, numEdit.Value.ToString());
                            }
                        }

                        // Restores the cursor to Hand when touch controls are active, otherwise to
                        // Default, as in every handler in this group.
                        this.Cursor = ActivatedTouchCtrls ? Cursors.Hand : Cursors.Default;
                    }
                }
            }
        }
#endregion
    }
}
