// frmTMain's scenario sent to the test set (TTG), the generators' pulses reset to their nominal positions, and the current scenario's type applied again.
using System.ComponentModel;
using System.Data;
using TPGEUtilities;
using AlvaLor;

namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>
        /// Sends the current scenario as the hardware execution path does; a cancel asked meanwhile
        /// marks the run cancelled, which its completion reports.
        /// </summary>
        private void TTG_SendScenario(BackgroundWorker worker, DoWorkEventArgs e)
        {
            HWEXEC_SendScenarioData();
            if (worker.CancellationPending)
                e.Cancel = true;
        }

        /// <summary>
        /// Sends each generator's pulse sequence at the main screen's nominal positions (start and
        /// end of its 16 ATCRBS and 4 Mode S pulses), every pulse on with no amplitude change: the
        /// scenario's deltas that SendPulseInformation adds are left out.
        /// </summary>
        private void SendResetPulseInformation(eScenarioType scenariotype)
        {
            if (tcasmainScreen == null)
                return;
            DataRow atcrbs = tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.ATCRBSPosStartEnd].Rows[0];
            DataRow modes = tcasmainScreen.dataSetTCASMain.Tables[(int)eTCASMainDataSetTables.ModeSPosStartEnd].Rows[0];
            short[] startPulses = new short[20];
            short[] stopPulses = new short[20];
            short[] amplitudePulses = new short[20];
            for (int i = 0; i < 20; i++)
            {
                DataRow row = (i < 16) ? atcrbs : modes;
                int col = 2 * ((i < 16) ? i : i - 16);
                short.TryParse(row[col].ToString(), out startPulses[i]);
                short.TryParse(row[col + 1].ToString(), out stopPulses[i]);
                amplitudePulses[i] = 1;
            }
            foreach (string stxid in mytools.LowPowerGenerators)
            {
                FromUIToKernel.Scenario_PulseSequence(mytools.GetTxChannel(stxid), startPulses, stopPulses, amplitudePulses);
                mytools.ElapsedTime(50);
            }
        }

        /// <summary>The current scenario's type applied as the panel applies a type (licence checked); no scenario, no change.</summary>
        private void Scenario_SetType()
        {
            if (currentScenario != null)
                Scenario_SetType((byte)currentScenario.ScenarioType);
        }
    }
}
