/*
 * Reacts to edits on the power, cable-loss, double-interrogation, burst, interference and
 * suppression controls of this control. Each edit is written back into dataSetSDX, and the
 * matching public event is raised for the host. SetPowerDevRange derives power-deviation limits
 * from a power value and stores them in a data row, then pulls that row's Elevation pulse levels
 * and a second field into the new limits. Most value handlers follow one pattern: skip while
 * LoadingPage is set, compare the bound cell with the control, and only on a difference push the
 * control value through its binding and call AcceptChanges. Visible and Enabled handlers mirror
 * control state into row 0 of Tables[12] or Tables[2].
 */
using System.Windows.Forms;
using NationalInstruments.UI;
using BetterComboBox;
using System;
using System.Data;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        /// <summary>
        /// Stores value in the row's power column and writes two pairs of limits beside it: one
        /// derived by GetPowerDevMin/MaxRange and one by GetTBPowerDevMin/MaxRange. It then clamps
        /// the pulse-level cells that are marked Elevation to the first pair, and one more cell to
        /// the second pair. test picks the column layout: 1 keys on the interrogation type in
        /// column 0, and 2 keys on the block mode in column 1. Any other test value, or any type or
        /// mode not listed below, leaves the row untouched.
        /// </summary>
        public void SetPowerDevRange(int test, DataRow drow, double value)
        {
            // Shared out-target for every TryParse below. A cell that does not parse as a double
            // is treated as 0 before it is clamped.
            double valInController = 0;
            double min = GetPowerDevMinRange(value);
            double max = GetPowerDevMaxRange(value);

            double tbmin = GetTBPowerDevMinRange(value);
            double tbmax = GetTBPowerDevMaxRange(value);

            // Each branch differs only in which columns it touches and in how many pulse slots it
            // checks. The slot count grows with the interrogation type's pulse count, so a change
            // to one branch usually needs the same change in its siblings.
            switch(test)
            {
                case 1:
                    switch(mytools.GetXPDRInterrogationType(drow[0].ToString()))
                    {
                        case 0:
                        case 1:
                            // BeginEdit/EndEdit group all the writes into one row edit, so row
                            // change events and constraint checks run once at EndEdit instead of
                            // after every assignment.
                            drow.BeginEdit();
                            drow[4] = value;
                            drow[34] = min;
                            drow[35] = max;
                            // A slot's value in columns 30–33 is clamped only when its level cell
                            // in columns 26–29 holds exactly the enum name Elevation; other levels
                            // keep their stored value. The bounds are cast to Int16, which
                            // truncates toward zero: a min of -3.6 becomes -3.
                            if (drow[26].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                drow[30] = mytools.ApplyCoerceToInterval(double.TryParse(drow[30].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);
                            if (drow[27].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                drow[31] = mytools.ApplyCoerceToInterval(double.TryParse(drow[31].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);
                            if (drow[28].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                drow[32] = mytools.ApplyCoerceToInterval(double.TryParse(drow[32].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);
                            // Columns 42/43 get the second limit pair, and column 23 is clamped to
                            // it without any level check.
                            drow[42] = tbmin;
                            drow[43] = tbmax;
                            drow[23] = mytools.ApplyCoerceToInterval(double.TryParse(drow[23].ToString(), out valInController) ? valInController : 0, (Int16)tbmin, (Int16)tbmax);
                            drow.EndEdit();
                            break;
                        // Types 2–5 have four pulse slots, so the fourth level/value pair (29→33)
                        // is also checked, unlike types 0–1.
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                            drow.BeginEdit();
                            drow[4] = value;
                            drow[34] = min;
                            drow[35] = max;
                            if (drow[26].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                drow[30] = mytools.ApplyCoerceToInterval(double.TryParse(drow[30].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);
                            if (drow[27].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                drow[31] = mytools.ApplyCoerceToInterval(double.TryParse(drow[31].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);
                            if (drow[28].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                drow[32] = mytools.ApplyCoerceToInterval(double.TryParse(drow[32].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);
                            if (drow[29].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                drow[33] = mytools.ApplyCoerceToInterval(double.TryParse(drow[33].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);
                            drow[42] = tbmin;
                            drow[43] = tbmax;
                            drow[23] = mytools.ApplyCoerceToInterval(double.TryParse(drow[23].ToString(), out valInController) ? valInController : 0, (Int16)tbmin, (Int16)tbmax);
                            drow.EndEdit();
                            break;
                        // Type 6 checks only the first slot (26→30).
                        case 6:
                            drow.BeginEdit();
                            drow[4] = value;
                            drow[34] = min;
                            drow[35] = max;
                            if (drow[26].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                drow[30] = mytools.ApplyCoerceToInterval(double.TryParse(drow[30].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);
                            drow[42] = tbmin;
                            drow[43] = tbmax;
                            drow[23] = mytools.ApplyCoerceToInterval(double.TryParse(drow[23].ToString(), out valInController) ? valInController : 0, (Int16)tbmin, (Int16)tbmax);
                            drow.EndEdit();                          
                            break;
                        // Types 7–10 check two slots (26→30 and 27→31).
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                            drow.BeginEdit();
                            drow[4] = value;
                            drow[34] = min;
                            drow[35] = max;
                            if (drow[26].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                drow[30] = mytools.ApplyCoerceToInterval(double.TryParse(drow[30].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);
                            if (drow[27].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                drow[31] = mytools.ApplyCoerceToInterval(double.TryParse(drow[31].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);
                            drow[42] = tbmin;
                            drow[43] = tbmax;
                            drow[23] = mytools.ApplyCoerceToInterval(double.TryParse(drow[23].ToString(), out valInController) ? valInController : 0, (Int16)tbmin, (Int16)tbmax);
                            drow.EndEdit();   
                            break;
                        // Type 11 keeps its per-pulse data in Tables[18] rather than in this row.
                        // This row gets only the power value and both limit pairs, and is
                        // committed before the related rows are edited.
                        case 11:
                            drow.BeginEdit();
                            drow[4] = value;
                            drow[34] = min;
                            drow[35] = max;
                            drow[42] = tbmin;
                            drow[43] = tbmax;
                            drow.EndEdit();
                            Int16 particularGroup = 0;
                            // Column 12 selects the group. If it does not parse as Int16 the group
                            // falls back to 0, so the rows with TopBot = 0 are the ones clamped.
                            particularGroup = Int16.TryParse(drow[12].ToString(), out particularGroup) ? particularGroup : (Int16)0;
                            // Every Tables[18] row whose TopBot matches the group is clamped. In
                            // that table the level cells are columns 15–17, the values are 19–21,
                            // and column 12 is clamped to the second limit pair. No match means no
                            // change.
                            var records = dataSetSDX.Tables[18].Select("TopBot = " + particularGroup.ToString());
                            foreach (var row in records)
                            {
                                row.BeginEdit();
                                if (row[15].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                    row[19] = mytools.ApplyCoerceToInterval(double.TryParse(row[19].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);
                                if (row[16].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                    row[20] = mytools.ApplyCoerceToInterval(double.TryParse(row[20].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);
                                if (row[17].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                    row[21] = mytools.ApplyCoerceToInterval(double.TryParse(row[21].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);
                                row[12] = mytools.ApplyCoerceToInterval(double.TryParse(row[12].ToString(), out valInController) ? valInController : 0, (Int16)tbmin, (Int16)tbmax);
                                row.EndEdit();
                            }                                                                                   
                            break;
                    }
                    break;
                // Test 2 uses a layout shifted two columns left: power in column 8, levels in
                // 24–27, values in 28–31, second pair in 40/41, clamped field in 21. The first
                // limit pair is stored with min in column 33 and max in column 32.
                case 2:
                    switch (mytools.GetSDXTxBlockMode(drow[1].ToString()))
                    {
                        // Block mode 0 checks a single slot (24→28) and does not look at the
                        // interrogation type.
                        case 0:
                            drow.BeginEdit();
                            drow[8] = value;
                            drow[33] = min;
                            drow[32] = max;
                            if (drow[24].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                drow[28] = mytools.ApplyCoerceToInterval(double.TryParse(drow[28].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);
                            drow[40] = tbmin;
                            drow[41] = tbmax;
                            drow[21] = mytools.ApplyCoerceToInterval(double.TryParse(drow[21].ToString(), out valInController) ? valInController : 0, (Int16)tbmin, (Int16)tbmax);
                            drow.EndEdit();
                            break;
                        // In block mode 1 the interrogation type comes from column 2. Only types
                        // 0–5 are handled; any other type leaves the row as it was.
                        case 1:
                            switch (mytools.GetXPDRInterrogationType(drow[2].ToString()))
                            {
                                case 0:
                                case 1:
                                    drow.BeginEdit();
                                    drow[8] = value;
                                    drow[33] = min;
                                    drow[32] = max;
                                    if (drow[24].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                        drow[28] = mytools.ApplyCoerceToInterval(double.TryParse(drow[28].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);
                                    if (drow[25].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                        drow[29] = mytools.ApplyCoerceToInterval(double.TryParse(drow[29].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);
                                    if (drow[26].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                        drow[30] = mytools.ApplyCoerceToInterval(double.TryParse(drow[30].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);
                                    drow[40] = tbmin;
                                    drow[41] = tbmax;
                                    drow[21] = mytools.ApplyCoerceToInterval(double.TryParse(drow[21].ToString(), out valInController) ? valInController : 0, (Int16)tbmin, (Int16)tbmax);
                                    drow.EndEdit();
                                    break;
                                // Types 2–5 add the fourth slot (27→31) to the three used by types
                                // 0–1.
                                case 2:
                                case 3:
                                case 4:
                                case 5:
                                    drow.BeginEdit();
                                    drow[8] = value;
                                    drow[33] = min;
                                    drow[32] = max;
                                    if (drow[24].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                        drow[28] = mytools.ApplyCoerceToInterval(double.TryParse(drow[28].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);
                                    if (drow[25].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                        drow[29] = mytools.ApplyCoerceToInterval(double.TryParse(drow[29].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);
                                    if (drow[26].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                        drow[30] = mytools.ApplyCoerceToInterval(double.TryParse(drow[30].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);
                                    if (drow[27].ToString() == Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.Elevation))
                                        drow[31] = mytools.ApplyCoerceToInterval(double.TryParse(drow[31].ToString(), out valInController) ? valInController : 0, (Int16)min, (Int16)max);

                                    drow[40] = tbmin;
                                    drow[41] = tbmax;
                                    drow[21] = mytools.ApplyCoerceToInterval(double.TryParse(drow[21].ToString(), out valInController) ? valInController : 0, (Int16)tbmin, (Int16)tbmax);
                                    drow.EndEdit();
                                    break;
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Pushes the power control into column 1 of the first Tables[0] row when it differs.
        /// PowerChange is raised even when nothing was written, but never while LoadingPage is set.
        /// </summary>
        private void numPower_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Double valueInBase = 0;
            if (LoadingPage)
                return;
            // An unparsable stored power counts as -20. A control showing -20 then matches it and
            // nothing is written.
            valueInBase = Double.TryParse(dataSetSDX.Tables[0].Rows[0][1].ToString(), out valueInBase) ? valueInBase : -20;
            if (valueInBase != numPower.Value)
            {
                // WriteValue copies the control value into the bound cell, and AcceptChanges then
                // marks every change in dataSetSDX as committed. The same pair closes most
                // handlers below.
                numPower.DataBindings["Value"].WriteValue();
                dataSetSDX.AcceptChanges();
            }
            PowerChange?.Invoke(sender, e);
        }

        /// <summary>
        /// The four pulse-level handlers are identical apart from the control and the column (30–33
        /// of the first Tables[0] row). An unparsable stored value counts as 0. None of them raises
        /// an event.
        /// </summary>
        private void numPLP1_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Double valueInBase = 0;
            if (LoadingPage)
                return;
            valueInBase = Double.TryParse(dataSetSDX.Tables[0].Rows[0][30].ToString(), out valueInBase) ? valueInBase : 0;
            if (valueInBase != numPLP1.Value)
            {
                numPLP1.DataBindings["Value"].WriteValue();
                dataSetSDX.AcceptChanges();
            }
        }

        private void numPLP2_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Double valueInBase = 0;
            if (LoadingPage)
                return;
            valueInBase = Double.TryParse(dataSetSDX.Tables[0].Rows[0][31].ToString(), out valueInBase) ? valueInBase : 0;
            if (valueInBase != numPLP2.Value)
            {
                numPLP2.DataBindings["Value"].WriteValue();
                dataSetSDX.AcceptChanges();
            }
        }

        private void numPLP3_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Double valueInBase = 0;
            if (LoadingPage)
                return;
            valueInBase = Double.TryParse(dataSetSDX.Tables[0].Rows[0][32].ToString(), out valueInBase) ? valueInBase : 0;
            if (valueInBase != numPLP3.Value)
            {
                numPLP3.DataBindings["Value"].WriteValue();
                dataSetSDX.AcceptChanges();
            }
        }

        private void numPLP4_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Double valueInBase = 0;
            if (LoadingPage)
                return;
            valueInBase = Double.TryParse(dataSetSDX.Tables[0].Rows[0][33].ToString(), out valueInBase) ? valueInBase : 0;
            if (valueInBase != numPLP4.Value)
            {
                numPLP4.DataBindings["Value"].WriteValue();
                dataSetSDX.AcceptChanges();
            }
        }

        /// <summary>
        /// The next three handlers only forward their events to the host. Load and Save are raised
        /// on TextChanged of their controls, not on a click.
        /// </summary>
        private void dgdReply_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ViewBitsClicked?.Invoke(sender, e);
        }

        private void cmdLoad_TextChanged(object sender, EventArgs e)
        {
            LoadClicked?.Invoke(sender, e);
        }

        private void cmdSave_TextChanged(object sender, EventArgs e)
        {
            SaveClicked?.Invoke(sender, e);
        }

        /// <summary>
        /// Does nothing at all unless ChoiceClosing has a subscriber; that event is raised last,
        /// even during loading.
        /// </summary>
        private void numCabLoss_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if(ChoiceClosing != null)
            {
                double valueInBase = 0;
                if (LoadingPage == false)
                {
                    // The row-count guard lets an empty Tables[0] skip the write-back while still
                    // updating the scope and the interrogation table.
                    if (dataSetSDX.Tables[0].Rows.Count > 0)
                    {
                        valueInBase = Double.TryParse(dataSetSDX.Tables[0].Rows[0][62].ToString(), out valueInBase) ? valueInBase : 0;
                        if (valueInBase != numCabLoss.Value)
                        {
                            numCabLoss.DataBindings["Value"].WriteValue();
                            dataSetSDX.AcceptChanges();
                        }
                    }
                    // measScope takes this loss only while swTopBottom is on; the bottom handler
                    // takes over when it is off, so the scope always follows the selected side.
                    if (swTopBottom.Value)
                    {
                        measScope.CableLoss = numCabLoss.Value;
                    }
                    // Each ITable entry is refreshed for the top cable-loss field, using one
                    // schema from GetSingleInterrSchema.
                    if (ITable.Count > 0)
                    {
                        UpdateITable(mytools.ForEachElement, TPGEUtilities.eXPDRSDXEditableFields.TopCableLoss, true, GetSingleInterrSchema());
                    }
                }
                ChoiceClosing(sender, e);
            }
        }

        /// <summary>
        /// Bottom-side twin of numCabLoss_AfterChangeValue. It is gated on CableLossBotChanged,
        /// writes column 63, and pushes to measScope only while swTopBottom is off.
        /// </summary>
        private void numCabLossBot_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (CableLossBotChanged != null)
            {
                double valueInBase = 0;
                if (LoadingPage == false)
                {
                    if (dataSetSDX.Tables[0].Rows.Count > 0)
                    {
                        valueInBase = Double.TryParse(dataSetSDX.Tables[0].Rows[0][63].ToString(), out valueInBase) ? valueInBase : 0;
                        if (valueInBase != numCabLossBot.Value)
                        {
                            numCabLossBot.DataBindings["Value"].WriteValue();
                            dataSetSDX.AcceptChanges();
                        }
                    }
                    if (swTopBottom.Value == false)
                    {
                        measScope.CableLoss = numCabLossBot.Value;
                    }
                    if (ITable.Count > 0)
                    {
                        UpdateITable(mytools.ForEachElement, TPGEUtilities.eXPDRSDXEditableFields.BottomCableLoss, true, GetSingleInterrSchema());
                    }
                }
                CableLossBotChanged(sender, e);
            }
        }

        private void numDBLSpacing_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            //if on Double Interr mode, the interrogation’s times must be refreshed
            //don't do unless DBL Interrogation are enabled
            Double valueInBase = 0;
            if (LoadingPage == false)
            {
                if (dataSetSDX.Tables[0].Rows.Count > 0)
                {
                    // An unparsable stored spacing counts as 10.
                    valueInBase = Double.TryParse(dataSetSDX.Tables[0].Rows[0][64].ToString(), out valueInBase) ? valueInBase : 10;
                    if (valueInBase != numDBLSpacing.Value)
                    {
                        numDBLSpacing.DataBindings["Value"].WriteValue();
                        dataSetSDX.AcceptChanges();
                    }
                }
                // Test mode index 1 is the double-interrogation layout. In it, the second
                // interrogation's column-7 time is derived from the first and is recomputed here.
                if (cboTestMode.SelectedIndex == 1)
                {
                    Double valueP1 = 0;
                    // The first interrogation is the Tables[13] row with TopBot 0, and a missing
                    // row leaves its time at 0. valueInBase is reused as the parse target, so it
                    // no longer holds the stored spacing.
                    var p1 = dataSetSDX.Tables[13].Select("TopBot = " + 0);
                    if (p1.Length > 0)
                        valueP1 = Double.TryParse(p1[0][7].ToString(), out valueInBase) ? valueInBase : 0;
                    var p2 = dataSetSDX.Tables[13].Select("TopBot = " + 1);
                    if (p2.Length > 0)
                    {
                        p2[0].BeginEdit();
                        // For example, a first time of 100 and a spacing of 10 give the second
                        // interrogation 110.
                        p2[0][7] = valueP1 + numDBLSpacing.Value;
                        p2[0].EndEdit();
                    }
                    // The grid is rebuilt after the Tables[13] edit so it shows the new second
                    // time.
                    PopulateDBLInterrGrid();

                    if (ITable.Count > 0)
                    {
                        // Rows 0 and 1 of Tables[13] are read directly, so the table must hold at
                        // least two rows here. Type 11 has two ITable entries per row, found by
                        // RowIndex and Mode 0 or 1; other types use the entry whose index equals
                        // the row.
                        var interr = mytools.GetXPDRInterrogationType(dataSetSDX.Tables[13].Rows[0][0].ToString());
                        if (interr == 11)
                        {
                            // The third argument is false on every update except the last one of
                            // the sequence (row 1), which passes true, as the single-call handlers
                            // do.
                            UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && (int)it.Mode == 0), TPGEUtilities.eXPDRSDXEditableFields.DBLInterlaceSpacing, false, GetSingleDoubleInterrSchema(dataSetSDX.Tables[13].Rows[0], 0));
                            UpdateITable(ITable.FindIndex(it => it.RowIndex == 0 && (int)it.Mode == 1), TPGEUtilities.eXPDRSDXEditableFields.DBLInterlaceSpacing, false, GetSingleDoubleInterrSchema(dataSetSDX.Tables[13].Rows[0], 1));
                        }
                        else
                        {
                            UpdateITable(0, TPGEUtilities.eXPDRSDXEditableFields.DBLInterlaceSpacing, false, GetSingleDoubleInterrSchema(dataSetSDX.Tables[13].Rows[0]));
                        }
                        interr = mytools.GetXPDRInterrogationType(dataSetSDX.Tables[13].Rows[1][0].ToString());
                        if (interr == 11)
                        {
                            UpdateITable(ITable.FindIndex(it => it.RowIndex == 1 && (int)it.Mode == 0), TPGEUtilities.eXPDRSDXEditableFields.DBLInterlaceSpacing, false, GetSingleDoubleInterrSchema(dataSetSDX.Tables[13].Rows[1], 0));
                            UpdateITable(ITable.FindIndex(it => it.RowIndex == 1 && (int)it.Mode == 1), TPGEUtilities.eXPDRSDXEditableFields.DBLInterlaceSpacing, true, GetSingleDoubleInterrSchema(dataSetSDX.Tables[13].Rows[1], 1));
                        }
                        else
                        {
                            UpdateITable(1, TPGEUtilities.eXPDRSDXEditableFields.DBLInterlaceSpacing, true, GetSingleDoubleInterrSchema(dataSetSDX.Tables[13].Rows[1]));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The next two handlers write the burst-squitter controls back unconditionally once
        /// loading is over; they do not compare with the stored value first.
        /// </summary>
        private void chkMSBurstSquitter_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingPage == false)
            {
                chkMSBurstSquitter.DataBindings["Checked"].WriteValue();
                dataSetSDX.AcceptChanges();
            }
        }

        private void numBurstNSquitter_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (LoadingPage == false)
            {
                numBurstNSquitter.DataBindings["Value"].WriteValue();
                dataSetSDX.AcceptChanges();
            }
        }

        private void cmdDefault_TextChanged(object sender, EventArgs e)
        {
            DefaultClicked?.Invoke(sender, e);
        }

        /// <summary>
        /// The next three handlers record group visibility in row 0 of Tables[12]: block TX in
        /// column 1, double interrogation in column 2, normal in column 0.
        /// </summary>
        private void grpBlockTx_VisibleChanged(object sender, EventArgs e)
        {
            dataSetSDX.Tables[12].Rows[0][1] = grpBlockTx.Visible;
        }

        private void grpDBLInterr_VisibleChanged(object sender, EventArgs e)
        {
            dataSetSDX.Tables[12].Rows[0][2] = grpDBLInterr.Visible;
        }

        private void grpNormal_VisibleChanged(object sender, EventArgs e)
        {
            dataSetSDX.Tables[12].Rows[0][0] = grpNormal.Visible;
        }

        /// <summary>
        /// Gated on InterferenceChanged. actionEvent tells the subscriber where the change came
        /// from. A checkbox that differs from column 70 is treated as a user edit and written back.
        /// If it already matches, the data set drove the change, so it is marked Programatic.
        /// Column 70 must hold text that Convert.ToBoolean accepts, such as True or False.
        /// </summary>
        private void chkInterference_CheckedChanged(object sender, EventArgs e)
        {
            if(InterferenceChanged != null)
            {
                if (LoadingPage == false)
                {
                    if (Convert.ToBoolean(dataSetSDX.Tables[0].Rows[0][70].ToString()) != chkInterference.Checked)
                    {
                        actionEvent = TPGEUtilities.eActionEvent.ByUser;
                        chkInterference.DataBindings["Checked"].WriteValue();
                        dataSetSDX.AcceptChanges();
                    }
                    else
                        actionEvent = TPGEUtilities.eActionEvent.Programatic;
                }
                // The state row is updated even while loading, so Tables[12] column 12 always
                // follows the checkbox.
                dataSetSDX.Tables[12].Rows[0][12] = chkInterference.Checked;
                InterferenceChanged(sender, e);
            }
        }

        /// <summary>
        /// The next three handlers mirror Enabled or Visible state: interference in Tables[2]
        /// column 7, the interrogation table in column 8, and its visibility in Tables[12] column
        /// 13.
        /// </summary>
        private void chkInterference_EnabledChanged(object sender, EventArgs e)
        {
            dataSetSDX.Tables[2].Rows[0][7] = chkInterference.Enabled;
        }

        private void grpInterrTable_EnabledChanged(object sender, EventArgs e)
        {
            dataSetSDX.Tables[2].Rows[0][8] = grpInterrTable.Enabled;
        }

        private void grpInterrTable_VisibleChanged(object sender, EventArgs e)
        {
            dataSetSDX.Tables[12].Rows[0][13] = grpInterrTable.Visible;
        }

        /// <summary>
        /// Only forwards the change; the burst count is not written back here.
        /// </summary>
        private void numIPerBurst_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (InterrPerBurstChanged != null)
                InterrPerBurstChanged(sender, e);
        }

        /// <summary>
        /// Runs even while loading, since LoadingPage is not checked, but only if
        /// BurstSpacingChanged has a subscriber. An unparsable stored spacing counts as 0.
        /// </summary>
        private void numBurstSpacing_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            Double valueInBase = 0;
             if (BurstSpacingChanged != null)
             {
                valueInBase = Double.TryParse(dataSetSDX.Tables[0].Rows[0][73].ToString(), out valueInBase) ? valueInBase : 0;
                if (valueInBase != numBurstSpacing.Value)
                {
                     numBurstSpacing.DataBindings["Value"].WriteValue();
                     dataSetSDX.AcceptChanges();
                }
                // A spacing of zero or less makes a burst one-shot (see IsOneShotBurst), so the
                // running switch is turned off.
                if (numBurstSpacing.Value <= 0)
                    swhBurst.Value = false;
                //We want the querrys rate to be responsive                
                PeriodicQueriesRate = PercentReplyTimerInterval(numPRF.Value);
                BurstSpacingChanged(sender, e);
             }
        }

        /// <summary>
        /// Only forwards the change. Like the other numeric handlers, it is silent while
        /// LoadingPage is set.
        /// </summary>
        private void numFreq_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (LoadingPage)
                return;

            InitialInterrogationIntervalChanged?.Invoke(sender, e);        
        }

        /// <summary>
        /// Gated on IsBurstModeChanged. The checkbox is written back to column 71 with the same
        /// ByUser/Programatic rule used for interference. The switch, the state tables and the PRF
        /// are then brought in line with the new burst setting.
        /// </summary>
        private void chkBurst_CheckedChanged(object sender, EventArgs e)
        {
            Double valueBase = 0;
            if(IsBurstModeChanged != null)
            {
                // Turning burst mode off always marks no one-shot burst as running; turning it on
                // clears the flag until swhBurst_StateChanged sets it.
                NoOneShotBurstRunning = !chkBurst.Checked;
                if (LoadingPage == false)
                {
                    if (Convert.ToBoolean(dataSetSDX.Tables[0].Rows[0][71].ToString()) != chkBurst.Checked)
                    {
                        actionEvent = TPGEUtilities.eActionEvent.ByUser;
                        chkBurst.DataBindings["Checked"].WriteValue();
                        dataSetSDX.AcceptChanges();
                    }
                    else
                        actionEvent = TPGEUtilities.eActionEvent.Programatic;
                }
                //If is in block TX form update table as well
                if (cboTestMode.SelectedIndex == 2)
                {
                    // Test mode index 2 is the block-TX layout. Its first Tables[17] row also
                    // keeps the burst flag in column 42, and Tables[12] column 14 keeps it in
                    // every mode.
                    dataSetSDX.Tables[17].Rows[0][42] = chkBurst.Checked;
                }
                //update state as well
                dataSetSDX.Tables[12].Rows[0][14] = chkBurst.Checked;
                // The run switch is shown only in burst mode, and it can only be used while
                // chkStartStop is also checked.
                swhBurst.Visible = chkBurst.Checked;
                swhBurst.Enabled = chkBurst.Checked && chkStartStop.Checked;
                if (chkBurst.Checked == false)
                {
                    swhBurst.Value = false;
                    if (cboTestMode.SelectedIndex == 2)
                    {
                        // When leaving burst mode in block TX, the PRF is capped by Tables[3]
                        // column 45, which counts as 400 if it does not parse. For example, an
                        // interrogation-table PRF of 500 is cut to 400 by SetPRF(0, 400), while
                        // 300 is left alone.
                        Double valueTemp = Double.TryParse(dataSetSDX.Tables[3].Rows[0][45].ToString(), out valueBase) ? valueBase : 400;
                        if (GetITablePRF() > valueTemp)
                            SetPRF(0, valueTemp);
                    }
                }
                // The single | evaluates both sides, which gives the same result as ||. The reply
                // counters are reset when burst is switched on, or when canrefreshit is false;
                // swhBurst_StateChanged sets canrefreshit from the switch value.
                if ((canrefreshit == false) | chkBurst.Checked)
                    InitializeIntRplCnts();
                IsBurstModeChanged(sender, e);
            }
        }

        private void chkBurst_EnabledChanged(object sender, EventArgs e)
        {
            dataSetSDX.Tables[2].Rows[0][9] = chkBurst.Enabled;
        }

        /// <summary>
        /// True only when burst mode is on and the spacing is zero or less. For example, a checked
        /// burst with spacing 0 is one-shot, and the same burst with spacing 5 is not.
        /// </summary>
        public bool IsOneShotBurst()
        {
            return chkBurst.Checked && numBurstSpacing.Value <= 0 ? true : false;
        }

        /// <summary>
        /// Gated on BurstStateChanged. Starting the switch resets every per-burst counter, and
        /// stopping it updates NoOneShotBurstRunning. The caption then shows the action the next
        /// press will take.
        /// </summary>
        private void swhBurst_StateChanged(object sender, ActionEventArgs e)
        {
            if (BurstStateChanged != null)
            {
                #region IPRF Calculation
                if (swhBurst.Value)
                {
                    // Starting clears llcount and all top/bottom interrogation and reply totals,
                    // so each burst is counted from zero.
                    llcount.Clear();                    
                    InitializeIntRplCnts();
                    canrefreshit = swhBurst.Value;                    
                    // burstspacing records whether this burst repeats (spacing above 0); it is
                    // taken once at start.
                    burstspacing = numBurstSpacing.Value > 0;
                    bursttopintr = 0;
                    burstbotintr = 0;
                    bursttotalTopATCRBS = 0;
                    bursttotalTopMS = 0;
                    bursttotalBotATCRBS = 0;
                    bursttotalBotMS = 0;
                    bursttotalTopATCRBSReplies = 0;
                    bursttotalBotATCRBSReplies = 0;
                    bursttotalTopMSReplies = 0;
                    bursttotalBotMSReplies = 0;
                    // A one-shot start sets NoOneShotBurstRunning to false, and a repeating start
                    // sets it to true.
                    NoOneShotBurstRunning = !IsOneShotBurst();
                }
                else if(!IsOneShotBurst())
                {
                    // Stopping a repeating burst clears the flag. Stopping a one-shot burst leaves
                    // it as it was at start.
                    NoOneShotBurstRunning = false;
                }
                #endregion
                // The caption names the next action: Stop while the switch is on, Start while it
                // is off.
                swhBurst.Caption = swhBurst.Value ? "Stop" : "Start";
                BurstStateChanged(sender, e);
            }
        }

        /// <summary>
        /// Copies the checkbox into DoubleMode before notifying subscribers, and only when
        /// DoubleModeChanged has a subscriber.
        /// </summary>
        private void chkDouble_CheckedChanged(object sender, EventArgs e)
        {
            if (DoubleModeChanged != null)
            {
                DoubleMode = chkDouble.Checked;
                DoubleModeChanged(sender, e);
            }
        }

        /// <summary>
        /// Writes back unconditionally after loading. Only turning interlace on refreshes the
        /// interrogation table, using the schema of Tables[13] row 1.
        /// </summary>
        private void chkInterlace_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingPage == false)
            {
                chkInterlace.DataBindings["Checked"].WriteValue();
                dataSetSDX.AcceptChanges();
                if (chkInterlace.Checked && ITable.Count > 0)
                {
                    UpdateITable(mytools.ForEachElement, TPGEUtilities.eXPDRSDXEditableFields.InterlaceMode, true, GetSingleDoubleInterrSchema(dataSetSDX.Tables[13].Rows[1]));
                }
            }
        }

        /// <summary>
        /// The ratio is always written back after loading, but the interrogation table is refreshed
        /// only in the double-interrogation test mode (index 1) and only when it has entries.
        /// </summary>
        private void numIRatio_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (LoadingPage == false)
            {
                numIRatio.DataBindings["Value"].WriteValue();
                dataSetSDX.AcceptChanges();
                if (ITable.Count > 0 && cboTestMode.SelectedIndex == 1)
                {
                    UpdateITable(mytools.ForEachElement, TPGEUtilities.eXPDRSDXEditableFields.IPercentRatio, true, GetSingleDoubleInterrSchema(dataSetSDX.Tables[13].Rows[1]));
                }
            }
        }

        private void swhBurst_InteractionModeChanged(object sender, EventArgs e)
        {
            if(IsMode != null)
            {
                // An interaction mode equal to the value cast from 1 forces the switch off before
                // IsMode is raised.
                if(swhBurst.InteractionMode == (BooleanInteractionMode)1)
                {
                    swhBurst.Value = false;
                }
                IsMode(sender, e);
            }
        }

        private void numAAInt_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
        }

        /// <summary>
        /// Gated on SuppressionChanged; it uses the same ByUser/Programatic rule against column 9
        /// of the first Tables[0] row.
        /// </summary>
        private void chkSuppressionOut_CheckedChanged(object sender, EventArgs e)
        {
            if (SuppressionChanged != null)
            {
                if (LoadingPage == false)
                {
                    if (Convert.ToBoolean(dataSetSDX.Tables[0].Rows[0][9].ToString()) != chkSuppressionOut.Checked)
                    {
                        actionEvent = TPGEUtilities.eActionEvent.ByUser;
                        chkSuppressionOut.DataBindings["Checked"].WriteValue();
                        dataSetSDX.AcceptChanges();
                    }
                    else
                        actionEvent = TPGEUtilities.eActionEvent.Programatic;
                }
                // The suppression percentage control is shown only while suppression output is
                // checked.
                numSuppresionPerc.Visible = chkSuppressionOut.Checked;
                SuppressionChanged(sender, e);
            }
        }

        /// <summary>
        /// Mirrors the checkbox's Enabled state into Tables[2] row 0 column 11.
        /// </summary>
        private void chkSuppressionOut_EnabledChanged(object sender, EventArgs e)
        {
            dataSetSDX.Tables[2].Rows[0][11] = chkSuppressionOut.Enabled;
        }
    }
}
