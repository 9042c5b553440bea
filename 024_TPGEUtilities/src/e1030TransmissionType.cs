namespace TPGEUtilities
{
    /// <summary>
    /// Enumerates the different 1030 transmission types possible on the IR-1030.
    /// </summary>
    /// 
    public enum e1030TransmissionType
    {
        /// <summary>
        /// Indicates a UF32 transmission
        /// </summary>
        UF,
        /// <summary>
        /// Indicates a 1030 Mode A response
        /// </summary>
        ModeAInterrogation,
        /// <summary>
        /// Indicates a 1030 Mode C response
        /// </summary>
        ModeCInterrogation,
        /// <summary>
        /// Indicates a 1030 Mode A all call
        /// </summary>
        ModeAAllCall,
        /// <summary>
        /// Indicates a 1030 Mode C all call
        /// </summary>
        ModeCAllCall,
        /// <summary>
        /// Indicates a 1030 Mode A/C - Mode S all call
        /// </summary>
        ModeAModeSAllCall,
        /// <summary>
        /// Indicates a 1030 Mode C - Mode S all call
        /// </summary>
        ModeCModeSAllCall
    }
}
