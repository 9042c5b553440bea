/*
 * Chooses which pulse the SDX scope measures and reads the transponder's address out of the
 * squitter table, alongside static settings and capture statistics for the S1403 measurement.
 * SetPulseMeasurement reads S1403InterrogationFunction together with the burst and Mode S table
 * settings on frmTMain.tpgeXPDRSDX to pick one of two pulse selectors. It then maps the selected
 * pulse through frmTMain.mytools before handing it to SetMeasPulse. GetXPDRSquitterAddress scans
 * the squitter and extended squitter table rows for an active DF11 entry and slices the address
 * out of its format bytes. Every field is static, so all callers share one copy of this state.
 */
using System;
using CYVIDOR;
using PelsaDex;
using TPGEUtilities;
using System.Data;
using System.Threading;


namespace PelsaDex
{
    public static partial class S1403Class
    {

        /// <summary>
        /// Held as the int value of eInterrogationFunction, and SetPulseMeasurement compares it
        /// against cast enum members. An int matching none of the members it tests skips both
        /// branches and leaves the measured pulse unchanged.
        /// </summary>
        public static int S1403InterrogationFunction = (int)eInterrogationFunction.InterrogationFunction_ALLCALL;
        public static double S1403DoubleInterrogationSpacing = 200;
        public static int S1403InterlaceRatio = 1;

        /// <summary>
        /// Six zero characters, the same width and value as the default that GetXPDRSquitterAddress
        /// returns when no active DF11 row is found.
        /// </summary>
        public static string S1403UserAPXOr = "000000";
        public static string S1403XPDRAPXOr = "000000";

        public static bool RTCA_ORIG = false;
        public static ushort CaptureFilter = 0;
        public static bool CaptureState = false;
        public static bool CaptureModeSingle_Cont = false;

        static int MaximumInterrogationTableRows = 32;
        static string message = "";

        /// <summary>
        /// Each Max starts at 0 and each Min at 1000, so a first observed time such as 0.5 is above
        /// the max seed and below the min seed and would replace both.
        /// </summary>
        static double DF11MaxSquitterTime = 0;
        static double DF11MinSquitterTime = 1000;
        static double DF17AMaxSquitterTime = 0;
        static double DF17AMinSquitterTime = 1000;
        static double DF17EMaxSquitterTime = 0;
        static double DF17EMinSquitterTime = 1000;
        static double DF17IMaxSquitterTime = 0;
        static double DF17IMinSquitterTime = 1000;
        static double DF17OMaxSquitterTime = 0;
        static double DF17OMinSquitterTime = 1000;
        static double DF17PMaxSquitterTime = 0;
        static double DF17PMinSquitterTime = 1000;
        static double DF17SMaxSquitterTime = 0;
        static double DF17SMinSquitterTime = 1000;
        static double DF17TMaxSquitterTime = 0;
        static double DF17TMinSquitterTime = 1000;
        static double DF17VMaxSquitterTime = 0;
        static double DF17VMinSquitterTime = 1000;
        static double DF11Timeout = 3;
        static double DF17ATimeout = 1.5;
        static double DF17ETimeout = 65.535;
        static double DF17ITimeout = 30;
        static double DF17OTimeout = 65.535;
        static double DF17PTimeout = 65.535;
        static double DF17STimeout = 15;
        static double DF17TTimeout = 1.5;
        static double DF17VTimeout = 1.5;

        static double ATCDelay = 0;
        static double ModeSDelay = 0;
        static bool FirstCapture = true;
        static long PreviousCaptureTime = 0;
        static bool CaptureClear = false;

        /// <summary>
        /// Created signaled, so the first WaitOne on it returns at once and resets it; each later
        /// wait blocks until Set is called again.
        /// </summary>
        static AutoResetEvent autoEvent = new AutoResetEvent(true);

        


   

        

        /// <summary>
        /// Sets the scope's measured pulse from the interrogation setup. Functions passing the
        /// first test use the selector S1403_ATCPPMG, and those passing the else-if use
        /// S1403MODESPPMG. MODES4096 and MODES fall into one branch or the other depending on
        /// whether S1403BURSTINTERROGATION is 3 and whether Mode S table row 0 has type MODES_SPR.
        /// Any other function, or a selector value with no case, makes no call, so the device keeps
        /// its previous setting.
        /// </summary>
        public static void SetPulseMeasurement()
        {
            // Example: MODES4096 with S1403BURSTINTERROGATION at 2 passes this test; at 3 it fails
            // here and matches the else-if instead, and MODES splits the same way on the row 0
            // table type.
            if (S1403InterrogationFunction == (int)eInterrogationFunction.InterrogationFunction_ALLCALL ||
                S1403InterrogationFunction == (int)eInterrogationFunction.InterrogationFunction_ATCRBS ||
                S1403InterrogationFunction == (int)eInterrogationFunction.InterrogationFunction_MixedATCRBS ||
                S1403InterrogationFunction == (int)eInterrogationFunction.InterrogationFunction_MixedMODES ||
                (S1403InterrogationFunction == (int)eInterrogationFunction.InterrogationFunction_MODES4096 && frmTMain.tpgeXPDRSDX.S1403BURSTINTERROGATION != 3) ||
                (S1403InterrogationFunction == (int)eInterrogationFunction.InterrogationFunction_MODES && frmTMain.tpgeXPDRSDX.GetTTGModeSTableType(0) != (int)TPGEUtilities.eSUBSET.MODES_SPR) ||
                 S1403InterrogationFunction == (int)eInterrogationFunction.InterrogationFunction_ModeS)
            {

                // Each case indexes ScopePulseChar by the same enum member it matched and converts
                // that entry with GetSDXScopePulseChar before sending it to SetMeasPulse.
                switch (frmTMain.tpgeXPDRSDX.S1403_ATCPPMG)
                {

                    case TPGEUtilities.eScopePulseChar.P3:
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.P3]));
                        break;
                    case TPGEUtilities.eScopePulseChar.P5:
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.P5]));
                        break;
                    case TPGEUtilities.eScopePulseChar.PC:
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.PC]));
                        break;
                    case TPGEUtilities.eScopePulseChar.PD:
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.PD]));
                        break;
                    case TPGEUtilities.eScopePulseChar.Idnt:
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.Idnt]));
                        break;
                    case TPGEUtilities.eScopePulseChar.P4:
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.P4]));
                        break;
                    case TPGEUtilities.eScopePulseChar.P6:
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.P6]));
                        break;
                    case TPGEUtilities.eScopePulseChar.F1:
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.F1]));
                        break;
                    case TPGEUtilities.eScopePulseChar.Pc:
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.Pc]));
                        break;
                    case TPGEUtilities.eScopePulseChar.P7:
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.P7]));
                        break;
                    case TPGEUtilities.eScopePulseChar.P8:
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.P8]));
                        break;
                    case TPGEUtilities.eScopePulseChar.PP:
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.PP]));
                        break;
                    case TPGEUtilities.eScopePulseChar.PA:
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.PA]));
                        break;
                    case TPGEUtilities.eScopePulseChar.P0:
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.P0]));
                        break;
                    case TPGEUtilities.eScopePulseChar.ModeSpulse:
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.ModeSpulse]));
                        break;
                    // In this branch ALLCALLSPR sends the P0 entry rather than the ALLCALLSPR
                    // entry, and it makes no SetSPR call.
                    case TPGEUtilities.eScopePulseChar.ALLCALLSPR:
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.P0]));
                        break;

                }

            }
            else if (S1403InterrogationFunction == (int)eInterrogationFunction.InterrogationFunction_MODESA || 
                     (S1403InterrogationFunction == (int)eInterrogationFunction.InterrogationFunction_MODES4096 && frmTMain.tpgeXPDRSDX.S1403BURSTINTERROGATION == 3) ||
                     (S1403InterrogationFunction == (int)eInterrogationFunction.InterrogationFunction_MODES && frmTMain.tpgeXPDRSDX.GetTTGModeSTableType(0) == (int)TPGEUtilities.eSUBSET.MODES_SPR))
            {//spr length 
                // Selector for the SPR-length functions; only Acq, Corr, P1, P2 and ALLCALLSPR
                // have cases, and any other value sends nothing.
                switch (frmTMain.tpgeXPDRSDX.S1403MODESPPMG)
                {
                    case TPGEUtilities.eScopePulseChar.Acq:
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.Acq]));
                        break;
                    case TPGEUtilities.eScopePulseChar.Corr:
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.Corr]));
                        break;
                    case TPGEUtilities.eScopePulseChar.P1:
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.P1]));
                        break;
                    case TPGEUtilities.eScopePulseChar.P2:
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.P2]));
                        break;
                    case TPGEUtilities.eScopePulseChar.ALLCALLSPR:
                    {
                        frmTMain.tpgeXPDRSDX.SetMeasPulse(frmTMain.mytools.GetSDXScopePulseChar(frmTMain.mytools.ScopePulseChar[(int)TPGEUtilities.eScopePulseChar.ALLCALLSPR]));
                        // Here ALLCALLSPR also passes S1403MODESPPMGDATABIT to SetSPR, after the
                        // pulse has been set.
                        frmTMain.tpgeXPDRSDX.SetSPR(frmTMain.tpgeXPDRSDX.S1403MODESPPMGDATABIT);
                        break;
                    }

                }

            }

        }





        /// <summary>
        /// Returns six hex characters from the format data of an enabled DF11 row, or "000000" when
        /// none qualifies. The loop does not stop at the first match, so when several DF11 rows
        /// have an interval above zero, the last one in table order wins.
        /// </summary>
        public static string GetXPDRSquitterAddress()
        {
            string XPDRAddress = "000000";
            string Description = "";

            foreach (DataRow dr in frmTMain.tpgeXPDRSDX.dataSetSDX.Tables[(int)eSDXTable.Squitter_Extended_Squitter].Rows)
            {
                // The cast throws InvalidCastException if the description cell holds DBNull.
                // Contains matches DF11 anywhere in the text, not just at the start.
                Description = (string)dr.ItemArray[(int)eSquitterTableColumn.Description];
                if (Description.Contains("DF11"))
                {
                    // The unboxing cast requires the cell to hold a double. A row with an interval
                    // of 0 or less is treated as inactive and keeps the address found so far.
                    dvalue = (double)(dr.ItemArray[(int)eSquitterTableColumn.TransmitInterval]);
                    if (dvalue > 0)
                    {
                        // BitConverter.ToString gives two hex digits per byte, joined by dashes.
                        // With the dashes removed, characters 16 to 21 are bytes 8, 9 and 10.
                        // Example: 14 bytes give a 28-character string, and this returns its 17th
                        // to 22nd characters. Fewer than 11 bytes makes Substring throw
                        // ArgumentOutOfRangeException.
                        XPDRAddress = BitConverter.ToString((byte[])dr.ItemArray[(int)eSquitterTableColumn.FormatData]).Replace("-", "").Substring(16, 6); ;

                    }

                }


            }
            return XPDRAddress;

        }




    }


}
