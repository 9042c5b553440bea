/*
 * Pushes a new top-antenna high-power level into the form's dataset and keeps the dependent pulse
 * levels consistent with it. SetTopAntennaPower first coerces the incoming value and writes the
 * result back to the caller through the ref parameter. It then derives normal and TB deviation
 * ranges from that value and picks a branch from the test-mode and interrogation-type combo boxes.
 * Each branch writes the power and ranges into the main settings row or into per-test rows of
 * other tables, re-clamping every pulse level whose option is set to an absolute value. After each
 * row edit the change is forwarded to matching ITable entries through UpdateITable, and the
 * table-driven modes finish by calling their grid-populating method.
 */
#region Imports

using TalsaVex;

#endregion

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : System.Windows.Forms.UserControl
    {
        /// <summary>
        ///     Sets the top antenna power on the form
        ///     and updates the related deviation ranges and pulse levels
        /// </summary>
        /// <param name="value">top antenna power, coerced to the configured limits</param>
        public void SetTopAntennaPower(ref double value)
        {
            // refval is 0 and does three jobs: the TopBot filter for mode-t pulse rows in single
            // interrogation, the RowIndex used to find those rows' ITable entries, and the
            // fallback for x when a TestNo or RefNo cell does not parse.
            const short refval = 0;
            // x holds the per-row test or reference number inside the two table loops; each loop
            // assigns it at the top of every pass before any read, so it never carries a value
            // over from a previous row.
            short x;
            // rc is the row count of the table being walked and j counts rows visited so far, so j
            // == rc holds only on the last row; both start at 0 and only one of the two loops runs
            // per call.
            int rc = 0;
            int j = 0;
            // dbl is the shared out target for every TryParse in the method; each parse overwrites
            // it, and it is only read in the conditional expression immediately after the parse
            // that set it.
            double dbl = 0.0;
            // The power limits come from columns 68 and 69 of the first row of table 0; the cell
            // text is parsed with the current culture, and a cell that does not parse falls back
            // to -90 for the minimum.
            double HPMinLimit = double.TryParse(dataSetSDX.Tables[0].Rows[0][68].ToString(), out dbl) ? dbl : -90.0;
            // Same fallback pattern for the maximum, -20 when the cell does not parse; with both
            // fallbacks in force, an incoming value of -10 is coerced to -20 on the next line and
            // that -20 is what the caller sees through ref.
            double HPMaxLimit = double.TryParse(dataSetSDX.Tables[0].Rows[0][69].ToString(), out dbl) ? dbl : -20.0;

            //coerce value
            value = mytools.ApplyCoerceToInterval(value, HPMinLimit, HPMaxLimit);

            //get dBW deviations
            double HPMinDevRange = GetPowerDevMinRange(value);
            // All four ranges are computed once from the already coerced value and reused by every
            // branch, so they must stay below the coercion; the normal pair bounds P1, P2, P3, Pri
            // and the monitor/co-pulse levels.
            double HPMaxDevRange = GetPowerDevMaxRange(value);
            // The TB pair bounds the TB-side power fields instead: HPTOPANTPWRTB on the settings
            // row, LBCOREPLYPOWERLEVEL in the double-interrogation rows, LBPLEV in the
            // interrogation-table rows and TBPWRLEV in the mode-t pulse rows.
            double HPMinTBDevRange = GetTBPowerDevMinRange(value);
            double HPMaxTBDevRange = GetTBPowerDevMaxRange(value);

            // LoadingPage stays true while every dataset edit and grid refresh below runs, and is
            // cleared only at the very end of the method, after the chosen branch has finished.
            LoadingPage = true;

            // SetInterferencePower receives the coerced value before any branching, so it runs for
            // every test-mode index, including those no case below handles.
            SetInterferencePower(value);
            // Test mode 0 and 4 edit the single settings row, 1 also walks the
            // double-interrogation rows of table 13, and 2 walks the interrogation rows of table
            // 17; any other index edits nothing here.
            switch (cboTestMode.SelectedIndex)
            {
                // Normal and manual modes share one path; the set of pulse fields that follow the
                // new ranges is then chosen by the interrogation type.
                case 0: //normal
                case 4: //manual

                    // The interrogation type decides which pulse fields on the settings row are
                    // re-clamped; an index outside 0 to 11 matches no case and leaves the row
                    // untouched, though LoadingPage and SetInterferencePower have already run.
                    switch (cboInterrType.SelectedIndex)
                    {
                        // Mode A and mode C share a path that re-clamps P1, P2 and P3; Prilevel is
                        // not touched for these types.
                        case 0: // mode a
                        case 1: // mode c
                            System.Data.DataRow drMA;
                            // Single-interrogation settings live in the first row of table 0, the
                            // same row the power limits were read from.
                            drMA = dataSetSDX.Tables[0].Rows[0];
                            // BeginEdit holds the column writes as proposed values, so row-level
                            // change notification happens once at EndEdit rather than after each
                            // assignment.
                            drMA.BeginEdit();
                            // The stored power is the coerced value, identical to what the caller
                            // gets back through ref.
                            drMA["HPTOPANTPWR"] = value;
                            // The stored deviation ranges keep their fractional part, while the
                            // clamps below cast the same ranges to short, truncating toward zero:
                            // a range of -40.6 to -15.3 is applied as -40 to -15.
                            drMA["HPTOPANTPwrMinDevRange"] = HPMinDevRange;
                            drMA["HPTOPANTPwrMaxDevRange"] = HPMaxDevRange;
                            // Only a level whose option cell holds exactly the name of
                            // AbsoluteValue is re-clamped; other options keep their level
                            // unchanged. An unparsable level is read as 0 before clamping, so an
                            // empty P1level with a -40 to -15 range is stored as -15.
                            if (drMA["InterPlevelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                drMA["P1level"] =
                                    mytools.ApplyCoerceToInterval(
                                        double.TryParse(drMA["P1level"].ToString(), out dbl) ? dbl : 0,
                                        (short)HPMinDevRange, (short)HPMaxDevRange);
                            // P2 follows the same rule independently, driven by its own option
                            // column InterP2levelOption.
                            if (drMA["InterP2levelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                drMA["P2level"] =
                                    mytools.ApplyCoerceToInterval(
                                        double.TryParse(drMA["P2level"].ToString(), out dbl) ? dbl : 0,
                                        (short)HPMinDevRange, (short)HPMaxDevRange);
                            // P3 likewise, driven by InterP3levelOption.
                            if (drMA["InterP3levelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                drMA["P3level"] =
                                    mytools.ApplyCoerceToInterval(
                                        double.TryParse(drMA["P3level"].ToString(), out dbl) ? dbl : 0,
                                        (short)HPMinDevRange, (short)HPMaxDevRange);
                            // The TB range is stored before HPTOPANTPWRTB is re-clamped against
                            // the same two values.
                            drMA["HPTOPANTPwrTBMinDevRange"] = HPMinTBDevRange;
                            drMA["HPTOPANTPwrTBMaxDevRange"] = HPMaxTBDevRange;
                            // HPTOPANTPWRTB is re-clamped unconditionally, with no option check,
                            // into the TB range cast to short; an unparsable cell becomes 0 before
                            // the clamp.
                            drMA["HPTOPANTPWRTB"] =
                                mytools.ApplyCoerceToInterval(
                                    double.TryParse(drMA["HPTOPANTPWRTB"].ToString(), out dbl) ? dbl : 0,
                                    (short)HPMinTBDevRange, (short)HPMaxTBDevRange);
                            // EndEdit commits all the proposed values on the settings row
                            // together.
                            drMA.EndEdit();

                            // Update IT Table if present
                            if (ITable.Count > 0)
                            {
                                // ITable entries are only touched when the list has any; single
                                // interrogation always addresses entry 0 with the schema from
                                // GetSingleInterrSchema, first for the normal power field with
                                // false.
                                UpdateITable(0, 
                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevel_dBW, 
                                    false, 
                                    GetSingleInterrSchema());

                                // The TB power field follows with true; in every group of
                                // UpdateITable calls in this method, true is passed only on the
                                // last call of the group.
                                UpdateITable(0, 
                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevelTB_dBW, 
                                    true, 
                                    GetSingleInterrSchema());
                            }

                            break;
                        // Mode S types 2 to 5 do everything mode A/C does and additionally
                        // re-clamp Prilevel.
                        case 2: // mode s p2 ssl p3 sll
                        case 3: // mode s p2 ssl
                        case 4: // mode s p2 sll
                        case 5: // mode s ssl sll

                            System.Data.DataRow drMS2;
                            // Same settings row as the mode A/C path; only the set of re-clamped
                            // levels differs.
                            drMS2 = dataSetSDX.Tables[0].Rows[0];
                            drMS2.BeginEdit();
                            drMS2["HPTOPANTPWR"] = value;
                            drMS2["HPTOPANTPwrMinDevRange"] = HPMinDevRange;
                            drMS2["HPTOPANTPwrMaxDevRange"] = HPMaxDevRange;
                            if (drMS2["InterPlevelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                drMS2["P1level"] =
                                    mytools.ApplyCoerceToInterval(
                                        double.TryParse(drMS2["P1level"].ToString(), out dbl) ? dbl : 0,
                                        (short)HPMinDevRange, (short)HPMaxDevRange);
                            if (drMS2["InterP2levelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                drMS2["P2level"] =
                                    mytools.ApplyCoerceToInterval(
                                        double.TryParse(drMS2["P2level"].ToString(), out dbl) ? dbl : 0,
                                        (short)HPMinDevRange, (short)HPMaxDevRange);
                            if (drMS2["InterP3levelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                drMS2["P3level"] =
                                    mytools.ApplyCoerceToInterval(
                                        double.TryParse(drMS2["P3level"].ToString(), out dbl) ? dbl : 0,
                                        (short)HPMinDevRange, (short)HPMaxDevRange);
                            // Prilevel is handled here and in the double-interrogation and
                            // interrogation-table paths, never for mode A/C or mode 127.
                            if (drMS2["InterPrilevelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                drMS2["Prilevel"] =
                                    mytools.ApplyCoerceToInterval(
                                        double.TryParse(drMS2["Prilevel"].ToString(), out dbl) ? dbl : 0,
                                        (short)HPMinDevRange, (short)HPMaxDevRange);
                            drMS2["HPTOPANTPwrTBMinDevRange"] = HPMinTBDevRange;
                            drMS2["HPTOPANTPwrTBMaxDevRange"] = HPMaxTBDevRange;
                            // The TB power is again re-clamped without an option check.
                            drMS2["HPTOPANTPWRTB"] =
                                mytools.ApplyCoerceToInterval(
                                    double.TryParse(drMS2["HPTOPANTPWRTB"].ToString(), out dbl) ? dbl : 0,
                                    (short)HPMinTBDevRange, (short)HPMaxTBDevRange);
                            drMS2.EndEdit();

                            // Update IT Table if present
                            if (ITable.Count > 0)
                            {
                                // The ITable update pair is identical to the mode A/C path: entry
                                // 0, normal field with false, then TB field with true.
                                UpdateITable(0, 
                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevel_dBW, 
                                    false, 
                                    GetSingleInterrSchema());
                                UpdateITable(0, 
                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevelTB_dBW, 
                                    true, 
                                    GetSingleInterrSchema());
                            }

                            break;
                        // Mode 127 re-clamps only P1; P2, P3 and Prilevel keep their values
                        // whatever their options say.
                        case 6: // mode 127
                            System.Data.DataRow drM127;
                            drM127 = dataSetSDX.Tables[0].Rows[0];
                            drM127.BeginEdit();
                            drM127["HPTOPANTPWR"] = value;
                            drM127["HPTOPANTPwrMinDevRange"] = HPMinDevRange;
                            drM127["HPTOPANTPwrMaxDevRange"] = HPMaxDevRange;
                            if (drM127["InterPlevelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                drM127["P1level"] =
                                    mytools.ApplyCoerceToInterval(
                                        double.TryParse(drM127["P1level"].ToString(), out dbl) ? dbl : 0,
                                        (short)HPMinDevRange, (short)HPMaxDevRange);
                            drM127["HPTOPANTPwrTBMinDevRange"] = HPMinTBDevRange;
                            drM127["HPTOPANTPwrTBMaxDevRange"] = HPMaxTBDevRange;
                            // The TB power is re-clamped exactly as in the other paths.
                            drM127["HPTOPANTPWRTB"] =
                                mytools.ApplyCoerceToInterval(
                                    double.TryParse(drM127["HPTOPANTPWRTB"].ToString(), out dbl) ? dbl : 0,
                                    (short)HPMinTBDevRange, (short)HPMaxTBDevRange);
                            drM127.EndEdit();

                            // Update IT Table if present
                            if (ITable.Count > 0)
                            {
                                // Entry 0 of ITable is updated for both power fields, the TB call
                                // last with true.
                                UpdateITable(0, 
                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevel_dBW, 
                                    false, 
                                    GetSingleInterrSchema());
                                UpdateITable(0, 
                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevelTB_dBW, 
                                    true, 
                                    GetSingleInterrSchema());
                            }

                            break;
                        // Types 7 to 10 write only the power itself; no deviation range and no
                        // pulse level is changed on the settings row.
                        case 7: // mode s - p1 p3
                        case 8: // mode s - p3 sll
                        case 9: // mode s - p1 sll
                        case 10: // mode s - sll
                            System.Data.DataRow drMS1;
                            drMS1 = dataSetSDX.Tables[0].Rows[0];
                            drMS1.BeginEdit();
                            drMS1["HPTOPANTPWR"] = value;
                            drMS1.EndEdit();


                            // Update IT Table if present
                            if (ITable.Count > 0)
                            {
                                // Even though only the power changed, both ITable fields are still
                                // pushed for entry 0, normal first and TB last.
                                UpdateITable(0, 
                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevel_dBW, 
                                    false, 
                                    GetSingleInterrSchema());
                                UpdateITable(0, 
                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevelTB_dBW, 
                                    true, 
                                    GetSingleInterrSchema());
                            }
                            break;
                        // Mode t stores the ranges on the settings row but keeps its pulse levels
                        // in table 18, so the re-clamping happens there.
                        case 11: // mode t
                            System.Data.DataRow drMT;
                            drMT = dataSetSDX.Tables[0].Rows[0];
                            drMT.BeginEdit();
                            drMT["HPTOPANTPWR"] = value;
                            drMT["HPTOPANTPwrMinDevRange"] = HPMinDevRange;
                            drMT["HPTOPANTPwrMaxDevRange"] = HPMaxDevRange;
                            drMT["HPTOPANTPwrTBMinDevRange"] = HPMinTBDevRange;
                            drMT["HPTOPANTPwrTBMaxDevRange"] = HPMaxTBDevRange;
                            // The settings row is committed before table 18 is edited; no pulse
                            // level on it is re-clamped for this type.
                            drMT.EndEdit();

                            // DataTable.Select builds the filter "TopBot = 0" from refval and
                            // returns an array of every matching row; with no match the array is
                            // empty and the loop below does nothing.
                            System.Data.DataRow[] drT =
                                dataSetSDX.Tables[18].Select("TopBot = " + refval);
                            // Each matched row is edited inside its own BeginEdit/EndEdit pair;
                            // the option columns have their own names, distinct from the level
                            // columns they guard (MONPLEV for MONP1LEV, LBCOPLEV for LBCOPULSELEV,
                            // MBCOPULSLEV for MBCOPULSELEV).
                            foreach (System.Data.DataRow r in drT)
                            {
                                r.BeginEdit();
                                // Monitor P1 level is re-clamped into the normal range only when
                                // its option is AbsoluteValue.
                                if (r["MONPLEV"].ToString() ==
                                    System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel),
                                        TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                    r["MONP1LEV"] =
                                        mytools.ApplyCoerceToInterval(
                                            double.TryParse(r["MONP1LEV"].ToString(), out dbl) ? dbl : 0,
                                            (short)HPMinDevRange, (short)HPMaxDevRange);
                                // The LBCO pulse level follows the same rule with its own option
                                // column.
                                if (r["LBCOPLEV"].ToString() ==
                                    System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel),
                                        TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                    r["LBCOPULSELEV"] =
                                        mytools.ApplyCoerceToInterval(
                                            double.TryParse(r["LBCOPULSELEV"].ToString(), out dbl) ? dbl : 0,
                                            (short)HPMinDevRange, (short)HPMaxDevRange);
                                // The MBCO pulse level follows the same rule with its own option
                                // column.
                                if (r["MBCOPULSLEV"].ToString() ==
                                    System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel),
                                        TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                    r["MBCOPULSELEV"] =
                                        mytools.ApplyCoerceToInterval(
                                            double.TryParse(r["MBCOPULSELEV"].ToString(), out dbl) ? dbl : 0,
                                            (short)HPMinDevRange, (short)HPMaxDevRange);
                                // TBPWRLEV is re-clamped unconditionally into the TB range, like
                                // HPTOPANTPWRTB on the settings row.
                                r["TBPWRLEV"] =
                                    mytools.ApplyCoerceToInterval(
                                        double.TryParse(r["TBPWRLEV"].ToString(), out dbl) ? dbl : 0,
                                        (short)HPMinTBDevRange, (short)HPMaxTBDevRange);
                                r.EndEdit();
                            }

                            // Update IT Table if present
                            if (ITable.Count > 0)
                            {
                                // Mode t keeps separate ITable entries per mode value: entry
                                // RowIndex 0 with Mode 0 gets the High schema, Mode 1 the Low
                                // schema. FindIndex yields -1 when no entry matches, and that -1
                                // is passed on unchanged.
                                UpdateITable(ITable.FindIndex(it =>
                                        it.RowIndex == refval &&
                                        it.Mode == 0),
                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevel_dBW, 
                                    false, 

                                    GetSingleInterrSchema
                                        (TPGEUtilities.eXPDRSDXAntennaType.Top, 
                                        TPGEUtilities.eXPDRSDXTestType.High));
                                // Same normal power field for the Mode 1 entry, built from the Low
                                // schema.
                                UpdateITable(ITable.FindIndex(it =>
                                        it.RowIndex == refval &&
                                        it.Mode == 1),
                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevel_dBW, 
                                    false, 
                                    GetSingleInterrSchema
                                        (TPGEUtilities.eXPDRSDXAntennaType.Top, 
                                        TPGEUtilities.eXPDRSDXTestType.Low));

                                // The TB field is then pushed to both entries; the Mode 0 call
                                // passes false.
                                UpdateITable(ITable.FindIndex(it =>
                                        it.RowIndex == refval &&
                                        it.Mode == 0),
                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevelTB_dBW, 
                                    false,
                                    GetSingleInterrSchema
                                        (TPGEUtilities.eXPDRSDXAntennaType.Top, 
                                        TPGEUtilities.eXPDRSDXTestType.High));
                                // This Mode 1 TB call is the last of the four, the only one
                                // passing true.
                                UpdateITable(ITable.FindIndex(it =>
                                        it.RowIndex == refval &&
                                        it.Mode == 1),
                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevelTB_dBW, 
                                    true,
                                    GetSingleInterrSchema
                                        (TPGEUtilities.eXPDRSDXAntennaType.Top, 
                                        TPGEUtilities.eXPDRSDXTestType.Low));

                            }

                            break;
                    }

                    break;
                // Double interrogation first updates the settings row exactly like the mode S
                // path, re-clamping P1, P2, P3 and Prilevel, then walks every scheduled test in
                // table 13.
                case 1: // double interrogation
                    System.Data.DataRow drMSR;
                    drMSR = dataSetSDX.Tables[0].Rows[0];
                    drMSR.BeginEdit();
                    drMSR["HPTOPANTPWR"] = value;
                    drMSR["HPTOPANTPwrMinDevRange"] = HPMinDevRange;
                    drMSR["HPTOPANTPwrMaxDevRange"] = HPMaxDevRange;
                    if (drMSR["InterPlevelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                        drMSR["P1level"] =
                            mytools.ApplyCoerceToInterval(double.TryParse(drMSR["P1level"].ToString(), out dbl) ? dbl : 0,
                                (short)HPMinDevRange, (short)HPMaxDevRange);
                    if (drMSR["InterP2levelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                        drMSR["P2level"] =
                            mytools.ApplyCoerceToInterval(double.TryParse(drMSR["P2level"].ToString(), out dbl) ? dbl : 0,
                                (short)HPMinDevRange, (short)HPMaxDevRange);
                    if (drMSR["InterP3levelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                        drMSR["P3level"] =
                            mytools.ApplyCoerceToInterval(double.TryParse(drMSR["P3level"].ToString(), out dbl) ? dbl : 0,
                                (short)HPMinDevRange, (short)HPMaxDevRange);
                    if (drMSR["InterPrilevelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                        drMSR["Prilevel"] =
                            mytools.ApplyCoerceToInterval(double.TryParse(drMSR["Prilevel"].ToString(), out dbl) ? dbl : 0,
                                (short)HPMinDevRange, (short)HPMaxDevRange);
                    drMSR["HPTOPANTPwrTBMinDevRange"] = HPMinTBDevRange;
                    drMSR["HPTOPANTPwrTBMaxDevRange"] = HPMaxTBDevRange;
                    drMSR["HPTOPANTPWRTB"] =
                        mytools.ApplyCoerceToInterval(double.TryParse(drMSR["HPTOPANTPWRTB"].ToString(), out dbl) ? dbl : 0,
                            (short)HPMinTBDevRange, (short)HPMaxTBDevRange);
                    // The settings row is committed before any table 13 row is edited.
                    drMSR.EndEdit();
                    // Find the number of interrogations on the schedule reference table
                    rc = dataSetSDX.Tables[13].Rows.Count;
                    // Each row carries its own copy of the power and ranges, under names that
                    // differ from the settings row: INTERPlevelMIN and INTERPlevelMAX for the
                    // normal range, TBPWRLEVMIN and TBPWRLEVMAX for the TB range.
                    foreach (System.Data.DataRow r in dataSetSDX.Tables[13].Rows)
                    {
                        // x is the row's TestNo, or 0 when the cell does not parse; it is the
                        // RowIndex used to find the row's ITable entry and, for mode t, the TopBot
                        // filter on table 18.
                        x = short.TryParse(r["TestNo"].ToString(), out x) ? x : refval;
                        // j is counted before the switch because several cases leave the row with
                        // continue; counting later would skip rows and break the j == rc last-row
                        // test.
                        j++;
                        // The row's TestType is mapped to the same 0 to 11 numbering as
                        // cboInterrType; the byte is used both to pick the case and, outside mode
                        // t, as the Mode matched in ITable.
                        byte mode = mytools.GetXPDRInterrogationType(r["TestType"].ToString());
                        switch (mode) //XPDR Interrogation type 
                        {
                            case 0: //mode a
                            case 1: //mode c

                                // Mode A/C rows re-clamp P1, P2 and P3 but not Prilevel, mirroring
                                // the single-interrogation path.
                                r.BeginEdit();
                                r["HPTOPANTPWR"] = value;
                                r["INTERPlevelMIN"] = HPMinDevRange;
                                r["INTERPlevelMAX"] = HPMaxDevRange;
                                if (r["InterPlevelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                    r["P1level"] =
                                        mytools.ApplyCoerceToInterval(
                                            double.TryParse(r["P1level"].ToString(), out dbl) ? dbl : 0,
                                            (short)HPMinDevRange, (short)HPMaxDevRange);
                                if (r["InterP2levelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                    r["P2level"] =
                                        mytools.ApplyCoerceToInterval(
                                            double.TryParse(r["P2level"].ToString(), out dbl) ? dbl : 0,
                                            (short)HPMinDevRange, (short)HPMaxDevRange);
                                if (r["InterP3levelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                    r["P3level"] =
                                        mytools.ApplyCoerceToInterval(
                                            double.TryParse(r["P3level"].ToString(), out dbl) ? dbl : 0,
                                            (short)HPMinDevRange, (short)HPMaxDevRange);
                                r["TBPWRLEVMIN"] = HPMinTBDevRange;
                                r["TBPWRLEVMAX"] = HPMaxTBDevRange;
                                // LBCOREPLYPOWERLEVEL plays the role HPTOPANTPWRTB plays on the
                                // settings row: always re-clamped into the TB range cast to short.
                                r["LBCOREPLYPOWERLEVEL"] =
                                    mytools.ApplyCoerceToInterval(
                                        double.TryParse(r["LBCOREPLYPOWERLEVEL"].ToString(), out dbl) ? dbl : 0,
                                        (short)HPMinTBDevRange, (short)HPMaxTBDevRange);
                                r.EndEdit();

                                // Update IT Table if present
                                if (ITable.Count > 0)
                                {
                                    // The ITable entry is the one whose RowIndex equals this row's
                                    // TestNo and whose Mode equals this row's type.
                                    UpdateITable(ITable
                                            .FindIndex(it =>
                                                it.RowIndex == x && it.Mode == mode),
                                        TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevel_dBW, 
                                        false, 
                                        GetSingleDoubleInterrSchema(r));

                                    // The TB field is pushed only while processing the last row of
                                    // table 13: with three rows, j is 1, 2, 3 and only the third
                                    // pass makes this call. If the last row's type matches no
                                    // case, no TB update happens at all.
                                    if (j == rc)
                                        UpdateITable(ITable
                                                .FindIndex(it =>
                                                    it.RowIndex == x &&
                                                    it.Mode == mode),
                                            TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevelTB_dBW, 
                                            true, 
                                            GetSingleDoubleInterrSchema(r));
                                }

                                break;
                            case 2: //mode s - p2
                            case 3: //mode s - p2 p4
                            case 4: //mode s - p2 sll
                            case 5: //mode s - p2 p4 sll


                                // Mode S rows 2 to 5 additionally re-clamp Prilevel.
                                r.BeginEdit();
                                r["HPTOPANTPWR"] = value;
                                r["INTERPlevelMIN"] = HPMinDevRange;
                                r["INTERPlevelMAX"] = HPMaxDevRange;
                                if (r["InterPlevelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                    r["P1level"] =
                                        mytools.ApplyCoerceToInterval(
                                            double.TryParse(r["P1level"].ToString(), out dbl) ? dbl : 0,
                                            (short)HPMinDevRange, (short)HPMaxDevRange);
                                if (r["InterP2levelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                    r["P2level"] =
                                        mytools.ApplyCoerceToInterval(
                                            double.TryParse(r["P2level"].ToString(), out dbl) ? dbl : 0,
                                            (short)HPMinDevRange, (short)HPMaxDevRange);
                                if (r["InterP3levelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                    r["P3level"] =
                                        mytools.ApplyCoerceToInterval(
                                            double.TryParse(r["P3level"].ToString(), out dbl) ? dbl : 0,
                                            (short)HPMinDevRange, (short)HPMaxDevRange);
                                if (r["InterPrilevelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                    r["Prilevel"] =
                                        mytools.ApplyCoerceToInterval(
                                            double.TryParse(r["Prilevel"].ToString(), out dbl) ? dbl : 0,
                                            (short)HPMinDevRange, (short)HPMaxDevRange);
                                r["TBPWRLEVMIN"] = HPMinTBDevRange;
                                r["TBPWRLEVMAX"] = HPMaxTBDevRange;
                                r["LBCOREPLYPOWERLEVEL"] =
                                    mytools.ApplyCoerceToInterval(
                                        double.TryParse(r["LBCOREPLYPOWERLEVEL"].ToString(), out dbl) ? dbl : 0,
                                        (short)HPMinTBDevRange, (short)HPMaxTBDevRange);
                                r.EndEdit();
                                // With an empty ITable, continue moves to the next row; this ends
                                // the pass the same way the if block in the mode A/C case does.
                                if (ITable.Count <= 0)
                                    continue;
                                UpdateITable(ITable
                                        .FindIndex(it => it.RowIndex == x && it.Mode == mode),
                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevel_dBW, 
                                    false, 
                                    GetSingleDoubleInterrSchema(r));

                                // As above, the TB field is pushed only on the last row of table
                                // 13.
                                if (j == rc)
                                    UpdateITable(ITable
                                            .FindIndex(it => it.RowIndex == x && it.Mode == mode),
                                        TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevelTB_dBW, 
                                        true, 
                                        GetSingleDoubleInterrSchema(r));
                                break;
                            // Mode 127 rows re-clamp only P1, plus the TB-range
                            // LBCOREPLYPOWERLEVEL.
                            case 6: //mode 127 -p1 p2
                                r.BeginEdit();
                                r["HPTOPANTPWR"] = value;
                                r["INTERPlevelMIN"] = HPMinDevRange;
                                r["INTERPlevelMAX"] = HPMaxDevRange;
                                if (r["InterPlevelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                    r["P1level"] =
                                        mytools.ApplyCoerceToInterval(
                                            double.TryParse(r["P1level"].ToString(), out dbl) ? dbl : 0,
                                            (short)HPMinDevRange, (short)HPMaxDevRange);
                                r["TBPWRLEVMIN"] = HPMinTBDevRange;
                                r["TBPWRLEVMAX"] = HPMaxTBDevRange;
                                r["LBCOREPLYPOWERLEVEL"] =
                                    mytools.ApplyCoerceToInterval(
                                        double.TryParse(r["LBCOREPLYPOWERLEVEL"].ToString(), out dbl) ? dbl : 0,
                                        (short)HPMinTBDevRange, (short)HPMaxTBDevRange);
                                r.EndEdit();
                                if (ITable.Count <= 0)
                                    continue;
                                UpdateITable(ITable
                                        .FindIndex(it => it.RowIndex == x && it.Mode == mode),
                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevel_dBW, 
                                    false, 
                                    GetSingleDoubleInterrSchema(r));
                                // Last-row TB update, same rule as the other cases.
                                if (j == rc)
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == x && it.Mode == mode), TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevelTB_dBW, 
                                        true, 
                                        GetSingleDoubleInterrSchema(r));
                                break;
                            // Unlike single interrogation, where types 7 to 10 only write the
                            // power, these rows also re-clamp P1 and P2 and the TB level.
                            case 7: //mode s - p1 p3
                            case 8: //mode s - p3 sll
                            case 9: //mode s - p1 sll
                            case 10: //mode s - sll
                                r.BeginEdit();
                                r["HPTOPANTPWR"] = value;
                                r["INTERPlevelMIN"] = HPMinDevRange;
                                r["INTERPlevelMAX"] = HPMaxDevRange;
                                if (r["InterPlevelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                    r["P1level"] =
                                        mytools.ApplyCoerceToInterval(
                                            double.TryParse(r["P1level"].ToString(), out dbl) ? dbl : 0,
                                            (short)HPMinDevRange, (short)HPMaxDevRange);
                                if (r["InterP2levelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                    r["P2level"] =
                                        mytools.ApplyCoerceToInterval(
                                            double.TryParse(r["P2level"].ToString(), out dbl) ? dbl : 0,
                                            (short)HPMinDevRange, (short)HPMaxDevRange);
                                r["TBPWRLEVMIN"] = HPMinTBDevRange;
                                r["TBPWRLEVMAX"] = HPMaxTBDevRange;
                                r["LBCOREPLYPOWERLEVEL"] =
                                    mytools.ApplyCoerceToInterval(
                                        double.TryParse(r["LBCOREPLYPOWERLEVEL"].ToString(), out dbl) ? dbl : 0,
                                        (short)HPMinTBDevRange, (short)HPMaxTBDevRange);
                                r.EndEdit();

                                // Update IT Table if present
                                if (ITable.Count <= 0)
                                    continue;
                                UpdateITable(ITable
                                        .FindIndex(it => it.RowIndex == x && it.Mode == mode),
                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevel_dBW, 
                                    false, GetSingleDoubleInterrSchema(r));
                                // Last-row TB update, same rule as the other cases.
                                if (j == rc)
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == x && it.Mode == mode), TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevelTB_dBW, 
                                        true, 
                                        GetSingleDoubleInterrSchema(r));
                                break;
                            // Mode t rows store the power and both ranges but re-clamp no level of
                            // their own; the levels live in table 18.
                            case 11:
                                r.BeginEdit();
                                r["HPTOPANTPWR"] = value;
                                r["INTERPlevelMIN"] = HPMinDevRange;
                                r["INTERPlevelMAX"] = HPMaxDevRange;
                                r["TBPWRLEVMIN"] = HPMinTBDevRange;
                                r["TBPWRLEVMAX"] = HPMaxTBDevRange;
                                r.EndEdit();

                                // Here the table 18 filter uses this row's x, so each mode-t test
                                // only touches pulse rows whose TopBot equals its TestNo.
                                System.Data.DataRow[] drT =
                                    dataSetSDX.Tables[18].Select("TopBot = " + x);
                                // Same three option-guarded levels and unconditional TBPWRLEV as
                                // the single-interrogation mode-t loop, bounded by the same
                                // ranges.
                                foreach (System.Data.DataRow t in drT)
                                {
                                    t.BeginEdit();
                                    if (t["MONPLEV"].ToString() ==
                                        System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel),
                                            TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                        t["MONP1LEV"] =
                                            mytools.ApplyCoerceToInterval(
                                                double.TryParse(t["MONP1LEV"].ToString(), out dbl) ? dbl : 0,
                                                (short)HPMinDevRange, (short)HPMaxDevRange);
                                    if (t["LBCOPLEV"].ToString() ==
                                        System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel),
                                            TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                        t["LBCOPULSELEV"] =
                                            mytools.ApplyCoerceToInterval(
                                                double.TryParse(t["LBCOPULSELEV"].ToString(), out dbl) ? dbl : 0,
                                                (short)HPMinDevRange, (short)HPMaxDevRange);
                                    if (t["MBCOPULSLEV"].ToString() ==
                                        System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel),
                                            TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                        t["MBCOPULSELEV"] =
                                            mytools.ApplyCoerceToInterval(
                                                double.TryParse(t["MBCOPULSELEV"].ToString(), out dbl) ? dbl : 0,
                                                (short)HPMinDevRange, (short)HPMaxDevRange);
                                    t["TBPWRLEV"] =
                                        mytools.ApplyCoerceToInterval(
                                            double.TryParse(t["TBPWRLEV"].ToString(), out dbl) ? dbl : 0,
                                            (short)HPMinTBDevRange, (short)HPMaxTBDevRange);
                                    t.EndEdit();
                                }

                                // Update IT Table if present
                                if (ITable.Count <= 0)
                                    continue;
                                // Mode t entries are matched by Mode 0 and 1 rather than by the
                                // row's type, with High and Low schemas passed to
                                // GetSingleDoubleInterrSchema as an int.
                                UpdateITable(ITable.FindIndex(it =>
                                        it.RowIndex == x && it.Mode == 0),
                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevel_dBW, 
                                    false, 
                                    GetSingleDoubleInterrSchema(r, (int)TPGEUtilities.eXPDRSDXTestType.High));
                                // Normal power field for the Low, Mode 1 entry of the same row.
                                UpdateITable(ITable.FindIndex(it =>
                                        it.RowIndex == x && it.Mode == 1),
                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevel_dBW, 
                                    false, 
                                    GetSingleDoubleInterrSchema(r, (int)TPGEUtilities.eXPDRSDXTestType.Low));

                                // Rows other than the last skip the TB updates; only the last row
                                // pushes the TB field to both entries.
                                if (j != rc)
                                    continue;
                                UpdateITable(ITable.FindIndex(it =>
                                        it.RowIndex == x && it.Mode == 0),
                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevelTB_dBW, 
                                    false, 
                                    GetSingleDoubleInterrSchema(r, (int)TPGEUtilities.eXPDRSDXTestType.High));
                                // This final Mode 1 TB call is the only one in the group passing
                                // true.
                                UpdateITable(ITable.FindIndex(it =>
                                        it.RowIndex == x && it.Mode == 1),
                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevelTB_dBW, 
                                    true, 
                                    GetSingleDoubleInterrSchema(r, (int)TPGEUtilities.eXPDRSDXTestType.Low));
                                break;
                        }
                    }

                    // Called once, after every row of table 13 has been edited, so it runs against
                    // the final values.
                    PopulateDBLInterrGrid();
                    break;
                // Interrogation-table mode updates the settings row like the mode S path, then
                // walks each row of table 17.
                case 2:
                    //interrogation table
                    //extension table 
                    System.Data.DataRow dr;
                    dr = dataSetSDX.Tables[0].Rows[0];
                    dr.BeginEdit();
                    dr["HPTOPANTPWR"] = value;
                    dr["HPTOPANTPwrMinDevRange"] = HPMinDevRange;
                    dr["HPTOPANTPwrMaxDevRange"] = HPMaxDevRange;
                    if (dr["InterPlevelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                        dr["P1level"] =
                            mytools.ApplyCoerceToInterval(double.TryParse(dr["P1level"].ToString(), out dbl) ? dbl : 0,
                                (short)HPMinDevRange, (short)HPMaxDevRange);
                    if (dr["InterP2levelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                        dr["P2level"] =
                            mytools.ApplyCoerceToInterval(double.TryParse(dr["P2level"].ToString(), out dbl) ? dbl : 0,
                                (short)HPMinDevRange, (short)HPMaxDevRange);
                    if (dr["InterP3levelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                        dr["P3level"] =
                            mytools.ApplyCoerceToInterval(double.TryParse(dr["P3level"].ToString(), out dbl) ? dbl : 0,
                                (short)HPMinDevRange, (short)HPMaxDevRange);
                    if (dr["InterPrilevelOption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                        dr["Prilevel"] =
                            mytools.ApplyCoerceToInterval(double.TryParse(dr["Prilevel"].ToString(), out dbl) ? dbl : 0,
                                (short)HPMinDevRange, (short)HPMaxDevRange);
                    dr["HPTOPANTPwrTBMinDevRange"] = HPMinTBDevRange;
                    dr["HPTOPANTPwrTBMaxDevRange"] = HPMaxTBDevRange;
                    dr["HPTOPANTPWRTB"] =
                        mytools.ApplyCoerceToInterval(double.TryParse(dr["HPTOPANTPWRTB"].ToString(), out dbl) ? dbl : 0,
                            (short)HPMinTBDevRange, (short)HPMaxTBDevRange);

                    // The settings row is committed before any table 17 row is touched.
                    dr.EndEdit();

                    // rc is taken before the loop so j == rc again marks the last row of table 17.
                    rc = dataSetSDX.Tables[17].Rows.Count;

                    foreach (System.Data.DataRow r in dataSetSDX.Tables[17].Rows)
                    {
                        // RefNo is stored one higher than the ITable RowIndex, so "3" gives x = 2;
                        // an unparsable RefNo falls back to 0, the same index RefNo "1" yields.
                        x = short.TryParse(r["RefNo"].ToString(), out x) ? (short)(x - 1) : refval;
                        j++;
                        // The row's TestBlock picks immediate (0) or scheduled (1); any other
                        // result leaves the row unedited, though j was already counted.
                        switch (mytools.GetSDXTxBlockMode(r["TestBlock"].ToString()))
                        {
                            // Immediate rows use P1levelMIN and P1levelMAX for the normal range
                            // and re-clamp only P1, gated by P1leveloption, plus the TB-range
                            // LBPLEV.
                            case 0: //Immediate Intterrogation
                                r.BeginEdit();
                                r["HPTOPANTPWR"] = value;
                                r["P1levelMIN"] = HPMinDevRange;
                                r["P1levelMAX"] = HPMaxDevRange;
                                if (r["P1leveloption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                    r["P1level"] =
                                        mytools.ApplyCoerceToInterval(
                                            double.TryParse(r["P1level"].ToString(), out dbl) ? dbl : 0,
                                            (short)HPMinDevRange, (short)HPMaxDevRange);

                                r["TBPWRLEVMIN"] = HPMinTBDevRange;
                                r["TBPWRLEVMAX"] = HPMaxTBDevRange;
                                r["LBPLEV"] =
                                    mytools.ApplyCoerceToInterval(
                                        double.TryParse(r["LBPLEV"].ToString(), out dbl) ? dbl : 0,
                                        (short)HPMinTBDevRange, (short)HPMaxTBDevRange);
                                r.EndEdit();

                                // Update IT Table if present
                                if (ITable.Count <= 0)
                                    continue;
                                // Interrogation-table entries are matched by RowIndex alone, with
                                // no Mode condition, using GetSingleITableSchema for the row.
                                UpdateITable(ITable.FindIndex(it => it.RowIndex == x),
                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevel_dBW, 
                                    false, 
                                    GetSingleITableSchema(r));
                                // The TB field is pushed only on the last row of table 17, passing
                                // true.
                                if (j == rc)
                                    UpdateITable(ITable.FindIndex(it => it.RowIndex == x),
                                        TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevelTB_dBW, 
                                        true, 
                                        GetSingleITableSchema(r));

                                break;
                            case 1: //Scheduled Intterrogation
                                // Scheduled rows branch again on InterrType; only types 0 to 5 are
                                // handled, so rows of any other type are left unedited.
                                switch (mytools.GetXPDRInterrogationType(r["InterrType"].ToString()))
                                {
                                    case 0: //mode a
                                    case 1: //mode c
                                        r.BeginEdit();
                                        r["HPTOPANTPWR"] = value;
                                        r["P1levelMIN"] = HPMinDevRange;
                                        r["P1levelMAX"] = HPMaxDevRange;
                                        // Mode A/C rows re-clamp P1, P2 and P3, each gated by its
                                        // own lower-case option column.
                                        if (r["P1leveloption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                            r["P1level"] =
                                                mytools.ApplyCoerceToInterval(
                                                    double.TryParse(r["P1level"].ToString(), out dbl) ? dbl : 0,
                                                    (short)HPMinDevRange, (short)HPMaxDevRange);
                                        if (r["P2leveloption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                            r["P2level"] =
                                                mytools.ApplyCoerceToInterval(
                                                    double.TryParse(r["P2level"].ToString(), out dbl) ? dbl : 0, 
                                                    (short)HPMinDevRange, (short)HPMaxDevRange);
                                        if (r["P3leveloption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                            r["P3level"] =
                                                mytools.ApplyCoerceToInterval(
                                                    double.TryParse(r["P3level"].ToString(), out dbl) ? dbl : 0, 
                                                    (short)HPMinDevRange, (short)HPMaxDevRange);
                                        r["TBPWRLEVMIN"] = HPMinTBDevRange;
                                        r["TBPWRLEVMAX"] = HPMaxTBDevRange;
                                        r["LBPLEV"] =
                                            mytools.ApplyCoerceToInterval(
                                                double.TryParse(r["LBPLEV"].ToString(), out dbl) ? dbl : 0,
                                                (short)HPMinTBDevRange, (short)HPMaxTBDevRange);
                                        r.EndEdit();

                                        // Update IT Table if present
                                        if (ITable.Count > 0)
                                        {
                                            // Normal power field for the entry whose RowIndex is
                                            // this row's RefNo minus one.
                                            UpdateITable(
                                                ITable.FindIndex(it => it.RowIndex == x),
                                                TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevel_dBW, 
                                                false, 
                                                GetSingleITableSchema(r));

                                            // TB update only on the last row of table 17.
                                            if (j == rc)
                                                UpdateITable(ITable.FindIndex(it => it.RowIndex == x),
                                                    TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevelTB_dBW, 
                                                    true, 
                                                    GetSingleITableSchema(r));
                                        }

                                        break;
                                    case 2: //mode s - p2
                                    case 3: //mode s - p2 p4
                                    case 4: //mode s - p2 sll
                                    case 5: //mode s - p2 p4 sll
                                        // Mode S rows 2 to 5 re-clamp P1 to P3 and one further
                                        // level addressed by ordinal.
                                        r.BeginEdit();
                                        r["HPTOPANTPWR"] = value;
                                        r["P1levelMIN"] = HPMinDevRange;
                                        r["P1levelMAX"] = HPMaxDevRange;
                                        if (r["P1leveloption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                            r["P1level"] =
                                                mytools.ApplyCoerceToInterval(
                                                    double.TryParse(r["P1level"].ToString(), out dbl) ? dbl : 0,
                                                    (short)HPMinDevRange, (short)HPMaxDevRange);
                                        if (r["P2leveloption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                            r["P2level"] =
                                                mytools.ApplyCoerceToInterval(
                                                    double.TryParse(r["P2level"].ToString(), out dbl) ? dbl : 0, 
                                                    (short)HPMinDevRange, (short)HPMaxDevRange);
                                        if (r["P3leveloption"].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                            r["P3level"] =
                                                mytools.ApplyCoerceToInterval(
                                                    double.TryParse(r["P3level"].ToString(), out dbl) ? dbl : 0, 
                                                    (short)HPMinDevRange, (short)HPMaxDevRange);
                                        // Columns 27 and 31 are read by ordinal rather than by
                                        // name, so this pair depends on the column order of table
                                        // 17's schema; it follows the same option-then-level rule
                                        // as the named pairs.
                                        if (r[27].ToString() == System.Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), TPGEUtilities.eXPDRSDXPulseLevel.AbsoluteValue))
                                            r[31] =
                                                mytools.ApplyCoerceToInterval(
                                                    double.TryParse(r[31].ToString(), out dbl) ? dbl : 0, 
                                                    (short)HPMinDevRange, (short)HPMaxDevRange);
                                        r["TBPWRLEVMIN"] = HPMinTBDevRange;
                                        r["TBPWRLEVMAX"] = HPMaxTBDevRange;
                                        // LBPLEV is re-clamped unconditionally into the TB range,
                                        // like LBCOREPLYPOWERLEVEL in table 13.
                                        r["LBPLEV"] =
                                            mytools.ApplyCoerceToInterval(
                                                double.TryParse(r["LBPLEV"].ToString(), out dbl) ? dbl : 0,
                                                (short)HPMinTBDevRange, (short)HPMaxTBDevRange);
                                        r.EndEdit();
                                        // Update IT Table if present
                                        if (ITable.Count <= 0)
                                            continue;
                                        UpdateITable(ITable.FindIndex(it => it.RowIndex == x),
                                            TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevel_dBW, 
                                            false, 
                                            GetSingleITableSchema(r));

                                        // Last-row TB update, same rule as the other cases.
                                        if (j == rc)
                                            UpdateITable(ITable.FindIndex(it => it.RowIndex == x),
                                                TPGEUtilities.eXPDRSDXEditableFields.HighPwrLevelTB_dBW, 
                                                true, 
                                                GetSingleITableSchema(r));
                                        break;
                                }
                                break;
                        }
                    }

                    // Called once after all of table 17 has been processed, so it runs against the
                    // final values.
                    PopulateInterrTableGrid();
                    break;
            }

            // Reached after every branch, including test-mode indices that edit nothing, so
            // LoadingPage ends false whenever the method returns normally.
            LoadingPage = false;
        }
    }
}
