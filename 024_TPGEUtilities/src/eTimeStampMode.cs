namespace TPGEUtilities
{
    /// <summary>
    /// Incremental = 0 is the default. The three UTC modes follow as 1 to 3.
    /// </summary>
    public enum eTimeStampMode { Incremental, UTCPC, UTCGPS, UTC429,
        // the front end's other time stamp modes
        Other_Mode_TF4_2, PC_TIME_SIM, XPDR_TIME_NO_UTC, UTC_TIMING_AND_PRIVATETIMER,
        // the receivers' UTC GPS check box
        GPS = UTCGPS
    }
}
