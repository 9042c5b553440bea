namespace TPGEUtilities
{
    /// <summary>
    /// Defines a path for the ATE line path
    /// </summary>
    public enum eARcvrPath
    {
        /// <summary>
        /// Bottom Cable to Top Antenna
        /// </summary>
        RxT1B1 = 0,
        /// <summary>
        /// Bottom Cable to Bottom Antenna
        /// </summary>
        RxT2B2 = 1,
        /// <summary>
        /// Top Cable to Top Antenna
        /// </summary>
        RxT3B3 = 2,
        /// <summary>
        /// Top Cable to Bottom Antenna
        /// </summary>
        RxT4B4 = 3,
        /// <summary>
        /// Receiver External Cable to Chamber Cable (bypass)
        /// </summary>
        Chamber = 4,
        /// <summary>
        /// ATE Lines
        /// </summary>
        ATELines = 5,
    }
}
