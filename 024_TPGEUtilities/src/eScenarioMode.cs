namespace TPGEUtilities
{
    /// <summary>
    /// None is the last value (3), so default(eScenarioMode) is LowPower, not None.
    /// </summary>
    public enum eScenarioMode
    {
        LowPower, HighPower, VeryLow, None 
    }
}
