namespace TPGEUtilities
{
    /// <summary>
    /// Enumerates the various ATCRBS data block info pulses as specified in the RTCA MOPS.
    /// </summary>
    public enum eATCRBSInfoPulses
    {
        /// <summary>
        /// Indicates F1 framing pulse
        /// </summary>
        F1,
        /// <summary>
        /// Indicates C1 data pulse
        /// </summary>
        C1,
        /// <summary>
        /// Indicates A1 data pulse
        /// </summary>
        A1,
        /// <summary>
        /// Indicates C2 data pulse
        /// </summary>
        C2,
        /// <summary>
        /// Indicates A2 data pulse
        /// </summary>
        A2,
        /// <summary>
        /// Indicates C4 data pulse
        /// </summary>
        C4,
        /// <summary>
        /// Indicates A4 data pulse
        /// </summary>
        A4,
        /// <summary>
        /// Indicates B1 data pulse
        /// </summary>
        B1,
        /// <summary>
        /// Indicates D1 data pulse
        /// </summary>
        D1,
        /// <summary>
        /// Indicates B2 data pulse
        /// </summary>
        B2,
        /// <summary>
        /// Indicates D2 data pulse
        /// </summary>
        D2,
        /// <summary>
        /// Indicates B4 data pulse
        /// </summary>
        B4,
        /// <summary>
        /// Indicates D4 data pulse
        /// </summary>
        D4,
        /// <summary>
        /// Indicates F2 framing pulse
        /// </summary>
        F2,
        /// <summary>
        /// Indicates X data pulse
        /// </summary>
        X,
        /// <summary>
        /// Indicates Special Position Identification (SPI) pulse
        /// </summary>
        SPI,
        D3, F1C, F2C, P1, P1C, P2, P3, P4, X1
    }
} 
