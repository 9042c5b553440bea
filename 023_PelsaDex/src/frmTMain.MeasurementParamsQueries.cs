/*
 * Applies a measurement parameter block, received as a byte array, to the current scope's objIts
 * settings, and answers single measurement queries by reading values back from that scope,
 * formatting them as text and handing them to the matching FromUIToKernel call.
 * Measurement_SetParameters fills objIts fields such as pulse, port, spr and dataformat and then
 * calls setITS(true). Measurement_Queries later reads those same fields, so the port and
 * dataformat chosen when parameters were set decide the shape of every reply. Both methods end by
 * calling doScenarioMember.Set() whether or not a scope is open. When no scope is open, a query is
 * answered with "#" and a parameter block is dropped.
 */
using System;
using System.Collections; // ArrayList, Hashtable
using System.Windows.Forms; // MessageBox
using System.Threading;
using System.IO.Ports;
using System.IO.MemoryMappedFiles;
using System.Runtime.CompilerServices;
using System.Resources;
using System.Runtime.Remoting.Messaging;
using System.ServiceModel;
using AlvaLor;
using TPGEExportData;
using TPGEUtilities;
using CYVIDOR;
using TPGEFruitPower;
using uctrlScope;

namespace PelsaDex
{
    public partial class frmTMain : Form
    {
        // the firmware versions read "?" until the unit answers them
        public static TTGVersions myVersions = new TTGVersions { HW = "??", RxMod1FPGA = "?.?", RxMod2FPGA = "?.?", TxMod1FPGA = "?.?", TxMod2FPGA = "?.?", TxMod3FPGA = "?.?",
            Switch = "?.?", Chamber = "?.?", Spare = "?.?", RxFPGA = "?.?", TxFPGA = "?.?", RxDSP = "?.?", TxDSP = "?.?" };

        #region Measurement_SetParameters
        /// <summary>
        /// Reads data[0] through data[10], so the block must hold at least 11 bytes. Layout as used
        /// here: data[0] picks the signal group, data[1] aa, data[2] ws, data[3] one-based port,
        /// data[4] spr, data[5] antenna, data[6] pulse code, data[7] sync flag, data[8] quadrant,
        /// data[9] port or continuous-mode selector, data[10] data format.
        /// </summary>
        private void Measurement_SetParameters(byte[] data)
        {
            // With no scope open nothing is stored, but the handle below is still set so the
            // waiting side is not left blocked.
            if (currentScope != null)
            {
                // A scope left in mode 3 is moved back to mode 0 before the new settings are
                // applied; other modes are kept as they are.
                if (currentScope.objIts.mode == 3) currentScope.objIts.mode = 0;
                // Group codes not listed here, such as 9, leave signalType, trigger source and
                // pulse unchanged, while the common fields after the switch are still written.
                switch (data[0])
                {
                    // Codes 0, 1, 5 and 6 give signalType 1 on trigger source index 1 and use aa;
                    // ws and quadrant are not touched.
                    case 0:
                    case 1:
                    case 5:
                    case 6:
                        {
                            currentScope.objIts.signalType = 1;
                            currentScope.sourcesTrig.SelectedIndex = 1;
                            currentScope.objIts.aa = data[1];
                            // Pulse code to pulse number for this group: 0..3 give 23..26, and
                            // both 4 and 5 give 27. For example data[6] = 2 gives pulse 25. Pulse
                            // 26 later makes the width, rise, fall and spacing queries answer 0.
                            switch (data[6])
                            {
                                case 0: currentScope.objIts.pulse = 23; break;
                                case 1: currentScope.objIts.pulse = 24; break;
                                case 2: currentScope.objIts.pulse = 25; break;
                                case 3: currentScope.objIts.pulse = 26; break;
                                case 4:
                                case 5: currentScope.objIts.pulse = 27; break;
                            }
                        }
                        break;
                    // Code 2 follows the same mapping as the group above, but uses signalType 0,
                    // trigger source index 0 and a fixed triggerlevel of 402.
                    case 2:
                        {
                            currentScope.objIts.signalType = 0;
                            currentScope.sourcesTrig.SelectedIndex = 0;
                            currentScope.objIts.aa = data[1];
                            currentScope.objIts.triggerlevel = 402;
                            switch (data[6])
                            {
                                case 0: currentScope.objIts.pulse = 23; break;
                                case 1: currentScope.objIts.pulse = 24; break;
                                case 2: currentScope.objIts.pulse = 25; break;
                                case 3: currentScope.objIts.pulse = 26; break;
                                case 4:
                                case 5: currentScope.objIts.pulse = 27; break;
                            }
                        }
                        break;
                    // Codes 3, 4 and 7 use ws and quadrant instead of aa and leave the trigger
                    // source as it was.
                    case 3:
                    case 4:
                    case 7:
                        {
                            currentScope.objIts.signalType = 3;
                            currentScope.objIts.ws = data[2];
                            currentScope.objIts.quadrant = data[8];
                            // This group maps onto a different range: 0..2 give 18..20, 4 gives 21
                            // and 5 gives 22. Code 3 has no case, so pulse keeps its earlier
                            // value. For example data[6] = 2 gives 20 here but 25 in the first
                            // group.
                            switch (data[6])
                            {
                                case 0: currentScope.objIts.pulse = 18; break;
                                case 1: currentScope.objIts.pulse = 19; break;
                                case 2: currentScope.objIts.pulse = 20; break;
                                case 4: currentScope.objIts.pulse = 21; break;
                                case 5: currentScope.objIts.pulse = 22; break;
                            }
                        }
                        break;
                    // Code 8 uses the same pulse mapping as codes 3, 4 and 7 and differs only in
                    // signalType 2.
                    case 8:
                        {
                            currentScope.objIts.signalType = 2;
                            currentScope.objIts.ws = data[2];
                            currentScope.objIts.quadrant = data[8];
                            switch (data[6])
                            {
                                case 0: currentScope.objIts.pulse = 18; break;
                                case 1: currentScope.objIts.pulse = 19; break;
                                case 2: currentScope.objIts.pulse = 20; break;
                                case 4: currentScope.objIts.pulse = 21; break;
                                case 5: currentScope.objIts.pulse = 22; break;
                            }
                        }
                        break;
                }
                // Both continuous-mode flags are cleared first, so they end up true only when
                // data[9] selects one of the continuous cases below.
                currentScope.objIts.RGSPhaseContinuosMode = false;
                currentScope.objIts.RGSPhaseContinuousModeOneCycle = false;
                // Must be set before the port test and the data format choice below, which both
                // read it. The emulator version is taken from the RGS2000 version string only in
                // SlavePlusRGSEmul mode; any other scenario uses ECP.
                currentScope.objIts.RGSEmulatorVersion = ScenarioMode == eTTGScenarioMode.SlavePlusRGSEmul ? (eRGS2000Versions)mytools.GetRGSVersion(myVersions.RGS2000) : eRGS2000Versions.ECP;
                // data[3] is one-based and cmdport is zero-based, so data[3] = 2 gives cmdport 1.
                currentScope.objIts.cmdport = data[3] - 1;

                // data[9] = 255, or the ECP33124_Pulses emulator, makes the measured port the same
                // as the command port. Otherwise data[9] picks the port itself.
                if (data[9] == 255 || (ScenarioMode == eTTGScenarioMode.SlavePlusRGSEmul && currentScope.objIts.RGSEmulatorVersion == eRGS2000Versions.ECP33124_Pulses))
                    currentScope.objIts.port = data[3] - 1;
                else
                {
                    // 0 gives port 0 with both continuous flags, 1 gives port 0 with continuous
                    // mode only, and 2..4 give ports 1..3. Any other value leaves port at its
                    // earlier setting. Port 0 makes the phase query report all three phases; ports
                    // 1..3 report one.
                    switch (data[9])
                    {
                        case 0: currentScope.objIts.RGSPhaseContinuosMode = true; currentScope.objIts.RGSPhaseContinuousModeOneCycle = true; currentScope.objIts.port = 0; break;
                        case 1: currentScope.objIts.RGSPhaseContinuosMode = true; currentScope.objIts.port = 0; break;
                        case 2: currentScope.objIts.port = 1; break;
                        case 3: currentScope.objIts.port = 2; break;
                        case 4: currentScope.objIts.port = 3; break;
                    }
                }

                currentScope.objIts.antenna = data[5];
                // spr is capped at 112, so data[4] = 200 is stored as 112 while data[4] = 40 stays
                // 40.
                currentScope.objIts.spr = data[4] <= 112 ? data[4] : 112;
                // The sync flag is inverted: data[7] = 1 gives syncpulse 0, and every other value
                // gives 1.
                currentScope.objIts.syncpulse = data[7] == 1 ? (byte)0 : (byte)1;
                // Format 3 becomes format 2 for the ECP33124_Pulses emulator and format 0
                // otherwise; formats 0, 1 and 2 are copied as they are. The queries treat 0 as
                // upper-case hex, 1 as decimal and 2 as one decimal place.
                currentScope.objIts.dataformat = data[10] == 3 ? (currentScope.objIts.RGSEmulatorVersion == eRGS2000Versions.ECP33124_Pulses ? (byte)2 : (byte)0) : data[10];
                // The fields above are only pushed to the scope by setITS(true), so that call has
                // to come after all of them are written.
                currentScope.objIts.wasset = true;
                currentScope.objIts.InstMode = false;
                currentScope.setITS(true);

                // The antenna simulator command goes to the kernel only when an EProcessor is
                // configured; in computer-only operation it is skipped.
                if (WhichEProcessor != eEProcessor.None_Computer_Only)
                {
                    FromUIToKernel.ScopeMode_AntennaSimulatorOnOff(Convert.ToByte(currentScope.SetAntennaSimulator(mytools.OEMSelectIndex, ScenarioMode)));
                }
            }

            // Reached on both paths, with or without a scope, so whatever waits on
            // doScenarioMember is released after every parameter block.
            doScenarioMember.Set();
        }
        #endregion

        #region Measurement_Queries
        /// <summary>
        /// The query code selects one measurement, which is sent to the kernel as text through its
        /// own FromUIToKernel call together with source. Codes 7, 8 and anything above 11 send
        /// nothing. Most replies use "#" when the scope is not ready or the value cannot be given.
        /// </summary>
        private void Measurement_Queries(byte source, byte query)
        {
            // These starting values are written over on every path that formats them; state starts
            // empty so that an unmatched data format can be detected later.
            short temp = 250;
            double temp2 = 52.33;
            string state = "";

            if (currentScope != null)
            {
                int pos;
                switch (query)
                {
                    case 0: // Phase
                        // A phase is only reported when the scope is ready and in mode 1;
                        // otherwise the reply is "#".
                        if (currentScope.objIts.ready == true && currentScope.objIts.mode == 1)
                        {
                            if (ScenarioMode == eTTGScenarioMode.SlavePlusRGSEmul)
                            {
                                // With RGS version 2 the emulator reports one phase, taken from
                                // emaPh, for ports 1..3, and port 0 gets "#". Other versions fall
                                // through to the three-phase reply further down.
                                if (mytools.GetRGSVersion(myVersions.RGS2000) == 2)
                                {
                                    if (currentScope.objIts.port > 0)
                                    {
                                        switch (currentScope.objIts.dataformat)
                                        {
                                            // Format 0: the phase is rounded, a value of 360 wraps
                                            // to 0, and it is written as upper-case hex padded to
                                            // four digits. For example 200.4 rounds to 200, which
                                            // gives "00C8". Math.Round rounds halves to even, so
                                            // 359.5 becomes 360 and is sent as "0000".
                                            case 0:
                                                temp = (short)Math.Round(currentScope.emaPh);
                                                if (temp >= 360) temp = 0;
                                                state = Convert.ToString(temp, 16).ToUpper().PadLeft(4, '0');
                                                break;
                                            // Format 1 writes plain decimal with no padding, so a
                                            // phase of 45 is sent as "45", unlike the padded
                                            // three-phase reply.
                                            case 1:
                                                temp = (short)Math.Round(currentScope.emaPh);
                                                if (temp >= 360) temp = 0;
                                                state = temp.ToString();
                                                break;
                                            // Format 2 keeps the unrounded double and prints one
                                            // decimal with the invariant culture, so 123.4 is sent
                                            // as "123.4" regardless of the system's decimal
                                            // separator.
                                            case 2:
                                                temp2 = currentScope.emaPh;
                                                if (temp2 >= 360) temp2 = 0;
                                                state = temp2.ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // Port 0 has no single phase to report in this emulator
                                        // version, so the reply is "#".
                                        state = "#";
                                    }
                                }
                                else
                                {
                                    // Three comma-separated fields come from emaPhArray[1..3];
                                    // element 0 is not read. Port 0 fills all three fields, and
                                    // port n fills only field n. The other fields hold "FFFF" in
                                    // hex format, or "65535" in formats 1 and 2. For example port
                                    // 2, hex format, with a phase of 90 gives "FFFF,005A,FFFF".
                                    switch (currentScope.objIts.dataformat)
                                    {
                                        case 0:
                                            if (currentScope.objIts.port == 0 || currentScope.objIts.port == 1)
                                            {
                                                temp = (short)Math.Round(currentScope.emaPhArray[1]);
                                                if (temp >= 360) temp = 0;
                                                state = Convert.ToString(temp, 16).ToUpper().PadLeft(4, '0') + ",";
                                            }
                                            else
                                            {
                                                state = "FFFF,";
                                            }

                                            if (currentScope.objIts.port == 0 || currentScope.objIts.port == 2)
                                            {
                                                temp = (short)Math.Round(currentScope.emaPhArray[2]);
                                                if (temp >= 360) temp = 0;
                                                state = state + Convert.ToString(temp, 16).ToUpper().PadLeft(4, '0') + ",";
                                            }
                                            else
                                            {
                                                state += "FFFF,";
                                            }

                                            if (currentScope.objIts.port == 0 || currentScope.objIts.port == 3)
                                            {
                                                temp = (short)Math.Round(currentScope.emaPhArray[3]);
                                                if (temp >= 360) temp = 0;
                                                state += Convert.ToString(temp, 16).ToUpper().PadLeft(4, '0');
                                            }
                                            else
                                            {
                                                state += "FFFF";
                                            }
                                            break;
                                        // In the three-field reply, decimal values are padded to
                                        // four digits, so 45 becomes "0045" and port 1 gives
                                        // "0045,65535,65535".
                                        case 1:
                                            if (currentScope.objIts.port == 0 || currentScope.objIts.port == 1)
                                            {
                                                temp = (short)Math.Round(currentScope.emaPhArray[1]);
                                                if (temp >= 360) temp = 0;
                                                state = temp.ToString().PadLeft(4, '0') + ",";
                                            }
                                            else
                                            {
                                                state = "65535,";
                                            }

                                            if (currentScope.objIts.port == 0 || currentScope.objIts.port == 2)
                                            {
                                                temp = (short)Math.Round(currentScope.emaPhArray[2]);
                                                if (temp >= 360) temp = 0;
                                                state = state + temp.ToString().PadLeft(4, '0') + ",";
                                            }
                                            else
                                            {
                                                state += "65535,";
                                            }

                                            if (currentScope.objIts.port == 0 || currentScope.objIts.port == 3)
                                            {
                                                temp = (short)Math.Round(currentScope.emaPhArray[3]);
                                                if (temp >= 360) temp = 0;
                                                state += temp.ToString().PadLeft(4, '0');
                                            }
                                            else
                                            {
                                                state += "65535";
                                            }
                                            break;
                                        // Format 2 uses the same decimal placeholder "65535" as
                                        // format 1, not "FFFF".
                                        case 2:
                                            if (currentScope.objIts.port == 0 || currentScope.objIts.port == 1)
                                            {
                                                temp2 = currentScope.emaPhArray[1];
                                                if (temp2 >= 360) temp2 = 0;
                                                // Each of the three phases is formatted with F1
                                                // and the invariant culture.
                                                state = temp2.ToString("F1", System.Globalization.CultureInfo.InvariantCulture) + ",";
                                            }
                                            else
                                            {
                                                state = "65535,";
                                            }

                                            if (currentScope.objIts.port == 0 || currentScope.objIts.port == 2)
                                            {
                                                temp2 = currentScope.emaPhArray[2];
                                                if (temp2 >= 360) temp2 = 0;
                                                state = state + temp2.ToString("F1", System.Globalization.CultureInfo.InvariantCulture) + ",";
                                            }
                                            else
                                            {
                                                state += "65535,";
                                            }

                                            if (currentScope.objIts.port == 0 || currentScope.objIts.port == 3)
                                            {
                                                temp2 = currentScope.emaPhArray[3];
                                                if (temp2 >= 360) temp2 = 0;
                                                state += temp2.ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
                                            }
                                            else
                                            {
                                                state += "65535";
                                            }
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // Outside the emulator, ports 1..3 report the single emaPh value
                                // in the same three formats as the emulator branch above.
                                if (currentScope.objIts.port > 0)
                                {
                                    switch (currentScope.objIts.dataformat)
                                    {
                                        case 0:
                                            temp = (short)Math.Round(currentScope.emaPh);
                                            if (temp >= 360) temp = 0;
                                            state = Convert.ToString(temp, 16).ToUpper().PadLeft(4, '0');
                                            break;
                                        case 1:
                                            temp = (short)Math.Round(currentScope.emaPh);
                                            if (temp >= 360) temp = 0;
                                            state = temp.ToString();
                                            break;
                                        case 2:
                                            temp2 = currentScope.emaPh;
                                            if (temp2 >= 360) temp2 = 0;
                                            state = temp2.ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
                                            break;
                                    }
                                }
                                else
                                {
                                    // Port 0 outside the emulator always reports all three phases,
                                    // so no placeholder fields are produced here.
                                    switch (currentScope.objIts.dataformat)
                                    {
                                        case 0:
                                            temp = (short)Math.Round(currentScope.emaPhArray[1]);
                                            if (temp >= 360) temp = 0;
                                            state = Convert.ToString(temp, 16).ToUpper().PadLeft(4, '0') + ",";

                                            temp = (short)Math.Round(currentScope.emaPhArray[2]);
                                            if (temp >= 360) temp = 0;
                                            state = state + Convert.ToString(temp, 16).ToUpper().PadLeft(4, '0') + ",";

                                            temp = (short)Math.Round(currentScope.emaPhArray[3]);
                                            if (temp >= 360) temp = 0;
                                            state += Convert.ToString(temp, 16).ToUpper().PadLeft(4, '0');
                                            break;
                                        case 1:
                                            temp = (short)Math.Round(currentScope.emaPhArray[1]);
                                            if (temp >= 360) temp = 0;
                                            state = temp.ToString().PadLeft(4, '0') + ",";

                                            temp = (short)Math.Round(currentScope.emaPhArray[2]);
                                            if (temp >= 360) temp = 0;
                                            state = state + temp.ToString().PadLeft(4, '0') + ",";

                                            temp = (short)Math.Round(currentScope.emaPhArray[3]);
                                            if (temp >= 360) temp = 0;
                                            state += temp.ToString().PadLeft(4, '0');
                                            break;
                                        case 2:
                                            temp2 = currentScope.emaPhArray[1];
                                            if (temp2 >= 360) temp2 = 0;
                                            state = temp2.ToString("F1", System.Globalization.CultureInfo.InvariantCulture) + ",";

                                            temp2 = currentScope.emaPhArray[2];
                                            if (temp2 >= 360) temp2 = 0;
                                            state = state + temp2.ToString("F1", System.Globalization.CultureInfo.InvariantCulture) + ",";

                                            temp2 = currentScope.emaPhArray[3];
                                            if (temp2 >= 360) temp2 = 0;
                                            state += temp2.ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
                                            break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            state = "#";
                        }

                        // A data format other than 0, 1 or 2 matches no case and leaves state
                        // empty; that is turned into "#" here.
                        if (state.Length <= 0)
                            state = "#";

                        FromUIToKernel.Measurement_RelativePhase(source, state);
                        break;
                    case 1: // Freq Error
                        // A frequency error is only given when frqready and frqValid are both set
                        // and the mode is 0 or 2; any other combination replies "#".
                        if (currentScope.objIts.frqready == true && currentScope.objIts.frqValid == true)
                        {
                            if (currentScope.objIts.mode == 0 || currentScope.objIts.mode == 2)
                            {
                                // freqError() is narrowed to a short before formatting.
                                temp = (short)currentScope.freqError();

                                if (currentScope.objIts.dataformat == 0)
                                {
                                    // Hex replies are padded to five digits. For example 26 gives
                                    // "1A" and is sent as "0001A". A negative short is written by
                                    // Convert in 16-bit two's complement, so -26 gives "FFE6" and
                                    // is sent as "0FFE6".
                                    state = Convert.ToString(temp, 16).ToUpper().PadLeft(5, '0');
                                }
                                else
                                {
                                    state = temp.ToString();
                                }
                            }
                            else
                            {
                                state = "#";
                            }
                        }
                        else
                        {
                            state = "#";
                        }

                        if (state.Length <= 0)
                            state = "#";

                        FromUIToKernel.Measurement_FrequencyError(source, state);
                        break;
                    case 2: // Amplitude
                        // The amplitude is passed through from GetPulseAmplitude with no readiness
                        // or mode check.
                        FromUIToKernel.Measurement_PulseAmplitude(source, currentScope.GetPulseAmplitude());
                        break;
                    case 3: // spacing
                        // Spacing, width, rise time and fall time are all gated on ready and mode
                        // 0, and all four report 0 when pulse is 26.
                        if (currentScope.objIts.ready == true && currentScope.objIts.mode == 0)
                        {
                            pos = 0;
                            if (currentScope.objIts.pulse == 26) pos = 0;
                            else
                            {
                                // The selected pulse position is sent as its absolute value, so
                                // -300 is reported as 300, which is "0012C" in hex format.
                                pos = currentScope.selectedPulseData.pos;
                                if (pos < 0) pos = -1 * pos;
                            }

                            if (currentScope.objIts.dataformat == 0)
                            {
                                state = Convert.ToString(pos, 16).ToUpper().PadLeft(5, '0');
                            }
                            else
                            {
                                state = Convert.ToString(pos);
                            }
                        }
                        else
                        {
                            state = "#";
                        }

                        if (state.Length <= 0)
                            state = "#";

                        FromUIToKernel.Measurement_PulseSpacing(source, state);
                
                        break;
                    case 4: // width
                        if (currentScope.objIts.ready == true && currentScope.objIts.mode == 0)
                        {
                            // The width is cast to short and padded to four hex digits, one fewer
                            // than spacing. For example 75 gives "004B".
                            if (currentScope.objIts.pulse == 26) temp = 0;
                            else temp = (short)currentScope.selectedPulseData.width;

                            if (currentScope.objIts.dataformat == 0)
                            {
                                state = Convert.ToString(temp, 16).ToUpper().PadLeft(4, '0');
                            }
                            else
                            {
                                state = temp.ToString();
                            }
                        }
                        else
                        {
                            state = "#";
                        }

                        if (state.Length <= 0)
                            state = "#";

                        FromUIToKernel.Measurement_PulseWidth(source, state);
                        break;
                    case 5: // rise time
                        if (currentScope.objIts.ready == true && currentScope.objIts.mode == 0)
                        {
                            // Uses the same gating and formatting as the width query, with the
                            // selected pulse's riseT.
                            if (currentScope.objIts.pulse == 26) temp = 0;
                            else temp = (short)currentScope.selectedPulseData.riseT;

                            if (currentScope.objIts.dataformat == 0)
                            {
                                state = Convert.ToString(temp, 16).ToUpper().PadLeft(4, '0');
                            }
                            else
                            {
                                state = temp.ToString();
                            }
                        }
                        else
                        {
                            state = "#";
                        }

                        if (state.Length <= 0)
                            state = "#";

                        FromUIToKernel.Measurement_PulseRise(source, state);
                        break;
                    case 6: // fall time
                        if (currentScope.objIts.ready == true && currentScope.objIts.mode == 0)
                        {
                            // Uses the same gating and formatting as the width query, with the
                            // selected pulse's fallT.
                            if (currentScope.objIts.pulse == 26) temp = 0;
                            else temp = (short)currentScope.selectedPulseData.fallT;

                            if (currentScope.objIts.dataformat == 0)
                            {
                                state = Convert.ToString(temp, 16).ToUpper().PadLeft(4, '0');
                            }
                            else
                            {
                                state = temp.ToString();
                            }
                        }
                        else
                        {
                            state = "#";
                        }

                        if (state.Length <= 0)
                            state = "#";

                        FromUIToKernel.Measurement_PulseFall(source, state);
                        break;
                    case 10: // spr position
                        if (currentScope.objIts.ready == true && currentScope.objIts.mode == 0)
                        {
                            // In SlavePlusRGSEmul mode with spr above 0, the position is reported
                            // relative to SPRposition(0). For example 1500 minus 1200 gives 300,
                            // which is sent as "0012C". In every other case the absolute
                            // SPRposition() is used.
                            if (ScenarioMode == eTTGScenarioMode.SlavePlusRGSEmul)
                            {
                                if (currentScope.objIts.spr > 0)
                                {
                                    temp = (short)(currentScope.SPRposition() - currentScope.SPRposition(0));
                                }
                                else
                                {
                                    temp = (short)currentScope.SPRposition();
                                }
                            }
                            else
                            {
                                temp = (short)currentScope.SPRposition();
                            }

                            // With spr at 0, a position of 2000 or more is answered with "#"
                            // instead of a number.
                            if (currentScope.objIts.spr == 0 && temp >= 2000)
                            {
                                state = "#";
                                if (currentScope.objIts.mode != 0)
                                {
                                    currentScope.objIts.mode = 0;
                                    currentScope.setITS(true);
                                }
                            }
                            else if (currentScope.objIts.dataformat == 0)
                            {
                                state = Convert.ToString(temp, 16).ToUpper().PadLeft(5, '0');
                            }
                            else
                            {
                                state = temp.ToString();
                            }
                        }
                        else
                        {
                            state = "#";
                        }

                        if (state.Length <= 0)
                            state = "#";

                        FromUIToKernel.Measurement_PhaseReversalPosition(source, state);
                        break;
                    case 9: // spr width
                        if (currentScope.objIts.ready == true && currentScope.objIts.mode == 0)
                        {
                            // The width from SPRWidth is cast to short and written like the
                            // position reply: five hex digits in format 0, plain decimal
                            // otherwise.
                            temp = (short)currentScope.SPRWidth();

                            if (currentScope.objIts.dataformat == 0)
                            {
                                state = Convert.ToString(temp, 16).ToUpper().PadLeft(5, '0');
                            }
                            else
                            {
                                state = temp.ToString();
                            }
                        }
                        else
                        {
                            state = "#";
                        }

                        if (state.Length < 0)
                            state = "#";

                        FromUIToKernel.Measurement_PhaseReversalWidth(source, state);
                        break;
                    case 11:
                        // The composite frequency value from GetFreqComposite is passed through
                        // with no readiness check.
                        FromUIToKernel.Measurement_FrequencyComposite(source, currentScope.GetFreqComposite());
                        break;
                }
            }
            else
            {
                // Without a scope, the reply to any query code is "#", sent through the
                // instrument-setting reply instead of a measurement call.
                TTG_InstrumentSetting_ReplyToQuery(source, "#");
            }

            // Set after every query, answered or not, so whatever waits on doScenarioMember is
            // released.
            doScenarioMember.Set();
        }
        #endregion
    }
}
