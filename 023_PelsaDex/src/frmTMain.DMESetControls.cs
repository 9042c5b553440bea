/*
 * Applies one comma-separated ASCII command from the kernel side to the controls of tpgeDMETx, or
 * reads those controls back and answers it. The first token is converted to a byte and dispatched
 * through a large switch. Set cases parse the later tokens into combo boxes, numeric entries and
 * check boxes. Query cases format control values and reply to the same source through
 * FromUIToKernel. The third token, compared with ATCCommand or SDXCommand, decides which reply
 * format is used and which side effects run. After dispatch, every command outside a fixed list of
 * stops, resets and queries checks chkStartStop again. doScenarioMember is set at the end on every
 * path that returns normally.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ServiceProcess;
using SoltaVel;
using AlvaLor;
using NumericEntry;
using System.Linq;

namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// source is passed unchanged to every reply, so the answer goes back to whoever sent the
        /// command. data holds the whole message as ASCII text. If tpgeDMETx is null or another
        /// menu is active, no control changes and no reply is sent, but doScenarioMember is still
        /// set.
        /// </summary>
        private void DME_SetControls(byte source, byte[] data)
        {
            // One shared output variable for every double.TryParse below. A failed parse leaves it
            // at 0, which is why the cable-loss and suppression-percentage ternaries end up
            // writing 0.0 either way.
            double val = 0.0;

            // The DME page may not exist yet. In that case the whole dispatch is skipped and only
            // the final event is signalled.
            if (tpgeDMETx != null)
            {
                String outputCommand;

                // The full array is decoded. Bytes outside the ASCII range become '?' and so never
                // match any of the keyword comparisons below.
                String strData = Encoding.ASCII.GetString(data, 0, data.Length);
                // Token layout used throughout: toks[0] is the numeric command code, toks[1] the
                // value, and toks[2] an origin tag compared with ATCCommand or SDXCommand. Tokens
                // are not trimmed, so a stray space or line ending stops a keyword match. Query
                // cases often pick their reply format from toks.Length alone.
                String[] toks = strData.Split(',');
                // Convert.ToByte throws on a non-numeric first token or one above 255. That
                // exception leaves the method before doScenarioMember.Set is reached.
                Byte cmd = System.Convert.ToByte(toks[0]);

                // Commands are honoured only while the current menu entry's text equals "DME Test
                // Menu". Any code that matches no case still reaches the post-switch step and
                // checks chkStartStop, because only the listed stops, resets and queries are
                // exempt.
                if (collectionMenus[currentMenu].ToString().CompareTo("DME Test Menu") == 0)
                {
                    switch (cmd)
                    {
                        // Maps a mode keyword to a cboChannel index. The order is DMEX=0, DMEY=1,
                        // 5VOR=2, 0VOR=3, MHZX=4, MHZY=5, so 5VOR sits before 0VOR. Elsewhere
                        // indices 0, 3 and 4 form the X group and 1, 2 and 5 the Y group. An
                        // unknown keyword leaves the selection as it was and sends no reply.
                        case (byte)FromKernelCommandSet.DME_ID_CHANNEL_Set: //Set CHANNEL
                            if (String.Compare(toks[1], "DMEX") == 0)
                                tpgeDMETx.cboChannel.SelectedIndex = 0;
                            else if (String.Compare(toks[1], "DMEY") == 0)
                                tpgeDMETx.cboChannel.SelectedIndex = 1;
                            else if (String.Compare(toks[1], "0VOR") == 0)
                                tpgeDMETx.cboChannel.SelectedIndex = 3;
                            else if (String.Compare(toks[1], "5VOR") == 0)
                                tpgeDMETx.cboChannel.SelectedIndex = 2;
                            else if (String.Compare(toks[1], "MHZX") == 0)
                                tpgeDMETx.cboChannel.SelectedIndex = 4;
                            else if (String.Compare(toks[1], "MHZY") == 0)
                                tpgeDMETx.cboChannel.SelectedIndex = 5;
                            break;

                        // Answers only when the message has no extra tokens; with extras nothing
                        // is sent. The mapping reverses the Set case, and "#" is returned when
                        // nothing is selected (SelectedIndex -1).
                        case (byte)FromKernelCommandSet.DME_ID_CHANNEL_Query: //Query CHANNEL
                            if (toks.Length == 1)
                            {
                                switch (tpgeDMETx.cboChannel.SelectedIndex)
                                {
                                    case 0: outputCommand = "DMEX"; break;
                                    case 1: outputCommand = "DMEY"; break;
                                    case 2: outputCommand = "5VOR"; break;
                                    case 3: outputCommand = "0VOR"; break;
                                    case 4: outputCommand = "MHZX"; break;
                                    case 5: outputCommand = "MHZY"; break;
                                    default: outputCommand = "#"; break;
                                }
                                FromUIToKernel.XPDR_Queries(source, outputCommand);
                            }
                            break;

                        // The accepted range depends on the current mode. Indices 0 and 1 take
                        // 1–126, indices 2 and 3 take 108.0–135.9, and indices 4 and 5 take
                        // 952–1223. For example, 127 while in DMEX sends "!" and leaves numChannel
                        // unchanged. An unparsable value, or no mode selected, does nothing and
                        // sends no reply.
                        case (byte)FromKernelCommandSet.DME_ID_ASSIGN_Set: //Set CHANNEL
                            if (double.TryParse(toks[1], out val))
                            {
                                switch (tpgeDMETx.cboChannel.SelectedIndex)
                                {
                                    // Both DME channel modes share the 1–126 bounds, inclusive at
                                    // both ends.
                                    case 0:
                                    case 1:
                                        if ((val < 1.0) || (val > 126.0))
                                            FromUIToKernel.SDX2000_Instrument(source, "!");
                                        else
                                            tpgeDMETx.numChannel.Value = val;

                                        break;

                                    // Both VOR-paired modes take the 108.0–135.9 band; a value
                                    // such as 112.3 is stored as given.
                                    case 2:
                                    case 3:
                                        if ((val < 108.0) || (val > 135.9))
                                            FromUIToKernel.SDX2000_Instrument(source, "!");
                                        else
                                            tpgeDMETx.numChannel.Value = val;

                                        break;

                                    // Both MHz modes take 952–1223 inclusive.
                                    case 4:
                                    case 5:
                                        if ((val < 952.0) || (val > 1223.0))
                                            FromUIToKernel.SDX2000_Instrument(source, "!");
                                        else
                                            tpgeDMETx.numChannel.Value = val;

                                        break;
                                }
                            }
                            break;

                        // Replies only for a bare query. Channel numbers and MHz values are
                        // formatted with no decimals, VOR values with one, so 112.3 goes out as
                        // "112.3" and 17 as "17". With no mode selected the reply is "#".
                        case (byte)FromKernelCommandSet.DME_ID_ASSIGN_Query: //Query CHANNEL
                            if (toks.Length == 1)
                            {
                                switch (tpgeDMETx.cboChannel.SelectedIndex)
                                {
                                    case 0:
                                    case 1:
                                        outputCommand = tpgeDMETx.numChannel.Value.ToString("f0");
                                        break;
                                    case 2:
                                    case 3:
                                        outputCommand = tpgeDMETx.numChannel.Value.ToString("f1");
                                        break;
                                    case 4:
                                    case 5:
                                        outputCommand = tpgeDMETx.numChannel.Value.ToString("f0");
                                        break;
                                    default: outputCommand = "#"; break;
                                }
                                FromUIToKernel.XPDR_Queries(source, outputCommand);
                            }
                            break;

                        // A value that fails to parse resets the cable loss to 0.0 instead of
                        // leaving the previous value.
                        case (byte)FromKernelCommandSet.DME_POWER_CABLE_LOSS_Set: //Set CABLELOSS GetCableLoss
                            tpgeDMETx.numCabLoss.Value = double.TryParse(toks[1], out val) ? val : 0.0;
                            break;

                        // Sent with one decimal, and only when no extra tokens follow the command
                        // code.
                        case (byte)FromKernelCommandSet.DME_POWER_CABLE_LOSS_Query: //Query CABLELOSS GetCableLoss
                            if (toks.Length == 1)
                            {
                                outputCommand = tpgeDMETx.numCabLoss.Value.ToString("f1");
                                FromUIToKernel.XPDR_Queries(source, outputCommand);
                            }
                            break;

                        // When toks[2] is the ATC tag, toks[1] is an offset added to a base
                        // spacing: 12 for the X group and 30 for the Y group. No range check is
                        // made, so an offset of -0.5 in DMEX gives 11.5. Any other origin treats
                        // toks[1] as an absolute spacing and checks its range. Both branches read
                        // toks[2].
                        case (byte)FromKernelCommandSet.DME_P2_POS_Set: //Set P2 offset
                            if (String.Compare(toks[2], ATCCommand) == 0)   //ATC command just uses DMEX/DMEY because of compatibility issue
                            {
                                if (double.TryParse(toks[1], out val))
                                {
                                    // The base is picked from the X/Y grouping, not from the exact
                                    // mode, so 0VOR and MHZX share DMEX's base of 12.
                                    switch (tpgeDMETx.cboChannel.SelectedIndex)
                                    {
                                        case 0: //DMEX
                                        case 3: //0VOR
                                        case 4: //MHZX
                                            //Original Channel: 1-63, X Mode, size = 12uS
                                            tpgeDMETx.numP2Pos.Value = 12.0 + val;
                                            break;

                                        case 1: //DMEY
                                        case 2: //5VOR
                                        case 5: //MHZY
                                            //Original Channel: 64-126, Y Mode, size = 30uS
                                            tpgeDMETx.numP2Pos.Value = 30.0 + val;
                                            break;
                                    }                                                        
                                }                                
                            }
                            else if (double.TryParse(toks[1], out val))
                            {
                                // Absolute values must lie within 4.1–19.9 for the X group or
                                // 22.1–37.9 for the Y group. Outside that window the reply is "!"
                                // and numP2Pos keeps its old value; for example, 20.0 in DMEX is
                                // refused.
                                switch (tpgeDMETx.cboChannel.SelectedIndex)
                                {
                                    case 0: //DMEX
                                    case 3: //0VOR
                                    case 4: //MHZX
                                        //Channel: 1-63, X Mode, size = 12uS
                                        if ((val < 4.1) || (val > 19.9))
                                            FromUIToKernel.SDX2000_Instrument(source, "!");
                                        else
                                            tpgeDMETx.numP2Pos.Value = val;

                                        break;
                                    
                                    case 1: //DMEY
                                    case 2: //5VOR
                                    case 5: //MHZY
                                        //Original Channel: 64-126, Y Mode, size = 30uS
                                        if ((val < 22.1) || (val > 37.9))
                                            FromUIToKernel.SDX2000_Instrument(source, "!");
                                        else
                                            tpgeDMETx.numP2Pos.Value = val;

                                        break;
                                }
                            }
                            break;

                        // Always answered with three decimals, whatever tokens follow, so 12 is
                        // reported as "12.000".
                        case (byte)FromKernelCommandSet.DME_P2_POS_Query: //Query P2 offset
                            outputCommand = tpgeDMETx.numP2Pos.Value.ToString("f3");
                            FromUIToKernel.XPDR_Queries(source, outputCommand);
                            break;

                        // cboPulseChar holds two pairs: indices 0 and 1 for the X group and 2 and
                        // 3 for the Y group. "P1" picks the first entry of the pair for the
                        // current mode and any other token picks the second. With no mode
                        // selected, the default arm uses the Y pair.
                        case (byte)FromKernelCommandSet.DME_PULSE_Set: //Set  Pulse Char
                            if (String.Compare(toks[1], "P1") == 0)
                            {
                                switch (tpgeDMETx.cboChannel.SelectedIndex)
                                {
                                    case 0:
                                    case 3:
                                    case 4:
                                        tpgeDMETx.cboPulseChar.SelectedIndex = 0;
                                        break;

                                    case 1:
                                    case 2:
                                    case 5:
                                    default:
                                        tpgeDMETx.cboPulseChar.SelectedIndex = 2;
                                        break;
                                }
                            }
                            else
                            {
                                switch (tpgeDMETx.cboChannel.SelectedIndex)
                                {
                                    case 0:
                                    case 3:
                                    case 4:
                                        tpgeDMETx.cboPulseChar.SelectedIndex = 1;
                                        break;

                                    case 1:
                                    case 2:
                                    case 5:
                                    default:
                                        tpgeDMETx.cboPulseChar.SelectedIndex = 3;
                                        break;
                                }
                            }
                            break;

                        // Collapses both pairs back to "P1" (0 or 2) or "P2" (1 or 3), so the
                        // reply does not reveal which group is active.
                        case (byte)FromKernelCommandSet.DME_PULSE_Query: //Query  Pulse Char
                            switch (tpgeDMETx.cboPulseChar.SelectedIndex)
                            {
                                case 0:
                                case 2:
                                    outputCommand = "P1";
                                    break;

                                case 1:
                                case 3:
                                    outputCommand = "P2";
                                    break;

                                default:
                                    outputCommand = "#";
                                    break;
                            }
                            FromUIToKernel.XPDR_Queries(source, outputCommand);
                            break;

                        // The box is checked only on an exact match with the ON string; any other
                        // token, including the OFF string or a misspelling, clears it.
                        case (byte)FromKernelCommandSet.DME_SUPPRESSION_Set: //Set SUPPRESSION_Set
                            tpgeDMETx.chkSuppressionOut.Checked = String.Compare(toks[1], constants.ConstantValues.MLAT.MEL_CONFIG.MONITOR_ENABLED_STRING_ON) == 0;
                            break;

                        // Reports the suppression state using the same ON and OFF strings the Set
                        // case accepts, so a queried value can be sent back unchanged.
                        case (byte)FromKernelCommandSet.DME_SUPPRESSION_Query: //Query SUPPRESSION_Query
                            outputCommand = tpgeDMETx.chkSuppressionOut.Checked ?
                                constants.ConstantValues.MLAT.MEL_CONFIG.MONITOR_ENABLED_STRING_ON : constants.ConstantValues.MLAT.MEL_CONFIG.MONITOR_ENABLED_STRING_OFF;
                            FromUIToKernel.XPDR_Queries(source, outputCommand);
                            break;

                        // As with cable loss, an unparsable percentage writes 0.0 instead of being
                        // ignored.
                        case (byte)FromKernelCommandSet.DME_SUPPRESSION_PERCENTAGE_Set: //Set  SUPPRESSION_Percentage_Set
                            tpgeDMETx.numSuppresionPerc.Value = double.TryParse(toks[1], out val) ? val : 0.0;
                            break;

                        // The percentage is reported with no decimals only while suppression is
                        // enabled; otherwise the reply is "#".
                        case (byte)FromKernelCommandSet.DME_SUPPRESSION_PERCENTAGE_Query: //Query  SUPPRESSION_Percentage_Query
                            outputCommand = tpgeDMETx.chkSuppressionOut.Checked ?
                                tpgeDMETx.numSuppresionPerc.Value.ToString("f0") : "#";
                            FromUIToKernel.XPDR_Queries(source, outputCommand);
                            break;

                        // Start is the only run-control command that acknowledges, with "*". The
                        // post-switch step would also check the box, since Start is not on the
                        // exempt list.
                        case (byte)FromKernelCommandSet.DME_Start: //Start
                            tpgeDMETx.chkStartStop.Checked = true;
                            FromUIToKernel.Acknowledge_ACK(source, "*");
                            break;

                        // Stop is on the exempt list, so the box stays cleared after dispatch. No
                        // acknowledgement is sent.
                        case (byte)FromKernelCommandSet.DME_Stop: //Stop
                            tpgeDMETx.chkStartStop.Checked = false;
                            break;

                        // The box is cleared before ResetControls runs. Reset is also exempt
                        // afterwards, so the page stays stopped whatever ResetControls leaves in
                        // the box.
                        case (byte)FromKernelCommandSet.DME_Reset: //Reset
                            tpgeDMETx.chkStartStop.Checked = false;
                            tpgeDMETx.ResetControls();
                            break;

                        // Normalises the file name before saving. A name without a dot gets ".CSV"
                        // appended, so "run1" becomes "run1.CSV". With a dot, the extension is
                        // added only when there are more than two dot-separated parts and the last
                        // is not CSV in any case. So "run1.txt" stays as is, "a.b.txt" becomes
                        // "a.b.txt.CSV", and "a.b.csv" is unchanged.
                        case (byte)FromKernelCommandSet.DME_Save: //Save
                            String extension = ".CSV";
                            String scenario_file = toks[1];

                            if (!scenario_file.Contains("."))
                                scenario_file += extension;
                            else
                            {
                                String[] splits = scenario_file.Split('.');
                                // Substring(1) strips the leading dot from extension, and both
                                // sides are upper-cased, so the comparison ignores case.
                                if ((splits.Length > 2) && (splits[splits.Length - 1].ToUpper().CompareTo(extension.Substring(1).ToUpper()) != 0))
                                    scenario_file += extension;
                            }

                            // The file is always placed under the Scripts\DME Tests folder beside
                            // the executable, with the normalised name appended as given.
                            String strFile = Application.StartupPath + "\\Scripts\\DME Tests\\" + scenario_file;
                            // No reply is sent for a save. Because Save is not exempt, the start
                            // box is checked after it.
                            DoSaveDMETest(strFile);
                            break;

                        // Stops the page before loading. extension, scenario_file and strFile were
                        // declared in the Save case; C# gives all switch sections one scope, so
                        // they are only reassigned here and moving that case would break this one.
                        case (byte)FromKernelCommandSet.DME_Load: //Load
                            tpgeDMETx.chkStartStop.Checked = false;

                            extension = ".CSV";
                            // Applies the same extension rule as Save, so a name saved with a
                            // given string loads with the same string.
                            scenario_file = toks[1];

                            if (!scenario_file.Contains("."))
                                scenario_file += extension;
                            else
                            {
                                String[] splits = scenario_file.Split('.');
                                if ((splits.Length > 2) && (splits[splits.Length - 1].ToUpper().CompareTo(extension.Substring(1).ToUpper()) != 0))
                                    scenario_file += extension;
                            }

                            strFile = Application.StartupPath + "\\Scripts\\DME Tests\\" + scenario_file;
                            // A successful load replies "." when mytools.OEMSelectIndex is 9 and
                            // "*" otherwise; a failed load replies "?". Load is not exempt, so the
                            // start box cleared above is checked again after dispatch.
                            bool state = DoLoadDMETest(strFile);
                            FromUIToKernel.Scenario_CSD(source, state ? (mytools.OEMSelectIndex == 9 ? "." : "*") : "?");

                            break;

                        // Reads numPRF and sends it with no decimals through the instrument
                        // channel. No token after the command code is read and the control is not
                        // written.
                        case (byte)FromKernelCommandSet.DME_PRF_Set: //Set
                            FromUIToKernel.SDX2000_Instrument(source, tpgeDMETx.numPRF.Value.ToString("0"));
                            break;

                        #region "Maritime Navigation System (MNS) and ILS SDX Commands"

                        // Shared pattern for SDX setters: the control changes only if toks[1]
                        // parses, and "OK" is returned only when toks[2] equals SDXCommand. Other
                        // origins get no reply, and toks[2] is read even when parsing fails.
                        case (byte)FromKernelCommandSet.SDX_REPLY: //SDX Reply
                            if (double.TryParse(toks[1], out val))
                            {
                                tpgeDMETx.numReply.Value = val;
                            }

                            if (String.Compare(toks[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;

                        // The reply format follows the token count. Any extra token yields
                        // "EFFICIENCY=<n>" through the instrument channel. A bare query yields
                        // just the number through XPDR_Queries.
                        case (byte)FromKernelCommandSet.SDX_REPLY_Query: //SDX Query Reply
                            if (toks.Length > 1)
                            {
                                outputCommand = "EFFICIENCY=" + tpgeDMETx.numReply.Value.ToString(constants.Strings.Format.NO_DECIMAL);
                                FromUIToKernel.SDX2000_Instrument(source, outputCommand);
                            }
                            else
                            {
                                outputCommand = tpgeDMETx.numReply.Value.ToString(constants.Strings.Format.NO_DECIMAL);
                                FromUIToKernel.XPDR_Queries(source, outputCommand);
                            }
                            break;

                        // Same parse-then-acknowledge flow as the reply setter, applied to
                        // numSquitter.
                        case (byte)FromKernelCommandSet.SDX_SQUITTER: //SDX Squitter
                            if (double.TryParse(toks[1], out val))
                            {
                                tpgeDMETx.numSquitter.Value = val;
                            }

                            if (String.Compare(toks[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;

                        // The prefixed form uses the shared NO_DECIMAL format, while the bare form
                        // uses "f0" directly; both report the same control.
                        case (byte)FromKernelCommandSet.SDX_SQUITTER_Query: //SDX Query Squitter
                            if (toks.Length > 1)
                            {
                                outputCommand = "SQUITTER=" + tpgeDMETx.numSquitter.Value.ToString(constants.Strings.Format.NO_DECIMAL);
                                FromUIToKernel.SDX2000_Instrument(source, outputCommand);
                            }
                            else
                            {
                                outputCommand = tpgeDMETx.numSquitter.Value.ToString("f0");
                                FromUIToKernel.XPDR_Queries(source, outputCommand);
                            }
                            break;

                        // When the origin is ATC, acceleration and velocity are zeroed before the
                        // distance is pushed. Whatever GetDistance derives from those controls
                        // therefore sees zeros. The ATC and SDX checks are separate ifs, so one
                        // message never triggers both.
                        case (byte)FromKernelCommandSet.DME_RANGE_Set: //Set Range
                            if (double.TryParse(toks[1], out val))
                            {
                                tpgeDMETx.numRange.Value = val;
                            }

                            if (String.Compare(toks[2], ATCCommand) == 0)
                            {
                                tpgeDMETx.numAcceleration.Value = 0.0;
                                tpgeDMETx.numVelocity.Value = 0.0;
                                FromUIToKernel.DME_SetDistance(tpgeDMETx.GetDistance());
                            }

                            if (String.Compare(toks[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                           
                            break;

                        // Only the exact token "NORMAL" selects index 0; every other token,
                        // including an empty one, selects index 1.
                        case (byte)FromKernelCommandSet.SDX_NORM_Set: //Set Normal
                            if (String.Compare(toks[1], "NORMAL") == 0)
                                tpgeDMETx.cboNormal.SelectedIndex = 0;   
                            else
                                tpgeDMETx.cboNormal.SelectedIndex = 1;

                            if (String.Compare(toks[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;

                        // Index 1 is reported as "-1", the same text the range report uses for a
                        // non-normal offset.
                        case (byte)FromKernelCommandSet.SDX_NORM_Query: //SDX Query Normal
                            switch (tpgeDMETx.cboNormal.SelectedIndex)
                            {
                                case 0: outputCommand = "NORMAL"; break;
                                case 1: outputCommand = "-1"; break;
                                default: outputCommand = "#"; break;
                            }
                            FromUIToKernel.XPDR_Queries(source, outputCommand);
                            break;

                        // Three reply shapes. With the SDX tag in toks[1], the reply is
                        // "RANGE=<computed range>;OFFSET=NORMAL" or "-1". With any other extra
                        // token, the absolute computed range is left-padded with zeros to seven
                        // characters, with a leading space and CrLf; if the format gives "12.50",
                        // the body is "0012.50". A bare query returns the set range, not the
                        // computed one, with two decimals.
                        case (byte)FromKernelCommandSet.SDX_RANGE: //SDX Range
                            if (toks.Length > 1)
                            {
                                if (String.Compare(toks[1], SDXCommand) == 0)
                                {
                                    outputCommand = "RANGE=" + tpgeDMETx.numCalcRange.Value.ToString(constants.Strings.Format.TWO_DECIMALS) + ";OFFSET=";
                                    // The offset text follows cboNormal exactly as the normal
                                    // query does, so index 0 gives NORMAL and anything else gives
                                    // "-1".
                                    if (tpgeDMETx.cboNormal.SelectedIndex == 0)
                                        outputCommand += "NORMAL";
                                    else
                                        outputCommand += "-1";
                                }
                                else
                                    outputCommand = " " + Math.Abs(tpgeDMETx.numCalcRange.Value).ToString(constants.Strings.Format.TWO_DECIMALS).PadLeft(7, '0') + CrLf;
                                FromUIToKernel.SDX2000_Instrument(source, outputCommand);
                            }
                            else
                            {
                                outputCommand = tpgeDMETx.numRange.Value.ToString("f2");
                                FromUIToKernel.XPDR_Queries(source, outputCommand);
                            }                           
                            break;

                        // With the ATC tag, only acceleration is zeroed, range is left alone, and
                        // the kernel is sent GetRadialVelocity() instead of the raw control value.
                        case (byte)FromKernelCommandSet.DME_VELOCITY_Set: //Set Velocity
                            if (double.TryParse(toks[1], out val))
                            {
                                tpgeDMETx.numVelocity.Value = val;
                            }

                            if (String.Compare(toks[2], ATCCommand) == 0)
                            {
                                tpgeDMETx.numAcceleration.Value = 0.0;
                                FromUIToKernel.DME_SetRadialVelocity(tpgeDMETx.GetRadialVelocity());
                            }

                            if (String.Compare(toks[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;

                        // "IN" selects index 1; every other token selects index 0, which the
                        // queries report as OUT.
                        case (byte)FromKernelCommandSet.SDX_VELOCITY_DIRECTION_Set: //Set Direction
                            if (String.Compare(toks[1], "IN") == 0)
                                tpgeDMETx.cboDirection.SelectedIndex = 1;                                
                            else
                                tpgeDMETx.cboDirection.SelectedIndex = 0;

                            if (String.Compare(toks[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;

                        // Answers only a bare query; a message with extra tokens gets no reply
                        // here.
                        case (byte)FromKernelCommandSet.DME_VELOCITY_Direction_Query: //Query Direction
                            if (toks.Length == 1)
                            {
                                switch (tpgeDMETx.cboDirection.SelectedIndex)
                                {
                                    case 0: outputCommand = "OUT"; break;
                                    case 1: outputCommand = "IN"; break;
                                    default: outputCommand = "#"; break;
                                }
                                FromUIToKernel.XPDR_Queries(source, outputCommand);
                            }
                            break;

                        // With the SDX tag, the reply pairs the computed velocity with OUT when
                        // txtCalcDirection reads exactly "Outbound" and IN for any other text. Any
                        // other extra token sends the computed velocity in tens: it is divided by
                        // 10, rounded away from zero, padded to three digits, and given a literal
                        // trailing "0". For example, 1234.5 gives 123 and "1230", and 55 gives
                        // 5.5, 6 and "0060". A bare query returns the set velocity with one
                        // decimal.
                        case (byte)FromKernelCommandSet.SDX_VELOCITY_DIRECTION_Query: //SDX Query Velocity and Direction

                            if (toks.Length > 1)
                            {
                                if (String.Compare(toks[1], SDXCommand) == 0)
                                {
                                    outputCommand = "VELOCITY=" + tpgeDMETx.numCalcVelocity.Value.ToString(constants.Strings.Format.NO_DECIMAL) + ";DIRECTION=";
                                    if (String.Compare(tpgeDMETx.txtCalcDirection.Text, "Outbound") == 0)
                                        outputCommand += "OUT";
                                    else
                                        outputCommand += "IN";
                                }
                                else
                                    outputCommand = " " + Math.Round(tpgeDMETx.numCalcVelocity.Value/10, 0, MidpointRounding.AwayFromZero).ToString(constants.Strings.Format.NO_DECIMAL).PadLeft(3, '0') + "0" + CrLf;

                                FromUIToKernel.SDX2000_Instrument(source, outputCommand);
                            }
                            else
                            {
                                outputCommand = tpgeDMETx.numVelocity.Value.ToString("f1");
                                FromUIToKernel.XPDR_Queries(source, outputCommand);
                            }
                            break;
                        
                        // Only the control is updated; unlike range and velocity, nothing is
                        // pushed to the kernel for an ATC origin.
                        case (byte)FromKernelCommandSet.SDX_ACCELERATION: //Set Acceleration
                            if (double.TryParse(toks[1], out val))
                            {
                                tpgeDMETx.numAcceleration.Value = val;
                            }

                            if (String.Compare(toks[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;

                        // Only the last token is checked for the SDX tag. Extra tokens without it
                        // produce no reply. Both forms report GetAcceleration() instead of reading
                        // numAcceleration directly.
                        case (byte)FromKernelCommandSet.DME_ACCELERATION_Query: //Query Acceleration
                            if (toks.Length > 1) 
                            {
                                if (String.Compare(toks[toks.Length - 1], SDXCommand) == 0)
                                {
                                    outputCommand = "ACCELERATION=" + tpgeDMETx.GetAcceleration().ToString(constants.Strings.Format.NO_DECIMAL);
                                    FromUIToKernel.SDX2000_Instrument(source, outputCommand);
                                }
                            }
                            else
                            {
                                outputCommand = tpgeDMETx.GetAcceleration().ToString(constants.Strings.Format.NO_DECIMAL);
                                FromUIToKernel.XPDR_Queries(source, outputCommand);
                            }
                            break;

                        // "OFF" selects 0, "TONE" selects 1, and any other token falls through to
                        // 2, the CODE mode that the ident queries depend on.
                        case (byte)FromKernelCommandSet.SDX_IDENT_Mode: //Set Ident Mode to Off, Tone or Code
                            if (String.Compare(toks[1], "OFF") == 0)                           
                                tpgeDMETx.cboIdent.SelectedIndex = 0;                            
                            else if (String.Compare(toks[1], "TONE") == 0)                          
                                tpgeDMETx.cboIdent.SelectedIndex = 1;                                
                            else                          
                                tpgeDMETx.cboIdent.SelectedIndex = 2;

                            if (String.Compare(toks[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;

                        // Codes longer than eight characters are cut to their first eight, so
                        // "ABCDEFGHIJ" is stored as "ABCDEFGH". Shorter codes, including an empty
                        // one, are stored as sent.
                        case (byte)FromKernelCommandSet.SDX_IDENT_CODE: //Set Ident Code
                            if (toks[1].Length <= 8)
                                tpgeDMETx.txtIdentCode.Text = toks[1];
                            else
                                tpgeDMETx.txtIdentCode.Text = toks[1].Substring(0, 8);

                            if (String.Compare(toks[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;

                        // The dot, dash, space and character timings each follow the same
                        // parse-then-acknowledge flow; a failed parse still lets an SDX origin
                        // receive "OK".
                        case (byte)FromKernelCommandSet.SDX_IDENT_DOT: //Set Ident Dot
                            if (double.TryParse(toks[1], out val))
                            {
                                tpgeDMETx.numDotTime.Value = val;
                            }

                            if (String.Compare(toks[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");

                            break;

                        // Same flow as dot timing, applied to numDashTime.
                        case (byte)FromKernelCommandSet.SDX_IDENT_DASH: //Set Ident Dash
                            if (double.TryParse(toks[1], out val))
                            {
                                tpgeDMETx.numDashTime.Value = val;
                            }

                            if (String.Compare(toks[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");

                            break;

                        // Same flow as dot timing, applied to numSpaceTime.
                        case (byte)FromKernelCommandSet.SDX_IDENT_SPACE: //Set Ident Space
                            if (double.TryParse(toks[1], out val))
                            {
                                tpgeDMETx.numSpaceTime.Value = val;
                            }

                            if (String.Compare(toks[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");

                            break;

                        // Same flow as dot timing, applied to numCharSpace.
                        case (byte)FromKernelCommandSet.SDX_IDENT_CHARACTER: //Set Ident Character
                            if (double.TryParse(toks[1], out val))
                            {
                                tpgeDMETx.numCharSpace.Value = val;
                            }

                            if (String.Compare(toks[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");

                            break;

                        // Each single ident parameter query answers "#" unless cboIdent is at
                        // index 2 (CODE). In OFF or TONE mode the stored timings and code are
                        // hidden even though they still exist.
                        case (byte)FromKernelCommandSet.SDX_IDENT_CHARACTER_Query: //Query Ident Character
                            outputCommand = tpgeDMETx.cboIdent.SelectedIndex == 2 ? tpgeDMETx.numCharSpace.Value.ToString("f0") : "#";
                            FromUIToKernel.XPDR_Queries(source, outputCommand);
                            break;

                        case (byte)FromKernelCommandSet.SDX_IDENT_CODE_Query: //Query Ident
                            // Returns the code text exactly as stored, already capped at eight
                            // characters by the Set case.
                            outputCommand = tpgeDMETx.cboIdent.SelectedIndex == 2 ? tpgeDMETx.txtIdentCode.Text.ToString() : "#";
                            FromUIToKernel.XPDR_Queries(source, outputCommand);
                            break;

                        case (byte)FromKernelCommandSet.SDX_IDENT_DASH_Query: //Query Ident Dash
                            outputCommand = tpgeDMETx.cboIdent.SelectedIndex == 2 ? tpgeDMETx.numDashTime.Value.ToString("f0") : "#";
                            FromUIToKernel.XPDR_Queries(source, outputCommand);
                            break;

                        case (byte)FromKernelCommandSet.SDX_IDENT_DOT_Query: //Query Ident Dot
                            outputCommand = tpgeDMETx.cboIdent.SelectedIndex == 2 ? tpgeDMETx.numDotTime.Value.ToString("f0") : "#";
                            FromUIToKernel.XPDR_Queries(source, outputCommand);
                            break;

                        // The mode query is the one ident query answered in every mode; it mirrors
                        // the Set mapping and returns "#" with no selection.
                        case (byte)FromKernelCommandSet.SDX_IDENT_Mode_Query: //Query Ident Mode
                            switch (tpgeDMETx.cboIdent.SelectedIndex)
                            {
                                case 0: outputCommand = "OFF"; break;
                                case 1: outputCommand = "TONE"; break;
                                case 2: outputCommand = "CODE"; break;
                                default: outputCommand = "#"; break;
                            }
                            FromUIToKernel.XPDR_Queries(source, outputCommand);
                            break;

                        case (byte)FromKernelCommandSet.SDX_IDENT_SPACE_Query: //Query Ident Space
                            outputCommand = tpgeDMETx.cboIdent.SelectedIndex == 2 ? tpgeDMETx.numSpaceTime.Value.ToString("f0") : "#";
                            FromUIToKernel.XPDR_Queries(source, outputCommand);
                            break;

                        // The code rate takes part in the same CODE-only gating on query; the Set
                        // side accepts it in any mode.
                        case (byte)FromKernelCommandSet.SDX_IDENT_RATE: //Set Ident Rate
                            if (double.TryParse(toks[1], out val))
                            {
                                tpgeDMETx.numCodeRate.Value = val;
                            }

                            if (String.Compare(toks[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;

                        // The rate is reported with one decimal, unlike the other ident timings,
                        // which use none.
                        case (byte)FromKernelCommandSet.SDX_IDENT_RATE_Query: //Query Ident Rate
                            outputCommand = tpgeDMETx.cboIdent.SelectedIndex == 2 ? tpgeDMETx.numCodeRate.Value.ToString("f1") : "#";
                            FromUIToKernel.XPDR_Queries(source, outputCommand);
                            break;

                        // Builds one record
                        // "MODE=<m>;CODE=<text>;DOT=<n>;DASH=<n>;SPACE=<n>;CHARACTER=<n>;RATE=<n.n>;"
                        // and sends it through the instrument channel whatever the tokens. If no
                        // mode is selected, nothing follows "MODE=", so the code text is joined to
                        // it without ";CODE=".
                        case (byte)FromKernelCommandSet.SDX_IDENT: //Query All SDX Idents
                            outputCommand = "MODE=";
                            switch (tpgeDMETx.cboIdent.SelectedIndex)
                            {
                                case 0: outputCommand += "OFF;CODE=";  break;
                                case 1: outputCommand += "TONE;CODE=";  break;
                                case 2: outputCommand += "CODE;CODE="; break;
                            }
                            // Unlike the single queries, the code and all timings are reported
                            // whatever the ident mode.
                            outputCommand += tpgeDMETx.txtIdentCode.Text + ";";
                          
                            outputCommand += "DOT=" + tpgeDMETx.numDotTime.Value.ToString(constants.Strings.Format.NO_DECIMAL) + ";";

                            outputCommand += "DASH=" + tpgeDMETx.numDashTime.Value.ToString(constants.Strings.Format.NO_DECIMAL) + ";";
                        
                            outputCommand += "SPACE=" + tpgeDMETx.numSpaceTime.Value.ToString(constants.Strings.Format.NO_DECIMAL) + ";";
                          
                            outputCommand += "CHARACTER=" + tpgeDMETx.numCharSpace.Value.ToString(constants.Strings.Format.NO_DECIMAL) + ";";

                            outputCommand += "RATE=" + tpgeDMETx.numCodeRate.Value.ToString(constants.Strings.Format.ONE_DECIMAL) + ";";

                            FromUIToKernel.SDX2000_Instrument(source, outputCommand);
                            break;

                        // "X" moves a Y-group mode to its X partner (1→0, 2→3, 5→4), and any other
                        // token moves X to Y (0→1, 3→2, 4→5). A mode already in the requested
                        // group is left as is. numChannel is not rewritten, so the number carries
                        // over to the partner mode.
                        case (byte)FromKernelCommandSet.DME_TOGGLE: //Toggle the channel between X and Y mode
                            if (String.Compare(toks[1], "X") == 0)
                            {
                                switch (tpgeDMETx.cboChannel.SelectedIndex)
                                {

                                    case 1:
                                        tpgeDMETx.cboChannel.SelectedIndex = 0;
                                        break;
                                    case 2:
                                        tpgeDMETx.cboChannel.SelectedIndex = 3;
                                        break;
                                    case 5:
                                        tpgeDMETx.cboChannel.SelectedIndex = 4;
                                        break;
                                }

                            }
                            else
                            {
                                switch (tpgeDMETx.cboChannel.SelectedIndex)
                                {

                                    case 0:
                                        tpgeDMETx.cboChannel.SelectedIndex = 1;
                                        break;
                                    case 3:
                                        tpgeDMETx.cboChannel.SelectedIndex = 2;
                                        break;
                                    case 4:
                                        tpgeDMETx.cboChannel.SelectedIndex = 5;
                                        break;
                                }

                            }

                            if (String.Compare(toks[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;

                        // Always answered through the instrument channel. When no mode is
                        // selected, the empty string set here is sent.
                        case (byte)FromKernelCommandSet.DME_TOGGLE_Query: //Query DME TOGGLE state between "X" and "Y"
                            outputCommand = "";
                            switch (tpgeDMETx.cboChannel.SelectedIndex)
                            {
                                case 0:
                                case 3:
                                case 4:
                                    outputCommand = "MODE=X";
                                    break;

                                case 1:
                                case 2:
                                case 5:
                                    outputCommand = "MODE=Y";
                                    break;
                            }
                            FromUIToKernel.SDX2000_Instrument(source, outputCommand);
                            break;

                        // These commands change nothing and always reply with the not-supported
                        // message. They are not exempt, so the start box is checked after them.
                        case (byte)FromKernelCommandSet.DME_EQ: //Set EQ / Not Supported
                        case (byte)FromKernelCommandSet.DME_EQ_LEVEL: //Set EQ Level / Not Supported
                        case (byte)FromKernelCommandSet.SDX_SCAN_AMPLITUDE: //Set Scan Amplitude / Not Supported
                        case (byte)FromKernelCommandSet.SDX_SCAN_FREQUENCY: //Set Scan Frequency / Not Supported
                        case (byte)FromKernelCommandSet.DME_BARO: //Set Baro  / Not Supported
                        case (byte)FromKernelCommandSet.DME_BARO_REFERENCE: //Set Baro Reference / Not Supported
                        case (byte)FromKernelCommandSet.DME_BARO_CORRECTION: //Set Baro Correction / Not Supported
                        case (byte)FromKernelCommandSet.DME_BARO_ALTITUDE: //Set Baro Altitude / Not Supported
                        case (byte)FromKernelCommandSet.DME_BARO_SCALE: //Set Baro Scale / Not Supported
                            FromUIToKernel.SDX2000_Instrument(source, constants.Strings.Messages.COMMAND_NOT_SUPPORTED);
                            break;                          
                        // Only the exact token "ON" enables the equalizer; any other token
                        // disables it.
                        case (byte)FromKernelCommandSet.SDX_EQ: //Set SDX EQ
                            if(String.Compare(toks[1], "ON") == 0)                            
                                tpgeDMETx.chkEqualizer.Checked = true;                            
                            else                          
                                tpgeDMETx.chkEqualizer.Checked = false;

                            if (String.Compare(toks[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                           
                            break;

                        // Extra tokens give "EQUALIZER=ON" or "EQUALIZER=OFF" through the
                        // instrument channel; a bare query gives just ON or OFF.
                        case (byte)FromKernelCommandSet.SDX_EQ_Query: //Query SDX EQ
                           
                            if (toks.Length > 1)
                            {
                                outputCommand = "EQUALIZER=" ;
                                outputCommand += tpgeDMETx.chkEqualizer.Checked ? "ON" : "OFF";
                               
                                FromUIToKernel.SDX2000_Instrument(source, outputCommand);
                            }
                            else
                            {
                                outputCommand = tpgeDMETx.chkEqualizer.Checked? "ON" : "OFF";
                               
                                FromUIToKernel.XPDR_Queries(source, outputCommand);
                            }
                            break;

                        // The same ON-only rule as the equalizer, with the same SDX
                        // acknowledgement.
                        case (byte)FromKernelCommandSet.SDX_ECHO: //Set SDX Echo
                            if (String.Compare(toks[1], "ON") == 0)
                                tpgeDMETx.chkEcho.Checked = true;
                            else
                                tpgeDMETx.chkEcho.Checked = false;

                            if (String.Compare(toks[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");

                            break;

                        // Echo power follows the shared parse-then-acknowledge flow.
                        case (byte)FromKernelCommandSet.SDX_ECHO_POWER: //Set SDX Echo Level
                            if (double.TryParse(toks[1], out val))
                            {
                                tpgeDMETx.numEchoPwr.Value = val;
                            }

                            if (String.Compare(toks[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                            break;

                        // Answers only a bare query, with one decimal; with extra tokens the SDX
                        // echo query is the one that carries the amplitude.
                        case (byte)FromKernelCommandSet.SDX_ECHO_POWER_Query: //Query SDX Echo Level
                            if (toks.Length == 1)
                            {
                                outputCommand = tpgeDMETx.numEchoPwr.Value.ToString("0.0");
                                FromUIToKernel.XPDR_Queries(source, outputCommand);
                            }
                            break;

                        // With extra tokens, the reply combines state and level as
                        // "CONTROL=ON;AMPLITUDE=x.x" (or OFF). A bare query returns only ON or
                        // OFF.
                        case (byte)FromKernelCommandSet.SDX_ECHO_Query: //Query SDX Echo
                            if (toks.Length > 1)
                            {
                                outputCommand = "CONTROL=" ;
                                outputCommand += tpgeDMETx.chkEcho.Checked ? "ON;" : "OFF;";
                                outputCommand += "AMPLITUDE=" + tpgeDMETx.numEchoPwr.Value.ToString("0.0");

                                FromUIToKernel.SDX2000_Instrument(source, outputCommand);
                            }
                            else
                            {
                                outputCommand = tpgeDMETx.chkEcho.Checked ? "ON" : "OFF";
                                FromUIToKernel.XPDR_Queries(source, outputCommand);                                
                            }
                            break;

                        #endregion

                        #region "Cosmetic Test"
                        // Updates the power only; toks[2] is not read and no reply is sent, but
                        // the start box is checked afterwards.
                        case (byte)FromKernelCommandSet.DME_PWR_Set: //Outbound Power set
                            if (double.TryParse(toks[1], out val))
                            {
                                tpgeDMETx.numPower.Value = val;
                            }
                            break;

                        // Reports the power with one decimal, whatever tokens follow.
                        case (byte)FromKernelCommandSet.DME_PWR: // Outbound Power
                            outputCommand = tpgeDMETx.numPower.Value.ToString("f1");
                            FromUIToKernel.XPDR_Queries(source, outputCommand);
                            break;

                        // Pulse width follows the shared parse-then-acknowledge flow.
                        case (byte)FromKernelCommandSet.DME_WIDTH_Set: //Set  Pulse Width
                            if (double.TryParse(toks[1], out val))
                            {
                                tpgeDMETx.numPWidth.Value = val;
                            }

                            if (String.Compare(toks[2], SDXCommand) == 0)
                                FromUIToKernel.SDX2000_Instrument(source, "OK");
                            
                            break;

                        // The prefixed SDX form uses one decimal ("WIDTH=3.5"), while the bare
                        // form uses three ("3.500").
                        case (byte)FromKernelCommandSet.DME_PULSE_WIDTH_Query: //Query  Pulse Width
                            if(toks.Length>1)
                            {
                                outputCommand = "WIDTH="  + tpgeDMETx.numPWidth.Value.ToString("0.0");
                                FromUIToKernel.SDX2000_Instrument(source, outputCommand);
                            }
                            else
                            {
                                outputCommand = tpgeDMETx.numPWidth.Value.ToString("f3");
                                FromUIToKernel.XPDR_Queries(source, outputCommand);
                            }
                            break;

                        // Moves to the X-group counterpart of the current mode and loads a channel
                        // into it. The channel and frequency values set here are defaults for the
                        // non-ATC branch. For an ATC origin, the mode is forced to index 4 (MHZX)
                        // and nothing else is read.
                        case (byte)FromKernelCommandSet.DME_PATT_Set: //Set  Pattern
                            double channel = 17.0;
                            double frequency = 108.0;

                            if (String.Compare(toks[2], ATCCommand) == 0)
                            {
                                // numChannel is captured before the selection changes and written
                                // back afterwards, so the same number is kept across the switch to
                                // MHZX.
                                double ch = tpgeDMETx.numChannel.Value;
                                tpgeDMETx.cboChannel.SelectedIndex = 4;
                                tpgeDMETx.numChannel.Value = ch;
                            }
                            else
                            {
                                //value newly retrieved from TestPlan.PatternEchoTest to set value to control
                                double.TryParse(toks[1], out channel);

                                // Y-group modes are first moved to their X partner (1→0, 2→3, 5→4)
                                // and then given the value. DME modes take the channel number
                                // directly.
                                switch (tpgeDMETx.cboChannel.SelectedIndex)
                                {
                                    case 0: //DMEX
                                        tpgeDMETx.numChannel.Value = channel;
                                        break;

                                    case 1: //DMEY
                                        tpgeDMETx.cboChannel.SelectedIndex = 0; // switch to DMEX
                                        tpgeDMETx.numChannel.Value = channel;  
                                        break;

                                    // For VOR-paired modes, the number comes from
                                    // myContainer.GetDMEVOR, keyed by the channel text plus the X
                                    // suffix. Channel 17 is keyed as "17" followed by that suffix.
                                    case 2: //5VOR
                                        tpgeDMETx.cboChannel.SelectedIndex = 3; // switch to 0VOR
                                        //Retrieve the ILS frequency for the corresponding 0VOR
                                        frequency = myContainer.GetDMEVOR(channel + constants.CommString.Name.X);
                                        //Update UI with Ilsfreq value
                                        tpgeDMETx.numChannel.Value = frequency;
                                        break;

                                    case 3: //0VOR
                                        //Retrieve the ILS frequency for the corresponding 0VOR
                                        frequency = myContainer.GetDMEVOR(channel + constants.CommString.Name.X);
                                        //Update UI with Ilsfreq value
                                        tpgeDMETx.numChannel.Value = frequency;
                                        break;

                                    // MHz modes store channel + 1025 - 1, so channel 17 becomes
                                    // 1041.
                                    case 4: //HMZX
                                        tpgeDMETx.numChannel.Value = channel + 1025.0 - 1;
                                        break;

                                    case 5: //HMZY
                                        tpgeDMETx.cboChannel.SelectedIndex = 4;
                                        tpgeDMETx.numChannel.Value = channel + 1025.0 - 1;
                                        break;
                                }
                                // "OK" is sent only on the non-ATC branch; an ATC pattern command
                                // gets no reply.
                                if (String.Compare(toks[2], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, "OK");
                            }
                            break;

                        // Mirror of the X pattern for the Y group: X-group modes move to their Y
                        // partner (0→1, 3→2, 4→5), and an ATC origin forces index 5 (MHZY) while
                        // keeping numChannel. The VOR lookup keys on the channel text plus the
                        // literal "Y". MHz modes use the same 1025 - 1 offset. A failed parse
                        // again leaves channel at 0.
                        case (byte)FromKernelCommandSet.DME_PATT_VOR_MARKER_INDEX_Set: //Set Pattern VOR Marker Inner
                            channel = 17.0;
                            frequency = 108.0;

                            if (String.Compare(toks[2], ATCCommand) == 0)
                            {
                                // The number is captured before the switch to MHZY and restored
                                // after it, as in the X pattern case.
                                double ch = tpgeDMETx.numChannel.Value;
                                tpgeDMETx.cboChannel.SelectedIndex = 5;
                                tpgeDMETx.numChannel.Value = ch;
                            }
                            else
                            {
                                //value newly retrieved from TestPlan.PatternEchoTest to set value to control
                                double.TryParse(toks[1], out channel);

                                switch (tpgeDMETx.cboChannel.SelectedIndex)
                                {
                                    case 0: //DMEX
                                        tpgeDMETx.cboChannel.SelectedIndex = 1;  // switch to DMEY
                                        tpgeDMETx.numChannel.Value = channel;
                                        break;

                                    case 1: //DMEY
                                        tpgeDMETx.numChannel.Value = channel;
                                        break;

                                    case 2: //5VOR
                                        //Retrieve the ILS frequency for the corresponding 5VOR
                                        frequency = myContainer.GetDMEVOR(channel + "Y");
                                        //Update UI with Ilsfreq value
                                        tpgeDMETx.numChannel.Value = frequency;
                                        break;

                                    case 3: //0VOR
                                        tpgeDMETx.cboChannel.SelectedIndex = 2; // switch to 5VOR
                                        //Retrieve the ILS frequency for the corresponding 5VOR
                                        frequency = myContainer.GetDMEVOR(channel + "Y");
                                        //Update UI with Ilsfreq value
                                        tpgeDMETx.numChannel.Value = frequency;
                                        break;

                                    case 4: //HMZX
                                        tpgeDMETx.cboChannel.SelectedIndex = 5;
                                        tpgeDMETx.numChannel.Value = channel + 1025.0 - 1;
                                        break;

                                    case 5: //HMZY
                                        tpgeDMETx.numChannel.Value = channel + 1025.0 - 1;
                                        break;
                                }
                                if (String.Compare(toks[2], SDXCommand) == 0)
                                    FromUIToKernel.SDX2000_Instrument(source, "OK");
                            }
                            break;

                        // Reports the X channel count for the current mode; Y-group modes give
                        // "--". For 0VOR, the frequency is turned back into a channel string by
                        // GetDMEChannel, and its final character is dropped. With no mode
                        // selected, the empty prefix-less string set here is sent.
                        case (byte)FromKernelCommandSet.DME_PATT_CHANNEL_X_COUNT_Query: //Query Pattern Channel X Count Pulse Char
                            channel = 17.0;
                            String outChannel = "";
                            outputCommand = "";
                            switch (tpgeDMETx.cboChannel.SelectedIndex)
                            {
                                case 0: //DMEX
                                    outputCommand = CmdChannelX_Equal + tpgeDMETx.numChannel.Value.ToString(constants.Strings.Format.NO_DECIMAL);
                                    break;

                                case 1: //DMEY
                                case 2: //5VOR
                                case 5: //MHZY
                                    outputCommand = CmdChannelX_Equal + "--";
                                    break;

                                case 3: //0VOR
                                    outChannel = myContainer.GetDMEChannel(tpgeDMETx.numChannel.Value);
                                    outputCommand = CmdChannelX_Equal + outChannel.Substring(0, outChannel.Length - 1); //Channels ranging from 1-126
                                    break;

                                case 4: //MHZX
                                    // MHZX values below 962 or at or above 1088 give "--". Values
                                    // in between are truncated to an integer and numbered from 1,
                                    // so 962 gives 1, 1000.7 gives 39, and 1087.9 gives 126.
                                    if ((tpgeDMETx.numChannel.Value < 1088.0))
                                    {
                                        if (tpgeDMETx.numChannel.Value < 962.0)
                                            outputCommand = CmdChannelX_Equal + "--";
                                        else
                                            outputCommand = CmdChannelX_Equal + ((int)tpgeDMETx.numChannel.Value - 962 + 1).ToString(constants.Strings.Format.NO_DECIMAL);
                                    }
                                    else
                                        outputCommand = CmdChannelX_Equal + "--";
                                    break;
                            }
                            FromUIToKernel.SDX2000_Instrument(source, outputCommand);
                            break;

                        // Y-group counterpart of the X count: DMEY reports its number directly,
                        // X-group modes give "--", and 5VOR goes through the same channel lookup
                        // with its final character removed.
                        case (byte)FromKernelCommandSet.DME_PATT_CHANNEL_Y_COUNT_Query: //Query Pattern Channel Y Count Pulse Char
                            channel = 17.0;
                            outChannel = "";
                            outputCommand = "";
                            switch (tpgeDMETx.cboChannel.SelectedIndex)
                            {
                                case 1: //DMEY
                                    outputCommand = CmdChannelY_Equal + tpgeDMETx.numChannel.Value.ToString(constants.Strings.Format.NO_DECIMAL);
                                    break;

                                case 0: //DMEX
                                case 3: //0VOR
                                case 4: //MHZX
                                    outputCommand = CmdChannelY_Equal + "--";
                                    break;

                                case 2: //5VOR
                                    outChannel = myContainer.GetDMEChannel(tpgeDMETx.numChannel.Value);
                                    outputCommand = CmdChannelY_Equal + outChannel.Substring(0, outChannel.Length - 1); //Channels ranging from 64-126
                                    break;

                                case 5: //MHZY
                                    // Only 1088 ≤ value < 1214 is counted, numbered from 1. So
                                    // 1088 gives 1 and 1213.5 gives 126; anything else gives "--".
                                    if ((tpgeDMETx.numChannel.Value >= 1088.0) && (tpgeDMETx.numChannel.Value < 1214.0))
                                    {
                                        outputCommand = CmdChannelY_Equal + ((int)tpgeDMETx.numChannel.Value - 1088 + 1).ToString(constants.Strings.Format.NO_DECIMAL);
                                    }
                                    else 
                                        outputCommand = CmdChannelY_Equal + "--";
                                    break;
                            }
                            FromUIToKernel.SDX2000_Instrument(source, outputCommand);
                            break;

                        // A single CW unit sets all four ident timings: dot and space equal the
                        // value, dash and character spacing are three times it. A value of 40
                        // gives 40, 40, 120 and 120. An unparsable value changes nothing.
                        case (byte)FromKernelCommandSet.DME_CW_Set: //Set CW Length
                            if (double.TryParse(toks[1], out val))
                            {
                                tpgeDMETx.numDotTime.Value = val;
                                tpgeDMETx.numSpaceTime.Value = val;
                                tpgeDMETx.numDashTime.Value = val * 3;
                                tpgeDMETx.numCharSpace.Value = val * 3;
                            }
                            break;

                        // Uses the same ON-string rule as suppression; any other token clears the
                        // box.
                        case (byte)FromKernelCommandSet.DME_SELFINTERROG_Set: //Set SELFINTERROG_Set
                            if (String.Compare(toks[1], constants.ConstantValues.MLAT.MEL_CONFIG.MONITOR_ENABLED_STRING_ON) == 0)
                                tpgeDMETx.chkSelfInterr.Checked = true;
                            else
                                tpgeDMETx.chkSelfInterr.Checked = false;

                            break;

                        // Answers with the same ON and OFF strings the Set case tests against.
                        case (byte)FromKernelCommandSet.DME_SELFINTERROG_Query: //Query SELFINTERROG_Query
                            outputCommand = tpgeDMETx.chkSelfInterr.Checked ?
                                constants.ConstantValues.MLAT.MEL_CONFIG.MONITOR_ENABLED_STRING_ON : constants.ConstantValues.MLAT.MEL_CONFIG.MONITOR_ENABLED_STRING_OFF;
                            FromUIToKernel.XPDR_Queries(source, outputCommand);
                            break;

                        // Keywords map to cboSync in reverse order, SQUITTER=4 down to INTERR=0;
                        // an unknown keyword leaves the selection unchanged.
                        case (byte)FromKernelCommandSet.DME_PATT_SYNC_Set: //Set Pattern Sync
                            if (String.Compare(toks[1], "SQUITTER") == 0)
                                tpgeDMETx.cboSync.SelectedIndex = 4;
                            else if (String.Compare(toks[1], "IDENT") == 0)
                                tpgeDMETx.cboSync.SelectedIndex = 3;
                            else if (String.Compare(toks[1], "ECHO") == 0)
                                tpgeDMETx.cboSync.SelectedIndex = 2;
                            else if (String.Compare(toks[1], "REPLY") == 0)
                                tpgeDMETx.cboSync.SelectedIndex = 1;
                            else if (String.Compare(toks[1], "INTERR") == 0)
                                tpgeDMETx.cboSync.SelectedIndex = 0;
                            break;

                        // Mirrors the Set mapping and answers "#" when nothing is selected. Like
                        // every other query, it is on the exempt list, so the start box is left as
                        // it was.
                        case (byte)FromKernelCommandSet.DME_PATT_SYNC_Query: //Query Pattern Sync
                            switch (tpgeDMETx.cboSync.SelectedIndex)
                            {
                                case 0: outputCommand = "INTERR"; break;
                                case 1: outputCommand = "REPLY"; break;
                                case 2: outputCommand = "ECHO"; break;
                                case 3: outputCommand = "IDENT"; break;
                                case 4: outputCommand = "SQUITTER"; break;
                                default: outputCommand = "#"; break;
                            }
                            FromUIToKernel.XPDR_Queries(source, outputCommand);
                            break;

                        #endregion
                    }

                    //DO not Reset start state
                    if (!(((new List<byte>() { (byte)FromKernelCommandSet.DME_Stop,(byte)FromKernelCommandSet.DME_Reset,(byte)FromKernelCommandSet.DME_POWER_CABLE_LOSS_Query,(byte)FromKernelCommandSet.DME_ACCELERATION_Query,
                    (byte)FromKernelCommandSet.DME_ID_ASSIGN_Query,(byte)FromKernelCommandSet.DME_ID_CHANNEL_Query,(byte)FromKernelCommandSet.DME_VELOCITY_Direction_Query,(byte)FromKernelCommandSet.SDX_ECHO_Query,
                        (byte)FromKernelCommandSet.SDX_ECHO_POWER_Query,(byte)FromKernelCommandSet.SDX_REPLY_Query,(byte)FromKernelCommandSet.SDX_IDENT_CHARACTER_Query,
                        (byte)FromKernelCommandSet.SDX_IDENT_CODE_Query,(byte)FromKernelCommandSet.SDX_IDENT_DASH_Query,(byte)FromKernelCommandSet.SDX_IDENT_DOT_Query,(byte)FromKernelCommandSet.SDX_IDENT_Mode_Query,
                        (byte)FromKernelCommandSet.SDX_IDENT_RATE_Query,(byte)FromKernelCommandSet.SDX_IDENT_SPACE_Query,(byte)FromKernelCommandSet.DME_P2_POS_Query,(byte)FromKernelCommandSet.DME_PWR,
                        (byte)FromKernelCommandSet.DME_PULSE_Query,(byte)FromKernelCommandSet.SDX_RANGE,(byte)FromKernelCommandSet.SDX_NORM_Query,(byte)FromKernelCommandSet.SDX_SQUITTER_Query,
                        (byte)FromKernelCommandSet.DME_SUPPRESSION_Query,(byte)FromKernelCommandSet.DME_SUPPRESSION_PERCENTAGE_Query,(byte)FromKernelCommandSet.SDX_VELOCITY_DIRECTION_Query,
                        (byte)FromKernelCommandSet.DME_PULSE_WIDTH_Query,(byte)FromKernelCommandSet.SDX_EQ_Query,
                        (byte)FromKernelCommandSet.DME_TOGGLE_Query,(byte)FromKernelCommandSet.DME_PATT_CHANNEL_X_COUNT_Query,(byte)FromKernelCommandSet.DME_PATT_CHANNEL_Y_COUNT_Query,(byte)FromKernelCommandSet.SDX_IDENT,
                        (byte)FromKernelCommandSet.DME_PATT_SYNC_Query,(byte)FromKernelCommandSet.DME_SELFINTERROG_Query}).Contains(cmd))))
                        tpgeDMETx.chkStartStop.Checked = true;
                }
            }

            // Set the Event
            doScenarioMember.Set();
            
        }
    }
}
