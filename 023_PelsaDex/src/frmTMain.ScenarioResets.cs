// The UAT, multilateration (PELRIZA) and multi receiver scenarios' resets: each screen's scenario is a TPGEScenario, reset as the TCAS scenario is.
namespace PelsaDex
{
    public partial class frmTMain
    {
        private void UATSystem_ScenarioReset(bool setst, bool doset)
        {
            TCASSystem_ScenarioReset(setst, doset);
        }

        private void PELRIZASystem_ScenarioReset(bool setst)
        {
            TCASSystem_ScenarioReset(setst, false);
        }

        private void MRSystem_ScenarioReset(bool setst)
        {
            TCASSystem_ScenarioReset(setst, false);
        }
    }
}
