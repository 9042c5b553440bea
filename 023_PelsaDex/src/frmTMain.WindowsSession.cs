// The test set's Windows session: the Task Manager (Ctrl+Alt+Del) locked while the front end runs and unlocked on close, as the other shell restrictions are; Windows restarted or shut down (Windows only).
using System;
using System.Diagnostics;

namespace PelsaDex
{
    public partial class frmTMain
    {
        private void KillCtrlAltDelete()
        {
            Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\System\", true);
            if ((regkey != null) && (regkey.GetValue("DisableTaskMgr") == null))
            {
                regkey.SetValue("DisableTaskMgr", 1);
            }
        }

        private void EnableCtrlAltDel()
        {
            Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Policies\System\", true);
            if ((regkey != null) && (regkey.GetValue("DisableTaskMgr") != null))
            {
                regkey.DeleteValue("DisableTaskMgr");
            }
        }

        private void RestartWindows()
        {
            StartShutdown("/r /t 0");
        }

        private void ShutdownWindows()
        {
            StartShutdown("/s /t 0");
        }

        private static void StartShutdown(string arguments)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Process.Start(new ProcessStartInfo("shutdown", arguments) { CreateNoWindow = true, UseShellExecute = false });
            }
        }
    }
}
