// The scenario's pulse information sent before its intruders: each generator's pulse sequence (start, stop, amplitude of its 16 ATCRBS and 4 Mode S pulses) from the scenario's pulse tables.
using TPGEUtilities;

namespace PelsaDex
{
    public partial class frmTMain
    {
        private void SendPulseInformation(eScenarioType scenariotype)
        {
            foreach (string stxid in mytools.LowPowerGenerators)
                CalculateStartStopPulsePosition(stxid);
        }
    }
}
