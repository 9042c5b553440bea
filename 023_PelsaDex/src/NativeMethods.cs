// The Windows calls the front end makes: input blocked under remote control, a window restored, the working set trimmed (as the kernel's tpgeMemory does).
using System;
using System.Runtime.InteropServices;

namespace PelsaDex
{
    internal static class NativeMethods
    {
        [DllImport("user32.dll", EntryPoint = "BlockInput")]
        private static extern bool BlockInputWin32(bool fBlockIt);

        /// <summary>
        /// Blocks (or unblocks) keyboard and mouse input to the desktop; only Windows has it.
        /// </summary>
        public static bool BlockInput(bool fBlockIt)
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT && BlockInputWin32(fBlockIt);
        }
    }

    public class GlobalConst
    {
        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool ShowWindowWin32(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Shows a window by the ShowWindow command (9 restores it); only Windows has it.
        /// </summary>
        public static bool ShowWindow(IntPtr hWnd, int nCmdShow)
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT && ShowWindowWin32(hWnd, nCmdShow);
        }
    }

    class tpgeMemory
    {
        [DllImport("kernel32.dll")]
        public static extern bool SetProcessWorkingSetSize(IntPtr proc, int min, int max);

        public void ReduceMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();

            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
    }

    public partial class frmTMain
    {
        private tpgeMemory Memory = new tpgeMemory();
    }
}
