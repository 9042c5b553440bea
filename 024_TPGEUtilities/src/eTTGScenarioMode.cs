namespace TPGEUtilities
{
    /// <summary>
    /// None is last (3), so default(eTTGScenarioMode) is HWEXEC, not None.
    /// </summary>
    public enum eTTGScenarioMode { HWEXEC, RGS2000, NORMAL, None, EmbeddedADSBOut }
}
