// The test set's Windows session restarted or shut down (Windows only).
using System;
using System.Diagnostics;

namespace PelsaDex
{
    public partial class frmTMain
    {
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
