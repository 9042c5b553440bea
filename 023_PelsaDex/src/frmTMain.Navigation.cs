// The front end's moves to the transponder settings, DME settings and ATG mode pages (with the DME settings page's maker), and the scenario's current step.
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
            CreateDMESettingsPage();
            GoToPageName("DME Settings Menu");
            ProceedMovetoPage();
        }

        /// <summary>Builds the DME settings screen once, its fields taking their row's values as a page being filled.</summary>
        private void CreateDMESettingsPage()
        {
            if (dmeSettingScreen == null)
            {
                InitializeTPGEDMESettingsControlEvents();
                CreateInitialRow(dmeSettingScreen.datasetXPDRMenu);
                dmeSettingScreen.LoadingPage = true;
                dmeSettingScreen.BindingContext = BindingContext;
                dmeSettingScreen.LoadingPage = false;
            }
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
