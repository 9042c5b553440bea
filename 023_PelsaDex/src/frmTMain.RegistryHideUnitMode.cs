/*
 * Adds to the main form a set of current-user registry switches that hide or restore Start menu
 * and Explorer items, and two batch routines that apply or reverse them together. It also holds
 * helpers that copy legacy script folders, pick a transmission mode code for each scenario type,
 * step to the main menu, manage a failure log file, and mirror receiver status and mask bits into
 * the receiver screen. Each policy switch opens Policies\Explorer for writing and does nothing if
 * that key is missing. It then either adds a value of 1 only when the value is absent or deletes
 * it only when present, so calling one twice leaves the same state as calling it once.
 * RcvrInitializeSwitches_Mask builds the receiver screen before using it, pushes the mask to the
 * kernel, records it, and then signals doScenarioMember whichever branch ran.
 */
using System;
using System.Windows.Forms;
using System.Data;
using TPGEMessage;
using SoltaVel;
using TPGEReedSol;
using DorbeVan;
using AlvaLor;
using System.IO;
using CYVIDOR;
using Microsoft.Win32;
using System.ServiceProcess;
using TPGEUtilities;

namespace PelsaDex
{
    public partial class frmTMain : System.Windows.Forms.Form
    {
        #region Constructors, deconstructors

        #endregion // Constructors, deconstructors
        #region Methods, Properties, Member Variables


        #region pInvoke Stuff
        #endregion //pInvoke Stuff

        #region Registry Stuff

        /// <summary>
        /// The value is set only when GetValue returns null, so an existing NoSMHelp value is left
        /// untouched whatever its data. If the Policies\Explorer key does not exist, nothing is
        /// created or written.
        /// </summary>
        void NoSMHelp()
        {
            // Disables all access to Help from the start menu
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if (regkey != null)
                if (regkey.GetValue("NoSMHelp") == null)
                    regkey.SetValue("NoSMHelp", 1);
        }

        /// <summary>
        /// Removing the value rather than writing 0 returns the setting to its unset state. The
        /// null check keeps DeleteValue from throwing when the value is already absent.
        /// </summary>
        void EnableSMHelp()
        {
            // Enables access to Help from the start menu
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if (regkey != null)
                if (regkey.GetValue("NoSMHelp") != null)
                    regkey.DeleteValue("NoSMHelp");
        }

        /// <summary>
        /// Same add-if-absent pattern as NoSMHelp. StartMenuMFUprogramsList reverses it by deleting
        /// this exact value name, so the two names must stay identical.
        /// </summary>
        void NoStartMenuMFUprogramsList()
        {
            // removes start menu frequently used programs list
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if (regkey != null)
                if (regkey.GetValue("NoStartMenuMFUprogramsList") == null)
                    regkey.SetValue("NoStartMenuMFUprogramsList", 1);
        }

        /// <summary>
        /// Deletes only when present, so on a machine where the list was never hidden the call does
        /// nothing.
        /// </summary>
        void StartMenuMFUprogramsList()
        {
            // restores start menu frequently used programs list
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if (regkey != null)
                if (regkey.GetValue("NoStartMenuMFUprogramsList") != null)
                    regkey.DeleteValue("NoStartMenuMFUprogramsList");
        }


        /// <summary>
        /// Works under HKEY_CURRENT_USER, so the change applies only to the account the program
        /// runs as. EnableSMMyDocs undoes it.
        /// </summary>
        void NoSMMyDocs()
        {
            // Removes the my docs icon from the start menu
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if (regkey != null)
                if (regkey.GetValue("NoSMMyDocs") == null)
                    regkey.SetValue("NoSMMyDocs", 1);
        }

        /// <summary>
        /// The check looks only at the name, so a NoSMMyDocs value set by other means is removed as
        /// well.
        /// </summary>
        void EnableSMMyDocs()
        {
            // Restores the my docs icon in the start menu
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if (regkey != null)
                if (regkey.GetValue("NoSMMyDocs") != null)
                    regkey.DeleteValue("NoSMMyDocs");
        }

        /// <summary>
        /// Writes 1 only if NoStartMenuMyMusic is not already present. EnableStartMenuMyMusic is
        /// its reverse.
        /// </summary>
        void NoStartMenuMyMusic()
        {
            // Removes the my music icon from the start menu
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if (regkey != null)
                if (regkey.GetValue("NoStartMenuMyMusic") == null)
                    regkey.SetValue("NoStartMenuMyMusic", 1);
        }

        /// <summary>
        /// Quietly does nothing if the policy key or the value is missing.
        /// </summary>
        void EnableStartMenuMyMusic()
        {
            // Restores the my music icon in the start menu
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if (regkey != null)
                if (regkey.GetValue("NoStartMenuMyMusic") != null)
                    regkey.DeleteValue("NoStartMenuMyMusic");
        }

        /// <summary>
        /// Same add-if-absent pattern with the NoSMMyPictures name, reversed by EnableSMMyPictures.
        /// </summary>
        void NoSMMyPictures()
        {
            // Removes the my pictures icon from the start menu
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if (regkey != null)
                if (regkey.GetValue("NoSMMyPictures") == null)
                    regkey.SetValue("NoSMMyPictures", 1);
        }

        /// <summary>
        /// Deletes NoSMMyPictures only when it exists, avoiding the exception DeleteValue raises
        /// for a missing value.
        /// </summary>
        void EnableSMMyPictures()
        {
            // Restores the my pictures icon in the start menu
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if (regkey != null)
                if (regkey.GetValue("NoSMMyPictures") != null)
                    regkey.DeleteValue("NoSMMyPictures");
        }

        /// <summary>
        /// The value name is written exactly as spelled here, and EnableSMConfigureProgramms
        /// deletes the same spelling. Changing one without the other would leave the value behind
        /// after UnHideStuff.
        /// </summary>
        void NoSMConfigureProgramms()
        {
            // Removes the Set program access and defaults
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if (regkey != null)
                if (regkey.GetValue("NoSMConfigureProgramms") == null)
                    regkey.SetValue("NoSMConfigureProgramms", 1);
        }

        /// <summary>
        /// Reverse of NoSMConfigureProgramms, using the identical value name.
        /// </summary>
        void EnableSMConfigureProgramms()
        {
            // Restores the Set program access and defaults
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if (regkey != null)
                if (regkey.GetValue("NoSMConfigureProgramms") != null)
                    regkey.DeleteValue("NoSMConfigureProgramms");
        }

        /// <summary>
        /// Adds NoUserFolderInStartMenu only when absent. EnableUserFolderInStartMenu removes it.
        /// </summary>
        void NoUserFolderInStartMenu()
        {
            // Removes the entire User Folder or username folder from the start menu
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if (regkey != null)
                if (regkey.GetValue("NoUserFolderInStartMenu") == null)
                    regkey.SetValue("NoUserFolderInStartMenu", 1);
        }

        /// <summary>
        /// Removing the value, rather than setting it to 0, restores the unset state.
        /// </summary>
        void EnableUserFolderInStartMenu()
        {
            // Restores the entire User Folder or username folder in the start menu
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if (regkey != null)
                if (regkey.GetValue("NoUserFolderInStartMenu") != null)
                    regkey.DeleteValue("NoUserFolderInStartMenu");
        }

        /// <summary>
        /// Same pattern with NoStartMenuPinnedList. EnableStartMenuPinnedList reverses it.
        /// </summary>
        void NoStartMenuPinnedList()
        {
            // Removes the frequently used programs ( pinned items ) list in Start Menu 
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if (regkey != null)
                if (regkey.GetValue("NoStartMenuPinnedList") == null)
                    regkey.SetValue("NoStartMenuPinnedList", 1);
        }

        /// <summary>
        /// Deletes only when present, so repeated calls are harmless.
        /// </summary>
        void EnableStartMenuPinnedList()
        {
            // Restores the frequently used programs ( pinned items ) list in Start Menu 
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if (regkey != null)
                if (regkey.GetValue("NoStartMenuPinnedList") != null)
                    regkey.DeleteValue("NoStartMenuPinnedList");
        }


        // disable access to my docs on my computer

        void WEHideMyDocs()
        {
            // Unlike the policy switches, this writes under a CLSID key in the Explorer branch. If
            // that key is absent nothing is written. Opening it for writing is needed so
            // CreateSubKey below can add ShellFolder.
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\\Explorer\CLSID\{450D8FBA-AD25-11D0-98A8-0800361B1103}\", true);
            if (regkey != null)
            {
                // An existing ShellFolder subkey is reused and a missing one is created, so
                // Attributes can always be written.
                RegistryKey newkey = regkey.OpenSubKey("ShellFolder", true);

                if (newkey == null)
                {
                    newkey = regkey.CreateSubKey("ShellFolder", RegistryKeyPermissionCheck.ReadWriteSubTree);
                }
                // The hide state is one fixed DWORD. WEUnHideMyDocs writes a different fixed value
                // to the same Attributes name, so restoring means overwriting the value, not
                // deleting it.
                Int32 attributes = -263192204;
                newkey.SetValue("Attributes", attributes);
                // Closes only the ShellFolder key opened or created above.
                newkey.Close();
            }
        }


        //enable access to my docs on my computer
        void WEUnHideMyDocs()
        {
            // Follows WEHideMyDocs step for step. Only the value written to Attributes differs.
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\\Explorer\CLSID\{450D8FBA-AD25-11D0-98A8-0800361B1103}\", true);
            if (regkey != null)
            {
                RegistryKey newkey = regkey.OpenSubKey("ShellFolder", true);
                if (newkey == null)
                {
                    // Uses the default permission check here. CreateSubKey still opens the new key
                    // for writing, so SetValue below works.
                    newkey = regkey.CreateSubKey("ShellFolder");
                }
                // Overwrites whatever Attributes held, including the hide value.
                Int32 attributes = -264240780;
                newkey.SetValue("Attributes", attributes);
                newkey.Close();
            }
        }


        /* Do not display network shared documents */
        void WENotDisplaySharedDocs()
        {
            // Gives the DWord kind explicitly. The other switches pass an int and let SetValue
            // infer the kind, which for an Int32 is also DWord.
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if (regkey != null)
                if (regkey.GetValue("NoSharedDocuments") == null)
                    regkey.SetValue("NoSharedDocuments", 1, RegistryValueKind.DWord);
        }


        /* Display network shared documents */
        void WEDisplaySharedDocs()
        {
            // Removes NoSharedDocuments only when present, returning it to the unset state.
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\", true);
            if (regkey != null)
                if (regkey.GetValue("NoSharedDocuments") != null)
                    regkey.DeleteValue("NoSharedDocuments");
        }


        #endregion//Registry Stuff

        #region Hide-UnHide

        /// <summary>
        /// Runs SubStScriptsFolder first, then applies each hide switch. The policy switches in
        /// this file check the current state before writing, so calling HideStuff again leaves
        /// their values as they are.
        /// </summary>
        private void HideStuff()
        {
            // UnHideStuff does not call this step, so the reverse routine does not undo it.
            SubStScriptsFolder();

            // Only drive letter C is passed. UnHideStuff restores with UnHideAllDrives rather than
            // by letter.
            HideDrives("C"); // Hide Explorer drive "C:\"
            WERestrictControlPanel(); // Hide control panel from Explorer
            WEHideMyDocs(); // Hide "My documents" from Explorer
            WENotDisplaySharedDocs(); // Disable network shared documents from Explorer
            NoStartMenuPinnedList(); // frequently used programs ( pinned items ) list in Start Menu
            NoUserFolderInStartMenu(); // the entire User Folder or username folder from the start menu
            NoSMConfigureProgramms(); // Removes the Set program access and defaults
            NoSMMyPictures(); // Removes the my pictures icon from the start menu
            NoStartMenuMyMusic(); // Removes the my music icon from the start menu
            NoSMMyDocs(); // Removes the my docs icon from the start menu
            NoStartMenuMFUprogramsList(); // Removes the frequently used programs list from start menu
            NoSMHelp(); // Disable access to Help from the start menu
            NoRun(); // All "Run" window commands associated with .cmd or .exe are not effective
            NoStartMenuMoreProgram(); // Removes the programs list from the Start Menu when click ALL programs
            DisableRegedit(); // Regedit.exe prohibited from running
            DisableCMD(); // Cmd.exe prohibited from running
        }


        /// <summary>
        /// Calls the counterpart of each switch HideStuff applies, in a different order. For the
        /// switches in this file the order does not matter, since each touches its own value name.
        /// </summary>
        private void UnHideStuff()
        {
            // Restores all drives, which covers the single letter HideStuff hid.
            UnHideAllDrives();//Show explorer drives
            WEAllowControlPanel(); // Show control panel from explorer	
            WEUnHideMyDocs(); // Show document on computer from explorer
            WEDisplaySharedDocs(); // Show network documents from Explorer
            EnableCMD();// Show cmd.exe
            EnableRegedit(); // Show regedit.exe
            StartMenuMoreProgram(); // Show the list of softwares from start menu when click ALL Programs
            EnableRun(); // Enable the Run command
            EnableSMHelp();// Show Help
            StartMenuMFUprogramsList(); //Show frequently used software on left hand bottom 
            EnableSMMyDocs(); //Show my doc on start menu
            EnableStartMenuMyMusic();// Show my music on start menu
            EnableSMMyPictures();//Show my picture on start menu
            EnableSMConfigureProgramms();// Show "Set program access and defaults" on start menu
            EnableUserFolderInStartMenu(); //Show the entire user folder on start menu
            EnableStartMenuPinnedList();//Show most used programs by user on start menu
        }

        #endregion //Hide-UnHide

        #region Misc

        /// <summary>
        /// Handles four folders the same way. A legacy folder directly under the startup path is
        /// copied into the matching folder under Scripts, but only while that Scripts subfolder
        /// does not yet exist. Once created, the copy never runs again. Files are copied, not
        /// moved, so the legacy folders stay in place. Directory.GetFiles does not recurse, so
        /// subfolders of a legacy folder are not carried over.
        /// </summary>
        private void MoveScriptsToNewLocation()
        {
            string fName = "";
            string fDestPath = "";

            // Example: with Scenarios present and Scripts\Scenarios absent, Scripts\Scenarios is
            // created and Scenarios\a.txt goes to Scripts\Scenarios\a.txt. On the next call
            // Scripts\Scenarios exists and this block is skipped. If the legacy folder is missing,
            // nothing is created.
            if (!Directory.Exists(Application.StartupPath + "\\Scripts\\Scenarios"))
            {
                if (Directory.Exists(Application.StartupPath + "\\Scenarios"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\Scripts\\Scenarios");
                    string[] files = Directory.GetFiles(Application.StartupPath + "\\Scenarios");
                    foreach (string sourcePath in files)
                    {
                        fName = Path.GetFileName(sourcePath);
                        fDestPath = Path.Combine((Application.StartupPath + "\\Scripts\\Scenarios"), fName);
                        // Overwrite is true, so a file already at the destination is replaced
                        // rather than causing an exception.
                        File.Copy(sourcePath, fDestPath, true);
                    }
                }
            }
            // Same copy-once rule for the MELRITIX TG Files folder.
            if (!Directory.Exists(Application.StartupPath + "\\Scripts\\MELRITIX TG Files"))
            {
                if (Directory.Exists(Application.StartupPath + "\\MELRITIX TG Files"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\Scripts\\MELRITIX TG Files");
                    string[] files = Directory.GetFiles(Application.StartupPath + "\\MELRITIX TG Files");
                    foreach (string sourcePath in files)
                    {
                        fName = Path.GetFileName(sourcePath);
                        fDestPath = Path.Combine((Application.StartupPath + "\\Scripts\\MELRITIX TG Files"), fName);
                        File.Copy(sourcePath, fDestPath, true);
                    }
                }
            }
            // Same copy-once rule for DO260 Tests.
            if (!Directory.Exists(Application.StartupPath + "\\Scripts\\DO260 Tests"))
            {
                if (Directory.Exists(Application.StartupPath + "\\DO260 Tests"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\Scripts\\DO260 Tests");
                    string[] files = Directory.GetFiles(Application.StartupPath + "\\DO260 Tests");
                    foreach (string sourcePath in files)
                    {
                        fName = Path.GetFileName(sourcePath);
                        fDestPath = Path.Combine((Application.StartupPath + "\\Scripts\\DO260 Tests"), fName);
                        File.Copy(sourcePath, fDestPath, true);
                    }
                }
            }
            // Same copy-once rule for XPDR Tests.
            if (!Directory.Exists(Application.StartupPath + "\\Scripts\\XPDR Tests"))
            {
                if (Directory.Exists(Application.StartupPath + "\\XPDR Tests"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\Scripts\\XPDR Tests");
                    string[] files = Directory.GetFiles(Application.StartupPath + "\\XPDR Tests");
                    foreach (string sourcePath in files)
                    {
                        fName = Path.GetFileName(sourcePath);
                        fDestPath = Path.Combine((Application.StartupPath + "\\Scripts\\XPDR Tests"), fName);
                        File.Copy(sourcePath, fDestPath, true);
                    }
                }
            }

        }

        /// <summary>
        /// Chooses a transmission mode code and passes it to SetTransmissionMode. While a scenario
        /// is running, scenarioRunning decides and stype is ignored; otherwise stype decides. A
        /// type not listed in the chosen switch sends nothing. The two switches agree except that
        /// the running branch can follow a combo box for ATCRBS Mode C and DME/CoDME Mode S. The
        /// test-mode choice also sits under eTestMode when running but under eMode_S_with_Mode_C
        /// otherwise.
        /// </summary>
        private void SetUnitMode(eScenarioType stype)
        {
            if (IsScenarioRunning)
            {
                switch (scenarioRunning)
                {
                    case eScenarioType.eATCRBS_Mode_S: // verification
                    case eScenarioType.eFormats_Tests: // verification
                    case eScenarioType.eUAT: // verification
                        // Example: PowerMode LPM gives code 0, and any other power mode gives 3.
                        SetTransmissionMode(PowerMode == eScenarioMode.LPM ? (ushort)0 : (ushort)3);
                        break;
                    case eScenarioType.eSSR_Core: // verification
                        SetTransmissionMode(PowerMode == eScenarioMode.LPM ? (ushort)0 : (ushort)3);
                        break;
                    case eScenarioType.eMultichannel_COSTAR_Mode_S: // verification
                        // A fixed code that does not depend on PowerMode.
                        SetTransmissionMode(4);
                        break;
                    case eScenarioType.eMultichannel_All_Call: // verification
                        SetTransmissionMode(1);
                        break;
                    case eScenarioType.eMulti_Channel_COSTAR_Mode_C:
                        // LPM gives 5, any other power mode gives 6.
                        SetTransmissionMode(PowerMode == eScenarioMode.LPM ? (ushort)5 : (ushort)6);
                        break;
                    case eScenarioType.eExtendedLength:
                        SetTransmissionMode(6);
                        break;
                    case eScenarioType.eATCRBS_Mode_C: // verification
                        // With a scenario loaded and cboSMode at index 0 the code is 0, and any
                        // other selected index gives 3. With no scenario or no selection (index
                        // -1), it falls back to PowerMode as the other cases do.
                        if (currentScenario != null && currentScenario.cboSMode.SelectedIndex >= 0)
                            SetTransmissionMode(currentScenario.cboSMode.SelectedIndex == 0 ? (ushort)0 : (ushort)3);
                        else
                            SetTransmissionMode(PowerMode == eScenarioMode.LPM ? (ushort)0 : (ushort)3);
                        break;
                    case eScenarioType.eTestMode:
                        // Only cboTestMode index 3 selects code 14. Every other state, including a
                        // null tpgeXPDRSDX or no selection, sends 9.
                        if (tpgeXPDRSDX != null && tpgeXPDRSDX.cboTestMode.SelectedIndex >= 0 && tpgeXPDRSDX.cboTestMode.SelectedIndex == 3)
                            SetTransmissionMode(14);
                        else
                            SetTransmissionMode(9);
                        break;
                    case eScenarioType.eDME_CoDME_Mode_S:
                        // Same combo-driven choice as ATCRBS Mode C, but with codes 2 and 3.
                        // Example: index 0 gives 2, and index 2 gives 3.
                        if (currentScenario != null && currentScenario.cboSMode.SelectedIndex >= 0)
                            SetTransmissionMode(currentScenario.cboSMode.SelectedIndex == 0 ? (ushort)2 : (ushort)3);
                        else
                            SetTransmissionMode(PowerMode == eScenarioMode.LPM ? (ushort)2 : (ushort)3);
                        break;
                    case eScenarioType.eFRUIT:
                        // Three-way choice: LPM gives 5, ELM gives 15, and any other power mode
                        // gives 6.
                        SetTransmissionMode(PowerMode == eScenarioMode.LPM ? (ushort)5 : ((PowerMode == eScenarioMode.ELM) ? (ushort)15 : (ushort)6)); //Mode S
                        break;
                }


            }

            else
            {
                // Not running: the ATCRBS Mode C and DME cases here ignore cboSMode and use
                // PowerMode only.
                switch (stype)
                {
                    case eScenarioType.eATCRBS_Mode_S: // verification
                    case eScenarioType.eFormats_Tests: // verification
                    case eScenarioType.eUAT: // verification
                        SetTransmissionMode(PowerMode == eScenarioMode.LPM ? (ushort)0 : (ushort)3);
                        break;
                    case eScenarioType.eSSR_Core: // verification
                        SetTransmissionMode(PowerMode == eScenarioMode.LPM ? (ushort)0 : (ushort)3);
                        break;
                    case eScenarioType.eMultichannel_COSTAR_Mode_S: // verification
                        SetTransmissionMode(4);
                        break;
                    case eScenarioType.eMultichannel_All_Call: // verification
                        SetTransmissionMode(1);
                        break;
                    case eScenarioType.eMulti_Channel_COSTAR_Mode_C:
                        SetTransmissionMode(PowerMode == eScenarioMode.LPM ? (ushort)5 : (ushort)6);
                        break;
                    case eScenarioType.eExtendedLength:
                        SetTransmissionMode(6);
                        break;
                    case eScenarioType.eATCRBS_Mode_C: // verification
                        SetTransmissionMode(PowerMode == eScenarioMode.LPM ? (ushort)0 : (ushort)3);
                        break;
                    // The same 14-or-9 rule as eTestMode in the running branch, but keyed on
                    // eMode_S_with_Mode_C.
                    case eScenarioType.eMode_S_with_Mode_C:
                        if (tpgeXPDRSDX != null && tpgeXPDRSDX.cboTestMode.SelectedIndex >= 0 && tpgeXPDRSDX.cboTestMode.SelectedIndex == 3)
                            SetTransmissionMode(14);
                        else
                            SetTransmissionMode(9);
                        break;
                    case eScenarioType.eDME_CoDME_Mode_S:
                        SetTransmissionMode(PowerMode == eScenarioMode.LPM ? (ushort)2 : (ushort)3);
                        break;
                    case eScenarioType.eFRUIT:
                        SetTransmissionMode(PowerMode == eScenarioMode.LPM ? (ushort)5 : ((PowerMode == eScenarioMode.ELM) ? (ushort)15 : (ushort)6)); //Mode S
                        break;
                }

            }

        }

        /// <summary>
        /// Signals doMoveToPage only when doMoveToPageWaitOne is true. Otherwise the event is not
        /// touched.
        /// </summary>
        private void ProceedMovetoPage()
        {
            if (doMoveToPageWaitOne)
                doMoveToPage.Set();
        }

        /// <summary>
        /// The Main Menu page is requested before the waiter is released, so a waiting thread
        /// resumes after the page change has been asked for.
        /// </summary>
        private void MoveToMainMenu()
        {
            GoToPageName("Main Menu");
            ProceedMovetoPage();
        }

        private void MainMenuGoTo()
        {
            // When currentMenu is a valid index whose entry text differs from "Main Menu",
            // navigation happens before the release. When the entry already is the main menu, or
            // currentMenu is negative, only the release is done. CompareTo is case-sensitive, so a
            // differently cased name counts as different.
            if ((currentMenu >= 0) && ((collectionMenus[currentMenu].ToString().CompareTo("Main Menu")) != 0))
            {
                MoveToMainMenu();
            }
            else
                ProceedMovetoPage();
        }

        #endregion //Misc

        #region MyAppiLogFails
        /// <summary>
        /// Makes sure the Log Fails folder and MyAppiLogFails.txt exist, then opens sw_mylogfails
        /// in append mode so earlier entries are kept. File.Create runs only for a missing file,
        /// and its stream is closed at once so the StreamWriter can open the same file.
        /// </summary>
        private void OpenMyAppiLogFails()
        {
            string strdir = Application.StartupPath + "\\Log Fails";
            if (!Directory.Exists(strdir))
            {
                Directory.CreateDirectory(strdir);
            }

            strdir = strdir + "\\MyAppiLogFails.txt";
            if (!File.Exists(strdir))
            {
                FileStream fs1 = File.Create(strdir);
                fs1.Close();
            }

            sw_mylogfails = new StreamWriter(strdir, true);

        }

        /// <summary>
        /// Empties the log rather than deleting it. It flushes and closes the current writer,
        /// recreates the file with File.Create (which truncates an existing file to zero length),
        /// and reopens an append writer on the now empty file. Closing first matters because the
        /// open writer holds the file, and File.Create could fail on it. The Log Fails folder must
        /// already exist, as OpenMyAppiLogFails creates it.
        /// </summary>
        private void RemoveMyAppiLogFails()
        {
            string strdir = Application.StartupPath + "\\Log Fails";

            strdir = strdir + "\\MyAppiLogFails.txt";
            if (sw_mylogfails != null)
            {
                sw_mylogfails.Flush();
                sw_mylogfails.Close();
            }

            FileStream fs1 = File.Create(strdir);
            fs1.Close();

            sw_mylogfails = new StreamWriter(strdir, true);

        }
        #endregion // MyAppiLogFails
        #region Buttons' methods

        /// <summary>
        /// Receiver clear log
        /// </summary>
        private void Receiver_ClearLogFile()
        {
            // Clears the received-data tables held by myContainer first, then asks the kernel to
            // clear its receiver log.
            myContainer.TruncateRcvdTables();
            FromUIToKernel.ReceiverSettings_LogClear();
        }

        /// <summary>
        /// Maps bits 0 to 11 of value to twelve LEDs, bit 0 to ledRFDF through bit 11 to
        /// ledTXUATUpLink. Bits 12 to 15 are ignored. Example: value 0x100 lights ledRFUATADSB and
        /// ledRFUATUpLink, while 0x200 lights only ledRFUATUpLink.
        /// </summary>
        private void RefreshRcvrLed(Int16 value)
        {
            tcasrcvrScreen.ledRFDF.Value = (((value & 1) == 1) ? true : false);
            tcasrcvrScreen.ledRFACReply.Value = ((((value >> 1) & 1) == 1) ? true : false);
            tcasrcvrScreen.ledRFUF.Value = ((((value >> 2) & 1) == 1) ? true : false);
            tcasrcvrScreen.ledRFACIntr.Value = ((((value >> 3) & 1) == 1) ? true : false);
            tcasrcvrScreen.ledTXDF.Value = ((((value >> 4) & 1) == 1) ? true : false);
            tcasrcvrScreen.ledTxACReply.Value = ((((value >> 5) & 1) == 1) ? true : false);
            tcasrcvrScreen.ledTXUF.Value = ((((value >> 6) & 1) == 1) ? true : false);
            tcasrcvrScreen.ledTXACIntr.Value = ((((value >> 7) & 1) == 1) ? true : false);
            tcasrcvrScreen.ledRFUATADSB.Value = ((((value >> 8) & 1) == 1) ? true : false);
            // Each UpLink LED also lights when the ADSB bit just below it is set, so ADSB activity
            // always shows on the UpLink LED too.
            tcasrcvrScreen.ledRFUATUpLink.Value = ((((value >> 9) & 1) == 1) | (((value >> 8) & 1) == 1)) ? true : false;
            tcasrcvrScreen.ledTXUATADSB.Value = ((((value >> 10) & 1) == 1) ? true : false);
            tcasrcvrScreen.ledTXUATUpLink.Value = ((((value >> 11) & 1) == 1) | (((value >> 10) & 1) == 1)) ? true : false;
        }

        /// <summary>
        /// Lights ledTx when any bit from 4 upward is set. Example: 0x0F shifts to 0 and the LED is
        /// off, while 0x10 shifts to 1 and it is on. A negative value stays negative after the
        /// shift, since &gt;&gt; on a signed value keeps the sign, so the LED stays off. Nothing
        /// happens while tpgeTxDO260 is null.
        /// </summary>
        private void DO260_RefreshTxLed(Int16 value)
        {
            if (tpgeTxDO260 != null)
                tpgeTxDO260.ledTx.Value = ((value >> 4) > 0) ? true : false;
        }
        /// <summary>
        /// A vmask below 0x7FFF, including any negative value, is a new mask to apply. 0x7FFF is
        /// treated as a query and answered with the current mask as three hex digits through
        /// TTG_InstrumentSetting_ReplyToQuery.
        /// </summary>
        private void RcvrInitializeSwitches_Mask(Int16 vmask, byte source)
        {
            if (vmask < 0x7FFF)
            {
                // On first use the receiver screen is built, its initial row is created, and its
                // controls are initialised. Later calls only reinitialise the controls. The second
                // flag is true when there is no current scenario, and otherwise the inverse of
                // chkReplyIntFruits.
                if (tcasrcvrScreen == null)
                {
                    InitializeTPGERcvrControlEvents();
                    CreateInitialRow(tcasrcvrScreen.dataSetTCASRcvd);
                    tcasrcvrScreen.InitializeControls(IsDataLogging, currentScenario != null ? !currentScenario.chkReplyIntFruits.Checked : true, GetRcvrSceType(), RcvrTimeStampMode, mytools.IsTTG7000(TxReleaseNumber) || mytools.IsTTG5000(TxReleaseNumber), mytools.IsRGS2000NG(TxReleaseNumber), mytools.IsATC5000NG(TxReleaseNumber));
                }
                else
                {
                    tcasrcvrScreen.InitializeControls(IsDataLogging, currentScenario != null ? !currentScenario.chkReplyIntFruits.Checked : true, GetRcvrSceType(), RcvrTimeStampMode, mytools.IsTTG7000(TxReleaseNumber) || mytools.IsTTG5000(TxReleaseNumber), mytools.IsRGS2000NG(TxReleaseNumber), mytools.IsATC5000NG(TxReleaseNumber));
                }

                // The kernel mask is zeroed first with a short pause, then the local mask is set.
                // A non-zero mask is sent afterwards with another pause.
                if (tcasrcvrScreen != null)
                {
                    FromUIToKernel.ReceiverSettings_FIFOMask(0); // make atdll stop to give message
                    mytools.ElapsedTime(10);
                    SetRcvrMask(vmask);

                    // A zero mask is already in place from the step above, so it is not sent
                    // twice.
                    if (vmask != 0)
                    {
                        FromUIToKernel.ReceiverSettings_FIFOMask(vmask);
                        mytools.ElapsedTime(10);
                    }
                    // Records the last applied mask; the query branch does not change it.
                    previousmask = vmask;

                    // Bit 11 goes to column 11, bit 10 to column 9, bit 9 to column 10, and bit 8
                    // to column 8.
                    tcasrcvrScreen.dataSetTCASRcvd.Tables[2].Rows[0][11] = Convert.ToBoolean((vmask & 0x800) >> 11);
                    tcasrcvrScreen.dataSetTCASRcvd.Tables[2].Rows[0][9] = Convert.ToBoolean((vmask & 0x400) >> 10);
                    tcasrcvrScreen.dataSetTCASRcvd.Tables[2].Rows[0][10] = Convert.ToBoolean((vmask & 0x200) >> 9);
                    tcasrcvrScreen.dataSetTCASRcvd.Tables[2].Rows[0][8] = Convert.ToBoolean((vmask & 0x0100) >> 8);
                    // Bits 7 down to 0 map straight to columns 7 to 0. Example: vmask 0x0401 sets
                    // column 9 (from bit 10) and column 0 true, and every other column false.
                    tcasrcvrScreen.dataSetTCASRcvd.Tables[2].Rows[0][7] = Convert.ToBoolean((vmask & 0x0080) >> 7);
                    tcasrcvrScreen.dataSetTCASRcvd.Tables[2].Rows[0][6] = Convert.ToBoolean((vmask & 0x0040) >> 6);
                    tcasrcvrScreen.dataSetTCASRcvd.Tables[2].Rows[0][5] = Convert.ToBoolean((vmask & 0x0020) >> 5);
                    tcasrcvrScreen.dataSetTCASRcvd.Tables[2].Rows[0][4] = Convert.ToBoolean((vmask & 0x0010) >> 4);
                    tcasrcvrScreen.dataSetTCASRcvd.Tables[2].Rows[0][3] = Convert.ToBoolean((vmask & 0x0008) >> 3);
                    tcasrcvrScreen.dataSetTCASRcvd.Tables[2].Rows[0][2] = Convert.ToBoolean((vmask & 0x0004) >> 2);
                    tcasrcvrScreen.dataSetTCASRcvd.Tables[2].Rows[0][1] = Convert.ToBoolean((vmask & 0x0002) >> 1);
                    tcasrcvrScreen.dataSetTCASRcvd.Tables[2].Rows[0][0] = Convert.ToBoolean((vmask & 0x0001));

                    // Marks the mask row as unchanged, so these writes are not left as pending
                    // edits.
                    tcasrcvrScreen.dataSetTCASRcvd.Tables[2].AcceptChanges();
                }

                // In demo mode the receiver log and the ATE lines table are kept. Otherwise both
                // are cleared after each mask change.
                if (!IsDEMO)
                {
                    Receiver_ClearLogFile();
                    myContainer.TruncateAteLinesTable();
                }
            }
            else
                TTG_InstrumentSetting_ReplyToQuery(source, GetRcvrMask().ToString("X3"));

            // Signalled on both the apply and query paths, so a thread waiting on doScenarioMember
            // is released either way.
            doScenarioMember.Set();
        }

        #endregion // Buttons' methods

        #region Get specific scenario

        /// <summary>
        /// Returns scenarioTypeSelected unchanged except in two cases. A generic eScenario is
        /// mapped through WhichEProcessor to a concrete type, and eATCRBS_Mode_C becomes the
        /// multichannel COSTAR Mode C type when mytools.OEMSelectIndex is 10. An eScenario with a
        /// processor not listed stays eScenario.
        /// </summary>
        private eScenarioType GetRcvrSceType()
        {
            eScenarioType type = scenarioTypeSelected;

            switch (scenarioTypeSelected)
            {
                case eScenarioType.eScenario:
                    switch (WhichEProcessor)
                    {
                        // ESA follows the same OEMSelectIndex rule as the eATCRBS_Mode_C case
                        // below. Example: index 10 gives eMulti_Channel_COSTAR_Mode_C, and any
                        // other index gives eATCRBS_Mode_C.
                        case eEProcessor.ESA: type = mytools.OEMSelectIndex == 10 ? eScenarioType.eMulti_Channel_COSTAR_Mode_C : eScenarioType.eATCRBS_Mode_C; break;
                        case eEProcessor.E2_Basic: type = eScenarioType.eMode_S_with_Mode_C; break;
                        case eEProcessor.F50Plus: type = eScenarioType.eFRUIT; break;
                        case eEProcessor.E2_Elementary: type = eScenarioType.eMulti_Channel_COSTAR_Mode_C; break;
                        case eEProcessor.E2_Enhanced_WE: type = eScenarioType.eExtendedLength; break;
                        case eEProcessor.E2_Enhanced: type = eScenarioType.eADSB; break;
                        case eEProcessor.ED73: type = eScenarioType.eDME_CoDME_Mode_S; break;
                    }
                    break;
                case eScenarioType.eATCRBS_Mode_C:
                    // Applies regardless of WhichEProcessor; only OEMSelectIndex matters here.
                    type = mytools.OEMSelectIndex == 10 ? eScenarioType.eMulti_Channel_COSTAR_Mode_C : eScenarioType.eATCRBS_Mode_C; break;
            }

            return type;
        }

        #endregion // Get specific scenario
        #endregion //Methods, Properties, Member Variables
    }
}
