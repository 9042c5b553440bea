namespace TPGEUtilities
{
    /// <summary>
    /// None is last (3), so default(eTTGScenarioMode) is HWEXEC, not None.
    /// </summary>
    public enum eTTGScenarioMode { HWEXEC, RGS2000, NORMAL, None, EmbeddedADSBOut, Changed_To_EKB, FM_QueuedData, I488_Command, MODEMAX, ON, RUN, SCENARIO, SIMULA, STANDBY, VALID_CHANGE,
        // replies scenario, where the transmitter's power is adjusted for a reply
        Replies,
        // the front end's other mode names
        AirOnly, EDIT, PLAY, Normal, BulkTraffic, CGA_Accessory, Control, eTTGScenarioMode_Default,
        SlavePlusRGSEmul, Record, eATCRBS_TC7, FRAngPWR, tTTGenumModeTowerTop, Test_Mode, StandBy, MarginTest,
        Rosemount, CHAMBER, Stop, ScenarioModeIdle, SimulationStopped, Stopped, Replay, REAL_SIMULATION, TCAS,
        eTTGScenarioModeAir, eTTGScenarioMode_SLS, TransferRGS, TTGSend, TTGSendRun, DYNAMIC, LiveMode,
        AccuracyMode, BenchMode, mSINGLE, mDYNAMIC, mMCA, ADVANCED, legacy, Integrated, Passive,
        // the kernel sets the simulation mode as SIMULA and reads it as SIMULATION
        SIMULATION = SIMULA }
}
