// The pages the front end moves to that no Create…Page builds (transponder and DME settings, ATG mode), and the scenario's current step.
namespace PelsaDex
{
    public partial class frmTMain
    {
        /// <summary>The step of the scenario being sent or started.</summary>
        private eScenarioAgenda ScenarioStep;

        private void MovetoXPDRSettingsMenu()
        {
            CreateTTGXPDRSettingsPage();
            GoToPageName("Transponder Settings Menu");
            ProceedMovetoPage();
        }

        private void MovetoDMESettingsMenu()
        {
            if (dmeSettingScreen == null)
            {
                InitializeTPGEDMESettingsControlEvents();
                CreateInitialRow(dmeSettingScreen.datasetXPDRMenu);
                dmeSettingScreen.LoadingPage = true; // its fields take their row's values as a page being filled
                dmeSettingScreen.BindingContext = BindingContext;
                dmeSettingScreen.LoadingPage = false;
            }
            GoToPageName("DME Settings Menu");
            ProceedMovetoPage();
        }

        /// <summary>Builds the ATG mode screen once, as the pages that read it need it.</summary>
        private void MoveToABTGMenu()
        {
            if (tcasATGMode == null)
            {
                InitializeTPGEATGModeControlEvents();
                CreateInitialRow(tcasATGMode.dataSetTGMode);
            }
            ProceedMovetoPage();
        }
    }
}
