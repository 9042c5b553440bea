namespace TPGEUtilities
{
    /// <summary>
    /// Pulse = 0 is the default.
    /// </summary>
    public enum eScopeModes{   Pulse,  Frequency1030,  Phase1030    }

    /// <summary>
    /// Scope settings as numbered in MEASPARAMETERS; the codes the remote command set sends as literals
    /// (0 to 2, 7, 8, 12 to 14) leave these the rest.
    /// </summary>
    public enum eMinidriverCommands
    {
        SET_SCOPE_ARM = 3, SET_SCOPE_TRIG = 4, SET_SCOPE_TRIG_SLOPE = 5, SET_SAMPLES_PER_SCAN = 6,
        SET_SCOPE_CHAR_FORCE = 9, SET_SCOPE_MANTISSA = 10, SET_SCOPE_TRIGCHAR = 11
    }

    /// <summary>
    /// Measurement data formats 0 to 2.
    /// </summary>
    public enum eRGSDataFormat { Binary, Hexadecimal, Decimal }

    /// <summary>
    /// Pulse names the scope triggers and measures on: interrogation pulses, then reply pulses in
    /// the order they are sent.
    /// </summary>
    public enum eScopePulseChar
    {
        P1, P2, P3, P4, P5, P6, P7, P8, P0, PF1, PF2, P3F2, P4F2, P5F2, P6F2, P7F2,
        PMODES1, PMODES2, PMODES3, PMODES4, PSPI, PNONE,
        F1, C1, A1, C2, A2, C4, A4, X, B1, D1, B2, D2, B4, D4, F2, SPI,
        ALLCALLSPR, ModeSpulse, PA, PC, PD, PP, Pc, Acq, Corr, Idnt
    }
}
