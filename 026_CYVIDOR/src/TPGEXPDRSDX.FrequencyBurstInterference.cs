/*
 * Exposes the SDX page's test settings as setter and getter pairs: setters write the page's
 * DataSet rows or its UI controls, and getters read them back. Many setters first check the mode
 * selected in cboTestMode. After editing the interference-pulse row, they push the change into
 * ITable through UpdateITable when a matching entry exists. Getters that take a list of test modes
 * report through the out flag valid whether the current mode is in that list, and return zero,
 * false or an empty string when it is not. The pulse-interference setters also cache values in
 * fields that GetPulseInterfInfo formats into a key=value string, and InitializeControls sets the
 * power ranges and display formats.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using NationalInstruments.UI;
using TPGEUtilities;
using TalsaVex;


namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : System.Windows.Forms.UserControl
    {
        #region SDX (2.0) controls
        /// <summary>
        /// Stores value in the TX frequency cell of the page test options row for every handled
        /// mode, then mirrors it into ITable in a way that depends on the mode. The
        /// double-interrogation mode also writes it into every row of its own table. LoadingPage is
        /// set for the whole update and cleared only at the end, so anything that checks it sees
        /// these edits as a page load.
        /// </summary>
        public void SetFrequency(double value)
        {
            // short.TryParse("0") leaves havepri at 0. Later each row's PARI text is parsed into
            // it, and a value that does not parse also yields 0 because TryParse zeroes its out
            // argument on failure.
            short havepri; short.TryParse("0", out havepri);
            // ngrp holds the double-interrogation row count and igrp counts rows as they are
            // visited, so the last row can be told apart from the rest.
            int ngrp = 0;
            int igrp = 0;

            LoadingPage = true;

            DataRow dr;
            Predicate<ISchema> findit;
            Predicate<ISchema> findit2;

            // Test modes not named in a case fall through the switch, so the frequency is not
            // stored anywhere for them.
            switch (cboTestMode.SelectedIndex)
            {
                case (int)eXPDRSDXTestMode.REP:
                case (int)eXPDRSDXTestMode.RF_VERIFY:
                dr = dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0];
                dr.BeginEdit();
                dr[(int)eXPDRSDXEditableFields.TXFREQUENCY] = value;
                dr.EndEdit();

                // The ITable update is skipped when ITable is empty. mytools.ForEachElement is
                // passed where other calls pass a single ITable index.
                if (ITable.Count > 0)
                {
                    UpdateITable(mytools.ForEachElement, eXPDRSDXEditableFields.FREQUENCY, true, GetSingleInterrSchema());
                }
                break;

                case (int)eXPDRSDXTestMode.DBLPIRREPLY:
                dr = dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0];
                dr.BeginEdit();
                dr[(int)eXPDRSDXEditableFields.TXFREQUENCY] = value;
                dr.EndEdit();

                // Counted before the loop, because igrp is compared against this total to find the
                // final row.
                ngrp = dataSetSDX.Tables[(int)eSDXFD.LBTAB_DBLPIRREPLY].Rows.Count;
                foreach (DataRow drw in dataSetSDX.Tables[(int)eSDXFD.LBTAB_DBLPIRREPLY].Rows)
                {
                    findit = null;
                    findit2 = null;

                    // Each row gets the same frequency, so after the loop every
                    // double-interrogation group shares value in DBLP1FREQ.
                    drw.BeginEdit();
                    drw[(int)eDBLPIRREPLY.DBLP1FREQ] = value;
                    drw.EndEdit();
                    short.TryParse(drw[(int)eDBLPIRREPLY.PARI].ToString(), out havepri);

                    // The row's MODE text is converted to the byte code that ITable entries carry,
                    // so the row and its ITable entry are matched on both RowIndex and Mode.
                    byte mode = mytools.GetXPDRInterrogationType(drw[(int)eDBLPIRREPLY.MODE].ToString());

                    // igrp is incremented before the test below, so it equals ngrp exactly on the
                    // last row: with 3 rows it takes 1, 2, 3, and only the third row also gets the
                    // MISCSDX update.
                    igrp++;
                    if (ITable.Count > 0)
                    {
                        // Passes whatever FindIndex returns, which is -1 when no entry has this
                        // PARI row index and mode. The schema is built from the current row drw.
                        UpdateITable(ITable.FindIndex(findit = (it => it.RowIndex == havepri && it.Mode == mode)),
                                                          eXPDRSDXEditableFields.SINGLEDBLMODE, false, GetSingleDoubleInterrSchema(drw));
                        if (igrp == ngrp)
                        {
                            // Runs once per call, on the last row only, and reuses that row's
                            // index and schema for the MISCSDX field.
                            UpdateITable(ITable.FindIndex(findit2 = (it => it.RowIndex == havepri && it.Mode == mode)),
                                                          eXPDRSDXEditableFields.MISCSDX, true, GetSingleDoubleInterrSchema(drw));
                        }
                    }
                }
                // Refreshes the double-interrogation grid after all rows have been edited, so it
                // shows the new frequency in every row.
                PopulateDBLInterrGrid();
                break;

                case (int)eXPDRSDXTestMode.SNGPIRREPLY:
                dr = dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0];
                dr.BeginEdit();
                dr[(int)eXPDRSDXEditableFields.TXFREQUENCY] = value;
                dr.EndEdit();

                // Unlike the other branches, this branch calls UpdateITable without first checking
                // that ITable has entries, and builds the schema from the test options row dr.
                UpdateITable(mytools.ForEachElement, eXPDRSDXEditableFields.FREQUENCY, true, GetSingleITableSchema(dr));
                break;
            }

            LoadingPage = false;
        }
        /// <summary>
        /// Returns the DBLP1FREQ of the first double-interrogation row whose topbot column equals
        /// rowindex. valid is true only when the current test mode is in testmode and such a row
        /// exists; otherwise the result is 0.0.
        /// </summary>
        public double GetDoubleInterrFrequency(int rowindex, List<byte> testmode, out bool valid)
        {
            var freq = 0.0;

            // The assignment inside the condition sets valid. When the mode is not listed, valid
            // stays false and no table lookup happens.
            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                var rows = dataSetSDX.Tables[(int)eSDXFD.LBTAB_DBLPIRREPLY].Select("topbot = " + rowindex.ToString());
                // valid is assigned again here, so a listed mode with no matching topbot row still
                // reports false.
                if (valid = rows.Length > 0)
                {
                    // The cast requires the cell to hold a boxed double; any other stored type
                    // throws InvalidCastException.
                    freq = (double)rows[0][(int)eDBLPIRREPLY.DBLP1FREQ];
                }
            }

            return freq;
        }
        /// <summary>
        /// Formats the cached genfrequency and genfrequencyoffset fields with two decimals in the
        /// invariant culture. For example, 1030 and -0.5 give "FREQUENCY=1030.00;OFFSET=-0.50",
        /// with a period as the decimal mark whatever the machine's locale.
        /// </summary>
        public string GetFrequencyInfo()
        {
            var freqinfo = new StringBuilder();
            freqinfo.Append("FREQUENCY="); freqinfo.Append(genfrequency.ToString("F2", CultureInfo.InvariantCulture)); freqinfo.Append(";");
            freqinfo.Append("OFFSET="); freqinfo.Append(genfrequencyoffset.ToString("F2", CultureInfo.InvariantCulture));

            return freqinfo.ToString();
        }

        /// <summary>
        /// Writes straight to the numeric control without checking the test mode, unlike the burst
        /// setters further down.
        /// </summary>
        public void SetDoubleP1ToP1Spacing(double value)
        {
            numDBLSpacing.Value = value;
        }
        /// <summary>
        /// Reads numDBLSpacing only when the current mode is in testmode; otherwise it returns 0
        /// with valid false.
        /// </summary>
        public double GetDoubleP1ToP1Spacing(List<byte> testmode, out bool valid)
        {
            double spacing = 0;

            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                spacing = numDBLSpacing.Value;
            }

            return spacing;
        }
        public void SetDoubleInterlace(bool value)
        {
            chkInterlace.Checked = value;
        }
        /// <summary>
        /// Same gating as the other list-based getters: an unlisted mode returns false with valid
        /// false, so callers must check valid to tell "unchecked" from "not applicable".
        /// </summary>
        public bool GetDoubleInterlace(List<byte> testmode, out bool valid)
        {
            bool interlace = false;

            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                interlace = chkInterlace.Checked;
            }

            return interlace;
        }

        /// <summary>
        /// Sets the power-mode combo index directly. The value must be a valid item index for
        /// cboPMode, or the control raises its own out-of-range error.
        /// </summary>
        public void SetDoublePowerMode(int pmode)
        {
            cboPMode.SelectedIndex = pmode;
        }
        /// <summary>
        /// Two checks decide validity. The mode must be in testmode, and it must also be one of the
        /// two pair-reply modes. For example, REP in the list still returns 0 with valid false,
        /// because the default branch clears valid.
        /// </summary>
        public int GetPowerMode(List<byte> testmode, out bool valid)
        {
            int pmode = 0;

            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                switch (cboTestMode.SelectedIndex)
                {
                    case (int)eXPDRSDXTestMode.DBLPIRREPLY:
                    case (int)eXPDRSDXTestMode.SNGPIRREPLY:
                    pmode = cboPMode.SelectedIndex;
                    break;
                    default:
                    valid = false;
                    break;
                }
            }

            return pmode;
        }

        public void SetDoubleInterlaceRatio(double value)
        {
            numIRatio.Value = value;
        }
        public double GetDoubleInterlaceRatio(List<byte> testmode, out bool valid)
        {
            double ratio = 0;

            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                ratio = numIRatio.Value;
            }

            return ratio;
        }
        /// <summary>
        /// Ignored unless the single-interrogation mode is selected, so a caller in another mode
        /// cannot change chkBurst through this method.
        /// </summary>
        public void SetBurstOperation(bool value)
        {
            if (cboTestMode.SelectedIndex != (int)eXPDRSDXTestMode.SNGPIRREPLY)
            {
                return;
            }

            chkBurst.Checked = value;
        }
        /// <summary>
        /// Reports the chkBurst checkbox, while GetBurstOperating below reads the swhBurst switch.
        /// Both are valid only in the single-interrogation mode.
        /// </summary>
        public bool GetBurstOperation(out bool valid)
        {
            var burst = false;

            valid = true;
            if (cboTestMode.SelectedIndex == (int)eXPDRSDXTestMode.SNGPIRREPLY)
            { burst = chkBurst.Checked; }
            else
            { valid = false; }

            return burst;
        }
        public bool GetBurstOperating(out bool valid)
        {
            var burst = false;

            valid = true;
            if (cboTestMode.SelectedIndex == (int)eXPDRSDXTestMode.SNGPIRREPLY)
            { burst = swhBurst.Value; }
            else
            { valid = false; }

            return burst;
        }
        /// <summary>
        /// Like SetBurstOperation, this leaves numIPerBurst unchanged unless the
        /// single-interrogation mode is selected.
        /// </summary>
        public void SetBurstCount(double value)
        {
            if (cboTestMode.SelectedIndex != (int)eXPDRSDXTestMode.SNGPIRREPLY)
            {
                return;
            }

            numIPerBurst.Value = value;
        }
        public double GetBurstCount(out bool valid)
        {
            double burstcount = 0;

            valid = true;
            if (cboTestMode.SelectedIndex == (int)eXPDRSDXTestMode.SNGPIRREPLY)
            { burstcount = numIPerBurst.Value; }
            else
            { valid = false; }

            return burstcount;
        }
        /// <summary>
        /// Unlike the overload above, this reads numIPerBurst in any mode and truncates toward zero
        /// when casting, so 2.9 becomes 2.
        /// </summary>
        public int GetBurstCount()
        {
            return (int)numIPerBurst.Value;
        }
        public void SetBurstGap(double value)
        {
            if (cboTestMode.SelectedIndex != (int)eXPDRSDXTestMode.SNGPIRREPLY)
            {
                return;
            }

            numBurstSpacing.Value = value;
        }
        /// <summary>
        /// Returns numBurstSpacing in the single-interrogation mode and 0 with valid false
        /// otherwise.
        /// </summary>
        public double GetBurstGap(out bool valid)
        {
            double burstcount = 0;

            valid = true;
            if (cboTestMode.SelectedIndex == (int)eXPDRSDXTestMode.SNGPIRREPLY)
            { burstcount = numBurstSpacing.Value; }
            else
            { valid = false; }

            return burstcount;
        }
        /// <summary>
        /// Reads swhBurst without any mode check, unlike GetBurstOperating.
        /// </summary>
        public bool GetBurstCondition()
        {
            return swhBurst.Value;
        }
        /// <summary>
        /// Returns the number of rows in the single-interrogation table as the count, or 0 with
        /// valid false in any other mode.
        /// </summary>
        public int GetITNInt(out bool valid)
        {
            int itnint = 0;

            valid = true;
            if (cboTestMode.SelectedIndex == (int)eXPDRSDXTestMode.SNGPIRREPLY)
            { itnint = dataSetSDX.Tables[(int)eSDXFD.LBTAB_SNGPIRREPLY].Rows.Count; }
            else
            { valid = false; }

            return itnint;
        }
        /// <summary>
        /// Writes column 1 of the interference-pulse row by raw index. RF_VERIFY and any unlisted
        /// mode leave the row untouched.
        /// </summary>
        public void SetInterferencePower(double value)
        {
            switch (cboTestMode.SelectedIndex)
            {
                case (int)eXPDRSDXTestMode.REP:
                case (int)eXPDRSDXTestMode.DBLPIRREPLY:
                case (int)eXPDRSDXTestMode.SNGPIRREPLY:
                    var dRowInterference = dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0];

                    dRowInterference.BeginEdit();
                    dRowInterference[1] = value;
                    dRowInterference.EndEdit();

                    break;
            }
        }
        /// <summary>
        /// Picks the power from a source table and passes it to the double overload. Source 0 uses
        /// column 1 of the test options row, source 1 the double-interrogation row with TopBot 0,
        /// and source 2 the lowest-numbered single-interrogation row. Text that does not parse
        /// becomes -20. An empty selection or any other source changes nothing. An int argument
        /// binds to this overload, so SetInterferencePower(0) selects source 0 rather than power 0.
        /// </summary>
        public void SetInterferencePower(int source)
        {
            double power = 0;
            switch (source)
            {
                case 0:
                SetInterferencePower(double.TryParse(dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0][1].ToString(), out power) ? power : -20);
                break;

                case 1:
                // The filter string becomes "TopBot = 0", so only the group stored with that
                // TopBot value supplies the power.
                var drInterference = dataSetSDX.Tables[(int)eSDXFD.LBTAB_DBLPIRREPLY].Select("TopBot = " + 0.ToString());
                if (drInterference.Length > 0)
                {
                    SetInterferencePower(double.TryParse(drInterference[0][(int)eDBLPIRREPLY.INTAMP].ToString(), out power) ? power : -20);
                }
                break;

                case 2:
                // An empty filter with the sort "Number ASC" returns every row ordered by Number,
                // so element 0 is the row with the smallest Number.
                drInterference = dataSetSDX.Tables[(int)eSDXFD.LBTAB_SNGPIRREPLY].Select("", "Number ASC");
                if (drInterference.Length > 0)
                {
                    SetInterferencePower(double.TryParse(drInterference[0][(int)eSNGPIRREPLY.POWER].ToString(), out power) ? power : -20);
                }
                break;
            }
        }

        /// <summary>
        /// Changes chkInterference only in the three interference-capable modes; in RF_VERIFY the
        /// checkbox keeps its state.
        /// </summary>
        public void SetInterferenceOnOff(bool value)
        {
            switch (cboTestMode.SelectedIndex)
            {
                case (int)eXPDRSDXTestMode.REP:
                case (int)eXPDRSDXTestMode.DBLPIRREPLY:
                case (int)eXPDRSDXTestMode.SNGPIRREPLY:
                    chkInterference.Checked = value;

                    break;
            }
        }
        /// <summary>
        /// Returns the checkbox state when the current mode is listed, and false with valid false
        /// otherwise.
        /// </summary>
        public bool GetInterferenceOnOff(List<byte> testmode, out bool valid)
        {
            bool interoption = false;

            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                interoption = chkInterference.Checked;
            }

            return interoption;
        }
        /// <summary>
        /// Stores the PRF in the interference-pulse row for the three listed modes. Unlike the
        /// pulse-shape setters, it does not update ITable.
        /// </summary>
        public void SetInterferencePRF(double value)
        {
            switch (cboTestMode.SelectedIndex)
            {
                case (int)eXPDRSDXTestMode.REP:
                case (int)eXPDRSDXTestMode.DBLPIRREPLY:
                case (int)eXPDRSDXTestMode.SNGPIRREPLY:
                    var dRowInterference = dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0];

                    dRowInterference.BeginEdit();
                    dRowInterference[(int)eINTERPULSE.PRF] = value;
                    dRowInterference.EndEdit();

                    break;
            }
        }
        /// <summary>
        /// Same source selection as the power overload, with 100 as the fallback when the cell text
        /// does not parse. An int argument binds here, while a double binds to the overload that
        /// stores the value.
        /// </summary>
        public void SetInterferencePRF(int source)
        {
            double prf = 0;
            switch (source)
            {
                case 0:
                SetInterferencePRF(double.TryParse(dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0][(int)eSDXFD_PagatestOptionsCol.PRF].ToString(), out prf) ? prf : 100);
                break;

                case 1:
                var drInterference = dataSetSDX.Tables[(int)eSDXFD.LBTAB_DBLPIRREPLY].Select("TopBot = " + 0.ToString());
                if (drInterference.Length > 0)
                {
                    SetInterferencePRF(double.TryParse(drInterference[0][(int)eDBLPIRREPLY.INTPRF].ToString(), out prf) ? prf : 100);
                }
                break;

                case 2:
                drInterference = dataSetSDX.Tables[(int)eSDXFD.LBTAB_SNGPIRREPLY].Select("", "Number ASC");
                if (drInterference.Length > 0)
                {
                    SetInterferencePRF(double.TryParse(drInterference[0][(int)eSNGPIRREPLY.PRF].ToString(), out prf) ? prf : 100);
                }
                break;
            }
        }

        /// <summary>
        /// The cache field is written before the mode check, so GetPulseInterfInfo reports the new
        /// position even when the table is not updated. The ITable entry with mode MRPWIDTHS is
        /// refreshed through the MISC field, where the other pulse setters use INTERPULSE.
        /// </summary>
        public void SetInterferencePosition(double value)
        {
            pulseinterfpos = value;
            switch (cboTestMode.SelectedIndex)
            {
                case (int)eXPDRSDXTestMode.REP:
                case (int)eXPDRSDXTestMode.DBLPIRREPLY:
                case (int)eXPDRSDXTestMode.SNGPIRREPLY:
                    var dRowInterference = dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0];

                    dRowInterference.BeginEdit();
                    dRowInterference[(int)eINTERPULSE.POS] = value;
                    dRowInterference.EndEdit();

                    if (ITable.Count > 0)
                    {
                        var index = ITable.FindIndex(it => it.Mode == (byte)XPDRMode.MRPWIDTHS);
                        if (index >= 0)
                        {
                            UpdateITable(index, eXPDRSDXEditableFields.MISC, true, GetInterPulseSchema());
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Re-reads POS from the table into the pulseinterfpos cache. Text that does not parse sets
        /// the cache to 0, because TryParse zeroes its out argument.
        /// </summary>
        public double GetInterferencePosition()
        {
            double.TryParse(dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0][(int)eINTERPULSE.POS].ToString(), out pulseinterfpos);

            return pulseinterfpos;
        }
        /// <summary>
        /// Reads POS without touching the pulseinterfpos cache, and returns 0 when the mode is
        /// unlisted or the text does not parse.
        /// </summary>
        public double GetInterferencePosition(List<byte> testmode, out bool valid)
        {
            double position = 0;

            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                double.TryParse(dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0][(int)eINTERPULSE.POS].ToString(), out position);
            }

            return position;
        }
        /// <summary>
        /// Compares text, not the stored type: a boxed true becomes "True", which ToUpper turns
        /// into "TRUE". Any string containing "true" in any case also counts as on.
        /// </summary>
        public bool GetInterferenceP2State()
        {
            return dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0][(int)eINTERPULSE.P2STATE].ToString().ToUpper().Contains("TRUE");
        }
        /// <summary>
        /// Like GetInterferencePosition, this overwrites the pulseinterfspacing cache with the
        /// parsed table value, or with 0 when parsing fails.
        /// </summary>
        public double GetInterferenceP2Spacing()
        {
            double.TryParse(dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0][(int)eINTERPULSE.P2SPACING].ToString(), out pulseinterfspacing);

            return pulseinterfspacing;
        }
        public double GetInterferenceP2Spacing(List<byte> testmode, out bool valid)
        {
            double p2spacing = 0;

            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                double.TryParse(dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0][(int)eINTERPULSE.P2SPACING].ToString(), out p2spacing);
            }

            return p2spacing;
        }
        /// <summary>
        /// Returns the P1 width parsed from the table, or 0 when the text does not parse. No cache
        /// field is touched.
        /// </summary>
        public double GetInterferenceP1Width()
        {
            double width = 0;

            double.TryParse(dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0][(int)eINTERPULSE.P1WIDTH].ToString(), out width);

            return width;
        }
        public double GetInterferenceP1Width(List<byte> testmode, out bool valid)
        {
            double p1width = 0;

            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                double.TryParse(dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0][(int)eINTERPULSE.P1WIDTH].ToString(), out p1width);
            }

            return p1width;
        }
        public double GetInterferenceP2Width()
        {
            double width = 0;

            double.TryParse(dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0][(int)eINTERPULSE.P2WIDTH].ToString(), out width);

            return width;
        }
        public double GetInterferenceP2Width(List<byte> testmode, out bool valid)
        {
            double p2width = 0;

            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                double.TryParse(dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0][(int)eINTERPULSE.P2WIDTH].ToString(), out p2width);
            }

            return p2width;
        }
        /// <summary>
        /// Checks CAL first, then OFF, in P1LEVEL1 (case-insensitive), and otherwise returns
        /// P1LEVELV as text. For example, P1LEVEL1 "LOW" with P1LEVELV -3.5 returns "-3.5" in the
        /// current culture.
        /// </summary>
        public string GetInterferenceAmplitude()
        {
            return dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0][(int)eINTERPULSE.P1LEVEL1].ToString().ToUpper().Contains("CAL") ? "CAL" : dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0][(int)eINTERPULSE.P1LEVEL1].ToString().ToUpper().Contains("OFF") ? "OFF" : dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0][(int)eINTERPULSE.P1LEVELV].ToString();
        }
        public string GetInterferenceAmplitude(List<byte> testmode, out bool valid)
        {
            string amplitude = "";

            if (valid = testmode.Contains((byte)cboTestMode.SelectedIndex))
            {
                // This overload casts P1LEVELV to double and formats it with one decimal in the
                // current culture, so the cell must hold a boxed double. -3.54 becomes "-3.5".
                amplitude = dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0][(int)eINTERPULSE.P1LEVEL1].ToString().ToUpper().Contains("CAL") ? "CAL" : dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0][(int)eINTERPULSE.P1LEVEL1].ToString().ToUpper().Contains("OFF") ? "OFF" : ((double)dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0][(int)eINTERPULSE.P1LEVELV]).ToString("f1");
            }

            return amplitude;
        }
        /// <summary>
        /// Caches the state as "ON" or "OFF" for GetPulseInterfInfo before the mode check. In the
        /// handled modes it stores the bool in P2STATE and sets P2LEVEL1 to the enum name "LOW"
        /// when on or "OFF" when off, inside one edit.
        /// </summary>
        public void SetInterferenceP2State(bool value)
        {
            pulseinterfstate = value ? "ON" : "OFF";
            switch (cboTestMode.SelectedIndex)
            {
                case (int)eXPDRSDXTestMode.REP:
                case (int)eXPDRSDXTestMode.DBLPIRREPLY:
                case (int)eXPDRSDXTestMode.SNGPIRREPLY:
                    var dRowInterference = dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0];

                    dRowInterference.BeginEdit();
                    dRowInterference[(int)eINTERPULSE.P2STATE] = value;
                    dRowInterference[(int)eINTERPULSE.P2LEVEL1] = value ? Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.LOW) : Enum.GetName(typeof(eXPDRSDXPulseLevel), eXPDRSDXPulseLevel.OFF); // #26060
                    dRowInterference.EndEdit();

                    if (ITable.Count > 0)
                    {
                        var index = ITable.FindIndex(it => it.Mode == (byte)XPDRMode.MRPWIDTHS);
                        if (index >= 0)
                        {
                            UpdateITable(index, eXPDRSDXEditableFields.INTERPULSE, true, GetInterPulseSchema());
                        }
                    }

                    break;
            }
        }
        /// <summary>
        /// Caches the spacing before the mode check, then stores it in P2SPACING and refreshes the
        /// MRPWIDTHS entry of ITable when one exists.
        /// </summary>
        public void SetInterferenceP2Spacing(double value)
        {
            pulseinterfspacing = value;
            switch (cboTestMode.SelectedIndex)
            {
                case (int)eXPDRSDXTestMode.REP:
                case (int)eXPDRSDXTestMode.DBLPIRREPLY:
                case (int)eXPDRSDXTestMode.SNGPIRREPLY:
                    var dRowInterference = dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0];

                    dRowInterference.BeginEdit();
                    dRowInterference[(int)eINTERPULSE.P2SPACING] = value;
                    dRowInterference.EndEdit();

                    if (ITable.Count > 0)
                    {
                        var index = ITable.FindIndex(it => it.Mode == (byte)XPDRMode.MRPWIDTHS);
                        if (index >= 0)
                        {
                            UpdateITable(index, eXPDRSDXEditableFields.INTERPULSE, true, GetInterPulseSchema());
                        }
                    }

                    break;
            }
        }
        /// <summary>
        /// Unlike SetInterferenceWidth, this sets only P1WIDTH and leaves the pulseinterfwidth
        /// cache unchanged, so GetPulseInterfInfo does not reflect it.
        /// </summary>
        public void SetInterferenceP1Width(double value)
        {
            switch (cboTestMode.SelectedIndex)
            {
                case (int)eXPDRSDXTestMode.REP:
                case (int)eXPDRSDXTestMode.DBLPIRREPLY:
                case (int)eXPDRSDXTestMode.SNGPIRREPLY:
                    var dRowInterference = dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0];

                    dRowInterference.BeginEdit();
                    dRowInterference[(int)eINTERPULSE.P1WIDTH] = value;
                    dRowInterference.EndEdit();

                    if (ITable.Count > 0)
                    {
                        var index = ITable.FindIndex(it => it.Mode == (byte)XPDRMode.MRPWIDTHS);
                        if (index >= 0)
                        {
                            UpdateITable(index, eXPDRSDXEditableFields.INTERPULSE, true, GetInterPulseSchema());
                        }
                    }

                    break;
            }
        }
        /// <summary>
        /// The width is stored only while P2STATE is true, so a call made with P2 off is dropped
        /// silently. The (bool) cast needs the cell to hold a boxed bool.
        /// </summary>
        public void SetInterferenceP2Width(double value)
        {
            switch (cboTestMode.SelectedIndex)
            {
                case (int)eXPDRSDXTestMode.REP:
                case (int)eXPDRSDXTestMode.DBLPIRREPLY:
                case (int)eXPDRSDXTestMode.SNGPIRREPLY:
                    var dRowInterference = dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0];

                    if ((bool)dRowInterference[(int)eINTERPULSE.P2STATE])
                    {
                        dRowInterference.BeginEdit();
                        dRowInterference[(int)eINTERPULSE.P2WIDTH] = value;
                        dRowInterference.EndEdit();

                        if (ITable.Count > 0)
                        {
                            var index = ITable.FindIndex(it => it.Mode == (byte)XPDRMode.MRPWIDTHS);
                            if (index >= 0)
                            {
                                UpdateITable(index, eXPDRSDXEditableFields.INTERPULSE, true, GetInterPulseSchema());
                            }
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Sets both P1 and P2 widths to the same value regardless of P2STATE, and caches it for
        /// GetPulseInterfInfo.
        /// </summary>
        public void SetInterferenceWidth(double value)
        {
            pulseinterfwidth = value;
            switch (cboTestMode.SelectedIndex)
            {
                case (int)eXPDRSDXTestMode.REP:
                case (int)eXPDRSDXTestMode.DBLPIRREPLY:
                case (int)eXPDRSDXTestMode.SNGPIRREPLY:
                    var dRowInterference = dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0];

                    dRowInterference.BeginEdit();
                    dRowInterference[(int)eINTERPULSE.P1WIDTH] = value;
                    dRowInterference[(int)eINTERPULSE.P2WIDTH] = value;
                    dRowInterference.EndEdit();

                    if (ITable.Count > 0)
                    {
                        var index = ITable.FindIndex(it => it.Mode == (byte)XPDRMode.MRPWIDTHS);
                        if (index >= 0)
                        {
                            UpdateITable(index, eXPDRSDXEditableFields.INTERPULSE, true, GetInterPulseSchema());
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Caches the numeric amplitude, then writes the level name and value for P1. P2 is updated
        /// to match only when P2STATE is on, and all of these changes are made in one
        /// BeginEdit/EndEdit pair.
        /// </summary>
        public void SetInterferenceAmplitude(string level, double value)
        {
            pulseinterfamp = value;
            switch (cboTestMode.SelectedIndex)
            {
                case (int)eXPDRSDXTestMode.REP:
                case (int)eXPDRSDXTestMode.DBLPIRREPLY:
                case (int)eXPDRSDXTestMode.SNGPIRREPLY:
                    var dRowInterference = dataSetSDX.Tables[(int)eSDXFD.LBTAB_INTERPULSE].Rows[0];

                    dRowInterference.BeginEdit();
                    dRowInterference[(int)eINTERPULSE.P1LEVEL1] = level;
                    dRowInterference[(int)eINTERPULSE.P1LEVELV] = value;

                    if ((bool)dRowInterference[(int)eINTERPULSE.P2STATE])
                    {
                        dRowInterference[(int)eINTERPULSE.P2LEVEL1] = level;
                        dRowInterference[(int)eINTERPULSE.P2LEVELV] = value;
                    }

                    dRowInterference.EndEdit();


                    if (ITable.Count > 0)
                    {
                        var index = ITable.FindIndex(it => it.Mode == (byte)XPDRMode.MRPWIDTHS);
                        if (index >= 0)
                        {
                            UpdateITable(index, eXPDRSDXEditableFields.INTERPULSE, true, GetInterPulseSchema());
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Built from the cached fields, not from the table, so it shows the last values passed to
        /// the setters. For example, amplitude -10, position 2.5, width 0.8, spacing 2 and state ON
        /// give "AMPLITUDE=-10.0;POSITION=2.500;WIDTH=0.800;SPACING=2.000;STATE=ON".
        /// </summary>
        public string GetPulseInterfInfo()
        {
            var interfinfo = new StringBuilder();
            interfinfo.Append("AMPLITUDE="); interfinfo.Append(pulseinterfamp.ToString("F1", CultureInfo.InvariantCulture)); interfinfo.Append(";");
            interfinfo.Append("POSITION="); interfinfo.Append(pulseinterfpos.ToString("F3", CultureInfo.InvariantCulture)); interfinfo.Append(";");
            interfinfo.Append("WIDTH="); interfinfo.Append(pulseinterfwidth.ToString("F3", CultureInfo.InvariantCulture)); interfinfo.Append(";");
            interfinfo.Append("SPACING="); interfinfo.Append(pulseinterfspacing.ToString("F3", CultureInfo.InvariantCulture)); interfinfo.Append(";");
            interfinfo.Append("STATE="); interfinfo.Append(pulseinterfstate.ToUpper());

            return interfinfo.ToString();
        }

        // some amalgamations
        public string GetPulseSLSInfo()
        {
            // Returned unchanged when the test mode, or the double-interrogation mode code,
            // matches no case below.
            string amppos = "AMPLITUDE=?;POSITION=?;WIDTH=?";
            byte mode = 0;

            // Each branch reads a restriction flag. When it is set, the branch reports a limit as
            // AMPLITUDE, a spacing minus 2.0 as POSITION, and a width minus 0.8 as WIDTH (the
            // M3BSITIS case subtracts 4.35 instead of 2.0). When it is clear, the branch reports
            // OFF with zeros.
            switch (cboTestMode.SelectedIndex)
            {
                case (int)eXPDRSDXTestMode.REP:
                case (int)eXPDRSDXTestMode.RF_VERIFY:
                    switch (cboInterrType.SelectedIndex)
                    {
                        case (int)eXPDRSDXInterrType.DF11_MISSEDREPLY:
                        // In the missed-reply interrogation type the values come from the
                        // missed-reply table. Every other interrogation type in these two modes
                        // uses the test options row.
                        if ((bool)dataSetSDX.Tables[(int)eSDXFD.LBTAB_MISSEDREPLY].Rows[0][(int)eMISSEDREPLY.PULRESTRICTSTATE])
                        {
                            // The doubles are concatenated with their default culture-specific
                            // formatting, so the number of decimals depends on the value itself.
                            amppos = "AMPLITUDE=" + (double)dataSetSDX.Tables[(int)eSDXFD.LBTAB_MISSEDREPLY].Rows[0][(int)eMISSEDREPLY.PULUNCERLIMIT];
                            amppos = amppos + ";POSITION=" + ((double)dataSetSDX.Tables[(int)eSDXFD.LBTAB_MISSEDREPLY].Rows[0][(int)eMISSEDREPLY.P2SPACING] - 2.0);
                            amppos = amppos + ";WIDTH=" + ((double)dataSetSDX.Tables[(int)eSDXFD.LBTAB_MISSEDREPLY].Rows[0][(int)eMISSEDREPLY.P1WIDTH] - 0.8);
                        }
                        else
                        {
                            amppos = "AMPLITUDE=OFF;POSITION=0;WIDTH=0";
                        }
                        break;

                        default:
                        if ((bool)dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0][(int)eSDXFD_PagatestOptionsCol.MTTLSTATE])
                        {
                            amppos = "AMPLITUDE=" + (double)dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0][(int)eSDXFD_PagatestOptionsCol.MTTLLMTS];
                            amppos = amppos + ";POSITION=" + ((double)dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0][(int)eSDXFD_PagatestOptionsCol.P2SPACING] - 2.0);
                            amppos = amppos + ";WIDTH=" + ((double)dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0][(int)eSDXFD_PagatestOptionsCol.P1WIDTH] - 0.8);
                        }
                        else
                        {
                            amppos = "AMPLITUDE=OFF;POSITION=0;WIDTH=0";
                        }
                        break;
                    }

                    break;

                case (int)eXPDRSDXTestMode.DBLPIRREPLY:
                    // Only the first double-interrogation row decides the mode and supplies the
                    // values.
                    mode = mytools.GetXPDRInterrogationType(dataSetSDX.Tables[(int)eSDXFD.LBTAB_DBLPIRREPLY].Rows[0][(int)eDBLPIRREPLY.MODE].ToString());
                    switch (mode)
                    {
                        case (byte)XPDRMode.M3AF:
                        case (byte)XPDRMode.M3APLUSC:
                        case (byte)XPDRMode.MCP:
                        case (byte)XPDRMode.M3A4096:
                        case (byte)XPDRMode.M3AF20PS:
                        case (byte)XPDRMode.M3ACAL:
                        // Rows[0].Table.Rows[0] resolves back to the same first row of the
                        // double-interrogation table.
                        if ((bool)dataSetSDX.Tables[(int)eSDXFD.LBTAB_DBLPIRREPLY].Rows[0].Table.Rows[0][(int)eDBLPIRREPLY.INTRESTRICTSTATE])
                        {
                            // These Mode A/C codes use fixed formats. For example, INDEVRANGE 1.0
                            // gives 1.0 - 0.8 = 0.2, written as "0.200".
                            amppos = "AMPLITUDE=" + ((double)dataSetSDX.Tables[(int)eSDXFD.LBTAB_DBLPIRREPLY].Rows[0].Table.Rows[0][(int)eDBLPIRREPLY.INTUNCERLIMIT]).ToString("0.0");
                            amppos = amppos + ";POSITION=" + ((double)dataSetSDX.Tables[(int)eSDXFD.LBTAB_DBLPIRREPLY].Rows[0].Table.Rows[0][(int)eDBLPIRREPLY.INP1START] - 2.0).ToString("0.000");
                            amppos = amppos + ";WIDTH=" + ((double)dataSetSDX.Tables[(int)eSDXFD.LBTAB_DBLPIRREPLY].Rows[0].Table.Rows[0][(int)eDBLPIRREPLY.INDEVRANGE] - 0.8).ToString("0.000");
                        }
                        else
                        {
                            amppos = "AMPLITUDE=OFF;POSITION=0;WIDTH=0";
                        }
                        break;

                        case (byte)XPDRMode.M3BSITIS:
                        if ((bool)dataSetSDX.Tables[(int)eSDXFD.LBTAB_DBLPIRREPLY].Rows[0].Table.Rows[0][(int)eDBLPIRREPLY.INTRESTRICTSTATE])
                        {
                            // The amplitude comes from column 30 by raw index, and the position
                            // subtracts 4.35 from INSVCUNEQIPDU.
                            amppos = "AMPLITUDE=" + (double)dataSetSDX.Tables[(int)eSDXFD.LBTAB_DBLPIRREPLY].Rows[0].Table.Rows[0][30];
                            amppos = amppos + ";POSITION=" + ((double)dataSetSDX.Tables[(int)eSDXFD.LBTAB_DBLPIRREPLY].Rows[0].Table.Rows[0][(int)eDBLPIRREPLY.INSVCUNEQIPDU] - 4.35);
                            amppos = amppos + ";WIDTH=" + ((double)dataSetSDX.Tables[(int)eSDXFD.LBTAB_DBLPIRREPLY].Rows[0].Table.Rows[0][(int)eDBLPIRREPLY.INDTRATORXMT] - 0.8).ToString();
                        }
                        else
                        {
                            amppos = "AMPLITUDE=OFF;POSITION=0;WIDTH=0";
                        }
                        break;

                        case (byte)XPDRMode.MODES:
                        if ((bool)dataSetSDX.Tables[(int)eSDXFD.LBTAB_DBLPIRREPLY].Rows[0][(int)eDBLPIRREPLY.PULRESTRICTSTATE])
                        {
                            amppos = "AMPLITUDE=" + (double)dataSetSDX.Tables[(int)eSDXFD.LBTAB_DBLPIRREPLY].Rows[0][(int)eDBLPIRREPLY.PULUNCERLIMIT];
                            amppos = amppos + ";POSITION=" + ((double)dataSetSDX.Tables[(int)eSDXFD.LBTAB_DBLPIRREPLY].Rows[0][(int)eDBLPIRREPLY.P2SPACING] - 2.0);
                            amppos = amppos + ";WIDTH=" + ((double)dataSetSDX.Tables[(int)eSDXFD.LBTAB_DBLPIRREPLY].Rows[0][(int)eDBLPIRREPLY.P1WIDTH] - 0.8);
                        }
                        else
                        {
                            amppos = "AMPLITUDE=OFF;POSITION=0;WIDTH=0";
                        }
                        break;
                    }

                    break;

                case (int)eXPDRSDXTestMode.SNGPIRREPLY:

                    // Reads row 0 of the single-interrogation table in stored order, whereas the
                    // int overloads of SetInterferencePower and SetInterferencePRF pick the lowest
                    // Number.
                    if ((bool)dataSetSDX.Tables[(int)eSDXFD.LBTAB_SNGPIRREPLY].Rows[0][(int)eSNGPIRREPLY.PULRESTRICTSTATE])
                    {
                        amppos = "AMPLITUDE=" + (double)dataSetSDX.Tables[(int)eSDXFD.LBTAB_SNGPIRREPLY].Rows[0][(int)eSNGPIRREPLY.PULUNCERLIMIT];
                        amppos = amppos + ";POSITION=" + ((double)dataSetSDX.Tables[(int)eSDXFD.LBTAB_SNGPIRREPLY].Rows[0][(int)eSNGPIRREPLY.P2SPACING] - 2.0);
                        amppos = amppos + ";WIDTH=" + ((double)dataSetSDX.Tables[(int)eSDXFD.LBTAB_SNGPIRREPLY].Rows[0][(int)eSNGPIRREPLY.P1WIDTH] - 0.8);
                    }
                    else
                    {
                        amppos = "AMPLITUDE=OFF;POSITION=0;WIDTH=0";
                    }

                    break;
            }

            return amppos;
        }

        /// <summary>
        /// True when either the ATCRBS submode or the Mode S submode is the pulse-measurement one;
        /// the two fields are checked independently.
        /// </summary>
        public bool IsSubModePulseAmp()
        {
            return (_atcrbssubmode == (byte)eATCRBSSubMode.RBS_MEASPULSE || _modessubmode == (byte)eModeSSubMode.MEASPULSE);
        }
        public bool IsSubModeSLS()
        {
            return (_atcrbssubmode == (byte)eATCRBSSubMode.RBS_SLS || _modessubmode == (byte)eModeSSubMode.SLS);
        }
        public bool IsSubModeInterference()
        {
            return (_atcrbssubmode == (byte)eATCRBSSubMode.RBS_INTERFERENCE || _modessubmode == (byte)eModeSSubMode.INTERFERENCE);
        }
        /// <summary>
        /// Only changes the default button's caption.
        /// </summary>
        public void SetResetControl()
        {
            cmdDefault.Text = "Resetting";
        }
        /// <summary>
        /// Returns 500 ms for a one-shot burst. Otherwise it returns CPeriodicPercentReply divided
        /// by prf, in seconds converted to milliseconds, with a floor of 1000 ms and prf 0 treated
        /// as 1. For example, 100 at prf 50 gives 2 s, so 2000 ms; at prf 400 it gives 0.25 s,
        /// which is raised to 1000 ms.
        /// </summary>
        public double PercentReplyTimerInterval(double prf)
        {
            double tmrinterval = 500.0;
            if (!(IsOneShotBurst()))
            {
                var perctime = CPeriodicPercentReply / (prf == 0 ? 1 : prf);
                //minimum percent reply timer at every 1 second or 1000 milliseconds
                tmrinterval = perctime < 1.0 ? 1000.0 : perctime * 1000.0;
            }

            // Caps PeriodicDBQueriesRate at 500 ms, whatever interval is returned.
            PeriodicDBQueriesRate = tmrinterval < 500.0 ? tmrinterval : 500.0; // #27713
            return tmrinterval;
        }
        /// <summary>
        /// Time of one burst in milliseconds plus 100: the pulse period 1/prf times the pulses per
        /// burst. For example, prf 100 with 10 pulses gives 0.01 × 10 × 1000 + 100 = 200 ms. A prf
        /// of 0 is treated as 1.
        /// </summary>
        public double BurstPulseDelay()
        {
            double prf = GetITablePRF();
            return ((1.0 / ((prf == 0 ? 1 : prf)) * numIPerBurst.Value) * 1000) + 100;
        }
        /// <summary>
        /// Chooses a power-range row: HIGHPOWER for RF_VERIFY, the caller's pmode for the two
        /// pair-reply modes, MEDIUMPOWER otherwise. With ready25, limits come from the 7000 or 5000
        /// TEST table by release and are applied to numPower and the test options row. Without it,
        /// only minpwr and maxpwr are set, from the 7000 REPLY table, and the control is left
        /// alone.
        /// </summary>
        public void SetPowerRange(int testmode, int pmode)
        {
            int index = testmode == (int)eXPDRSDXTestMode.RF_VERIFY ? (int)ePowerMode.HIGHPOWER : testmode == (int)eXPDRSDXTestMode.DBLPIRREPLY || testmode == (int)eXPDRSDXTestMode.SNGPIRREPLY ? pmode : (int)ePowerMode.MEDIUMPOWER;
            if (ready25)
            {
                // Captured before the new Range is applied, so the comparison below shows whether
                // setting the range changed numPower.Value.
                double prv = numPower.Value;
                minpwr = mytools.Is7000(releasenumber) ? mytools.TTG7000PwrRanges[(int)eXPDRMFD.TEST][index, 0] : mytools.TTG5000PwrRanges[(int)eXPDRMFD.TEST][index, 0];
                maxpwr = mytools.Is7000(releasenumber) ? mytools.TTG7000PwrRanges[(int)eXPDRMFD.TEST][index, 1] : mytools.TTG5000PwrRanges[(int)eXPDRMFD.TEST][index, 1];

                numPower.CoercionInterval = mytools.PowerResolutionDotOne;
                numPower.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(mytools.PowerPrecisionDotOne);
                numPower.Range = new NationalInstruments.UI.Range(minpwr, maxpwr);

                dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0].BeginEdit();

                dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0][(int)eSDXFD_PagatestOptionsCol.XMTPRECISION] = mytools.PowerPrecisionDotOne;
                dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0][(int)eSDXFD_PagatestOptionsCol.XMTRESOLUTION] = mytools.PowerResolutionDotOne;
                dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0][(int)eSDXFD_PagatestOptionsCol.XMTMINLEVEL] = minpwr;
                dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0][(int)eSDXFD_PagatestOptionsCol.XMTMAXLEVEL] = maxpwr;

                // Deviation limits are recomputed only when numPower.Value is unchanged after the
                // new Range is applied.
                if (prv == numPower.Value)
                {
                    dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0][(int)eXPDRSDXEditableFields.RFPWRDEVLMT] = GetPowerDevMinRange(numPower.Value);
                    dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0][(int)eXPDRSDXEditableFields.RFPWRDEVLMT2] = GetPowerDevMaxRange(numPower.Value);

                    dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0][(int)eSDXFD_PagatestOptionsCol.TBXMTDEVLMT] = GetTBPowerDevMinRange(numPower.Value);
                    dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0][(int)eSDXFD_PagatestOptionsCol.TBXMTDEVLMT2] = GetTBPowerDevMaxRange(numPower.Value);
                }

                dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0].EndEdit();

            }
            else
            {
                minpwr = mytools.TTG7000PwrRanges[(int)eXPDRMFD.REPLY][index, 0];
                maxpwr = mytools.TTG7000PwrRanges[(int)eXPDRMFD.REPLY][index, 1];
            }
        }

        /// <summary>
        /// Stores ready25, releasenumber and readyverylow before calling SetPowerRange, which reads
        /// ready25 and releasenumber, so this assignment order must be kept. It also records the
        /// current mode and test, writes the whisper-shout and cable-loss limits to the test
        /// options row, and sets up numWS, the block grid and measScope.
        /// </summary>
        public void InitializeControls(byte txreleasenumber, byte oem, Int16 minws, Int16 maxws, bool quarterresolution, bool readyverylowpwr, double cableloss, double cablelossbottom)
        {
            ready25 = quarterresolution;
            releasenumber = txreleasenumber;
            readyverylow = readyverylowpwr;
            // Seeds PeriodicQueriesRate from the current numPRF value through the same timer
            // formula used at run time.
            PeriodicQueriesRate = PercentReplyTimerInterval(numPRF.Value);
            previousMode = mytools.GetInterrogationType(dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0][(int)eSDXFD_PagatestOptionsCol.MODE].ToString());
            previousTest = mytools.GetSDXTestMode(dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0][(int)eSDXFD_PagatestOptionsCol.TESTMODE].ToString());

            // Falls back to REP and power mode 0 when a combo has no valid selection.
            SetPowerRange(cboTestMode.SelectedItem != "" && cboTestMode.SelectedIndex >= 0 ? cboTestMode.SelectedIndex : (int)eXPDRSDXTestMode.REP, cboPMode.SelectedItem != "" && cboPMode.SelectedIndex >= 0 ? cboPMode.SelectedIndex : 0);

            dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0].BeginEdit();
            dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0][(int)eSDXFD_PagatestOptionsCol.MINWHISPERSHOUT] = minws;
            dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0][(int)eSDXFD_PagatestOptionsCol.MAXWHISPERSHOUT] = maxws;
            dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0][(int)eSDXFD_PagatestOptionsCol.CABLELOSSTOP] = cableloss;
            dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0][(int)eSDXFD_PagatestOptionsCol.CABLELOSSBOTTOM] = cablelossbottom;
            dataSetSDX.Tables[(int)eSDXFD.PAGETESTOPTIONS].Rows[0].EndEdit();

            // The whisper-shout control is limited to the caller's minws to maxws range.
            numWS.Range = new NationalInstruments.UI.Range(minws, maxws);
            // The listed oem codes show the whisper-shout value as two-digit hexadecimal; all
            // others show it as a whole decimal number.
            switch (oem)
            {
                case 2:
                case 3:
                case 6:
                case 7:
                numWS.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateHexadecimalMode(2, true);
                break;

                default:
                numWS.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
                break;
            }

            // Column 9 of the block grid is shown only when the release number is a 7000 release.
            dgdBlockTx.Columns[9].Visible = mytools.Is7000(txreleasenumber);
            measScope.InitializeControls(txreleasenumber, oem, Convert.ToInt16(minws), Convert.ToInt16(maxws), mytools.Is5000(txreleasenumber), false, eEProcessor.XPDR);
        }


        /// <summary>
        /// Copies the page's trigger, pulse characteristic, top/bottom, port, whisper-shout, AA,
        /// trigger level, quad and SPR settings into measScope. It also switches measurement off
        /// and selects the first measurement. The pulse characteristic index is translated through
        /// GetMeaPulseChar rather than copied directly.
        /// </summary>
        public void InitializeMeasuredPulse()
        {
            measScope.Scope_MeasurementSw.Value = false;
            measScope.cboMeasurements.SelectedIndex = 0;
            measScope.sourcesTrig.SelectedIndex = cboTrigger.SelectedIndex;
            measScope.cboPulseChar.SelectedIndex = GetMeaPulseChar(cboPulseChar.SelectedIndex);
            measScope.TopBotSw.Value = swTopBottom.Value;
            measScope.Port.SelectedIndex = Port.SelectedIndex;
            measScope.whisper_shout.Value = numWS.Value;
            measScope.numAA.Value = numAA.Value;
            measScope.triggerLevel.Value = triggerLevel.Value;
            measScope.cboQuad.SelectedIndex = cboQuad.SelectedIndex;
            measScope.SPR.Value = SPR.Value;
        }
        #endregion xpdr
    }
}
