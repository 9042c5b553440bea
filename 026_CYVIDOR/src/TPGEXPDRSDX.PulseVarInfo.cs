/*
 * Formats one trigger pulse's settings as a key=value string for the pulse chosen by
 * PulseVariable. The test-mode combo decides which Tables[1] columns correct positions and widths.
 * In the first two modes the interrogator combo decides which pulses exist at all. Cycle
 * decomposition reads its trigger settings from Tables[18] in place of Tables[0]. Each field is a
 * literal, a level formatted from row 0, or a trigger setting minus its correction. Pulses a
 * branch does not drive get dash placeholders in all four fields.
 */
using System;
using System.Text;
using TalsaVex;
using System.Windows.Forms;
using DorbeVan;
using uctrlScope;
using NationalInstruments.UI;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Builds one summary for the pulse chosen by PulseVariable, shaped as
        /// "VARIABLE=name;AMPLITUDE=a;POSITION=p;WIDTH=w;STATE=s", with no separator after the last
        /// field. Which table columns feed each field depends on the selected test mode and, for
        /// the first two modes, on the interrogator type. Every value comes from row 0 of a dataset
        /// table, so each table read needs at least one row. Every cell read must hold exactly the
        /// boxed type it is cast to (string, double or bool); a DBNull or an int there throws
        /// InvalidCastException rather than giving a default. The method reads combo boxes, so call
        /// it on the UI thread.
        /// </summary>
        public string GetPulseVarInfo()
        {
            // Every branch appends fields in one order, VARIABLE, AMPLITUDE, POSITION, WIDTH,
            // STATE. Each is followed by ';' except STATE, so callers can rely on the key order.
            StringBuilder sb = new StringBuilder();

            sb.Append("VARIABLE=");
            // Enum.GetName returns null when PulseVariable has no named member, and appending a
            // null string adds nothing. An unknown pulse therefore yields "VARIABLE=;" rather than
            // an exception.
            sb.Append(Enum.GetName(typeof(TPGEUtilities.eSDXPulseVariable), (int)PulseVariable));
            // When no mode branch adds fields, this separator is the last character, giving for
            // example "VARIABLE=eTxPulse;" with a trailing ';'.
            sb.Append(";");

            // The switch keys on the combo box position, not the item text, so the items in
            // cboTestMode must stay in eTestMode order. Inserting or reordering items quietly
            // sends a mode to another branch. With nothing selected SelectedIndex is -1, no case
            // matches and the result is only the VARIABLE part. The same happens for any mode not
            // listed here.
            switch (cboTestMode.SelectedIndex)
            {
                // Test1 and Test2 share one block through stacked case labels. Any difference
                // between the two modes needs a case of its own.
                case (int)eTestMode.SDXTest1_TwoScan:
                case (int)eTestMode.SDXTest2_GivenDistanceAndVelocity:
                    // Like the test mode, this maps by position, so items in cboInterrType must
                    // stay in eInterrogatorType order. An interrogator type not listed here leaves
                    // the string at just the VARIABLE part, without the dash placeholders.
                    switch (cboInterrType.SelectedIndex)
                    {
                        // The 1400 answers the Tx, reference and test pulses from channels 1 to 3
                        // of Tables[0]. They are corrected by Tables[1] columns 2, 3 and 8 to 10.
                        case (int)eInterrogatorType.eSDX1400:

                            // The branch taken here and the name written in VARIABLE both come
                            // from PulseVariable, so the fields always describe the pulse the
                            // string names.
                            switch (PulseVariable)
                            {
                                case (byte)TPGEUtilities.eSDXPulseVariable.eTxPulse:
                                    // String.Compare here is case-sensitive, so only the exact
                                    // text "CAL" forces the amplitude to 0; "cal" falls through
                                    // and the level column is printed. Amplitude is printed with
                                    // one decimal, so a level of 4.26 shows as "4.3". A CAL
                                    // polarity still counts as ON in the state check below,
                                    // because only "OFF" turns the pulse off.
                                    if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[26], "CAL") == 0) // TriggerCh1Polarity
                                        sb.Append("AMPLITUDE=0;");
                                    else
                                        sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[30]).ToString("0.0") + ";");// TriggerCh1VLevel

                                    // The Tx pulse is always reported at position 0, with no
                                    // correction applied.
                                    sb.Append("POSITION=0;");
                                    // Width is the channel width minus its correction, printed
                                    // with three decimals; for example 2.5 - 0.125 gives "2.375".
                                    // ToString uses the current culture, so the decimal separator
                                    // can be a comma ("2,375"). A correction larger than the width
                                    // prints a negative number such as "-0.250", not to be
                                    // confused with the lone "-" placeholder.
                                    sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[5] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[8]).ToString("0.000") + ";");// TriggerCh1Width - MatchedPosn

                                    // Polarity is read a second time for the state, so "OFF" still
                                    // prints an amplitude from the level column. Level 3.0 with
                                    // polarity "OFF" gives "AMPLITUDE=3.0;" and, at the end,
                                    // "STATE=OFF".
                                    if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[26], "OFF") == 0) // TriggerCh1Polarity
                                        sb.Append("STATE=OFF");
                                    else
                                        sb.Append("STATE=ON");

                                    break;
                                // The reference pulse uses channel 2, with polarity column 27,
                                // level 31, on-offset 2 and width 6 of Tables[0].
                                case (byte)TPGEUtilities.eSDXPulseVariable.eReferencePulse:
                                    // Full example: a polarity that is neither "CAL" nor "OFF",
                                    // level 2.5, on-offset 1.5 less 0.5, width 1.0 less 0.25 and a
                                    // true column-10 flag give
                                    // "AMPLITUDE=2.5;POSITION=1.000;WIDTH=0.750;STATE=ON".
                                    if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[27], "CAL") == 0) // TriggerCh2Polarity
                                        sb.Append("AMPLITUDE=0;");
                                    else
                                        sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[31]).ToString("0.0") + ";");// TriggerCh2VLevel
                                    // Position is the on-offset from Tables[0] minus the
                                    // correction from Tables[1] row 0. For example, 1.2 - 0.05
                                    // prints "1.150".
                                    sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[2] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[2]).ToString("0.000") + ";");// TriggerCh2OnOffset - MatchedPosn
                                    // Width example: a channel-2 width of 1.5 and a column-9
                                    // correction of 0.25 print "1.250".
                                    sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[6] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[9]).ToString("0.000") + ";");// TriggerCh2Width - MatchedWidth

                                    // The reference pulse is OFF either by polarity or when the
                                    // bool in column 10 of Tables[0] is false. Because of the
                                    // short-circuit, column 10 is read only when polarity is not
                                    // "OFF", so a DBNull in that cell throws only in that case.
                                    if ((String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[27], "OFF") == 0) || // TriggerCh2Polarity
                                        !((bool)dataSetSDX.Tables[0].Rows[0].ItemArray[10]))
                                        sb.Append("STATE=OFF");
                                    else
                                        sb.Append("STATE=ON");

                                    break;
                                // The test pulse uses channel 3, with polarity 28, level 32,
                                // on-offset 3 and width 7. Its corrections come from Tables[1]
                                // columns 3 and 10.
                                case (byte)TPGEUtilities.eSDXPulseVariable.eTestPulse:
                                    // A test pulse with polarity "CAL" still prints its position,
                                    // its width and STATE=ON, since only the amplitude is forced
                                    // to 0.
                                    if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[28], "CAL") == 0) // TriggerCh3Polarity
                                        sb.Append("AMPLITUDE=0;");
                                    else
                                        sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[32]).ToString("0.0") + ";");//TriggerCh3VLevel

                                    // Position example: an on-offset of 0.75 minus a correction of
                                    // 0.75 prints "0.000", which is a real value and not the "-"
                                    // placeholder.
                                    sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[3] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[3]).ToString("0.000") + ";");// TriggerCh3OnOffset - MatchedPosn
                                    sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[7] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[10]).ToString("0.000") + ";");// TriggerCh3Width - MatchedWidth

                                    // Unlike the reference pulse, the test pulse has no column-10
                                    // flag, so only an "OFF" polarity turns it off.
                                    if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[28], "OFF") == 0) // TriggerCh3Polarity
                                        sb.Append("STATE=OFF");
                                    else
                                        sb.Append("STATE=ON");
                                    break;
                                default:
                                    // Pulses this interrogator does not drive still get all four
                                    // fields, as dashes, so the string keeps the same shape. The
                                    // 1400 has no comparator pulse, so eComparatorPulse lands
                                    // here.
                                    sb.Append("AMPLITUDE=-;POSITION=-;WIDTH=-;STATE=-");
                                    // The placeholder ends without ';', like STATE in the filled
                                    // branches, so an unanswered pulse still yields five fields,
                                    // VARIABLE included.
                                    break;
                            }
                            // This break leaves only the interrogator switch, and the break after
                            // that switch leaves the test-mode switch. Each call therefore appends
                            // the fields of at most one pulse.
                            break;

                        // The 1400, SDX2000 and demo cases hold separate copies of the Tx,
                        // reference and test lines. An edit to one of those pulses must be
                        // repeated in all three cases.
                        case (int)eInterrogatorType.eSDX2000Instrument:
                            // Same columns as the 1400 case, plus the comparator pulse on channel
                            // 4.
                            switch (PulseVariable)
                            {
                                // The Tx fields read the same cells as in the 1400 case: polarity
                                // 26, level 30, width 5, with Tables[1] column 8 as the width
                                // correction.
                                case (byte)TPGEUtilities.eSDXPulseVariable.eTxPulse:
                                    // For example, a Tx polarity of "CAL" and a width of 2.0 less
                                    // 0.5 give "AMPLITUDE=0;POSITION=0;WIDTH=1.500;STATE=ON".
                                    if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[26], "CAL") == 0) // TriggerCh1Polarity
                                        sb.Append("AMPLITUDE=0;");
                                    else
                                        sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[30]).ToString("0.0") + ";");// TriggerCh1VLevel

                                    sb.Append("POSITION=0;");
                                    // Width example: a channel-1 width of 2.0 and a correction of
                                    // 0.5 print "1.500".
                                    sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[5] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[8]).ToString("0.000") + ";");// TriggerCh1Width - MatchedPosn

                                    // The Tx state ignores the column-10 flag here too. That flag
                                    // is read only by reference-pulse branches outside Test4 and
                                    // Test5, and by Test4's eComparator2Pulse.
                                    if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[26], "OFF") == 0) // TriggerCh1Polarity
                                        sb.Append("STATE=OFF");
                                    else
                                        sb.Append("STATE=ON");

                                    break;
                                // The reference fields are printed in full even when the column-10
                                // flag is false. A string can therefore show a level and a
                                // position together with STATE=OFF.
                                case (byte)TPGEUtilities.eSDXPulseVariable.eReferencePulse:
                                    if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[27], "CAL") == 0) // TriggerCh2Polarity
                                        sb.Append("AMPLITUDE=0;");
                                    else
                                        sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[31]).ToString("0.0") + ";");// TriggerCh2VLevel
                                    // Reference position example: 2.25 minus 0.25 from Tables[1]
                                    // column 2 prints "2.000".
                                    sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[2] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[2]).ToString("0.000") + ";");// TriggerCh2OnOffset - MatchedPosn
                                    sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[6] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[9]).ToString("0.000") + ";");// TriggerCh2Width - MatchedWidth

                                    if ((String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[27], "OFF") == 0) || // TriggerCh2Polarity
                                        !((bool)dataSetSDX.Tables[0].Rows[0].ItemArray[10]))
                                        sb.Append("STATE=OFF");
                                    else
                                        sb.Append("STATE=ON");

                                    break;
                                // As in the 1400 case, the test pulse state ignores the column-10
                                // flag.
                                case (byte)TPGEUtilities.eSDXPulseVariable.eTestPulse:
                                    if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[28], "CAL") == 0) // TriggerCh3Polarity
                                        sb.Append("AMPLITUDE=0;");
                                    else
                                        sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[32]).ToString("0.0") + ";");//TriggerCh3VLevel

                                    // Test position subtracts Tables[1] column 3, and width
                                    // subtracts column 10, as in the 1400 case.
                                    sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[3] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[3]).ToString("0.000") + ";");// TriggerCh3OnOffset - MatchedPosn
                                    sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[7] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[10]).ToString("0.000") + ";");// TriggerCh3Width - MatchedWidth

                                    if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[28], "OFF") == 0) // TriggerCh3Polarity
                                        sb.Append("STATE=OFF");
                                    else
                                        sb.Append("STATE=ON");
                                    break;
                                // The comparator reads channel 4 from Tables[0]: polarity in
                                // column 29, level in 33, on-offset in 4 and width in 8. Its
                                // corrections come from columns 4 and 11 of Tables[1].
                                case (byte)TPGEUtilities.eSDXPulseVariable.eComparatorPulse:
                                    // Level column 33 is read only when the polarity is not
                                    // exactly "CAL", so only then must that cell hold a double.
                                    if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[29], "CAL") == 0) // TriggerCh4Polarity
                                        sb.Append("AMPLITUDE=0;");
                                    else
                                        sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[33]).ToString("0.0") + ";");//TriggerCh4VLevel

                                    // Position example: an on-offset of 2.0 in column 4 minus
                                    // 0.125 from Tables[1] column 4 prints "1.875".
                                    sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[4] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[4]).ToString("0.000") + ";");// TriggerCh4OnOffset -  MatchedPosn
                                    sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[8] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[11]).ToString("0.000") + ";");// TriggerCh4Width - MatchedWidth

                                    // The comparator state, like the Tx and test states, depends
                                    // on polarity column 29 alone.
                                    if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[29], "OFF") == 0) // TriggerCh4Polarity
                                        sb.Append("STATE=OFF");
                                    else
                                        sb.Append("STATE=ON");
                                    break;
                                default:
                                    // Pulse values answered only in Test4, such as eTest2Pulse,
                                    // eComparator2Pulse and eCompensationPulse, land here.
                                    sb.Append("AMPLITUDE=-;POSITION=-;WIDTH=-;STATE=-");
                                    break;
                            }

                            break;

                        // The demo utility reports the same pulse set as the SDX2000 case, from
                        // the same trigger columns.
                        case (int)eInterrogatorType.eDemoUtility:
                            // Every line in this case except the comparator width uses the literal
                            // indices of the SDX2000 case.
                            switch (PulseVariable)
                            {
                                case (byte)TPGEUtilities.eSDXPulseVariable.eTxPulse:
                                    // The demo Tx amplitude follows the same rule: exactly "CAL"
                                    // prints 0, and any other polarity prints column 30 with one
                                    // decimal. So "OFF" with level 1.0 prints "1.0".
                                    if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[26], "CAL") == 0) // TriggerCh1Polarity
                                        sb.Append("AMPLITUDE=0;");
                                    else
                                        sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[30]).ToString("0.0") + ";");// TriggerCh1VLevel

                                    sb.Append("POSITION=0;");
                                    sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[5] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[8]).ToString("0.000") + ";");// TriggerCh1Width - MatchedPosn

                                    if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[26], "OFF") == 0) // TriggerCh1Polarity
                                        sb.Append("STATE=OFF");
                                    else
                                        sb.Append("STATE=ON");

                                    break;
                                case (byte)TPGEUtilities.eSDXPulseVariable.eReferencePulse:
                                    // A positive level under 0.05 prints "0.0", which differs from
                                    // the "0" a "CAL" polarity prints, so the two cases stay
                                    // distinguishable.
                                    if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[27], "CAL") == 0) // TriggerCh2Polarity
                                        sb.Append("AMPLITUDE=0;");
                                    else
                                        sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[31]).ToString("0.0") + ";");// TriggerCh2VLevel
                                    sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[2] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[2]).ToString("0.000") + ";");// TriggerCh2OnOffset - MatchedPosn
                                    sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[6] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[9]).ToString("0.000") + ";");// TriggerCh2Width - MatchedWidth

                                    // The demo reference state reads the same column-10 flag as
                                    // the two instrument cases.
                                    if ((String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[27], "OFF") == 0) || // TriggerCh2Polarity
                                        !((bool)dataSetSDX.Tables[0].Rows[0].ItemArray[10]))
                                        sb.Append("STATE=OFF");
                                    else
                                        sb.Append("STATE=ON");

                                    break;
                                case (byte)TPGEUtilities.eSDXPulseVariable.eTestPulse:
                                    // For example, a demo test pulse with polarity "OFF" and level
                                    // 0.0 in column 32 prints "AMPLITUDE=0.0;" and ends with
                                    // "STATE=OFF".
                                    if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[28], "CAL") == 0) // TriggerCh3Polarity
                                        sb.Append("AMPLITUDE=0;");
                                    else
                                        sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[32]).ToString("0.0") + ";");//TriggerCh3VLevel

                                    sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[3] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[3]).ToString("0.000") + ";");// TriggerCh3OnOffset - MatchedPosn
                                    sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[7] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[10]).ToString("0.000") + ";");// TriggerCh3Width - MatchedWidth

                                    if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[28], "OFF") == 0) // TriggerCh3Polarity
                                        sb.Append("STATE=OFF");
                                    else
                                        sb.Append("STATE=ON");
                                    break;
                                case (byte)TPGEUtilities.eSDXPulseVariable.eComparatorPulse:
                                    if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[29], "CAL") == 0) // TriggerCh4Polarity
                                        sb.Append("AMPLITUDE=0;");
                                    else
                                        sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[33]).ToString("0.0") + ";");//TriggerCh4VLevel

                                    // Comparator position uses Tables[1] column 4, so 1.0 minus
                                    // 0.25 prints "0.750".
                                    sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[4] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[4]).ToString("0.000") + ";");// TriggerCh4OnOffset - MatchedPosn
                                    // This width names its tables and columns through
                                    // eXPDRSDXDataSetTables and the two column enums rather than
                                    // literals. Renumbering those enums changes which cells it
                                    // reads.
                                    sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Display].Rows[0].ItemArray[(int)eXPDRSDXDisplaytableCols.PWP4] - (double)dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.Defaults].Rows[0].ItemArray[(int)eXPDRSDXDefaultsTableCols.MAPWP4]).ToString("0.000") + ";");// TriggerCh4Width

                                    // The comparator state reads polarity column 29 only, as in
                                    // the SDX2000 case.
                                    if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[29], "OFF") == 0) // TriggerCh4Polarity
                                        sb.Append("STATE=OFF");
                                    else
                                        sb.Append("STATE=ON");
                                    break;
                                default:
                                    sb.Append("AMPLITUDE=-;POSITION=-;WIDTH=-;STATE=-");
                                    break;
                            }
                            break;

                    }
                    break;

                // The three-laser-source modes (3, 8 and 9) take their corrections from columns 25
                // to 32 of Tables[1] instead of 2 to 11. Trigger settings still come from the same
                // Tables[0] columns as in the other modes.
                case (int)eTestMode.SDXTest3_GivenDistanceAndVelocity3LaserSources:

                    // Test3 has no comparator pulse, so eComparatorPulse gets the dash
                    // placeholders here.
                    switch (PulseVariable)
                    {
                        case (byte)TPGEUtilities.eSDXPulseVariable.eTxPulse:
                            // Amplitude and state use the same channel-1 cells as every other
                            // Tables[0] mode. In the three-source modes only the correction
                            // columns change.
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[26], "CAL") == 0) // TriggerCh1Polarity
                                sb.Append("AMPLITUDE=0;");
                            else
                                sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[30]).ToString("0.0") + ";");// TriggerCh1VLevel

                            sb.Append("POSITION=0;");
                            // In the three-source modes the Tx width correction comes from column
                            // 28 of Tables[1], not column 8.
                            sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[5] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[28]).ToString("0.000") + ";");// TriggerCh1Width - MatchedPosn

                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[26], "OFF") == 0) // TriggerCh1Polarity
                                sb.Append("STATE=OFF");
                            else
                                sb.Append("STATE=ON");

                            break;
                        case (byte)TPGEUtilities.eSDXPulseVariable.eReferencePulse:
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[27], "CAL") == 0) // TriggerCh2Polarity
                                sb.Append("AMPLITUDE=0;");
                            else
                                sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[31]).ToString("0.0") + ";");// TriggerCh2VLevel
                            // Reference position subtracts Tables[1] column 25 in place of 2, so
                            // 1.5 minus 0.25 prints "1.250".
                            sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[2] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[25]).ToString("0.000") + ";");// TriggerCh2OnOffset - mdblTest3MatchedPosnT02_26
                            // Reference width subtracts column 29 in place of 9.
                            sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[6] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[29]).ToString("0.000") + ";");// TriggerCh2Width - mdblTest3MatchedWidthT02_30

                            // The column-10 flag still gates the reference state here, unlike in
                            // Test4 and Test5.
                            if ((String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[27], "OFF") == 0) || // TriggerCh2Polarity
                                !((bool)dataSetSDX.Tables[0].Rows[0].ItemArray[10]))
                                sb.Append("STATE=OFF");
                            else
                                sb.Append("STATE=ON");

                            break;
                        case (byte)TPGEUtilities.eSDXPulseVariable.eTestPulse:
                            // The Test3 test pulse takes its amplitude and state from polarity 28
                            // and level 32, as in the other Tables[0] modes.
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[28], "CAL") == 0) // TriggerCh3Polarity
                                sb.Append("AMPLITUDE=0;");
                            else
                                sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[32]).ToString("0.0") + ";");//TriggerCh3VLevel

                            // Test pulse corrections are column 26 for position and 30 for width,
                            // in place of 3 and 10.
                            sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[3] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[26]).ToString("0.000") + ";");// TriggerCh3OnOffset - mdblTest3MatchedTestPulseOffestT03_27
                            sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[7] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[30]).ToString("0.000") + ";");// TriggerCh3Width - mdblTest3MatchedWidthT03_31

                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[28], "OFF") == 0) // TriggerCh3Polarity
                                sb.Append("STATE=OFF");
                            else
                                sb.Append("STATE=ON");
                            break;
                        default:
                            sb.Append("AMPLITUDE=-;POSITION=-;WIDTH=-;STATE=-");
                            break;
                    }
                    break;
                // Test3, Test8 and Test9 repeat the same Tx, reference and test lines cell for
                // cell. A change to one of those pulses must be made in all three modes.
                case (int)eTestMode.SDXTest8_GivenDistanceAndVelocity3LaserSourcesComparator:

                    // Test8 reports the Test3 pulses plus the channel-4 comparator pulse,
                    // corrected from columns 27 and 32 of Tables[1].
                    switch (PulseVariable)
                    {
                        case (byte)TPGEUtilities.eSDXPulseVariable.eTxPulse:
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[26], "CAL") == 0) // TriggerCh1Polarity
                                sb.Append("AMPLITUDE=0;");
                            else
                                sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[30]).ToString("0.0") + ";");// TriggerCh1VLevel

                            sb.Append("POSITION=0;");
                            // Width example: a width of 3.0 and a column-28 correction of 0.5
                            // print "2.500".
                            sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[5] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[28]).ToString("0.000") + ";");// TriggerCh1Width - MatchedPosn

                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[26], "OFF") == 0) // TriggerCh1Polarity
                                sb.Append("STATE=OFF");
                            else
                                sb.Append("STATE=ON");

                            break;
                        case (byte)TPGEUtilities.eSDXPulseVariable.eReferencePulse:
                            // Reference example: an on-offset of 2.0 less 0.5 from column 25 and a
                            // width of 1.0 less 0.25 from column 29 print
                            // "POSITION=1.500;WIDTH=0.750;".
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[27], "CAL") == 0) // TriggerCh2Polarity
                                sb.Append("AMPLITUDE=0;");
                            else
                                sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[31]).ToString("0.0") + ";");// TriggerCh2VLevel
                            sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[2] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[25]).ToString("0.000") + ";");// TriggerCh2OnOffset - MatchedPosn
                            sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[6] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[29]).ToString("0.000") + ";");// TriggerCh2Width - MatchedWidth

                            if ((String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[27], "OFF") == 0) || // TriggerCh2Polarity
                                !((bool)dataSetSDX.Tables[0].Rows[0].ItemArray[10]))
                                sb.Append("STATE=OFF");
                            else
                                sb.Append("STATE=ON");

                            break;
                        case (byte)TPGEUtilities.eSDXPulseVariable.eTestPulse:
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[28], "CAL") == 0) // TriggerCh3Polarity
                                sb.Append("AMPLITUDE=0;");
                            else
                                sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[32]).ToString("0.0") + ";");//TriggerCh3VLevel

                            sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[3] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[26]).ToString("0.000") + ";");// TriggerCh3OnOffset - MatchedPosn
                            // Test pulse width subtracts column 30, the same cell Test3 uses.
                            sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[7] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[30]).ToString("0.000") + ";");// TriggerCh3Width - MatchedWidth

                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[28], "OFF") == 0) // TriggerCh3Polarity
                                sb.Append("STATE=OFF");
                            else
                                sb.Append("STATE=ON");
                            break;
                        case (byte)TPGEUtilities.eSDXPulseVariable.eComparatorPulse:
                            // A comparator with polarity "OFF" still prints a level from column 33
                            // before STATE=OFF.
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[29], "CAL") == 0) // TriggerCh4Polarity
                                sb.Append("AMPLITUDE=0;");
                            else
                                sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[33]).ToString("0.0") + ";");//TriggerCh4VLevel

                            // Comparator position example: an on-offset of 0.625 minus 0.125 from
                            // column 27 prints "0.500".
                            sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[4] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[27]).ToString("0.000") + ";");// TriggerCh4OnOffset - MatchedPosn
                            sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[8] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[32]).ToString("0.000") + ";");// TriggerCh4Width - MatchedWidth

                            // The comparator state depends on polarity column 29 alone, and column
                            // 10 plays no part.
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[29], "OFF") == 0) // TriggerCh4Polarity
                                sb.Append("STATE=OFF");
                            else
                                sb.Append("STATE=ON");
                            break;
                        default:
                            sb.Append("AMPLITUDE=-;POSITION=-;WIDTH=-;STATE=-");
                            break;
                    }
                    break;
                case (int)eTestMode.SDXTest9_GivenDistance3LaserSourcesComparator:

                    // Test9 follows Test8, except that the comparator width correction comes from
                    // column 31 of Tables[1] instead of 32.
                    switch (PulseVariable)
                    {
                        case (byte)TPGEUtilities.eSDXPulseVariable.eTxPulse:
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[26], "CAL") == 0) // TriggerCh1Polarity
                                sb.Append("AMPLITUDE=0;");
                            else
                                sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[30]).ToString("0.0") + ";");// TriggerCh1VLevel

                            sb.Append("POSITION=0;");
                            // Tx width here also subtracts column 28, as in Test3 and Test8.
                            sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[5] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[28]).ToString("0.000") + ";");// TriggerCh1Width - MatchedPosn

                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[26], "OFF") == 0) // TriggerCh1Polarity
                                sb.Append("STATE=OFF");
                            else
                                sb.Append("STATE=ON");

                            break;
                        case (byte)TPGEUtilities.eSDXPulseVariable.eReferencePulse:
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[27], "CAL") == 0) // TriggerCh2Polarity
                                sb.Append("AMPLITUDE=0;");
                            else
                                sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[31]).ToString("0.0") + ";");// TriggerCh2VLevel
                            // Reference position and width use columns 25 and 29, as in Test3 and
                            // Test8.
                            sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[2] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[25]).ToString("0.000") + ";");// TriggerCh2OnOffset - MatchedPosn
                            sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[6] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[29]).ToString("0.000") + ";");// TriggerCh2Width - MatchedWidth

                            // The Test9 reference state reads the column-10 flag, as Test3 and
                            // Test8 do.
                            if ((String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[27], "OFF") == 0) || // TriggerCh2Polarity
                                !((bool)dataSetSDX.Tables[0].Rows[0].ItemArray[10]))
                                sb.Append("STATE=OFF");
                            else
                                sb.Append("STATE=ON");

                            break;
                        case (byte)TPGEUtilities.eSDXPulseVariable.eTestPulse:
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[28], "CAL") == 0) // TriggerCh3Polarity
                                sb.Append("AMPLITUDE=0;");
                            else
                                sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[32]).ToString("0.0") + ";");//TriggerCh3VLevel

                            // Test pulse corrections are columns 26 and 30, as in Test3 and Test8,
                            // so 0.5 minus 0.5 prints "0.000".
                            sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[3] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[26]).ToString("0.000") + ";");// TriggerCh3OnOffset - MatchedPosn
                            sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[7] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[30]).ToString("0.000") + ";");// TriggerCh3Width - MatchedWidth

                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[28], "OFF") == 0) // TriggerCh3Polarity
                                sb.Append("STATE=OFF");
                            else
                                sb.Append("STATE=ON");
                            break;
                        case (byte)TPGEUtilities.eSDXPulseVariable.eComparatorPulse:
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[29], "CAL") == 0) // TriggerCh4Polarity
                                sb.Append("AMPLITUDE=0;");
                            else
                                sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[33]).ToString("0.0") + ";");//TriggerCh4VLevel

                            // Comparator position uses the same column-27 correction as Test8.
                            sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[4] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[27]).ToString("0.000") + ";");// TriggerCh4OnOffset - MatchedPosn
                            sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[8] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[31]).ToString("0.000") + ";");// TriggerCh4Width - MatchedWidth

                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[29], "OFF") == 0) // TriggerCh4Polarity
                                sb.Append("STATE=OFF");
                            else
                                sb.Append("STATE=ON");
                            break;
                        // Pulse values beyond the four answered here, such as eTest2Pulse, print
                        // placeholders.
                        default:
                            sb.Append("AMPLITUDE=-;POSITION=-;WIDTH=-;STATE=-");
                            break;
                    }
                    break;
                // Test4 has its own pulse set: eTest2Pulse, eComparator2Pulse and
                // eCompensationPulse. eTestPulse and eComparatorPulse get the dash placeholders in
                // this mode. Corrections come from Tables[1] columns 5 to 7, 12 to 14, 45 and 46.
                case (int)eTestMode.SDXTest4_GivenDistanceAndVelocity2LaserSources:
                    // Test4 also answers eTxPulse and eReferencePulse, so five pulse values have a
                    // branch of their own in this mode.
                    switch (PulseVariable)
                    {
                        case (byte)TPGEUtilities.eSDXPulseVariable.eTxPulse:
                            // The Test4 Tx amplitude uses polarity 26 and level 30, the same cells
                            // eComparator2Pulse reads below.
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[26], "CAL") == 0) // TriggerCh1Polarity
                                sb.Append("AMPLITUDE=0;");
                            else
                                sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[30]).ToString("0.0") + ";");// TriggerCh1VLevel

                            sb.Append("POSITION=0;");
                            // Test4 takes the Tx width correction from column 12 of Tables[1].
                            sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[5] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[12]).ToString("0.000") + ";");// TriggerCh1Width - MatchedPosn

                            // The Tx state depends on polarity 26 alone. In Test4 that same
                            // polarity cell can also turn eComparator2Pulse off.
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[26], "OFF") == 0) // TriggerCh1Polarity
                                sb.Append("STATE=OFF");
                            else
                                sb.Append("STATE=ON");

                            break;
                        case (byte)TPGEUtilities.eSDXPulseVariable.eReferencePulse:
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[27], "CAL") == 0) // TriggerCh2Polarity
                                sb.Append("AMPLITUDE=0;");
                            else
                                sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[31]).ToString("0.0") + ";");// TriggerCh2VLevel
                            // Reference corrections come from Tables[1] column 5 for position and
                            // column 13 for width.
                            sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[2] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[5]).ToString("0.000") + ";");// TriggerCh2OnOffset - MatchedPosn
                            // Width example: 1.75 minus 0.25 from column 13 prints "1.500".
                            sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[6] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[13]).ToString("0.000") + ";");// TriggerCh2Width - MatchedWidth

                            // In Test4 the reference pulse state depends on polarity alone; the
                            // column-10 flag is not consulted.
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[27], "OFF") == 0) // TriggerCh2Polarity
                                sb.Append("STATE=OFF");
                            else
                                sb.Append("STATE=ON");

                            break;
                        // eTest2Pulse reads the channel-3 settings, the same Tables[0] columns
                        // that eTestPulse uses in the other modes.
                        case (byte)TPGEUtilities.eSDXPulseVariable.eTest2Pulse:
                            // eTest2Pulse reads polarity 28 and level 32 for its amplitude and
                            // reads polarity 28 again for its state.
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[28], "CAL") == 0) // TriggerCh3Polarity
                                sb.Append("AMPLITUDE=0;");
                            else
                                sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[32]).ToString("0.0") + ";");//TriggerCh3VLevel

                            // eTest2Pulse corrections are Tables[1] column 6 for position and
                            // column 14 for width. For example, an on-offset of 1.0 minus 0.5
                            // prints "0.500".
                            sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[3] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[6]).ToString("0.000") + ";");// TriggerCh3OnOffset - MatchedPosn
                            sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[7] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[14]).ToString("0.000") + ";");// TriggerCh3Width - MatchedWidth

                            // The eTest2Pulse state ignores the column-10 flag.
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[28], "OFF") == 0) // TriggerCh3Polarity
                                sb.Append("STATE=OFF");
                            else
                                sb.Append("STATE=ON");
                            break;
                        // eComparator2Pulse borrows the channel-1 polarity and level, columns 26
                        // and 30, so its amplitude always matches what the Tx pulse prints.
                        case (byte)TPGEUtilities.eSDXPulseVariable.eComparator2Pulse:
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[26], "CAL") == 0) // TriggerCh1Polarity
                                sb.Append("AMPLITUDE=0;");
                            else
                                sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[30]).ToString("0.0") + ";");// TriggerCh1VLevel

                            // Position starts from Tables[0] column 59, not one of the on-offsets
                            // in columns 2 to 4. For example, 5.0 minus 0.25 from column 45 prints
                            // "4.750".
                            sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[59] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[45]).ToString("0.000") + ";");// TriggerCh1OnOffset - CompRising2Offset
                            // Width starts from column 8, the cell the other modes use for the
                            // channel-4 width, minus Tables[1] column 46.
                            sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[8] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[46]).ToString("0.000") + ";");// TriggerCh1Width - CompWidth

                            // The state joins the channel-1 polarity with the column-10 flag. A
                            // false flag reports OFF here even while the Tx pulse, which ignores
                            // that flag, reports ON.
                            if ((String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[26], "OFF") == 0) || // TriggerCh1Polarity
                                !((bool)dataSetSDX.Tables[0].Rows[0].ItemArray[10]))
                                sb.Append("STATE=OFF");
                            else
                                sb.Append("STATE=ON");

                            break;
                        // Only the position is derived for the compensation pulse. Amplitude and
                        // width are fixed dashes and the state is always ON, whatever the polarity
                        // columns hold.
                        case (byte)TPGEUtilities.eSDXPulseVariable.eCompensationPulse:
                            // The dashes are written one field at a time, so the layout matches
                            // the other branches, as in
                            // "AMPLITUDE=-;POSITION=2.000;WIDTH=-;STATE=ON".
                            sb.Append("AMPLITUDE=-;");
                            // Position example: a channel-4 on-offset of 3.0 minus 1.0 from
                            // Tables[1] column 7 prints "2.000". No other cell of either table is
                            // read for this pulse.
                            sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[4] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[7]).ToString("0.000") + ";");// TriggerCh4OnOffset - CompFalling2Offset
                            sb.Append("WIDTH=-;");
                            sb.Append("STATE=ON");
                            break;
                        default:
                            sb.Append("AMPLITUDE=-;POSITION=-;WIDTH=-;STATE=-");
                            break;
                    }
                    break;
                // Test5 reports only the Tx and reference pulses, with the same Tables[1] columns
                // as Test1 and Test2.
                case (int)eTestMode.SDXTest5_TwoScanNoInterpolation:
                    // The Tx fields match the Test1 and Test2 1400 case cell for cell, including
                    // the column-8 width correction.
                    switch (PulseVariable)
                    {
                        case (byte)TPGEUtilities.eSDXPulseVariable.eTxPulse:
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[26], "CAL") == 0) // TriggerCh1Polarity
                                sb.Append("AMPLITUDE=0;");
                            else
                                sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[30]).ToString("0.0") + ";");// TriggerCh1VLevel
                            
                            sb.Append("POSITION=0;");
                            // Width example: 2.5 minus 0.5 from column 8 prints "2.000".
                            sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[5] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[8]).ToString("0.000") + ";");// TriggerCh1Width - MatchedPosn

                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[26], "OFF") == 0) // TriggerCh1Polarity
                                sb.Append("STATE=OFF");
                            else
                                sb.Append("STATE=ON");

                            break;
                        case (byte)TPGEUtilities.eSDXPulseVariable.eReferencePulse:
                            // The reference amplitude reads polarity 27 and level 31. A "CAL"
                            // polarity prints 0 yet gives STATE=ON, since the state checks only
                            // for "OFF".
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[27], "CAL") == 0) // TriggerCh2Polarity
                                sb.Append("AMPLITUDE=0;");
                            else
                                sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[31]).ToString("0.0") + ";");// TriggerCh2VLevel
                            // Reference position and width use Tables[1] columns 2 and 9, as in
                            // Test1 and Test2.
                            sb.Append("POSITION=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[2] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[2]).ToString("0.000") + ";");// TriggerCh2OnOffset - MatchedPosn
                            sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[6] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[9]).ToString("0.000") + ";");// TriggerCh2Width - MatchedWidth

                            // In Test5 the reference pulse state depends on polarity alone; the
                            // column-10 flag is not consulted.
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[27], "OFF") == 0) // TriggerCh2Polarity
                                sb.Append("STATE=OFF");
                            else
                                sb.Append("STATE=ON");

                            break;
                        default:
                            // Test and comparator pulses print placeholders in Test5.
                            sb.Append("AMPLITUDE=-;POSITION=-;WIDTH=-;STATE=-");
                            break;
                    }
                    break;
                // Test7 reports only the Tx pulse; any other pulse gets the dash placeholders.
                case (int)eTestMode. SDXTest7_GivenDistanceReflectedSignals:

                    // Amplitude and state still come from the channel-1 polarity and level cells,
                    // 26 and 30.
                    switch (PulseVariable)
                    {
                        case (byte)TPGEUtilities.eSDXPulseVariable.eTxPulse:
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[26], "CAL") == 0) // TriggerCh1Polarity
                                sb.Append("AMPLITUDE=0;");
                            else
                                sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[30]).ToString("0.0") + ";");// TriggerCh1VLevel

                            sb.Append("POSITION=0;");
                            // Width starts from Tables[0] column 40 rather than the channel-1
                            // width in column 5, and the correction stays Tables[1] column 8. For
                            // example, 4.0 minus 0.5 prints "3.500".
                            sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[0].Rows[0].ItemArray[40] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[8]).ToString("0.000") + ";");// MatchedPosn

                            // The Tx state depends on polarity 26 alone, as in the other modes.
                            if (String.Compare((String)dataSetSDX.Tables[0].Rows[0].ItemArray[26], "OFF") == 0) // TriggerCh1Polarity
                                sb.Append("STATE=OFF");
                            else
                                sb.Append("STATE=ON");
                            break;
                        default:
                            sb.Append("AMPLITUDE=-;POSITION=-;WIDTH=-;STATE=-");
                            break;
                    }
                    break;
                // Cycle decomposition reads trigger settings from Tables[18], whose layout differs
                // from Tables[0]. Polarity is in columns 15 to 17 and level in 19 to 21, instead
                // of 26 to 28 and 30 to 32. Offsets, widths and the column-10 flag keep columns 2
                // to 10, and corrections still come from Tables[1]. Tables[18] must exist and hold
                // a row, or the indexing throws.
                case (int)eTestMode.SDX_Cycle_Decomposition_Test:
                    {
                        // Only the Tx, reference and test pulses are answered here, so the
                        // comparator and the Test4 pulses print placeholders.
                        switch (PulseVariable)
                        {
                            case (byte)TPGEUtilities.eSDXPulseVariable.eTxPulse:
                                // With polarity "CAL" in column 15, "AMPLITUDE=0;" is printed and
                                // level column 19 is not read.
                                if (String.Compare((String)dataSetSDX.Tables[18].Rows[0].ItemArray[15], "CAL") == 0) // TriggerCh1Polarity
                                    sb.Append("AMPLITUDE=0;");
                                else
                                    sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[18].Rows[0].ItemArray[19]).ToString("0.0") + ";");// TriggerCh1VLevel

                                sb.Append("POSITION=0;");
                                // Tx width is Tables[18] column 5 minus Tables[1] column 8, the
                                // correction Test1 uses.
                                sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[18].Rows[0].ItemArray[5] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[8]).ToString("0.000") + ";");// TriggerCh1Width - MatchedPosn

                                // The Tx state reads polarity column 15 of Tables[18] a second
                                // time.
                                if (String.Compare((String)dataSetSDX.Tables[18].Rows[0].ItemArray[15], "OFF") == 0) // TriggerCh1Polarity
                                    sb.Append("STATE=OFF");
                                else
                                    sb.Append("STATE=ON");

                                break;
                            case (byte)TPGEUtilities.eSDXPulseVariable.eReferencePulse:
                                // Reference amplitude uses polarity column 16 and level column 20
                                // of Tables[18].
                                if (String.Compare((String)dataSetSDX.Tables[18].Rows[0].ItemArray[16], "CAL") == 0) // TriggerCh2Polarity
                                    sb.Append("AMPLITUDE=0;");
                                else
                                    sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[18].Rows[0].ItemArray[20]).ToString("0.0") + ";");// TriggerCh2VLevel
                                // Position example: a Tables[18] on-offset of 1.25 minus 0.25 from
                                // Tables[1] column 2 prints "1.000".
                                sb.Append("POSITION=" + ((double)dataSetSDX.Tables[18].Rows[0].ItemArray[2] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[2]).ToString("0.000") + ";");// TriggerCh2OnOffset - MatchedPosn
                                sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[18].Rows[0].ItemArray[6] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[9]).ToString("0.000") + ";");// TriggerCh2Width - MatchedWidth

                                if ((String.Compare((String)dataSetSDX.Tables[18].Rows[0].ItemArray[16], "OFF") == 0) || // TriggerCh2Polarity
                                    !((bool)dataSetSDX.Tables[18].Rows[0].ItemArray[10]))
                                    sb.Append("STATE=OFF");
                                else
                                    sb.Append("STATE=ON");

                                break;
                            case (byte)TPGEUtilities.eSDXPulseVariable.eTestPulse:
                                // Test pulse amplitude uses polarity column 17 and level column 21
                                // of Tables[18].
                                if (String.Compare((String)dataSetSDX.Tables[18].Rows[0].ItemArray[17], "CAL") == 0) // TriggerCh3Polarity
                                    sb.Append("AMPLITUDE=0;");
                                else
                                    sb.Append("AMPLITUDE=" + ((double)dataSetSDX.Tables[18].Rows[0].ItemArray[21]).ToString("0.0") + ";");//TriggerCh3VLevel

                                sb.Append("POSITION=" + ((double)dataSetSDX.Tables[18].Rows[0].ItemArray[3] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[3]).ToString("0.000") + ";");// TriggerCh3OnOffset - MatchedPosn
                                // Test pulse width is Tables[18] column 7 minus Tables[1] column
                                // 10. As elsewhere, its state depends on polarity alone.
                                sb.Append("WIDTH=" + ((double)dataSetSDX.Tables[18].Rows[0].ItemArray[7] - (double)dataSetSDX.Tables[1].Rows[0].ItemArray[10]).ToString("0.000") + ";");// TriggerCh3Width - MatchedWidth

                                if (String.Compare((String)dataSetSDX.Tables[18].Rows[0].ItemArray[17], "OFF") == 0) // TriggerCh3Polarity
                                    sb.Append("STATE=OFF");
                                else
                                    sb.Append("STATE=ON");
                                break;
                            default:
                                sb.Append("AMPLITUDE=-;POSITION=-;WIDTH=-;STATE=-");
                                break;
                        }

                        // Leaves the test-mode switch, so control reaches the single return below.
                        break;
                    }
                

            }

            // The result is never null. It always starts with "VARIABLE=" even when no mode branch
            // matched.
            return sb.ToString();
        }
    }
}
