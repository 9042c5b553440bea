/*
 * Applies remotely sent double-interrogation settings to a pair of transponder test generators,
 * and moves between the menu pages that show them. XPDRDBL_SetInterrogations decodes one ASCII,
 * comma-separated message made of a generator number, a state code, a value and an optional second
 * value. It then picks one tpgeXPDRSDX setter by the state code. Most pulse setters are preceded
 * by an assignment to the shared PulseVariable property, which chooses the pulse the following
 * call edits. Several cases first read this generator's row in the tpgeXPDRSDX data table at index
 * 13 and act only for one interrogation type. The method ends by calling Set on doScenarioMember
 * whether or not anything was applied, unless parsing throws first.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using AlvaLor;
using TPGEMessage;
using SoltaVel;
using DorbeVan;
using TPGEUtilities;


using CYVIDOR;


namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// Builds the transponder main pages through CreateTTGXPDRMainPage, selects the page named
        /// "Double Interrogation Menu", and completes the move with ProceedMovetoPage. The page
        /// name is a literal string, so renaming that page elsewhere breaks this navigation without
        /// any compile error. The calls run in this order: the named page is selected only after
        /// the page-building call, and the move itself comes last.
        /// </summary>
        private void MoveToXPDRDBLMenu()
        {
            CreateTTGXPDRMainPage();
            GoToPageName("Double Interrogation Menu");
            ProceedMovetoPage();
        }

        /// <summary>
        /// Routes a request to show the double-interrogation screen. When some menu is active and
        /// it is not the transponder test menu, control goes to MoveToSDX2000Menu; otherwise the
        /// pending page move is completed directly with ProceedMovetoPage.
        /// </summary>
        public void XPDRDBLGoto()
        {
            // The currentMenu >= 0 test comes first, so the && short-circuit keeps a negative
            // index out of collectionMenus; with no active menu, for example currentMenu of -1,
            // the else branch runs. CompareTo returns 0 only for a matching string, so any other
            // menu name, including one that differs only in letter case, selects the SDX-2000 menu
            // path.
            if (currentMenu >= 0 && collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") != 0)
                MoveToSDX2000Menu();
            else
                ProceedMovetoPage();
        }
        #region SDX-2000 Setup (Modern Kernel)
        /// <summary>
        /// This function will set the configuration of the two transponder test generators, which is the same for both transponder A/C and B/D pairs.
        /// </summary>
        /// <param name="data">The byte data that contains the data which will be parsed and applied to the module desired.</param>
        private void XPDRDBL_SetInterrogations(byte[] data)
        {
            // These locals hold the parsed fields of one message: myP1 and myP3 take the first and
            // second numeric values, and myP2 and myP4 receive the levels that ValidPowerLevel
            // writes back. The expected text is generator,state,value with an optional fourth
            // value, for example "1,S,0.8" or "2,S,0.8,0.9" where S is the numeric state code. A
            // lone value is usually applied to both arguments of a setter that takes two.
            byte myState = 0;
            int val = 0;
            int whichITable = 0;
            double incomingValue = 0.0;
            double myP1 = 0.0;
            double myP3 = 0.0;
            double myP2 = 0.0;
            double myP4 = 0.0;
            bool tmpBool = false;
            bool tmpBool2 = false;

            // Make sure the XPDRSDX object is initialized
            if (tpgeXPDRSDX != null)
            {
                // Unlike XPDRDBLGoto, this test indexes collectionMenus without checking
                // currentMenu >= 0, so the method expects a valid current menu whenever the
                // generator object exists. On the transponder test menu, the test-mode combo box
                // is put on index 1 before any value is applied.
                if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)
                {
                    // The assignment is made only when the combo box shows a different entry, so
                    // an index that is already 1 is left alone at this point.
                    if (tpgeXPDRSDX.cboTestMode.SelectedIndex != 1)
                        tpgeXPDRSDX.cboTestMode.SelectedIndex = 1;
                }

                // Parse the data, the first byte is the iTable number... minus 1 so that it is 0 indexed (0 = Gen A, 1 = Gen C / 0 = Gen B, 1 = Gen D).
                String testString = System.Text.Encoding.ASCII.GetString(data, 0, data.Length);
                // The bytes are decoded as ASCII, so any byte above 127 becomes '?' and fails the
                // numeric parses below. Split keeps empty fields, so a trailing comma counts:
                // "1,S,0.8," yields four fields with an empty fourth. In the two-value cases that
                // empty field fails to parse, and nothing is applied.
                string[] splits = testString.Split(',');
                // If the generator field is not an integer, no setting changes and execution falls
                // through to the Set call at the end, so doScenarioMember is still signalled.
                if (Int32.TryParse(splits[0], out whichITable))
                {
                    // Converts the one-based generator number to the index passed to every setter:
                    // "1" gives 0 and "2" gives 1. No range check follows, so "0" becomes -1 and
                    // is handed on unchanged; the Frequency case treats any nonzero index as the
                    // second generator pair.
                    whichITable -= 1;
                    if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)
                    {
                        // Once the generator number has parsed, the combo index is set to 1 again
                        // whenever the table at index 13 holds fewer than two rows, even if the
                        // earlier check already left it at 1.
                        if (tpgeXPDRSDX.dataSetSDX.Tables[13].Rows.Count < 2)
                            tpgeXPDRSDX.cboTestMode.SelectedIndex = 1;
                    }
                    // Convert.ToByte throws FormatException for a non-numeric state field and
                    // OverflowException for a value outside 0 to 255. A message with no comma has
                    // no splits[1] at all. Each of these ends the method before the Set call at
                    // the end, and every case below also reads splits[2] without a length check.
                    myState = Convert.ToByte(splits[1]);
                    // Each case reads its values from splits[2] and, where a setter takes two
                    // values, from splits[3]. A state code that matches no case applies nothing. A
                    // value that fails its TryParse is ignored, which leaves the generator setting
                    // as it was.
                    switch (myState)
                    {
                        case (byte)eSDXDBLState.STABLE_TYPE: //Stable type
                            // Get the parameter that was passed.
                            // Parse the value
                            if (Int32.TryParse(splits[2], out val))
                            {
                                // The int is narrowed with a byte cast that wraps in the default
                                // unchecked context, so values outside 0 to 255 change: 300
                                // becomes 44 and -1 becomes 255.
                                tpgeXPDRSDX.SetTTGModeSTableType(whichITable, (byte)val);
                            }
                            break;
                        case (byte)eSDXDBLState.PRF:
                            // Get the parameter that was passed.
                            // Parse the value
                            if (Double.TryParse(splits[2], out incomingValue))
                            {
                                // Double.TryParse here follows the current culture's number
                                // format. Because the message is split on commas, no value can
                                // carry a comma of its own.
                                tpgeXPDRSDX.SetPRF(whichITable, incomingValue);
                            }
                            break;
                        case (byte)eSDXDBLState.PULSE_SYNC:
                            // Get the parameter that was passed.
                            // Parse the value
                            if (Boolean.TryParse(splits[2], out tmpBool))
                            {
                                // Boolean.TryParse accepts only "True" or "False" in any letter
                                // case, with surrounding white space allowed. "1" or "0" fail and
                                // leave pulse sync unchanged.
                                tpgeXPDRSDX.SetPulseSync(whichITable, tmpBool);
                            }
                            break;
                        case (byte)eSDXDBLState.PULSE_WIDTH: //Pulse Width
                            // Get the parameter that was passed.
                            // Parse the values
                            if (Double.TryParse(splits[2], out incomingValue))
                            {
                                // Sets the selected generator's pulse width from the single value;
                                // this case never reads a fourth field.
                                tpgeXPDRSDX.SetPulseWidth(whichITable, incomingValue);
                            }
                            break;
                        case (byte)eSDXDBLState.PStable: //P
                            // This is the only case that passes its field unparsed: splits[2] goes
                            // to SetTTGModeSTableData as text. Because the whole message was split
                            // on commas, only the text up to the next comma arrives here, and
                            // anything after it in splits[3] and beyond is not used.
                            tpgeXPDRSDX.SetTTGModeSTableData(whichITable, splits[2]);
                            break;
                        // The width cases share one pattern. With four or more fields, the third
                        // and fourth values are applied as a pair; with three fields, the single
                        // value is used for both arguments. This state sets PulseVariable to the
                        // All member rather than to a single pulse member.
                        case (byte)eSDXDBLState.P1_WIDTH: //P1 Width
                            // Get the parameter that was passed.
                            // Parse the value
                            if (splits.Length >= 4)
                            {
                                // Both fields must parse or nothing is applied. "1,S,0.8,0.9"
                                // sends 0.8 and 0.9, while "1,S,0.8,x" leaves the widths untouched
                                // rather than falling back to the single-value form. Fields after
                                // the fourth are ignored.
                                if (Double.TryParse(splits[2], out myP1) && Double.TryParse(splits[3], out myP3))
                                {
                                    // SetPulseVarWidth takes no pulse argument, so the pulse it
                                    // edits is chosen through PulseVariable. Keep each assignment
                                    // directly before its setter call, as every branch in this
                                    // method does.
                                    tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.All;
                                    tpgeXPDRSDX.SetPulseVarWidth(whichITable, myP1, myP3, false);
                                }
                            }
                            else
                            {
                                // With exactly three fields, "1,S,0.8" applies 0.8 as both values
                                // of the pair.
                                if (Double.TryParse(splits[2], out myP1))
                                {
                                    tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.All;
                                    tpgeXPDRSDX.SetPulseVarWidth(whichITable, myP1, myP1, false);
                                }
                            }
                            break;
                        // The state and the pulse member carry different numbers here: P2_WIDTH
                        // selects the P1 member of eSDXPulseVariable, and P3_WIDTH below selects
                        // P2. Keep this mapping in mind when adding cases, since the setter only
                        // sees PulseVariable.
                        case (byte)eSDXDBLState.P2_WIDTH:
                            // Get the parameter that was passed.
                            // Parse the value
                            if (splits.Length >= 4)
                            {
                                if (Double.TryParse(splits[2], out myP1) && Double.TryParse(splits[3], out myP3))
                                {
                                    tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P1;
                                    tpgeXPDRSDX.SetPulseVarWidth(whichITable, myP1, myP3, false);
                                }
                            }
                            else
                            {
                                if (Double.TryParse(splits[2], out myP1))
                                {
                                    tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P1;
                                    tpgeXPDRSDX.SetPulseVarWidth(whichITable, myP1, myP1, false);
                                }
                            }
                            break;
                        // P3_WIDTH selects the P2 pulse member and handles a pair or a single
                        // value exactly as P2_WIDTH does.
                        case (byte)eSDXDBLState.P3_WIDTH:
                            // Get the parameter that was passed.
                            // Parse the value
                            if (splits.Length >= 4)
                            {
                                if (Double.TryParse(splits[2], out myP1) && Double.TryParse(splits[3], out myP3))
                                {
                                    tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P2;
                                    tpgeXPDRSDX.SetPulseVarWidth(whichITable, myP1, myP3, false);
                                }
                            }
                            else
                            {
                                if (Double.TryParse(splits[2], out myP1))
                                {
                                    tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P2;
                                    tpgeXPDRSDX.SetPulseVarWidth(whichITable, myP1, myP1, false);
                                }
                            }
                            break;
                        // The amplitude cases treat each field in one of two ways. A numeric field
                        // is run through ValidPowerLevel, and the result is sent with the name of
                        // the Standard pulse level. A non-numeric field is passed as the level
                        // name itself, with a deviation of 0. With four or more fields the two
                        // fields are handled independently, giving four combinations; with three
                        // fields the single field serves both sides.
                        case (byte)eSDXDBLState.P1_AMP: //P1 Amplitude
                            // Get the parameter that was passed.
                            // Parse the value
                            if (splits.Length >= 4)
                            {

                                if (Double.TryParse(splits[2], out myP1))
                                {
                                    // ValidPowerLevel writes its result into myP2 through the ref
                                    // argument. A false return only logs a timestamped message,
                                    // and the setter call below still runs with whatever myP2 then
                                    // holds. myP2 starts at 0.0 for each message because it is a
                                    // local.
                                    if(!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP1, ref myP2))
                                        TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P1.", false);

                                    // The second field is tested independently of the first, so a
                                    // numeric first field can be paired with a text second field.
                                    if (Double.TryParse(splits[3], out myP3))
                                    {
                                        if(!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP3, ref myP4))
                                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P1.", false);
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P1;
                                        // Both fields are numeric here. For "1,S,-3,-5", the first
                                        // side gets the Standard level name with the value
                                        // ValidPowerLevel derived from -3 in myP2, and the second
                                        // side gets the value derived from -5 in myP4.
                                        // Enum.GetName returns the member name as a string,
                                        // matching the text-level argument the other branches fill
                                        // from the message.
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP4);
                                    }
                                    else
                                    {
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P1;
                                        // The second field is not numeric, so it is forwarded
                                        // verbatim as the second level name with a deviation of 0,
                                        // since no ValidPowerLevel result exists for it.
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2, splits[3], 0);
                                    }
                                }
                                else
                                {
                                    // The first field is not numeric, so its deviation is 0; only
                                    // the second, numeric field goes through ValidPowerLevel into
                                    // myP4.
                                    if (Double.TryParse(splits[3], out myP3))
                                    {
                                        // The logged text names P1 for either side, so the message
                                        // alone does not say which of the two fields produced it.
                                        if (!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP3, ref myP4))
                                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P1.", false);
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P1;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, splits[2], 0, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP4);
                                    }
                                    else
                                    {
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P1;
                                        // Neither field is numeric, so both tokens reach the
                                        // setter unchanged, each with a deviation of 0.
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, splits[2], 0, splits[3], 0);
                                    }
                                }
                            }
                            else
                            {
                                // With three fields, a numeric value is validated once and the
                                // same myP2 is sent for both sides: "1,S,-3" applies the level
                                // derived from -3 twice.
                                if (Double.TryParse(splits[2], out myP1))
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP1, ref myP2))
                                        TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P1.", false);
                                    tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P1;
                                    tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2);
                                }
                                else
                                {
                                    tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P1;
                                    // A single text token is used as both level names, each with a
                                    // deviation of 0.
                                    tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, splits[2], 0, splits[2], 0);
                                }
                            }
                            break;
                        // Same per-field handling as the P1 amplitude case, but with the P2 pulse
                        // member selected; only the pulse member and the text of the logged
                        // message change.
                        case (byte)eSDXDBLState.P2_AMP: //P2 Amplitude
                            // Get the parameter that was passed.
                            // Parse the value
                            if (splits.Length >= 4)
                            {

                                if (Double.TryParse(splits[2], out myP1))
                                {
                                    if(!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP1, ref myP2))
                                        TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P2.", false);
                                    if (Double.TryParse(splits[3], out myP3))
                                    {
                                        if(!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP3, ref myP4))
                                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P2.", false);
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P2;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP4);
                                    }
                                    else
                                    {
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P2;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2, splits[3], 0);
                                    }
                                }
                                else
                                {
                                    if (Double.TryParse(splits[3], out myP3))
                                    {
                                        if(!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP3, ref myP4))
                                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P2.", false);
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P2;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, splits[2], 0, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP4);
                                    }
                                    else
                                    {
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P2;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, splits[2], 0, splits[3], 0);
                                    }
                                }
                            }
                            else
                            {
                                if (Double.TryParse(splits[2], out myP1))
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP1, ref myP2))
                                        TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P2.", false);
                                    tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P2;
                                    tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2);
                                }
                                else
                                {
                                    tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P2;
                                    tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, splits[2], 0, splits[2], 0);
                                }
                            }
                            break;
                        // P3 amplitude follows the same four-way and single-value logic with the
                        // P3 pulse member. Any change to the amplitude rules has to be repeated in
                        // each of the six amplitude blocks, which differ only in the member and
                        // the message text.
                        case (byte)eSDXDBLState.P3_AMP: //P3 Amplitude
                            // Get the parameter that was passed.
                            // Parse the value
                            if (splits.Length >= 4)
                            {

                                if (Double.TryParse(splits[2], out myP1))
                                {
                                    if(!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP1, ref myP2))
                                        TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P3.", false);
                                    if (Double.TryParse(splits[3], out myP3))
                                    {
                                        if(!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP3, ref myP4))
                                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P3.", false);
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P3;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP4);
                                    }
                                    else
                                    {
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P3;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2, splits[3], 0);
                                    }
                                }
                                else
                                {
                                    if (Double.TryParse(splits[3], out myP3))
                                    {
                                        if(!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP3, ref myP4))
                                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P3.", false);
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P3;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, splits[2], 0, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP4);
                                    }
                                    else
                                    {
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P3;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, splits[2], 0, splits[3], 0);
                                    }
                                }
                            }
                            else
                            {
                                if (Double.TryParse(splits[2], out myP1))
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP1, ref myP2))
                                        TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P3.", false);
                                    tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P3;
                                    tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2);
                                }
                                else
                                {
                                    tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P3;
                                    tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, splits[2], 0, splits[2], 0);
                                }
                            }
                            break;
                        // P4 amplitude uses the same handling, with the P4 pulse member and log
                        // messages that name P4.
                        case (byte)eSDXDBLState.P4_AMP: //P4 Amplitude
                            // Get the parameter that was passed.
                            // Parse the value
                            if (splits.Length >= 4)
                            {

                                if (Double.TryParse(splits[2], out myP1))
                                {
                                    if(!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP1, ref myP2))
                                        TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P4.", false);
                                    if (Double.TryParse(splits[3], out myP3))
                                    {
                                        if(!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP3, ref myP4))
                                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P4.", false);
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P4;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP4);
                                    }
                                    else
                                    {
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P4;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2, splits[3], 0);
                                    }
                                }
                                else
                                {
                                    if (Double.TryParse(splits[3], out myP3))
                                    {
                                        if(!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP3, ref myP4))
                                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P4.", false);
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P4;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, splits[2], 0, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP4);
                                    }
                                    else
                                    {
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P4;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, splits[2], 0, splits[3], 0);
                                    }
                                }
                            }
                            else
                            {
                                if (Double.TryParse(splits[2], out myP1))
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP1, ref myP2))
                                        TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P4.", false);
                                    tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P4;
                                    tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2);
                                }
                                else
                                {
                                    tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P4;
                                    tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, splits[2], 0, splits[2], 0);
                                }
                            }
                            break;
                        // P6 appears before P5 in the switch. Case order has no effect, because
                        // each case ends in break and matches only its own state code.
                        case (byte)eSDXDBLState.P6_AMP: //P6 Amplitude
                            // Get the parameter that was passed.
                            // Parse the value
                            if (splits.Length >= 4)
                            {

                                if (Double.TryParse(splits[2], out myP1))
                                {
                                    if(!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP1, ref myP2))
                                        TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P6.", false);
                                    if (Double.TryParse(splits[3], out myP3))
                                    {
                                        if(!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP3, ref myP4))
                                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P6.", false);
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P6;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP4);
                                    }
                                    else
                                    {
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P6;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2, splits[3], 0);
                                    }
                                }
                                else
                                {
                                    if (Double.TryParse(splits[3], out myP3))
                                    {
                                        if(!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP3, ref myP4))
                                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P6.", false);
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P6;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, splits[2], 0, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP4);
                                    }
                                    else
                                    {
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P6;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, splits[2], 0, splits[3], 0);
                                    }
                                }
                            }
                            else
                            {
                                if (Double.TryParse(splits[2], out myP1))
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP1, ref myP2))
                                        TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P6.", false);
                                    tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P6;
                                    tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2);
                                }
                                else
                                {
                                    tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P6;
                                    tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, splits[2], 0, splits[2], 0);
                                }
                            }
                            break;
                        // P5 amplitude is the last of the six amplitude blocks and selects the P5
                        // pulse member.
                        case (byte)eSDXDBLState.P5_AMP: //P5 Amplitude
                            // Get the parameter that was passed.
                            // Parse the value
                            if (splits.Length >= 4)
                            {

                                if (Double.TryParse(splits[2], out myP1))
                                {
                                    if(!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP1, ref myP2))
                                        TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P5.", false);
                                    if (Double.TryParse(splits[3], out myP3))
                                    {
                                        if(!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP3, ref myP4))
                                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P5.", false);
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P5;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP4);
                                    }
                                    else
                                    {
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P5;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2, splits[3], 0);
                                    }
                                }
                                else
                                {
                                    if (Double.TryParse(splits[3], out myP3))
                                    {
                                        if(!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP3, ref myP4))
                                            TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P5.", false);
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P5;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, splits[2], 0, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP4);
                                    }
                                    else
                                    {
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P5;
                                        tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, splits[2], 0, splits[3], 0);
                                    }
                                }
                            }
                            else
                            {
                                if (Double.TryParse(splits[2], out myP1))
                                {
                                    if (!tpgeXPDRSDX.ValidPowerLevel(whichITable, myP1, ref myP2))
                                        TTGInterface_Messages(System.DateTime.Now.ToString() + " - " + "Invalid Power Level Deviation Value for P5.", false);
                                    tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P5;
                                    tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2, Enum.GetName(typeof(eXPDRSDXPulseLevel), (byte)eXPDRSDXPulseLevel.Standard), myP2);
                                }
                                else
                                {
                                    tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P5;
                                    tpgeXPDRSDX.SetPulseVarAmplitude(whichITable, splits[2], 0, splits[2], 0);
                                }
                            }
                            break;
                        // Spacing uses the width pattern: a pair of values when four or more
                        // fields arrive, otherwise the single value for both, with P2 as the
                        // selected pulse member. For "1,S,2.0", SetPulseVarSpacing receives 2.0
                        // twice.
                        case (byte)eSDXDBLState.P2_SPACING: //Set P2 Spacing
                            // Get the parameter that was passed.
                            // Parse the values
                            if (splits.Length >= 4)
                            {
                                if (Double.TryParse(splits[2], out myP1) && Double.TryParse(splits[3], out myP3))
                                {
                                    tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P2;
                                    tpgeXPDRSDX.SetPulseVarSpacing(whichITable, myP1, myP3, false);
                                }
                            }
                            else
                            {
                                if (Double.TryParse(splits[2], out myP1))
                                {
                                    tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P2;
                                    tpgeXPDRSDX.SetPulseVarSpacing(whichITable, myP1, myP1, false);
                                }
                            }
                            break;
                        // The cases from here on depend on the interrogation type stored for this
                        // generator: the table at index 13 is filtered on its topbot column, and
                        // the first matching row decides whether the value applies. P1_Width is a
                        // different state from P1_WIDTH above; it sets the width of the P3 pulse
                        // member, and only for types other than SIMRateAndIdent.
                        case (byte)eSDXDBLState.P1_Width: // P1 Width
                            // determine if this is mode 5 or mode C
                            System.Data.DataRow[] selectedRows1 = tpgeXPDRSDX.dataSetSDX.Tables[13].Select("topbot = " + whichITable.ToString());
                            // With no row for this generator, the type is unknown and the message
                            // changes nothing.
                            if (selectedRows1.Length > 0)
                            {
                                // Only the first column of the first matching row is read; further
                                // rows with the same topbot value are ignored. The byte that
                                // GetXPDRInterrogationType returns is compared against
                                // eSDXDBLInterrogationType members.
                                byte myInterr1 = mytools.GetXPDRInterrogationType(selectedRows1[0][0].ToString());

                                // Types other than SIMRateAndIdent take this width. For
                                // SIMRateAndIdent this message is passed over, and the P6_WIDTH
                                // and P7_WIDTH states below are the ones that apply.
                                if (myInterr1 != (byte)eSDXDBLInterrogationType.SIMRateAndIdent)
                                {
                                    if (splits.Length >= 4)
                                    {
                                        // The pair and single-value rules match the other width
                                        // cases: with four fields, both values must parse, or the
                                        // width stays as it was.
                                        if (Double.TryParse(splits[2], out myP1) && Double.TryParse(splits[3], out myP3))
                                        {
                                            tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P3;
                                            tpgeXPDRSDX.SetPulseVarWidth(whichITable, myP1, myP3, false);
                                        }
                                    }
                                    else
                                    {
                                        if (Double.TryParse(splits[2], out myP1))
                                        {
                                            tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P3;
                                            tpgeXPDRSDX.SetPulseVarWidth(whichITable, myP1, myP1, false);
                                        }
                                    }
                                }
                            }
                            break;
                        // P3_Width parses the third field first and only then looks up the type.
                        // For any type except SIMRateAndIdent, it writes that single value to both
                        // width arguments of the P4 pulse member; a fourth field is never read in
                        // this case.
                        case (byte)eSDXDBLState.P3_Width: // P3 Width
                            // Get the parameter that was passed.
                            // Parse the value
                            if (Double.TryParse(splits[2], out incomingValue))
                            {
                                // determine if this is mode 5 or mode C
                                System.Data.DataRow[] selectedRows3 = tpgeXPDRSDX.dataSetSDX.Tables[13].Select("topbot = " + whichITable.ToString());
                                if (selectedRows3.Length > 0)
                                {
                                    byte myInterr3 = mytools.GetXPDRInterrogationType(selectedRows3[0][0].ToString());

                                    if (myInterr3 != (byte)eSDXDBLInterrogationType.SIMRateAndIdent)
                                    {
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P4;
                                        tpgeXPDRSDX.SetPulseVarWidth(whichITable, incomingValue, incomingValue, false);
                                    }
                                }
                            }
                            break;
                        // P6_WIDTH is the counterpart of P1_Width for the SIMRateAndIdent type. It
                        // acts only when the stored type matches exactly, and it writes the single
                        // value to the P3 pulse member, the same member P1_Width edits for other
                        // types.
                        case (byte)eSDXDBLState.P6_WIDTH: //P6 Width
                            // Get the parameter that was passed.
                            // Parse the value
                            if (Double.TryParse(splits[2], out incomingValue))
                            {
                                // determine if this is mode 5 or mode C
                                System.Data.DataRow[] selectedRows6 = tpgeXPDRSDX.dataSetSDX.Tables[13].Select("topbot = " + whichITable.ToString());
                                if (selectedRows6.Length > 0)
                                {
                                    byte myInterr6 = mytools.GetXPDRInterrogationType(selectedRows6[0][0].ToString());

                                    if (myInterr6 == (byte)eSDXDBLInterrogationType.SIMRateAndIdent)
                                    {
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P3;
                                        tpgeXPDRSDX.SetPulseVarWidth(whichITable, incomingValue, incomingValue, false);
                                    }
                                }
                            }
                            break;
                        // P7_WIDTH likewise applies only to SIMRateAndIdent and targets the P4
                        // pulse member, which P3_Width edits for the other types. Each of these
                        // two pulse members therefore takes its width from one of two state codes,
                        // depending on the stored type.
                        case (byte)eSDXDBLState.P7_WIDTH:
                            // Get the parameter that was passed.
                            // Parse the value
                            if (Double.TryParse(splits[2], out incomingValue))
                            {
                                // determine if this is mode 5 or mode C
                                System.Data.DataRow[] selectedRows7 = tpgeXPDRSDX.dataSetSDX.Tables[13].Select("topbot = " + whichITable.ToString());
                                if (selectedRows7.Length > 0)
                                {
                                    byte myInterr7 = mytools.GetXPDRInterrogationType(selectedRows7[0][0].ToString());

                                    if (myInterr7 == (byte)eSDXDBLInterrogationType.SIMRateAndIdent)
                                    {
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P4;
                                        tpgeXPDRSDX.SetPulseVarWidth(whichITable, incomingValue, incomingValue, false);
                                    }
                                }
                            }
                            break;
                        // P3_SPACING parses splits[2] into incomingValue only to decide whether to
                        // go on; the values actually sent are parsed again into myP1 and myP3.
                        // With "1,S,3.0,x" the first parse succeeds, but the pair parse fails and
                        // nothing is applied.
                        case (byte)eSDXDBLState.P3_SPACING: //Set P3 Spacing
                            // Get the parameter that was passed.
                            // Parse the value
                            if (Double.TryParse(splits[2], out incomingValue))
                            {
                                // determine if this is mode 5 or mode C
                                System.Data.DataRow[] selectedRows = tpgeXPDRSDX.dataSetSDX.Tables[13].Select("topbot = " + whichITable.ToString());
                                // A missing row means no change, as in the width cases above.
                                if (selectedRows.Length > 0)
                                {
                                    byte myInterr = mytools.GetXPDRInterrogationType(selectedRows[0][0].ToString());

                                    // This spacing applies only to types other than
                                    // SIMRateAndIdent, and it uses the P3 pulse member.
                                    if (myInterr != (byte)eSDXDBLInterrogationType.SIMRateAndIdent)
                                    {
                                        if (splits.Length >= 4)
                                        {
                                            if (Double.TryParse(splits[2], out myP1) && Double.TryParse(splits[3], out myP3))
                                            {
                                                tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P3;
                                                tpgeXPDRSDX.SetPulseVarSpacing(whichITable, myP1, myP3, false);
                                            }
                                        }
                                        else
                                        {
                                            if (Double.TryParse(splits[2], out myP1))
                                            {
                                                tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P3;
                                                tpgeXPDRSDX.SetPulseVarSpacing(whichITable, myP1, myP1, false);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        // P4_SPACING mirrors P3_SPACING for the P4 pulse member. A successful
                        // parse of the third field gates the lookup, the type must not be
                        // SIMRateAndIdent, and the pair or single-value rule then decides the two
                        // spacing arguments.
                        case (byte)eSDXDBLState.P4_SPACING:
                            // Get the parameter that was passed.
                            // Parse the value
                            if (Double.TryParse(splits[2], out incomingValue))
                            {
                                // determine if this is mode 5 or mode C
                                System.Data.DataRow[] selectedRows = tpgeXPDRSDX.dataSetSDX.Tables[13].Select("topbot = " + whichITable.ToString());
                                if (selectedRows.Length > 0)
                                {
                                    byte myInterr = mytools.GetXPDRInterrogationType(selectedRows[0][0].ToString());

                                    if (myInterr != (byte)eSDXDBLInterrogationType.SIMRateAndIdent)
                                    {
                                        if (splits.Length >= 4)
                                        {
                                            if (Double.TryParse(splits[2], out myP1) && Double.TryParse(splits[3], out myP3))
                                            {
                                                tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P4;
                                                tpgeXPDRSDX.SetPulseVarSpacing(whichITable, myP1, myP3, false);
                                            }
                                        }
                                        else
                                        {
                                            if (Double.TryParse(splits[2], out myP1))
                                            {
                                                tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P4;
                                                tpgeXPDRSDX.SetPulseVarSpacing(whichITable, myP1, myP1, false);
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        // P6_SPACING, P7_SPACING and P5_SPACING serve SIMRateAndIdent only. Each
                        // takes just the third field and applies it to both spacing arguments; a
                        // fourth field is ignored.
                        case (byte)eSDXDBLState.P6_SPACING: // Set P6 Spacing
                            // Parse the value
                            if (Double.TryParse(splits[2], out incomingValue))
                            {
                                System.Data.DataRow[] selectedRows = tpgeXPDRSDX.dataSetSDX.Tables[13].Select("topbot = " + whichITable.ToString());
                                if (selectedRows.Length > 0)
                                {
                                    byte myInterr6 = mytools.GetXPDRInterrogationType(selectedRows[0][0].ToString());

                                    if (myInterr6 == (byte)eSDXDBLInterrogationType.SIMRateAndIdent)
                                    {
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P6;
                                        // For "2,S,4.5" with index 1 holding a SIMRateAndIdent
                                        // row, the P6 pulse spacing receives 4.5 for both
                                        // arguments.
                                        tpgeXPDRSDX.SetPulseVarSpacing(whichITable, incomingValue, incomingValue, false);
                                    }
                                }
                            }
                            break;
                        // Same rule as P6_SPACING, with the P7 pulse member selected.
                        case (byte)eSDXDBLState.P7_SPACING: // Set P7 Spacing
                            // Parse the values
                            if (Double.TryParse(splits[2], out incomingValue))
                            {
                                System.Data.DataRow[] selectedRows = tpgeXPDRSDX.dataSetSDX.Tables[13].Select("topbot = " + whichITable.ToString());
                                if (selectedRows.Length > 0)
                                {
                                    byte myInterr6 = mytools.GetXPDRInterrogationType(selectedRows[0][0].ToString());

                                    if (myInterr6 == (byte)eSDXDBLInterrogationType.SIMRateAndIdent)
                                    {
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P7;
                                        tpgeXPDRSDX.SetPulseVarSpacing(whichITable, incomingValue, incomingValue, false);
                                    }
                                }
                            }
                            break;
                        // P5_SPACING, placed after P7, follows the P6 and P7 rule for the P5 pulse
                        // member.
                        case (byte)eSDXDBLState.P5_SPACING: // Set P5 Spacing
                            if (Double.TryParse(splits[2], out incomingValue))
                            {
                                System.Data.DataRow[] selectedRows = tpgeXPDRSDX.dataSetSDX.Tables[13].Select("topbot = " + whichITable.ToString());
                                if (selectedRows.Length > 0)
                                {
                                    byte myInterr6 = mytools.GetXPDRInterrogationType(selectedRows[0][0].ToString());

                                    if (myInterr6 == (byte)eSDXDBLInterrogationType.SIMRateAndIdent)
                                    {
                                        tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P5;
                                        tpgeXPDRSDX.SetPulseVarSpacing(whichITable, incomingValue, incomingValue, false);
                                    }
                                }
                            }
                            break;
                        // SLS takes one or two booleans. With four or more fields, both must parse
                        // or nothing is set; with three fields, the single flag goes to both
                        // arguments.
                        case (byte)eSDXDBLState.SLS_SPACING: //SLS Setup
                            // Get the parameters that were passed.
                            // Parse the values
                            if (splits.Length >= 4)
                            {
                                if (Boolean.TryParse(splits[2], out tmpBool) && Boolean.TryParse(splits[3], out tmpBool2))
                                {
                                    tpgeXPDRSDX.SetPulseSLS(whichITable, tmpBool, tmpBool2);
                                }
                            }
                            else
                            {
                                if (Boolean.TryParse(splits[2], out tmpBool))
                                {
                                    // For "1,S,true", SetPulseSLS receives true for both
                                    // arguments.
                                    tpgeXPDRSDX.SetPulseSLS(whichITable, tmpBool, tmpBool);
                                }
                            }
                            break;
                        // Entry sync does not use whichITable; the third field carries its own
                        // one-based number.
                        case (byte)eSDXDBLState.ENTRY_SYNC:
                            // Parse the values
                            if (Int32.TryParse(splits[2], out val))
                            {
                                // The one-based number is reduced by one before use, so "3" passes
                                // 2 and "0" passes -1, with no range check.
                                tpgeXPDRSDX.SetEntrySync(val - 1);
                            }
                            break;
                        case (byte)eSDXDBLState.Power:
                            // Get the parameter that was passed.
                            // Parse the value
                            if (Double.TryParse(splits[2], out incomingValue))
                            {
                                // Interrogation power is set on the selected generator from the
                                // single value; unlike the amplitude cases, no ValidPowerLevel
                                // check is made here.
                                tpgeXPDRSDX.SetInterrPower(whichITable, incomingValue);
                            }
                            break;
                        // Frequency is the only case that also writes to tpgeTransponder. It
                        // updates two generator names there before setting the value on
                        // tpgeXPDRSDX.
                        case (byte)eSDXDBLState.Frequency: // Frequency
                            // Get the parameter that was passed.
                            // Parse the value
                            if (Double.TryParse(splits[2], out incomingValue))
                            {
                                // Index 0 sets "Gen A" and "Gen B", and any other index, including
                                // -1, sets "Gen C" and "Gen D"; both names receive the same value.
                                tpgeTransponder.SetFrequency(((whichITable == 0) ? "Gen A" : "Gen C"), incomingValue);
                                tpgeTransponder.SetFrequency(((whichITable == 0) ? "Gen B" : "Gen D"), incomingValue);
                                // TTG7000_XPDRMode_GensFrequency runs only when ITable holds at
                                // least one entry. With an empty ITable it is skipped, while the
                                // tpgeTransponder updates above and the SetDoubleInterrFrequency
                                // call below still happen.
                                if (tpgeXPDRSDX.ITable.Count > 0)
                                {
                                    TTG7000_XPDRMode_GensFrequency();
                                }
                                // The double-interrogation frequency of the selected generator is
                                // set last, after the transponder generator names, so at the end
                                // of this case both objects carry the same value.
                                tpgeXPDRSDX.SetDoubleInterrFrequency(whichITable, incomingValue);
                            }
                            break;
                    }

                }

            }
            // This line is reached after every path that returns normally, including a null
            // tpgeXPDRSDX, an unparsed generator number and an unmatched state code, so
            // doScenarioMember is signalled once per message. Only an exception thrown earlier
            // skips it.
            doScenarioMember.Set();
        }
        #endregion
    }
}
