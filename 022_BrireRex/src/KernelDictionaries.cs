/*
 * Holds static string-to-int dictionaries shared across the program as process-wide state.
 */
using System.Collections.Generic;

/// <summary>
/// No field is created here, so each starts null and must be assigned before any lookup or Add.
/// </summary>
internal class KernelDictionaries
{
    internal static Dictionary<string, int> GraphRSynchroReports;
    internal static Dictionary<string, int> AltRepReports;

    internal static Dictionary<string, int> WorkingHiReports;

    internal static Dictionary<string, int> TransparentDfConf;

    internal static Dictionary<string, int> TransparentUfConf;

    internal static Dictionary<string, int> TransparentLongFreeFormat;

    internal static Dictionary<string, int> TransparentXpdrMode;

    internal static Dictionary<string, int> CurrentTestRemainingReports;
}
