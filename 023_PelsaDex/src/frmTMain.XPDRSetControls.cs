/*
 * Applies transponder-test settings that arrive as comma-separated ASCII messages to the
 * tpgeXPDRSDX page and, for frequency and power, to the generator controls. XPDR_SetControls
 * decodes the bytes and reads the first field as a byte message ID. Only while the current menu's
 * text is "Transponder Test Menu" does it dispatch on that ID, parse the remaining fields as
 * numbers, booleans or raw level names, and forward them to the page's setters. Most handlers
 * first force cboTestMode to index 0 unless it already sits at 0 or 4. Pulse handlers write
 * PulseVariable immediately before each SetPulseVar… call, and UPDATE_ES_LEVEL reads
 * GetPulseAmplitudeMode after each such write, so the setters act on whatever PulseVariable holds
 * at that moment. doScenarioMember.Set() is called at the end whether or not a handler ran,
 * provided nothing threw before it.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.ServiceProcess;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        /// <summary>
        /// Expects data to be ASCII text shaped as "&lt;id&gt;,&lt;field1&gt;[,&lt;field2&gt;...]",
        /// for example "&lt;id&gt;,2.5,3.0" for a two-value pulse setting or "&lt;id&gt;,2.5" for
        /// the single-value form. Field 1 is read by index in nearly every case, so a message
        /// consisting of the ID alone throws IndexOutOfRangeException once it reaches a handler.
        /// The exception skips the doScenarioMember.Set() call at the end. Fields past the third
        /// are never read. The first argument 0 given to every page setter here is passed through
        /// unchanged.
        /// </summary>
        private void XPDR_SetControls(byte[] data)
        {
            string txbuff;
            int tmpInt1;
            double tmpdbl1;
            double tmpdbl2;
            // These two must start at 0 because they are passed by ref to ValidPowerLevel, which
            // needs definitely assigned variables. They are fresh for each message, so an
            // amplitude handler that never gets a value from ValidPowerLevel forwards 0 for that
            // level.
            double tempDbl1 = 0;
            double tempDbl2 = 0;
            bool tmpBool1, tmpBool2;

            string[] tempSTRs;

            // When the page does not exist, the whole message is ignored, but control still falls
            // through to doScenarioMember.Set() below, so anything waiting on that signal is
            // released even though no setting changed.
            if (tpgeXPDRSDX != null)
            {
                // Decodes every byte of the buffer. ASCII decoding turns any byte above 127 into
                // '?', so a field containing such a byte fails the numeric and boolean parses
                // below and its handler drops the message.
                txbuff = System.Text.Encoding.ASCII.GetString(data, 0, data.Length);
                // Splitting does not trim fields. double.TryParse, int.TryParse and bool.TryParse
                // all accept surrounding spaces, so "x, 2.5" still parses. An empty field, as in
                // "x,,2.5", fails every parse. A trailing comma adds an empty last field, which
                // changes the field count that the two-value checks below depend on.
                tempSTRs = txbuff.Split(',');

                // Convert.ToByte throws FormatException for non-numeric text, including the empty
                // string that an empty buffer produces, and OverflowException for values outside
                // 0–255. Either exception leaves the method before doScenarioMember.Set() is
                // reached. Every case label below must therefore be a constant that fits in a
                // byte.
                byte rxMsg = System.Convert.ToByte(tempSTRs[0]);
                // Messages are applied only while the active entry of collectionMenus prints
                // exactly as "Transponder Test Menu". CompareTo is case-sensitive here, so any
                // other menu, or a differently cased title, drops the message. The scenario signal
                // at the end is still raised.
                if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)
                {
                    // IDs with no matching case fall out of the switch silently. Every early break
                    // inside a case also leaves the whole switch, not just the enclosing if, so a
                    // failed parse abandons the message at that point.
                    switch (rxMsg)
                    {
                        // Field 1 selects a Mode S table type as an integer. Parsing happens
                        // first, so a non-integer field leaves cboTestMode untouched. A parsed
                        // value of any size still forces the test mode before the range check
                        // below rejects it.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eSetTPGE_MSG_ID_TTG_SIUC_S_TABLE:

                            if (int.TryParse(tempSTRs[1], out tmpInt1))
                            {
                                // This pair of checks recurs throughout: any test-mode index other
                                // than 0 or 4 is reset to 0, and 0 or 4 is left as it is. For
                                // example, index 2 becomes 0, while index 4 stays 4. The reset
                                // happens even if the value later turns out to be rejected.
                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                // Only 0 through 11 inclusive are accepted, which also keeps the
                                // (byte) cast from wrapping. For example, 5 is sent as table type
                                // 5, while 12 or -1 is ignored with no message. The test-mode part
                                // of the condition repeats the invariant just enforced above.
                                if (((tmpInt1 >= 0) && (tmpInt1 <= 11)) && ((tpgeXPDRSDX.cboTestMode.SelectedIndex == (0)) || (tpgeXPDRSDX.cboTestMode.SelectedIndex == (4))))
                                    tpgeXPDRSDX.SetTTGModeSTableType(0, (byte)tmpInt1);
                            }

                            break;
                        // Variable-width handler. With three or more fields, fields 1 and 2 go to
                        // SetPulseVarWidth as two separate values. With exactly two fields, field
                        // 1 is sent twice. PulseVariable is written as the literal 28 here rather
                        // than through eSDXPulseVariable, and it is passed on unchanged.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eSetTPGE_MSG_ID_TTG_SIUC_VAR_WIDTH:
                            // The branch is chosen by field count alone, not by content.
                            // "<id>,2.5," splits into three fields with an empty third, takes this
                            // branch, fails the second parse and is dropped, whereas "<id>,2.5"
                            // takes the single-value branch and sends 2.5 twice.
                            if (tempSTRs.Length >= 3)
                            {
                                // The || short-circuits, so when field 1 fails, field 2 is never
                                // parsed. Both must parse before anything changes, so a half-valid
                                // message leaves the test mode and the pulse selection as they
                                // were.
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1) || !double.TryParse(tempSTRs[2], out tmpdbl2))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.PulseVariable = 28;
                                // Called only after PulseVariable has been written, so the two
                                // widths land on the pulse entry just selected. Reversing these
                                // two lines would apply the widths to whatever pulse the previous
                                // message left selected.
                                tpgeXPDRSDX.SetPulseVarWidth(0, tmpdbl1, tmpdbl2);
                            }

                            else
                            {
                                // Single-value form: only field 1 is validated, and the same
                                // number fills both width arguments in the call below. For
                                // example, "<id>,0.8" results in SetPulseVarWidth(0, 0.8, 0.8).
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.PulseVariable = 28;
                                tpgeXPDRSDX.SetPulseVarWidth(0, tmpdbl1, tmpdbl1);
                            }
                            break;
                        // Same two-form width handling as the previous case, but it selects
                        // eSDXPulseVariable.P1 before the call, so the widths are applied to that
                        // entry instead.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eSetTPGE_MSG_ID_TTG_SIULC_VAR_WIDTH:
                            if (tempSTRs.Length >= 3)
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1) || !double.TryParse(tempSTRs[2], out tmpdbl2))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P1));
                                tpgeXPDRSDX.SetPulseVarWidth(0, tmpdbl1, tmpdbl2);
                            }

                            else
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P1));
                                tpgeXPDRSDX.SetPulseVarWidth(0, tmpdbl1, tmpdbl1);
                            }
                            break;

                        // Fixed-width message for eSDXPulseVariable.P2. The parsing, the test-mode
                        // reset and the two-value versus one-value handling match the
                        // variable-width cases above; only the selected pulse entry differs.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_SIUC_FIXED_WIDTH:

                            if (tempSTRs.Length >= 3)
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1) || !double.TryParse(tempSTRs[2], out tmpdbl2))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P2));
                                tpgeXPDRSDX.SetPulseVarWidth(0, tmpdbl1, tmpdbl2);
                            }

                            else
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P2));
                                tpgeXPDRSDX.SetPulseVarWidth(0, tmpdbl1, tmpdbl1);
                            }
                            break;
                        // Fixed-width message for eSDXPulseVariable.P3. The structure matches the
                        // previous cases, with braces around the test-mode reset that do not
                        // change behaviour.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_SIULC_FIXED_WIDTH:
                            if (tempSTRs.Length >= 3)
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1) || !double.TryParse(tempSTRs[2], out tmpdbl2))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                {
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);
                                }

                                tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P3));
                                tpgeXPDRSDX.SetPulseVarWidth(0, tmpdbl1, tmpdbl2);
                            }
                            else
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                {
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);
                                }
                                
                                tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P3));
                                tpgeXPDRSDX.SetPulseVarWidth(0, tmpdbl1, tmpdbl1);
                            }
                            break;

                        // Takes only field 1. Any second field is ignored, and the same value is
                        // sent as both widths. The value is written to eSDXPulseVariable.P4,
                        // unless the interrogation-type check below stops it.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_SIULC_GEN_G_FIXED_WIDTH:

                            if (!double.TryParse(tempSTRs[1], out tmpdbl1))
                            {
                                break;
                            }

                            if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                            // Rejection by interrogation type comes after the test-mode reset, so
                            // a message refused here can still move cboTestMode from an index such
                            // as 2 to 0. It is refused with no log entry.
                            if (tpgeXPDRSDX.cboInterrType.SelectedIndex == (6)) // SIULC2 mode
                                break;

                            tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P4));
                            tpgeXPDRSDX.SetPulseVarWidth(0, tmpdbl1, tmpdbl1);
                            break;
                        // Mirror of the previous case: it acts only when cboInterrType is at index
                        // 6, and it writes the single width to eSDXPulseVariable.P3. When the
                        // index is anything else, the message is dropped after the test-mode
                        // reset.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_SIULC2_GEN_H_FIXED_WIDTH:

                            if (!double.TryParse(tempSTRs[1], out tmpdbl1))
                            {
                                break;
                            }

                            if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                            if (tpgeXPDRSDX.cboInterrType.SelectedIndex != (6)) // Not SIULC2 mode
                                break;

                            tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P3));
                            tpgeXPDRSDX.SetPulseVarWidth(0, tmpdbl1, tmpdbl1);
                            break;
                        // Also gated on cboInterrType index 6, like the previous case, but it
                        // targets eSDXPulseVariable.P4. In index 6 the P4 width can therefore be
                        // set only through this message, while the GEN_G fixed-width case refuses
                        // to write it.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_GIULC_GEN_H_FIXED_WIDTH:
                            if (!double.TryParse(tempSTRs[1], out tmpdbl1))
                            {
                                break;
                            }

                            if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                            if (tpgeXPDRSDX.cboInterrType.SelectedIndex != (6))
                                break;

                            tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P4));
                            tpgeXPDRSDX.SetPulseVarWidth(0, tmpdbl1, tmpdbl1);
                            break;
                        // Amplitude handler for eSDXPulseVariable.P1. Each level field is either a
                        // number, which is run through ValidPowerLevel and sent with the MID level
                        // name, or text, which is sent unchanged as the level name with amplitude
                        // 0. With two level fields this gives four combinations; with one field,
                        // one value fills both levels.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eSetTPGE_MSG_ID_TTG_SIUC_VAR_AMPLITUDE:

                            // Unlike the width cases, the test mode is reset before any field is
                            // parsed. Every message with this ID therefore changes the test mode,
                            // even when neither field is a number.
                            if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                            if (tempSTRs.Length >= 3) // Level Checking             // if length is 3 or more do level checking for both levels
                            {
                                if (double.TryParse(tempSTRs[1], out tmpdbl1)) // level 1 is a number
                                {
                                    // ValidPowerLevel receives the raw number and writes a
                                    // converted value into tempDbl1 through the ref argument. A
                                    // false result only logs a line through TTGInterface_Messages;
                                    // the handler still continues and forwards whatever tempDbl1
                                    // then holds. The raw tmpdbl1 is never forwarded.
                                    if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl1, ref tempDbl1)) //check level 1 value against Antenna Power Spec
                                        TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P1.", false);

                                    if (double.TryParse(tempSTRs[2], out tmpdbl2)) // level 2 is number
                                    {
                                        // The second level goes through the same check into
                                        // tempDbl2. Both checks in this case log identical text,
                                        // so the log line alone does not say which of the two
                                        // levels was out of range.
                                        if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl2, ref tempDbl2)) //check level 2 value against Antenna Power Spec
                                            TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P1.", false);

                                        tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P1));
                                        // Enum.GetName turns the MID member of eXPDRSDXPulseLevel
                                        // back into its name string, because SetPulseVarAmplitude
                                        // takes the level as text followed by its value. A numeric
                                        // level is always labelled MID.
                                        tpgeXPDRSDX.SetPulseVarAmplitude(0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl2);
                                    }
                                    else // level 2 is a string
                                    {
                                        tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P1));
                                        // Field 2 did not parse as a number, so its text goes
                                        // through verbatim as the second level name with a value
                                        // of 0. Whether that text is a level name the setter
                                        // accepts is not checked here.
                                        tpgeXPDRSDX.SetPulseVarAmplitude(0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1, tempSTRs[2], 0);
                                    }
                                }
                                else if (double.TryParse(tempSTRs[2], out tmpdbl2)) // level 1is string, level 2 is number
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl2, ref tempDbl2)) //check level 2 value against Antenna Power Spec
                                        TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P1.", false);

                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P1));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, tempSTRs[1], 0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl2);
                                }
                                else // level 1 and level 2 are strings
                                {
                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P1));
                                    // Neither field is numeric, so both texts pass straight
                                    // through as level names with zero values and no validation or
                                    // log entry.
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, tempSTRs[1], 0, tempSTRs[2], 0);
                                }
                            }
                            else // level checking only on one input
                            {
                                // With a single level field, the checked value in tempDbl1 fills
                                // both the first and the second level, so both levels end up
                                // identical.
                                if (double.TryParse(tempSTRs[1], out tmpdbl1))
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl1, ref tempDbl1)) //check value against Antenna Power Spec
                                        TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P1.", false);

                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P1));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1);
                                }
                                else
                                {
                                    if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                        tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P1));
                                    // A non-numeric single field is used as both level names. For
                                    // example, "<id>,X" gives SetPulseVarAmplitude(0, "X", 0, "X",
                                    // 0).
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, tempSTRs[1], 0, tempSTRs[1], 0);
                                }
                            }
                            break;
                        // Same four-way amplitude handling as the P1 case, targeting
                        // eSDXPulseVariable.P2. It also records field 1 in ESlevel whenever field
                        // 1 is numeric. ESlevel is then reused by the UPDATE_ES_LEVEL message.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_SIULC_VAR_AMPLITUDE:

                            if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                            if (tempSTRs.Length >= 3) // Level Checking             // if length is 3 or more do level checking for both levels
                            {
                                if (double.TryParse(tempSTRs[1], out tmpdbl1)) // level 1 is a number
                                {
                                    // ESlevel receives the raw parsed number, not the value
                                    // ValidPowerLevel writes to tempDbl1. The stored ES level can
                                    // therefore differ from the amplitude actually sent just
                                    // below. When field 1 is text, ESlevel keeps its previous
                                    // value.
                                    double.TryParse(tempSTRs[1], out ESlevel);

                                    if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl1, ref tempDbl1)) //check level 1 value against Antenna Power Spec
                                        TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P2.", false);

                                    if (double.TryParse(tempSTRs[2], out tmpdbl2)) // level 2 is number
                                    {
                                        if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl2, ref tempDbl2)) //check level 2 value against Antenna Power Spec
                                            TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P2.", false);

                                        tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P2));
                                        tpgeXPDRSDX.SetPulseVarAmplitude(0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl2);
                                    }
                                    else // level 2 is a string
                                    {
                                        tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P2));
                                        tpgeXPDRSDX.SetPulseVarAmplitude(0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1, tempSTRs[2], 0);
                                    }
                                }
                                else if (double.TryParse(tempSTRs[2], out tmpdbl2)) // level 1is string, level 2 is number
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl2, ref tempDbl2)) //check level 2 value against Antenna Power Spec
                                        TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P2.", false);

                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P2));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, tempSTRs[1], 0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl2);
                                }
                                else // level 1 and level 2 are strings
                                {
                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P2));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, tempSTRs[1], 0, tempSTRs[2], 0);
                                }
                            }
                            else // level checking only on one input
                            {
                                if (double.TryParse(tempSTRs[1], out tmpdbl1))
                                {
                                    // Same ESlevel capture for the single-field form. Only a
                                    // numeric field updates it.
                                    double.TryParse(tempSTRs[1], out ESlevel);

                                    if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl1, ref tempDbl1)) //check value against Antenna Power Spec
                                        TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P2.", false);

                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P2));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1);
                                }
                                else
                                {
                                    if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                        tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P2));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, tempSTRs[1], 0, tempSTRs[1], 0);
                                }
                            }
                            break;
                        
                        // Re-applies ESlevel to every pulse among P3, P2 and P4 whose amplitude
                        // mode is currently "VAR". Pulses in other modes are left alone. This
                        // message does not touch cboTestMode.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_UPDATE_ES_LEVEL:
                            // The parse result is ignored, and TryParse writes 0 into ESlevel when
                            // it fails. "<id>,abc" therefore clears the stored level to 0 and
                            // pushes 0 to every pulse that is in VAR mode.
                            double.TryParse(tempSTRs[1], out ESlevel);



                            // Each pulse is selected before GetPulseAmplitudeMode is read, because
                            // that read depends on the selection just made. The order is P3, then
                            // P2, then P4. The method leaves PulseVariable at P4 whether or not
                            // any amplitude was written, which becomes the starting selection for
                            // later messages.
                            tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P3));
                            if (String.Compare(tpgeXPDRSDX.GetPulseAmplitudeMode(0), "VAR") == 0)
                            {
                                // Both level names are the literal "VAR" and both values are
                                // ESlevel. For example, with ESlevel at -6, a P3 pulse in VAR mode
                                // receives ("VAR", -6, "VAR", -6).
                                tpgeXPDRSDX.SetPulseVarAmplitude(0, "VAR", ESlevel, "VAR", ESlevel);
                            }
                            tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P2));
                            if (String.Compare(tpgeXPDRSDX.GetPulseAmplitudeMode(0), "VAR") == 0)
                            {
                                tpgeXPDRSDX.SetPulseVarAmplitude(0, "VAR", ESlevel, "VAR", ESlevel);
                            }
                            tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P4));
                            if (String.Compare(tpgeXPDRSDX.GetPulseAmplitudeMode(0), "VAR") == 0)
                            {
                                tpgeXPDRSDX.SetPulseVarAmplitude(0, "VAR", ESlevel, "VAR", ESlevel);
                            }
                            break;

                        // Amplitude handler for eSDXPulseVariable.P3. The branching is the same as
                        // the P1 case; it does not capture ESlevel and logs text naming P3.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_SIULC_GEN_G_VAR_AMPLITUDE:

                            if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                            if (tempSTRs.Length >= 3) // Level Checking             // if length is 3 or more do level checking for both levels
                            {
                                if (double.TryParse(tempSTRs[1], out tmpdbl1)) // level 1 is a number
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl1, ref tempDbl1)) //check level 1 value against Antenna Power Spec
                                        TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P3.", false);

                                    if (double.TryParse(tempSTRs[2], out tmpdbl2)) // level 2 is number
                                    {
                                        if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl2, ref tempDbl2)) //check level 2 value against Antenna Power Spec
                                            TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P3.", false);

                                        tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P3));
                                        tpgeXPDRSDX.SetPulseVarAmplitude(0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl2);
                                    }
                                    else // level 2 is a string
                                    {
                                        tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P3));
                                        tpgeXPDRSDX.SetPulseVarAmplitude(0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1, tempSTRs[2], 0);
                                    }
                                }
                                else if (double.TryParse(tempSTRs[2], out tmpdbl2)) // level 1is string, level 2 is number
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl2, ref tempDbl2)) //check level 2 value against Antenna Power Spec
                                        TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P3.", false);

                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P3));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, tempSTRs[1], 0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl2);
                                }
                                else // level 1 and level 2 are strings
                                {
                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P3));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, tempSTRs[1], 0, tempSTRs[2], 0);
                                }
                            }
                            else // level checking only on one input
                            {
                                if (double.TryParse(tempSTRs[1], out tmpdbl1))
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl1, ref tempDbl1)) //check value against Antenna Power Spec
                                        TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P3.", false);

                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P3));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1);
                                }
                                else
                                {
                                    if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                        tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P3));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, tempSTRs[1], 0, tempSTRs[1], 0);
                                }
                            }
                            break;
                        // Amplitude handler for eSDXPulseVariable.P4, with the same
                        // numeric-or-text handling of one or two level fields. Numeric levels are
                        // labelled MID after the ValidPowerLevel check.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_SIULC_GEN_H_VAR_AMPLITUDE:

                            if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                            if (tempSTRs.Length >= 3) // Level Checking             // if length is 3 or more do level checking for both levels
                            {
                                if (double.TryParse(tempSTRs[1], out tmpdbl1)) // level 1 is a number
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl1, ref tempDbl1)) //check level 1 value against Antenna Power Spec
                                        TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P4.", false);

                                    if (double.TryParse(tempSTRs[2], out tmpdbl2)) // level 2 is number
                                    {
                                        if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl2, ref tempDbl2)) //check level 2 value against Antenna Power Spec
                                            TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P4.", false);

                                        tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P4));
                                        tpgeXPDRSDX.SetPulseVarAmplitude(0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl2);
                                    }
                                    else // level 2 is a string
                                    {
                                        tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P4));
                                        tpgeXPDRSDX.SetPulseVarAmplitude(0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1, tempSTRs[2], 0);
                                    }
                                }
                                else if (double.TryParse(tempSTRs[2], out tmpdbl2)) // level 1is string, level 2 is number
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl2, ref tempDbl2)) //check level 2 value against Antenna Power Spec
                                        TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P4.", false);

                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P4));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, tempSTRs[1], 0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl2);
                                }
                                else // level 1 and level 2 are strings
                                {
                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P4));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, tempSTRs[1], 0, tempSTRs[2], 0);
                                }
                            }
                            else // level checking only on one input
                            {
                                if (double.TryParse(tempSTRs[1], out tmpdbl1))
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl1, ref tempDbl1)) //check value against Antenna Power Spec
                                        TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P4.", false);

                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P4));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1);
                                }
                                else
                                {
                                    if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                        tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P4));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, tempSTRs[1], 0, tempSTRs[1], 0);
                                }
                            }
                            break;
                        // Amplitude handler for eSDXPulseVariable.P6. Nothing in this case checks
                        // cboInterrType, unlike the GIULC fixed-width message, which runs only at
                        // index 6.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_GIULC_GEN_H_VAR_AMPLITUDE:

                            if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                            if (tempSTRs.Length >= 3) // Level Checking             // if length is 3 or more do level checking for both levels
                            {
                                if (double.TryParse(tempSTRs[1], out tmpdbl1)) // level 1 is a number
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl1, ref tempDbl1)) //check level 1 value against Antenna Power Spec
                                        TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P6.", false);

                                    if (double.TryParse(tempSTRs[2], out tmpdbl2)) // level 2 is number
                                    {
                                        if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl2, ref tempDbl2)) //check level 2 value against Antenna Power Spec
                                            TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P6.", false);

                                        tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P6));
                                        tpgeXPDRSDX.SetPulseVarAmplitude(0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl2);
                                    }
                                    else // level 2 is a string
                                    {
                                        tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P6));
                                        tpgeXPDRSDX.SetPulseVarAmplitude(0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1, tempSTRs[2], 0);
                                    }
                                }
                                else if (double.TryParse(tempSTRs[2], out tmpdbl2)) // level 1is string, level 2 is number
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl2, ref tempDbl2)) //check level 2 value against Antenna Power Spec
                                        TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P6.", false);

                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P6));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, tempSTRs[1], 0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl2);
                                }
                                else // level 1 and level 2 are strings
                                {
                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P6));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, tempSTRs[1], 0, tempSTRs[2], 0);
                                }
                            }
                            else // level checking only on one input
                            {
                                if (double.TryParse(tempSTRs[1], out tmpdbl1))
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl1, ref tempDbl1)) //check value against Antenna Power Spec
                                        TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P6.", false);

                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P6));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1);
                                }
                                else
                                {
                                    if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                        tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P6));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, tempSTRs[1], 0, tempSTRs[1], 0);
                                }
                            }
                            break;

                        // Amplitude handler for eSDXPulseVariable.P5. It follows the same four-way
                        // branching, and its log text names P5.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_SIULC2_GEN_G_VAR_AMPLITUDE:


                            if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                            if (tempSTRs.Length >= 3) // Level Checking             // if length is 3 or more do level checking for both levels
                            {
                                if (double.TryParse(tempSTRs[1], out tmpdbl1)) // level 1 is a number
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl1, ref tempDbl1)) //check level 1 value against Antenna Power Spec
                                        TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P5.", false);

                                    if (double.TryParse(tempSTRs[2], out tmpdbl2)) // level 2 is number
                                    {
                                        if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl2, ref tempDbl2)) //check level 2 value against Antenna Power Spec
                                            TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P5.", false);

                                        tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P5));
                                        tpgeXPDRSDX.SetPulseVarAmplitude(0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl2);
                                    }
                                    else // level 2 is a string
                                    {
                                        tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P5));
                                        tpgeXPDRSDX.SetPulseVarAmplitude(0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1, tempSTRs[2], 0);
                                    }
                                }
                                else if (double.TryParse(tempSTRs[2], out tmpdbl2)) // level 1is string, level 2 is number
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl2, ref tempDbl2)) //check level 2 value against Antenna Power Spec
                                        TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P5.", false);

                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P5));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, tempSTRs[1], 0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl2);
                                }
                                else // level 1 and level 2 are strings
                                {
                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P5));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, tempSTRs[1], 0, tempSTRs[2], 0);
                                }
                            }
                            else // level checking only on one input
                            {
                                if (double.TryParse(tempSTRs[1], out tmpdbl1))
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(0, tmpdbl1, ref tempDbl1)) //check value against Antenna Power Spec
                                        TTGInterface_Messages(DateTime.Now.ToString() + " - Invalid Power Level Deviation Value for P5.", false);

                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P5));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1, Enum.GetName(typeof(TPGEUtilities.eXPDRSDXPulseLevel), (int)(TPGEUtilities.eXPDRSDXPulseLevel.MID)), tempDbl1);
                                }
                                else
                                {
                                    if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                        tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                    tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P5));
                                    tpgeXPDRSDX.SetPulseVarAmplitude(0, tempSTRs[1], 0, tempSTRs[1], 0);
                                }
                            }
                            break;
                        // Spacing handlers follow the width pattern: both fields must parse in the
                        // three-field form, while the two-field form sends field 1 twice. They
                        // select the pulse, then call SetPulseVarSpacing. This case uses
                        // eSDXPulseVariable.P2.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eSetTPGE_MSG_ID_TTG_SIUC_VAR_SPACING:

                            if (tempSTRs.Length >= 3)
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1) || !double.TryParse(tempSTRs[2], out tmpdbl2))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P2));
                                tpgeXPDRSDX.SetPulseVarSpacing(0, tmpdbl1, tmpdbl2);
                            }

                            else
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P2));
                                tpgeXPDRSDX.SetPulseVarSpacing(0, tmpdbl1, tmpdbl1);
                            }
                            break;
                        // Variable spacing applied to eSDXPulseVariable.P3, otherwise identical to
                        // the previous case.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_SIULC_VAR_SPACING:
                            if (tempSTRs.Length >= 3)
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1) || !double.TryParse(tempSTRs[2], out tmpdbl2))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P3));
                                tpgeXPDRSDX.SetPulseVarSpacing(0, tmpdbl1, tmpdbl2);
                            }

                            else
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P3));
                                tpgeXPDRSDX.SetPulseVarSpacing(0, tmpdbl1, tmpdbl1);
                            }
                            break;
                        // Fixed spacing written to eSDXPulseVariable.P4. Apart from the pulse
                        // chosen, it is handled exactly like the variable spacing cases.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eSetTPGE_MSG_ID_TTG_SIUC_FIXED_SPACING:

                            if (tempSTRs.Length >= 3)
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1) || !double.TryParse(tempSTRs[2], out tmpdbl2))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P4));
                                tpgeXPDRSDX.SetPulseVarSpacing(0, tmpdbl1, tmpdbl2);
                            }

                            else
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);
                                
                                tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P4));
                                tpgeXPDRSDX.SetPulseVarSpacing(0, tmpdbl1, tmpdbl1);
                            }
                            break;
                        // Fixed spacing written to eSDXPulseVariable.P6, with the same
                        // parse-then-reset-then-select order.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_SIULC_FIXED_SPACING:

                            if (tempSTRs.Length >= 3)
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1) || !double.TryParse(tempSTRs[2], out tmpdbl2))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P6));
                                tpgeXPDRSDX.SetPulseVarSpacing(0, tmpdbl1, tmpdbl2);
                            }
                            else
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P6));
                                tpgeXPDRSDX.SetPulseVarSpacing(0, tmpdbl1, tmpdbl1);
                            }
                            break;
                        // Variable spacing for this message selects pulse index 6, written as a
                        // literal rather than an eSDXPulseVariable member. The literal is passed
                        // to PulseVariable unchanged.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_GIULC_VAR_SPACING:
                            if (tempSTRs.Length >= 3)
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1) || !double.TryParse(tempSTRs[2], out tmpdbl2))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.PulseVariable = 6;
                                tpgeXPDRSDX.SetPulseVarSpacing(0, tmpdbl1, tmpdbl2);
                            }

                            else
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.PulseVariable = 6;
                                tpgeXPDRSDX.SetPulseVarSpacing(0, tmpdbl1, tmpdbl1);
                            }
                            break;
                        // Variable spacing written to eSDXPulseVariable.P5.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_SIULC_GEN_G_VAR_SPACING:

                            if (tempSTRs.Length >= 3)
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1) || !double.TryParse(tempSTRs[2], out tmpdbl2))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P5));
                                tpgeXPDRSDX.SetPulseVarSpacing(0, tmpdbl1, tmpdbl2);
                            }

                            else
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.PulseVariable = ((int)(TPGEUtilities.eSDXPulseVariable.P5));
                                tpgeXPDRSDX.SetPulseVarSpacing(0, tmpdbl1, tmpdbl1);
                            }
                            break;
                        // Antenna power deviation takes one or two numbers like the width cases.
                        // It sets no PulseVariable, so SetAntennaPowerDeviation does not depend on
                        // the selection left by an earlier message.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_SETUP_ANTENNA_DEVIATION:

                            if (tempSTRs.Length >= 3)
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1) || !double.TryParse(tempSTRs[2], out tmpdbl2))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.SetAntennaPowerDeviation(0, tmpdbl1, tmpdbl2);
                            }
                            else
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.SetAntennaPowerDeviation(0, tmpdbl1, tmpdbl1);
                            }
                            break;
                        // Time deviation counterpart of the previous case, with the same
                        // one-or-two-value rule and no pulse selection.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_SETUP_TIME_DEVIATION:
                            if (tempSTRs.Length >= 3)
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1) || !double.TryParse(tempSTRs[2], out tmpdbl2))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.SetAntennaTimeDeviation(0, tmpdbl1, tmpdbl2);
                            }
                            else
                            {
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1))
                                {
                                    break;
                                }

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.SetAntennaTimeDeviation(0, tmpdbl1, tmpdbl1);
                            }
                            break;

                        // Sets one power value on all generators at once. It does not reset
                        // cboTestMode; instead it reads the test mode to decide which antenna
                        // switch setting goes with the power.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_HALF_POWER:
                            if(!double.TryParse(tempSTRs[1], out tmpdbl1))
                                break;

                            // tmpdbl1 is passed by ref, so SetTopAntennaPower may replace it. The
                            // array and the switch calculation on the following lines both use the
                            // value as it stands after this call, which is why this call must come
                            // first.
                            tpgeXPDRSDX.SetTopAntennaPower(ref tmpdbl1);
                            // Six copies of the same power value, one per array slot, handed to
                            // SetXPDRGensPower together.
                            double[] tmGenPowers = new double[] { tmpdbl1, tmpdbl1, tmpdbl1, tmpdbl1, tmpdbl1, tmpdbl1 };
                            // At test-mode index 4 the switch argument is fixed at 0. At any other
                            // index it comes from mytools.GetAntennaPwrSwitch, which takes
                            // TxReleaseNumber, the Ready25ByEProcessor entry for the current
                            // WhichEProcessor, the power value and 0.
                            SetXPDRGensPower(tmGenPowers, (tpgeXPDRSDX.cboTestMode.SelectedIndex == (4)) ? (0)
                                                                                                                    : mytools.GetAntennaPwrSwitch(TxReleaseNumber, Ready25ByEProcessor[(int)WhichEProcessor], tmpdbl1, 0));
                            break;

                        // Needs a boolean word in field 1. bool.TryParse accepts "true" or "false"
                        // in any letter case, but "1" or "on" fail, and the message is then
                        // dropped.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_SUPPRESSION_STATE:
                            if (!bool.TryParse(tempSTRs[1], out tmpBool1))
                                break;
                            tpgeXPDRSDX.SetSuppression(tmpBool1);
                            break;

                        // The suppression percentage is forwarded as parsed. No range check or
                        // test-mode reset happens in this method.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_SUPPRESSION_PERCENT:

                            if (!double.TryParse(tempSTRs[1], out tmpdbl1))
                                break;

                            tpgeXPDRSDX.SetSuppressionPerc(tmpdbl1);
                            break;

                        // Two boolean flags for SetPulseSLS. Both must parse in the three-field
                        // form; the single-field form repeats field 1 for both flags. The test
                        // mode is reset only after parsing succeeds.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_FLTR_STATE:

                            if (tempSTRs.Length >= 3)
                            {
                                if (!bool.TryParse(tempSTRs[1], out tmpBool1) || !bool.TryParse(tempSTRs[2], out tmpBool2))
                                    break;

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.SetPulseSLS(0, tmpBool1, tmpBool2);
                            }
                            else
                            {
                                if (!bool.TryParse(tempSTRs[1], out tmpBool1))
                                    break;

                                if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                    tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                                tpgeXPDRSDX.SetPulseSLS(0, tmpBool1, tmpBool1);
                            }
                            break;
                        // PRF is sent straight to SetPRF after parsing, with no test-mode reset
                        // and no pulse selection.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_PRF:

                            if (!double.TryParse(tempSTRs[1], out tmpdbl1))
                                break;

                            tpgeXPDRSDX.SetPRF(0, tmpdbl1);
                            break;

                        // Turns the scope setting on or off from a boolean field; an unparseable
                        // field changes nothing.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_SET_SCOPE_TTG_MODE:
                            if (!bool.TryParse(tempSTRs[1], out tmpBool1))
                                break;

                            tpgeXPDRSDX.SetScope(tmpBool1);
                            break;
                        // Scope offset relative to the interrogation, forwarded as parsed with no
                        // range check.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_SET_SCOPE_OFFSET_TTG_MODE:
                            if (!double.TryParse(tempSTRs[1], out tmpdbl1))
                                break;

                            tpgeXPDRSDX.SetScopeInterrOffset(tmpdbl1);
                            break;
                        // Field 1 is forwarded as raw text and is never parsed. Because the
                        // message was split on commas, table data containing a comma reaches
                        // SetTTGModeSTableData only up to its first comma, and the rest of the
                        // data is ignored.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_MODE_S_TABLE_DATA:

                            if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                            tpgeXPDRSDX.SetTTGModeSTableData(0, tempSTRs[1]);

                            break;

                        // Boolean sync flag for SetPulseSync. The test mode is reset only once the
                        // flag has parsed.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_SYNC_SYNC:

                            if (!bool.TryParse(tempSTRs[1], out tmpBool1))
                                break;

                            if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                            tpgeXPDRSDX.SetPulseSync(0, tmpBool1);
                            break;

                        // Single width for SetPulseWidth. No PulseVariable is written, so the call
                        // does not depend on the pulse selection.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_TTG_FT_WIDTH:

                            if (!double.TryParse(tempSTRs[1], out tmpdbl1))
                                break;

                            if ((tpgeXPDRSDX.cboTestMode.SelectedIndex != (0)) && (tpgeXPDRSDX.cboTestMode.SelectedIndex != (4)))
                                tpgeXPDRSDX.cboTestMode.SelectedIndex = (0);

                            tpgeXPDRSDX.SetPulseWidth(0, tmpdbl1);
                            break;


                        // Unlike most cases, a non-numeric field is not dropped: it sets the top
                        // cable loss to 0.
                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_UPDATE_CAB_LOSS: //30

                            tpgeXPDRSDX.numCabLoss.Value = double.TryParse(tempSTRs[1], out tmpdbl1) ? tmpdbl1 : 0;
                            // Reads the value back from the control instead of reusing tmpdbl1, so
                            // AntennaTopCableLoss matches whatever numCabLoss holds after the
                            // assignment.
                            AntennaTopCableLoss = tpgeXPDRSDX.numCabLoss.Value;
                            break;

                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_UPDATE_CAB_LOSS_BOT: //31

                            // Bottom cable loss uses the same fallback to 0 but, unlike the top
                            // value, is not copied into a field.
                            tpgeXPDRSDX.numCabLossBot.Value = double.TryParse(tempSTRs[1], out tmpdbl1) ? tmpdbl1 : 0;
                            break;

                        case (int)InputMsgIDs.eTouchScreenMsgIDs.eTPGE_MSG_ID_SET_FREQUENCY: //32

                                // A non-numeric frequency drops the message before any generator
                                // is touched, so generators never end up with mixed frequencies
                                // from one message.
                                if (!double.TryParse(tempSTRs[1], out tmpdbl1))
                                break;

                            // All six generators on tpgeTransponder receive the same frequency,
                            // one by one from Gen A to Gen F. They are updated before the ITable
                            // check and the SDX page below.
                            tpgeTransponder.SetFrequency("Gen A", tmpdbl1);
                            tpgeTransponder.SetFrequency("Gen B", tmpdbl1);
                            tpgeTransponder.SetFrequency("Gen C", tmpdbl1);
                            tpgeTransponder.SetFrequency("Gen D", tmpdbl1);
                            tpgeTransponder.SetFrequency("Gen E", tmpdbl1);
                            tpgeTransponder.SetFrequency("Gen F", tmpdbl1);

                            // TTG7000_XPDRMode_GensFrequency runs only when ITable holds at least
                            // one entry. It comes after the six SetFrequency calls, so it sees the
                            // new generator frequencies.
                            if (tpgeXPDRSDX.ITable.Count > 0) {
                                TTG7000_XPDRMode_GensFrequency();
                            }
                            // The SDX page is given the frequency last, after the generators and
                            // the optional ITable step.
                            tpgeXPDRSDX.SetFrequency(tmpdbl1);

                            break;
                    }
                }
            }
            // Raised after every message that did not throw, including ones that were ignored
            // because of the menu, a null page, an unknown ID or a failed parse.
            doScenarioMember.Set();
        }

    }
}
