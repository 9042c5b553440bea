/*
 * Handles value changes from the intruder page's numeric editors, for a set of intruder parameters
 * and for the target subtype. Each handler reads a table index and field name from the editor's
 * comma-separated Tag. It does nothing while the page is loading or the editor's Value binding is
 * inactive. When the value differs from a fixed column of the table's first row, it writes the
 * value into the intruder dataset and commits it. It then sends the value to the current scenario
 * under a fixed field id, for the track number that GetINumber returns: TA for Dynamic intruders,
 * ADSB for Static ones. The subtype handler goes through ChangingIntruderTargetSubtype, which can
 * also refresh the intruder's squitter afterwards.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.ServiceModel;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Microsoft.Win32;
using SoltaVel;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain : Form 
    {        
        #region Intruder ......

        #region New Event Handler Methods  for "After Change Intruder Value" ...... 
        /// <summary>
        /// The twelve handlers that follow, up to the TTOP one, repeat this body. Only the compared
        /// ItemArray column and the field id differ. In every one of them the field id is the
        /// column minus 25: here column 144 is sent as field id 119. A change to the shared steps
        /// has to be repeated in each copy.
        /// </summary>
        private void HandleEventTCMCOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // Kept so that Enum.GetName can turn eIType.Dynamic and eIType.Static into the names
            // compared with the type combo's selected text.
            Type intrudertype = typeof(eIType);

            // The cast throws InvalidCastException if this handler is attached to anything other
            // than a NumericEdit.
            NumericEdit nedit = (NumericEdit)sender;
            // The Tag must hold at least three comma-separated parts. Only parts 1 and 2 are read,
            // so part 0 can be anything; a Tag of "x,0,Name" gives table 0 and field name Name.
            string[] tpvalues = nedit.Tag.ToString().Split(',');
            // Convert.ToInt16 throws FormatException for text that is not a whole number and
            // OverflowException outside -32768 to 32767, so a bad Tag fails here, before the guard
            // below.
            int tableindex = Convert.ToInt16(tpvalues[1]);
            string fieldname = tpvalues[2];
            // Starts at 0 but is only passed on after GetINumber assigns it inside the matching
            // branch.
            short itrackno = 0;

            // The first test uses the non-short-circuit &, so the index and name checks are both
            // evaluated; the && tests after it stop early. A negative index, an empty field name,
            // a loading page or an inactive Value binding makes the whole call do nothing,
            // including the cursor change.
            if (tableindex >= 0 & fieldname.Length > 0 && !tcasIntruder.LoadingPage && nedit.DataBindings["Value"].IsBinding)
            {
                // Set only after the guard passes, so the wait cursor covers just the dataset
                // write and the scenario calls.
                this.Cursor = Cursors.WaitCursor;

                // Only row 0 of the chosen table is compared, and both sides are compared as text.
                // For example, a stored 12 and an editor Value of 12.0 both print as "12", so the
                // write and commit are skipped. The scenario update below still runs, because it
                // sits outside this if.
                if (tcasIntruder.dataSetIntruder.Tables[tableindex].Rows[0].ItemArray[144].ToString() != nedit.Value.ToString())
                {
                    // WriteValue pushes the editor's current Value into the bound data source
                    // before the commit, so AcceptChanges includes this edit.
                    // DataSet.AcceptChanges commits pending changes in every table of the dataset,
                    // not only this field.
                    nedit.DataBindings["Value"].WriteValue();
                    //  Commit changes rows to dataset...

                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                // With no type selected, the value stays saved in the dataset and is not sent to
                // the scenario. The same happens for a type that is neither Dynamic nor Static.
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    // These are two separate ifs, but the selected text can equal only one of the
                    // two enum names, so at most one branch runs.
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Dynamic))
                    {
                        // GetINumber turns the page's intruder number and reference, plus the
                        // channel selected on the scenario form, into the track number used for
                        // the update. The (short) casts drop any fraction of the NumericEdit
                        // values, so 4.0 becomes 4.
                        itrackno = currentScenario.GetINumber(eIType.TA, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());
                        
                        // Dynamic intruders pass 3 as the first argument and static intruders pass 2.
                        // Both kinds use the same field id.
                        currentScenario.UpdateIntruderData(3, itrackno, 119, nedit.Value.ToString());
                    }

                    // The static lookup uses the same intruder, reference and channel inputs as the
                    // dynamic branch. Only the type passed to GetINumber differs.
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Static))
                    {
                        itrackno = currentScenario.GetINumber(eIType.ADSB, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        // Static intruders pass 2 as the first argument, with the same field id as
                        // the dynamic branch.
                        currentScenario.UpdateIntruderData(2, itrackno, 119, nedit.Value.ToString());
                    }
                }                    

                // Puts back the Hand cursor when ActivatedTouchCtrls is true and the Default
                // cursor otherwise, whatever cursor was showing before the wait cursor.
                this.Cursor = (ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Same steps as the handler above, for column 145 and field id 120 (145 − 25).
        /// </summary>
        private void HandleEventTEPSOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type intrudertype = typeof(eIType);

            NumericEdit nedit = (NumericEdit)sender;
            string[] tpvalues = nedit.Tag.ToString().Split(',');
            int tableindex = Convert.ToInt16(tpvalues[1]);
            string fieldname = tpvalues[2];
            short itrackno = 0;

            if (tableindex >= 0 & fieldname.Length > 0 && !tcasIntruder.LoadingPage && nedit.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                if (tcasIntruder.dataSetIntruder.Tables[tableindex].Rows[0].ItemArray[145].ToString() != nedit.Value.ToString())
                {
                    nedit.DataBindings["Value"].WriteValue();
                    //  Commit changes rows to dataset...

                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Dynamic))
                    {
                        itrackno = currentScenario.GetINumber(eIType.TA, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        // The value goes to the scenario as its ToString text, formatted with the
                        // current culture, so a Value of 2.5 is sent as the culture's rendering of
                        // 2.5.
                        currentScenario.UpdateIntruderData(3, itrackno, 120, nedit.Value.ToString());
                    }

                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Static))
                    {
                        itrackno = currentScenario.GetINumber(eIType.ADSB, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(2, itrackno, 120, nedit.Value.ToString());
                    }
                }

                this.Cursor = (ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Same steps as the handlers around it, for column 146 and field id 121.
        /// </summary>
        private void HandleEventTSILSOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type intrudertype = typeof(eIType);

            NumericEdit nedit = (NumericEdit)sender;
            string[] tpvalues = nedit.Tag.ToString().Split(',');
            // tpvalues[1] is parsed as a short and then widened to int, so the table index can
            // never exceed 32767.
            int tableindex = Convert.ToInt16(tpvalues[1]);
            string fieldname = tpvalues[2];
            short itrackno = 0;

            if (tableindex >= 0 & fieldname.Length > 0 && !tcasIntruder.LoadingPage && nedit.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                if (tcasIntruder.dataSetIntruder.Tables[tableindex].Rows[0].ItemArray[146].ToString() != nedit.Value.ToString())
                {
                    nedit.DataBindings["Value"].WriteValue();
                    //  Commit changes rows to dataset...

                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Dynamic))
                    {
                        itrackno = currentScenario.GetINumber(eIType.TA, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(3, itrackno, 121, nedit.Value.ToString());
                    }

                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Static))
                    {
                        itrackno = currentScenario.GetINumber(eIType.ADSB, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(2, itrackno, 121, nedit.Value.ToString());
                    }
                }

                this.Cursor = (ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Same steps again, but this handler breaks the run of ascending columns. It compares
        /// column 130, below the 144 to 155 block used by its neighbours, and sends field id 105,
        /// which keeps the same gap of 25.
        /// </summary>
        private void HandleEventTATOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type intrudertype = typeof(eIType);

            NumericEdit nedit = (NumericEdit)sender;
            string[] tpvalues = nedit.Tag.ToString().Split(',');
            int tableindex = Convert.ToInt16(tpvalues[1]);
            string fieldname = tpvalues[2];
            short itrackno = 0;

            if (tableindex >= 0 & fieldname.Length > 0 && !tcasIntruder.LoadingPage && nedit.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                // Column 130 is a position in the row's ItemArray. The field id 130 sent by the
                // TTOP handler further down is a different thing: a number passed to
                // UpdateIntruderData.
                if (tcasIntruder.dataSetIntruder.Tables[tableindex].Rows[0].ItemArray[130].ToString() != nedit.Value.ToString())
                {
                    nedit.DataBindings["Value"].WriteValue();
                    //  Commit changes rows to dataset...

                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Dynamic))
                    {
                        itrackno = currentScenario.GetINumber(eIType.TA, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(3, itrackno, 105, nedit.Value.ToString());
                    }

                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Static))
                    {
                        itrackno = currentScenario.GetINumber(eIType.ADSB, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(2, itrackno, 105, nedit.Value.ToString());
                    }
                }

                this.Cursor = (ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Continues the sequence after TSILS, with column 147 and field id 122.
        /// </summary>
        private void HandleEventTBPSOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type intrudertype = typeof(eIType);

            NumericEdit nedit = (NumericEdit)sender;
            string[] tpvalues = nedit.Tag.ToString().Split(',');
            int tableindex = Convert.ToInt16(tpvalues[1]);
            string fieldname = tpvalues[2];
            short itrackno = 0;

            if (tableindex >= 0 & fieldname.Length > 0 && !tcasIntruder.LoadingPage && nedit.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                if (tcasIntruder.dataSetIntruder.Tables[tableindex].Rows[0].ItemArray[147].ToString() != nedit.Value.ToString())
                {
                    nedit.DataBindings["Value"].WriteValue();
                    //  Commit changes rows to dataset...

                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Dynamic))
                    {
                        itrackno = currentScenario.GetINumber(eIType.TA, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(3, itrackno, 122, nedit.Value.ToString());
                    }

                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Static))
                    {
                        itrackno = currentScenario.GetINumber(eIType.ADSB, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(2, itrackno, 122, nedit.Value.ToString());
                    }
                }

                this.Cursor = (ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Column 148, field id 123.
        /// </summary>
        private void HandleEventTSHSOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type intrudertype = typeof(eIType);

            // The event arguments are not read. The new value is taken from nedit.Value, which is
            // also what the comparison and the scenario update use.
            NumericEdit nedit = (NumericEdit)sender;
            string[] tpvalues = nedit.Tag.ToString().Split(',');
            int tableindex = Convert.ToInt16(tpvalues[1]);
            string fieldname = tpvalues[2];
            short itrackno = 0;

            if (tableindex >= 0 & fieldname.Length > 0 && !tcasIntruder.LoadingPage && nedit.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                if (tcasIntruder.dataSetIntruder.Tables[tableindex].Rows[0].ItemArray[148].ToString() != nedit.Value.ToString())
                {
                    nedit.DataBindings["Value"].WriteValue();
                    //  Commit changes rows to dataset...

                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Dynamic))
                    {
                        itrackno = currentScenario.GetINumber(eIType.TA, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(3, itrackno, 123, nedit.Value.ToString());
                    }

                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Static))
                    {
                        itrackno = currentScenario.GetINumber(eIType.ADSB, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(2, itrackno, 123, nedit.Value.ToString());
                    }
                }

                this.Cursor = (ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Column 149, field id 124.
        /// </summary>
        private void HandleEventTMCPMBOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type intrudertype = typeof(eIType);

            NumericEdit nedit = (NumericEdit)sender;
            // Split keeps empty parts, so a Tag of ",1,," gives the parts "", "1", "" and "". The
            // field name is then empty, and the guard below rejects the change.
            string[] tpvalues = nedit.Tag.ToString().Split(',');
            int tableindex = Convert.ToInt16(tpvalues[1]);
            string fieldname = tpvalues[2];
            short itrackno = 0;

            if (tableindex >= 0 & fieldname.Length > 0 && !tcasIntruder.LoadingPage && nedit.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                if (tcasIntruder.dataSetIntruder.Tables[tableindex].Rows[0].ItemArray[149].ToString() != nedit.Value.ToString())
                {
                    nedit.DataBindings["Value"].WriteValue();
                    //  Commit changes rows to dataset...

                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Dynamic))
                    {
                        // The channel comes from the scenario form's combo, not from the intruder
                        // page, so the channel selected there decides which track is updated.
                        itrackno = currentScenario.GetINumber(eIType.TA, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(3, itrackno, 124, nedit.Value.ToString());
                    }

                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Static))
                    {
                        itrackno = currentScenario.GetINumber(eIType.ADSB, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(2, itrackno, 124, nedit.Value.ToString());
                    }
                }

                this.Cursor = (ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Column 150, field id 125.
        /// </summary>
        private void HandleEventTAEGOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type intrudertype = typeof(eIType);

            NumericEdit nedit = (NumericEdit)sender;
            string[] tpvalues = nedit.Tag.ToString().Split(',');
            // A Tag such as "a,-1,Name" parses to table index -1, and the guard below then skips
            // the whole handler.
            int tableindex = Convert.ToInt16(tpvalues[1]);
            string fieldname = tpvalues[2];
            short itrackno = 0;

            if (tableindex >= 0 & fieldname.Length > 0 && !tcasIntruder.LoadingPage && nedit.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                if (tcasIntruder.dataSetIntruder.Tables[tableindex].Rows[0].ItemArray[150].ToString() != nedit.Value.ToString())
                {
                    nedit.DataBindings["Value"].WriteValue();
                    //  Commit changes rows to dataset...

                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Dynamic))
                    {
                        itrackno = currentScenario.GetINumber(eIType.TA, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(3, itrackno, 125, nedit.Value.ToString());
                    }

                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Static))
                    {
                        itrackno = currentScenario.GetINumber(eIType.ADSB, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(2, itrackno, 125, nedit.Value.ToString());
                    }
                }

                this.Cursor = (ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Column 151, field id 126.
        /// </summary>
        private void HandleEventTVEGOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type intrudertype = typeof(eIType);

            NumericEdit nedit = (NumericEdit)sender;
            string[] tpvalues = nedit.Tag.ToString().Split(',');
            int tableindex = Convert.ToInt16(tpvalues[1]);
            string fieldname = tpvalues[2];
            short itrackno = 0;

            // While tcasIntruder.LoadingPage is true, changes from this editor are ignored
            // completely: there is no dataset write, no commit and no scenario update.
            if (tableindex >= 0 & fieldname.Length > 0 && !tcasIntruder.LoadingPage && nedit.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                if (tcasIntruder.dataSetIntruder.Tables[tableindex].Rows[0].ItemArray[151].ToString() != nedit.Value.ToString())
                {
                    nedit.DataBindings["Value"].WriteValue();
                    //  Commit changes rows to dataset...

                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Dynamic))
                    {
                        itrackno = currentScenario.GetINumber(eIType.TA, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(3, itrackno, 126, nedit.Value.ToString());
                    }

                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Static))
                    {
                        itrackno = currentScenario.GetINumber(eIType.ADSB, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(2, itrackno, 126, nedit.Value.ToString());
                    }
                }

                this.Cursor = (ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Column 152, field id 127.
        /// </summary>
        private void HandleEventTAHMOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type intrudertype = typeof(eIType);

            NumericEdit nedit = (NumericEdit)sender;
            string[] tpvalues = nedit.Tag.ToString().Split(',');
            int tableindex = Convert.ToInt16(tpvalues[1]);
            string fieldname = tpvalues[2];
            short itrackno = 0;

            if (tableindex >= 0 & fieldname.Length > 0 && !tcasIntruder.LoadingPage && nedit.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                // Tables[tableindex] throws if the index is past the last table, and Rows[0]
                // throws if that table has no rows. The guard only rules out negative indexes.
                if (tcasIntruder.dataSetIntruder.Tables[tableindex].Rows[0].ItemArray[152].ToString() != nedit.Value.ToString())
                {
                    nedit.DataBindings["Value"].WriteValue();
                    //  Commit changes rows to dataset...

                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Dynamic))
                    {
                        itrackno = currentScenario.GetINumber(eIType.TA, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(3, itrackno, 127, nedit.Value.ToString());
                    }

                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Static))
                    {
                        itrackno = currentScenario.GetINumber(eIType.ADSB, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(2, itrackno, 127, nedit.Value.ToString());
                    }
                }

                this.Cursor = (ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Column 153, field id 128.
        /// </summary>
        private void HandleEventTADROnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type intrudertype = typeof(eIType);

            NumericEdit nedit = (NumericEdit)sender;
            string[] tpvalues = nedit.Tag.ToString().Split(',');
            int tableindex = Convert.ToInt16(tpvalues[1]);
            string fieldname = tpvalues[2];
            short itrackno = 0;

            if (tableindex >= 0 & fieldname.Length > 0 && !tcasIntruder.LoadingPage && nedit.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                // The ItemArray getter builds a new array of the row's values on each access, and
                // index 153 needs the row to have at least 154 columns.
                if (tcasIntruder.dataSetIntruder.Tables[tableindex].Rows[0].ItemArray[153].ToString() != nedit.Value.ToString())
                {
                    nedit.DataBindings["Value"].WriteValue();
                    //  Commit changes rows to dataset...

                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Dynamic))
                    {
                        itrackno = currentScenario.GetINumber(eIType.TA, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(3, itrackno, 128, nedit.Value.ToString());
                    }

                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Static))
                    {
                        itrackno = currentScenario.GetINumber(eIType.ADSB, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(2, itrackno, 128, nedit.Value.ToString());
                    }
                }

                this.Cursor = (ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Column 154, field id 129.
        /// </summary>
        private void HandleEventTAPPOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type intrudertype = typeof(eIType);

            NumericEdit nedit = (NumericEdit)sender;
            string[] tpvalues = nedit.Tag.ToString().Split(',');
            int tableindex = Convert.ToInt16(tpvalues[1]);
            string fieldname = tpvalues[2];
            short itrackno = 0;

            if (tableindex >= 0 & fieldname.Length > 0 && !tcasIntruder.LoadingPage && nedit.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                if (tcasIntruder.dataSetIntruder.Tables[tableindex].Rows[0].ItemArray[154].ToString() != nedit.Value.ToString())
                {
                    nedit.DataBindings["Value"].WriteValue();
                    //  Commit changes rows to dataset...

                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Dynamic))
                    {
                        // The track number is looked up again on every change rather than stored,
                        // so it follows the intruder, reference and channel selected at the moment
                        // of the edit.
                        itrackno = currentScenario.GetINumber(eIType.TA, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(3, itrackno, 129, nedit.Value.ToString());
                    }

                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Static))
                    {
                        itrackno = currentScenario.GetINumber(eIType.ADSB, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(2, itrackno, 129, nedit.Value.ToString());
                    }
                }

                this.Cursor = (ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Column 155, field id 130. This is the last handler in the column-minus-25 series.
        /// </summary>
        private void HandleEventTTOPOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Type intrudertype = typeof(eIType);

            NumericEdit nedit = (NumericEdit)sender;
            string[] tpvalues = nedit.Tag.ToString().Split(',');
            int tableindex = Convert.ToInt16(tpvalues[1]);
            string fieldname = tpvalues[2];
            short itrackno = 0;

            if (tableindex >= 0 & fieldname.Length > 0 && !tcasIntruder.LoadingPage && nedit.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                if (tcasIntruder.dataSetIntruder.Tables[tableindex].Rows[0].ItemArray[155].ToString() != nedit.Value.ToString())
                {
                    nedit.DataBindings["Value"].WriteValue();
                    //  Commit changes rows to dataset...

                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Dynamic))
                    {
                        itrackno = currentScenario.GetINumber(eIType.TA, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(3, itrackno, 130, nedit.Value.ToString());
                    }

                    if (tcasIntruder.cboType.SelectedItem.ToString() == Enum.GetName(intrudertype, eIType.Static))
                    {
                        itrackno = currentScenario.GetINumber(eIType.ADSB, (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, currentScenario.cboChannel.SelectedItem.ToString());

                        currentScenario.UpdateIntruderData(2, itrackno, 130, nedit.Value.ToString());
                    }
                }

                this.Cursor = (ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default;
            }
        }

        /// <summary>
        /// Forwards a subtype value to the scenario, then refreshes the intruder's squitter. Dynamic
        /// intruders are written to idfield and static intruders to isfield, so the two kinds can
        /// take different field ids. The only caller shown passes 178 for both.
        /// </summary>
        private void ChangingIntruderTargetSubtype(string itype, int imode, short inumber, short ireference, uint aa, int do260, bool ground, string channel, int idfield, int isfield, string value, bool newpage)
        {
            // itype must equal an enum member name exactly, with case-sensitive string equality.
            // Any other text sends nothing to the scenario, although the squitter refresh below
            // can still run.
            Type intrudertype = typeof(eIType);
            
            if (itype == Enum.GetName(intrudertype, eIType.Dynamic))
            {
                // inumber is reused: on entry it holds the page's intruder number and after this
                // call the track number. Because a short is passed by value, the caller's variable
                // is not changed.
                inumber = currentScenario.GetINumber(eIType.TA, inumber, ireference, channel);

                // Dynamic intruders are sent with mode 3 and idfield. With the only caller shown,
                // this is field 178.
                currentScenario.UpdateIntruderData(3, inumber, idfield, value);                                
            }
            // This if is separate from the Dynamic one, but itype cannot match both names, so at
            // most one update is sent.
            if (itype == Enum.GetName(intrudertype, eIType.Static))
            {
                inumber = currentScenario.GetINumber(eIType.ADSB, inumber, ireference, channel);

                // Static intruders are sent with mode 2 and isfield.
                currentScenario.UpdateIntruderData(2, inumber, isfield, value);                
            }

            // Ensure Squitter mirrors to New Target Subtype

            if (newpage == false)
            {
                // The refresh runs after the new subtype has reached the scenario. It also runs
                // when itype matched neither Dynamic nor Static. It is skipped while the page is being
                // created (newpage true).
                UpdateSquitterOfIntruderByTargetSubtype();
            }
        }

        /// <summary>
        /// Same guard, write and commit steps as the parameter handlers, but it compares column 205
        /// and leaves the scenario update to ChangingIntruderTargetSubtype, with field id 178 for
        /// both kinds. 205 − 25 would be 180, so the subtype does not follow the offset the other
        /// handlers use.
        /// </summary>
        private void HandleEventTSubTypeOnAfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            NumericEdit nedit = (NumericEdit)sender;
            string[] tpvalues = nedit.Tag.ToString().Split(',');
            int tableindex = Convert.ToInt16(tpvalues[1]);
            string fieldname = tpvalues[2];

            if (tableindex >= 0 & fieldname.Length > 0 && !tcasIntruder.LoadingPage && nedit.DataBindings["Value"].IsBinding)
            {
                this.Cursor = Cursors.WaitCursor;

                if (tcasIntruder.dataSetIntruder.Tables[tableindex].Rows[0].ItemArray[205].ToString() != nedit.Value.ToString())
                {
                    nedit.DataBindings["Value"].WriteValue();
                    //  Commit changes rows to dataset...

                    tcasIntruder.dataSetIntruder.AcceptChanges();
                }

                // With no type selected, the subtype is only saved in the dataset. The squitter
                // refresh is skipped too, because it lives inside ChangingIntruderTargetSubtype.
                if (tcasIntruder.cboType.SelectedItem != null)
                {
                    // The (uint) cast drops any fraction of numAA.Value. CreatingIntruderPage
                    // becomes newpage, so a change made while the page is being created still
                    // reaches the scenario; only the squitter refresh is left out.
                    ChangingIntruderTargetSubtype(tcasIntruder.cboType.SelectedItem.ToString(), tcasIntruder.cboMode.SelectedIndex, 
                                                  (short)tcasIntruder.numIntruder.Value, (short)tcasIntruder.numIReference.Value, 
                                                  (uint)tcasIntruder.numAA.Value, tcasIntruder.cboDO260.SelectedIndex, 
                                                  tcasIntruder.chkGround.Checked, currentScenario.cboChannel.SelectedItem.ToString(),
                                                  178, 178, nedit.Value.ToString(), CreatingIntruderPage);
                }

                // The cursor is put back only after ChangingIntruderTargetSubtype, including any
                // squitter refresh, has returned.
                this.Cursor = (ActivatedTouchCtrls == true) ? Cursors.Hand : Cursors.Default;
            }
        }
        #endregion

        #endregion
    }
}
