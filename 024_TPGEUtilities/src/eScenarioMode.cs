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
        SignalEnvironmentNormal = LowPower, SignalEnvironmentSevere = HighPower, SignalEnvironmentStress = VeryLow,
        // the front end's names: low power (transmission modes 0 or 5), high power with paired generators
        // (each even generator drives its odd partner), very low power (mode 15), standby none
        LPM = LowPower, Intruder = LowPower, NormalPower = LowPower, GDLP = LowPower, RF_ONLY = LowPower, smLTESTMODE = LowPower, eMode_Normal = LowPower,
        DualTCAS = HighPower, TwoFreq = HighPower, TA = HighPower, SendAndReceive = HighPower, eFullPower = HighPower, eMode_Multisite = HighPower,
        ELM = VeryLow, Maximum = VeryLow, GDLH = VeryLow, smBEACONMODE = VeryLow, eMode_Restricted = VeryLow,
        StandBy = None
    }
}
