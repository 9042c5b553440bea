/*
 * Sends test settings for a transponder to six signal generators, and keeps two settings datasets
 * in step: dataSetXPDRMain on tpgeTransponder and datasetXPDRMenu on tpgeXPDRSettings.
 * TTG7000_XPDR_GenSettings reads power, power mode and frequency from the tpgeXPDRSDX controls and
 * its transmitter grid, then hands them to SetXPDRGensPower and tpgeTransponder.SetFrequency.
 * UpdateXPDRSettingFromMenuScreen copies Rows[0] of each menu table into the main dataset, and
 * UpdateXPDRSettingFromMainScreen copies the other way, then may also send the antenna power
 * switch setting. SetXPDRGensPath writes generator paths into the main dataset only, so a
 * main-to-menu sync has to follow before the menu shows them. Every copy works on Rows[0] of each
 * table, and the two datasets are the state all of these methods share.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using System.ServiceModel;
using DorbeVan;
using TPGEMessage;
using AlvaLor;
using TPGEUtilities;
using GarneVik;
using CYVIDOR;
using Path = AlvaLor.eTxPaths;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Static, so one TPGETransponder reference is shared by every frmTMain instance and can be
        /// reached without one.
        /// </summary>
        public static TPGETransponder evmeniaTransponder;
        /// <summary>
        /// Static like the field above: one TPGEXPDRSettings reference for the whole process,
        /// separate from the instance member tpgeXPDRSettings used in the methods below.
        /// </summary>
        public static TPGEXPDRSettings evmeniaXPDRSettings;
        /// <summary>
        /// Static TPGEXPDRSDX reference shared across instances, separate from the instance member
        /// tpgeXPDRSDX that TTG7000_XPDR_GenSettings reads.
        /// </summary>
        public static TPGEXPDRSDX evmeniaXPDRSDX;



        /// <summary>
        /// The test argument is compared against TestType values cast to int. A value with no case
        /// falls through and nothing is sent to the generators.
        /// </summary>
        private void TTG7000_XPDR_GenSettings(int test)
        {
            // f only receives TryParse results. Each ternary reads it right after its own parse,
            // so reusing it across entries is harmless.
            double f = 0;
            // Every case reads the tpgeXPDRSDX controls as they stand when this runs, so the
            // controls must already hold the values for the chosen test before the call.
            switch (test)
            {
                // Example: with numPower at -20 and numFreq at 1030, the array holds six entries
                // of -20, and each of the six SetFrequency calls below sends 1030.
                case (int)TestType.MaxPower:
                    // All six generators get the same power level from numPower.
                    double[] temp3 = new double[] { tpgeXPDRSDX.numPower.Value, tpgeXPDRSDX.numPower.Value,
                    tpgeXPDRSDX.numPower.Value, tpgeXPDRSDX.numPower.Value,
                    tpgeXPDRSDX.numPower.Value, tpgeXPDRSDX.numPower.Value};
                    // The power mode index falls back to 0 when no power mode is selected. The
                    // check on SelectedIndex also covers a cleared selection, which reports -1.
                    SetXPDRGensPower(temp3, (tpgeXPDRSDX.cboPMode.SelectedItem != null && tpgeXPDRSDX.cboPMode.SelectedIndex >= 0) ? tpgeXPDRSDX.cboPMode.SelectedIndex : 0);

                    // Frequency
                    tpgeTransponder.SetFrequency("Gen A", tpgeXPDRSDX.numFreq.Value);
                    // Each generator is addressed by its name string, and all six get the same
                    // numFreq value. Giving one generator its own frequency in this test means
                    // changing only its own call.
                    tpgeTransponder.SetFrequency("Gen B", tpgeXPDRSDX.numFreq.Value);
                    tpgeTransponder.SetFrequency("Gen C", tpgeXPDRSDX.numFreq.Value);
                    tpgeTransponder.SetFrequency("Gen D", tpgeXPDRSDX.numFreq.Value);
                    tpgeTransponder.SetFrequency("Gen E", tpgeXPDRSDX.numFreq.Value);
                    tpgeTransponder.SetFrequency("Gen F", tpgeXPDRSDX.numFreq.Value);
                    break;
                // Example: with index 3 selected in cboPMode, MaxPower passes 3 as the power mode,
                // but this case still passes 0.
                case (int)TestType.PulseSpacingA1_03dB3:


                    // This test always uses power mode 0, whatever the combo box shows, unlike
                    // MaxPower and the minimum operating power test.
                    SetXPDRGensPower(new double[] {tpgeXPDRSDX.numPower.Value, tpgeXPDRSDX.numPower.Value,
                    tpgeXPDRSDX.numPower.Value, tpgeXPDRSDX.numPower.Value,
                    tpgeXPDRSDX.numPower.Value, tpgeXPDRSDX.numPower.Value}, 0);

                    // Frequency
                    tpgeTransponder.SetFrequency("Gen A", tpgeXPDRSDX.numFreq.Value);
                    // The frequency handling matches MaxPower exactly, so the power mode argument
                    // is the only thing that tells these two cases apart.
                    tpgeTransponder.SetFrequency("Gen B", tpgeXPDRSDX.numFreq.Value);
                    tpgeTransponder.SetFrequency("Gen C", tpgeXPDRSDX.numFreq.Value);
                    tpgeTransponder.SetFrequency("Gen D", tpgeXPDRSDX.numFreq.Value);
                    tpgeTransponder.SetFrequency("Gen E", tpgeXPDRSDX.numFreq.Value);
                    tpgeTransponder.SetFrequency("Gen F", tpgeXPDRSDX.numFreq.Value);
                    break;
                // This is the only case that reads the transmitter grid and
                // mytools.LowPowerGenerators. The other cases read just numPower, numFreq and
                // cboPMode.
                case (int)TestType.MinimumOperatingPowerA1A2_03dB3:
                    // Row 0 and row 1 of the transmitter grid are both read. With fewer than two
                    // rows, this test sets neither power nor frequency, and the generators keep
                    // whatever they had before.
                    if (tpgeXPDRSDX.dgdTransmitter.Rows.Count >= 2)
                    {
                        // Grid column 4 holds the power levels. Row 0 feeds the first two
                        // generators and row 1 feeds the next two. A cell that does not parse as a
                        // double falls back to the power control's range minimum. The last two
                        // generators get IgnoredPowerLevel, so only four generators are driven in
                        // this test.
                        double[] temp = new double[] {
                            double.TryParse(tpgeXPDRSDX.dgdTransmitter[4, 0].Value.ToString(), out f) ? f : tpgeXPDRSDX.numPower.Range.Minimum,
                            double.TryParse(tpgeXPDRSDX.dgdTransmitter[4, 0].Value.ToString(), out f) ? f : tpgeXPDRSDX.numPower.Range.Minimum,
                            double.TryParse(tpgeXPDRSDX.dgdTransmitter[4, 1].Value.ToString(), out f) ? f : tpgeXPDRSDX.numPower.Range.Minimum,
                            double.TryParse(tpgeXPDRSDX.dgdTransmitter[4, 1].Value.ToString(), out f) ? f : tpgeXPDRSDX.numPower.Range.Minimum,
                            mytools.IgnoredPowerLevel, mytools.IgnoredPowerLevel
                        };
                        // The power mode follows the same fallback as MaxPower. Example: with
                        // index 2 selected it passes 2, and with nothing selected it passes 0.
                        SetXPDRGensPower(temp, (tpgeXPDRSDX.cboPMode.SelectedItem != null && tpgeXPDRSDX.cboPMode.SelectedIndex >= 0) ? tpgeXPDRSDX.cboPMode.SelectedIndex : 0);

                        // Frequency
                        tpgeTransponder.SetFrequency(mytools.LowPowerGenerators[0], (double.TryParse(tpgeXPDRSDX.dgdTransmitter[5, 0].Value.ToString(), out f) ? f : 1030));
                        // Grid column 5 holds the frequencies. Row 0 feeds LowPowerGenerators[0]
                        // and [1], and row 1 feeds [2] and [3]. A cell that fails to parse sends
                        // the literal 1030 rather than numFreq. Each cell read here and above must
                        // have a non-null Value, since ToString is called on it before parsing.
                        tpgeTransponder.SetFrequency(mytools.LowPowerGenerators[1], (double.TryParse(tpgeXPDRSDX.dgdTransmitter[5, 0].Value.ToString(), out f) ? f : 1030));
                        // Example: if row 1 column 5 reads "1090", generators [2] and [3] get
                        // 1090. If it reads "abc", both get 1030.
                        tpgeTransponder.SetFrequency(mytools.LowPowerGenerators[2], (double.TryParse(tpgeXPDRSDX.dgdTransmitter[5, 1].Value.ToString(), out f) ? f : 1030));
                        // Only four SetFrequency calls are made in this case. Any generator not
                        // named in LowPowerGenerators[0] to [3] keeps the frequency it already
                        // had.
                        tpgeTransponder.SetFrequency(mytools.LowPowerGenerators[3], (double.TryParse(tpgeXPDRSDX.dgdTransmitter[5, 1].Value.ToString(), out f) ? f : 1030));
                    }
                    // The break sits outside the row-count check, so a grid with fewer than two
                    // rows still ends this case cleanly, having sent nothing.
                    break;
                case (int)TestType.Sensitivity3or4dB3:
                    // Only frequencies are set for this test. Generator power is left as it
                    // already was.
                    tpgeTransponder.SetFrequency("Gen A", tpgeXPDRSDX.numFreq.Value);
                    tpgeTransponder.SetFrequency("Gen B", tpgeXPDRSDX.numFreq.Value);
                    tpgeTransponder.SetFrequency("Gen C", tpgeXPDRSDX.numFreq.Value);
                    tpgeTransponder.SetFrequency("Gen D", tpgeXPDRSDX.numFreq.Value);
                    tpgeTransponder.SetFrequency("Gen E", tpgeXPDRSDX.numFreq.Value);
                    tpgeTransponder.SetFrequency("Gen F", tpgeXPDRSDX.numFreq.Value);
                    break;
                case (int)TestType.FalseReplyDward:
                    // As with the sensitivity test, only the six frequencies are written here and
                    // power is untouched.
                    tpgeTransponder.SetFrequency("Gen A", tpgeXPDRSDX.numFreq.Value);
                    tpgeTransponder.SetFrequency("Gen B", tpgeXPDRSDX.numFreq.Value);
                    tpgeTransponder.SetFrequency("Gen C", tpgeXPDRSDX.numFreq.Value);
                    tpgeTransponder.SetFrequency("Gen D", tpgeXPDRSDX.numFreq.Value);
                    tpgeTransponder.SetFrequency("Gen E", tpgeXPDRSDX.numFreq.Value);
                    tpgeTransponder.SetFrequency("Gen F", tpgeXPDRSDX.numFreq.Value);
                    break;

            }
        }

        //XS-2XPDR-300a UPDATE
        private void UpdateXPDRSettingFromMenuScreen()
        {
            // The wait cursor is only reset by the last line of this method. An exception part way
            // through leaves it showing.
            this.Cursor = Cursors.WaitCursor;
            // row is reused for every table. Each block points it at Rows[0] of the next main
            // table, opens an edit, copies from the matching menu table and closes the edit. Both
            // datasets must have a Rows[0] in each table, or the indexer throws.
            DataRow row;
            //XS-2XPDR-300a UPDATE
            row = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.XPDRSetup].Rows[0];
            // BeginEdit and EndEdit group each row's assignments into one edit, so bound controls
            // see the finished row rather than each column change in turn.
            row.BeginEdit();
            // Table 0 does not map column for column. Menu columns 0, 1 and 4 go to main columns
            // 0, 2 and 7. Keep this mapping the same as the reverse one in
            // UpdateXPDRSettingFromMainScreen, or a round trip will move values between fields.
            row[0] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.XPDRMenu].Rows[0][(int)eXPDRMenuTableCols.ReceiverPath];
            // Main columns 1 and 3 to 6 of table 0 receive nothing from the menu, so their values
            // in dataSetXPDRMain are kept through this call.
            row[2] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.XPDRMenu].Rows[0][(int)eXPDRMenuTableCols.SuppressionOut];
            // Unlike UpdateXPDRSettingFromMainScreen, this direction sends no antenna switch
            // command. The switch value changes in the main dataset only.
            row[7] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.XPDRMenu].Rows[0][(int)eXPDRMenuTableCols.AntennaPwrSwitch];
            row.EndEdit();
            // The target column is a literal index and the source column is named by
            // eXPDRMenuSignalGeneratorTableCols. UpdateXPDRSettingFromMainScreen reads main
            // columns through that same enum, so both directions rely on the main generator tables
            // keeping the menu's column order.
            row = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].Rows[0];
            // Generator blocks run A to F in order. Each block must name the same generator letter
            // on both sides, or one generator's settings land in another's table.
            row.BeginEdit();
            // For tables 1 to 6, only columns 0 to 7 are copied from the menu. The reverse
            // direction copies columns 0 to 9, so columns 8 and 9 only ever flow from main to
            // menu.
            row[0] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency];
            row[1] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation];
            row[2] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path];
            row[3] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power];
            row[4] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.RiseFall];
            row[5] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.ExtMod];
            row[6] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.SRiseFall];
            row[7] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff];
            row.EndEdit();
            // Table B repeats table A's block, with SignalGeneratorB on both the main and menu
            // side.
            row = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].Rows[0];
            row.BeginEdit();
            row[0] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency];
            row[1] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation];
            row[2] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path];
            row[3] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power];
            row[4] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.RiseFall];
            row[5] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.ExtMod];
            row[6] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.SRiseFall];
            row[7] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff];
            row.EndEdit();
            // Same eight-column copy for table C. Only the table enum changes from block to block,
            // so a new column has to be added to all six blocks.
            row = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].Rows[0];
            row.BeginEdit();
            row[0] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency];
            row[1] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation];
            row[2] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path];
            row[3] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power];
            row[4] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.RiseFall];
            row[5] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.ExtMod];
            row[6] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.SRiseFall];
            row[7] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff];
            row.EndEdit();
            // Table D block. As with the others, edits to menu columns 8 and 9 are not carried
            // into main here.
            row = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].Rows[0];
            row.BeginEdit();
            row[0] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency];
            row[1] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation];
            row[2] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path];
            row[3] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power];
            row[4] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.RiseFall];
            row[5] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.ExtMod];
            row[6] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.SRiseFall];
            row[7] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff];
            row.EndEdit();
            // Table E block. Its source is the menu's SignalGeneratorE table, row 0.
            row = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorE].Rows[0];
            row.BeginEdit();
            row[0] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency];
            row[1] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation];
            row[2] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path];
            row[3] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power];
            row[4] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.RiseFall];
            row[5] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.ExtMod];
            row[6] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.SRiseFall];
            row[7] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff];
            row.EndEdit();
            // Table F is the last block. Once its EndEdit runs, both datasets agree on columns 0
            // to 7 of every generator table and on the three mapped columns of table 0.
            row = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorF].Rows[0];
            row.BeginEdit();
            row[0] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency];
            row[1] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation];
            row[2] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path];
            row[3] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power];
            row[4] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.RiseFall];
            row[5] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.ExtMod];
            row[6] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.SRiseFall];
            row[7] = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff];
            row.EndEdit();
            // The cursor goes back to Hand when touch controls are active and to Default
            // otherwise.
            this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Copies the main dataset into the menu dataset. It copies the three mapped columns of
        /// table 0 and ten columns of each generator table, then may send the antenna power switch
        /// setting. Rows[0] must exist in every table of both datasets.
        /// </summary>
        private void UpdateXPDRSettingFromMainScreen()
        {
            // The cursor is only restored by the last line, so an exception in any copy or in the
            // switch command leaves the wait cursor showing.
            this.Cursor = Cursors.WaitCursor;

            // row is reused, as in the menu-to-main method. Here it points at each menu row being
            // written, while the main rows are read by index on each line.
            DataRow row;
            //XS-2XPDR-300a UPDATE
            row = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.XPDRMenu].Rows[0];
            row.BeginEdit();
            // This is the reverse of the table 0 mapping in UpdateXPDRSettingFromMenuScreen. Main
            // columns 0, 2 and 7 go to menu columns 0, 1 and 4.
            row[0] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.XPDRSetup].Rows[0][0];
            row[1] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.XPDRSetup].Rows[0][2];
            row[4] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.XPDRSetup].Rows[0][7];
            row.EndEdit();
            // In this direction the menu row is the target. The main generator table is chosen
            // with eXPDRMainDataSetTables, and its columns with the menu enum
            // eXPDRMenuSignalGeneratorTableCols.
            row = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorA].Rows[0];
            row.BeginEdit();
            // Columns 0 to 9 are copied here, two more than the menu-to-main direction. Both
            // datasets must have at least ten columns in tables 1 to 6, and Rows[0] must exist in
            // every table.
            row[0] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency];
            row[1] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation];
            row[2] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path];
            row[3] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power];
            row[4] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.RiseFall];
            row[5] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.ExtMod];
            row[6] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.SRiseFall];
            row[7] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff];
            // Because the menu-to-main copy stops at column 7, an edit to PowerMax or PowerMin
            // made on the menu side is overwritten by the main values whenever this method runs.
            row[8] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.PowerMax];
            row[9] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.PowerMin];
            row.EndEdit();
            // Table B follows the same ten-column pattern as table A, with SignalGeneratorB on
            // both sides.
            row = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorB].Rows[0];
            row.BeginEdit();
            row[0] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency];
            row[1] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation];
            row[2] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path];
            row[3] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power];
            row[4] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.RiseFall];
            row[5] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.ExtMod];
            row[6] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.SRiseFall];
            row[7] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff];
            row[8] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.PowerMax];
            row[9] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.PowerMin];
            row.EndEdit();
            // Table C block. A column added here for one table has to be added to every generator
            // block to keep them uniform.
            row = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorC].Rows[0];
            row.BeginEdit();
            row[0] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency];
            row[1] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation];
            row[2] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path];
            row[3] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power];
            row[4] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.RiseFall];
            row[5] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.ExtMod];
            row[6] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.SRiseFall];
            row[7] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff];
            row[8] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.PowerMax];
            row[9] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.PowerMin];
            row.EndEdit();
            // Table D block. Its source is the main dataset's SignalGeneratorD table, row 0.
            row = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorD].Rows[0];
            row.BeginEdit();
            row[0] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency];
            row[1] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation];
            row[2] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path];
            row[3] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power];
            row[4] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.RiseFall];
            row[5] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.ExtMod];
            row[6] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.SRiseFall];
            row[7] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff];
            row[8] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.PowerMax];
            row[9] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.PowerMin];
            row.EndEdit();
            // Table E block, copied the same way as the blocks before it.
            row = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorE].Rows[0];
            row.BeginEdit();
            row[0] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency];
            row[1] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation];
            row[2] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path];
            row[3] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power];
            row[4] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.RiseFall];
            row[5] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.ExtMod];
            row[6] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.SRiseFall];
            row[7] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff];
            row[8] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.PowerMax];
            row[9] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorE].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.PowerMin];
            row.EndEdit();
            // Table F is the last generator table copied before the antenna switch check below.
            row = tpgeXPDRSettings.datasetXPDRMenu.Tables[(int)eXPDRMenuDataSetTables.SignalGeneratorF].Rows[0];
            row.BeginEdit();
            row[0] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Frequency];
            row[1] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Modulation];
            row[2] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Path];
            row[3] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.Power];
            row[4] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.RiseFall];
            row[5] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.ExtMod];
            row[6] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.SRiseFall];
            row[7] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.OnOff];
            row[8] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.PowerMax];
            row[9] = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorF].Rows[0][(int)eXPDRMenuSignalGeneratorTableCols.PowerMin];
            row.EndEdit();
            // The non-short-circuit | makes this true unless a scenario is running and that
            // scenario is VHFAntCalCheck. Only during that scenario is the antenna power switch
            // left alone when the main screen is synced.
            if ((!IsScenarioRunning) | (scenarioRunning != eScenarioType.VHFAntCalCheck))
            {
                // The switch command goes out only once the processor chosen by WhichEProcessor is
                // ready. WhichEProcessor is cast to an index into Ready25ByEProcessor, so it must
                // stay inside that array's bounds.
                if (Ready25ByEProcessor[(int)WhichEProcessor])
                {
                    // The switch setting comes from main table 0 column 7. That is the same cell
                    // copied to menu column 4 above, so the menu and the hardware switch agree
                    // after this call.
                    SetAntennaPowerSwitch((byte)mytools.GetAntennaPowerSwitch(tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.XPDRSetup].Rows[0][7].ToString()));
                }
            }

            // This line sits outside both if blocks, so the cursor is restored whether or not the
            // switch command was sent.
            this.Cursor = (ActivatedTouchCtrls) ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// The paths are written only into dataSetXPDRMain. A later UpdateXPDRSettingFromMainScreen
        /// call is what carries them over to the menu dataset.
        /// </summary>
        private void SetXPDRGensPath(eScenarioType stype)
        {
            // row is reused for each generator table whose path is set, and only column 2 of that
            // row is written.
            DataRow row;
            // Each assignment calls Is7000(TxReleaseNumber) again. All of them read the same
            // TxReleaseNumber, so every table in a case takes its path from the same lookup table,
            // TxPaths or TTG5000TxPaths.
            switch (stype)
            {
                // The transponder antenna check splits the generators over two paths: tables A and
                // B on the first path and tables C and D on the second.
                case eScenarioType.XPDRAntCalCheck:

                    // Column 2 of a main generator table is the one
                    // UpdateXPDRSettingFromMenuScreen fills from the menu's Path column, so this
                    // value takes the place of the menu's path until the next sync.
                    row = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].Rows[0];
                    row.BeginEdit();
                    // Is7000 picks between the TxPaths table, indexed by Path, and the
                    // TTG5000TxPaths table, indexed by XPDRTxPath. Both index enums must stay in
                    // step with their tables.
                    row[2] = (mytools.Is7000(TxReleaseNumber)) ? mytools.TxPaths[(int)Path.path5] : mytools.TTG5000TxPaths[(int)XPDRTxPath.Path1];
                    row.EndEdit();
                    // Table B gets the same first path as table A.
                    row = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].Rows[0];
                    row.BeginEdit();
                    row[2] = (mytools.Is7000(TxReleaseNumber)) ? mytools.TxPaths[(int)Path.path5] : mytools.TTG5000TxPaths[(int)XPDRTxPath.Path1];
                    row.EndEdit();
                    row = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].Rows[0];
                    row.BeginEdit();
                    // For the transponder antenna check, tables 3 and 4 go to a second path
                    // (path10 or Path2), while tables 1 and 2 share the first. Only column 2 of
                    // each table changes, and tables 0, 5 and 6 are never touched.
                    row[2] = (mytools.Is7000(TxReleaseNumber)) ? mytools.TxPaths[(int)Path.path10] : mytools.TTG5000TxPaths[(int)XPDRTxPath.Path2];
                    row.EndEdit();
                    // Table D shares table C's second path, so the two stay paired.
                    row = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].Rows[0];
                    row.BeginEdit();
                    row[2] = (mytools.Is7000(TxReleaseNumber)) ? mytools.TxPaths[(int)Path.path10] : mytools.TTG5000TxPaths[(int)XPDRTxPath.Path2];
                    row.EndEdit();
                    // Tables E and F are not written in this case, so their paths stay as they
                    // were before the call.
                    break;
                // Both VHF scenarios put all four tables on the first path. Any other scenario
                // type leaves the paths as they were.
                case eScenarioType.VHFLowPowerCalCheck:
                case eScenarioType.VHFAntCheck:
                    // Example: when Is7000 returns true, tables A to D all get
                    // TxPaths[(int)Path.path5]. Otherwise they all get
                    // TTG5000TxPaths[(int)XPDRTxPath.Path1].
                    row = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorA].Rows[0];
                    row.BeginEdit();
                    row[2] = (mytools.Is7000(TxReleaseNumber)) ? mytools.TxPaths[(int)Path.path5] : mytools.TTG5000TxPaths[(int)XPDRTxPath.Path1];
                    row.EndEdit();
                    row = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorB].Rows[0];
                    row.BeginEdit();
                    row[2] = (mytools.Is7000(TxReleaseNumber)) ? mytools.TxPaths[(int)Path.path5] : mytools.TTG5000TxPaths[(int)XPDRTxPath.Path1];
                    row.EndEdit();
                    // Here table C takes the first path, not the second path it gets in the
                    // XPDRAntCalCheck case. Running this case after that one moves tables C and D
                    // back onto the first path.
                    row = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorC].Rows[0];
                    row.BeginEdit();
                    row[2] = (mytools.Is7000(TxReleaseNumber)) ? mytools.TxPaths[(int)Path.path5] : mytools.TTG5000TxPaths[(int)XPDRTxPath.Path1];
                    row.EndEdit();
                    // Table D also goes to the first path, so all four tables now share it.
                    row = tpgeTransponder.dataSetXPDRMain.Tables[(int)eXPDRMainDataSetTables.SignalGeneratorD].Rows[0];
                    row.BeginEdit();
                    row[2] = (mytools.Is7000(TxReleaseNumber)) ? mytools.TxPaths[(int)Path.path5] : mytools.TTG5000TxPaths[(int)XPDRTxPath.Path1];
                    row.EndEdit();
                    // Tables E and F are not touched in the VHF cases either. Both VHF scenario
                    // types share this single block, so they cannot give different paths unless
                    // the cases are split.
                    break;
            }
        }
    }
 }
