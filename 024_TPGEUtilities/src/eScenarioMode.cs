namespace TPGEUtilities
{
    /// <summary>
    /// None is the last value (3), so default(eScenarioMode) is LowPower, not None.
    /// </summary>
    public enum eScenarioMode
    {
        LowPower, HighPower, VeryLow, None,
        // the DO-260 screens' names for power mode index 0, 1 and 2
        Low = LowPower, High = HighPower, Low2 = VeryLow, MixedPower = VeryLow, All = VeryLow,
        Normal = LowPower, PwrMatch = HighPower, PwrTPt = VeryLow,
        SignalEnvironmentNormal = LowPower, SignalEnvironmentSevere = HighPower, SignalEnvironmentStress = VeryLow
    }
}
