// S1403 commands the remote hosts send that no S1403Class piece held: the generators' state and level, the interrogation functions, the ATC-1400A mode, widths and deviations, the reply number format, the pulse levels of P2, P3 and P4, P6 and its SPR, the squitter address and tail, and the squitter capture's filter, state and mode with their queries.
using System;
using TPGEUtilities;

namespace PelsaDex
{
    public static partial class S1403Class
    {
        // a number in the S1403 FORMAT, as the interlace and GPIB address queries give it
        private static string FormatValue(uint x)
        {
            switch (frmTMain.tpgeXPDRSDX.S1403FORMAT)
            {
                case "HEX": return "#H" + Convert.ToString(x, 16).ToUpper();
                case "OCT": return "#Q" + Convert.ToString(x, 8);
                case "BIN": return "#B" + Convert.ToString(x, 2);
                default: return x.ToString();
            }
        }

        // a number as FormatValue writes it (#H, #Q, #B or plain)
        private static uint ParseValue(string text)
        {
            text = text.Trim('"').ToUpper();
            if (text.StartsWith("#H")) return Convert.ToUInt32(text.Substring(2), 16);
            if (text.StartsWith("#Q")) return Convert.ToUInt32(text.Substring(2), 8);
            if (text.StartsWith("#B")) return Convert.ToUInt32(text.Substring(2), 2);
            return Convert.ToUInt32(text);
        }

        // the last field's pulse level (VAR, CAL or OFF); the stored one when it is none of them
        private static eXPDRSDXPulseLevel ParseLevel(string[] ldata, eXPDRSDXPulseLevel level)
        {
            switch (ldata[ldata.Length - 1].Trim('"').ToUpper())
            {
                case "VAR": return eXPDRSDXPulseLevel.VAR;
                case "CAL": return eXPDRSDXPulseLevel.CAL;
                case "OFF": return eXPDRSDXPulseLevel.OFF;
                default: return level;
            }
        }

        // the interrogation functions: the function is the command's number (eInterrogationFunction), its pulses set as its Initialize… sets them
        public static void InterrogationFunctionATC(string code)
        {
            S1403InterrogationFunction = Convert.ToInt32(code);
            InitializeATCATCM();
        }

        public static void InterrogationFunctionACS(string code)
        {
            S1403InterrogationFunction = Convert.ToInt32(code);
            InitializeACS();
        }

        public static void InterrogationFunctionACL(string code)
        {
            S1403InterrogationFunction = Convert.ToInt32(code);
            InitializeACL();
        }

        /// <summary>The Mode S sequence of the enabled S menu entries.</summary>
        public static void InterrogationFunctionSeq(string code)
        {
            S1403InterrogationFunction = Convert.ToInt32(code);
            InitializeSEQ(0);
        }

        public static void InterrogationFunctionInterlace(string[] ldata)
        {
            S1403InterrogationFunction = Convert.ToInt32(ldata[0]);
            InitializeInterlace();
        }

        public static void InterrogationFunctionDoubleInterrogation(string[] ldata)
        {
            S1403InterrogationFunction = Convert.ToInt32(ldata[0]);
            InitializeDI();
        }

        /// <summary>MODB[,setting]: the burst, with its setting when one is given.</summary>
        public static void InterrogationFunctionBurst(string[] ldata)
        {
            S1403InterrogationFunction = Convert.ToInt32(ldata[0]);
            int setting;
            if (ldata.Length > 1 && int.TryParse(ldata[1].Trim('"'), out setting))
                frmTMain.tpgeXPDRSDX.S1403BURSTINTERROGATION = setting;
            InitializeBurst();
        }

        /// <summary>The current interrogation function's command name.</summary>
        public static string InterrogationFunctionQuery(string[] ldata)
        {
            return Enum.GetName(typeof(eS1403Commands), S1403InterrogationFunction);
        }

        public static string InterrogationFunctionBurstQuery()
        {
            return FormatValue((uint)frmTMain.tpgeXPDRSDX.S1403BURSTINTERROGATION);
        }

        // ATC-1400A commands: the ATCRBS (RF) mode A or C is the SDX's Mode A or Mode C interrogation (index 0 or 2)
        public static void ATC1400AATCRBS(string[] ldata)
        {
            bool modec = ldata[1].Trim('"').ToUpper() == "C";
            frmTMain.tpgeXPDRSDX.S1403AtcrbsMode = (byte)(modec ? 1 : 0);
            frmTMain.tpgeXPDRSDX.cboInterrType.SelectedIndex = modec ? 2 : 0;
        }

        public static void ATC1400AMode(string[] ldata)
        {
            ATC1400AATCRBS(ldata);
        }

        public static string ATC1400AModeQuery()
        {
            return frmTMain.tpgeXPDRSDX.S1403ATCRBSMODE == 0 ? "A" : "C";
        }

        public static string ATC1400ARFQuery()
        {
            return ATC1400AModeQuery();
        }

        public static string ATC1400AScopeQuery()
        {
            return InterrogationScopeQuery(null);
        }

        /// <summary>PWIDTH[,ALL / P1 / P2 / P3][,value]: the pulses' width (P1 0, P2 1, P3 2, all 28 as the SDX numbers them).</summary>
        public static void ATC1400AP123Width(string[] ldata)
        {
            var fields = Fields(ldata);
            double width;
            if (fields.Count < 2 || !double.TryParse(fields[1], out width)) return;
            frmTMain.tpgeXPDRSDX.PulseVariable = (byte)(fields[0] == "P1" ? eSDXPulseVariable.P1 : fields[0] == "P2" ? eSDXPulseVariable.P2 : fields[0] == "P3" ? eSDXPulseVariable.P3 : eSDXPulseVariable.All);
            frmTMain.tpgeXPDRSDX.SetPulseVarWidth(0, width, width);
        }

        // PDEVP2 / PDEVP3[,value]: the pulse's position deviation from its nominal spacing
        public static void ATC1400AP2Deviation(string[] ldata)
        {
            frmTMain.tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P2;
            frmTMain.tpgeXPDRSDX.SetPulseVarSpacing(0, Offset(ldata[1]), Offset(ldata[1]), true);
        }

        public static void ATC1400AP3Deviation(string[] ldata)
        {
            frmTMain.tpgeXPDRSDX.PulseVariable = (byte)eSDXPulseVariable.P3;
            frmTMain.tpgeXPDRSDX.SetPulseVarSpacing(0, Offset(ldata[1]), Offset(ldata[1]), true);
        }

        // the transponder settings' generators: TOP is A and B, BOT C and D (as GENS switches them), ALL the four
        private static NationalInstruments.UI.WindowsForms.NumericEdit[] GeneratorPowers(string side)
        {
            AlvaLor.TPGEXPDRSettings settings = frmTMain.tpgeXPDRSettings;
            switch (side)
            {
                case "TOP": return new[] { settings.numSignalAPower, settings.numSignalBPower };
                case "BOT": return new[] { settings.numSignalCPower, settings.numSignalDPower };
                default: return new[] { settings.numSignalAPower, settings.numSignalBPower, settings.numSignalCPower, settings.numSignalDPower };
            }
        }

        /// <summary>GENS?[,TOP / BOT]: ON when the side's generators are on.</summary>
        public static string GeneratorStateQuery(string[] ldata)
        {
            AlvaLor.TPGEXPDRSettings settings = frmTMain.tpgeXPDRSettings;
            bool top = ldata.Length > 1 && string.Compare(ldata[1], "TOP") == 0;
            return (top ? settings.swhGenAOnOff.Value && settings.swhGenBOnOff.Value : settings.swhGenCOnOff.Value && settings.swhGenDOnOff.Value) ? "ON" : "OFF";
        }

        /// <summary>GENV[,TOP / BOT / ALL][,value]: the side's generator power (dBm), as its power controls take it.</summary>
        public static void GeneratorLevel(string[] ldata)
        {
            var fields = Fields(ldata);
            double level;
            if (fields.Count < 2 || !double.TryParse(fields[1], out level)) return;
            foreach (var power in GeneratorPowers(fields[0]))
                power.Value = level;
        }

        /// <summary>GENL[,TOP / BOT]: the side's (first generator's) power.</summary>
        public static string GeneratorLevelQuery(string[] ldata)
        {
            var fields = Fields(ldata);
            return GeneratorPowers(fields.Count > 0 ? fields[0] : "TOP")[0].Value.ToString("0.00");
        }

        /// <summary>FORMAT[,HEX / OCT / BIN / DEC]: the format numbers are answered in.</summary>
        public static void Format(string[] ldata)
        {
            string f = ldata[1].Trim('"').ToUpper();
            frmTMain.tpgeXPDRSDX.S1403FORMAT = f.StartsWith("HEX") ? "HEX" : f.StartsWith("OCT") ? "OCT" : f.StartsWith("BIN") ? "BIN" : "DEC";
        }

        // P2, P3 and P4 levels; the pulse variable picks the pulse (P2 1, P3 2, P4 3) as the Initialize… functions set it
        public static void InterrogationP2(string[] ldata)
        {
            frmTMain.tpgeXPDRSDX.S1403P2LEVEL = ParseLevel(ldata, frmTMain.tpgeXPDRSDX.S1403P2LEVEL);
            frmTMain.tpgeXPDRSDX.PulseVariable = 1;
            SetATCRBSPulseLevel(frmTMain.tpgeXPDRSDX.S1403P2LEVEL);
        }

        public static void InterrogationP3(string[] ldata)
        {
            frmTMain.tpgeXPDRSDX.S1403P3LEVEL = ParseLevel(ldata, frmTMain.tpgeXPDRSDX.S1403P3LEVEL);
            frmTMain.tpgeXPDRSDX.PulseVariable = 2;
            SetATCRBSPulseLevel(frmTMain.tpgeXPDRSDX.S1403P3LEVEL);
        }

        public static void InterrogationP4(string[] ldata)
        {
            frmTMain.tpgeXPDRSDX.S1403P4LEVEL = ParseLevel(ldata, frmTMain.tpgeXPDRSDX.S1403P4LEVEL);
            frmTMain.tpgeXPDRSDX.PulseVariable = 3;
            SetATCRBSPulseLevel(frmTMain.tpgeXPDRSDX.S1403P4LEVEL);
        }

        // the fields after the command, INT / IPC left out
        private static System.Collections.Generic.List<string> Fields(string[] ldata)
        {
            var fields = new System.Collections.Generic.List<string>();
            for (int i = 1; i < ldata.Length; i++)
            {
                string f = ldata[i].Trim('"').ToUpper();
                if (f != "INT" && f != "IPC") fields.Add(f);
            }
            return fields;
        }

        // a width or spacing offset as the queries print it: CAL is none
        private static double Offset(string field)
        {
            double value;
            return double.TryParse(field, out value) ? value : 0.0;
        }

        /// <summary>
        /// P6[,level][,width][,spacing], in the order P6Q answers them (its width is the stored width less
        /// 0.5); the Mode S sequence takes them when it is rebuilt, at once when it is the function.
        /// </summary>
        public static void InterrogationP6(string[] ldata)
        {
            var fields = Fields(ldata);
            if (fields.Count > 0) frmTMain.tpgeXPDRSDX.S1403P6LEVEL = ParseLevel(new[] { fields[0] }, frmTMain.tpgeXPDRSDX.S1403P6LEVEL);
            if (fields.Count > 1) frmTMain.tpgeXPDRSDX.S1403P6WIDTH = Offset(fields[1]) + 0.5;
            if (fields.Count > 2) frmTMain.tpgeXPDRSDX.S1403P6SPACING = Offset(fields[2]);
            if (S1403InterrogationFunction == (int)eInterrogationFunction.InterrogationFunction_MODESA) InitializeSEQ(0);
        }

        /// <summary>P6SPR[,spacing]: the sync phase reversal's spacing (CAL none), taken as P6's are.</summary>
        public static void InterrogationP6SPR(string[] ldata)
        {
            var fields = Fields(ldata);
            if (fields.Count > 0) frmTMain.tpgeXPDRSDX.S1403SPRSPACING = Offset(fields[fields.Count - 1]);
            if (S1403InterrogationFunction == (int)eInterrogationFunction.InterrogationFunction_MODESA) InitializeSEQ(0);
        }

        // the level, "3:" first in the S1403 form, as the P4 and P6 queries begin
        public static string InterrogationP2Query(string[] ldata)
        {
            return (string.Compare(ldata[1], "S1403") == 0 ? "3:" : "") + frmTMain.tpgeXPDRSDX.S1403P2LEVEL;
        }

        public static string InterrogationP3Query(string[] ldata)
        {
            return (string.Compare(ldata[1], "S1403") == 0 ? "3:" : "") + frmTMain.tpgeXPDRSDX.S1403P3LEVEL;
        }

        /// <summary>The transponder's squitter (DF11) address in the S1403 FORMAT.</summary>
        public static string SquitterAddress(string[] ldata)
        {
            return FormatValue(Convert.ToUInt32(GetXPDRSquitterAddress(), 16));
        }

        /// <summary>Decodes the squitter address's country and tail (TailString, CountryString).</summary>
        public static void SquitterTail()
        {
            frmTMain.tpgeXPDRSDX.Tail(Convert.ToUInt32(GetXPDRSquitterAddress(), 16));
        }

        /// <summary>SQCAPTFILTER[,value]: the squitter kinds captured (SquitterCaptureMask's bits).</summary>
        public static void SquitterCaptureFilter(string[] ldata)
        {
            CaptureFilter = (ushort)ParseValue(ldata[1]);
            SquitterCaptureMask();
        }

        public static string SquitterCaptureFilterQuery()
        {
            return FormatValue(CaptureFilter);
        }

        /// <summary>SQCAPTSTATE[,ON / OFF]: starts the capture on the filter's masks (an empty table when none was cleared yet), or stops it and carries out a clear asked for while it ran.</summary>
        public static void SquitterCaptureState(string[] ldata)
        {
            CaptureState = ldata[1].Trim('"').ToUpper() == "ON";
            if (CaptureState)
            {
                SquitterCaptureMask();
                if (CaptureTable == null) SquitterCaptureClear();
            }
            else if (CaptureClear)
            {
                SquitterCaptureClear();
            }
        }

        public static string SquitterCaptureStateQuery()
        {
            return CaptureState ? "ON" : "OFF";
        }

        /// <summary>SQCAPTMODE[,SINGLE / CONT].</summary>
        public static void SquitterCaptureMode(string[] ldata)
        {
            CaptureModeSingle_Cont = ldata[1].Trim('"').ToUpper().StartsWith("CONT");
        }

        public static string SquitterCaptureModeQuery()
        {
            return CaptureModeSingle_Cont ? "CONT" : "SINGLE";
        }
    }
}
