namespace TPGEUtilities
{
    /// <summary>
    /// Incremental = 0 is the default. The three UTC modes follow as 1 to 3.
    /// </summary>
    public enum eTimeStampMode { Incremental, UTCPC, UTCGPS, UTC429 }
}
