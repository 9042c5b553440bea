/*
 * Answers the kernel's remote queries about the transponder test screens. XPDR_Queries decodes a
 * comma-separated ASCII command and picks a case by its first field. It reads the value from the
 * SDX view, tpgeXPDRSDX, or from the menu state, formats it as text and sends it back to the same
 * source through FromUIToKernel.XPDR_Queries. Most cases share one shape: a null check on the
 * view, an optional index parsed from the second field, and a list of panel types telling the view
 * what to read. A bOk flag then chooses between the formatted value and "#". Unless an exception
 * escapes, doScenarioMember is set after every query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.ServiceModel;
using System.Timers;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Microsoft.Win32;

using TPGEExportData;
using NumericEntry;
using SoltaVel;
using TPGEMessage;
using SYTATIX;
using DorbeVan;
using TPGEUtilities;
using TPGEFruitPower;
using TalsaVex;
using CYVIDOR;
using TrafficDisplay;
using AlvaLor;
using GarneVik;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Windows;

namespace PelsaDex
{
	public partial class frmTMain : Form
	{
        
        /// <summary>
        /// Answers one remote query from the controlling kernel. The payload is ASCII text split on
        /// commas: the first field is the command code, and some commands carry a second field with
        /// a channel or interrogation index. Each handled case sends at most one reply through
        /// FromUIToKernel.XPDR_Queries to the same source. "#" stands for a value that cannot be
        /// read. The method ends by signalling doScenarioMember on every path.
        /// </summary>
        private void XPDR_Queries(byte source, byte[] data)
        {

            // Starts empty so that an interrogation-type query with an unmapped mode still sends a
            // reply, just an empty one.
            string sReply = "";
            // Stays 0 for every Interrogation Pattern Screen query, because those cases never
            // parse a second field. They therefore always read index 0. Cases that parse
            // strargs[1] overwrite this value before use.
            short iModeACode = 0;

            // Nothing is decoded, and no reply is sent, unless at least one instrument view
            // exists. The doScenarioMember signal at the end still runs in that case.
            if (tpgeXPDRTx != null || tpgeXPDRSDX != null)
            {

                // The whole buffer is decoded, so trailing bytes end up in the last comma field.
                // For example, "12,3" gives strargs = { "12", "3" }.
                string value = Encoding.ASCII.GetString(data, 0, data.Length);
                // Fields after the first are parsed only by the cases that need them. Those cases
                // read strargs[1] directly, so a request without a second field throws before
                // TryParse can reject it.
                string[] strargs = value.Split(',');
                // Convert.ToByte throws on non-numeric text or on values outside 0..255. Such a
                // command never reaches the switch, and no reply is sent.
                byte cfgCode = System.Convert.ToByte(strargs[0]);

                // Codes from several screen enums share this one switch. Their numeric values must
                // not overlap, or the compiler rejects duplicate case labels. An unknown code
                // falls through without a reply.
                switch (cfgCode)
                {

                    #region Transponder Test Screen

                    // Every Transponder Test Screen measurement query replies only while that menu
                    // is current. On any other menu the kernel gets no reply at all, not even "#".
                    // The comparison uses the menu's display text, so renaming that entry changes
                    // this behaviour.
                    case (byte)TransponderTestScreenCodes.GetModeAReply:
                        // The gate reads collectionMenus at currentMenu when the query is decoded,
                        // so the answer depends on the menu shown at that moment, not when the
                        // kernel sent the request. CompareTo returns 0 only when the menu text
                        // compares equal to "Transponder Test Menu" under the current culture's
                        // rules.
                        if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)
                        {
                            // The view builds the reply text itself. Formatting and the
                            // unavailable marker for this value come from GetPReply, not from this
                            // method.
                            sReply = tpgeXPDRSDX.GetPReply();
                            // The reply is addressed to the source byte that arrived with the
                            // query. The string from GetPReply is sent as it is: this method adds
                            // no "#" substitution for it.
                            FromUIToKernel.XPDR_Queries(source, sReply);
                        }
                        // Reached on both paths. When the menu text differs, sReply is still the
                        // empty initial value and FromUIToKernel is never called for this query.
                        break;
                    // Same menu gate as the mode A reply: silent when another menu is shown.
                    case (byte)TransponderTestScreenCodes.GetReplyDelay:
                        if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)
                        {
                            // The reply-delay text is built by GetReplyDelay and sent unchanged,
                            // in the same way as the mode A reply above.
                            sReply = tpgeXPDRSDX.GetReplyDelay();
                            FromUIToKernel.XPDR_Queries(source, sReply);
                        }
                        break;
                    // Unlike its neighbours, this query always replies: "#" when the menu is not
                    // current or the view is absent. It reports the interrogation type from the
                    // view's test-mode and interrogation-type selections.
                    case (byte)TransponderTestScreenCodes.GetInterrType:
                        // Here the null check on tpgeXPDRSDX is part of the gate. A missing view
                        // takes the else branch and answers "#" instead of reaching the combo
                        // boxes.
                        if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0 && tpgeXPDRSDX != null)
                        {
                            // The mapping goes by combo SelectedIndex. The order of items in
                            // cboTestMode must therefore match the InterrogationType enum values.
                            switch (tpgeXPDRSDX.cboTestMode.SelectedIndex)
                            {
                                // SSR testing and sensitivity share one mapping, keyed on the
                                // selected uplink format of the second combo.
                                case (int)InterrogationType.SSRTesting:
                                // Stacked case labels give SSR testing and sensitivity the same
                                // body. The inner switch then looks only at cboInterrType, not at
                                // the test mode again.
                                case (int)InterrogationType.Sensitivity:
                                    // cboInterrType item order must likewise match ModeAssignment.
                                    // An index with no case here, including -1 when nothing is
                                    // selected, leaves sReply empty rather than "#".
                                    switch (tpgeXPDRSDX.cboInterrType.SelectedIndex)
                                    {
                                        // Reply strings are the kernel's mnemonics for each
                                        // assignment, so the kernel must accept exactly these
                                        // tokens. UF0 gives "A" and UF16 gives "ACSA".
                                        case (int)ModeAssignment.UF0:
                                            // Each assignment writes sReply and breaks out of the
                                            // inner switch only. Control then continues to the
                                            // outer break after the inner switch.
                                            sReply = "A"; break;
                                        case (int)ModeAssignment.UF16:
                                            sReply = "ACSA"; break;
                                        case (int)ModeAssignment.UF0_UF16:
                                            // UF0 combined with UF16 gives "ACLA", while UF16
                                            // alone gives "ACSA". The two tokens differ in one
                                            // letter only, so the kernel must compare whole
                                            // strings.
                                            sReply = "ACLA"; break;
                                        case (int)ModeAssignment.UF4:
                                            sReply = "C"; break;
                                        case (int)ModeAssignment.UF4_UF16:
                                            sReply = "ACSC"; break;
                                        case (int)ModeAssignment.UF4_UF20:
                                            // UF4 paired with UF20 gives "ACLC", and UF4 paired
                                            // with UF16 gives "ACSC". This repeats the letter
                                            // pattern of the UF16 and UF0 entries above with a
                                            // final C.
                                            sReply = "ACLC"; break;
                                        case (int)ModeAssignment.UF11:
                                            sReply = "S"; break;
                                        // Pulse-pair and DME assignments reply with their own
                                        // tokens rather than a mode letter.
                                        case (int)ModeAssignment.UF255_UF254:
                                            // The two UF255 with UF254 variants reply with pulse
                                            // tokens: the plain one gives "P1P2" and the 3-bit
                                            // random one gives "PULSE".
                                            sReply = "P1P2"; break;
                                        case (int)ModeAssignment.UF255_UF254_3BitRandom:
                                            sReply = "PULSE"; break;
                                        case (int)ModeAssignment.UF255P1:
                                            // The single-UF255 entries give "DME1" for the P1 form
                                            // and "DME2" for the P1P2 form.
                                            sReply = "DME1"; break;
                                        case (int)ModeAssignment.UF255P1P2:
                                            sReply = "DME2"; break;
                                        case (int)ModeAssignment.UF5:
                                            // UF5 sits after the DME entries. Case order does not
                                            // change the result, because each label matches
                                            // exactly one index.
                                            sReply = "AC"; break;

                                        default: break;
                                    }
                                    // This break leaves the outer test-mode switch. The breaks
                                    // inside only leave the inner switch, so every inner outcome,
                                    // including the empty default, reaches the send below.
                                    break;
                                // The remaining test modes report a fixed token regardless of the
                                // interrogation-type combo.
                                case (int)InterrogationType.Feed_Through:
                                    // Feed-through answers "DBL" whatever cboInterrType shows,
                                    // because this case never reads the second combo.
                                    sReply = "DBL";
                                    break;
                                // Constant-random answers "ITABLE" and block interrogation answers
                                // "BLOCK". Like feed-through, neither case looks at the
                                // interrogation-type combo.
                                case (int)InterrogationType.Constant_Random:
                                    sReply = "ITABLE";
                                    break;
                                case (int)InterrogationType.Block_Interrogation:
                                    sReply = "BLOCK";
                                    break;
                                // An unknown test mode also leaves sReply empty, so an empty
                                // string is sent, not "#".
                                default:
                                    break;
                            }

                        }
                        else sReply = "#";
                        // The send sits after the if/else, so this case answers exactly once on
                        // every path: with a token, with an empty string, or with "#".
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Menu-gated; silent on other menus.
                    case (byte)TransponderTestScreenCodes.GetAltitudeReply:
                        if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)
                        {
                            // The altitude reply text comes ready-made from the view and is sent
                            // without any reformatting here.
                            sReply = tpgeXPDRSDX.GetAltitudeReply();
                            FromUIToKernel.XPDR_Queries(source, sReply);
                        }
                        break;
                    // Menu-gated; silent on other menus.
                    case (byte)TransponderTestScreenCodes.GetModeACodeReply:
                        if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)
                        {
                            // The mode A code reply text is passed through from the view in the
                            // same way as the altitude reply.
                            sReply = tpgeXPDRSDX.GetModeACodeReply();
                            FromUIToKernel.XPDR_Queries(source, sReply);
                        }
                        break;
                    // Menu-gated; silent on other menus.
                    case (byte)TransponderTestScreenCodes.GetJitter:
                        if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)
                        {
                            // Jitter comes from GetReplyJitter, whose name differs from the query
                            // code. The text is sent unchanged.
                            sReply = tpgeXPDRSDX.GetReplyJitter();
                            FromUIToKernel.XPDR_Queries(source, sReply);
                        }
                        break;
                    // Menu-gated; silent on other menus.
                    case (byte)TransponderTestScreenCodes.GetInterrNum:
                        if (collectionMenus[currentMenu].ToString().CompareTo("Transponder Test Menu") == 0)
                        {
                            // The interrogation count comes from GetNInterr already as text, so no
                            // number format is applied here.
                            sReply = tpgeXPDRSDX.GetNInterr();
                            FromUIToKernel.XPDR_Queries(source, sReply);
                        }
                        break;
                    // The settings queries below are not menu-gated. They read the control values
                    // whenever the view exists and answer "#" otherwise. Cable loss has one
                    // decimal, for example 2.35 becomes "2.4" (rounded by the format,
                    // culture-dependent separator).
                    case (byte)TransponderTestScreenCodes.GetCableTop:
                        // numCabLoss holds the top cable loss. Only the view's existence is
                        // checked, so the value is read whichever menu is on screen.
                        if (tpgeXPDRSDX != null)
                            sReply = tpgeXPDRSDX.numCabLoss.Value.ToString("f1");
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // The bottom cable loss uses the same one-decimal format as the top.
                    case (byte)TransponderTestScreenCodes.GetCableBottom:
                        // numCabLossBot is read under the same rule as the top value: no menu
                        // gate, only the view's null check.
                        if (tpgeXPDRSDX != null)
                            sReply = tpgeXPDRSDX.numCabLossBot.Value.ToString("f1");
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Frequency uses two decimals, for example 1030 becomes "1030.00".
                    case (byte)TransponderTestScreenCodes.GetFrequency:
                        // f2 always shows two decimals, so 1030.5 becomes "1030.50". The separator
                        // follows the current culture.
                        if (tpgeXPDRSDX != null)
                            sReply = tpgeXPDRSDX.numFreq.Value.ToString("f2");
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Power uses one decimal.
                    case (byte)TransponderTestScreenCodes.GetPower:
                        // Power uses f1 and keeps the sign, so -21.04 becomes "-21.0".
                        if (tpgeXPDRSDX != null) sReply = tpgeXPDRSDX.numPower.Value.ToString("f1");
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // The reply reflects the start/stop check box state, not whether output is
                    // actually present.
                    case (byte)TransponderTestScreenCodes.GetOnOff:
                        // Checked gives "ON". The value is the control's state at the moment the
                        // query is decoded.
                        if (tpgeXPDRSDX != null)
                            sReply = tpgeXPDRSDX.chkStartStop.Checked ? "ON" : "OFF";
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Suppression output state comes from its check box: "ON" or "OFF".
                    case (byte)TransponderTestScreenCodes.GetSuppressionOutInput:
                        // chkSuppressionOut is read whatever test mode is selected in cboTestMode.
                        if (tpgeXPDRSDX != null) sReply = tpgeXPDRSDX.chkSuppressionOut.Checked ? "ON" : "OFF";
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Percent is rounded to a whole number, for example 12.6 becomes "13".
                    case (byte)TransponderTestScreenCodes.GetSuppressionPercent:
                        // numSuppresionPerc is used as its name is spelled. f0 leaves no decimal
                        // separator in the reply, so the kernel receives a plain integer string.
                        if (tpgeXPDRSDX != null) sReply = tpgeXPDRSDX.numSuppresionPerc.Value.ToString("f0");
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Replies with the raw combo index, so the kernel must decode it using the
                    // same item order. With no selection the reply is "-1".
                    case (byte)TransponderTestScreenCodes.GetTestMode:
                        if (tpgeXPDRSDX != null) sReply = tpgeXPDRSDX.cboTestMode.SelectedIndex.ToString();
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Checked means the scope triggers on the interrogation, unchecked on the
                    // reply.
                    case (byte)TransponderTestScreenCodes.GetScopeTriggerSource:
                        if (tpgeXPDRSDX != null)
                            sReply = tpgeXPDRSDX.chkScopeTrigger.Checked ? "INTERR" : "REPLY";
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // The offset is rounded to a whole number.
                    case (byte)TransponderTestScreenCodes.GetTriggerOffset:
                        // f0 rounds the trigger offset: 3.4 becomes "3" and -3.6 becomes "-4".
                        if (tpgeXPDRSDX != null)
                            sReply = tpgeXPDRSDX.numInterrTriggerOffset.Value.ToString("f0");
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;

                    #endregion
                    #region Interrogation Pattern Screen

                    // Interrogation Pattern Screen queries address the Top and IP panels together,
                    // and use index 0 because iModeACode is never parsed here. List replies are
                    // comma-joined, so the kernel splits them the same way. If bOk is false, the
                    // whole reply is "#", not a partial list.
                    case (byte)InterrogationPatternScreenCodes.GetAntPwrDevLeft:
                        // A new two-element list holding Top and IP, in that order, is built for
                        // every call. The view receives both panel types together with index 0.
                        if (tpgeXPDRSDX != null)
                        {
                            // bOk is declared inside the braces of the if, so each case can
                            // declare its own bOk without a name clash. antPwrLgt is used only
                            // when bOk is true.
                            List<double> antPwrLgt = tpgeXPDRSDX.GetAntennaPowerDeviation(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, iModeACode, out bool bOk);
                            // One decimal per element, for example { 0.04, -1.26 } becomes
                            // "0.0,-1.3".
                            sReply = bOk ? string.Join(",", antPwrLgt.ConvertAll(o => o.ToString("f1")).ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Same panels and index as the power deviation; times also have one decimal
                    // per element.
                    case (byte)InterrogationPatternScreenCodes.GetAntTimeDevLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            // Time deviations use the same one-decimal list format as the power
                            // deviations, so { 0.1, 1 } becomes "0.1,1.0".
                            List<double> antTimeLgt = tpgeXPDRSDX.GetAntennaTimeDeviation(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, iModeACode, out bool bOk);
                            sReply = bOk ? string.Join(",", antTimeLgt.ConvertAll(o => o.ToString("f1")).ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // The table data string is passed through unchanged when it is valid.
                    case (byte)InterrogationPatternScreenCodes.GetModeAPulseTableSelectLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            // sReply first holds the table data. When bOk is false it is
                            // overwritten with "#", so a partial table string is never sent.
                            sReply = tpgeXPDRSDX.GetTTGModeSTableData(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, iModeACode, out bool bOk);
                            sReply = (bOk) ? sReply : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Widths have three decimals each. WidthTypeSeq.All returns every pulse, while
                    // P1..P6 select one pulse type.
                    case (byte)InterrogationPatternScreenCodes.GetAllWidthsLeft:
                        // The all-widths case and the single-pulse width cases call
                        // GetPulseVarWidth with the same panels and index. Only the selector byte
                        // differs between them.
                        if (tpgeXPDRSDX != null)
                        {
                            // The same panels, with the width selector set to All.
                            List<double> allWidths = tpgeXPDRSDX.GetPulseVarWidth(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, iModeACode, (byte)WidthTypeSeq.All, out bool bOk);
                            // f3 gives three decimals per element, so { 0.8, 1.45 } becomes
                            // "0.800,1.450". An empty list with bOk true sends an empty string,
                            // because string.Join over no elements returns "".
                            sReply = (bOk) ? string.Join(",", allWidths.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // The single-pulse width queries differ only in the WidthTypeSeq selector.
                    case (byte)InterrogationPatternScreenCodes.GetP1WidthLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            // WidthTypeSeq.P1 asks for P1 widths only. The reply is still a
                            // comma-joined list, with one field per value the view returns.
                            List<double> p1Width = tpgeXPDRSDX.GetPulseVarWidth(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, iModeACode, (byte)WidthTypeSeq.P1, out bool bOk);
                            sReply = (bOk) ? string.Join(",", p1Width.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)InterrogationPatternScreenCodes.GetP2WidthLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            // P2 widths, in the same three-decimal list format.
                            List<double> p2Width = tpgeXPDRSDX.GetPulseVarWidth(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, iModeACode, (byte)WidthTypeSeq.P2, out bool bOk);
                            sReply = (bOk) ? string.Join(",", p2Width.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // This code selects WidthTypeSeq.P3. The reply format matches the other width
                    // cases.
                    case (byte)InterrogationPatternScreenCodes.GetfP3WidthLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            List<double> p3Width = tpgeXPDRSDX.GetPulseVarWidth(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, iModeACode, (byte)WidthTypeSeq.P3, out bool bOk);
                            sReply = (bOk) ? string.Join(",", p3Width.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)InterrogationPatternScreenCodes.GetP4WidthLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            // P4 widths, in the same format. Only the selector changes.
                            List<double> p4Width = tpgeXPDRSDX.GetPulseVarWidth(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, iModeACode, (byte)WidthTypeSeq.P4, out bool bOk);
                            sReply = (bOk) ? string.Join(",", p4Width.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)InterrogationPatternScreenCodes.GetP5WidthLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            List<double> p5Width = tpgeXPDRSDX.GetPulseVarWidth(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, iModeACode, (byte)WidthTypeSeq.P5, out bool bOk);
                            sReply = (bOk) ? string.Join(",", p5Width.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)InterrogationPatternScreenCodes.GetP6WidthLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            // P6 is the last single-pulse selector. Every pulse at once is covered
                            // by the WidthTypeSeq.All case above.
                            List<double> p6Width = tpgeXPDRSDX.GetPulseVarWidth(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, iModeACode, (byte)WidthTypeSeq.P6, out bool bOk);
                            sReply = (bOk) ? string.Join(",", p6Width.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Amplitudes come back as strings and are joined as they are, without
                    // reformatting.
                    case (byte)InterrogationPatternScreenCodes.GetP1AmplitudeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            // The short index is cast to int for this call. Its value is still 0,
                            // because no second field is parsed on this screen.
                            List<string> p1Amplitude = tpgeXPDRSDX.GetPulseAmplitudeMode(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, (int)iModeACode, (byte)WidthTypeSeq.P1, out bool bOk);
                            // The strings from the view are joined directly. Any text an element
                            // holds, including a comma, therefore reaches the kernel unchanged and
                            // would split into extra fields there.
                            sReply = (bOk) ? string.Join(",", p1Amplitude.ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)InterrogationPatternScreenCodes.GetP2AmplitudeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            // P2 amplitudes reuse WidthTypeSeq as the pulse selector, the same
                            // enum the width queries use.
                            List<string> p2Amplitude = tpgeXPDRSDX.GetPulseAmplitudeMode(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, (int)iModeACode, (byte)WidthTypeSeq.P2, out bool bOk);
                            sReply = (bOk) ? string.Join(",", p2Amplitude.ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)InterrogationPatternScreenCodes.GetP3AmplitudeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            // P3 amplitudes, joined as returned.
                            List<string> p3Amplitude = tpgeXPDRSDX.GetPulseAmplitudeMode(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, (int)iModeACode, (byte)WidthTypeSeq.P3, out bool bOk);
                            sReply = (bOk) ? string.Join(",", p3Amplitude.ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)InterrogationPatternScreenCodes.GetP4AmplitudeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            // P4 amplitudes, joined as returned.
                            List<string> p4Amplitude = tpgeXPDRSDX.GetPulseAmplitudeMode(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, (int)iModeACode, (byte)WidthTypeSeq.P4, out bool bOk);
                            sReply = (bOk) ? string.Join(",", p4Amplitude.ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)InterrogationPatternScreenCodes.GetP5AmplitudeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            // P5 amplitudes, joined as returned.
                            List<string> p5Amplitude = tpgeXPDRSDX.GetPulseAmplitudeMode(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, (int)iModeACode, (byte)WidthTypeSeq.P5, out bool bOk);
                            sReply = (bOk) ? string.Join(",", p5Amplitude.ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)InterrogationPatternScreenCodes.GetP6AmplitudeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            // P6 amplitudes, joined as returned.
                            List<string> p6Amplitude = tpgeXPDRSDX.GetPulseAmplitudeMode(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, (int)iModeACode, (byte)WidthTypeSeq.P6, out bool bOk);
                            sReply = (bOk) ? string.Join(",", p6Amplitude.ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Spacings are measured relative to P1 and have three decimals, for example
                    // 2.0 becomes "2.000".
                    case (byte)InterrogationPatternScreenCodes.GetP2ToP1TimeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            // SpacingTypeSeq.P2P1 selects the P2 position relative to P1. The
                            // result is a list with one f3 field per value.
                            List<double> p2ToP1 = tpgeXPDRSDX.GetPulseVarSpacing(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, iModeACode, (byte)SpacingTypeSeq.P2P1, out bool bOk);
                            sReply = (bOk) ? string.Join(",", p2ToP1.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)InterrogationPatternScreenCodes.GetP3ToP1TimeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            // P3 relative to P1, in the same three-decimal list format.
                            List<double> p3ToP1 = tpgeXPDRSDX.GetPulseVarSpacing(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, iModeACode, (byte)SpacingTypeSeq.P3P1, out bool bOk);
                            sReply = (bOk) ? string.Join(",", p3ToP1.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)InterrogationPatternScreenCodes.GetP4ToP1TimeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            // P4 relative to P1, in the same format.
                            List<double> p4ToP1 = tpgeXPDRSDX.GetPulseVarSpacing(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, iModeACode, (byte)SpacingTypeSeq.P4P1, out bool bOk);
                            sReply = (bOk) ? string.Join(",", p4ToP1.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                        }
                        else sReply = "#";
                        // The send comes before the break here as well. The break's extra
                        // indentation does not change control flow.
                        FromUIToKernel.XPDR_Queries(source, sReply);
                                                                            break;
                    case (byte)InterrogationPatternScreenCodes.GetP5ToP1TimeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            // P5 relative to P1, in the same format.
                            List<double> p5ToP1 = tpgeXPDRSDX.GetPulseVarSpacing(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, iModeACode, (byte)SpacingTypeSeq.P5P1, out bool bOk);
                            sReply = (bOk) ? string.Join(",", p5ToP1.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // This code reads the P6-to-P1 spacing selector.
                    case (byte)InterrogationPatternScreenCodes.GetP5ToP1TimeRight:
                        if (tpgeXPDRSDX != null)
                        {
                            // The list variable is p6ToP1 and the selector is P6P1, whatever the
                            // case label says.
                            List<double> p6ToP1 = tpgeXPDRSDX.GetPulseVarSpacing(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, iModeACode, (byte)SpacingTypeSeq.P6P1, out bool bOk);
                            sReply = (bOk) ? string.Join(",", p6ToP1.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Spacing of SPR relative to P1, in the same format as the other spacings.
                    case (byte)InterrogationPatternScreenCodes.GetSPRToP1TimeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            // SPRP1 selects the SPR spacing. A false bOk sends "#" for the whole
                            // list.
                            List<double> sprToP1 = tpgeXPDRSDX.GetPulseVarSpacing(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, iModeACode, (byte)SpacingTypeSeq.SPRP1, out bool bOk);
                            sReply = (bOk) ? string.Join(",", sprToP1.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // PRF is an int here; "f0" prints it without decimals.
                    case (byte)InterrogationPatternScreenCodes.GetPRFLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            // prf is an int, so f0 prints plain digits: 450 becomes "450".
                            int prf = tpgeXPDRSDX.GetPRF(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, iModeACode, out bool bOk);
                            sReply = bOk ? prf.ToString("f0") : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // A single pulse-width value with three decimals.
                    case (byte)InterrogationPatternScreenCodes.GetX:
                        if (tpgeXPDRSDX != null)
                        {
                            // GetPulseWidth returns a single double, not a list, so nothing is
                            // joined. 0.8 becomes "0.800".
                            double x = tpgeXPDRSDX.GetPulseWidth(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, iModeACode, out bool bOk);
                            sReply = bOk ? x.ToString("f3") : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // A sync flag maps to "ON"/"OFF", or "#" when it cannot be read.
                    case (byte)InterrogationPatternScreenCodes.GetSyncLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            // sync is read only when bOk is true. Otherwise the reply is "#",
                            // whatever value came back.
                            bool sync = tpgeXPDRSDX.GetPulseSync(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, iModeACode, out bool bOk);
                            sReply = (bOk) ? (sync ? "ON" : "OFF") : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // One ON/OFF entry per element of the returned list, comma-joined.
                    case (byte)InterrogationPatternScreenCodes.GetSLS:
                        if (tpgeXPDRSDX != null)
                        {
                            // ConvertAll maps each bool to "ON" or "OFF", so { true, false }
                            // becomes "ON,OFF".
                            List<bool> pSLS = tpgeXPDRSDX.GetPulseSLS(new List<byte>() { (byte)InterrPanelType.Top, (byte)InterrPanelType.IP }, iModeACode, out bool bOk);
                            sReply = (bOk) ? string.Join(",", pSLS.ConvertAll(o => o ? "ON" : "OFF").ToArray()) : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;

                    #endregion
                    #region Interference Pattern Screen

                    // A command with no reply: it resets the interrogation and reply counters.
                    // With no view it does nothing. The doScenarioMember signal still runs
                    // afterwards.
                    case (byte)InterrogationPatternScreenCodes.ResetCounts:
                        // Neither branch sends anything, so the kernel gets no reply for this
                        // command.
                        if (tpgeXPDRSDX == null) break;
                        // InitializeIntRplCnts resets the counters held by the view. The new
                        // counts are not reported back here.
                        tpgeXPDRSDX.InitializeIntRplCnts();
                        break;
                    // Interference queries address the Right, Left and Top panels together, and
                    // take no index argument.
                    case (byte)InterrogationPatternScreenCodes.GetInterrP1Position:
                        if (tpgeXPDRSDX != null)
                        {
                            // The interference getters take no index. They receive Right, Left and
                            // Top, in that order, in one list. p1Position is formatted with f3.
                            double p1Position = tpgeXPDRSDX.GetInterferencePosition(new List<byte>() { (byte)InterrPanelType.Right, (byte)InterrPanelType.Left, (byte)InterrPanelType.Top }, out bool bOk);
                            sReply = (bOk) ? p1Position.ToString("f3") : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)InterrogationPatternScreenCodes.GetInterrP1P2OnOff:
                        if (tpgeXPDRSDX != null)
                        {
                            // This query uses upper-case "ON"/"OFF", unlike the P2-state query
                            // below.
                            bool flag = tpgeXPDRSDX.GetInterferenceOnOff(new List<byte>() { (byte)InterrPanelType.Right, (byte)InterrPanelType.Left, (byte)InterrPanelType.Top }, out bool bOk);
                            sReply = (bOk) ? (flag ? "ON" : "OFF") : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // This reply uses "On"/"Off" in mixed case, unlike the upper-case "ON"/"OFF"
                    // of the other flags. A case-sensitive kernel parser sees a different token.
                    // No bOk is checked here.
                    case (byte)InterrogationPatternScreenCodes.GetInterrStateP2:
                        // GetInterferenceP2State takes no panel list. Its bool is mapped straight
                        // to "On" or "Off".
                        if (tpgeXPDRSDX != null)
                            sReply = tpgeXPDRSDX.GetInterferenceP2State() ? "On" : "Off";
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // P1-to-P2 spacing of the interference pattern, with three decimals.
                    case (byte)InterrogationPatternScreenCodes.GetInterrP1P2Time:
                        if (tpgeXPDRSDX != null)
                        {
                            // The spacing is formatted with f3, so 2 becomes "2.000".
                            double p2Spacing = tpgeXPDRSDX.GetInterferenceP2Spacing(new List<byte>() { (byte)InterrPanelType.Right, (byte)InterrPanelType.Left, (byte)InterrPanelType.Top }, out bool bOk);
                            sReply = (bOk) ? p2Spacing.ToString("f3") : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)InterrogationPatternScreenCodes.GetInterrP1Width:
                        if (tpgeXPDRSDX != null)
                        {
                            // Interference P1 width, with three decimals.
                            double p1Width = tpgeXPDRSDX.GetInterferenceP1Width(new List<byte>() { (byte)InterrPanelType.Right, (byte)InterrPanelType.Left, (byte)InterrPanelType.Top }, out bool bOk);
                            sReply = (bOk) ? p1Width.ToString("f3") : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)InterrogationPatternScreenCodes.GetInterrP2Width:
                        if (tpgeXPDRSDX != null)
                        {
                            // Interference P2 width, in the same format as P1.
                            double p2Width = tpgeXPDRSDX.GetInterferenceP2Width(new List<byte>() { (byte)InterrPanelType.Right, (byte)InterrPanelType.Left, (byte)InterrPanelType.Top }, out bool bOk);
                            sReply = (bOk) ? p2Width.ToString("f3") : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // The amplitude string is passed through unchanged when bOk is true.
                    case (byte)InterrogationPatternScreenCodes.GetInterrP1P2Ampl:
                        if (tpgeXPDRSDX != null)
                        {
                            // The amplitude arrives as a string, so no number format is applied.
                            string amplitude = tpgeXPDRSDX.GetInterferenceAmplitude(new List<byte>() { (byte)InterrPanelType.Right, (byte)InterrPanelType.Left, (byte)InterrPanelType.Top }, out bool bOk);
                            sReply = (bOk) ? amplitude : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;

                    #endregion
                    #region Block Interrogation Screen

                    // Block interrogation queries address the Pos3 panel only.
                    case (byte)BlockInterrogationScreenCodes.GetBlockHit:
                        if (tpgeXPDRSDX != null)
                        {
                            // The block getters receive a one-element list holding only Pos3. hit
                            // is a short printed with default formatting, so 37 becomes "37".
                            short hit = tpgeXPDRSDX.GetBlockHit(new List<byte>() { (byte)InterrPanelType.Pos3 }, out bool bOk);
                            sReply = bOk ? hit.ToString() : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)BlockInterrogationScreenCodes.GetBlockMiss:
                        if (tpgeXPDRSDX != null)
                        {
                            // Misses use the same short format as hits.
                            short miss = tpgeXPDRSDX.GetBlockMiss(new List<byte>() { (byte)InterrPanelType.Pos3 }, out bool bOk);
                            sReply = bOk ? miss.ToString() : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // True reports "CONTINUOUS" and false reports "INTERRUPT".
                    case (byte)BlockInterrogationScreenCodes.GetBlockInterrOperationType:
                        if (tpgeXPDRSDX != null)
                        {
                            bool flag = tpgeXPDRSDX.GetBlockMode(new List<byte>() { (byte)InterrPanelType.Pos3 }, out bool bOk);
                            sReply = (bOk) ? (flag ? "CONTINUOUS" : "INTERRUPT") : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // The frame period is rounded to a whole number.
                    case (byte)BlockInterrogationScreenCodes.GetFrame:
                        if (tpgeXPDRSDX != null)
                        {
                            // f0 rounds the frame period, so 1000.4 becomes "1000".
                            double frame = tpgeXPDRSDX.GetBlockFramePeriod(new List<byte>() { (byte)InterrPanelType.Pos3 }, out bool bOk);
                            sReply = bOk ? frame.ToString("f0") : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // The return value signals unlimited transmissions. numTrans is used only when
                    // that flag is false, so its value is ignored for "NO LIMIT".
                    case (byte)BlockInterrogationScreenCodes.GetBlockInterrNumTransmissions:
                        if (tpgeXPDRSDX != null)
                        {
                            // Two out values come back: bOk for validity and numTrans for the
                            // count. A limited count of 0 still prints "0", which the kernel can
                            // tell apart from "NO LIMIT".
                            bool noLimitTransmission = tpgeXPDRSDX.GetBlockTransmissions(new List<byte>() { (byte)InterrPanelType.Pos3 }, out bool bOk, out ushort numTrans);
                            if (bOk)
                                sReply = noLimitTransmission ? "NO LIMIT" : numTrans.ToString();
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // From here on, the block queries take an index from the second field. A
                    // non-numeric or out-of-range short gives "#". The index is passed as given,
                    // not shifted.
                    case (byte)BlockInterrogationScreenCodes.GetBlockInterrPhase:
                        if (tpgeXPDRSDX != null)
                        {
                            // short.TryParse rejects non-numeric text and values outside
                            // -32768..32767. On failure it sets iModeACode to 0, which the failure
                            // branch ignores before sending "#". The default integer style allows
                            // a sign and surrounding white space.
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // The phase is rounded to a whole number.
                                double iPhase = tpgeXPDRSDX.GetInterrPhase(iModeACode, (byte)InterrPanelType.Pos3, out bool bOk);
                                // f0 rounds the phase, so 179.6 becomes "180".
                                sReply = bOk ? iPhase.ToString("f0") : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)BlockInterrogationScreenCodes.GetBlockInterrPower:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // GetInterrPower takes the index first and a single panel byte
                                // rather than a list. The power is printed with one decimal.
                                double dPower = tpgeXPDRSDX.GetInterrPower(iModeACode, (byte)InterrPanelType.Pos3, out bool bOk);
                                sReply = bOk ? dPower.ToString("f1") : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Time is printed with default formatting, so the number of decimals follows
                    // the value and the current culture.
                    case (byte)BlockInterrogationScreenCodes.GetBlkInterrTime:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // GetBlockInterrTime takes the index before the panel list, the
                                // reverse of the order the pulse getters use.
                                double iTime = tpgeXPDRSDX.GetBlockInterrTime(iModeACode, new List<byte>() { (byte)InterrPanelType.Pos3 }, out bool bOk);
                                sReply = bOk ? iTime.ToString() : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // The interrogation types are comma-joined integers, for example { 1, 4 }
                    // becomes "1,4".
                    case (byte)BlockInterrogationScreenCodes.GetBlkInterrType:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // The types come back as ints. ConvertAll turns each one into
                                // plain digits before the join.
                                List<int> iType = tpgeXPDRSDX.GetBlockInterrType(iModeACode, new List<byte>() { (byte)InterrPanelType.Pos3 }, out bool bOk);
                                sReply = bOk ? string.Join(",", iType.ConvertAll(o => o.ToString()).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)BlockInterrogationScreenCodes.GetBlockModeSTableData:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // Mode S table data is read for Pos3 at the parsed, unshifted
                                // index and sent as returned when bOk is true.
                                string szData = tpgeXPDRSDX.GetTTGModeSTableData(new List<byte>() { (byte)InterrPanelType.Pos3 }, iModeACode, out bool bOk);
                                sReply = (bOk) ? szData : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Counts messages on Pos3; no index argument is needed.
                    case (byte)BlockInterrogationScreenCodes.GetBlockNumMessages:
                        if (tpgeXPDRSDX != null)
                        {
                            // iMessages is an int printed with default formatting.
                            int iMessages = tpgeXPDRSDX.GetBlockNumMessages(new List<byte>() { (byte)InterrPanelType.Pos3 }, out bool bOk);
                            sReply = bOk ? iMessages.ToString() : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;

                    #endregion
                    #region Enhanced Double-Interrogation Screen

                    // Enhanced double-interrogation queries use the Left panel. The kernel's index
                    // is 1-based and is shifted to 0-based, so "…,1" reads entry 0. An index of 0
                    // becomes -1, and what the view does with that is up to it.
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetDblP1Freq:
                        if (tpgeXPDRSDX != null)
                        {
                            // A second field of "3" parses to 3, and the view is then asked for
                            // entry 2.
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // Frequency has one decimal.
                                double frequency = tpgeXPDRSDX.GetDoubleInterrFrequency(iModeACode - 1, new List<byte>() { (byte)InterrPanelType.Left }, out bool bOk);
                                // f1 is used, so 1030 becomes "1030.0".
                                sReply = bOk ? frequency.ToString("f1") : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Interlace settings belong to the panel as a whole and take no index.
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetDblInterlace:
                        if (tpgeXPDRSDX != null)
                        {
                            // One Left-panel bool is mapped to "ON" or "OFF". No index is parsed.
                            bool interlaceOn = tpgeXPDRSDX.GetDoubleInterlace(new List<byte>() { (byte)InterrPanelType.Left }, out bool bOk);
                            sReply = (bOk) ? (interlaceOn ? "ON" : "OFF") : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Default formatting: the decimals follow the value.
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetDblInterlaceRatio:
                        if (tpgeXPDRSDX != null)
                        {
                            double interlaceRatio = tpgeXPDRSDX.GetDoubleInterlaceRatio(new List<byte>() { (byte)InterrPanelType.Left }, out bool bOk);
                            // Default double formatting is used, so 0.5 becomes "0.5" and 2
                            // becomes "2", with the culture's separator.
                            sReply = (bOk) ? interlaceRatio.ToString() : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // The table type is reported only when it is non-negative and differs from
                    // iTableNumChannels. Either of those conditions sends "#". For example, with 4
                    // channels, type 2 gives "2" and type 4 gives "#".
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetModeAPulseTableSelectLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // The type is read with the index shifted down by one.
                                // iTableNumChannels comes back through out and is used only in the
                                // comparison on the next line.
                                int modeAPulseTable = tpgeXPDRSDX.GetTTGModeSTableType(new List<byte>() { (byte)InterrPanelType.Left }, iModeACode - 1, out int iTableNumChannels, out bool bOk);
                                sReply = (bOk) ? (modeAPulseTable != iTableNumChannels && modeAPulseTable >= 0 ? modeAPulseTable.ToString() : "#") : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // P1-to-P1 spacing of the double interrogation, with default formatting.
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetP1ToP1Spacing:
                        if (tpgeXPDRSDX != null)
                        {
                            // No index is parsed, so the spacing is read for the Left panel as a
                            // whole.
                            double p1p1Spacing = tpgeXPDRSDX.GetDoubleP1ToP1Spacing(new List<byte>() { (byte)InterrPanelType.Left }, out bool bOk);
                            sReply = (bOk) ? p1p1Spacing.ToString() : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Only Lo, Hi and Vlo have tokens. Any other value read successfully still
                    // replies "#".
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetPowerMode:
                        if (tpgeXPDRSDX != null)
                        {
                            // iPower is compared with eScenarioMode values cast to int, so the
                            // view must report its power mode in that enum's numbering.
                            int iPower = tpgeXPDRSDX.GetPowerMode(new List<byte>() { (byte)InterrPanelType.Left }, out bool bOk);
                            if (bOk)
                                switch (iPower)
                                {
                                    case (int)eScenarioMode.LowPower: sReply = "LO"; break;
                                    case (int)eScenarioMode.HighPower: sReply = "HI"; break;
                                    case (int)eScenarioMode.VeryLow: sReply = "VLO"; break;
                                    default: sReply = "#"; break;
                                }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // The power query shifts the 1-based index like the other enhanced cases and
                    // prints one decimal.
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetDblInterrPower:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // This uses the same getter as the block power query, but for the
                                // Left panel and with the index shifted down by one.
                                double power = tpgeXPDRSDX.GetInterrPower(iModeACode - 1, (byte)InterrPanelType.Left, out bool bOk);
                                sReply = bOk ? power.ToString("f1") : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Per-pulse widths and amplitudes for the Left panel follow the same pattern
                    // as the pattern screen, but with the shifted index from the command.
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetP1WidthLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // short minus int is int arithmetic, so the shifted index is an
                                // int. A parsed -32768 becomes -32769 instead of wrapping.
                                List<double> p1Width = tpgeXPDRSDX.GetPulseVarWidth(new List<byte>() { (byte)InterrPanelType.Left }, iModeACode - 1, (byte)WidthTypeSeq.P1, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p1Width.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetP2WidthLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P2 widths on the Left panel, using the shifted index.
                                List<double> p2Width = tpgeXPDRSDX.GetPulseVarWidth(new List<byte>() { (byte)InterrPanelType.Left }, iModeACode - 1, (byte)WidthTypeSeq.P2, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p2Width.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetP3WidthLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P3 widths on the Left panel, using the shifted index.
                                List<double> p3Width = tpgeXPDRSDX.GetPulseVarWidth(new List<byte>() { (byte)InterrPanelType.Left }, iModeACode - 1, (byte)WidthTypeSeq.P3, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p3Width.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetP4WidthLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P4 widths on the Left panel, using the shifted index.
                                List<double> p4Width = tpgeXPDRSDX.GetPulseVarWidth(new List<byte>() { (byte)InterrPanelType.Left }, iModeACode - 1, (byte)WidthTypeSeq.P4, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p4Width.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetP5WidthLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P5 widths on the Left panel, using the shifted index.
                                List<double> p5Width = tpgeXPDRSDX.GetPulseVarWidth(new List<byte>() { (byte)InterrPanelType.Left }, iModeACode - 1, (byte)WidthTypeSeq.P5, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p5Width.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetP6WidthLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P6 widths on the Left panel, using the shifted index.
                                List<double> p6Width = tpgeXPDRSDX.GetPulseVarWidth(new List<byte>() { (byte)InterrPanelType.Left }, iModeACode - 1, (byte)WidthTypeSeq.P6, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p6Width.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetP1AmplitudeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // The cast to int applies before the subtraction, so the result is
                                // the same int as without the cast. The amplitude strings are
                                // joined as returned.
                                List<string> p1Amp = tpgeXPDRSDX.GetPulseAmplitudeMode(new List<byte>() { (byte)InterrPanelType.Left }, (int)iModeACode - 1, (byte)WidthTypeSeq.P1, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p1Amp.ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetP2AmplitudeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P2 amplitudes on the Left panel, using the shifted index.
                                List<string> p2Amp = tpgeXPDRSDX.GetPulseAmplitudeMode(new List<byte>() { (byte)InterrPanelType.Left }, (int)iModeACode - 1, (byte)WidthTypeSeq.P2, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p2Amp.ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetP3AmplitudeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P3 amplitudes on the Left panel.
                                List<string> p3Amp = tpgeXPDRSDX.GetPulseAmplitudeMode(new List<byte>() { (byte)InterrPanelType.Left }, (int)iModeACode - 1, (byte)WidthTypeSeq.P3, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p3Amp.ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetP4AmplitudeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P4 amplitudes on the Left panel.
                                List<string> p4Amp = tpgeXPDRSDX.GetPulseAmplitudeMode(new List<byte>() { (byte)InterrPanelType.Left }, (int)iModeACode - 1, (byte)WidthTypeSeq.P4, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p4Amp.ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetP5AmplitudeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P5 amplitudes on the Left panel.
                                List<string> p5Amp = tpgeXPDRSDX.GetPulseAmplitudeMode(new List<byte>() { (byte)InterrPanelType.Left }, (int)iModeACode - 1, (byte)WidthTypeSeq.P5, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p5Amp.ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetP6AmplitudeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P6 amplitudes on the Left panel.
                                List<string> p6Amp = tpgeXPDRSDX.GetPulseAmplitudeMode(new List<byte>() { (byte)InterrPanelType.Left }, (int)iModeACode - 1, (byte)WidthTypeSeq.P6, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p6Amp.ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Spacings relative to P1 for the Left panel, with three decimals and a
                    // shifted index.
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetP2ToP1TimeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P2 relative to P1 on the Left panel, in f3 list format with the
                                // shifted index.
                                List<double> p2p1 = tpgeXPDRSDX.GetPulseVarSpacing(new List<byte>() { (byte)InterrPanelType.Left }, iModeACode - 1, (byte)SpacingTypeSeq.P2P1, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p2p1.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetP3ToP1TimeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P3 relative to P1 on the Left panel.
                                List<double> p3p1 = tpgeXPDRSDX.GetPulseVarSpacing(new List<byte>() { (byte)InterrPanelType.Left }, iModeACode - 1, (byte)SpacingTypeSeq.P3P1, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p3p1.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetP4ToP1TimeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P4 relative to P1 on the Left panel.
                                List<double> p4p1 = tpgeXPDRSDX.GetPulseVarSpacing(new List<byte>() { (byte)InterrPanelType.Left }, iModeACode - 1, (byte)SpacingTypeSeq.P4P1, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p4p1.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetP5ToP1TimeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P5 relative to P1 on the Left panel.
                                List<double> p5p1 = tpgeXPDRSDX.GetPulseVarSpacing(new List<byte>() { (byte)InterrPanelType.Left }, iModeACode - 1, (byte)SpacingTypeSeq.P5P1, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p5p1.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetP6ToP1TimeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P6 relative to P1 on the Left panel.
                                List<double> p6p1 = tpgeXPDRSDX.GetPulseVarSpacing(new List<byte>() { (byte)InterrPanelType.Left }, iModeACode - 1, (byte)SpacingTypeSeq.P6P1, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p6p1.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetSPRToP1TimeLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // SPR relative to P1 on the Left panel, using the shifted index.
                                List<double> sprp1 = tpgeXPDRSDX.GetPulseVarSpacing(new List<byte>() { (byte)InterrPanelType.Left }, iModeACode - 1, (byte)SpacingTypeSeq.SPRP1, out bool bOk);
                                sReply = (bOk) ? string.Join(",", sprp1.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Despite the "Right" name, this case reads the Left panel with the shifted
                    // index.
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetModeAPulseTableSelectRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                sReply = tpgeXPDRSDX.GetTTGModeSTableData(new List<byte>() { (byte)InterrPanelType.Left }, iModeACode - 1, out bool bOk);
                                // A failed read replaces the returned data with "#".
                                sReply = bOk ? sReply : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // PRF is a short here. Default formatting prints it as a plain integer.
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetPRFLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // Here GetPRF returns a short and default formatting is used. The
                                // pattern-screen PRF case uses an int with f0; both produce plain
                                // digits.
                                short prf = tpgeXPDRSDX.GetPRF(new List<byte>() { (byte)InterrPanelType.Left }, iModeACode - 1, out bool bOk);
                                sReply = bOk ? prf.ToString() : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetXLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // A single width with f3, so 0.8 becomes "0.800".
                                double x = tpgeXPDRSDX.GetPulseWidth(new List<byte>() { (byte)InterrPanelType.Left }, iModeACode - 1, out bool bOk);
                                sReply = bOk ? x.ToString("f3") : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetSyncLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // The sync flag for the shifted entry is mapped to "ON" or "OFF".
                                bool flag = tpgeXPDRSDX.GetPulseSync(new List<byte>() { (byte)InterrPanelType.Left }, iModeACode - 1, out bool bOk);
                                sReply = (bOk) ? (flag ? "ON" : "OFF") : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetSLSLeft:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // One ON/OFF field is produced for each bool returned for the
                                // shifted entry.
                                List<bool> sls = tpgeXPDRSDX.GetPulseSLS(new List<byte>() { (byte)InterrPanelType.Left }, iModeACode - 1, out bool bOk);
                                sReply = (bOk) ? string.Join(",", sls.ConvertAll(o => o ? "ON" : "OFF").ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Entry sync is reported for the panel as a whole, with no index.
                    case (byte)EnhancedDoubleInterrogationScreenCodes.GetEntrySync:
                        if (tpgeXPDRSDX != null)
                        {
                            // entrySync is a short printed as plain digits.
                            short entrySync = tpgeXPDRSDX.GetEntrySync(new List<byte>() { (byte)InterrPanelType.Left }, out bool bOk);
                            sReply = bOk ? entrySync.ToString() : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;

                    #endregion
                    #region Extended Double Interrogations Screen

                    // Extended double-interrogation queries. Two values are read, but only the
                    // second call's bOk decides between reply and "#". The gap state is appended
                    // only while burst is on. Examples: "ON,OFF" when bursting with the gap off,
                    // and "OFF" otherwise.
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetBurstModeEnable:
                        if (tpgeXPDRSDX != null)
                        {
                            // GetBurstOperation and GetBurstOperating take no panel list. Both
                            // calls always run, even when burst is off.
                            bool burst = tpgeXPDRSDX.GetBurstOperation(out bool bOk);
                            bool burstGapOn = tpgeXPDRSDX.GetBurstOperating(out bOk);
                            if (bOk)
                            {
                                StringBuilder str = new StringBuilder();
                                str.Append(burst ? "ON" : "OFF");
                                // The number of comma fields tells the kernel the burst state: one
                                // field when off, two when on.
                                if (burst)
                                {
                                    str.Append(",");
                                    str.Append(burstGapOn ? "ON" : "OFF");
                                }
                                sReply = str.ToString();
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetBurstCount:
                        if (tpgeXPDRSDX != null)
                        {
                            // The count is held as a double and printed as a whole number.
                            double bCount = tpgeXPDRSDX.GetBurstCount(out bool bOk);
                            // f0 is used, so 12.0 becomes "12".
                            sReply = bOk ? bCount.ToString("f0") : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetGap:
                        if (tpgeXPDRSDX != null)
                        {
                            // The gap has one decimal.
                            double bGap = tpgeXPDRSDX.GetBurstGap(out bool bOk);
                            // f1 is used, so 5 becomes "5.0".
                            sReply = bOk ? bGap.ToString("f1") : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetITNInt:
                        if (tpgeXPDRSDX != null)
                        {
                            // GetITNInt takes no panel list, and the int is printed as plain
                            // digits.
                            int itnInt = tpgeXPDRSDX.GetITNInt(out bool bOk);
                            sReply = bOk ? itnInt.ToString() : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Same power-mode tokens as the Left panel, but read from the Right panel.
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetRightPowerMode:
                        if (tpgeXPDRSDX != null)
                        {
                            // The Right panel's power mode is mapped to the same LO/HI/VLO tokens
                            // as the Left panel's. Any other value gives "#".
                            int iPower = tpgeXPDRSDX.GetPowerMode(new List<byte>() { (byte)InterrPanelType.Right }, out bool bOk);
                            if (bOk)
                                switch (iPower)
                                {
                                    case (int)eScenarioMode.LowPower: sReply = "LO"; break;
                                    case (int)eScenarioMode.HighPower: sReply = "HI"; break;
                                    case (int)eScenarioMode.VeryLow: sReply = "VLO"; break;
                                    default: sReply = "#"; break;
                                }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // This query parses no second field, so it reads index 0 of the Right panel.
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetPRFRight:
                        if (tpgeXPDRSDX != null)
                        {
                            // For a short, ToString("f0") prints the same digits as ToString(), so
                            // this matches the Left-panel PRF reply format.
                            short prf = tpgeXPDRSDX.GetPRF(new List<byte>() { (byte)InterrPanelType.Right }, iModeACode, out bool bOk);
                            sReply = bOk ? prf.ToString("f0") : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // From here on, extended queries parse the index from the second field and
                    // pass it unshifted. Enhanced double-interrogation queries subtract one
                    // instead. So the same number selects different entries on the two screens.
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetAntPwrDevRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // Right-panel antenna power deviation at the unshifted index, with
                                // one decimal per element.
                                List<double> antPwrRgt = tpgeXPDRSDX.GetAntennaPowerDeviation(new List<byte>() { (byte)InterrPanelType.Right }, iModeACode, out bool bOk);
                                sReply = (bOk) ? string.Join(",", antPwrRgt.ConvertAll(o => o.ToString("f1")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetAntTimeDevRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // Right-panel time deviation, in the same one-decimal list format.
                                List<double> antTimeRgt = tpgeXPDRSDX.GetAntennaTimeDeviation(new List<byte>() { (byte)InterrPanelType.Right }, iModeACode, out bool bOk);
                                sReply = (bOk) ? string.Join(",", antTimeRgt.ConvertAll(o => o.ToString("f1")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Enable state for the given index; it takes no panel argument.
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetInterrState:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // GetInterrEnable takes only the index. true gives "ON".
                                bool bInterr = tpgeXPDRSDX.GetInterrEnable(iModeACode, out bool bOk);
                                sReply = (bOk) ? (bInterr ? "ON" : "OFF") : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // The same table-type rule as the Left panel: a negative type, or one equal to
                    // the channel count, gives "#".
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetModeAPulseTableSelectLevel3:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // Table type for the Right panel at the unshifted index. With 4
                                // channels, type 3 gives "3", while type 4 or a negative type
                                // gives "#".
                                int modeAPulseTable = tpgeXPDRSDX.GetTTGModeSTableType(new List<byte>() { (byte)InterrPanelType.Right }, iModeACode, out int iTableNumChannels, out bool bOk);
                                sReply = (bOk) ? (modeAPulseTable != iTableNumChannels && modeAPulseTable >= 0 ? modeAPulseTable.ToString() : "#") : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetModeAPulse3:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // Table data for the Right panel, replaced by "#" when the read
                                // fails.
                                sReply = tpgeXPDRSDX.GetTTGModeSTableData(new List<byte>() { (byte)InterrPanelType.Right }, iModeACode, out bool bOk);
                                sReply = bOk ? sReply : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Reads interrogation power on the Right panel with one decimal, although the
                    // code is named after a type.
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetInterrType3:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // This is the same getter as the block and Left-panel power
                                // queries, here for the Right panel with an unshifted index.
                                double dPower = tpgeXPDRSDX.GetInterrPower(iModeACode, (byte)InterrPanelType.Right, out bool bOk);
                                sReply = bOk ? dPower.ToString("f1") : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Right-panel widths, amplitudes and spacings mirror the Left-panel cases. The
                    // only difference is the panel and the unshifted index.
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetAllWidthsRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // All widths on the Right panel, with three decimals each.
                                List<double> allWidths = tpgeXPDRSDX.GetPulseVarWidth(new List<byte>() { (byte)InterrPanelType.Right }, iModeACode, (byte)WidthTypeSeq.All, out bool bOk);
                                sReply = (bOk) ? string.Join(",", allWidths.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetP1WidthRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P1 widths on the Right panel.
                                List<double> p1Width = tpgeXPDRSDX.GetPulseVarWidth(new List<byte>() { (byte)InterrPanelType.Right }, iModeACode, (byte)WidthTypeSeq.P1, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p1Width.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetP2WidthRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P2 widths on the Right panel.
                                List<double> p2Width = tpgeXPDRSDX.GetPulseVarWidth(new List<byte>() { (byte)InterrPanelType.Right }, iModeACode, (byte)WidthTypeSeq.P2, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p2Width.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetP3WidthRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P3 widths on the Right panel.
                                List<double> p3Width = tpgeXPDRSDX.GetPulseVarWidth(new List<byte>() { (byte)InterrPanelType.Right }, iModeACode, (byte)WidthTypeSeq.P3, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p3Width.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetP4WidthRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P4 widths on the Right panel.
                                List<double> p4Width = tpgeXPDRSDX.GetPulseVarWidth(new List<byte>() { (byte)InterrPanelType.Right }, iModeACode, (byte)WidthTypeSeq.P4, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p4Width.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetP5WidthRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P5 widths on the Right panel.
                                List<double> p5Width = tpgeXPDRSDX.GetPulseVarWidth(new List<byte>() { (byte)InterrPanelType.Right }, iModeACode, (byte)WidthTypeSeq.P5, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p5Width.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetP6WidthRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P6 widths on the Right panel.
                                List<double> p6Width = tpgeXPDRSDX.GetPulseVarWidth(new List<byte>() { (byte)InterrPanelType.Right }, iModeACode, (byte)WidthTypeSeq.P6, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p6Width.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetP1AmplitudeRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // Right-panel amplitudes are joined as returned, with no number
                                // format.
                                List<string> p1Amp = tpgeXPDRSDX.GetPulseAmplitudeMode(new List<byte>() { (byte)InterrPanelType.Right }, (int)iModeACode, (byte)WidthTypeSeq.P1, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p1Amp.ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetP2AmplitudeRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P2 amplitudes on the Right panel.
                                List<string> p2Amp = tpgeXPDRSDX.GetPulseAmplitudeMode(new List<byte>() { (byte)InterrPanelType.Right }, (int)iModeACode, (byte)WidthTypeSeq.P2, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p2Amp.ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetP3AmplitudeRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P3 amplitudes on the Right panel.
                                List<string> p3Amp = tpgeXPDRSDX.GetPulseAmplitudeMode(new List<byte>() { (byte)InterrPanelType.Right }, (int)iModeACode, (byte)WidthTypeSeq.P3, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p3Amp.ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetP4AmplitudeRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P4 amplitudes on the Right panel.
                                List<string> p4Amp = tpgeXPDRSDX.GetPulseAmplitudeMode(new List<byte>() { (byte)InterrPanelType.Right }, (int)iModeACode, (byte)WidthTypeSeq.P4, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p4Amp.ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetP5AmplitudeRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P5 amplitudes on the Right panel.
                                List<string> p5Amp = tpgeXPDRSDX.GetPulseAmplitudeMode(new List<byte>() { (byte)InterrPanelType.Right }, (int)iModeACode, (byte)WidthTypeSeq.P5, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p5Amp.ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetP6AmplitudeRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P6 amplitudes on the Right panel.
                                List<string> p6Amp = tpgeXPDRSDX.GetPulseAmplitudeMode(new List<byte>() { (byte)InterrPanelType.Right }, (int)iModeACode, (byte)WidthTypeSeq.P6, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p6Amp.ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetP2ToP1TimeRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // Right-panel spacing list in f3 format, using the unshifted
                                // index.
                                List<double> p2p1 = tpgeXPDRSDX.GetPulseVarSpacing(new List<byte>() { (byte)InterrPanelType.Right }, iModeACode, (byte)SpacingTypeSeq.P2P1, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p2p1.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetP3ToP1TimeRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P3 relative to P1 on the Right panel.
                                List<double> p3p1 = tpgeXPDRSDX.GetPulseVarSpacing(new List<byte>() { (byte)InterrPanelType.Right }, iModeACode, (byte)SpacingTypeSeq.P3P1, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p3p1.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetP4ToP1TimeRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P4 relative to P1 on the Right panel.
                                List<double> p4p1 = tpgeXPDRSDX.GetPulseVarSpacing(new List<byte>() { (byte)InterrPanelType.Right }, iModeACode, (byte)SpacingTypeSeq.P4P1, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p4p1.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetP5ToP1TimeRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P5 relative to P1 on the Right panel.
                                List<double> p5p1 = tpgeXPDRSDX.GetPulseVarSpacing(new List<byte>() { (byte)InterrPanelType.Right }, iModeACode, (byte)SpacingTypeSeq.P5P1, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p5p1.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetP6ToP1TimeRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // P6 relative to P1 on the Right panel.
                                List<double> p6p1 = tpgeXPDRSDX.GetPulseVarSpacing(new List<byte>() { (byte)InterrPanelType.Right }, iModeACode, (byte)SpacingTypeSeq.P6P1, out bool bOk);
                                sReply = (bOk) ? string.Join(",", p6p1.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetSPRToP1TimeRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // SPR relative to P1 on the Right panel.
                                List<double> sprp1 = tpgeXPDRSDX.GetPulseVarSpacing(new List<byte>() { (byte)InterrPanelType.Right }, iModeACode, (byte)SpacingTypeSeq.SPRP1, out bool bOk);
                                sReply = (bOk) ? string.Join(",", sprp1.ConvertAll(o => o.ToString("f3")).ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetSLSRight:
                        if (tpgeXPDRSDX != null)
                        {
                            if (short.TryParse(strargs[1], out iModeACode))
                            {
                                // The Right-panel SLS list is mapped to ON/OFF, one field per
                                // element.
                                List<bool> sls = tpgeXPDRSDX.GetPulseSLS(new List<byte>() { (byte)InterrPanelType.Right }, iModeACode, out bool bOk);
                                sReply = (bOk) ? string.Join(",", sls.ConvertAll(o => o ? "ON" : "OFF").ToArray()) : "#";
                            }
                            else sReply = "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;
                    // Right-panel entry sync takes no index.
                    case (byte)ExtendedDoubleInterrogationScreenCodes.GetEntrySyncRight:
                        if (tpgeXPDRSDX != null)
                        {
                            // Right-panel entry sync, printed as plain digits.
                            short entrySync = tpgeXPDRSDX.GetEntrySync(new List<byte>() { (byte)InterrPanelType.Right }, out bool bOk);
                            sReply = bOk ? entrySync.ToString() : "#";
                        }
                        else sReply = "#";
                        FromUIToKernel.XPDR_Queries(source, sReply);
                        break;

                        #endregion
                }

            }

            // Runs after every command, including unknown codes, silent menu-gated cases and the
            // case where no view exists. Whatever waits on doScenarioMember is therefore released
            // once per received query, whether or not a reply was sent. An exception thrown
            // earlier, for example from ToByte or a missing strargs[1], skips this call.
            doScenarioMember.Set();

        }
    }
}
