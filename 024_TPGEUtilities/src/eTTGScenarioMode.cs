namespace TPGEUtilities
{
    /// <summary>
    /// None is last (3), so default(eTTGScenarioMode) is HWEXEC, not None.
    /// </summary>
    public enum eTTGScenarioMode { HWEXEC, RGS2000, NORMAL, None, EmbeddedADSBOut, Changed_To_EKB, FM_QueuedData, I488_Command, MODEMAX, ON, RUN, SCENARIO, SIMULA, STANDBY, VALID_CHANGE,
        // replies scenario, where the transmitter's power is adjusted for a reply
        Replies,
        // the kernel sets the simulation mode as SIMULA and reads it as SIMULATION
        SIMULATION = SIMULA }
}
