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
        ByUser = 2,
        // the screens' names
        Action, Action_UponDataChange, Action_UponForcedExecute, Cancel, CHANGE, COMMIT, Changed, ControlValueChanged,
        DataChange, Destroy, Edit, NotUsed, SEEK_TO_ONE, SEEKED_TO_ONE, ValueChanged, master, slave,
        // a user's edit, the program's own setting and no action share the values above
        User = ByUser, System = Programatic, NoAction = None
    }
}
