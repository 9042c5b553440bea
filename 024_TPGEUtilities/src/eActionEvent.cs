using System;

namespace TPGEUtilities
{
    /// <summary>
    /// None is 0, so an unset value reads as a failed property rather than as any change.
    /// </summary>
    public enum eActionEvent
    {
        /// <summary>
        /// No Action Applied - Failed Property
        /// </summary>
        None = 0,
        /// <summary>
        /// Parameter Changed via Code - no User Intervention
        /// </summary>
        Programatic = 1,
        /// <summary>
        /// Event based on direct user interaction
        /// </summary>
        ByUser = 2
    }
}
