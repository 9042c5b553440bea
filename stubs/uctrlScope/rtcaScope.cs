// Stand-in for the uctrlScope scope control (rtcaScope): its setting controls and the pulse measurement it reports, as its callers use them.
using System.Globalization;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using TPGEUtilities;

namespace uctrlScope
{
    /// <summary>
    /// The last measurement the scope took and how it is reported: dataformat 2 is text with
    /// three decimals, any other value whole numbers.
    /// </summary>
    public class ItsData
    {
        public int dataformat;
        public int pulse;
        public int mode;
        public int port;
        public bool ready;
        public double amplitude;
        public double frequency;
        public double frequencyDeviation;
        // the settings the front end writes from an ITS measurement command
        public int signalType, aa, ws, quadrant, triggerlevel, cmdport, antenna, spr, syncpulse;
        public bool RGSPhaseContinuosMode, RGSPhaseContinuousModeOneCycle, wasset, InstMode, frqready, frqValid;
        public eRGS2000Versions RGSEmulatorVersion;

        /// <summary>
        /// Back to the state before any measurement command: every setting and reading cleared.
        /// </summary>
        public void defaults()
        {
            dataformat = pulse = mode = port = 0;
            signalType = aa = ws = quadrant = triggerlevel = cmdport = antenna = spr = syncpulse = 0;
            ready = RGSPhaseContinuosMode = RGSPhaseContinuousModeOneCycle = wasset = InstMode = frqready = frqValid = false;
            amplitude = frequency = frequencyDeviation = 0;
            RGSEmulatorVersion = default(eRGS2000Versions);
        }
    }

    /// <summary>
    /// Columns of the scope's display settings (row 0 of dataSetScope's first table), in the
    /// order the front end copies them out.
    /// </summary>
    public enum eScopeDisplayTable
    {
        Port, Phase, Range, RefClock, Equalization, CancellationLevel, Frequency, DSP, LogScale, LinScale,
        Trigger, Measures, PhaseCal, PathLoss, CancellationON, Delta45Max, MaxRun
    }

    public partial class rtcaScope : UserControl
    {
        public Switch Scope_MeasurementSw = new Switch(), TopBotSw = new Switch(), Normal = new Switch();
        public ComboBox cboMeasurements = new ComboBox(), sourcesTrig = new ComboBox(), cboPulseChar = new ComboBox();
        public ComboBox Port = new ComboBox(), cboQuad = new ComboBox();
        public NumericEdit whisper_shout = new NumericEdit(), numAA = new NumericEdit(), triggerLevel = new NumericEdit(), SPR = new NumericEdit();
        public ItsData objIts = new ItsData();
        public double CableLoss;
        private byte releaseNumber;
        private eEProcessor processor;

        /// <summary>
        /// Sets the whisper-shout range and the processor whose pulses the scope shows.
        /// </summary>
        public void InitializeControls(byte txreleasenumber, int oem, short minws, short maxws, bool is5000, bool ismultirx, eEProcessor whichprocessor)
        {
            releaseNumber = txreleasenumber;
            processor = whichprocessor;
            whisper_shout.Range = new NationalInstruments.UI.Range(minws, maxws);
        }

        /// <summary>
        /// Amplitude of the measured pulse, less the cable loss, in the current data format.
        /// </summary>
        public string GetPulseAmplitude()
        {
            return Format(objIts.amplitude - CableLoss);
        }

        /// <summary>
        /// Measured carrier frequency and its deviation, comma separated.
        /// </summary>
        public string GetFreqComposite()
        {
            return Format(objIts.frequency) + "," + Format(objIts.frequencyDeviation);
        }

        private string Format(double value)
        {
            return value.ToString(objIts.dataformat == 2 ? "F3" : "F0", CultureInfo.InvariantCulture);
        }
    }
}
