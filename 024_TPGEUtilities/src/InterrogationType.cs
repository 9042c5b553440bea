namespace TPGEUtilities
{
    /// <summary>
    /// Enumerates the interrogation types available on the ITI-3000.
    /// </summary>
    public enum InterrogationType
    {
        /// <summary>
        /// Indicates a SSR Mode A interrogation.
        /// </summary>
        ModeA = 0,

        /// <summary>
        /// Indicates a SSR Mode C interrogation.
        /// </summary>
        ModeC = 1,

        /// <summary>
        /// Indicates a SSR Mode A-only all call interrogation.
        /// </summary>
        ModeAOnlyAllCall = 2,

        /// <summary>
        /// Indicates a SSR Mode C-only all call interrogation.
        /// </summary>
        ModeCOnlyAllCall = 3,

        /// <summary>
        /// Indicates a SSR Mode A/Mode S all call interrogation.
        /// </summary>
        ModeAModeSAllCall = 4,
        /// <summary>
        /// Indicates a SSR Mode C/Mode S all call interrogation.
        /// </summary>
        ModeCModeSAllCall = 5,

        /// <summary>
        /// Indicates a SSR Mode S interrogation.
        /// </summary>
        ModeS = 6,

        /// <summary>
        /// Indicates a SSR P1, P2 pulse interrogation
        /// </summary>
        P1P2 = 7,

        /// <summary>
        /// Indicates a SSR pulse interference interrogation
        /// </summary>
        PulseInterference = 8,

        /// <summary>
        /// Indicates a DME mode 1 interrogation
        /// </summary>
        DME1 = 9,

        /// <summary>
        /// Indicates a DME mode 2 interrogation
        /// </summary>
        DME2 = 10,

        /// <summary>
        /// Indicates a SSR alternate mode A/C interrogation
        /// </summary>
        AlternateModeAModeC = 11,

        /// <summary>
        /// Indicates a SSR interference pulse interrogation.
        /// </summary>
        InterferencePulse = 12,
        // the SDX screen's test modes by their place in TPGEUtility.SDXTestModes, as the front end names them
        SSRTesting = 0, Feed_Through = 1, Constant_Random = 2, Block_Interrogation = 3, Sensitivity = 4
    }
} 
