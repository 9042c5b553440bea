// S1403 commands: the generator time and level offsets, the ATC-1400A width and deviation queries, the percent reply, the burst condition, the squitter count period, counts, DF17 grouping and capture conditions, as the S1403DL command set (006) sends them.
using System;
using System.Linq;

namespace PelsaDex
{
    public static partial class S1403Class
    {
        // seconds the squitter counts cover (SQCNTPER, 10 to 300)
        static int SquitterCountPeriodSecs = 10;

        /// <summary>
        /// REPLYPCTREPLY,antenna (0 top, 1 bottom, 2 both),TOTAL / ATC / MODES / BAD / NOREPLY / ALL,SCPI / S1403: the screen's
        /// percent replies ("#" where it shows none); TOTAL is the ATC reply, or the Mode S one where the test has no ATC reply.
        /// </summary>
        public static string ReplyPercentReply(string[] ldata)
        {
            string[] p = frmTMain.tpgeXPDRSDX.GetPReply().Split(',');
            // four fields are ATC top, ATC bottom, Mode S top, Mode S bottom; two are Mode S only
            string[] atc = p.Length == 4 ? new string[] { p[0], p[1] } : new string[] { "#", "#" };
            string[] modes = p.Length == 4 ? new string[] { p[2], p[3] } : new string[] { p[0], p[1] };
            int antenna;
            int.TryParse(ldata[1], out antenna);
            string reply;
            if (antenna > 1)
                reply = string.Join(",", atc.Concat(modes));
            else
            {
                string total = atc[antenna] != "#" ? atc[antenna] : modes[antenna];
                switch (ldata[2])
                {
                    case "ATC": reply = atc[antenna]; break;
                    case "MODES": reply = modes[antenna]; break;
                    case "TOTAL": reply = total; break;
                    case "NOREPLY": reply = double.TryParse(total, out dvalue) ? (100 - dvalue).ToString("0.0") : "#"; break;
                    case "ALL": reply = atc[antenna] + "," + modes[antenna]; break;
                    default: reply = "#"; break;
                }
            }
            return S1403Prefix(ldata) + reply;
        }

        /// <summary>SQCNTPER,seconds: the period the squitter counts cover.</summary>
        public static void SquitterCountPeriod(string[] ldata)
        {
            int.TryParse(ldata[1], out SquitterCountPeriodSecs);
        }

        public static string SquitterCountPeriodQuery()
        {
            return SquitterCountPeriodSecs.ToString();
        }

        /// <summary>SQGRPDF17,ORIG / ORIGINAL / RTCA: the DF17 type grouping the squitter masks follow (a running capture takes the new masks).</summary>
        public static void SquitterGroupingDF17(string[] ldata)
        {
            RTCA_ORIG = ldata[1].Trim('"').StartsWith("ORIG");
            if (CaptureState) SquitterCaptureMask();
        }

        // the squitter kinds the count query names, in the command set's order
        static readonly string[] SquitterKinds = { "ATC", "DF11", "DF17", "DF17A", "DF17E", "DF17I", "DF17O", "DF17P", "DF17S", "DF17T", "DF17V", "MODES" };

        // a kind's masks: DF17 all the DF17 kinds, MODES DF11 and DF17; ATC replies are no squitters
        private static uint[] SquitterKindMasks(string kind)
        {
            switch (kind)
            {
                case "DF11": return SquitterDF11Mask();
                case "DF17A": return SquitterDF17AMask();
                case "DF17E": return SquitterDF17EMask();
                case "DF17I": return SquitterDF17IMask();
                case "DF17O": return SquitterDF17OMask();
                case "DF17P": return SquitterDF17PMask();
                case "DF17S": return SquitterDF17SMask();
                case "DF17T": return SquitterDF17TMask();
                case "DF17V": return SquitterDF17VMask();
                case "DF17": return SquitterKinds.Skip(3).Take(8).SelectMany(SquitterKindMasks).ToArray();
                case "MODES": return SquitterDF11Mask().Concat(SquitterKindMasks("DF17")).ToArray();
                default: return new uint[0];
            }
        }

        /// <summary>SQCNTQ,ALL / kind: the squitters of the kind (each kind in turn for ALL) received over the count period.</summary>
        public static string SquitterCountQuery(string[] ldata)
        {
            string kind = ldata[1].Trim('"');
            return string.Join(",", (kind == "ALL" ? SquitterKinds : new string[] { kind }).Select(k =>
            {
                uint[] masks = SquitterKindMasks(k);
                return (masks.Length == 0 ? 0 : frmTMain.myContainer.GetSquitterTime(masks, SquitterCountPeriodSecs).Rows.Count).ToString();
            }));
        }

        /// <summary>DACQCQ: the burst's condition, START while the burst switch runs it, else STOP, as the SDX reports it.</summary>
        public static string InterrogationFunctionBurstConditionQuery()
        {
            return frmTMain.tpgeXPDRSDX.GetBurstCondition() ? "START" : "STOP";
        }

        /// <summary>SQCAPTCONQ: the capture's conditions, its state, mode and filter, as their own queries answer them.</summary>
        public static string SquitterCaptureConditionQuery()
        {
            return SquitterCaptureStateQuery() + "," + SquitterCaptureModeQuery() + "," + SquitterCaptureFilterQuery();
        }
        // an entry (AMPLITUDE, POSITION, WIDTH) of the screen's pulse variable info for the pulse, 0 where it shows none
        private static double PulseVarValue(TPGEUtilities.eSDXPulseVariable pulse, string name)
        {
            frmTMain.tpgeXPDRSDX.PulseVariable = (byte)pulse;
            double value = 0;
            foreach (string entry in frmTMain.tpgeXPDRSDX.GetPulseVarInfo().Split(';'))
                if (entry.StartsWith(name + "=")) double.TryParse(entry.Substring(name.Length + 1), out value);
            return value;
        }

        /// <summary>WIDTH: the widths of P1, P2 and P3, as PWIDTH sets them.</summary>
        public static string ATC1400AP123WidthQuery()
        {
            return PulseVarValue(TPGEUtilities.eSDXPulseVariable.P1, "WIDTH").ToString("0.00") + ","
                + PulseVarValue(TPGEUtilities.eSDXPulseVariable.P2, "WIDTH").ToString("0.00") + ","
                + PulseVarValue(TPGEUtilities.eSDXPulseVariable.P3, "WIDTH").ToString("0.00");
        }

        /// <summary>P2DEV / P3DEV: the pulse's position deviation, CAL when none, as PDEVP2 / PDEVP3 set it.</summary>
        public static string ATC1400AP2DeviationQuery()
        {
            return PulseVarValue(TPGEUtilities.eSDXPulseVariable.P2, "POSITION").ToString("+0.00;-0.00;CAL");
        }

        public static string ATC1400AP3DeviationQuery()
        {
            return PulseVarValue(TPGEUtilities.eSDXPulseVariable.P3, "POSITION").ToString("+0.00;-0.00;CAL");
        }
        // "3:" first in the S1403 form of a query (its last field), as the P4 and P6 queries begin
        private static string S1403Prefix(string[] ldata)
        {
            return string.Compare(ldata[ldata.Length - 1], "S1403") == 0 ? "3:" : "";
        }

        /// <summary>GENT,value: the generator's time offset (us), the SDX's antenna time deviation.</summary>
        public static void GeneratorTimeOffset(string[] ldata)
        {
            double.TryParse(ldata[1], out dvalue);
            frmTMain.tpgeXPDRSDX.SetAntennaTimeDeviation(frmTMain.tpgeXPDRSDX.AllTableEntry, dvalue, dvalue);
        }

        public static string GeneratorTimeOffsetQuery(string[] ldata)
        {
            return S1403Prefix(ldata) + frmTMain.tpgeXPDRSDX.GetAntennaTimeDeviation().ToString("0.00");
        }

        /// <summary>GENTOPV,value: the top level offset (dB), the SDX's top power offset, applied to its top power.</summary>
        public static void GeneratorLevelOffsetTop(string[] ldata)
        {
            double.TryParse(ldata[1], out dvalue);
            frmTMain.tpgeXPDRSDX.GenPowerTopOffset = dvalue;
            frmTMain.tpgeXPDRSDX.SetSDXPowerTop(frmTMain.tpgeXPDRSDX.GenPowerTop);
        }

        /// <summary>GENBOTV,value: the bottom level offset (dB), the SDX's antenna power deviation of the bottom from the top.</summary>
        public static void GeneratorLevelOffsetBottom(string[] ldata)
        {
            double.TryParse(ldata[1], out dvalue);
            frmTMain.tpgeXPDRSDX.SetAntennaPowerDeviation(frmTMain.tpgeXPDRSDX.AllTableEntry, dvalue, dvalue);
        }

        /// <summary>GENVQ,0 / 1: the top (0) or bottom (1) level offset.</summary>
        public static string GeneratorLevelOffsetQuery(string[] ldata)
        {
            double offset = string.Compare(ldata[1], "1") == 0 ? frmTMain.tpgeXPDRSDX.GetAntennaPowerDeviation() : frmTMain.tpgeXPDRSDX.GenPowerTopOffset;
            return S1403Prefix(ldata) + offset.ToString("0.0");
        }
    }
}
