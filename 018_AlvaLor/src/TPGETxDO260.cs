/*
 * Drives the DO260 transmit-test panel from the DataSet datasetTxDO260. Table 0 holds the scenario
 * row, with the power mode in column 8 and the trigger in column 7. Table 1 receives a start
 * value, table 2 has one row per generator keyed by GenName, and table 3 holds the special-test
 * settings. PopulateTestDescription reads the power mode and special-test text, shows one settings
 * group, checks the chip ranges, rebuilds the dgdGenerators grid and writes enable, mode and
 * sometimes power back into the generator rows. UpdateGeneratorField and GetGeneratorFieldValue
 * convert one generator column to and from text, clamping power to the minpwr/maxpwr fields last
 * set through GetPowerRange.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Data.SqlClient;
using TPGEUtilities;
using System.Globalization;
using System.Linq;
using System.Text;

namespace AlvaLor
{
    /// <summary>
    /// Represents a user interface for the DO260 test, providing controls for 
    /// configuring and managing test settings wit functions of the cs code. 
    /// </summary>
    public partial class TPGETxDO260 : UserControl
    {
        /// <summary>
        /// Populates test description fields based on the selected test type.
        /// </summary>
        public void PopulateTestDescription()
        {
            // Set per grid row inside the generator loop; true means the row's name appears in the
            // generator list that applies to the current test and power mode.
            bool bFound = true;
            // iMaxWidth is taken from column 7 of a "Gen A" row while a special test is active,
            // and it caps the chip editors at the end. It stays 0 when no such row exists or its
            // value does not parse as a short.
            int irow = 0, iMaxWidth = 0;
            // The eight grid cells in order: name, enabled text, column 22 value, power, column
            // 15, path, column 17, mode text.
            string[] srow = new string[8];
            // ModeSReply stands for "no special test" and is kept when the special-test text
            // matches none of the branches below.
            eDO260Waveforms eDO260Signal = eDO260Waveforms.ModeSReply;
            // The switch below has no default, so any index other than 0, 1 or 2 leaves LowPower
            // in place.
            eScenarioMode ePower = eScenarioMode.LowPower;

            // Rows[0] requires at least one scenario row. ResetTest checks this before calling.
            int iPowerMode = myTools.GetPowerModeIndex(datasetTxDO260.Tables[0].Rows[0][8].ToString());

            switch (iPowerMode)
            {
                case 0:
                    ePower = eScenarioMode.LowPower;
                    break;
                case 1:
                    ePower = eScenarioMode.HighPower;
                    break;
                case 2:
                    ePower = eScenarioMode.All;
                    break;
            }

            // Fills the minpwr and maxpwr fields by ref. UpdateGeneratorField clamps power to
            // these bounds, and the Preamble Validation branch uses minpwr as its fallback power.
            myTools.GetPowerRange(txrelnum, ready25, ePower, ref minpwr, ref maxpwr);

            // Drops the error marks from the previous pass, so only problems found in this pass
            // are shown.
            errorDo260.Clear();
            datasetTxDO260.Tables[1].Rows[0][4] = _availableStart;

            // Both paths leave the special-test text in txtSpecialTest.Text. A bound box refreshes
            // from its data source, and an unbound box copies table 3, row 0, column 0. All the
            // branching that follows keys off this text.
            if (txtSpecialTest.DataBindings["Text"].IsBinding == true)
            {
                txtSpecialTest.DataBindings["Text"].ReadValue();
            }
            else
            {
                txtSpecialTest.Text = datasetTxDO260.Tables[3].Rows[0][0].ToString();
            }

            // Hides every group first, so when no branch matches, none of them is shown.
            grpPreamble.Visible = false;
            grpPulse.Visible = false;
            grpBadChips.Visible = false;
            grpPreambleVal.Visible = false;
            grpConfidence.Visible = false;

            // The branches test Contains in this order and the first match wins. For example, text
            // holding both "Overlapping" and "Failures" selects Overlapping.
            if (txtSpecialTest.Text.Contains("Altered Preamble"))
            {
                eDO260Signal = eDO260Waveforms.AlteredPreamble;
                grpPreamble.Visible = true;
                // Every branch places its group at the same point, so whichever group is shown
                // fills the same slot.
                grpPreamble.Location = new System.Drawing.Point(4, 405);
                grpPulse.Visible = false;
                grpPreambleVal.Visible = false;
                grpConfidence.Visible = false;
                grpBadChips.Visible = false;
                // Refreshes each editor from its binding before it is switched to Indicator mode,
                // which makes it display-only.
                this.numP1Width.DataBindings["Value"].ReadValue();
                this.numP2Width.DataBindings["Value"].ReadValue();
                this.numP3Width.DataBindings["Value"].ReadValue();
                this.numP4Width.DataBindings["Value"].ReadValue();
                this.numP1Pos.DataBindings["Value"].ReadValue();
                this.numP2Pos.DataBindings["Value"].ReadValue();
                this.numP3Pos.DataBindings["Value"].ReadValue();
                this.numP4Pos.DataBindings["Value"].ReadValue();
                this.txtP1Pwr.DataBindings["Text"].ReadValue();
                this.txtP2Pwr.DataBindings["Text"].ReadValue();
                this.txtP3Pwr.DataBindings["Text"].ReadValue();
                this.txtP4Pwr.DataBindings["Text"].ReadValue();
                // Each pulse's enable flag is stored four columns apart in table 3 (columns 4, 8,
                // 12, 16). Convert.ToBoolean accepts only "true"/"false" text in any case and
                // throws FormatException on any other text.
                this.lblP1Enable.Text = Convert.ToBoolean(datasetTxDO260.Tables[3].Rows[0][4].ToString()) == true ? "Yes" : "No";
                this.lblP2Enable.Text = Convert.ToBoolean(datasetTxDO260.Tables[3].Rows[0][8].ToString()) == true ? "Yes" : "No";
                this.lblP3Enable.Text = Convert.ToBoolean(datasetTxDO260.Tables[3].Rows[0][12].ToString()) == true ? "Yes" : "No";
                this.lblP4Enable.Text = Convert.ToBoolean(datasetTxDO260.Tables[3].Rows[0][16].ToString()) == true ? "Yes" : "No";
                this.numP1Width.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numP2Width.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numP3Width.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numP4Width.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numP1Pos.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numP2Pos.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numP3Pos.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numP4Pos.InteractionMode = NumericEditInteractionModes.Indicator;
            }
            else if (txtSpecialTest.Text.Contains("Overlapping"))
            {
                eDO260Signal = eDO260Waveforms.Overlapping;
                grpPulse.Visible = true;
                grpPulse.Location = new System.Drawing.Point(4, 405);
                grpBadChips.Visible = false;
                grpPreambleVal.Visible = false;
                grpConfidence.Visible = false;
                grpPreamble.Visible = false;
                this.numPulseDelay.DataBindings["Value"].ReadValue();
                this.numPulseWidth.DataBindings["Value"].ReadValue();
                this.numPulseDelay.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numPulseWidth.InteractionMode = NumericEditInteractionModes.Indicator;
            }
            else if (txtSpecialTest.Text.Contains("Failures"))
            {
                // The values are read first so the range checks below test the current data, not
                // stale editor contents.
                this.numEnergyFirstBit.DataBindings["Value"].ReadValue();
                this.numEnergyLastBit.DataBindings["Value"].ReadValue();
                this.numBadChipsFirstBit.DataBindings["Value"].ReadValue();
                this.numBadChipsLastBit.DataBindings["Value"].ReadValue();
                eDO260Signal = eDO260Waveforms.BadChips;
                grpBadChips.Visible = true;
                grpBadChips.Location = new System.Drawing.Point(4, 405);
                grpPulse.Visible = false;
                grpPreambleVal.Visible = false;
                grpConfidence.Visible = false;
                grpPreamble.Visible = false;

                // A first/last pair passes when both are 0 or when last is at least first.
                // Examples: (0,5) fails, (7,3) fails because 3-7<0, and (0,0) and (2,2) pass. A
                // failure marks the last-bit control and execution continues.
                if ((this.numEnergyFirstBit.Value == 0 && this.numEnergyLastBit.Value != 0) ||
                    (this.numEnergyLastBit.Value == 0 && this.numEnergyFirstBit.Value != 0) ||
                    (this.numEnergyLastBit.Value - this.numEnergyFirstBit.Value < 0))
                {
                    this.errorDo260.SetError(this.numEnergyLastBit, "Invalid Energy in chips definition.");
                }
                // The same pair rule applies to the bad-chips bounds.
                if ((this.numBadChipsFirstBit.Value == 0 && this.numBadChipsLastBit.Value != 0) ||
                    (this.numBadChipsLastBit.Value == 0 && this.numBadChipsFirstBit.Value != 0) ||
                    (this.numBadChipsLastBit.Value - this.numBadChipsFirstBit.Value < 0))
                {
                    this.errorDo260.SetError(this.numBadChipsLastBit, "Invalid Bad Chips definition.");
                }

                this.numEnergyFirstBit.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numEnergyLastBit.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numBadChipsFirstBit.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numBadChipsLastBit.InteractionMode = NumericEditInteractionModes.Indicator;
            }
            else if (txtSpecialTest.Text.Contains("Preamble Validation"))
            {
                // numDeltaAmplitude is read here because the grid loop uses it to derive the power
                // of generators other than "Gen A".
                this.numPVEnergyFirstBit.DataBindings["Value"].ReadValue();
                this.numPVEnergyLastBit.DataBindings["Value"].ReadValue();
                this.numDeltaAmplitude.DataBindings["Value"].ReadValue();
                this.numPVNoEnergyFirstBit.DataBindings["Value"].ReadValue();
                this.numPVNoEnergyLastBit.DataBindings["Value"].ReadValue();
                this.chkIncludePVDeltaAmplitude.DataBindings["Checked"].ReadValue();

                eDO260Signal = eDO260Waveforms.PreambleValidation;
                grpPreambleVal.Visible = true;
                grpPreambleVal.Location = new System.Drawing.Point(4, 405);
                grpPulse.Visible = false;
                grpBadChips.Visible = false;
                grpConfidence.Visible = false;
                grpPreamble.Visible = false;

                // The same pair rule as for the Failures test, applied to the energy bounds.
                if ((this.numPVEnergyFirstBit.Value == 0 && this.numPVEnergyLastBit.Value != 0) ||
                    (this.numPVEnergyLastBit.Value == 0 && this.numPVEnergyFirstBit.Value != 0) ||
                    (this.numPVEnergyLastBit.Value - this.numPVEnergyFirstBit.Value < 0))
                {
                    this.errorDo260.SetError(this.numPVEnergyLastBit, "Invalid Energy in chips definition.");
                }
                // The same pair rule, applied to the no-energy bounds.
                if ((this.numPVNoEnergyFirstBit.Value == 0 && this.numPVNoEnergyLastBit.Value != 0) ||
                    (this.numPVNoEnergyLastBit.Value == 0 && this.numPVNoEnergyFirstBit.Value != 0) ||
                    (this.numPVNoEnergyLastBit.Value - this.numPVNoEnergyFirstBit.Value < 0))
                {
                    this.errorDo260.SetError(this.numPVNoEnergyLastBit, "Invalid No Energy in chips definition.");
                }

                this.numPVEnergyFirstBit.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numPVEnergyLastBit.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numDeltaAmplitude.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numPVNoEnergyFirstBit.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numPVNoEnergyLastBit.InteractionMode = NumericEditInteractionModes.Indicator;
            }
            else if (txtSpecialTest.Text.Contains("Confidence Test"))
            {
                // Refreshes all twenty chip positions (E1–E10 and B1–B10) and then their
                // checkboxes before validation.
                this.numConfE1Chip.DataBindings["Value"].ReadValue();
                this.numConfE2Chip.DataBindings["Value"].ReadValue();
                this.numConfE3Chip.DataBindings["Value"].ReadValue();
                this.numConfE4Chip.DataBindings["Value"].ReadValue();
                this.numConfE5Chip.DataBindings["Value"].ReadValue();
                this.numConfE6Chip.DataBindings["Value"].ReadValue();
                this.numConfE7Chip.DataBindings["Value"].ReadValue();
                this.numConfE8Chip.DataBindings["Value"].ReadValue();
                this.numConfE9Chip.DataBindings["Value"].ReadValue();
                this.numConfE10Chip.DataBindings["Value"].ReadValue();
                this.numConfB1Chip.DataBindings["Value"].ReadValue();
                this.numConfB2Chip.DataBindings["Value"].ReadValue();
                this.numConfB3Chip.DataBindings["Value"].ReadValue();
                this.numConfB4Chip.DataBindings["Value"].ReadValue();
                this.numConfB5Chip.DataBindings["Value"].ReadValue();
                this.numConfB6Chip.DataBindings["Value"].ReadValue();
                this.numConfB7Chip.DataBindings["Value"].ReadValue();
                this.numConfB8Chip.DataBindings["Value"].ReadValue();
                this.numConfB9Chip.DataBindings["Value"].ReadValue();
                this.numConfB10Chip.DataBindings["Value"].ReadValue();
                this.chkConfE1Chip.DataBindings["Checked"].ReadValue();
                this.chkConfE2Chip.DataBindings["Checked"].ReadValue();
                this.chkConfE3Chip.DataBindings["Checked"].ReadValue();
                this.chkConfE4Chip.DataBindings["Checked"].ReadValue();
                this.chkConfE5Chip.DataBindings["Checked"].ReadValue();
                this.chkConfE6Chip.DataBindings["Checked"].ReadValue();
                this.chkConfE7Chip.DataBindings["Checked"].ReadValue();
                this.chkConfE8Chip.DataBindings["Checked"].ReadValue();
                this.chkConfE9Chip.DataBindings["Checked"].ReadValue();
                this.chkConfE10Chip.DataBindings["Checked"].ReadValue();
                this.chkConfB1Chip.DataBindings["Checked"].ReadValue();
                this.chkConfB2Chip.DataBindings["Checked"].ReadValue();
                this.chkConfB3Chip.DataBindings["Checked"].ReadValue();
                this.chkConfB4Chip.DataBindings["Checked"].ReadValue();
                this.chkConfB5Chip.DataBindings["Checked"].ReadValue();
                this.chkConfB6Chip.DataBindings["Checked"].ReadValue();
                this.chkConfB7Chip.DataBindings["Checked"].ReadValue();
                this.chkConfB8Chip.DataBindings["Checked"].ReadValue();
                this.chkConfB9Chip.DataBindings["Checked"].ReadValue();
                this.chkConfB10Chip.DataBindings["Checked"].ReadValue();

                eDO260Signal = eDO260Waveforms.ConfidenceTest;
                grpConfidence.Visible = true;
                grpConfidence.Location = new System.Drawing.Point(4, 405);
                grpPulse.Visible = false;
                grpBadChips.Visible = false;
                grpPreambleVal.Visible = false;
                grpPreamble.Visible = false;

                // An empty list puts the error on the group's label rather than on a single chip
                // editor.
                if (GetListEnergyChips().Count <= 0)
                {
                    this.errorDo260.SetError(this.lblConfEnergy, "Invalid Energy in chips definition.");
                }
                if (GetListBadChips().Count <= 0)
                {
                    this.errorDo260.SetError(this.lblConfBad, "Invalid No Energy in chips definition.");
                }

                this.numConfE1Chip.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numConfE2Chip.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numConfE3Chip.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numConfE4Chip.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numConfE5Chip.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numConfE6Chip.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numConfE7Chip.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numConfE8Chip.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numConfE9Chip.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numConfE10Chip.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numConfB1Chip.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numConfB2Chip.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numConfB3Chip.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numConfB4Chip.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numConfB5Chip.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numConfB6Chip.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numConfB7Chip.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numConfB8Chip.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numConfB9Chip.InteractionMode = NumericEditInteractionModes.Indicator;
                this.numConfB10Chip.InteractionMode = NumericEditInteractionModes.Indicator;
            }

            // These common fields are refreshed for every test type, including when no
            // special-test text matched.
            this.numPeriod.DataBindings["Value"].ReadValue();
            this.txtNTransmissions.DataBindings["Text"].ReadValue();
            this.txtMode.DataBindings["Text"].ReadValue();
            this.numRandomStart.DataBindings["Value"].ReadValue();
            this.numRandomWidth.DataBindings["Value"].ReadValue();
            // Every power mode refreshes the trigger, but only HighPower validates it.
            switch (ePower)
            {
                case eScenarioMode.LowPower:
                    txtTrigger.DataBindings["Text"].ReadValue();
                    break;
                case eScenarioMode.HighPower:
                    txtTrigger.DataBindings["Text"].ReadValue();
                    if (txtTrigger.Text.Length > 0)
                    {
                        // A non-empty high-power trigger must appear in HighPowerGenerators.
                        // Otherwise the error is marked and the scenario's trigger column 7 is set
                        // to "Gen A" in the dataset. An empty trigger skips the check.
                        if (Array.Exists<string>(myTools.HighPowerGenerators, s => s == this.txtTrigger.Text) == false)
                        {
                            errorDo260.SetError(this.txtTrigger, "High Power. Invalid Generator.");
                            datasetTxDO260.Tables[0].Rows[0][7] = "Gen A";
                        }
                    }
                    break;
                case eScenarioMode.All:
                    txtTrigger.DataBindings["Text"].ReadValue();
                    break;
            }

            // Stores the trigger and mode as they stand at the end of this refresh.
            txtPreviousTrigger.Text = txtTrigger.Text;
            txtPreviousTMode.Text = txtMode.Text;

            // The grid is rebuilt from scratch on each call, with one grid row per table 2 row in
            // table order.
            dgdGenerators.Rows.Clear();

            foreach (DataRow i in datasetTxDO260.Tables[2].Rows)
            {
                srow[0] = i[0].ToString();
                // Any text without "Normal" selects SpecialTestGenerators, even when no special
                // branch matched. Otherwise the choice goes by power: HighPowerGenerators for
                // HighPower, and LowPowerGenerators for both LowPower and All.
                string[] src = (txtSpecialTest.Text.Contains("Normal") == false) ? myTools.SpecialTestGenerators : ePower == eScenarioMode.HighPower ? myTools.HighPowerGenerators : myTools.LowPowerGenerators;
                bFound = Array.Exists(src, s => s == srow[0]);
                // Found rows show "Yes" when column 1 is true or a special test is active, because
                // special tests force enable in the write-back below. Found but disabled rows show
                // "No", and names outside the list show "N/A".
                srow[1] = (bFound == true && (Convert.ToBoolean(i[1].ToString()) == true || eDO260Signal != eDO260Waveforms.ModeSReply)) ? "Yes" : (bFound == true) ? "No" : "N/A";

                if (bFound == true)
                {
                    // During a special test, a name containing "Gen A" is labelled "Mode S" and
                    // keeps its stored power. Other generators are labelled with the special-test
                    // text.
                    if (eDO260Signal != eDO260Waveforms.ModeSReply)
                    {
                        if (srow[0].Contains("Gen A"))
                        {
                            srow[7] = "Mode S";
                            srow[3] = i[2].ToString();
                            // When several names contain "Gen A", the last one in table order sets
                            // iMaxWidth. A value that does not parse as a short gives 0.
                            iMaxWidth = (short.TryParse(i[7].ToString(), out short shortResult) == true) ? shortResult : (short)0;
                        }
                        else
                        {
                            srow[7] = this.txtSpecialTest.Text;
                            if (this.txtSpecialTest.Text.Contains("Preamble Validation"))
                            {
                                // Uses the power of the first "Gen A" row (column 2) as the base,
                                // or this row's own power when there is none, and minpwr when that
                                // text does not parse as a short. Casting numDeltaAmplitude.Value
                                // to short drops any fraction.
                                var list = datasetTxDO260.Tables[2].AsEnumerable().Where(r => r[0].ToString().Contains("Gen A")).Select(r => r[2]).ToList();
                                srow[3] = GetEnergyPower(ePower, (short)numDeltaAmplitude.Value, (short.TryParse(list.Count > 0 ? list[0].ToString() : i[2].ToString(), out short shortResult) == true) ? shortResult : minpwr).ToString();
                            }
                            else
                            {
                                srow[3] = i[2].ToString();
                            }
                        }
                    }
                    else
                    {
                        // Without a special test, the stored mode (column 3) and power (column 2)
                        // are shown unchanged.
                        srow[7] = i[3].ToString();
                        srow[3] = i[2].ToString();
                    }
                }
                else
                {
                    // Generators outside the applicable list are listed greyed out, with
                    // placeholders instead of data.
                    srow[7] = "N/A";
                    srow[3] = "N/A";
                }

                // Column 22 must hold a double for this unboxing cast to work.
                // UpdateGeneratorField stores doubles there. The value is printed with invariant
                // culture, so 1090 shows as "1090.0".
                srow[2] = (bFound == true) ? ((double)i[22]).ToString("F1", CultureInfo.InvariantCulture) : "N/A";
                srow[4] = (bFound == true) ? i[15].ToString() : "N/A";
                // On a non-7000 unit, column 16 is mapped through GetGenPath5000 to an index into
                // TTG5000TxPaths. Otherwise the raw column text is shown.
                srow[5] = (bFound == true) ? (myTools.Is7000(txrelnum) == false) ? myTools.TTG5000TxPaths[myTools.GetGenPath5000(i[16].ToString())] : i[16].ToString() : "N/A";
                srow[6] = (bFound == true) ? i[17].ToString() : "N/A";
                irow = this.dgdGenerators.Rows.Add(srow);

                // Selection colours match the normal colours, so selecting a row does not change
                // its look. Unavailable rows stay grey.
                this.dgdGenerators.Rows[irow].DefaultCellStyle.BackColor = (bFound == true) ? Color.WhiteSmoke : Color.LightGray;
                this.dgdGenerators.Rows[irow].DefaultCellStyle.ForeColor = (bFound == true) ? Color.Black : Color.DimGray;
                this.dgdGenerators.Rows[irow].DefaultCellStyle.SelectionBackColor = (bFound == true) ? Color.WhiteSmoke : Color.LightGray;
                this.dgdGenerators.Rows[irow].DefaultCellStyle.SelectionForeColor = (bFound == true) ? Color.Black : Color.DimGray;
                // BeginEdit/EndEdit group the write-backs. During a special test each listed
                // generator is forced on, and column 3 becomes "Mode S" for "Gen A" rows and
                // "None" for the rest.
                i.BeginEdit();
                if (bFound == true && eDO260Signal != eDO260Waveforms.ModeSReply)
                {
                    i[1] = true;
                    i[3] = (srow[7].CompareTo("Mode S") == 0) ? srow[7] : "None";
                }
                // Only Preamble Validation stores the derived power back into column 2, and only
                // when srow[3] parses as a double.
                if (bFound == true && eDO260Signal != eDO260Waveforms.ModeSReply && this.txtSpecialTest.Text.Contains("Preamble Validation"))
                {
                    if (double.TryParse(srow[3], out double outResult) == true)
                    {
                        i[2] = outResult;
                    }
                }
                i.EndEdit();
            }

            // These ranges are applied after the validation above, so that validation checked the
            // values as they were before the new bounds. The bad-chips and preamble-validation
            // bounds start at 0, which the pair rule treats as unused, while the confidence chips
            // start at 1.
            if (eDO260Signal != eDO260Waveforms.ModeSReply)
            {
                switch (eDO260Signal)
                {
                    case eDO260Waveforms.BadChips:
                        this.numEnergyFirstBit.Range = new Range(0, iMaxWidth);
                        this.numEnergyLastBit.Range = new Range(0, iMaxWidth);
                        this.numBadChipsFirstBit.Range = new Range(0, iMaxWidth);
                        this.numBadChipsLastBit.Range = new Range(0, iMaxWidth);
                        break;
                    case eDO260Waveforms.PreambleValidation:
                        this.numPVEnergyFirstBit.Range = new Range(0, iMaxWidth);
                        this.numPVEnergyLastBit.Range = new Range(0, iMaxWidth);
                        this.numPVNoEnergyFirstBit.Range = new Range(0, iMaxWidth);
                        this.numPVNoEnergyLastBit.Range = new Range(0, iMaxWidth);
                        break;
                    case eDO260Waveforms.ConfidenceTest:
                        this.numConfE1Chip.Range = new Range(1, iMaxWidth);
                        this.numConfE2Chip.Range = new Range(1, iMaxWidth);
                        this.numConfE3Chip.Range = new Range(1, iMaxWidth);
                        this.numConfE4Chip.Range = new Range(1, iMaxWidth);
                        this.numConfE5Chip.Range = new Range(1, iMaxWidth);
                        this.numConfE6Chip.Range = new Range(1, iMaxWidth);
                        this.numConfE7Chip.Range = new Range(1, iMaxWidth);
                        this.numConfE8Chip.Range = new Range(1, iMaxWidth);
                        this.numConfE9Chip.Range = new Range(1, iMaxWidth);
                        this.numConfE10Chip.Range = new Range(1, iMaxWidth);
                        this.numConfB1Chip.Range = new Range(1, iMaxWidth);
                        this.numConfB2Chip.Range = new Range(1, iMaxWidth);
                        this.numConfB3Chip.Range = new Range(1, iMaxWidth);
                        this.numConfB4Chip.Range = new Range(1, iMaxWidth);
                        this.numConfB5Chip.Range = new Range(1, iMaxWidth);
                        this.numConfB6Chip.Range = new Range(1, iMaxWidth);
                        this.numConfB7Chip.Range = new Range(1, iMaxWidth);
                        this.numConfB8Chip.Range = new Range(1, iMaxWidth);
                        this.numConfB9Chip.Range = new Range(1, iMaxWidth);
                        this.numConfB10Chip.Range = new Range(1, iMaxWidth);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Initializes the test setup.
        /// </summary>
        public void ResetTest()
        {
            // Population runs only when a scenario row exists, because PopulateTestDescription
            // reads Rows[0] of table 0. InitializeTest runs before it.
            lblTestName.Text = "";
            if (this.datasetTxDO260.Tables[0].Rows.Count > 0)
            {
                this.InitializeTest();
                PopulateTestDescription();
            }
        }
        /// <summary>
        /// Set controls for no running condition
        /// </summary>
        /// <param name="value">true/False</param>
        public void EnableControls(bool value)
        {
            // Only the start/stop checkbox changes state here.
            chkStartStop.Enabled = value;
        }
        /// <summary>
        /// Gets a data row for a specific generator.
        /// </summary>
        /// <param name="genname">The name of the generator to find in the dataset.</param>
        /// <returns>A dataRow object representing the matching record</returns>
        public DataRow[] GetGeneratorRecord(string genname)
        {
            string scondition;

            // Doubling single quotes keeps a name with an apostrophe as one literal in the
            // DataTable.Select filter. For example, Gen'B becomes 'Gen''B'. All matching rows are
            // returned, and the array is empty when none match.
            scondition = "GenName = '" + genname?.Replace("'", "''") + "'";
            return this.datasetTxDO260.Tables[2].Select(scondition);

        }
        /// <summary>
        /// Updates the specified generator field in the dataset.
        /// </summary>
        /// <param name="genname">The name of the generator to update.</param>
        /// <param name="ifield">The index of the field to update.</param>
        /// <param name="svalue">The new value for the field, as a string.</param>
        public void UpdateGeneratorField(string genname, byte ifield, string svalue)
        {
            short iNumeric = 0;
            bool bNumeric = false;
            int iValue = 0;
            double dNumeric = 0;
            short dbmNumeric;
            // Only the first match is edited. An unknown name changes nothing and skips
            // AcceptChanges.
            DataRow[] irows = this.datasetTxDO260.Tables[2].Select("GenName = '" + genname?.Replace("'", "''") + "'");

            if (irows.Length > 0)
            {
                irows[0].BeginEdit();
                // Each case parses svalue into the column's type and stores a fixed default when
                // parsing fails. A field index not listed leaves the row's values untouched.
                switch (ifield)
                {
                    case 1: //enable (Boolean)
                        // bool.TryParse accepts only "True"/"False" in any case. Any other text
                        // stores false.
                        irows[0][ifield] = bool.TryParse(svalue, out bNumeric) == true ? bNumeric : false;
                        break;
                    case 2: //power level (Dbm)
                        // Text that is unparsable or outside the short range becomes -20, then the
                        // value is clamped to minpwr..maxpwr. With bounds -30..0, "-40" stores
                        // -30, "5" stores 0, and "abc" stores -20.
                        irows[0][ifield] = short.TryParse(svalue, out iNumeric) == true ? iNumeric : (short)-20;
                        dbmNumeric = short.TryParse(svalue, out iNumeric) == true ? iNumeric : (short)-20;
                        if (dbmNumeric >= minpwr && dbmNumeric <= maxpwr)
                        {
                            irows[0][ifield] = dbmNumeric;
                        }
                        else
                        {
                            if (dbmNumeric < minpwr)
                            {
                                irows[0][ifield] = minpwr;
                            }
                            if (dbmNumeric > maxpwr)
                            {
                                irows[0][ifield] = maxpwr;
                            }
                        }
                        break;
                    case 22:
                        // A non-numeric value falls back to 1090.
                        irows[0][ifield] = double.TryParse(svalue, out dNumeric) == true ? dNumeric : 1090;
                        break;
                    case 15:  //Delay time to start DO-260 burst (d15)
                        irows[0][ifield] = short.TryParse(svalue, out iNumeric) == true ? iNumeric : (short)0;
                        break;
                    case 16://Waveform file name (d16)
                        irows[0][ifield] = svalue;
                        break;
                    case 17://# of TPSs to simulate (d17)
                        irows[0][ifield] = int.TryParse(svalue, out iValue) == true ? iValue : 0;
                        break;
                    case 5://Quantity of replies to simulate (d5)
                        irows[0][ifield] = int.TryParse(svalue, out iValue) == true ? iValue : 0;
                        break;
                    case 3:
                        irows[0][ifield] = svalue;
                        break;
                    case 6:
                        irows[0][ifield] = int.TryParse(svalue, out iValue) == true ? iValue : 2;
                        break;
                    case 8:
                        irows[0][ifield] = svalue;
                        break;
                    case 7:
                        irows[0][ifield] = int.TryParse(svalue, out iValue) == true ? iValue : 56;
                        break;
                    case 4://Mode S Address (d4)
                        // The address is parsed as decimal text. GetGeneratorFieldValue prints it
                        // as six hex digits, so "255" reads back as "0000FF".
                        irows[0][ifield] = int.TryParse(svalue, out iValue) == true ? iValue : 0;
                        break;
                    case 9://NOP Enable (d9)
                        irows[0][ifield] = bool.TryParse(svalue, out bNumeric) == true ? bNumeric : false;
                        break;
                    case 10://I/Ci data 1st bit (d10)
                        // Columns 10 to 13 each hold one bit value as a short.
                        // GetGeneratorFieldValue joins them into one string.
                        irows[0][ifield] = short.TryParse(svalue, out iNumeric) == true ? iNumeric : (short)0;
                        break;
                    case 11://I/Ci data 2nd bit (d11)
                        irows[0][ifield] = short.TryParse(svalue, out iNumeric) == true ? iNumeric : (short)0;
                        break;
                    case 12://I/Ci data 3rd bit (d12)
                        irows[0][ifield] = short.TryParse(svalue, out iNumeric) == true ? iNumeric : (short)0;
                        break;
                    case 13://I/Ci data 4th bit (d13)
                        irows[0][ifield] = short.TryParse(svalue, out iNumeric) == true ? iNumeric : (short)0;
                        break;
                    case 14://I/Ci data enable (d14)
                        irows[0][ifield] = bool.TryParse(svalue, out bNumeric) == true ? bNumeric : false;
                        break;
                    case 18://Split payload enable (is18)
                        irows[0][ifield] = bool.TryParse(svalue, out bNumeric) == true ? bNumeric : false;
                        break;
                    case 19://On-frequency (is19)
                        // Unlike the other flags, columns 19 and 20 fall back to true on
                        // unparsable text.
                        irows[0][ifield] = bool.TryParse(svalue, out bNumeric) == true ? bNumeric : true;
                        break;
                    case 20://Delay payload bits enable (is20)
                        irows[0][ifield] = bool.TryParse(svalue, out bNumeric) == true ? bNumeric : true;
                        break;
                    case 21://On-amplitude (is21)
                        irows[0][ifield] = bool.TryParse(svalue, out bNumeric) == true ? bNumeric : false;
                        break;
                }
                irows[0].EndEdit();
                // Commits the edit, so table 2 keeps no pending row changes after any update.
                this.datasetTxDO260.Tables[2].AcceptChanges();
            }
        }
        /// <summary>
        /// Gets the field value of the specified generator as a string.
        /// </summary>
        /// <param name="genname">The name of the generator</param>
        /// <param name="ifield">The index of the data table column</param>
        /// <param name="svalue">The value from the specified data field</param>
        public void GetGeneratorFieldValue(string genname, byte ifield, ref string svalue)
        {
            // Uses the same escaped GenName filter as GetGeneratorRecord, and only the first match
            // is read.
            DataRow[] irows = this.datasetTxDO260.Tables[2].Select("GenName = '" + genname?.Replace("'", "''") + "'");

            if (irows.Length > 0)
            {
                // When no row matches, or the field index is not listed, svalue keeps whatever the
                // caller passed in.
                switch (ifield)
                {
                    case 1:
                        // The boolean fields are shown as "ON"/"OFF". The unboxing cast requires
                        // the column to hold a bool.
                        svalue = (bool)irows[0][ifield] == true ? "ON" : "OFF";
                        break;
                    case 2:
                        svalue = irows[0][ifield].ToString();
                        break;
                    case 22:
                        // "f1" formats with the current culture, unlike the invariant "F1" used in
                        // the grid. 1090 may appear as "1090.0" or "1090,0".
                        svalue = ((double)irows[0][ifield]).ToString("f1");
                        break;
                    case 15:
                        svalue = irows[0][ifield].ToString();
                        break;
                    case 16:
                        svalue = irows[0][ifield].ToString();
                        break;
                    case 17:
                        svalue = irows[0][ifield].ToString();
                        break;
                    case 5:
                        svalue = irows[0][ifield].ToString();
                        break;
                    case 3:
                        svalue = irows[0][ifield].ToString();
                        break;
                    case 6:
                        svalue = irows[0][ifield].ToString();
                        break;
                    case 8:
                        svalue = irows[0][ifield].ToString();
                        break;
                    case 7:
                        svalue = irows[0][ifield].ToString();
                        break;
                    case 4: //Mode S Address (d4)
                        // Prints the address as six uppercase hex digits. For example, 4096
                        // becomes "001000".
                        svalue = ((int)irows[0][ifield]).ToString("X6");
                        break;
                    case 9://NOP Enable (d9)
                        svalue = (bool)irows[0][ifield] == true ? "ON" : "OFF";
                        break;
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                        // Asking for any of fields 10–13 returns all four joined in column order.
                        // For example, 1, 0, 1, 1 gives "1011".
                        StringBuilder strBraw = new StringBuilder();
                        strBraw.Append(irows[0][10].ToString());
                        strBraw.Append(irows[0][11].ToString());
                        strBraw.Append(irows[0][12].ToString());
                        strBraw.Append(irows[0][13].ToString());
                        svalue = strBraw.ToString();
                        break;
                    case 14://I/Ci Data Enable (d14)
                        svalue = (bool)irows[0][ifield] == true ? "ON" : "OFF";
                        break;
                    case 18://Split payload enable (is18)
                        svalue = (bool)irows[0][ifield] == true ? "ON" : "OFF";
                        break;
                    case 19://On-frequency (is19)
                        svalue = (bool)irows[0][ifield] == true ? "ON" : "OFF";
                        break;
                    case 20://Delay payload bits enable (is20)
                        svalue = (bool)irows[0][ifield] == true ? "ON" : "OFF";
                        break;
                    case 21://On-amplitude (is21)
                        svalue = (bool)irows[0][ifield] == true ? "ON" : "OFF";
                        break;
                    default:
                        break;
                }
            }
        }

    }
}
