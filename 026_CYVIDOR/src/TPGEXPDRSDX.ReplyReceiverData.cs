/*
 * Turns received-reply data and interrogation and reply counts into what this control shows in its
 * grids, numeric controls and text boxes, and reads those displays back out as comma-separated
 * strings. RefreshIntRplCnts fills the four percentage controls (MC and MS, top and bottom), and
 * RefreshReplyContent, RefreshReplyDelay and RefreshReplyJitter show their values only when those
 * percentages are above zero, so the counts must be refreshed first in each cycle. The Get methods
 * read the text boxes back and return "#" for any field that is empty, holds a placeholder, or
 * when chkStartStop is unchecked. The grid-binding methods and GetReplyDfTrapped set the shared
 * TDFTrapped, BDFTrapped and SPI_Pulse_present state.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using NationalInstruments;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;

using DorbeVan;
using TPGEUtilities;

namespace CYVIDOR
{
    public partial class TPGEXPDRSDX : UserControl
    {
        /// <summary>
        /// Sets TDFTrapped and BDFTrapped from the first row of dgdReply only, passing cell 5 as
        /// text and cell 8 converted to Int16 to mytools.GetDFField. On an empty grid both values
        /// keep what they held before. Cells 5 and 8 of row 0 must be non-null, and cell 8 must
        /// convert to Int16, or the call throws.
        /// </summary>
        public void SetDFReplyTrapped()
        {
            if (dgdReply.Rows.Count > 0)
            {
                switch (mytools.GetDFField(dgdReply.Rows[0].Cells[5].Value.ToString(), Convert.ToInt16(dgdReply.Rows[0].Cells[8].Value.ToString())))
                {
                    case 0x00:
                        TDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_TDF_0;
                        BDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_BDF_0;
                        break;
                    case 0x04:
                        TDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_TDF_4;
                        BDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_BDF_4;
                        break;
                    case 0x05:
                        TDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_TDF_5;
                        BDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_BDF_5;
                        break;
                    case 0x0B:
                        TDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_TDF_11;
                        BDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_BDF_11;
                        break;
                    case 0x10:
                        TDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_TDF_16;
                        BDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_BDF_16;
                        break;
                    case 0x14:
                        TDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_TDF_20;
                        BDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_BDF_20;
                        break;
                    case 0x15:
                        TDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_TDF_21;
                        BDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_BDF_21;
                        break;
                    // Any other DF value, including ones between the listed cases, sets both
                    // values to XMTTEST_SAMPLE.
                    default:
                        TDFTrapped = eXPDRFrameCounts.XMTTEST_SAMPLE;
                        BDFTrapped = eXPDRFrameCounts.XMTTEST_SAMPLE;
                        break;
                }
            }
        }
        /// <summary>
        /// Builds the percentage-reply string for the current TypeTableEntry, putting "#" in place
        /// of each empty text box. Entries 0x00 to 0x05 and 0x0B give four fields in the order MC
        /// top, MC bottom, MS top, MS bottom. Example: with the box checked and texts "98.0", "",
        /// "100.0", "99.5", the result is "98.0,#,100.0,99.5". Entry 0x06 gives only the two MS
        /// fields.
        /// </summary>
        public string GetPReply()
        {
            // This is returned as it stands for any TypeTableEntry not listed below, and it also
            // covers all four fields when the box is unchecked.
            string lstrPercReplies = "#,#,#,#";
            switch (TypeTableEntry)
            {
                // Cases 0x00 to 0x03 have no body, so they fall through and share the four-field
                // branch with 0x04, 0x05 and 0x0B.
                case 0x00:
                case 0x01:
                case 0x02:
                case 0x03:

                case 0x04:
                case 0x05:
                case 0x0B:
                    lstrPercReplies = chkStartStop.Checked
                        ? (txtMCTopPercReply.Text.Length > 0 ? txtMCTopPercReply.Text : "#") + "," +
                          (txtMCBottomPercReply.Text.Length > 0 ? txtMCBottomPercReply.Text : "#") + "," +
                          (txtMSTopPercReply.Text.Length > 0 ? txtMSTopPercReply.Text : "#") + "," +
                          (txtMSBottomPercReply.Text.Length > 0 ? txtMSBottomPercReply.Text : "#")
                        : "#,#,#,#";
                    break;
                // Only the MS top and bottom fields are reported here, so the unchecked
                // placeholder has two fields instead of four.
                case 0x06:
                    lstrPercReplies = chkStartStop.Checked
                        ? (txtMSTopPercReply.Text.Length > 0 ? txtMSTopPercReply.Text : "#") + "," +
                          (txtMSBottomPercReply.Text.Length > 0 ? txtMSBottomPercReply.Text : "#")
                        : "#,#";
                    break;
            }
            return lstrPercReplies;
        }
        /// <summary>
        /// Returns the top and bottom interrogation counts. Unlike GetPReply, it joins them with a
        /// comma and a space, so a checked box with an empty bottom box gives "1000, #".
        /// </summary>
        public string GetNInterr()
        {
            return !chkStartStop.Checked
                ? "#,#"
                : (txtTopInterr.Text.Length > 0 ? txtTopInterr.Text : "#") + ", " +
                  (txtBottomInterr.Text.Length > 0 ? txtBottomInterr.Text : "#");
        }
        /// <summary>
        /// Returns the shown reply delay unless the box is empty or contains "N/A" or "----".
        /// RefreshReplyDelay writes "----" when it has no valid delay to show.
        /// </summary>
        public string GetReplyDelay()
        {
            return (chkStartStop.Checked)
                ? (txtIReplyDelay.Text.Length > 0 &&
                   !txtIReplyDelay.Text.Contains("N/A") &&
                   !txtIReplyDelay.Text.Contains("----"))
                      ? txtIReplyDelay.Text
                      : "#"
                : "#";
        }
        /// <summary>
        /// Filters only empty text and "N/A". A "----" written by RefreshReplyContent is returned
        /// as it is, not as "#".
        /// </summary>
        public string GetAltitudeReply()
        {
            return (chkStartStop.Checked)
                ? (txtReplyAltitude.Text.Length > 0 &&
                   !txtReplyAltitude.Text.Contains("N/A"))
                      ? txtReplyAltitude.Text
                      : "#"
                : "#";
        }
        /// <summary>
        /// Same rule as GetAltitudeReply: empty text and "N/A" become "#", and "----" is returned
        /// unchanged.
        /// </summary>
        public string GetModeACodeReply()
        {
            return (chkStartStop.Checked)
                ? (txtReplyModeACode.Text.Length > 0 &&
                   !txtReplyModeACode.Text.Contains("N/A"))
                      ? txtReplyModeACode.Text
                      : "#"
                : "#";
        }
        /// <summary>
        /// Same filtering as GetReplyDelay: empty, "N/A" and "----" all become "#".
        /// </summary>
        public string GetReplyJitter()
        {
            return (chkStartStop.Checked)
                ? (txtIReplyJitter.Text.Length > 0 &&
                   !txtIReplyJitter.Text.Contains("N/A") &&
                   !txtIReplyJitter.Text.Contains("----"))
                      ? txtIReplyJitter.Text
                      : "#"
                : "#";
        }

        /// <summary>
        /// Turns one array of hardware counters into interrogation totals and reply percentages for
        /// the test mode selected in cboTestMode, writing each numeric control and then its text
        /// box. It returns at once when canrefreshit is false. Otherwise it appends the array to
        /// llcount before any computing. lcount must hold at least 40 elements, since indices up to
        /// 39 are read.
        /// </summary>
        public void RefreshIntRplCnts(int[] lcount, byte mode)
        {
            if (!canrefreshit)
                return;
            llcount.Add(lcount);
            double tmp;
            double lprf = numPRF.Value;
            // Each int counter goes through ToString and TryParse, which always succeeds for an
            // int, so this is just a widening to double. Index 2 holds the ATCRBS omni references,
            // 0 the MS 15us omni, 3 the ATCRBS directional, 1 the MS 15us directional, 38 the omni
            // replies and 39 the directional replies.
            double CAtcrbsOmniRefs = (Double.TryParse((lcount[2]).ToString(), out tmp)) ? tmp : 0;
            double CMS15usOmniRefs = (Double.TryParse((lcount[0]).ToString(), out tmp)) ? tmp : 0;
            double CAtcrbsDirRefs = (Double.TryParse((lcount[3]).ToString(), out tmp)) ? tmp : 0;
            double CMS15usDirRefs = (Double.TryParse((lcount[1]).ToString(), out tmp)) ? tmp : 0;
            double COmniReplies = (Double.TryParse((lcount[38]).ToString(), out tmp)) ? tmp : 0;
            double CDirReplies = (Double.TryParse((lcount[39]).ToString(), out tmp)) ? tmp : 0;

            // Sums the even counters 4, 6, 8, 10, 12, 20, 22 and 24. This total is used as the
            // numerator of the MS top percentage.
            double COmniRepliesMS =
                    ((Double.TryParse((lcount[4]).ToString(), out tmp)) ? tmp : 0) +
                    ((Double.TryParse((lcount[24]).ToString(), out tmp)) ? tmp : 0) +
                    ((Double.TryParse((lcount[10]).ToString(), out tmp)) ? tmp : 0) +
                    ((Double.TryParse((lcount[12]).ToString(), out tmp)) ? tmp : 0) +
                    ((Double.TryParse((lcount[20]).ToString(), out tmp)) ? tmp : 0) +
                    ((Double.TryParse((lcount[22]).ToString(), out tmp)) ? tmp : 0) +
                    ((Double.TryParse((lcount[6]).ToString(), out tmp)) ? tmp : 0) +
                    ((Double.TryParse((lcount[8]).ToString(), out tmp)) ? tmp : 0);

            // Sums the odd counters 5, 7, 9, 11, 13, 21, 23 and 25. This total is used as the
            // numerator of the MS bottom percentage in every branch.
            double COmniRepliesMC =
                    ((Double.TryParse((lcount[5]).ToString(), out tmp)) ? tmp : 0) +
                    ((Double.TryParse((lcount[25]).ToString(), out tmp)) ? tmp : 0) +
                    ((Double.TryParse((lcount[11]).ToString(), out tmp)) ? tmp : 0) +
                    ((Double.TryParse((lcount[13]).ToString(), out tmp)) ? tmp : 0) +
                    ((Double.TryParse((lcount[21]).ToString(), out tmp)) ? tmp : 0) +
                    ((Double.TryParse((lcount[23]).ToString(), out tmp)) ? tmp : 0) +
                    ((Double.TryParse((lcount[7]).ToString(), out tmp)) ? tmp : 0) +
                    ((Double.TryParse((lcount[9]).ToString(), out tmp)) ? tmp : 0);
            // The top (omni) and bottom (directional) totals add the ATCRBS and MS 15us
            // references, and every branch shows them as whole numbers.
            double CTopInterrogs = CAtcrbsOmniRefs + CMS15usOmniRefs;
            double CBotInterrogs = CAtcrbsDirRefs + CMS15usDirRefs;

            // The selected test mode decides which reference count divides each reply count. Every
            // division checks its denominator first, so a zero count gives 0 rather than infinity
            // or NaN.
            switch (cboTestMode.SelectedIndex)
            {
                case 0x00:
                // Here both families divide by the combined total for their side. Example: 600
                // ATCRBS plus 400 MS omni references make 1000, and 950 omni replies give an MC
                // top value of 95.0.
                case 0x04: // 20.3.Mode S Only Re-try
                    txtTopInterr.Text = CTopInterrogs.ToString("F0", CultureInfo.InvariantCulture);
                    txtBottomInterr.Text = CBotInterrogs.ToString("F0", CultureInfo.InvariantCulture);
                    // Each text box is formatted from the numeric control's Value after it is
                    // assigned, not from the computed double.
                    numMCTopPercReply.Value = CTopInterrogs > 0 ? (COmniReplies / CTopInterrogs) * 100.0 : 0;
                    txtMCTopPercReply.Text = numMCTopPercReply.Value.ToString("F1", CultureInfo.InvariantCulture);
                    numMCBottomPercReply.Value = CBotInterrogs > 0 ? (CDirReplies / CBotInterrogs) * 100.0 : 0;
                    txtMCBottomPercReply.Text = numMCBottomPercReply.Value.ToString("F1", CultureInfo.InvariantCulture);
                    numMSTopPercReply.Value = CTopInterrogs > 0 ? (COmniRepliesMS / CTopInterrogs) * 100.0 : 0;
                    txtMSTopPercReply.Text = numMSTopPercReply.Value.ToString("F1", CultureInfo.InvariantCulture);
                    numMSBottomPercReply.Value = CBotInterrogs > 0 ? (COmniRepliesMC / CBotInterrogs) * 100.0 : 0;
                    txtMSBottomPercReply.Text = numMSBottomPercReply.Value.ToString("F1", CultureInfo.InvariantCulture);
                    break;
                // All four percentages here divide by the top (omni) reference counts, the bottom
                // ones included. Example: 500 ATCRBS omni references and 450 directional replies
                // give an MC bottom value of 90.0.
                case 0x01: // ATCRBS With 15uS
                    txtTopInterr.Text = CTopInterrogs.ToString("F0", CultureInfo.InvariantCulture);
                    txtBottomInterr.Text = CBotInterrogs.ToString("F0", CultureInfo.InvariantCulture);
                    numMCTopPercReply.Value = CAtcrbsOmniRefs > 0 ? (COmniReplies / CAtcrbsOmniRefs) * 100.0 : 0;
                    txtMCTopPercReply.Text = numMCTopPercReply.Value.ToString("F1", CultureInfo.InvariantCulture);
                    numMCBottomPercReply.Value = CAtcrbsOmniRefs > 0 ? (CDirReplies / CAtcrbsOmniRefs) * 100.0 : 0;
                    txtMCBottomPercReply.Text = numMCBottomPercReply.Value.ToString("F1", CultureInfo.InvariantCulture);
                    numMSTopPercReply.Value = CMS15usOmniRefs > 0 ? (COmniRepliesMS / CMS15usOmniRefs) * 100.0 : 0;
                    txtMSTopPercReply.Text = numMSTopPercReply.Value.ToString("F1", CultureInfo.InvariantCulture);
                    numMSBottomPercReply.Value = CMS15usOmniRefs > 0 ? (COmniRepliesMC / CMS15usOmniRefs) * 100.0 : 0;
                    txtMSBottomPercReply.Text = numMSBottomPercReply.Value.ToString("F1", CultureInfo.InvariantCulture);
                    break;
                // In Mode S and ATCRBS mode, burst handling either accumulates counts across calls
                // or shows them per call. Without burst, each side divides by its own reference
                // count.
                case 0x02:
                    #region Mode S & ATCRBS + Mode S & ALLCALL
                    if (chkBurst.Checked)
                    {
                        // Burst
                        bursttopintr += CTopInterrogs;
                        burstbotintr += CBotInterrogs;

                        bursttotalTopATCRBS += CAtcrbsOmniRefs;
                        bursttotalBotATCRBS += CAtcrbsDirRefs;

                        bursttotalTopMS += CMS15usOmniRefs;
                        bursttotalBotMS += CMS15usDirRefs;

                        bursttotalTopATCRBSReplies += COmniReplies;
                        bursttotalBotATCRBSReplies += CDirReplies;

                        bursttotalTopMSReplies += COmniRepliesMS;
                        bursttotalBotMSReplies += COmniRepliesMC;

                        // These capture the counts shown before this call overwrites them. The
                        // spacing branches below use them to tell whether the display currently
                        // shows nonzero values.
                        double tmp1 = 0;
                        double tmptop = (Double.TryParse(txtTopInterr.Text.ToString(), out tmp1)) ? tmp1 : 0;
                        double tmpbt = (Double.TryParse(txtBottomInterr.Text.ToString(), out tmp1)) ? tmp1 : 0;


                        if (!burstspacing)
                        { //burst without spacing 
                            // Sums every element of the array. The accumulated burst totals are
                            // shown only on a call whose counters are all zero, and that same call
                            // clears NoOneShotBurstRunning. Nonzero calls only accumulate.
                            int ncumilauded = lcount.Select(x => x).Sum();
                            if (ncumilauded == 0)
                            {
                                txtTopInterr.Text = bursttopintr.ToString("F0", CultureInfo.InvariantCulture);
                                txtBottomInterr.Text = burstbotintr.ToString("F0", CultureInfo.InvariantCulture);
                                // The burst percentages divide the accumulated replies by the
                                // accumulated references of the same family and side: ATCRBS for
                                // MC, MS 15us for MS.
                                numMCTopPercReply.Value = bursttotalTopATCRBS > 0
                                                              ? (bursttotalTopATCRBSReplies/bursttotalTopATCRBS)*100.0
                                                              : 0;
                                txtMCTopPercReply.Text = numMCTopPercReply.Value.ToString("F1", CultureInfo.InvariantCulture);
                                numMCBottomPercReply.Value = bursttotalBotATCRBS > 0
                                                                 ? (bursttotalBotATCRBSReplies/bursttotalBotATCRBS)*
                                                                   100.0
                                                                 : 0;
                                txtMCBottomPercReply.Text = numMCBottomPercReply.Value.ToString("F1",
                                                                                                CultureInfo.InvariantCulture);
                                numMSTopPercReply.Value = bursttotalTopMS > 0
                                                              ? (bursttotalTopMSReplies/bursttotalTopMS)*100.0
                                                              : 0;
                                txtMSTopPercReply.Text = numMSTopPercReply.Value.ToString("F1", CultureInfo.InvariantCulture);
                                numMSBottomPercReply.Value = bursttotalBotMS > 0
                                                                 ? (bursttotalBotMSReplies/bursttotalBotMS)*100.0
                                                                 : 0;
                                txtMSBottomPercReply.Text = numMSBottomPercReply.Value.ToString("F1",
                                                                                                CultureInfo.InvariantCulture);
                                NoOneShotBurstRunning = false;
                            }
                        }
                        if (burstspacing)
                        {
                            if (!swhBurst.Value)
                            {
                                // burst spacing enabled , on
                                if (CTopInterrogs != 0.0 || CBotInterrogs != 0.0 || (tmptop == 0.0 && tmpbt == 0.0))
                                {
                                    txtTopInterr.Text = CTopInterrogs.ToString("F0", CultureInfo.InvariantCulture);
                                    txtBottomInterr.Text = CBotInterrogs.ToString("F0", CultureInfo.InvariantCulture);
                                    numMCTopPercReply.Value = CAtcrbsOmniRefs > 0
                                                                  ? (COmniReplies/CAtcrbsOmniRefs)*100.0
                                                                  : 0;
                                    txtMCTopPercReply.Text = numMCTopPercReply.Value.ToString("F1",
                                                                                              CultureInfo.InvariantCulture);
                                    numMCBottomPercReply.Value = CAtcrbsDirRefs > 0
                                                                     ? (CDirReplies/CAtcrbsDirRefs)*100.0
                                                                     : 0;
                                    txtMCBottomPercReply.Text = numMCBottomPercReply.Value.ToString("F1",
                                                                                                    CultureInfo.
                                                                                                         InvariantCulture);
                                    numMSTopPercReply.Value = CMS15usOmniRefs > 0
                                                                  ? (COmniRepliesMS/CMS15usOmniRefs)*100.0
                                                                  : 0;
                                    txtMSTopPercReply.Text = numMSTopPercReply.Value.ToString("F1",
                                                                                              CultureInfo.InvariantCulture);
                                    numMSBottomPercReply.Value = CMS15usDirRefs > 0
                                                                     ? (COmniRepliesMC/CMS15usDirRefs)*100.0
                                                                     : 0;
                                    txtMSBottomPercReply.Text = numMSBottomPercReply.Value.ToString("F1",
                                                                                                    CultureInfo.
                                                                                                         InvariantCulture);
                                }
                            }
                            else
                            {
                                // burst spacing enabled, off
                                if (CTopInterrogs == 0.0 && CBotInterrogs == 0.0 && (tmptop != 0.0 || tmpbt != 0.0))
                                {
                                    // An all-zero call after nonzero counts blanks the boxes and
                                    // zeroes the percentages. With all four percentages at zero,
                                    // RefreshReplyContent, RefreshReplyDelay and
                                    // RefreshReplyJitter then show their "----" placeholders.
                                    txtTopInterr.Text = "";
                                    txtBottomInterr.Text = "";
                                    numMCTopPercReply.Value = 0;
                                    txtMCTopPercReply.Text = "";
                                    numMCBottomPercReply.Value = 0;
                                    txtMCBottomPercReply.Text = "";
                                    numMSTopPercReply.Value = 0;
                                    txtMSTopPercReply.Text = "";
                                    numMSBottomPercReply.Value = 0;
                                    txtMSBottomPercReply.Text = "";
                                }
                                else
                                {
                                    // Also reached when the counts and the display are already
                                    // zero, so the boxes then show "0" and "0.0".
                                    txtTopInterr.Text = CTopInterrogs.ToString("F0", CultureInfo.InvariantCulture);
                                    txtBottomInterr.Text = CBotInterrogs.ToString("F0", CultureInfo.InvariantCulture);
                                    numMCTopPercReply.Value = CAtcrbsOmniRefs > 0
                                                                  ? (COmniReplies/CAtcrbsOmniRefs)*100.0
                                                                  : 0;
                                    txtMCTopPercReply.Text = numMCTopPercReply.Value.ToString("F1",
                                                                                              CultureInfo.InvariantCulture);
                                    numMCBottomPercReply.Value = CAtcrbsDirRefs > 0
                                                                     ? (CDirReplies/CAtcrbsDirRefs)*100.0
                                                                     : 0;
                                    txtMCBottomPercReply.Text = numMCBottomPercReply.Value.ToString("F1",
                                                                                                    CultureInfo.
                                                                                                         InvariantCulture);
                                    numMSTopPercReply.Value = CMS15usOmniRefs > 0
                                                                  ? (COmniRepliesMS/CMS15usOmniRefs)*100.0
                                                                  : 0;
                                    txtMSTopPercReply.Text = numMSTopPercReply.Value.ToString("F1",
                                                                                              CultureInfo.InvariantCulture);
                                    numMSBottomPercReply.Value = CMS15usDirRefs > 0
                                                                     ? (COmniRepliesMC/CMS15usDirRefs)*100.0
                                                                     : 0;
                                    txtMSBottomPercReply.Text = numMSBottomPercReply.Value.ToString("F1",
                                                                                                    CultureInfo.
                                                                                                         InvariantCulture);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without burst, each percentage divides by the reference count of its own
                        // family and side.
                        txtTopInterr.Text = CTopInterrogs.ToString("F0", CultureInfo.InvariantCulture);
                        txtBottomInterr.Text = CBotInterrogs.ToString("F0", CultureInfo.InvariantCulture);
                        numMCTopPercReply.Value = CAtcrbsOmniRefs > 0 ? (COmniReplies/CAtcrbsOmniRefs)*100.0 : 0;
                        txtMCTopPercReply.Text = numMCTopPercReply.Value.ToString("F1", CultureInfo.InvariantCulture);
                        numMCBottomPercReply.Value = CAtcrbsDirRefs > 0 ? (CDirReplies/CAtcrbsDirRefs)*100.0 : 0;
                        txtMCBottomPercReply.Text = numMCBottomPercReply.Value.ToString("F1", CultureInfo.InvariantCulture);
                        numMSTopPercReply.Value = CMS15usOmniRefs > 0
                                                      ? (COmniRepliesMS/CMS15usOmniRefs)*100.0
                                                      : 0;
                        txtMSTopPercReply.Text = numMSTopPercReply.Value.ToString("F1", CultureInfo.InvariantCulture);
                        numMSBottomPercReply.Value = CMS15usDirRefs > 0
                                                         ? (COmniRepliesMC/CMS15usDirRefs)*100.0
                                                         : 0;
                        txtMSBottomPercReply.Text = numMSBottomPercReply.Value.ToString("F1", CultureInfo.InvariantCulture);
                    }
                    #endregion
                    break;
                // Any other test mode uses the same per-side, per-family denominators as the Mode
                // S and ATCRBS mode without burst.
                default:
                    txtTopInterr.Text = CTopInterrogs.ToString("F0", CultureInfo.InvariantCulture);
                    txtBottomInterr.Text = CBotInterrogs.ToString("F0", CultureInfo.InvariantCulture);
                    numMCTopPercReply.Value = CAtcrbsOmniRefs > 0 ? (COmniReplies/CAtcrbsOmniRefs)*100.0 : 0;
                    txtMCTopPercReply.Text = numMCTopPercReply.Value.ToString("F1", CultureInfo.InvariantCulture);
                    numMCBottomPercReply.Value = CAtcrbsDirRefs > 0 ? (CDirReplies/CAtcrbsDirRefs)*100.0 : 0;
                    txtMCBottomPercReply.Text = numMCBottomPercReply.Value.ToString("F1", CultureInfo.InvariantCulture);
                    numMSTopPercReply.Value = CMS15usOmniRefs > 0 ? (COmniRepliesMS/CMS15usOmniRefs)*100.0 : 0;
                    txtMSTopPercReply.Text = numMSTopPercReply.Value.ToString("F1", CultureInfo.InvariantCulture);
                    numMSBottomPercReply.Value = CMS15usDirRefs > 0 ? (COmniRepliesMC/CMS15usDirRefs)*100.0 : 0;
                    txtMSBottomPercReply.Text = numMSBottomPercReply.Value.ToString("F1", CultureInfo.InvariantCulture);
                    break;
            }
        }

        /// <summary>
        /// Shows the decoded reply code, the altitude, or both, depending on TypeTableEntry. In
        /// each argument, bit 12 (0x1000) must be set for the lower 12 bits to be decoded;
        /// otherwise, or when neither MC percentage is above zero, the box shows "----". Example:
        /// vmodeacode 0x1ABC has bit 12 set, so 0xABC is passed to GetModeACode with 12, and the
        /// result is left-padded with zeros to four characters.
        /// </summary>
        public void RefreshReplyContent(Int16 vmodeacode, Int16 valtitude)
        {
            switch (TypeTableEntry)
            {
                case 0:
                case 2:
                case 4:
                    if ((numMCTopPercReply.Value > 0 || numMCBottomPercReply.Value > 0) &&
                        ((vmodeacode & 0x1000) >> 12) == 1)
                    {
                        txtReplyModeACode.Text = myContainer.GetModeACode((vmodeacode & 0xFFF), 12).PadLeft(4, '0');
                    }
                    else
                        txtReplyModeACode.Text = "----";
                    break;
                // For these entries only the altitude box is written, and the Mode A code box
                // keeps whatever it held before.
                case 1:
                case 3:
                case 5:
                    if ((numMCTopPercReply.Value > 0 || numMCBottomPercReply.Value > 0) &&
                        ((valtitude & 0x1000) >> 12) == 1)
                    {
                        txtReplyAltitude.Text = myContainer.GetDecodeAltitude((valtitude & 0xFFF));
                    }
                    else
                        txtReplyAltitude.Text = "----";
                    break;
                // Entry 11 checks the MC percentages once and then tests each validity bit
                // separately, so one box can show a value while the other shows "----".
                case 11:
                    if (numMCTopPercReply.Value > 0 || numMCBottomPercReply.Value > 0)
                    {
                        if (((vmodeacode & 0x1000) >> 12) == 1)
                        {
                            txtReplyModeACode.Text = myContainer.GetModeACode((vmodeacode & 0xFFF), 12).PadLeft(4, '0');
                        }
                        else
                            txtReplyModeACode.Text = "----";

                        if (((valtitude & 0x1000) >> 12) == 1)
                        {
                            txtReplyAltitude.Text = myContainer.GetDecodeAltitude((valtitude & 0xFFF));
                        }
                        else
                            txtReplyAltitude.Text = "----";
                    }
                    else
                    {
                        txtReplyModeACode.Text = "----";
                        txtReplyAltitude.Text = "----";
                    }
                    break;
                // Other entries write "N/A" into txtRCModeACode and txtReplyContent, not into the
                // reply code or altitude boxes.
                default:
                    txtRCModeACode.Text = "N/A";
                    txtReplyContent.Text = "N/A";
                    break;
            }
        }

        public void RefreshReplyDelay(string svalue)
        {
            string ReplyDelay = "----";
            double tmp = Convert.ToDouble(svalue);
            double ReplyDelayInt = 0;
            if (tmp == 0)
            {
                txtIReplyDelay.Text = ReplyDelay;
                return;
            }

            switch (TypeTableEntry)
            {
                case 0x00:
                case 0x01:
                case 0x02:
                case 0x03:
                case 0x0B:
                    // For the MC types the delay shows only when an MC percentage is above zero;
                    // otherwise the box gets "----". Types not listed leave the box unchanged.
                    if (numMCTopPercReply.Value > 0 || numMCBottomPercReply.Value > 0)
                    {
                        ReplyDelayInt = (Double.TryParse(svalue, out tmp)) ? tmp : 0;
                        ReplyDelayInt = ReplyDelayInt/1000;
                        // A negative delay after scaling is shown as "----" instead of a number.
                        ReplyDelay = ReplyDelayInt >= 0
                                         ? ReplyDelayInt.ToString("F3", CultureInfo.InvariantCulture)
                                         : "----";
                    }
                    txtIReplyDelay.Text = ReplyDelay;
                    break;
                case 0x04:
                case 0x05:
                case 0x06:
                    // The Mode S types 0x04 to 0x06 gate on the MS percentages instead of the MC
                    // ones.
                    if (numMSTopPercReply.Value > 0 || numMSBottomPercReply.Value > 0)
                    {
                        ReplyDelayInt = (Double.TryParse(svalue, out tmp)) ? tmp : 0;
                        ReplyDelayInt = ReplyDelayInt/1000;
                        ReplyDelay = ReplyDelayInt >= 0
                                         ? ReplyDelayInt.ToString("F3", CultureInfo.InvariantCulture)
                                         : "----";
                    }
                    txtIReplyDelay.Text = ReplyDelay;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Updates the shown jitter through mytools.GetMM, passing the value now in the box, the
        /// new value, and 4 when the box has text or 1 when it is empty. The result shows as a
        /// whole number when it is above zero and as "----" otherwise. As with the delay, the MC or
        /// MS percentages decide whether anything is computed, and types not listed leave the box
        /// unchanged.
        /// </summary>
        public void RefreshReplyJitter(string svalue)
        {
            string ReplyJtr = "----";
            double tmp = 0;
            double ReplyJtrInt = 0;
            switch (TypeTableEntry)
            {
                case 0x00:
                case 0x01:
                case 0x02:
                case 0x03:
                case 0x0B:
                    if (numMCTopPercReply.Value > 0 || numMCBottomPercReply.Value > 0)
                    {
                        // A box holding "----" fails TryParse and counts as 0, yet its length
                        // still selects 4 for the last argument.
                        ReplyJtrInt = mytools.GetMM(Double.TryParse(txtIReplyJitter.Text, out tmp) ? tmp : 0,
                                                    Double.TryParse(svalue, out tmp) ? tmp : 0,
                                                    txtIReplyJitter.Text.Length > 0 ? 4 : 1);

                        ReplyJtr = (ReplyJtrInt > 0)
                                       ? ReplyJtrInt.ToString("F0", CultureInfo.InvariantCulture)
                                       : "----";
                    }
                    txtIReplyJitter.Text = ReplyJtr;
                    break;
                case 0x04:
                case 0x05:
                case 0x06:
                    if (numMSTopPercReply.Value > 0 || numMSBottomPercReply.Value > 0)
                    {
                        ReplyJtrInt = mytools.GetMM(Double.TryParse(txtIReplyJitter.Text, out tmp) ? tmp : 0,
                                                    Double.TryParse(svalue, out tmp) ? tmp : 0,
                                                    txtIReplyJitter.Text.Length > 0 ? 4 : 1);

                        ReplyJtr = (ReplyJtrInt > 0)
                                       ? ReplyJtrInt.ToString("F0", CultureInfo.InvariantCulture)
                                       : "----";
                    }
                    txtIReplyJitter.Text = ReplyJtr;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Binds a reply table to dgdReply, clearing the old columns first so the grid rebuilds
        /// them from the new table. The table needs at least nine columns: 0, 1, 6, 7 and 8 are
        /// hidden, and 2 to 5 are labelled and sized.
        /// </summary>
        public void RefreshModeRcvrData(DataTable dt)
        {
            dgdReply.Columns.Clear();
            dgdReply.DataSource = dt;
            dgdReply.ClearSelection();
            dgdReply.Columns[0].Visible = false;
            dgdReply.Columns[7].Visible = false;
            dgdReply.Columns[8].Visible = false;
            dgdReply.Columns[1].Visible = false;
            dgdReply.Columns[6].Visible = false;
            dgdReply.Columns[2].HeaderText = "Name";
            dgdReply.Columns[2].Width = 190;
            dgdReply.Columns[3].HeaderText = "Address";
            dgdReply.Columns[3].Width = 93;
            dgdReply.Columns[4].HeaderText = "Antenna";
            dgdReply.Columns[4].Width = 85;
            dgdReply.Columns[5].HeaderText = "Rcvd Data";
            dgdReply.Columns[5].Width = 246;
            // Must run after binding, because it reads row 0, including the hidden column 8, from
            // the new data.
            SetDFReplyTrapped();
            // The SPI flag is set only when the first row's name is exactly this text. An empty
            // table clears the flag.
            if (dgdReply.Rows.Count > 0 && dgdReply.Rows[0].Cells[2].Value.ToString() == "ATCRBS Reply w/ SPI")
            {
                SPI_Pulse_present = true;
            }
            else
            {
                SPI_Pulse_present = false;
            }
        }
        /// <summary>
        /// Takes the raw reply bytes and the address, and stores the frame as hex text, the address
        /// as six hex digits, and the DF. The DF is the top five bits of byte 0, or of byte 7 when
        /// byte 0 is zero; for example, byte 0 of 0x5D gives 11 and selects the TDF_11 pair.
        /// rcv_data must hold at least one byte, and at least eight when the first byte is zero.
        /// </summary>
        public void GetReplyDfTrapped(byte[] rcv_data, int aa)
        {
            string SrcvData = BitConverter.ToString(rcv_data).Replace("-", ""); //"DF0010072B9DFD" 
            // When the hex text starts with "0", only its last 14 hex digits (seven bytes) are
            // kept; otherwise the whole string is kept, and an empty array gives "".
            ReplyFrameTrapped = SrcvData.Length > 0 ? SrcvData.Substring(0, 1).CompareTo("0") == 0 ? SrcvData.Substring(SrcvData.Length - 14) : SrcvData : "";
            ReplyAATrapped = aa.ToString("X06");
            ReplyDFTrapped = (rcv_data[0] == 0) ? (byte)(rcv_data[7] >> 3) : (byte)(rcv_data[0] >> 3);

            // Maps the DF to the same frame-count pairs as SetDFReplyTrapped, with XMTTEST_SAMPLE
            // for any value not listed.
            switch (ReplyDFTrapped)
            {
                case 0x00:
                    // DF 0 sets the DF 0 pair whatever value InterrogationMaskIdTrapped holds.
                    if (InterrogationMaskIdTrapped == 0x15)
                    {
                        TDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_TDF_0;
                        BDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_BDF_0;
                    }
                    else
                    {
                        TDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_TDF_0;
                        BDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_BDF_0;
                    }
                    break;
                case 0x04:
                    TDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_TDF_4;
                    BDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_BDF_4;
                    break;
                case 0x05:
                    TDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_TDF_5;
                    BDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_BDF_5;
                    break;
                case 0x0B:
                    TDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_TDF_11;
                    BDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_BDF_11;
                    break;
                case 0x10:
                    TDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_TDF_16;
                    BDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_BDF_16;
                    break;
                case 0x14:
                    TDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_TDF_20;
                    BDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_BDF_20;
                    break;
                case 0x15:
                    TDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_TDF_21;
                    BDFTrapped = eXPDRFrameCounts.COUNT_XMTTEST_BDF_21;
                    break;
                default:
                    TDFTrapped = eXPDRFrameCounts.XMTTEST_SAMPLE;
                    BDFTrapped = eXPDRFrameCounts.XMTTEST_SAMPLE;
                    break;
            }
        }                                               

        /// <summary>
        /// Does the same binding as the one-argument overload, but only when dt has rows. An empty
        /// table leaves the grid, the SPI flag and the trapped DF values as they were, and this
        /// overload never calls SetDFReplyTrapped.
        /// </summary>
        public void RefreshModeRcvrData(DataTable dt, string frame, string aa)
        {
            if (dt.Rows.Count > 0)
            {
                dgdReply.Columns.Clear();
                dgdReply.DataSource = dt;

                dgdReply.ClearSelection();
                dgdReply.Columns[0].Visible = false;
                dgdReply.Columns[7].Visible = false;
                dgdReply.Columns[8].Visible = false;
                dgdReply.Columns[1].Visible = false;
                dgdReply.Columns[6].Visible = false;
                dgdReply.Columns[2].HeaderText = "Name";
                dgdReply.Columns[2].Width = 190;
                dgdReply.Columns[3].HeaderText = "Address";
                dgdReply.Columns[3].Width = 93;
                dgdReply.Columns[4].HeaderText = "Antenna";
                dgdReply.Columns[4].Width = 85;
                dgdReply.Columns[5].HeaderText = "Rcvd Data";
                dgdReply.Columns[5].Width = 246;
                if (dgdReply.Rows.Count > 0)
                {
                    if (dgdReply.Rows[0].Cells[2].Value.ToString() == "ATCRBS Reply w/ SPI")
                    {
                        SPI_Pulse_present = true;
                    }
                    else
                    {
                        SPI_Pulse_present = false;
                    }
                }
            }
        }
        /// <summary>
        /// Empties the DataTable bound to dgdReply, so the caller's table itself loses its rows
        /// while the columns and binding stay. The DataSource must be a DataTable, or the cast
        /// throws.
        /// </summary>
        public void ClearRcvrData()
        {
            if (dgdReply.DataSource!=null)
            {
                if (((DataTable)dgdReply.DataSource).Rows.Count > 0)
                {
                    ((DataTable)dgdReply.DataSource).Rows.Clear();
                }
            }
        }

        /// <summary>
        /// Reads rows as pairs of code in column 0 and value in column 2. Codes 1 and 2 become
        /// percentages of numPRF; for example, a value of 25 at a PRF of 100 gives 25.0, and a PRF
        /// of zero gives 0. Codes 7 and 8 are shown as raw counts, and other codes are ignored.
        /// </summary>
        public void RefreshDBLIntReplyCnts(DataTable dt)
        {
            double tmp = 0;
            double lprf = numPRF.Value;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                switch (Convert.ToInt16(dt.Rows[i][0]))
                {
                    case 0x01:
                        numDBLRplyMS.Value = lprf > 0 ? ((Double.TryParse(dt.Rows[i][2].ToString(), out tmp)) ? tmp : 0) / lprf * 100.0 : 0;
                        break;
                    case 0x02:
                        numDBLRplyMC.Value = lprf > 0 ? ((Double.TryParse(dt.Rows[i][2].ToString(), out tmp)) ? tmp : 0) / lprf * 100.0 : 0;
                        break;
                    case 0x07:
                        numDBLInterrMS.Value = (Double.TryParse(dt.Rows[i][2].ToString(), out tmp)) ? tmp : 0;
                        break;
                    case 0x08:
                        numDBLInterrMC.Value = (Double.TryParse(dt.Rows[i][2].ToString(), out tmp)) ? tmp : 0;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Binds the double-reply table to dgdDBLReply with the same hidden and labelled columns as
        /// dgdReply, but with a wider data column. It does not update the SPI flag or the trapped
        /// DF values.
        /// </summary>
        public void RefreshDBLRcvrData(DataTable dt)
        {
            dgdDBLReply.Columns.Clear();
            dgdDBLReply.DataSource = dt;

            dgdDBLReply.ClearSelection();
            dgdDBLReply.Columns[0].Visible = false;
            dgdDBLReply.Columns[7].Visible = false;
            dgdDBLReply.Columns[8].Visible = false;
            dgdDBLReply.Columns[1].Visible = false;
            dgdDBLReply.Columns[6].Visible = false;
            dgdDBLReply.Columns[2].HeaderText = "Name";
            dgdDBLReply.Columns[2].Width = 190;
            dgdDBLReply.Columns[3].HeaderText = "Address";
            dgdDBLReply.Columns[3].Width = 93;
            dgdDBLReply.Columns[4].HeaderText = "Antenna";
            dgdDBLReply.Columns[4].Width = 85;
            dgdDBLReply.Columns[5].HeaderText = "Rcvd Data";
            dgdDBLReply.Columns[5].Width = 250;
        }
        /// <summary>
        /// Binds a table into dgdReply with the same column layout but a 250-wide data column.
        /// Unlike RefreshModeRcvrData, it leaves the SPI flag and the trapped DF values unchanged.
        /// </summary>
        public void RefreshITableRcvrData(DataTable dt)
        {
            dgdReply.Columns.Clear();
            dgdReply.DataSource = dt;
            dgdReply.ClearSelection();
            dgdReply.Columns[0].Visible = false;
            dgdReply.Columns[7].Visible = false;
            dgdReply.Columns[8].Visible = false;
            dgdReply.Columns[1].Visible = false;
            dgdReply.Columns[6].Visible = false;
            dgdReply.Columns[2].HeaderText = "Name";
            dgdReply.Columns[2].Width = 190;
            dgdReply.Columns[3].HeaderText = "Address";
            dgdReply.Columns[3].Width = 93;
            dgdReply.Columns[4].HeaderText = "Antenna";
            dgdReply.Columns[4].Width = 85;
            dgdReply.Columns[5].HeaderText = "Rcvd Data";
            dgdReply.Columns[5].Width = 250;
        }

    }
}
