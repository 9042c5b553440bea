/*
 * Decodes comma-separated ASCII messages from byte arrays and applies each one to the transponder
 * test page held in tpgeXPDRSDX, as part of the frmTMain form. Three handlers split the work: one
 * sets double-interrogation settings, one edits a numbered entry of the interrogation table, and
 * one sets the interference signal. Each handler reads field 0 as a command or entry number and
 * later fields as values, parses numbers with the invariant culture, and ignores a value that
 * fails to parse. Each ends by calling doScenarioMember.Set(), also when tpgeXPDRSDX is null,
 * unless an exception is thrown first.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using TPGEUtilities;
using CYVIDOR;

namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles messages of the form "code,value", for example "8,2.5" gives
        /// SetDoubleP1ToP1Spacing(2.5). Codes 6, 7, 8 and 30 are acted on; any other code changes
        /// nothing, apart from the test mode switch, before the final Set().
        /// </summary>
        private void XPDRDBL_Settings(byte[] data)
        {
            double d = 0.0D;
            bool flag = false;
            int powerMode = 0;

            // With no test page, the message is not decoded at all, but the scenario is still
            // signalled below.
            if (tpgeXPDRSDX != null)
            {
                // Encoding.ASCII turns any byte above 127 into '?', so such a value fails its
                // TryParse and is ignored.
                string[] fields = Encoding.ASCII.GetString(data, 0, data.Length).Split(',');
                // On the "Transponder Test Menu", test mode index 1 is selected before any value
                // is applied. The selection is only assigned when it differs, so an unchanged mode
                // does not raise the combo box's SelectedIndexChanged event again.
                if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0 && tpgeXPDRSDX.cboTestMode.SelectedIndex != 1)
                    tpgeXPDRSDX.cboTestMode.SelectedIndex = 1;
                // Convert.ToByte throws on a non-numeric code or one above 255. A message without
                // a comma makes fields[1] throw. Either exception skips the
                // doScenarioMember.Set() at the end.
                byte settingCode = Convert.ToByte(fields[0]);
                // Code 6 sets interlace from a bool ("true" or "false", any case; "1" does not
                // parse), 7 sets the interlace ratio from a double, 8 sets P1-to-P1 spacing and 30
                // sets the power mode.
                if (settingCode != 6)
                {
                    if (settingCode != 7)
                    {
                        if (settingCode == 8)
                        {
                            // The value cannot contain a comma because the message is already split
                            // on commas, so decimals must use a point, whatever the current culture.
                            // A value that fails to parse is ignored without any message.
                            if (double.TryParse(fields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                                tpgeXPDRSDX.SetDoubleP1ToP1Spacing(d);
                        }
                        else if (settingCode == 30)
                        {
                            // int.TryParse here uses the current culture, unlike the double
                            // parses, which use the invariant one.
                            if (int.TryParse(fields[1], out powerMode))
                                tpgeXPDRSDX.SetDoublePowerMode(powerMode);
                        }
                    }
                    else if (double.TryParse(fields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                        tpgeXPDRSDX.SetDoubleInterlaceRatio(d);
                }
                else if (bool.TryParse(fields[1], out flag))
                    tpgeXPDRSDX.SetDoubleInterlace(flag);
            }
            // Reached on every path that does not throw, so a caller waiting on this signal is
            // released even for ignored or unknown codes.
            doScenarioMember.Set();
        }

        /// <summary>
        /// Handles messages of the form "entry,command,value[,value2]". For example "3,4,0.8,1.2"
        /// selects table entry 3, sets PulseVariable to 28 and calls SetPulseVarWidth(3, 0.8, 1.2,
        /// false). A message whose entry is not an integer changes nothing but is still signalled.
        /// </summary>
        private void XPDRITable_SetInterrogations(byte[] data)
        {
            int entryNumbr = 0;
            int tableEntry = 0;
            double d = 0.0D;
            double secondValue = 0.0D;
            double correctedVal = 0.0D;
            bool flag = false;

            if (tpgeXPDRSDX != null)
            {
                // Unlike the settings handler, the test mode (index 2 here) is switched before the
                // message is split.
                if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0 && tpgeXPDRSDX.cboTestMode.SelectedIndex != 2)
                    tpgeXPDRSDX.cboTestMode.SelectedIndex = 2;
                string[] fields = Encoding.ASCII.GetString(data, 0, data.Length).Split(',');
                // Split always returns at least one element, so fields[0] is present even for an
                // empty message; fields[1] and fields[2] are not, and reading a missing one throws
                // and skips the final Set().
                if (int.TryParse(fields[0], out tableEntry))
                {
                    // Entry 0 or a negative entry skips the table selection, yet the command below
                    // still runs with that number, so a row lookup for "Number = 0" usually finds
                    // nothing.
                    if (tableEntry > 0)
                        tpgeXPDRSDX.SetModeSTableEntry(tableEntry);
                    // Convert.ToByte throws on a non-numeric command or one above 255, unlike the
                    // TryParse calls used for values.
                    byte Command = Convert.ToByte(fields[1]);

                    switch (Command)
                    {
                        case 0:

                            // The parsed int is cast to byte without a range check; in C#'s
                            // default unchecked context 300 becomes 44 and -1 becomes 255.
                            if (int.TryParse(fields[2], out entryNumbr))
                                tpgeXPDRSDX.SetTTGModeSTableType(tableEntry, (byte)entryNumbr);

                            break;

                        case 2:

                            if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                                tpgeXPDRSDX.SetPRF(tableEntry, d);

                            break;

                        case 3:

                            // The raw third field is passed on as text without parsing. Because
                            // the message was split on commas, anything after a further comma is
                            // dropped.
                            tpgeXPDRSDX.SetTTGModeSTableData(tableEntry, fields[2]);

                            break;

                        // Cases 4, 5 and 6 make the same SetPulseVarWidth call and differ only in
                        // the PulseVariable value assigned just before it (28, 0, 1), so that
                        // assignment must stay ahead of the call.
                        case 4:

                            // With a fourth field, two values are passed; both must parse or
                            // nothing is set. With three fields, the single value is used for
                            // both, so "3,4,0.8" gives SetPulseVarWidth(3, 0.8, 0.8, false).
                            if (fields.Length >= 4)
                            {
                                if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d) && double.TryParse(fields[3], NumberStyles.Float, CultureInfo.InvariantCulture, out secondValue))
                                {
                                    tpgeXPDRSDX.PulseVariable = 28;
                                    tpgeXPDRSDX.SetPulseVarWidth(tableEntry, d, secondValue, false);
                                }
                            }
                            else
                            {
                                if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                                {
                                    tpgeXPDRSDX.PulseVariable = 28;
                                    tpgeXPDRSDX.SetPulseVarWidth(tableEntry, d, d, false);
                                }
                            }

                            break;

                        case 5:

                            if (fields.Length >= 4)
                            {
                                if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d) && double.TryParse(fields[3], NumberStyles.Float, CultureInfo.InvariantCulture, out secondValue))
                                {
                                    tpgeXPDRSDX.PulseVariable = 0;
                                    tpgeXPDRSDX.SetPulseVarWidth(tableEntry, d, secondValue, false);
                                }
                            }
                            else
                            {
                                if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                                {
                                    tpgeXPDRSDX.PulseVariable = 0;
                                    tpgeXPDRSDX.SetPulseVarWidth(tableEntry, d, d, false);
                                }
                            }

                            break;

                        case 6:

                            if (fields.Length >= 4)
                            {
                                if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d) && double.TryParse(fields[3], NumberStyles.Float, CultureInfo.InvariantCulture, out secondValue))
                                {
                                    tpgeXPDRSDX.PulseVariable = 1;
                                    tpgeXPDRSDX.SetPulseVarWidth(tableEntry, d, secondValue, false);
                                }
                            }
                            else
                            {
                                if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                                {
                                    tpgeXPDRSDX.PulseVariable = 1;
                                    tpgeXPDRSDX.SetPulseVarWidth(tableEntry, d, d, false);
                                }
                            }

                            break;

                        // Cases 7 and 9 both set PulseVariable to 2, and cases 8 and 20 both set
                        // 3. Within each pair, exactly one applies to a given entry: the first
                        // when the interrogation type read from column 2 of the entry's row is not
                        // 6, the second when it is 6.
                        case 7:

                            // The filter string is built from an int, so it is a plain numeric
                            // comparison. When several rows share the number, only the first is
                            // checked.
                            DataRow[] widthEntryRows = tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.InterrTable].Select("Number = " + tableEntry);
                            // With no matching row, the width is not changed at all. Case 7 looks
                            // up the row before parsing, while cases 8, 9 and 20 parse first.
                            if (widthEntryRows.Length > 0 && mytools.GetXPDRInterrogationType(widthEntryRows[0][2].ToString()) != 6)
                            {
                                // Same one-or-two-value rule as cases 4 to 6.
                                if (fields.Length >= 4)
                                {
                                    if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d) && double.TryParse(fields[3], NumberStyles.Float, CultureInfo.InvariantCulture, out secondValue))
                                    {
                                        tpgeXPDRSDX.PulseVariable = 2;
                                        tpgeXPDRSDX.SetPulseVarWidth(tableEntry, d, secondValue, false);
                                    }
                                }
                                else
                                {
                                    if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                                    {
                                        tpgeXPDRSDX.PulseVariable = 2;
                                        tpgeXPDRSDX.SetPulseVarWidth(tableEntry, d, d, false);
                                    }
                                }
                            }
                            break;

                        case 8:

                            // Only a single value is accepted here; any fourth field is ignored.
                            if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                            {
                                DataRow[] entryRows = tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.InterrTable].Select("Number = " + tableEntry);
                                if (entryRows.Length > 0 && mytools.GetXPDRInterrogationType(entryRows[0][2].ToString()) != 6)
                                {
                                    tpgeXPDRSDX.PulseVariable = 3;
                                    tpgeXPDRSDX.SetPulseVarWidth(tableEntry, d, d, false);
                                }
                            }
                            break;

                        case 9:

                            if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                            {
                                DataRow[] entryRows = tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.InterrTable].Select("Number = " + tableEntry);
                                if (entryRows.Length > 0 && mytools.GetXPDRInterrogationType(entryRows[0][2].ToString()) == 6)
                                {
                                    tpgeXPDRSDX.PulseVariable = 2;
                                    tpgeXPDRSDX.SetPulseVarWidth(tableEntry, d, d, false);
                                }
                            }
                            break;

                        case 20:

                            if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                            {
                                DataRow[] entryRows = tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.InterrTable].Select("Number = " + tableEntry);
                                if (entryRows.Length > 0 && mytools.GetXPDRInterrogationType(entryRows[0][2].ToString()) == 6)
                                {
                                    tpgeXPDRSDX.PulseVariable = 3;
                                    tpgeXPDRSDX.SetPulseVarWidth(tableEntry, d, d, false);
                                }
                            }
                            break;

                    // Cases 10 to 14 and 21 set a pulse amplitude, selecting the pulse through
                    // PulseVariable: 10 gives 0 (P1), 11 gives 1 (P2), 12 gives 2 (P3), 13 gives 3
                    // (P4), 21 gives 4 (P5) and 14 gives 5 (P6), matching the names in their log
                    // messages.
                    case 10:

                        if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                        {
                            // The amplitude sent below is correctedVal, not d, and it is sent
                            // whether or not the check passes; a failed check only adds a log
                            // message. correctedVal starts at 0.0 in each call, since only one
                            // case runs per message.
                            if (!tpgeXPDRSDX.ValidPowerLevel(tableEntry, d, ref correctedVal))
                                TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P1.", false);
                            // A numeric value is sent with the level name of eXPDRSDXPulseLevel
                            // member 1 for both pairs of arguments.
                            tpgeXPDRSDX.PulseVariable = 0;
                            tpgeXPDRSDX.SetPulseVarAmplitude(tableEntry, Enum.GetName(typeof(eXPDRSDXPulseLevel), 1), correctedVal, Enum.GetName(typeof(eXPDRSDXPulseLevel), 1), correctedVal);
                        }
                        else
                        {
                            // A value that is not a number is passed through as the level name
                            // itself, with a deviation of 0.0.
                            tpgeXPDRSDX.PulseVariable = 0;
                            tpgeXPDRSDX.SetPulseVarAmplitude(tableEntry, fields[2], 0.0, fields[2], 0.0);
                        }

                        break;

                    // Same pattern as case 10, for P2.
                    case 11:

                        if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                        {
                            if (!tpgeXPDRSDX.ValidPowerLevel(tableEntry, d, ref correctedVal))
                                TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P2.", false);
                            tpgeXPDRSDX.PulseVariable = 1;
                            tpgeXPDRSDX.SetPulseVarAmplitude(tableEntry, Enum.GetName(typeof(eXPDRSDXPulseLevel), 1), correctedVal, Enum.GetName(typeof(eXPDRSDXPulseLevel), 1), correctedVal);
                        }
                        else
                        {
                            tpgeXPDRSDX.PulseVariable = 1;
                            tpgeXPDRSDX.SetPulseVarAmplitude(tableEntry, fields[2], 0.0, fields[2], 0.0);
                        }
                        break;

                    case 12:

                        if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                        {
                            if (!tpgeXPDRSDX.ValidPowerLevel(tableEntry, d, ref correctedVal))
                                TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P3.", false);
                            tpgeXPDRSDX.PulseVariable = 2;
                            tpgeXPDRSDX.SetPulseVarAmplitude(tableEntry, Enum.GetName(typeof(eXPDRSDXPulseLevel), 1), correctedVal, Enum.GetName(typeof(eXPDRSDXPulseLevel), 1), correctedVal);
                        }
                        else
                        {
                            tpgeXPDRSDX.PulseVariable = 2;
                            tpgeXPDRSDX.SetPulseVarAmplitude(tableEntry, fields[2], 0.0, fields[2], 0.0);
                        }

                        break;

                    case 13:

                        if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                        {
                            if (!tpgeXPDRSDX.ValidPowerLevel(tableEntry, d, ref correctedVal))
                                TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P4.", false);
                            tpgeXPDRSDX.PulseVariable = 3;
                            tpgeXPDRSDX.SetPulseVarAmplitude(tableEntry, Enum.GetName(typeof(eXPDRSDXPulseLevel), 1), correctedVal, Enum.GetName(typeof(eXPDRSDXPulseLevel), 1), correctedVal);
                        }
                        else
                        {
                            tpgeXPDRSDX.PulseVariable = 3;
                            tpgeXPDRSDX.SetPulseVarAmplitude(tableEntry, fields[2], 0.0, fields[2], 0.0);
                        }

                        break;

                    // Case 14 maps to PulseVariable 5 and case 21 to 4, so the command numbers do
                    // not follow the pulse order.
                    case 14:

                        if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                        {
                            if (!tpgeXPDRSDX.ValidPowerLevel(tableEntry, d, ref correctedVal))
                                TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P6.", false);
                            tpgeXPDRSDX.PulseVariable = 5;
                            tpgeXPDRSDX.SetPulseVarAmplitude(tableEntry, Enum.GetName(typeof(eXPDRSDXPulseLevel), 1), correctedVal, Enum.GetName(typeof(eXPDRSDXPulseLevel), 1), correctedVal);
                        }
                        else
                        {
                            tpgeXPDRSDX.PulseVariable = 5;
                            tpgeXPDRSDX.SetPulseVarAmplitude(tableEntry, fields[2], 0.0, fields[2], 0.0);
                        }

                        break;

                    // Same pattern as case 10, for P5.
                    case 21:

                        if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                        {
                            if (!tpgeXPDRSDX.ValidPowerLevel(tableEntry, d, ref correctedVal))
                                TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P5.", false);
                            tpgeXPDRSDX.PulseVariable = 4;
                            tpgeXPDRSDX.SetPulseVarAmplitude(tableEntry, Enum.GetName(typeof(eXPDRSDXPulseLevel), 1), correctedVal, Enum.GetName(typeof(eXPDRSDXPulseLevel), 1), correctedVal);
                        }
                        else
                        {
                            tpgeXPDRSDX.PulseVariable = 4;
                            tpgeXPDRSDX.SetPulseVarAmplitude(tableEntry, fields[2], 0.0, fields[2], 0.0);
                        }
                        break;

                    // Cases 15 to 19 and 22 set a pulse spacing with the same value for both
                    // arguments. Case 15 always applies and uses PulseVariable 1, while the others
                    // depend on the block mode read from column 1 of the entry's row.
                    case 15:

                        if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                        {
                            tpgeXPDRSDX.PulseVariable = 1;
                            tpgeXPDRSDX.SetPulseVarSpacing(tableEntry, d, d, false);
                        }
                        break;

                    case 16:

                        if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                        {
                            DataRow[] entryRows = tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.InterrTable].Select("Number = " + tableEntry);
                            // Cases 16 and 17 (PulseVariable 2 and 3) apply only when the block
                            // mode is not 0; cases 18, 19 and 22 (5, 6 and 4) only when it is 0. A
                            // spacing sent for the other mode is silently dropped.
                            if (entryRows.Length > 0 && mytools.GetSDXTxBlockMode(entryRows[0][1].ToString()) != 0)
                            {
                                tpgeXPDRSDX.PulseVariable = 2;
                                tpgeXPDRSDX.SetPulseVarSpacing(tableEntry, d, d, false);
                            }
                        }
                        break;

                    case 17:

                        if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                        {
                            DataRow[] entryRows = tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.InterrTable].Select("Number = " + tableEntry);
                            if (entryRows.Length > 0 && mytools.GetSDXTxBlockMode(entryRows[0][1].ToString()) != 0)
                            {
                                tpgeXPDRSDX.PulseVariable = 3;
                                tpgeXPDRSDX.SetPulseVarSpacing(tableEntry, d, d, false);
                            }
                        }
                        break;

                    // PulseVariable 5 for this command; see the block-mode rule at case 16.
                    case 18:

                        if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                        {
                            DataRow[] entryRows = tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.InterrTable].Select("Number = " + tableEntry);
                            if (entryRows.Length > 0 && mytools.GetSDXTxBlockMode(entryRows[0][1].ToString()) == 0)
                            {
                                tpgeXPDRSDX.PulseVariable = 5;
                                tpgeXPDRSDX.SetPulseVarSpacing(tableEntry, d, d, false);
                            }
                        }
                        break;

                    case 19:

                        if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                        {
                            DataRow[] entryRows = tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.InterrTable].Select("Number = " + tableEntry);
                            if (entryRows.Length > 0 && mytools.GetSDXTxBlockMode(entryRows[0][1].ToString()) == 0)
                            {
                                tpgeXPDRSDX.PulseVariable = 6;
                                tpgeXPDRSDX.SetPulseVarSpacing(tableEntry, d, d, false);
                            }
                        }

                        break;

                    // PulseVariable 4, used only in block mode 0.
                    case 22:

                        if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                        {
                            DataRow[] entryRows = tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.InterrTable].Select("Number = " + tableEntry);
                            if (entryRows.Length > 0 && mytools.GetSDXTxBlockMode(entryRows[0][1].ToString()) == 0)
                            {
                                tpgeXPDRSDX.PulseVariable = 4;
                                tpgeXPDRSDX.SetPulseVarSpacing(tableEntry, d, d, false);
                            }
                        }
                        break;

                    // The same deviation value is passed for both arguments.
                    case 23:
                            
                        if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                            tpgeXPDRSDX.SetAntennaPowerDeviation(tableEntry, d, d);

                        break;

                    // The first argument is the value after GetCoercionValue with 0.025, and the
                    // second is the value as received.
                    case 24:
                        
                        // The double-to-decimal cast throws OverflowException for NaN, infinity or
                        // a magnitude beyond decimal's range, and double.TryParse with
                        // NumberStyles.Float does accept "NaN" and "Infinity"; such input skips
                        // the final Set().
                        if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                            tpgeXPDRSDX.SetAntennaTimeDeviation(tableEntry, (double)mytools.GetCoercionValue((decimal)d, 0.025M), d);

                        break;
                    
                    // The same flag is passed for both SLS arguments.
                    case 25:
                       
                        if (bool.TryParse(fields[2], out flag))
                            tpgeXPDRSDX.SetPulseSLS(tableEntry, flag, flag);
                        break;

                        // Cases 26 to 29 set burst options on the page as a whole; the entry
                        // number is not passed, though a positive entry has already been selected
                        // above.
                        case 26:

                            if (bool.TryParse(fields[2], out flag))
                            tpgeXPDRSDX.SetBurstOperation(flag);

                        break;

                    case 27:
                       
                        if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                            tpgeXPDRSDX.SetBurstCount(d);
                        break;

                    case 28:
                        
                        if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                            tpgeXPDRSDX.SetBurstGap(d);

                        break;

                    // Like the other bool commands, only "true" or "false" (any case, surrounding
                    // spaces allowed) are accepted.
                    case 29:
                       
                        if (bool.TryParse(fields[2], out flag))
                            tpgeXPDRSDX.SetSDXModeSBurstSwitch(flag);

                        break;

                    // Passes the number from the message, not the entry number in field 0.
                    case 30:
                       
                        if (int.TryParse(fields[2], out entryNumbr))
                            tpgeXPDRSDX.SetEntrySync(entryNumbr);

                        break;

                    // Rebuilds the table: every row of the interrogation table is removed, the
                    // entry count from the message is applied, and entry 1 is synchronised. This
                    // order matters because the selection and sync run on an already empty table.
                    case 32:
                        
                        if (int.TryParse(fields[2], out entryNumbr))
                        {
                        // Any SetModeSTableEntry made earlier with this message's field 0 is
                        // undone here together with the rows.
                        tpgeXPDRSDX.dataSetSDX.Tables[(int)eXPDRSDXDataSetTables.InterrTable].Rows.Clear();
                        tpgeXPDRSDX.SetModeSTableEntry(entryNumbr);
                        tpgeXPDRSDX.SetEntrySync(1);
                        }
                        break;
                    // Sets interrogation power for the entry; there is no power-level check here,
                    // unlike the amplitude cases.
                    case 1:
                        
                            if (double.TryParse(fields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                                tpgeXPDRSDX.SetInterrPower(tableEntry, d);
                            break;

                        // The parsed flag is passed straight through; both branches send the same
                        // value that was parsed.
                        case 31:
                      
                            if (bool.TryParse(fields[2], out flag))
                            {
                                if (flag)
                                    tpgeXPDRSDX.SetInterrEnable(tableEntry, true);
                                else
                                    tpgeXPDRSDX.SetInterrEnable(tableEntry, false);
                            }
                            break;

                        // Same power-mode call as settings code 30, reached here through the table
                        // message format.
                        case 33:
                            
                            if (int.TryParse(fields[2], out entryNumbr))
                                tpgeXPDRSDX.SetDoublePowerMode(entryNumbr);
                            break;
                        // Unused command numbers are ignored, and the scenario is still signalled.
                        default:
                            break;
                    }
                }
            }
            // Reached after any non-throwing path, including a failed entry parse or a null page.
            doScenarioMember.Set();
        }

        /// <summary>
        /// Handles "command,value" messages for the interference signal, using command numbers from
        /// XpdrInterferenceCommand cast to byte. Unlike the other two handlers, it does not change
        /// the test mode, and it applies a command only while the "Transponder Test Menu" is the
        /// current menu.
        /// </summary>
        private void XPDRInterference_SetInterrogations(byte[] data)
        {
            double d = 0.0D;
            bool flag = false;

            if (tpgeXPDRSDX != null)
            {
                string[] fields = Encoding.ASCII.GetString(data, 0, data.Length).Split(',');
                // The command is converted before the menu check, so a bad command throws and
                // skips the final Set() even when no other menu would act on it.
                byte command = Convert.ToByte(fields[0]);
                // On any other menu the message is decoded but nothing is set.
                if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)
                {
                    switch (command)
                    {
                        // A command number that matches no case falls out of the switch with no
                        // action.
                        case (byte)XpdrInterferenceCommand.InterferenceOnOff:
                            if (bool.TryParse(fields[1], out flag))
                                tpgeXPDRSDX.SetInterferenceOnOff(flag);
                            break;

                        case (byte)XpdrInterferenceCommand.InterferencePRF:
                            if (double.TryParse(fields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                                tpgeXPDRSDX.SetInterferencePRF(d);
                            break;

                        case (byte)XpdrInterferenceCommand.InterferencePosition:
                            if (double.TryParse(fields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                                tpgeXPDRSDX.SetInterferencePosition(d);
                            break;

                        case (byte)XpdrInterferenceCommand.InterferenceP2Onoff:
                            if (bool.TryParse(fields[1], out flag))
                                tpgeXPDRSDX.SetInterferenceP2State(flag);
                            break;

                        case (byte)XpdrInterferenceCommand.InterferenceP2P1Spacing:
                            if (double.TryParse(fields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                                tpgeXPDRSDX.SetInterferenceP2Spacing(d);
                            break;

                        case (byte)XpdrInterferenceCommand.InterferenceP1Width:
                            if (double.TryParse(fields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                                tpgeXPDRSDX.SetInterferenceP1Width(d);
                            break;

                        case (byte)XpdrInterferenceCommand.InterferenceP2Width:
                            if (double.TryParse(fields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                                tpgeXPDRSDX.SetInterferenceP2Width(d);
                            break;

                        // A numeric level is sent directly with the name of eXPDRSDXPulseLevel
                        // member 1, without the power-level check used for table amplitudes. Text
                        // that is not a number is sent as the level name with 0.0.
                        case (byte)XpdrInterferenceCommand.InterferenceLevel:
                            if (double.TryParse(fields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                                tpgeXPDRSDX.SetInterferenceAmplitude(Enum.GetName(typeof(eXPDRSDXPulseLevel), 1), d);
                            else
                                tpgeXPDRSDX.SetInterferenceAmplitude(fields[1], 0.0);
                            break;
                    }
                }
            }
            // Signalled whether or not a command was applied.
            doScenarioMember.Set();
        }
    }
}
